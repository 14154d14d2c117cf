/*
 * Builds and runs the post-battle result page. Start stops the music, plays a victory or defeat
 * sound, and builds a background whose texture depends on the outcome. It adds an animated title,
 * a tap-to-continue prompt, replay and compare buttons, then calls SetResultData to turn the
 * reward fields of fightResult into coloured text rows stacked on that background. Continuing
 * leads to end, either directly or through a streak reward chest panel; end destroys the page and
 * then calls fightingEndAction. fightResult, fightFromType and fightingEndAction are read in
 * Start, so they must be assigned before Start runs.
 */
using System.Collections.Generic;
using UnityEngine;

public class FightResultMeths : PageBase    //结果页面大框
{
    UIProgressBar   expProgress;
    SpriteText      ExpCurValue;
    SpriteText      Level;
    SpriteText      LevelValue;
    SpriteText      gainExp;
    SpriteText      gainExpValue;
    SpriteText      getCity;                    //获得的城池
    SpriteText      getCityValue;
    SpriteText      getGold;                    //获得金币
    SpriteText      getGoldValue;
    SpriteText      getExploit;                 //获得功勋
    SpriteText      getExploitValue;
    SpriteText      getPrestige;                //获得声望
    SpriteText      getPrestigeValue;
    SpriteText      getTreasureScrap;           //获得宝物碎片
    SpriteText      getTreasureScrapValue;

    public FightFromType fightFromType;
    public BattleInfo fightResult;
    public System.Action fightingEndAction;

    /// <summary>
    /// Filled by SetResultData in display order; each entry becomes one text row on tempBG.
    /// </summary>
    List<string> GetJianLiStrList = new List<string>();
    /// <summary>
    /// Created in Start before SetResultData runs, because CreatText parents every row and
    /// underline to it.
    /// </summary>
    Goblin tempBG;
    /// <summary>
    /// Colour tag put in front of a value: green for gains (amount &gt;= 0), red for losses, which
    /// are shown as absolute values.
    /// </summary>
    string GreenValueStr = "[#71d000]";//绿色数字前缀
    string RedValueStr = "[#ff5b02]";//红色数字前缀

    public override int BG_Top_Y    //背景图层最上留白高度  //子界面根据此值得出PAGE_MAIN_TOP
    {
        get
        {
            return MAIN_TOP;
        }
    }

    public override int BG_Botton_Y    //背景图层最下留白高度
    {
        get
        {
            return MAIN_BOTTON;
        }
    }
    protected void Awake()
    {
        // Added in Awake, so the component is attached before Start builds the page.
        gameObject.AddComponent<BlockWebResult>();
    }
    public override void Start()
    {
        base.Start();

        // Background music is stopped first so the result sound plays alone.
        BgmManager.StopPlay(true);
        SEManager.playSE("Audios/" + (fightResult.IsWin() ? "battleVictory" : "battleFailure"), true, false, transform);

        // Cell 0 of this shared data gets the win or loss texture before Goblin.Create reads it,
        // so the background matches the outcome.
        var b = gbd_FightResultInfo.result;

        bool isWin = fightResult.IsWin();
        if (isWin)
        {
            b.SetCellTexture("FightResultInfo/Suc", 0);
        }
        else
        {
            b.SetCellTexture("FightResultInfo/Lose", 0);
        }
        tempBG = Goblin.Create(transform, "ResultBG", Vector3.zero, b);

        if (isWin)
        {
            // The blinking star is only added on a win.
            var goStar = Goblin.CreateSimple(tempBG.transform, new Vector3(0, 57.24289f, -10), "FightResultInfo/star");
            goStar.gameObject.AddComponent<FadeInAndOut>().speed = 1;
        }

        AsyncTextureSprite texTitle = ComUICtrl.CreateAsyncTextureSprite(gameObject, new Vector3(0, 83.57944f, -5), isWin ? "FightResultInfo/Suc_Title" : "FightResultInfo/Lose_Title");
        // MoveFrom animates the title from 20 units lower up to its set position over one second
        // with a bounce.
        iTween.MoveFrom(texTitle.gameObject, iTween.Hash("y", texTitle.transform.position.y - 20, "time", 1, "easeType", iTween.EaseType.easeOutBounce));

        // Used by both the tap prompt and the guide check, so every route continues the same way.
        // If StreakReward is set, the chest panel gets end as its callback; otherwise end runs at
        // once.
        var blinkAct = new System.Action(() =>
        {
            if (fightResult.StreakReward != null)
            {
                var p = MyPanelBase.CreatePanel<cBaoXiang>(PagesRoot.instance.transform, new Vector3(0, 0, -37));
                p.SetData(fightResult.StreakReward, end);
            }
            else
            {
                end();
            }
        });

        ComUICtrl.CreateBlinkBase(gameObject, blinkAct, 1, 1, edStr.Inst.GetStr("DIAN_JI_PING_MU_JI_XU"), new Vector3(1.2f, 1.2f, 1), -50, -63.11893f);

        // blinkAct is passed as the guide's follow-up action.
        NewGuidePage.checkGuide(this, NewGuidePage.GuideType.TaoFa_JieShao2, null, blinkAct);

        ComUICtrl.CreateTexButton(gameObject, new Vector3(-22, -40, -100), () =>
        {
            // Replay opens a BattlePage with the same result, end callback and fight type, so the
            // end callback carries over.
            var p = CreatePage<BattlePage>(true);
            p.init(fightResult, fightingEndAction, fightFromType);
        }, edStr.Inst.GetStr("CHONG_BO"), "CommonBtnUI/tex_button", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
        // The compare button is created for every fight type but disabled when fightFromType is
        // TiaoZhanBoss.
        ComUICtrl.CreateTexButton(gameObject, new Vector3(22, -40, -100), () =>//和敌方实力比较
        {
            var p = MyPanelBase.CreatePanel<MilitaryComparePanel>(transform, new Vector3(0, 0, -190));
            p.SetData(fightResult);
        }, edStr.Inst.GetStr("COMPARE"), "CommonBtnUI/tex_button", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center).controlIsEnabled = fightFromType != FightFromType.TiaoZhanBoss;

        // Runs last, after tempBG exists.
        SetResultData();
    }
    void end()
    {
        // The page is destroyed before the callback runs; a null callback just skips the call.
        DestroySelf();
        if (fightingEndAction != null)
        {
            fightingEndAction();
        }
    }


    //生成失败框

    void CreatShiPaiKuang()
    {
        // Everything below is parented to this holder, so the positions are relative to its offset
        // (0, 3.5, -2).
        var guiDaoObj = new GameObject("guiDaoObj");
        guiDaoObj.transform.parent = gameObject.transform;
        guiDaoObj.transform.localPosition = new Vector3(0, 3.5f, -2);

        // The text depends on fightFromType: TiaoZhanBoss, ChuangGuan or ChuangGuanBoss, and
        // WanJiaQieCuo each get their own body text. Any other type gets only the background,
        // buttons and card.
        Goblin.Create(guiDaoObj.transform, "CommonBg/txt_bg1", Vector3.zero, gbd_CommonBg.txt_bg1);

        //以下文本根据条件变化
        if (fightFromType == FightFromType.TiaoZhanBoss)
        {
            ComUICtrl.CreatText(guiDaoObj, new Vector3(-28.7f, 16f, -1), "progressValue", edStr.Inst.GetStr("COMMON_TIP_COLOR") + edStr.Inst.GetStr("ZHU_JIANG_JIAN_YAN"), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0);
            ComUICtrl.CreatText(guiDaoObj, new Vector3(-28.7f, 12.8f, -1), "progressValue", edStr.Inst.GetStr("ZHU_JIANG_JIAN_YAN_NEI_RONG_TIAOZHAN"), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 86, -1);

        }
        else if (fightFromType == FightFromType.ChuangGuan || fightFromType == FightFromType.ChuangGuanBoss)
        {
            ComUICtrl.CreatText(guiDaoObj, new Vector3(-27.7f, 13.32687f, -1), "progressValue", edStr.Inst.GetStr("COMMON_TIP_COLOR") + edStr.Inst.GetStr("ZHU_JIANG_JIAN_YAN"), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0);
            ComUICtrl.CreatText(guiDaoObj, new Vector3(-27.7f, 10.66f, -1), "progressValue", edStr.Inst.GetStr("ZHU_JIANG_JIAN_YAN_NEI_RONG"), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 82, 0);
        }
        else if (fightFromType == FightFromType.WanJiaQieCuo)
        {
            ComUICtrl.CreatText(guiDaoObj, new Vector3(-27.7f, 13.32687f, -1), "progressValue", edStr.Inst.GetStr("COMMON_TIP_COLOR") + edStr.Inst.GetStr("ZHU_JIANG_JIAN_YAN"), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0);
            ComUICtrl.CreatText(guiDaoObj, new Vector3(-27.7f, 10.66f, -1), "progressValue", edStr.Inst.GetStr("ZHU_JIANG_JIAN_YAN_QIE_CUO"), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 82, 0);

        }

        // Both buttons switch the main menu tab and then set the main background music.
        ComUICtrl.CreateImageButton(guiDaoObj, new Vector3(-10, -14.5f, -5), "CommonBtnUI/botton", () =>
        {
            MainMenuMeths.Inst.SetBtnMainBazaar();
            BgmManager.SetBgm("Audios/BGM_Main");
        }, edStr.Inst.GetStr("ZHAO_MU"));

        ComUICtrl.CreateImageButton(guiDaoObj, new Vector3(40, -14.5f, -5), "CommonBtnUI/botton", () =>
        {
            MainMenuMeths.Inst.SetBtnMainQiangHua();
            BgmManager.SetBgm("Audios/BGM_Main");
        }, edStr.Inst.GetStr("XUN_LIAN"));

        var cardSmall = MyPanelBase.CreatePanel<Card>(guiDaoObj.transform, new Vector3(-45.5f, 2.55f, -2));
        // Shows the user's card keyed by mainCards[0], so mainCards needs at least one entry here.
        cardSmall.SetCardInfo(GameDataMng.UserInfo.cards[MainMenuMeths.mainCards[0]], CardType.small, false, false);
    }

    //生成获得信息
    void SetResultData()
    {
        // A WanJiaQieCuo fight shows a single fixed reward line. Every other type builds one row
        // per reward whose flag is set.
        if(fightFromType == FightFromType.WanJiaQieCuo)
        {
            GetJianLiStrList.Add(edStr.Inst.GetStr("INTERCHARGE_REWARD"));
        }
        else
        {
            // The flag decides whether a row appears, and the sign of the amount picks the gain or
            // loss label. For example, AddGold = -30 gives the loss label, the red prefix and
            // "30".
            if (fightResult.reward.Gold)
            {
                if (fightResult.reward.AddGold >= 0)
                    GetJianLiStrList.Add(edStr.Inst.GetStr("FIGHTRESULT_GAINGOLD") + "         " + GreenValueStr + fightResult.reward.AddGold);         //金币
                else
                    GetJianLiStrList.Add(edStr.Inst.GetStr("SUN_SHI_TONG_QIAN") + "         " + RedValueStr + Mathf.Abs(fightResult.reward.AddGold));    //金币
            }

            if (fightResult.reward.Exp)                                                                 //经验
            {
                if (fightResult.reward.AddExp >= 0)
                    GetJianLiStrList.Add(edStr.Inst.GetStr("FIGHTRESULT_GAINEXP") + "         " + GreenValueStr + fightResult.reward.AddExp);
                else
                    GetJianLiStrList.Add(edStr.Inst.GetStr("SUN_SHI_JING_YAN") + "         " + RedValueStr + Mathf.Abs(fightResult.reward.AddExp));
            }

            // Energy only produces a row when positive; there is no loss row for it.
            if (fightResult.reward.AddEnergy > 0)
            {
                GetJianLiStrList.Add(edStr.Inst.GetStr("FIGHTRESULT_ENERGY") + "         " + GreenValueStr + fightResult.reward.AddEnergy);
            }
            if (fightResult.reward.Exploit)                                                             //功勋
            {
                if (fightResult.reward.AddExploit >= 0)
                {
                    string str = edStr.Inst.GetStr("FIGHTRESULT_GAINEXPLOIT") + "      " + GreenValueStr + fightResult.reward.AddExploit;
                    // When ActivityOpen holds the value 6, an activity bonus of AddExploit times
                    // Activity6 is appended. For example, 50 exploit with Activity6 = 2 appends
                    // 100.
                    if (GameDataMng.GameInfo.ActivityOpen.ContainsValue(6))
                    {
                        str += edStr.Inst.GetStr("JIAN_TOU") + (fightResult.reward.AddExploit * GameDataMng.GameInfo.Activity6) + edStr.Inst.GetStr("HUO_DONG_JIANG_LI");
                    }
                    GetJianLiStrList.Add(str);
                }
                else
                    GetJianLiStrList.Add(edStr.Inst.GetStr("SUN_SHI_GONG_XUN") + "         " + RedValueStr + Mathf.Abs(fightResult.reward.AddExploit));
            }
            if (fightResult.reward.Prestige)                                                            //声望
            {
                if (fightResult.reward.AddPrestige >= 0)
                    GetJianLiStrList.Add(edStr.Inst.GetStr("HUO_DE_SHENG_WANG") + "         " + GreenValueStr + fightResult.reward.AddPrestige);
                else
                    GetJianLiStrList.Add(edStr.Inst.GetStr("SUN_SHI_SHENG_WANG") + "         " + RedValueStr + Mathf.Abs(fightResult.reward.AddPrestige));
            }
            // The sign of AddCity picks gain or loss, and its absolute value is the key into
            // AreaCityInfo whose Name is shown. For example, -12 gives the loss label with the
            // name stored under 12.
            if (fightResult.reward.City)                                                                //城池
            {
                if (fightResult.reward.AddCity >= 0)
                    GetJianLiStrList.Add(edStr.Inst.GetStr("HUO_DE_CHENG_CHI") + "         " + GreenValueStr + GameDataMng.GameInfo.AreaCityInfo[Mathf.Abs(fightResult.reward.AddCity)].Name);
                else
                    GetJianLiStrList.Add(edStr.Inst.GetStr("SUN_SHI_CHENG_CHI") + "         " + RedValueStr + GameDataMng.GameInfo.AreaCityInfo[Mathf.Abs(fightResult.reward.AddCity)].Name);
            }
            // Same sign and key scheme as cities, using the TreasureScrap table.
            if (fightResult.reward.TreasureScrap)                                                       //宝物碎片
            {
                if (fightResult.reward.AddTreasureScrap >= 0)
                    GetJianLiStrList.Add(edStr.Inst.GetStr("HUO_DE_SUI_PIAN") + "         " + GreenValueStr + GameDataMng.GameInfo.TreasureScrap[Mathf.Abs(fightResult.reward.AddTreasureScrap)].Name);
                else
                    GetJianLiStrList.Add(edStr.Inst.GetStr("SUN_SHI_SUI_PIAN") + "         " + RedValueStr + GameDataMng.GameInfo.TreasureScrap[Mathf.Abs(fightResult.reward.AddTreasureScrap)].Name);
            }
            if (fightResult.hongBao > 0)
            {
                // The HONG_BAO string is a format string that receives the amount.
                GetJianLiStrList.Add(string.Format(edStr.Inst.GetStr("HONG_BAO"), fightResult.hongBao));
            }
            if (fightResult.intergral > 0)
            {
                // Integral rows have no colour prefix.
                GetJianLiStrList.Add(edStr.Inst.GetStr("HUO_DE_JI_FEN") + "         " + fightResult.intergral);
            }
        }

        // Rows start at y = 50 and step down by 10, so three rows sit at 50, 40 and 30.
        float tempX = -23.07174f;
        float tempY = 50;
        for (int i = 0; i < GetJianLiStrList.Count; i++)
        {
            CreatText(new Vector3(tempX, tempY, -5), GetJianLiStrList[i]);
            tempY -= 10;
        }

    }

    void CreatText(Vector3 pos,string str)
    {
        // Each row is parented to tempBG, then scaled by 1.2.
        var t = ComUICtrl.CreatText(tempBG.gameObject, pos, "getV", str, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Center, 100, 0);
        t.transform.localScale = new Vector3(1.2f, 1.2f, 1);
        // The underline sits below the text, at the text's y minus 0.6 times its boundary height
        // minus 1. For example, a row at 40 with a boundary height of 10 gets a line at 33.
        var lin = Goblin.CreateSimple(tempBG.transform, new Vector3(0, t.transform.localPosition.y - t.boundary.y * 0.6f - 1, -5), "CommonBtnUI/BaiXian");
        lin.transform.localScale = new Vector3(0.7f, 0.5f, 1);
    }

    /// <summary>
    /// Only forwards to the base Update.
    /// </summary>
    protected override void Update()
    {
        base.Update();
    }
}
