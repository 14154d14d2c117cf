/*
 * Builds one reward card for the novice reward carousel. SetData stores a NoviceReward, and Start2
 * later uses its CardID to look up the card's static data. Start2 then draws a scaled frame
 * holding the card background, artwork, name, the reward's own attack, defence and HP values, and
 * one star per grade. SetData must run before Start2, because Start2 reads rewardInfo directly.
 */
using LitJson;
using UnityEngine;

public class AchNode : UIListItemContainer
{
    /// <summary>
    /// Set by SetData and read only in Start2, for CardID and the three stat values.
    /// </summary>
    NoviceReward rewardInfo;

    public void SetData(NoviceReward info)
    {
        this.rewardInfo = info;
    }

    public override void Start2()
    {
        base.Start2();
        float depth = 0;
        // Static card data supplies the images, name and grade. The stat numbers shown come from
        // the reward, not from this card data.
        CardOrgAttr Card = GameDataMng.GameInfo.CardAllInfo[rewardInfo.CardID];
        Goblin dakuang = Goblin.CreateSimple(transform, new Vector3(0, 0, depth), "NoviceTask/dakuang");
        // Every later element is parented to dakuang, so this 0.7 scale shrinks the whole card at
        // once.
        dakuang.transform.localScale = new Vector3(0.7F, 0.7F, 1);
        // Z offsets keep the layers apart relative to depth: background at +2, artwork at +1, text
        // at -1.
        Goblin bg = Goblin.CreateSimple(dakuang.transform, new Vector3(0, 0, depth + 2), "CardBG/" + Card.ImageBg);
        Goblin img = Goblin.CreateSimple(dakuang.transform, new Vector3(-7.1F, 5.42F, 1 + depth), "Cards/" + Card.Image);
        // Crops the artwork to a 512x485 region starting 27 units up.
        img.SetCellUVRect(new Rect(0, 27, 512, 485));
        SpriteText cardname = ComUICtrl.CreatText(dakuang.gameObject, new Vector3(34.97475F, 40.06601F, -1f + depth), "Name", Card.Name, Color.white, FontSize.BIG);
        cardname.transform.localScale = new Vector3(1.7F, 1.7F, 1);
        // Stat rows start at (22.28, 18) and step down by textOffsetH, so attack sits at y 18,
        // defence at 7.5 and HP at -3.
        float textBeginX = 22.28455f;
        float textBeginY = 18;
        float textOffsetH = 10.5f;
        Vector3 textScale = new Vector3(1.6f, 1.6f, 1f);
        SpriteText attack = ComUICtrl.CreatText(dakuang.gameObject, new Vector3(textBeginX, textBeginY, -1f + depth), "Attack", edStr.Inst.GetStr("GONG_JI_LI") + edStr.Inst.GetStr("quanJiao_maoHao"), Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Left);
        attack.transform.localScale = textScale;
        // The value segment is placed 3 units past the label's boundary.x, so it follows its
        // label.
        SelectNode.GetDataSegment(attack.gameObject, rewardInfo.Attack, attack.boundary.x + 3);
        SpriteText defence = ComUICtrl.CreatText(dakuang.gameObject, new Vector3(textBeginX, textBeginY - textOffsetH, -1f + depth), "Defence", edStr.Inst.GetStr("FANG_YU_LI") + edStr.Inst.GetStr("quanJiao_maoHao"), Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Left);
        defence.transform.localScale = textScale;
        SelectNode.GetDataSegment(defence.gameObject, rewardInfo.Defense, defence.boundary.x + 3);
        SpriteText maxhp = ComUICtrl.CreatText(dakuang.gameObject, new Vector3(textBeginX, textBeginY - 2 * textOffsetH, -1f + depth), "HP", edStr.Inst.GetStr("SHENG_MING_ZHI") + edStr.Inst.GetStr("quanJiao_maoHao"), Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Left);
        maxhp.transform.localScale = textScale;
        SelectNode.GetDataSegment(maxhp.gameObject, rewardInfo.HP, maxhp.boundary.x + 3);

        float beginx = 25f;
        // Stars are placed at x 25, 33, 41 and so on, one per grade. A grade of 0 draws none.
        for (int i = 0; i < Card.Grade; i++)
        {
            Goblin.CreateSimple(dakuang.transform, new Vector3(beginx, 28.32263f, -30), "CardGroupItem/Star2");
            beginx += 8;
        }
    }
}
