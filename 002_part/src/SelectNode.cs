/*
 * A list item that shows one selectable novice reward card. SetData must be called first to store
 * the reward and the pick callback. Start2 then looks up the card by the reward's CardID and
 * builds a frame, the card background, the portrait, a select button, grade stars and stat rows.
 * GetDataSegment colours stat grades B, A and S from the shared colors table, and because it is
 * public and static it works without an instance.
 */
using System;

using UnityEngine;

/// <summary>
/// 新手任务 - 首选
/// </summary>
public class SelectNode : UIListItemContainer
{
    NoviceReward rewardInfo;
    Action SelectCallBack;
    CardOrgAttr cardInfo;
    /// <summary>
    /// Colour tags for grades B, A and S, in that order; GetDataSegment picks one by index.
    /// </summary>
    static string[] colors = new string[] { "[#007bbb]", "[#be6ffb]", "[#ffb400]" };

    public void SetData(NoviceReward info, Action SelectCallBack)
    {
        rewardInfo = info;
        this.SelectCallBack = SelectCallBack;
    }
    public override void Start2()
    {
        base.Start2();

        // Start2 depends on SetData having set rewardInfo, since it reads rewardInfo.CardID here.
        cardInfo = GameDataMng.GameInfo.CardAllInfo[rewardInfo.CardID];

        Goblin bg = Goblin.CreateSimple(transform, Vector3.back, "NoviceTask/kuang", null, GBE_Anchor.MiddleCenter);

        bg.transform.localScale = new Vector3(0.9558579f, 0.9558579f, 1);

        Goblin card2 = Goblin.CreateSimple(bg.transform, new Vector3(0f, 28.18074f, 2), "CardBG/" + cardInfo.ImageBg, new Rect(150f, 43f, 195f, 393f), GBE_Anchor.MiddleCenter);

        Rect rect;
        rect = new Rect();
        // Cards 2026 and 2025 use their own source rectangles for the portrait; every other card
        // uses the same rectangle as the background.
        if (cardInfo.ID == 2026)
        {
            rect = new Rect(224, 60, 195, 393);
        }
        else if (cardInfo.ID == 2025)
        {
            rect = new Rect(152, 3, 195, 393);
        }
        else
        {
            rect = new Rect(150, 43, 195, 393);
        }
        // The portrait is parented to card2 at Vector3.back, so it is drawn in front of the card
        // background.
        Goblin card1 = Goblin.CreateSimple(card2.transform, Vector3.back, "Cards/" + cardInfo.Image, rect, GBE_Anchor.MiddleCenter);

        //武将图片


        StateButton dialogBtn = ComUICtrl.CreateStateButton(gameObject, new Vector3(0, -62.35239f, -2f), CommonBtnType.blue3, SelectCallBack, edStr.Inst.GetStr("XUAN_ZE"));
        dialogBtn.gameObject.AddComponent<ChangeStateButton>().SetFucUpdate(() => 1);

        //武将等级
        CreateStars(bg.transform);

        //绘制 武将名字，攻击，防御，生命  内容
        CreateText(bg.gameObject);
    }
    void CreateStars(Transform parent)
    {
        float start_x = -14.64669f;

        // One star per grade point, placed 8 units apart; for example, grade 3 puts stars at about
        // x -14.6, -6.6 and 1.4.
        for (int i = 0; i < cardInfo.Grade; i++)
        {
            Goblin.CreateSimple(parent, new Vector3(start_x, -7.503262f, -1), "CardGroupItem/Star2", null, GBE_Anchor.MiddleCenter);
            start_x += 8;
        }
    }

    void CreateText(GameObject parent)
    {
        // Rows step down by y_dist from the name row, so attack sits at y-9, defense at y-18 and
        // health at y-27.
        float x = -10;
        float x_left = 14.7f;
        float y = -19.15175f;
        float y_dist = (float)9.0;
        //名字
        ComUICtrl.CreatText(parent, new Vector3(-5.66309f, y, -1f), "Name", cardInfo.Name, Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100);
        //攻击
        SpriteText att = ComUICtrl.CreatText(parent, new Vector3(x, y - y_dist, -1f), "Attack", edStr.Inst.GetStr("GONG_JI"), Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100);
        // The value label is parented to the row label, so x_left is an offset measured from that
        // label.
        GetDataSegment(att.gameObject, rewardInfo.Attack, x_left);
        //防御
        SpriteText def = ComUICtrl.CreatText(parent, new Vector3(x, y - y_dist * 2, -1f), "Name", edStr.Inst.GetStr("FANG_YU"), Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100);
        GetDataSegment(def.gameObject, rewardInfo.Defense, x_left);
        //生命
        SpriteText tili = ComUICtrl.CreatText(parent, new Vector3(x, y - y_dist * 3, -1f), "Name", edStr.Inst.GetStr("SHENG_MING"), Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100);
        GetDataSegment(tili.gameObject, rewardInfo.HP, x_left);
    }
    public static SpriteText GetDataSegment(GameObject parent, string level, float x_Right)
    {
        string color = "[#ffffff]";

        // The comparison is case-insensitive through ToUpper, and any other grade text stays
        // white; level must not be null, or ToUpper throws.
        if (level.ToUpper().Equals("B"))
        {
            color = colors[0];
        }
        else if (level.ToUpper().Equals("A"))
        {
            color = colors[1];
        }
        else if (level.ToUpper().Equals("S"))
        {
            color = colors[2];
        }
        // The tag is prefixed to the raw level, so the original case is shown; for example, "s"
        // becomes colors[2] followed by "s".
        SpriteText ret = ComUICtrl.CreatText(parent, new Vector3(x_Right, 0.2510815f), "Name", color + level, Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100);
        ret.transform.localScale = new Vector3(1.148284f, 1.148284f, 1f);
        return ret;
    }
}
