/*
 * Builds a read-only detail panel for one card: init stores the card, and Start, after the base
 * panel's Start, lays everything out from it, so init has to be called before Start runs.
 * CreatCardInfo first hands the card face to CreatPlayerInfoShowCard. That method picks a frame by
 * Grade, adds stars and combination markers for graded cards, then the background and portrait.
 * CreatCardInfo then places a name header and four rows of label/value text separated by divider
 * sprites. The portrait sprite is kept in mCardTex so SetTexture can later swap its image instead
 * of adding another sprite.
 */
using GameLogic;
using UnityEngine;

class CardInfoPur : MyPanelBase
{
    private OneCardInfo oneCardInfo;
    private bool isOwnCard;
    private string jiNengInfo;
    /// <summary>
    /// Portrait sprite, created on the first SetTexture call and reused by later calls.
    /// </summary>
    private Goblin mCardTex;
    /// <summary>
    /// Local scale given to most text objects after they are created.
    /// </summary>
    Vector3 scale = new Vector3(1.2f,1.2f,1.0f);
    /// <summary>
    /// Only stores its arguments; nothing is drawn until Start, so calling init after Start changes
    /// nothing on screen.
    /// </summary>
    public void init(OneCardInfo oneCardInfo,bool isOwnCard = true) 
    {
        this.oneCardInfo = oneCardInfo;
        this.isOwnCard = isOwnCard;
    }
    public override void Start()
    {
        base.Start();
        CreatCardInfo(oneCardInfo);
    }

    private void CreatCardInfo(OneCardInfo oneCardInfo)
    {
        // Layout grid: labels sit in columns at x0 (-31) and x1 (6), with their values x (15)
        // further right at -16 and 21. Row n sits at SelectY + Sp*n, giving -5.3, -13.3, -21.3 and
        // -29.3, and the name header is one step above at SelectY - Sp = 2.7.
        float x0 = -31.0f;
        float x1 = 6.0f;
        float x = 15.0f;
        float SelectY = -5.3f;
        float Sp = -8.0f;
        float difY = -5;
        float y1 = -2.3f;

        CreatPlayerInfoShowCard(oneCardInfo);
        Goblin.CreateSimple(this.transform, new Vector3(0, 10f, 14), "CardGroupItem/huabian", null);
        Goblin.CreateSimple(this.transform, new Vector3(0, 10f, 14), "CardGroupItem/huabian", null);
        ComUICtrl.CreatText(gameObject, new Vector3(-22, SelectY - Sp, -5), "ZhenYing", ZhenYing.getColorName(oneCardInfo.ZhengYing), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100.0f, 0.0f).transform.localScale = scale;
        ComUICtrl.CreatText(gameObject, new Vector3(0,SelectY - Sp, -5), "CardNameValue", oneCardInfo.Name, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100.0f, 0.0f).transform.localScale = scale;
        // Divider lines sit y1 - 0.7 = 3.0 below their row, here -0.3 under the header and -8.3
        // under row 0, squeezed to 0.6 of their width.
        Goblin.CreateSimple(this.transform, new Vector3(0, SelectY - Sp + y1 - 0.7f, -10), "CommonBtnUI/BaiXian", null).transform.localScale = new Vector3(0.6f, 1f, 1f);
        // The icon is chosen through the CardArm entry for ArmsID, not from ArmsID directly.
        Goblin.CreateSimple(this.transform, new Vector3(-32.35057f, 76.3482f, -3), "StrengthenResultInfo/ico_" + GameDataMng.GameInfo.CardArm[oneCardInfo.ArmsID].Image, null, GBE_Anchor.MiddleCenter);
        int hp = oneCardInfo.HP;
        int def = oneCardInfo.Defence;
        int att = oneCardInfo.Attack;
        ComUICtrl.CreatText(gameObject, new Vector3(x0, SelectY, difY), "level", edStr.Inst.GetStr("DENG_JI") + ":", Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100.0f, 0.0f).transform.localScale = scale;
        // Level and MaxLevel are shown plus one, so a stored Level 0 with MaxLevel 9 reads as 1
        // with max 10.
        ComUICtrl.CreatText(gameObject, new Vector3(x0 + x, SelectY, difY), "levelValue", (oneCardInfo.Level + 1) + "(" + edStr.Inst.GetStr("MAX") + (oneCardInfo.MaxLevel + 1) + ")", Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100.0f, 0.0f).transform.localScale = scale;
        Goblin.CreateSimple(this.transform, new Vector3(0f, SelectY + y1 - 0.7f, -10), "CommonBtnUI/BaiXian", null).transform.localScale = new Vector3(0.6f, 1f, 1f);
        ComUICtrl.CreatText(gameObject, new Vector3(x1, SelectY, -5f), "EXP", "", Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100.0f, 0.0f).transform.localScale = scale;
        // Only Exp modulo 100 is shown as the percentage, e.g. Exp 250 displays 50%.
        ComUICtrl.CreatText(gameObject, new Vector3(x1 + x, SelectY, -5), "EXPValue", (oneCardInfo.Exp % 100) + "%", Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100.0f, 0.0f).transform.localScale = scale;
        ComUICtrl.CreatText(gameObject, new Vector3(x0, SelectY + Sp * 1, difY), "gongJiLi", edStr.Inst.GetStr("GONG_JI_LI") + ":", Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100.0f, 0.0f).transform.localScale = scale;
        ComUICtrl.CreatText(gameObject, new Vector3(x0 + x, SelectY + Sp * 1, difY), "gongJiLiValue", att + "", Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100.0f, 0.0f).transform.localScale = scale;
        ComUICtrl.CreatText(gameObject, new Vector3(x1, SelectY + Sp * 1, difY), "fangYuLi", edStr.Inst.GetStr("FANG_YU_LI") + ":", Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100.0f, 0.0f).transform.localScale = scale;
        ComUICtrl.CreatText(gameObject, new Vector3(x1 + x, SelectY + Sp * 1, difY), "fangYuLiValue", def + "", Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100.0f, 0.0f);
        Goblin.CreateSimple(this.transform, new Vector3(0f, SelectY + Sp * 1 + y1 - 0.7f, -10), "CommonBtnUI/BaiXian", null).transform.localScale = new Vector3(0.6f, 1f, 1f);
        ComUICtrl.CreatText(gameObject, new Vector3(x0, SelectY + Sp * 2, difY), "shengMingZhi", edStr.Inst.GetStr("SHENG_MING_ZHI") + ":", Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100.0f, 0.0f).transform.localScale = scale;
        ComUICtrl.CreatText(gameObject, new Vector3(x0 + x, SelectY + Sp * 2, difY), "shengMingZhiValue", hp + "", Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100.0f, 0.0f).transform.localScale = scale;
        ComUICtrl.CreatText(gameObject, new Vector3(x1, SelectY + Sp * 2, difY), "BuDuiNum", edStr.Inst.GetStr("WEI_WANG") + ":", Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100.0f, 0.0f).transform.localScale = scale;
        ComUICtrl.CreatText(gameObject, new Vector3(x1 + x, SelectY + Sp * 2, difY), "BuDuiNumValue", oneCardInfo.Soul + "", Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100.0f, 0.0f).transform.localScale = scale;
        Goblin.CreateSimple(this.transform, new Vector3(0f, SelectY + Sp * 2 + y1 - 0.7f, -10), "CommonBtnUI/BaiXian", null).transform.localScale = new Vector3(0.6f, 1f, 1f);
        string nengLiValue = string.Empty;
        
        // Skill name and level come from the CardSkill table keyed by the card's Skill. A key
        // missing from the table shows the SKILL_NULL text instead of reaching the indexer.
        if (GameDataMng.GameInfo.CardSkill.ContainsKey(oneCardInfo.Skill) == true)
        {
            nengLiValue = GameDataMng.GameInfo.CardSkill[oneCardInfo.Skill].Name + " " + GameDataMng.GameInfo.CardSkill[oneCardInfo.Skill].Level + edStr.Inst.GetStr("JI");
        }
        else
        {
            nengLiValue = edStr.Inst.GetStr("SKILL_NULL");
        }

        // Row 3 puts the value text in the value column and the label at x0.
        ComUICtrl.CreatText(gameObject, new Vector3(x0 + x, SelectY + Sp * 3, difY), "jiNengValue", edStr.Inst.GetStr("COLOR_ITEMG_JI_NENG_VALUE") + nengLiValue, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100.0f, 0.0f).transform.localScale = scale;
        ComUICtrl.CreatText(gameObject, new Vector3(x0, SelectY + Sp * 3, difY), "jiNeng", edStr.Inst.GetStr("JI_NENG") + ":", Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100.0f, 0.0f).transform.localScale = scale;
    }

    private void CreatPlayerInfoShowCard(OneCardInfo oneCardInfo)
    {

        GB_Goblin_Info goblin_Info = null;
        // Grades 0 to 4 each pick their own frame info; every other Grade, including negatives and
        // anything above 4, falls back to the _5 frame.
        switch (oneCardInfo.Grade)
        {
            case 0:
                goblin_Info = gbd_CommonBg.lv_kuang_408x600_0;
                break;
            case 1:
                goblin_Info = gbd_CommonBg.lv_kuang_408x600_1;
                break;
            case 2:
                goblin_Info = gbd_CommonBg.lv_kuang_408x600_2;
                break;
            case 3:
                goblin_Info = gbd_CommonBg.lv_kuang_408x600_3;
                break;
            case 4:
                goblin_Info = gbd_CommonBg.lv_kuang_408x600_4;
                break;
            default:
                goblin_Info = gbd_CommonBg.lv_kuang_408x600_5;
                break;
        }
        Goblin.Create(this.transform, "CommonBg/lv_kuang_408x600", new Vector3(0f, 25f, 0f), goblin_Info);
        // Stars and combination markers are added only for Grade above 0; Grade 0 cards get just
        // the frame, background and portrait.
        if (oneCardInfo.Grade > 0)
        {
            CreatStar(oneCardInfo.Grade);
            CreatCombinationInfo(oneCardInfo.ComN);
        }
        // Background and portrait are drawn after the frame; both use the same x, y and scale,
        // differing only in depth.
        SetCardBGTexture(oneCardInfo);
        SetTexture(1, oneCardInfo.Image);
    }

    private void CreatStar(int num)
    {
        // One star per grade point, stepping 9 units right from x = -34; e.g. 3 stars land at -34,
        // -25 and -16. Zero or negative counts draw nothing.
        if (num > 0)
        {
            int num2 = -34;
            for (int i = 0; i < num; i++)
            {
                Vector3 localPosition = new Vector3((float)num2, 10.5f, -10f);
                Goblin.CreateSimple(this.transform, localPosition, "CardGroupItem/Star2", null);
                num2 += 9;
            }
        }
    }

    private void CreatCombinationInfo(int _comN)
    {
        int num = 12;
        // Draws ComNMax slots stepping 7 units right from x = 12. The first _comN slots use
        // CombinationN_2 with a z_A_ number texture, the rest use CombinationN_1 with z_P_. E.g.
        // with ComNMax 4 and _comN 1, the slot at 12 is filled and those at 19, 26 and 33 are not.
        for (int i = 0; i < GameDataMng.GameInfo.ComNMax; i++)
        {
            Vector3 localPosition = new Vector3((float)num, 14.8f, -10f);
            int num2 = i;
            if (num2 + 1 <= _comN)
            {
                Goblin goblin = Goblin.Create(this.transform, "CardGroupItem/CombinationN_2", localPosition, gbd_comm.Zi);
                // Cell 0 takes the slot art and cell 1 the one-based slot number texture; unfilled
                // slots only set cell 1.
                goblin.SetCellTexture("CardGroupItem/CombinationN_2", 0, 0);
                goblin.SetCellTexture("comm/z_A_" + (i + 1), 1, 0);
            }
            else
            {
                Goblin goblin2 = Goblin.Create(this.transform, "CardGroupItem/CombinationN_1", localPosition, gbd_comm.Zi);
                goblin2.SetCellTexture("comm/z_P_" + (i + 1), 1, 0);
            }
            num += 7;
        }
    }

    private void SetCardBGTexture(OneCardInfo oneCardInfo)
    {
        string str = "CardBG/";
        // OrgCardID is cast to int to index CardAllInfo; the path is "CardBG/" followed by that
        // entry's ImageBg.
        string text = str + GameDataMng.GameInfo.CardAllInfo[(int)oneCardInfo.OrgCardID].ImageBg.ToString();
        Goblin.CreateSimple(this.transform, new Vector3(0f, 43.8f, 7f), text, null).transform.localScale = new Vector3(0.75f, 0.75f, 1f);
    }

    /// <summary>
    /// CardType 1 loads from Cards/ and 2 from Treasure/. Any other value uses cardName with no
    /// folder prefix.
    /// </summary>
    public void SetTexture(int CardType, string cardName)
    {
        string str = string.Empty;
        if (CardType != 1)
        {
            if (CardType == 2)
            {
                str = "Treasure/";
            }
        }
        else
        {
            str = "Cards/";
        }
        string text = str + cardName;
        // The first call creates the portrait, and later calls reuse it through SetCellTexture, so
        // repeated calls change one sprite rather than stacking new ones.
        if (mCardTex == null)
        {
            mCardTex = Goblin.CreateSimple(this.transform,
                new Vector3(0, 43.8f,  4),
                text, null);
            this.mCardTex.transform.localScale = new Vector3(0.75f, 0.75f, 1f);
        }
        else
        {
            this.mCardTex.SetCellTexture(text, 0, 0);
        }
    }
}
