/*
 * Builds one card display for the gain-card page: a title, a grade-dependent frame, the card art
 * and background, stars, combination slots, an arm icon and a grid of stat texts. CreatCardInfo is
 * the entry point. It calls CreatPlayerInfoShowCard first, because that creates mBianKuangTex, the
 * frame every later text, line and icon is parented to. When b_Combination is set, green bonus
 * labels are hung on the attack, defence and HP value texts. Stars and filled combination slots
 * start at a tenth of their size and grow to full size through iTween.
 */
using UnityEngine;
using System;

/// <summary>
/// 获得卡 - 卡单项 使用者 GainCardInfoUI
/// </summary>
public class GainCardItem : UIListItemContainer
{
    /// <summary>
    /// 必杀技等级
    /// </summary>
    SpriteText SkillLevelValue;
    /// <summary>
    /// 一张卡牌获得中的文字
    /// </summary>
    SpriteText SkillExplainValue;
    /// <summary>
    /// 标题获得新卡牌!
    /// </summary>
    Goblin Title;
    /// <summary>
    /// 获得
    /// </summary>
    Goblin HuoDe;
    /// <summary>
    /// 按钮 确定按钮
    /// </summary>
    ImageButton Btn_ReTurn;
    /// <summary>
    /// 增加的攻击力数值
    /// </summary>
    SpriteText AddAttackValue;
    /// <summary>
    /// 增加的防御力数值
    /// </summary>
    SpriteText AddDefenseValue;
    /// <summary>
    /// 增加的体力数值
    /// </summary>
    SpriteText AddHPValue;
    /// <summary>
    /// 卡牌背景框包含攻击力、统率力
    /// </summary>
    Goblin mBianKuangTex;//边框贴图

    /// <summary>
    /// 卡牌背景
    /// </summary>
    Goblin mCardTex;//外框贴图

    /// <summary>
    /// 兵种贴图
    /// </summary>
    Goblin BingZhongText;


    //初始比例
    Vector3 scale = new Vector3(1.2f, 1.2f, 1f);


    /// <summary>
    /// The three bonus arguments matter only when b_Combination is true; otherwise only oneCardInfo
    /// shapes the display.
    /// </summary>
    public void CreatCardInfo(OneCardInfo oneCardInfo, Action Return, bool b_Combination = false, int AddAttack = 0, int AddDefense = 0, int AddHP = 0)
    {
        // 创建标题
        Title = Goblin.Create(transform, "GainCardInfo/Title", new Vector3(0f, 95.94469f, -5.0f), gbd_GainCardInfo.Title_GainCard);
        // 创建获得
        HuoDe = Goblin.Create(Title.transform, "GainCardInfo/txt", new Vector3(2.5f, -1.965454f, -1.0f), gbd_GainCardInfo.HuoDe);

        //属性
        CreatPlayerInfoShowCard(oneCardInfo);

        // 正邪二点文字
        SpriteText txt_ZhengXie = ComUICtrl.CreatText(mBianKuangTex.gameObject, new Vector3(-22f, -40.25978f, -5), "ZhenYing", ZhenYing.getColorName(oneCardInfo.ZhengYing), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center);
        // Texts placed on the frame are all enlarged by the shared 1.2 scale field.
        txt_ZhengXie.transform.localScale = scale;
        //卡片名字
        SpriteText txt_cardname = ComUICtrl.CreatText(mBianKuangTex.gameObject, new Vector3(0, -40.25978f, -5), "CardNameValue", oneCardInfo.Name, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center);
        txt_cardname.transform.localScale = scale;
        Goblin line = Goblin.CreateSimple(mBianKuangTex.transform, new Vector3(0, -44.73414f, -5), "CommonBtnUI/BaiXian");
        // Thin divider under the card name, squeezed to 0.6 width.
        line.transform.localScale = new Vector3(0.6f, 1, 1);
        //数值开头x
        int leftEdge = -40;
        //数值x
        int rightEdge = 7;
        //右边距离
        int right = 20;
        //第一行数据
        float firstLine = -48.7089f;
        //第一条线与第二条线的距离
        float distance = 8;
        //第一行与线的距离
        float distanceToLine = 3.75f;
        // 攻击力
        int z = -5;
        // Stats sit in a two-column grid. Labels are at x -40 and 7, with values 20 to their right
        // at -20 and 27. Rows step down by 8 from -48.7089, so defence and prestige sit at
        // -56.7089 and the skill row at -64.7089.
        SpriteText Value_GongJiSum = ComUICtrl.CreatText(mBianKuangTex.gameObject, new Vector3(leftEdge, firstLine, z),
                                           "gongJiLi", edStr.Inst.GetStr("GONG_JI_LI"), Color.white,
                                           FontSize.MID, SpriteText.Anchor_Pos.Middle_Left);

        Value_GongJiSum.transform.localScale = scale;
        SpriteText Value_GongJiSumValue = ComUICtrl.CreatText(mBianKuangTex.gameObject, new Vector3(leftEdge + right, firstLine, z),
                                           "gongJiLiValue", oneCardInfo.Attack.ToString(), Color.white,
                                           FontSize.MID, SpriteText.Anchor_Pos.Middle_Left);
        Value_GongJiSumValue.transform.localScale = scale;
        // 生命值
        SpriteText Value_ShengMing = ComUICtrl.CreatText(mBianKuangTex.gameObject, new Vector3(rightEdge, firstLine, z),
                                           "shengMingZhi", edStr.Inst.GetStr("SHENG_MING_ZHI"), Color.white,
                                           FontSize.MID, SpriteText.Anchor_Pos.Middle_Left);
        Value_ShengMing.transform.localScale = scale;
        SpriteText Value_ShengMingValue = ComUICtrl.CreatText(mBianKuangTex.gameObject, new Vector3(rightEdge + right, firstLine, z),
                                           "shengMingZhiValue", oneCardInfo.HP.ToString(), Color.white,
                                           FontSize.MID, SpriteText.Anchor_Pos.Middle_Left);
        Value_ShengMingValue.transform.localScale = scale;
        // First row divider, 3.75 below the row at y -52.4589 and stretched to 0.8 width.
        Goblin.CreateSimple(mBianKuangTex.transform, new Vector3(0, firstLine - distanceToLine, -5), "CommonBtnUI/BaiXian").transform.localScale = new Vector3(0.8f, 1, 1);

        // 防御力
        SpriteText Value_FangYu = ComUICtrl.CreatText(mBianKuangTex.gameObject, new Vector3(leftEdge, firstLine - distance, z),
                                           "fangYuLi", edStr.Inst.GetStr("FANG_YU_LI"), Color.white,
                                           FontSize.MID, SpriteText.Anchor_Pos.Middle_Left);
        Value_FangYu.transform.localScale = scale;
        SpriteText Value_FangYuValue = ComUICtrl.CreatText(mBianKuangTex.gameObject, new Vector3(leftEdge + right, firstLine - distance, z),
                                           "fangYuLiValue", oneCardInfo.Defence.ToString(), Color.white,
                                           FontSize.MID, SpriteText.Anchor_Pos.Middle_Left);
        Value_FangYuValue.transform.localScale = scale;
        // 威望值
        SpriteText Value_ShengMingZhi = ComUICtrl.CreatText(mBianKuangTex.gameObject, new Vector3(rightEdge,
            firstLine - distance, z), "BuDuiNum", edStr.Inst.GetStr("WEI_WANG"), Color.white, FontSize.MID,
            SpriteText.Anchor_Pos.Middle_Left);
        Value_ShengMingZhi.transform.localScale = scale;
        // The fourth cell pairs the WEI_WANG label with oneCardInfo.Soul.
        SpriteText Value_ShengMingZhiValue = ComUICtrl.CreatText(mBianKuangTex.gameObject, new Vector3(rightEdge + right,
            firstLine - distance, z), "BuDuiNumValue", oneCardInfo.Soul.ToString(), Color.white, FontSize.MID,
            SpriteText.Anchor_Pos.Middle_Left);
        Value_ShengMingZhiValue.transform.localScale = scale;
        // Second divider at y -60.4589, under the defence row.
        Goblin.CreateSimple(mBianKuangTex.transform, new Vector3(0, firstLine - distance - distanceToLine, -5), "CommonBtnUI/BaiXian").transform.localScale = new Vector3(0.8f, 1, 1);

        // 技能
        string txt;
        // The skill name comes from OrgSkill when CardSkill contains that key; otherwise the
        // SKILL_NULL string is shown.
        if (GameDataMng.GameInfo.CardSkill.ContainsKey(oneCardInfo.OrgSkill))
        {
            txt = GameDataMng.GameInfo.CardSkill[oneCardInfo.OrgSkill].Name;
        }
        else
        {
            txt = edStr.Inst.GetStr("SKILL_NULL");
        }
        SpriteText Value_JueJi = ComUICtrl.CreatText(mBianKuangTex.gameObject, new Vector3(leftEdge, firstLine - distance * 2, z),
                                           "JiNeng", edStr.Inst.GetStr("JI_NENG"), Color.white,
                                           FontSize.MID, SpriteText.Anchor_Pos.Middle_Left);
        Value_JueJi.transform.localScale = scale;

        SpriteText Value_JueJiValue = ComUICtrl.CreatText(mBianKuangTex.gameObject, new Vector3(leftEdge + right, firstLine - distance * 2, z),
                                           "JiNengValue", txt, Color.white,
                                           FontSize.MID, SpriteText.Anchor_Pos.Middle_Left);
        Value_JueJiValue.transform.localScale = scale;
        // The level suffix is looked up with Skill rather than OrgSkill and gives text such as
        // "name  Lv3". A Skill of 0 or less adds nothing.
        if (oneCardInfo.Skill > 0)
        {
            Value_JueJiValue.Text += "  Lv" + GameDataMng.GameInfo.CardSkill[oneCardInfo.Skill].Level;
        }
        if (b_Combination)
        {
            string _letter = string.Empty;
            // The sign is chosen by whether the stat minus the bonus is non-negative, not by the
            // bonus alone. Attack 120 with AddAttack 20 gives 100, so "(+20)"; Attack 10 with
            // AddAttack 15 gives -5, so "(15)".
            if (oneCardInfo.Attack - AddAttack >= 0)
            {
                _letter = "(+" + AddAttack.ToString() + ")";
            }
            else
                _letter = "(" + AddAttack.ToString() + ")";
            // Each bonus label is a child of its value text, placed at that text's boundary.x so
            // it follows on the right. It is drawn green at BIG size and scaled to 0.9.
            AddAttackValue = ComUICtrl.CreatText(Value_GongJiSumValue.gameObject, new Vector3(Value_GongJiSumValue.boundary.x, 0, 0), "AddAttackValue", _letter,
                Color.green, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Left);
            AddAttackValue.transform.localScale = new Vector3(0.9f, 0.9f, 1);
            if (oneCardInfo.Defence - AddDefense >= 0)
            {
                _letter = "(+" + AddDefense.ToString() + ")";
            }
            else
                _letter = "(" + AddDefense.ToString() + ")";
            AddDefenseValue = ComUICtrl.CreatText(Value_FangYuValue.gameObject, new Vector3(Value_FangYuValue.boundary.x, 0, 0), "AddDefenseValue", _letter,
                Color.green, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Left);
            AddDefenseValue.transform.localScale = new Vector3(0.9f, 0.9f, 1);
            if (oneCardInfo.HP - AddHP >= 0)
            {
                _letter = "(+" + AddHP.ToString() + ")";
            }
            else
                _letter = "(" + AddHP.ToString() + ")";
            AddHPValue = ComUICtrl.CreatText(Value_ShengMingValue.gameObject, new Vector3(Value_ShengMingValue.boundary.x, 0, 0), "AddHPValue", _letter,
            Color.green, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Left);
            AddHPValue.transform.localScale = new Vector3(0.9f, 0.9f, 1);
        }
    }

    /// <summary>
    /// 简历创建卡牌
    /// </summary>
    /// <param name="oneCardInfo"></param>
    private void CreatPlayerInfoShowCard(OneCardInfo oneCardInfo)
    {
        GB_Goblin_Info mGoblin_Info = null;
        // Grades 0 to 4 pick their own frame info; any other grade, including negatives, falls
        // back to the _5 info.
        switch (oneCardInfo.Grade)
        {
            case 0:
                mGoblin_Info = gbd_CommonBg.lv_kuang_540x717_0;
                break;
            case 1:
                mGoblin_Info = gbd_CommonBg.lv_kuang_540x717_1;
                break;
            case 2:
                mGoblin_Info = gbd_CommonBg.lv_kuang_540x717_2;
                break;
            case 3:
                mGoblin_Info = gbd_CommonBg.lv_kuang_540x717_3;
                break;
            case 4:
                mGoblin_Info = gbd_CommonBg.lv_kuang_540x717_4;
                break;
            default:
                mGoblin_Info = gbd_CommonBg.lv_kuang_540x717_5;
                break;
        }
        // The texture path still uses the raw grade, so a grade of 6 pairs path suffix _6 with the
        // _5 frame info.
        mBianKuangTex = Goblin.Create(transform, "CommonBg/lv_kuang_540x717_" + oneCardInfo.Grade, new Vector3(0f, 11.17715f, 0f), mGoblin_Info);
        mBianKuangTex.transform.localScale = new Vector3(0.9786953f, 0.9786953f, 1f);

        // Card art comes from the Cards/ folder under the card's Image name.
        SetTexture(1, oneCardInfo.Image);
        SetCardBGTexture(oneCardInfo);
        // Grade 0 cards get no stars and no combination slots.
        if (oneCardInfo.Grade > 0)
        {
            CreatStar(oneCardInfo.Grade);
            CreatCombinationInfo(oneCardInfo.ComN);
        }
        SetBingZhongTexture(oneCardInfo);
    }

    /// <summary>
    /// 设置卡牌的背景cardbg
    /// </summary>
    /// <param name="oneCardInfo"></param>
    private void SetCardBGTexture(OneCardInfo oneCardInfo)
    {
        string dirStr = "CardBG/";
        // The background name comes from the base card entry for OrgCardID, not from this card's
        // own fields.
        string textrueName = dirStr + GameDataMng.GameInfo.CardAllInfo[oneCardInfo.OrgCardID].ImageBg.ToString();
        Goblin.CreateSimple(mBianKuangTex.transform, new Vector3(0, 15f, 5f), textrueName);
    }
    /// <summary>
    /// 跳动动画
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="runTime"></param>
    /// <param name="delayVal"></param>
    private void TipAnimation(GameObject obj, float runTime, float delayVal)
    {
        // Grows obj to x and y scale 1 over runTime seconds, starting after delayVal seconds. It
        // runs once with an expo ease in-out, and callers start objects at 0.1 scale so they pop
        // in.
        iTween.ScaleTo(obj.gameObject, iTween.Hash("y", 1, "x", 1, "time", runTime,
            "EaseType", iTween.EaseType.easeInOutExpo, "LoopType", iTween.LoopType.none, "delay", delayVal));
    }

    /// <summary>
    /// 创建星星
    /// </summary>
    /// <param name="num"></param>
    private void CreatStar(int num)
    {
        //最左边的x
        if (num > 0)
        {
            int leftX = -47;
            float delay = 0f;
            // Arguments are evaluated left to right, so runTime takes delay before the add and
            // delayVal takes it after. For i 0 to 3 that gives (0,0), (0,0.1), (0.1,0.3),
            // (0.3,0.6), a growing stagger.
            for (int i = 0; i < num; i++)
            {
                Vector3 mPos = new Vector3(leftX, -31.7f, -10);
                Goblin goblin = Goblin.CreateSimple(mBianKuangTex.transform, mPos, "comm/Star2");
                goblin.transform.localScale = Vector3.one * 0.1f;
                TipAnimation(goblin.gameObject, delay, delay += 0.1f * i);

                // Stars are 8 apart from x -47: -47, -39, -31 and so on.
                leftX += 8;
            }
        }

    }

    //comm/CombinationN_1 无外框的贴图
    //comm/CombinationN_2 有外框的贴图
    /// <summary>
    /// 创建合体信息
    /// </summary>
    /// <param name="_comN">Comn.</param>
    private void CreatCombinationInfo(int _comN)
    {
        int position = 28;
        // One slot per ComNMax, 6 apart from x 28. Slot i is filled when i + 1 <= _comN; with a
        // ComNMax of 3 and _comN of 2, the first two are filled and the third is empty.
        for (int i = 0; i < GameDataMng.GameInfo.ComNMax; i++)
        {
            Vector3 mVector3 = new Vector3(position, -27f, -10);
            int index = i;
            // delay is reset on each pass, so filled slot i animates for 0.5 seconds after a wait
            // of 0.5 + 0.1 * i seconds.
            float delay = 0.5f;
            if ((index + 1) <= _comN)
            {
                // A filled slot uses two cells: the framed image in cell 0 and the z_A_ glyph for
                // its number in cell 1.
                Goblin comb = Goblin.Create(mBianKuangTex.transform, "comm/CombinationN_2", mVector3, gbd_comm.Zi);
                comb.SetCellTexture("comm/CombinationN_2", 0, 0);
                comb.SetCellTexture("comm/z_A_" + (index + 1), 1, 0);
                comb.transform.localScale = Vector3.one * 0.1f;
                TipAnimation(comb.gameObject, delay, delay += 0.1f * i);
            }
            else
            {
                // Empty slots show the unframed image with a z_P_ glyph, keep their default scale
                // and are not animated.
                Goblin comb = Goblin.Create(mBianKuangTex.transform, "comm/CombinationN_1", mVector3, gbd_comm.Zi);
                comb.SetCellTexture("comm/z_P_" + (index + 1), 1, 0);
            }
            position += 6;
        }

    }

    /// <summary>
    /// 卡牌贴图
    /// </summary>
    /// <param name="CardType">1.卡牌，2.宝物．</param>
    /// <param name="cardName">Card name.</param>
    public void SetTexture(int CardType, string cardName)
    {
        // Types other than 1 and 2 use cardName with no folder prefix.
        string dirStr = string.Empty;
        switch ((CardType))
        {
            case 1:
                dirStr = "Cards/";
                break;
            case 2:
                dirStr = "Treasure/";
                break;
            case 3:
                break;
            default:
                break;
        }
        string mStr = dirStr + cardName;
        // Creates the art object once and afterwards only swaps the texture of cell 0,0, so
        // repeated calls keep a single object.
        if (mCardTex == null)
        {
            mCardTex = Goblin.CreateSimple(mBianKuangTex.transform, new Vector3(0, 12f, 3f), mStr);
        }
        else
        {
            mCardTex.SetCellTexture(mStr, 0, 0);
        }
    }
    /// <summary>
    /// 创建物种信息
    /// </summary>
    /// <param name="oneCardInfo"></param>
    private void SetBingZhongTexture(OneCardInfo oneCardInfo)
    {
        string dirStr = "StrengthenResultInfo/ico_";
        // The icon name comes from the CardArm entry for ArmsID. Like SetTexture, it creates the
        // icon once and then only swaps its texture.
        string textrueName = dirStr + GameDataMng.GameInfo.CardArm[oneCardInfo.ArmsID].Image;
        if (BingZhongText == null)
        {
            BingZhongText = Goblin.CreateSimple(mBianKuangTex.transform, new Vector3(-47.7f, 65.9f, -3), textrueName);
        }
        else
        {
            BingZhongText.SetCellTexture(textrueName, 0, 0);
        }
    }

}
