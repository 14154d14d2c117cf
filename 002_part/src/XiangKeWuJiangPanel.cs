/*
 * Shows a scrolling list of the cards the boss season can drop as rewards, with a tip bar whose
 * return button sends TiaoZhanPanel.Home through the callback given to Init. selectAction is read
 * only when that button is tapped, so Init must have run by then. Start reads
 * BossSeasonData.DropCard, a map from drop type key to an int dictionary. AddOneTypeCards passes
 * each inner value as a card ID to AddOneItem, which builds one row and adds it to the scroll
 * list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

class XiangKeWuJiangPanel : PageBase
{
    UIScrollList scrollList;
    Action<TiaoZhanPanel> selectAction;
    /// <summary>
    /// Shared text scale for the tip and the stat rows.
    /// </summary>
    Vector3 scale = new Vector3(1.2f, 1.2f, 1);
    string mainPath = "TiaoZhan/";
    

    public override int BG_Top_Y
    {
        get
        {
            return 449;
        }
    }

    public void Init(Action<TiaoZhanPanel> selectAction)
    {
        this.selectAction = selectAction;
    }

    public override void Start()
    {
        base.Start();
        ComUICtrl.CreateTitle(gameObject, -200, edStr.Inst.GetStr("JIANG_LI_WU_JIANG"));
        CreateTip();
        // The list's bottom comes from the base page's BG_Botton_Y, converted by
        // UIManager.ScreenPos2LocalPos.
        scrollList = CreatScrolList(72.31747f, BG_Botton_Y / UIManager.ScreenPos2LocalPos, "list", 135, true, 2);

        var cardInfo = GameDataMng.GameInfo.BossSeasonData.DropCard;
        // Rows are added in the dictionary's enumeration order, one type after another.
        foreach (var kvp in cardInfo)
            AddOneTypeCards(kvp);
    }
    void CreateTip()
    {

        GameObject tipObj = ComUICtrl.CreateObj(gameObject, new Vector3(0, 79.22314f, -200), "TipObj");
        var img = Goblin.CreateSimple(tipObj.transform, new Vector3(-18.9906f, 0), mainPath + "msg_long", null, GBE_Anchor.Middle);
        ComUICtrl.CreatText(tipObj, new Vector3(-59.2737f, 0.287735f, -1), "TIP", edStr.Inst.GetStr("JIANG_LI_WU_JIANG_TIP"), Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Left).transform.localScale = scale;
        ComUICtrl.CreateTexButton(tipObj, new Vector3(47.18877f, 0), () => { selectAction(TiaoZhanPanel.Home); }, edStr.Inst.GetStr("FAN_HUI"), "CommonBtnUI/tex_button");
    }
    /// <summary>
    /// The key only picks the localized label JIANG_LI_ plus key, prefixed by COMMON_RED. The inner
    /// dictionary's keys are ignored and its values are used as card IDs.
    /// </summary>
    void AddOneTypeCards(KeyValuePair<string, Dictionary<int, int>> cardList)
    {
        String dropType = edStr.Inst.GetStr("COMMON_RED") + edStr.Inst.GetStr("JIANG_LI_" + cardList.Key);
        foreach (var kvp in cardList.Value)
            AddOneItem(kvp.Value, dropType);
    }
    /// <summary>
    /// A card ID missing from CardAllInfo adds no row.
    /// </summary>
    void AddOneItem(int cardId, string dropType)
    {
        CardOrgAttr card = null;
        if (GameDataMng.GameInfo.CardAllInfo.TryGetValue(cardId, out card))
        {
            GameObject t = ComUICtrl.CreateComponent<UIListItemContainer>(transform, Vector3.zero).gameObject;
            Goblin.CreateSimple(t.transform, new Vector3(0, 26.66916f), mainPath+"shred_up", null, GBE_Anchor.Top);

            float grade_x = 38.34161f;
            float grade_y = 12;
            // The first star sits at 38.34 minus 6 per grade and each next one 12 further right:
            // grade 3 gives stars at about 20.34, 32.34 and 44.34. Grade 0 draws none.
            grade_x -= card.Grade * grade_y / 2;
            for (int i = 0; i < card.Grade; i++)
            {
                Goblin.CreateSimple(t.transform, new Vector3(grade_x, -28.83203f, -5), "comm/Star2", null, GBE_Anchor.Middle);
                grade_x += grade_y;
            }
            Goblin.CreateSimple(t.transform, new Vector3(31.76325f, -5.393759f), "Cards/" + card.Image).transform.localScale=new Vector3(0.563f,0.563f);

            // Stat rows start at this y and step down 9 each: attack, defence and HP, then the
            // skill row at about -27.9.
            float txtY = -0.8972168f;
            float txticonoffset = -9;
            float txtx = -48.2442f, icontx = -2.115757f;

            ComUICtrl.CreatText(t, new Vector3(txtx, 16.43464f, -1), "Name", card.Name, Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Left).transform.localScale = new Vector3(1.39f, 1.39f);
            ComUICtrl.CreatText(t, new Vector3(txtx, 7.933144f, -1), "Drop_Type", dropType, Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Left).transform.localScale = new Vector3(1.39f, 1.39f);

            ComUICtrl.CreatText(t, new Vector3(txtx, txtY), "Attack_MAX", edStr.Inst.GetStr("GONG_JI_MAX"), Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Left).transform.localScale = scale;
            ComUICtrl.CreatText(t, new Vector3(icontx, txtY), "Attack", card.AttackAll.ToString(), Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Right).transform.localScale = scale;
            txtY += txticonoffset;
            ComUICtrl.CreatText(t, new Vector3(txtx, txtY), "Defence_MAX", edStr.Inst.GetStr("FANG_YU_MAX"), Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Left).transform.localScale = scale;
            ComUICtrl.CreatText(t, new Vector3(icontx, txtY), "Defence", card.DefenceAll.ToString(), Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Right).transform.localScale = scale;
            txtY += txticonoffset;
            ComUICtrl.CreatText(t, new Vector3(txtx, txtY), "HP_MAX", edStr.Inst.GetStr("SHENG_MING_MAX"), Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Left).transform.localScale = scale;
            ComUICtrl.CreatText(t, new Vector3(icontx, txtY), "HP", card.HPAll.ToString(), Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Right).transform.localScale = scale;
            txtY += txticonoffset;
            OneSkillInfo skill = null;
            // The skill row appears only when the card's OrgSkill is found in CardSkill.
            if (GameDataMng.GameInfo.CardSkill.TryGetValue(card.OrgSkill, out skill))
            {
                ComUICtrl.CreatText(t, new Vector3(txtx, txtY), "HP_MAX", edStr.Inst.GetStr("JI_NENG"), Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Left).transform.localScale = scale;
                ComUICtrl.CreatText(t, new Vector3(icontx, txtY), "HP", skill.Name, Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Right).transform.localScale = scale;
            }
            // Only rows whose card was found reach the scroll list.
            scrollList.AddItem(t);
        }
    }

    void BackToHome()
    {
        selectAction(TiaoZhanPanel.Home);
    }
}
