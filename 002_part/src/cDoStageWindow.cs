/*
 * Plays one run of a stage or boss map as a horse ride. init stores the stage and sends the run
 * request. The reply picks an event and a fight mode, and timers on a temporary panel then move
 * the horse and bandits, play the reward animation and open the event's follow-up page. Start
 * reads stageInfo and isBoss when it builds the title bar, info box and background, and it
 * preloads the Drag-mode textures. Interactive fights add a BoxCollider and wait in OnInput for
 * taps or a drag; if none comes in time, the run skips its reward. Most paths end in
 * CreateSuccess, whose continue button calls DoNextStage to replay, return to the list or report
 * low energy.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using LitJson;

/// <summary>
/// One instance serves repeated runs, because DoNextStage calls init again. Run fields change only
/// where init, DoStageMsgCallback and the fight setup methods assign them.
/// </summary>
public class cDoStageWindow : PageBase
{
    #region Nested Types

    /// <summary>
    /// Typed view of the reply's "Result" object, filled by GameDataMng.JsonToObject in
    /// DoStageMsgCallback. Gold feeds the green gain text, Exp the popup before the collision, and
    /// Complete and FirstComplete choose the banner in CreateSuccess.
    /// </summary>
    public class DoStageUserGet
    {
        public int Exp;
        public int Gold;
        /// <summary>
        /// Completion percentage after this run. CreateSuccess shows the partial banner below 100,
        /// and CreatGuiDAO prints it as the progress text.
        /// </summary>
        public int Complete;
        public int Energy;
        public Dictionary<int, int> AdditionalGold;
        public Dictionary<int, int> AdditionalYuanBao;
        public bool FirstComplete;
    }
    /// <summary>
    /// The numeric values matter. CalculateZaBingType casts weight keys to this type, and
    /// ZeiSureWin casts a random 1 to 4 and builds animation names such as Shanzei_11 or Shanzei_42
    /// from the same number.
    /// </summary>
    enum ZaBingTypes
    {
        None,
        SureWin,
        ClickOne,
        ClickThree,
        Drag
    }
    /// <summary>
    /// Gesture that ends an interactive fight in OnInput: taps for the click modes, a drag for
    /// Drag.
    /// </summary>
    enum EnemyDefeated
    {
        Click,
        Drag
    }
    /// <summary>
    /// Order must stay in step with eventNames. DetermineEvent returns the index of the matching
    /// name cast to this enum, and OnMaEnd indexes eventNames with the enum value to get the event
    /// name it sends.
    /// </summary>
    enum EventTypes
    {
        NoEvent,
        Gold,
        YuanBao,
        Card,
        Trove,
        Stranger,
        Friend,
        Area,
        TongBaoXiang,
        YinBaoXiang,
        JinBaoXiang,
        Boss,
        HongBao
    }
    #endregion

    #region ConstFields

    const float TOTAL_TIME = 3;       // 1X速度下马的运行时间
    const float ALL_MA_LEN = 130;      // 马运行的总长度
    const float MaAnimaFromPoxX = -65; //马的起始点X坐标
    const float ZeiAnimaFromPoxX = 65;  //山贼的起始点X坐标
    const float COLLISION_POS = -10f; //碰撞点的X坐标
    const float ALLOW_TIME = 3;         //点击的允许时间
    #endregion

    #region Fields
    /// <summary>
    /// Index into awardEndPos and timeAward for CreateResultAnimation; reset to 0 each time a run
    /// reply arrives.
    /// </summary>
    int awardCnt = 0;
    #region GameData

    /// <summary>
    /// Held boxed as object. Every use unboxes it with (int), which only works while the boxed
    /// value is an int, as the initial 0 is.
    /// </summary>
    private object stageID = 0;
    private OneStageInfo stageInfo;
    private int bigMpaID = 0;
    private int midMapID = 0;
    /// <summary>
    /// Card count taken in init, before the run request, so OpenCardInfoUIPage can tell whether the
    /// roster had room before this run's card.
    /// </summary>
    private int BeforeZhaoMuCardNum = 0;
    #endregion

    #region UI件

    private SpriteText InfoValue_OrgGold;
    private SpriteText InfoValue_Energy;
    private SpriteText InfoValue_Exp;
    private SpriteText InfoValue_ProgressBar_Text;
    private ImageProgressBar InfoValue_EnergyProgressBar;
    private ImageProgressBar InfoValue_ExpProgressBar;
    /// <summary>
    /// Whether the stage was already completed when this run started. DoNextStage uses it to choose
    /// between replaying and going back, and OnPageDisable uses it to decide whether to record the
    /// next stage.
    /// </summary>
    private bool isStageComplete = false;

    #endregion

    #region 执行状态和数据
    /// <summary>
    /// Re-read every frame in Update from the user's crossing records. It is null when the stage
    /// has no record, which CreatGuiDAO shows as 0 percent.
    /// </summary>
    private OneStageCrossingInfo thecrossingInfo;
    /// <summary>
    /// Current fight mode; FightEffectWin checks it for Drag to add the shadow horse.
    /// </summary>
    ZaBingTypes zaBingType = ZaBingTypes.None;
    private DoStageUserGet doStageUserGet;
    #endregion

    #region MA战状态

    /// <summary>
    /// Panel holding the track, horse, bandits and reward animations of one run. The fight timers
    /// are added to it, and the end-of-run actions destroy it.
    /// </summary>
    private MyPanelBase zhixingRoot;
    private GameObject WanChengObj;
    /// <summary>
    /// Root of the continue button and result banners. touchToContinue creates it; the button
    /// callback, OpenCardInfoUIPage and CreateSuccess destroy or clear it.
    /// </summary>
    private MyPanelBase SuccessRoot;
    /// <summary>
    /// Bandit animations by slot. CreateZeiAnimationObj fills slot cnt, so at most three bandits
    /// fit, the count ClickThree uses.
    /// </summary>
    private TextureAnimation[] zeiAnima = new TextureAnimation[3];
    private GameObject fightObj;
    private TextureAnimation maAnima;
    /// <summary>
    /// Raw run reply. CreateGoldAni, CreateYuanBaoAni and the Stranger/Friend branch of OnMaEnd
    /// read fields from it after the fight.
    /// </summary>
    private JsonData doStageMsg;
    #endregion


    /// <summary>
    /// Event chosen from the reply's "Event" string. It decides the setup in PresetEvent, the
    /// reward visual in CreateResultAnimation and the follow-up in OnMaEnd.
    /// </summary>
    EventTypes eventType;
    /// <summary>
    /// Set only by ZeiCalculateRandom; its default is Click, the first member.
    /// </summary>
    EnemyDefeated winType;
    /// <summary>
    /// Length of the horse run in seconds. CreateMaAnimationObj sets it to TOTAL_TIME times the
    /// speed, and GetMaTimeByPosX divides by it.
    /// </summary>
    float totalTime = TOTAL_TIME;
    /// <summary>
    /// Seconds until the horse reaches COLLISION_POS, computed once in Start: (-10 + 65) / (130 /
    /// 3) = 55 / 43.33 ≈ 1.27.
    /// </summary>
    float colTime = 0;
    /// <summary>
    /// X where clouds and rewards start. PresetEvent sets 13.5 or 35, and the Drag setups set 25.5.
    /// </summary>
    float EventObjPoxX = 0f;

    /// <summary>
    /// Number of bandits in the current fight, 1 or 3; it bounds every loop over zeiAnima.
    /// </summary>
    int zeiNum = 0;
    /// <summary>
    /// Defeat animation name that ExecuteFight plays when the player wins an interactive fight.
    /// </summary>
    string zeiAniFight;
    /// <summary>
    /// Request arguments set by the two init overloads; param1 is also passed with every
    /// EventRequest.
    /// </summary>
    string param1;
    string param2;
    /// <summary>
    /// Only the boss init sets it. It switches the title, background, return target, replay target
    /// and progress text.
    /// </summary>
    bool isBoss = false;
    #endregion

    /// <summary>
    /// Static UI and texture preload. CreateBiaoTi and CreatAnimat read stageInfo and isBoss, so
    /// init has to run before Start.
    /// </summary>
    public override void Start()
    {
        base.Start();

        CreateBiaoTi();
        CreatInfoKuang();
        CreatAnimat();
        // Fills shanzeiAnimTexIdsList; once the list exists, init starts the run request without a
        // delay.
        loadShanzeiAnim();
        // Uses totalTime before CreateMaAnimationObj sets it; with speed 1.0 both mean 3 seconds.
        colTime = GetMaTimeByPosX(COLLISION_POS);
    }
    /// <summary>
    /// Server event names in EventTypes order. DetermineEvent maps a reply string to its index, so
    /// a new event needs an entry here and in the enum at the same position.
    /// </summary>
    string[] eventNames = { "NoEvent", "GoldEvent", "YuanBaoEvent", "CardEvent", "TroveEvent", "StrangerEvent", "FriendEvent", "AreaEvent", "TongBaoXiangEvent","YinBaoXiangEvent" ,"JinBaoXiangEvent", "BossEvent", "HongBaoEvent" };

    /// <summary>
    /// Thirteen parabola end points, paired by index with timeAward. CreateGoldAni takes a
    /// consecutive block of them for coins, and CreateResultAnimation takes entry awardCnt.
    /// </summary>
    Vector3[] awardEndPos = { new Vector3(-15, 14), new Vector3(-15, 10), new Vector3(20, 13), new Vector3(15, 12), new Vector3(-10, 15), new Vector3(-16, 8), new Vector3(3, 5), new Vector3(6, 6), new Vector3(-4, 11), new Vector3(-7, 9), new Vector3(12, 4), new Vector3(1, 3), new Vector3(-4, 8) };
    /// <summary>
    /// Flight times in seconds for the matching awardEndPos entries; both arrays must keep the same
    /// length.
    /// </summary>
    float[] timeAward = { .4f, .7f, .5f, 1f, .5f, .6f, .4f, .7f, .5f, 1f, .5f, .6f, 0.6f };
    /// <summary>
    /// Track sprite offset by map ID, indexed in CreatGuiDAO, so map IDs must stay within 0 to 5.
    /// </summary>
    Vector3[] trackOffset = { Vector3.zero, Vector3.zero, new Vector3(0f,1.618713f), new Vector3(0,2.023392f), new Vector3(0,2.225739f), new Vector3(0f,5.463181f) };

    public override int BG_Top_Y
    {
        get { return MAIN_TOP; }
    }

    protected override void Update()
    {
        base.Update();
        // TryGetValue leaves thecrossingInfo null when the stage has no crossing record.
        GameDataMng.UserInfo.userCrossing.TryGetValue((int)stageID, out thecrossingInfo);
        InfoValue_Energy.Text = GameDataMng.UserInfo.Energy + "/" + GameDataMng.UserInfo.EnergyMax;
        InfoValue_EnergyProgressBar.ProgressValue = (float)GameDataMng.UserInfo.Energy / (float)GameDataMng.UserInfo.EnergyMax;
        // Experience is measured against the entry at Level + 1. For example, Exp 120 against an
        // ExpMax of 300 shows "120/300" and the bar below gets 0.4.
        InfoValue_Exp.Text = GameDataMng.UserInfo.Exp + "/" + GameDataMng.GameInfo.UserLevelExpMax[GameDataMng.UserInfo.Level + 1].ExpMax;
        InfoValue_ExpProgressBar.ProgressValue = (float)GameDataMng.UserInfo.Exp / (float)GameDataMng.GameInfo.UserLevelExpMax[GameDataMng.UserInfo.Level + 1].ExpMax;
    }

    /// <summary>
    /// Title is the boss season name in boss mode; otherwise it is "big-mid-stage  name", for
    /// example "2-3-5  name". The bar also carries the buttons from CreateTiaoZhanUI.
    /// </summary>
    private void CreateBiaoTi()
    {
        string str = string.Empty;
        if (isBoss)
        {
            str = GameDataMng.GameInfo.BossSeasonData.Name;
        }
        else
        {
            str = bigMpaID + "-" + midMapID + "-" + stageInfo.StageID + "  " + stageInfo.Name;
        }

        Goblin biaotiObj = Goblin.CreateSimple(transform, new Vector3(0, 93.92848f), "TiaoZhan/tiao_chakan2");

        SpriteText biaoTi = ComUICtrl.CreatText(biaotiObj.gameObject, new Vector3(0, 0.3657532f, -1), "Title", str, Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left);
        biaoTi.transform.localScale = new Vector3(1.3f, 1.3f, 1);
        CreateTiaoZhanUI(biaotiObj.gameObject);
    }

    ImageButton showBtn = null;
    /// <summary>
    /// Finds the lowest reward tier the user has not passed. In boss mode only, it adds a button
    /// that opens that tier's panel; the return button is added in both modes.
    /// </summary>
    private void CreateTiaoZhanUI(GameObject parent)
    {
        List<BossSeasionReward> bosses = GameInfoHelp.GetUpperIntergrals();
        // Ascending by Intergral, so the loop below meets the smallest qualifying tier first.
        bosses.Sort(delegate(BossSeasionReward x, BossSeasionReward y)
        {
            if (x.Intergral > y.Intergral)
            {
                return 1;
            }
            else if (x.Intergral < y.Intergral)
            {
                return -1;
            }
            else
            {
                return 0;
            }
        });
        BossSeasionReward minUpper = null;
        // First tier whose Intergral is at least the user's score. With tiers 100, 300 and 600 and
        // a score of 250 this is 300; with a score above 600, minUpper stays null and the panel
        // says all rewards are taken.
        for (int i = 0; i < bosses.Count; i++)
        {
            if (bosses[i].Intergral >= GameDataMng.UserInfo.BossIntergral)
            {
                minUpper = bosses[i];
                break;
            }
        }

        if (isBoss)
        {
            // The lambda captures minUpper as chosen here, so the panel keeps showing that tier
            // while this page lives.
            showBtn = ComUICtrl.CreateImageButton(parent.gameObject, new Vector3(-55.82277f, -11.69235f, -1), "comm/ico_zhangongjiangli", delegate()
            {
                ShowNextCallback(minUpper);
            });
            showBtn.transform.localScale = new Vector3(0.8293551f, 0.8293551f, 1);
        }

        ImageButton fanHui = ComUICtrl.CreateImageButton(parent.gameObject, new Vector3(55.82277f, 0, -1), "CommonBtnUI/botton_esc", FanHuiCallback);
    }

    /// <summary>
    /// 刷新战场图标上的提示数字
    /// </summary>
    /// <param name="text"></param>
    /// <param name="pos"></param>
    private void CreateZhanChangIcon(string text, Vector3 pos)
    {
        Goblin zhanchangIcon = Goblin.Create(transform, "ChanChangIcon", pos, gbd_RenWu.ico_zhanchang);

        SpriteText zhanChangIconNum = ComUICtrl.CreatText(zhanchangIcon.gameObject, new Vector3(11.48512f, 0.1388674f, -1), "DoubleTip", text, Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Right);
        zhanChangIconNum.transform.localScale = new Vector3(1, 1, 1);
    }





    Goblin awardBG = null;
    /// <summary>
    /// Called by name as the onComplete of the opening iTween, with the tier passed through
    /// onCompleteparams. It fills awardBG and re-enables showBtn, which ShowNextCallback disabled.
    /// </summary>
    private void CreateAwardPanel(BossSeasionReward nextStage)
    {
        if (nextStage == null)
        {
            SpriteText biaoTi = ComUICtrl.CreatText(awardBG.gameObject, new Vector3(0, 0, -1), "AllGet", edStr.Inst.GetStr("SAI_JI_JIANG_LI_QUAN_BU"), Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 25);
            biaoTi.transform.localScale = new Vector3(1.3f, 1.3f, 1);
        }
        else
        {
            string awardStr = string.Empty;
            //这样写是为了避免当赛季分超过某一赛季所需分数上限时，提示变为了 ”下还需0“
            if (nextStage.Intergral == GameDataMng.UserInfo.BossIntergral)
            {
                awardStr = edStr.Inst.GetStr("DIAN_JI_LING_JIANG");
            }
            else
            {
                // Remaining points. With tier 300 and score 250 the text is the XU string followed
                // by 50, and the bar below gets 250 / 300 ≈ 0.83.
                awardStr = edStr.Inst.GetStr("XU") + (nextStage.Intergral - GameDataMng.UserInfo.BossIntergral);
            }

            ImageProgressBar processBar = ComUICtrl.CreatUIProgressBarBtn(awardBG.gameObject, new Vector3(0, 13.89874f, -1), "RenWu/jindutiao", (float)GameDataMng.UserInfo.BossIntergral / (float)nextStage.Intergral, ProgressBarType.red);
            ComUICtrl.CreatText(processBar.gameObject, new Vector3(0, 0.2014313f, -1), "AwardInfo", awardStr, Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left);

            ShowAward(nextStage.Reward);
        }
        showBtn.controlIsEnabled = true;
    }

    /// <summary>
    /// Shows one reward only: the first non-empty kind in the order Card, CShred, Item, YuanBao,
    /// Gold. Within a dictionary it takes the first entry found in the game data, then adds its
    /// count and name.
    /// </summary>
    private void ShowAward(bagReward bagReward)
    {
        if (awardBG == null)
        {
            return;
        }
        // Number scale for cards and items; the two money branches shrink it to about 0.34.
        Vector3 sliderScale = new Vector3(0.6394395f, 0.6394395f, 1);
        int count = 0;
        // 显示各种类型奖励
        string name = string.Empty;
        if (bagReward.Card != null && bagReward.Card.Count != 0)
        {
            foreach (KeyValuePair<int, int> card in bagReward.Card)
            {
                CardOrgAttr cardAttr;
                if (GameDataMng.GameInfo.CardAllInfo.TryGetValue(card.Key, out cardAttr))
                {
                    GB_Goblin_Info cardHeadPur = ComUICtrl.CardHeadPur(cardAttr);
                    Goblin awardward = Goblin.Create(awardBG.transform, "Card", new Vector3(0, -3.424332f, -1), cardHeadPur);
                    awardward.transform.localScale = new Vector3(0.574209f, 0.574209f, -1);
                    count = card.Value;
                    name = cardAttr.Name;
                    break;
                }
            }
        }
        else if (bagReward.CShred != null && bagReward.CShred.Count != 0)
        {
            foreach (KeyValuePair<int, int> cardShred in bagReward.CShred)
            {
                CardOrgAttr cardAttr;
                if (GameDataMng.GameInfo.CardAllInfo.TryGetValue(cardShred.Key, out cardAttr))
                {
                    GB_Goblin_Info cardHeadPur = ComUICtrl.CardHeadPur(cardAttr);
                    Goblin awardward = Goblin.Create(awardBG.transform, "Card", new Vector3(0, 0, -1), cardHeadPur);
                    awardward.transform.localScale = new Vector3(0.574209f, 0.574209f, -1);
                    count = cardShred.Value;
                    name = cardAttr.Name + edStr.Inst.GetStr("HU_FU");
                    break;
                }
            }
        }
        else if (bagReward.Item != null && bagReward.Item.Count != 0)
        {
            foreach (KeyValuePair<int, int> item in bagReward.Item)
            {
                OneItemInfo itemInfo;
                if (GameDataMng.GameInfo.Item.TryGetValue(item.Key, out itemInfo))
                {
                    Goblin itemIcon = Goblin.CreateSimple(awardBG.transform, new Vector3(0, -0.3848419f, -1), "DaoJu/" + itemInfo.Image);
                    itemIcon.transform.localScale = new Vector3(0.7f, 0.7f, 1);
                    count = item.Value;
                    name = itemInfo.Name;
                    break;
                }
            }
        }
        else if (bagReward.YuanBao > 0)
        {
            Goblin yuanbao = Goblin.CreateSimple(awardBG.transform, new Vector3(0, -0.8057709f, -1), "DaoJu/YuanBao");
            yuanbao.transform.localScale = new Vector3(0.8703064f, 0.8703064f, -1);
            count = bagReward.YuanBao;
            name = edStr.Inst.GetStr("YUAN_BAO");
            sliderScale = new Vector3(0.3356498f, 0.3356498f, 1);
        }
        else if (bagReward.Gold > 0)
        {
            Goblin yinliang = Goblin.CreateSimple(awardBG.transform, new Vector3(0, -0.8057709f, -1), "DaoJu/YinLiang");
            yinliang.transform.localScale = new Vector3(0.8703064f, 0.8703064f, -1);
            count = bagReward.Gold;
            name = edStr.Inst.GetStr("TONG_QIAN");
            sliderScale = new Vector3(0.3356498f, 0.3356498f, 1);
        }

        // The kinds form an else-if chain. A non-empty dictionary whose IDs are all unknown leaves
        // count at 0 without trying later kinds, and then no count or name is drawn.
        if (count != 0)
        {
            NumberSprite numLabel = ComUICtrl.CreateNumSprite(awardBG.gameObject, new Vector3(10.63316f, -7.665771f, -2), "ImageNum/LevelNum", 37, NumberSprite.Align.Right);
            numLabel.transform.localScale = sliderScale;
            numLabel.SetNumber("x" + count.ToString());

            ComUICtrl.CreatText(awardBG.gameObject, new Vector3(0, -12.75883f, -2), "Name", name, Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left);
        }
    }

    /// <summary>
    /// 销毁奖励面板
    /// </summary>
    private void DestroyAwardPanel()
    {
        // Called by name when the closing iTween ends. After Destroy, Unity's overloaded equality
        // makes awardBG compare equal to null, so the next click in ShowNextCallback builds a new
        // panel.
        Destroy(awardBG.gameObject);
        showBtn.controlIsEnabled = true;
    }

    /// <summary>
    /// 显示下一个阶段情况点击事件
    /// </summary>
    /// <param name="nextStage"></param>
    private void ShowNextCallback(BossSeasionReward nextStage)
    {
        // Disabled while the open or close animation runs; CreateAwardPanel and DestroyAwardPanel
        // enable it again.
        showBtn.controlIsEnabled = false;

        if (awardBG == null)
        {
            awardBG = Goblin.CreateSimple(transform, new Vector3(-48, 53.96002f, -1), "TiaoZhan/shezhi_bg");
            // Grows from zero size while flying in from near the button, then fills itself in
            // CreateAwardPanel.
            iTween.ScaleFrom(awardBG.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.3f, "onComplete", "CreateAwardPanel", "onCompleteTarget", this.gameObject, "onCompleteparams", nextStage));
            iTween.MoveFrom(awardBG.gameObject, iTween.Hash("x", -63.76651f, "y", 75.08167f, "time", 0.3f));
        }
        else
        {
            // Reverse of the opening: shrinks to zero while moving back toward the button, then
            // DestroyAwardPanel removes it.
            iTween.ScaleTo(awardBG.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.2f, "onComplete", "DestroyAwardPanel", "onCompleteTarget", this.gameObject));
            iTween.MoveTo(awardBG.gameObject, iTween.Hash("x", -63.76651f, "y", 75.08167f, "time", 0.2f));
        }
    }

    /// <summary>
    /// 返回按钮点击事件
    /// </summary>
    /// 
    private void FanHuiCallback()
    {
        // Boss runs go back to the challenge menu. Stage runs reopen the list page for the big map
        // that MainMenuMeths currently holds.
        if (isBoss)
        {
            MainMenuMeths.Inst.SetBtnTiaozhan();
        }
        else
        {
            this.CreatePage<cStageListUiPage>(true).setBigMapID(MainMenuMeths.curBigMapID);
        }
    }
    /// <summary>
    /// Builds the experience, energy and gold rows below the scene. Values sit half the label width
    /// plus 2 to the right of their label, and rows are 11 units apart.
    /// </summary>
    private void CreatInfoKuang()
    {
        GameObject infoKuangObj = new GameObject("InfoKuangObj");
        infoKuangObj.transform.parent = this.transform;
        infoKuangObj.transform.localPosition = new Vector3(0.000f, -54.000f, 0.000f);

        SpriteText ExpLabel = ComUICtrl.CreatText(infoKuangObj.gameObject, new Vector3(-48.94035f, 3.5f, -3), "exp", edStr.Inst.GetStr("JING_YAN") + edStr.Inst.GetStr("banJiao_maoHao"), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left);
        InfoValue_Exp = ComUICtrl.CreatText(ExpLabel.gameObject, new Vector3(ExpLabel.boundary.x / 2 + 2, 0, 0), "expv", GameDataMng.UserInfo.Exp + "/" + GameDataMng.GameInfo.UserLevelExpMax[GameDataMng.UserInfo.Level + 1].ExpMax, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);
        // Both bars start empty; Update sets their real ratios every frame.
        InfoValue_ExpProgressBar = ComUICtrl.CreatUIProgressBarBtn(ExpLabel.gameObject, new Vector3(62.000f, 0.000f, 1.000f), "CommonBg/ProgressBar", 0f, ProgressBarType.blue);


        SpriteText physicalPowerLabel = ComUICtrl.CreatText(ExpLabel.gameObject, new Vector3(0, 11f, 0), "physicalPower", edStr.Inst.GetStr("TI_LI") + edStr.Inst.GetStr("banJiao_maoHao"), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left);
        InfoValue_Energy = ComUICtrl.CreatText(InfoValue_Exp.gameObject, new Vector3(0, 11f, 0), "physicalPowerV", GameDataMng.UserInfo.Energy + "/" + GameDataMng.UserInfo.EnergyMax, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);
        InfoValue_EnergyProgressBar = ComUICtrl.CreatUIProgressBarBtn(InfoValue_ExpProgressBar.gameObject, new Vector3(0, 11f, 0), "CommonBg/ProgressBar", 0f, ProgressBarType.red);


        SpriteText gold = ComUICtrl.CreatText(ExpLabel.gameObject, new Vector3(0, -11f, 0), "tongQian", edStr.Inst.GetStr("TONG_QIAN") + edStr.Inst.GetStr("banJiao_maoHao"), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left);
        InfoValue_OrgGold = ComUICtrl.CreatText(InfoValue_Exp.gameObject, new Vector3(0, -11f, 0), "orgGoldv", GameDataMng.UserInfo.Gold.ToString(), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);
    }

    private void CreatAnimat()
    {
        string animatPath = string.Empty;
        if (isBoss)
        {
            animatPath = "TiaoZhan/bg_zhanchang";
        }
        else
        {
            animatPath = "MainAnimation/" + stageInfo.Animation;
        }
        Goblin MainAnimationBG = Goblin.CreateSimple(transform, new Vector3(0, 38.69357f, 4), animatPath);
    }

    /// <summary>
    /// 普通关卡初始化
    /// </summary>
    public void init(OneStageInfo inf, bool isStageComplete, int bigMpaID, int midMapID)
    {
        // Also called by DoNextStage to replay on the same instance.
        MainMenuMeths.isFirstChuangGuan = false;
        param1 = "userCrossing";
        param2 = "userEnterCrossing";
        stageInfo = inf;
        stageID = stageInfo.ID;
        this.isStageComplete = isStageComplete;
        this.bigMpaID = bigMpaID;
        this.midMapID = midMapID;
        // Snapshot taken before the request, so the roster check in OpenCardInfoUIPage ignores any
        // card this run grants.
        BeforeZhaoMuCardNum = GameDataMng.UserInfo.ownCards.Count;
        // If Start has not loaded the textures yet, Invoke starts the request by name one second
        // later. Replays find the list filled and start at once.
        if (shanzeiAnimTexIdsList != null)
        {
            startChuangGuan();
        }
        else
        {
            Invoke("startChuangGuan", 1f);
        }
    }

    /// <summary>
    /// Boss关卡初始化
    /// </summary>
    public void init(OneStageInfo inf, bool isStageComplete)
    {
        // Same flow as the stage overload but with boss request arguments; bigMpaID and midMapID
        // keep their previous values.
        isBoss = true;
        param1 = "BossMap";
        param2 = "execute";
        stageInfo = inf;
        stageID = stageInfo.ID;
        this.isStageComplete = isStageComplete;
        BeforeZhaoMuCardNum = GameDataMng.UserInfo.ownCards.Count;
        if (shanzeiAnimTexIdsList != null)
        {
            startChuangGuan();
        }
        else
        {
            Invoke("startChuangGuan", 1f);
        }
    }

    private void startChuangGuan()
    {
        // DoStageMsgCallback plays the reply. On timeout, touchToContinue shows the continue
        // button, whose DoNextStage call can start the run again.
        WebRequest request = WebRequestHelper.GuideFirstChuangGuan(param1, param2, stageInfo.ID, DoStageMsgCallback);
        request.TimeoutCallback = touchToContinue;
    }

    /// <summary>
    /// 闯关消息返回，开始表演
    /// </summary>
    /// <param name="doStageMsg"></param>
    private void DoStageMsgCallback(JsonData doStageMsg)
    {
        this.doStageMsg = doStageMsg;
        awardCnt = 0;
        // Must run before PresetEvent, which branches on eventType; an unknown event name falls
        // back to NoEvent.
        eventType = DetermineEvent(doStageMsg);
        doStageUserGet = GameDataMng.JsonToObject<DoStageUserGet>(doStageMsg["Result"]);
        // Appends this run's gold in green to the current text; CreateSuccess later resets the
        // text to the plain total.
        InfoValue_OrgGold.Text = InfoValue_OrgGold.Text + "[#00ff00]" + "+" + doStageUserGet.Gold + edStr.Inst.GetStr("TONG_QIAN");
        zhixingRoot = MyPanelBase.CreatePanel<MyPanelBase>(transform, new Vector3(0, -28f, 0));
        zhixingRoot.gameObject.AddComponent<BlockWebResult>();
        // Track, horse and fight setup go under zhixingRoot in this order. PresetEvent adds its
        // timers to that panel and expects the horse to exist.
        CreatGuiDAO(zhixingRoot.gameObject);
        CreateMaAnimationObj(zhixingRoot.gameObject, 1.0f, "MaAnima_0");
        PresetEvent();
    }
    #region DoStage

    #region 战斗 逻辑
    int[] zeiAniDefeatedFrameTotal = { 8, 8, 8, 5 };
    /// <summary>
    /// 某状态下的战斗 
    /// 由OnMaEnd开始执行
    /// 创建马移动动画
    /// 创建必杀一击用的山贼（如有）和山贼必杀状态动画
    /// 播胜利动画
    /// 碰撞用计时器
    /// 碰撞外围的计时器
    /// </summary>
    /// <param name="zeiAni">山贼必杀动画名字</param>
    /// <param name="zeiDefeat">碰撞状态下,山贼动画名</param>
    /// <param name="y"> 山贼y轴坐标 </param>
    void AddZeiTimerActions(string zeiAni = "Shanzei_11", string zeiDefeat = "Shanzei_12", float y = 9.793407f, int frameTotal = 8)
    {
        // Automatic win with no input. The bandit arrives at colTime, the exp popup appears 0.2 s
        // earlier, and the defeat plays at colTime.
        CreateZeiAnimationObj(zhixingRoot.gameObject, 1.0f, zeiAni, y, colTime, 0, frameTotal);

        zhixingRoot.addTimerAction(colTime - 0.2f, () =>
        {
            CreateExp(zhixingRoot.gameObject, doStageUserGet.Exp);
        });
        zhixingRoot.addTimerAction(colTime, () =>
        {
            FightEffectWin(zeiDefeat);
            // Only the bandit's movement stops, so it stays at the impact point while
            // FightEffectWin swaps its frames.
            zeiAnima[0].gameObject.GetComponent<MoveHelper>().IsStop = true;
        });

        // x = 63 is reached after (63 + 65) / 43.33 ≈ 2.95 s. This timer is added to the page
        // rather than to zhixingRoot; it destroys that panel before OnMaEnd starts the follow-up.
        addTimerAction(GetMaTimeByPosX(63), () =>
        {
            Destroy(zhixingRoot.gameObject);
            OnMaEnd();
        }); // 碰撞发生后经过一段时间，结算
    }
    /// <summary>
    /// 点击山贼战斗
    /// 创建山贼到固定为止
    /// 按动画顺序播放，用计时器实现
    /// 点击计时器
    /// </summary>
    /// <param name="zeiAni"></param>
    /// <param name="y"></param>
    void AddClickZeiTimerActions(string zeiAni, float y = 9.793407f)
    {
        // zeiNum must be set before the call; ZeiCalculateRandom sets it to 1 or 3.
        MyDebug.Assert(zeiNum > 0, "Assert error!");
        CreateZeiAnimationObj(zhixingRoot.gameObject, 1.0f, zeiAni, y, colTime, 0, 8);
        // Further bandits start 0.12 s apart, at 0.12 and 0.24 s for ClickThree, each in its own
        // zeiAnima slot.
        for (int i = 1; i < zeiNum; i++)
        {
            // Loop-local copy, so each timer lambda keeps its own index instead of the final value
            // of i.
            int temp = i;
            zhixingRoot.addTimerAction(0.12f * temp, () =>
            {
                CreateZeiAnimationObj(zhixingRoot.gameObject, 1.0f, zeiAni, y, colTime, temp, 8);
            });
        }

        // At the collision everything freezes: bandit movers are removed, the horse stops, and a
        // page-sized BoxCollider starts catching input for OnInput. m_IsExecute is cleared so the
        // first valid gesture can win.
        zhixingRoot.addTimerAction(colTime, () =>
        {
            // 暂停山贼动画
            for (int i = 0; i < zeiNum; i++)
            {
                MoveHelper zeiMoveHelper = zeiAnima[i].gameObject.GetComponent<MoveHelper>();
                if (zeiMoveHelper != null)
                {
                    Destroy(zeiMoveHelper);
                }
            }
            // 暂停马
            maAnima.gameObject.GetComponent<MoveHelper>().IsStop = true;
            inputBox = gameObject.AddComponent<BoxCollider>();
            inputBox.size = new Vector3(133, 170, 0);
            inputBox.center = new Vector3(0, 4, -30);
            m_IsExecute = false;
            // 创建点击界面中的遮罩
            fightObj = CreateFightObj();
            ComUICtrl.CreateTexturesAnimation(fightObj, new Vector3(8, -13, -20), "TextureAnimations/RenWu/HuaPing/huaping", 10, 5, true);
        });

        // Registered together with the colTime action, so the player has about 3 - 1.27 = 1.73 s.
        // If OnInput already won, nothing happens; otherwise the bandits move off and the run ends
        // in CreateSuccess without FightEffectWin or OnMaEnd, so no reward animation or event page
        // appears.
        zhixingRoot.addTimerAction(3f, () =>
        {
            // 点击击败敌人 等待关闭战斗界面
            if (m_IsExecute)
            {
                return;
            }
            // 删除输入判定
            if (inputBox != null)
            {
                Destroy(inputBox);
                Destroy(fightObj);
                // 启动山贼动画
                for (int i = 0; i < zeiNum; i++)
                {
                    zeiAnima[i].gameObject.AddComponent<MoveHelper>().init(new Vector3(MaAnimaFromPoxX, 0), 1f);
                }
                FightEffectLose();
                // 结算
                zhixingRoot.addTimerAction(1f, () =>
                {
                    Destroy(zhixingRoot.gameObject);
                    CreateSuccess();
                });
            }
        }); // 限时内没有击败山贼则战斗失败
    }

	/// <summary>
	/// 创建拖拽动画，在碰撞发生后创建判定区域
	/// </summary>
	void AddDragZeiTimerActions()
	{
        // Drag mode has one bandit using the Shanzei_41 frames preloaded by loadShanzeiAnim,
        // placed higher at y = 19 with 5 frames. The rest mirrors the click timers, including the
        // 3 s timeout.
        CreateZeiAnimationObj(zhixingRoot.gameObject, 1.0f, "Shanzei_41", 19f, colTime, 0, 5);
        zhixingRoot.addTimerAction(colTime, () =>
		{
			// 暂停山贼动画
            MoveHelper zeiMoveHelper = zeiAnima[0].gameObject.GetComponent<MoveHelper>();
			if(zeiMoveHelper != null)
			{
				Destroy(zeiMoveHelper);
			}
            maAnima.gameObject.GetComponent<MoveHelper>().IsStop = true;
            inputBox = gameObject.AddComponent<BoxCollider>();
            inputBox.size = new Vector3(133, 170, 0);
            inputBox.center = new Vector3(0, 4, -30);
            m_IsExecute = false;
            // 创建点击界面的遮罩
            fightObj = CreateFightObj();
            ComUICtrl.CreateTexturesAnimation(fightObj, new Vector3(8, -13, -20), "TextureAnimations/RenWu/HuaPing/huaping", 10, 5,true);
        });

        zhixingRoot.addTimerAction(3f, () =>
		{
            if (m_IsExecute)
            {
                return;
            }
            // 删除输入判定
            if (inputBox != null)
            {
                Destroy(inputBox);
                Destroy(fightObj);
                // 启动山贼动画
                zeiAnima[0].gameObject.AddComponent<MoveHelper>().init(new Vector3(MaAnimaFromPoxX, 0), 1f);
                FightEffectLose();
                // 结算
                zhixingRoot.addTimerAction(1f, () =>
                {
                    Destroy(zhixingRoot.gameObject);
                    CreateSuccess();
                });
            }
        }); // 限时内没有击败山贼则战斗失败
    }

    
    /// <summary>
    /// 必杀使用后，原山贼固定为止并做被打飞动画
    /// </summary>
    /// <param name="zeiAni"></param>
    private void FightEffectWin(string zeiAni)
    {
        // Switches the horse to its attack frames, then each bandit to zeiAni at 0.11 s intervals;
        // the result animation waits for the last bandit.
        maAnima.ChangeTextureFromBegin(10, "TextureAnimations/RenWu/MaAttack/ma" );
        for (int i = 0; i < zeiNum; i++)
        {
            int temp = i;
            zhixingRoot.addTimerAction(0.11f * temp, () =>
            {
                zeiAnima[temp].ChangeTextureFromBegin(8, "TextureAnimations/RenWu/" + zeiAni + "/shanzei");
				if(zaBingType == ZaBingTypes.Drag)
				{
					// In Drag mode a shadow horse from the preloaded Shanzei_43 frames appears at
					// the bandit's position. It gets a MoveHelper initialised with (-80, 0, 0)
					// over 2 s.
					TextureAnimation shadowMa = ComUICtrl.CreateTexturesAnimation(zhixingRoot.gameObject, zeiAnima[temp].transform.localPosition , "TextureAnimations/RenWu/Shanzei_43/ma", 15, 5, true);
					shadowMa.gameObject.AddComponent<MoveHelper>().init(new Vector3(-80,0,0), 2f);
				}
            });
            // Runs at once for every bandit, while the frame changes above wait for their timers.
            zeiAnima[temp].EndAction = null;
        }

        // Set after the loop that clears every EndAction, so only the last bandit's animation end
        // starts CreateResultAnimation; with three bandits that is slot 2.
        zeiAnima[zeiNum - 1].EndAction = () =>
        {
            CreateResultAnimation();
        }; // 实现效果
    }
    /// <summary>
    /// 战斗失败
    /// </summary>
    private void FightEffectLose()
    {
    }
    #endregion
    #region 制造奖励动画

    private void CreateResultAnimation()
    {
        // Cloud puff first, then the event's reward visual. awardCnt picks the parabola end and
        // flight time; entry 0 is (-15, 14) over 0.4 s.
        CreateYan(zhixingRoot.gameObject);
        Vector3 endPos = awardEndPos[awardCnt];
        float time = timeAward[awardCnt];
        MoveAloneParabola track = null;
        Action TrackEndAction = null;
        // Gold and NoEvent both show coins. HongBao and any unlisted value fall to default and
        // show only the cloud.
        switch (eventType)
        {
            case EventTypes.Gold:
            case EventTypes.NoEvent:
                CreateGoldAni();
                break;
            case EventTypes.YuanBao:
                CreateYuanBaoAni();
                break;
            case EventTypes.Card:
                track = GetMoneyReward(zhixingRoot.transform, "RenWu/ka", endPos, time, new Vector3(EventObjPoxX, 0, -1));
                track.FixedEnd = 4.594284f;
                // Runs when the card lands: it moves to y = 2, then grows to 1.5 and spins once,
                // the last two starting after a 0.1 s delay.
                TrackEndAction = () =>
                {
                    // 卡片特效
                    iTween.MoveTo(track.gameObject, iTween.Hash("y", 2, "easeType", iTween.EaseType.linear, "time", 0.2f));
                    iTween.ScaleTo(track.gameObject, iTween.Hash("x", 1.5f, "y", 1.5f, "time", 0.2f, "delay", 0.1f));
                    iTween.RotateAdd(track.gameObject, iTween.Hash("z", 360, "easeType", iTween.EaseType.linear, "time", 0.2f, "delay", 0.1f));
                };
                ComUICtrl.CreateTexturesAnimation(track.gameObject, Vector3.back, "TextureAnimations/RenWu/xingguang/guang", 7, 10, true);
                break;
            case EventTypes.Area:
                track = GetMoneyReward(zhixingRoot.transform, "CityFightUIInfo/cheng_4", endPos, time, new Vector3(EventObjPoxX, 4, 1));
                track.FixedEnd = 6.671005f;
                //UI特效
                ComUICtrl.CreateTexturesAnimation(track.gameObject, Vector3.back, "TextureAnimations/RenWu/xingguang/guang", 7, 10, true);
                break;
            case EventTypes.TongBaoXiang:
                // track的负责对象是一个 BaoXiang
                TextureAnimation tongBaoAnim = ComUICtrl.CreateTexturesAnimation(zhixingRoot.gameObject, new Vector3(EventObjPoxX, 1, 1), "TextureAnimations/RenWu/TongBaoXiangEvent/tongBaoXiang", 15, 8, true);
                tongBaoAnim.transform.localScale = new Vector3(.7f, .7f, 1);
                track = tongBaoAnim.gameObject.AddComponent<MoveAloneParabola>();
                track.FixedEnd = 3.891418f;
                break;
            case EventTypes.YinBaoXiang:
                // track的负责对象是一个 BaoXiang
                TextureAnimation yinBaoAnim = ComUICtrl.CreateTexturesAnimation(zhixingRoot.gameObject, new Vector3(EventObjPoxX, 1, 1), "TextureAnimations/RenWu/YinBaoXiangEvent/yinBaoXiang", 15, 8, true);
                yinBaoAnim.transform.localScale = new Vector3(.7f, .7f, 1);
                track = yinBaoAnim.gameObject.AddComponent<MoveAloneParabola>();
                track.FixedEnd = 3.891418f;
                break;
            case EventTypes.JinBaoXiang:
                // track的负责对象是一个 BaoXiang
                TextureAnimation jinBaoAnim = ComUICtrl.CreateTexturesAnimation(zhixingRoot.gameObject, new Vector3(EventObjPoxX, 1, 1), "TextureAnimations/RenWu/JinBaoXiangEvent/jinBaoXiang", 15, 8, true);
                jinBaoAnim.transform.localScale = new Vector3(.7f, .7f, 1);
                track = jinBaoAnim.gameObject.AddComponent<MoveAloneParabola>();
                track.FixedEnd = 3.891418f;
                break;
            case EventTypes.Trove:
                // Events without a flying reward play one animation at EventObjPoxX, which is 35
                // for them, and set no track.
                ComUICtrl.CreateTexturesAnimation(zhixingRoot.gameObject, new Vector3(EventObjPoxX, 6.3f, -5), "TextureAnimations/RenWu/CardEvent/CardEvent", 15, 4, true).transform.localScale = new Vector3(1.4f, 1.4f, 1);
                break;
            case EventTypes.Boss:
                ComUICtrl.CreateTexturesAnimation(zhixingRoot.gameObject, new Vector3(EventObjPoxX, 10.43007f, -5), "TextureAnimations/RenWu/BossEvent/BossEventAnima", 15, 4, true).transform.localScale = new Vector3(0.9f, 0.9f, 1);
                break;
            case EventTypes.Stranger:
                ComUICtrl.CreateTexturesAnimation(zhixingRoot.gameObject, new Vector3(EventObjPoxX, 7, -5), "TextureAnimations/RenWu/StrangerEvent/StrangerEventAnima", 15, 4, true);
                break;
            case EventTypes.Friend:
                ComUICtrl.CreateTexturesAnimation(zhixingRoot.gameObject, new Vector3(EventObjPoxX, 7.83f, -5), "TextureAnimations/RenWu/FriendEvent/FriendEvent", 15, 8, true);
                break;
            default:
                break;
        }

        // TrackEndAction may still be null here. += on a null delegate yields just the
        // MipBigToNone step, so every flying reward ends with it, after the card effect when there
        // is one.
        if (track != null)
        {
            // Also overwrites the values GetMoneyReward set, and gives chest tracks, built without
            // it, their end point and time.
            track.EndPos = endPos;
            track.TotalTime = time;
            TrackEndAction += () => { track.gameObject.AddComponent<MipBigToNone>(); };
            track.EndAction = TrackEndAction;
        }
    }

    #endregion

    // 战斗完成，马停后调用，表演获得奖励
    private void OnMaEnd()
    {
        // Server name of the event; for example, Card gives "CardEvent". It is sent with
        // EventRequest.
        string str = eventNames[(int)eventType];

        // Most events first send EventRequest and show their page in the reply callback, passing
        // CreateSuccess on. Stranger and Friend read the stored run reply instead, and HongBao
        // goes straight to CreateSuccess.
        switch (eventType)
        {
            case EventTypes.Gold:
            case EventTypes.NoEvent:
                EventRequest((msg) =>
                {
                    CreateSuccess();
                }, str);
                break;
            case EventTypes.YuanBao:
                EventRequest((msg) =>
                {
                    cBaoXiang baoXiang = MyPanelBase.CreatePanel<cBaoXiang>(transform, new Vector3(0, 0, -37));
					// The reply's GetYuanBao is a string, parsed here; the chest panel receives
					// CreateSuccess as its callback.
					baoXiang.SetDataYuanBao(int.Parse((string)msg["GetYuanBao"]), CreateSuccess);
                    baoXiang.SetText(edStr.Inst.GetStr("DIAN_JI_PING_MU_JI_XU"), -50f);
                }, str);
                break;
            case EventTypes.Card:
            case EventTypes.Trove:
                EventRequest(OpenCardInfoUIPage, str);
                break;
            case EventTypes.Area:
                EventRequest((jsonData) =>
                {
                    AreaEventResult areaEventResult = GameDataMng.JsonToObject<AreaEventResult>(jsonData["data"]);
					this.CreatePage<GetCityPage>(false).Init(areaEventResult.CityID, CreateSuccess);
                }, str);
                break;
            case EventTypes.TongBaoXiang:
                EventRequest((jsonData) =>
                {
                    CreatePanelBaoxiang(DaoJuID.Tong_Bao_Xiang);
                }, str);
                break;
            case EventTypes.YinBaoXiang:
                EventRequest((jsonData) =>
                {
                    CreatePanelBaoxiang(DaoJuID.Yin_Bao_Xiang);
                }, str);
                break;
            case EventTypes.JinBaoXiang:
                EventRequest((jsonData) =>
                {
                    CreatePanelBaoxiang(DaoJuID.Jin_Bao_Xiang);
                }, str);
                break;
            case EventTypes.Stranger:
            case EventTypes.Friend:
                // No request here. The encounter window gets the EventResult of the original run
                // reply, the event name, the stage ID, CreateSuccess and the run gold.
                this.CreatePage<cXieHouWindow>(false).SetData(GameDataMng.JsonToObject<EventResultInfo>(doStageMsg["EventResult"]), str, stageInfo.ID, CreateSuccess, doStageUserGet.Gold);
                break;
            case EventTypes.Boss:
                EventRequest((jsonData) =>
                {
                    BossInfo rebelResult = GameDataMng.JsonToObject<BossInfo>(jsonData["EventResult"]);
                    this.CreatePage<TiaoZhanTishiPage>(false).init(stageInfo.ID, rebelResult, CreateSuccess);
                }, str);
                break;
            case EventTypes.HongBao:
                CreateSuccess();
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// Same follow-ups as OnMaEnd for reward events, but built from the stored doStageMsg without a
    /// new request. Unlisted events log an error after CreateSuccess.
    /// </summary>
    private void OnMaEnd_2()
    {
        switch (eventType)
        {
            case EventTypes.Gold:
            case EventTypes.YuanBao:
                CreateSuccess();
                break;
            case EventTypes.Card:
                OpenCardInfoUIPage(doStageMsg);
                break;
            case EventTypes.Area:
                AreaEventResult areaEventResult = GameDataMng.JsonToObject<AreaEventResult>(doStageMsg["data"]);
                GetCityPage getCityPage = this.CreatePage<GetCityPage>(false);
                getCityPage.Init(areaEventResult.CityID,CreateSuccess);
                break;
            case EventTypes.TongBaoXiang:
                CreatePanelBaoxiang(DaoJuID.Tong_Bao_Xiang);
                break;
            case EventTypes.YinBaoXiang:
                CreatePanelBaoxiang(DaoJuID.Yin_Bao_Xiang);
                break;
            case EventTypes.JinBaoXiang:
                CreatePanelBaoxiang(DaoJuID.Jin_Bao_Xiang);
                break;
            case EventTypes.HongBao:
                CreateSuccess();
                break;
            default:
                CreateSuccess();
                MyDebug.LogError("Event " + eventType + " is not possible here");
                break;
        }
    }

    /// <summary>
    /// Input catcher added to the page at the collision of interactive fights. ExecuteFight or the
    /// timeout destroys it, and the timeout acts only while it still exists.
    /// </summary>
    BoxCollider inputBox;
    /// <summary>
    /// True once the player's gesture has won. It stops a second execution in OnInput and tells the
    /// timeout to do nothing.
    /// </summary>
    bool m_IsExecute = false;
    /// <summary>
    /// Taps that only count down before a click fight is won: zeiNum - 1, so 0 for ClickOne and 2
    /// for ClickThree.
    /// </summary>
    int clickCnt = 0;
    /// <summary>
    /// Countdown number shown on a counted tap; the next tap replaces it.
    /// </summary>
    NumberSprite clickNum;

    /// <summary>
    /// 播放山贼战胜动画和必杀效果
    /// </summary>
    /// <param name="zeiAni"></param>
    private void ExecuteFight(string zeiAni)
    {
        // Player won: the input catcher and mask go away, the bandits play zeiAni, and the horse
        // resumes from the collision point.
        Destroy(inputBox);
        Destroy(fightObj);
        // 必杀表演
        FightEffectWin(zeiAni);
        maAnima.gameObject.GetComponent<MoveHelper>().IsStop = false;

        // 战斗计时器
        zhixingRoot.addTimerAction(totalTime - colTime, () =>
        {
            // Fires totalTime - colTime ≈ 3 - 1.27 = 1.73 s after the win, the rest of the horse's
            // run, then clears the run panel and starts the follow-up.
            Destroy(zhixingRoot.gameObject);
            OnMaEnd();
        });
    }
    #region FightObject
    private void CreateExp(GameObject parent, int exp)
    {
        ComUICtrl.CreateComponent<TongQianAnimation>(parent.transform, new Vector3(-2.856723f, 5.058792f, -20f)).SetText("Xp",exp);
    }
    private void CreateYan(GameObject parentObj)
    {
        ComUICtrl.CreateTexturesAnimation(parentObj, new Vector3(EventObjPoxX, 6.113522f, -6f), "TextureAnimations/RenWu/Yun/yun", 15, 10, false).transform.localScale = Vector3.one * 1.5f;
    }
    private void CreatGuiDAO(GameObject parentObj)
    {
        // Ground track made from three copies of the map's sprite 70 units apart (x = -15, 55,
        // 125). It slides to x = -70 over 2 s, and stage runs also get the completion mark and
        // text.
        GameObject guiDaoObj = new GameObject("guiDaoObj");
        guiDaoObj.transform.parent = parentObj.transform;
        guiDaoObj.transform.localPosition = new Vector3(0f, -0.25f, -15f);
        int deltaX = -15;

        // 因为 扁平化过程中   新老地图id顺序 发生了错位
        int mapId = stageInfo.MapID;
        // Map 4 also gets a crossing mark. Map 0 is treated as map 1, so both load jingdutiao_bg_1
        // and use trackOffset[1].
        if (mapId == 4)
        {
            //创建相交叉号
            Goblin cha = Goblin.CreateSimple(parentObj.transform, new Vector3(-30, 6.2694130f, 0), "RenWu/cha");
        }
        else if (mapId == 0)
        {
            mapId = 1;
        }

        string gui_path = "RenWu/jingdutiao_bg_" + mapId;
        Goblin guiDAO;

        for (int index = 0; index < 3; index++)
        {
            // trackOffset[mapId] shifts the strip per map; mapId must be within 0 to 5.
            guiDAO = Goblin.CreateSimple(guiDaoObj.transform, new Vector3(deltaX, 0, 0) + trackOffset[mapId], gui_path);
            deltaX += 70;
        }

        if (!isBoss)  //boss没有完成度数
        {
            Goblin the100 = Goblin.CreateSimple(guiDaoObj.transform, new Vector3(105f, 7.4f, 15f), "DoStage/wanchengLan");
            the100.transform.localScale = new Vector3(.78f, .78f, 1);
        }
        //创建进度条文字
        InfoValue_ProgressBar_Text = ComUICtrl.CreatText(guiDaoObj, new Vector3(105f, 10.5f, 14), "progressValue", string.Empty, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);

        // Without a parsed reply, the saved crossing percentage is shown; once doStageUserGet
        // exists, its Complete value is used.
        int UserCompleteValue = thecrossingInfo == null ? 0 : thecrossingInfo.Complete;
        if (!isBoss)
        {
            InfoValue_ProgressBar_Text.Text = edStr.Inst.GetStr("WAN_CHENG") + " " + (doStageUserGet == null ? UserCompleteValue + "%" : doStageUserGet.Complete + "%");
        }




        // Linear easing keeps the track scrolling at a steady speed while the horse runs.
        iTween.MoveTo(guiDaoObj, iTween.Hash("x", -70, "y", guiDaoObj.transform.position.y, "z", guiDaoObj.transform.position.z, "time", 2, "EaseType", iTween.EaseType.linear));
    }
    private void DoNextStage()
    {
        // Not enough energy for another run: the next stage is recorded if this one was never
        // completed, and the shortage page gets CreateSuccess as its callback.
        if (GameDataMng.UserInfo.Energy < stageInfo.ActionPoint)  //适配了关卡的行动力
        {
            if (!isStageComplete)  //一次没打过
            {
                EntenBtn((int)stageID);
            }
            this.CreatePage<TiLiJunLingBuZuPage>(false).SetData(TiLiJunLingBuZuPage.FromTyep.tiLiBuZu, CreateSuccess);
        }
        else
        {
            OneStageCrossingInfo nextCheckPoint;
            // Both checks must pass. If the stage is not enabled or has no crossing record,
            // nothing new is started.
            if (GameDataMng.UserInfo.isStageCrossingEnable((int)stageID) && GameDataMng.UserInfo.userCrossing.TryGetValue((int)stageID, out nextCheckPoint))
            {
                if (isBoss)
                {
                    init(GameDataMng.UserInfo.UserBossMap, isStageComplete);
                }
				else if (isStageComplete)
                {
                    // A completed stage is replayed with fresh data from MapInfoList, and so is an
                    // unfinished one still below 100 percent.
                    stageInfo = GameDataMng.GameInfo.MapInfoList[(int)stageID];
                    init(stageInfo, isStageComplete, bigMpaID, midMapID);
                }
                else if (nextCheckPoint.Complete < 100)
                {
                    stageInfo = GameDataMng.GameInfo.MapInfoList[(int)stageID];
                    init(stageInfo, isStageComplete, bigMpaID, midMapID);
                }
                else
                {
                    // This run took a stage completed for the first time to 100 percent: record
                    // the next stage and return to the list.
                    EnterBtnCallBack((int)stageID);
                }
            }



        }
    }
    #region 事件处理方法

    /// <summary>
    /// 进入按钮回调
    /// </summary>
    /// <param name="stageID"></param>
    private void EnterBtnCallBack(int stageID)
    {
        EntenBtn(stageID);

        // 返回列表界面 (点击一次就回列表界面，第二次回来时，则开始下一个关卡)
        this.CreatePage<cStageListUiPage>(true).setBigMapID(MainMenuMeths.curBigMapID);
    }



    private void EntenBtn(int stageID)
    {
        // Saves stageID + 1 as PastStageID, per game data version, only when that next stage is
        // enabled; finishing stage 12 stores 13.
        if (GameDataMng.UserInfo.isStageCrossingEnable(stageID + 1))
        {
            UserSetting.getCurUserSetting().SetInt("PastStageID", stageID + 1, GameDataMng.GameInfo.Version); // 记录过往关卡
        }
    }
    private void CreatArearEventPopWin(string info, AreaEventResult areaEventResult)
    {
        // City popup. The sprite prefix comes from the city type, the suffix from the user's
        // PentAll for that city or 0, and the text from one of six random templates filled with
        // the city name and PentAll.
        string pinzhinName = "cheng";

        OneAreaCityInfo UserAreaCity = GameDataMng.GameInfo.AreaCityInfo[areaEventResult.CityID];

        CityPartItemControll.CityPartType type = (CityPartItemControll.CityPartType)UserAreaCity.Type;

        if (type == CityPartItemControll.CityPartType.cheng)
        {
            pinzhinName = "cheng";
        }
        else if (type == CityPartItemControll.CityPartType.cunluo)
        {
            pinzhinName = "cunluo";
        }
        else
        {
            pinzhinName = "yingzhai";
        }

        int type1 = 0;

        if (GameDataMng.UserInfo.citys.ContainsKey(UserAreaCity.ID))
        {
            type1 = GameDataMng.UserInfo.citys[UserAreaCity.ID].PentAll;
        }

        List<string> ZhanYou_l = new List<string>();
        ZhanYou_l.Add(edStr.Inst.GetStr("ZHAN_YOU_DU_1"));
        ZhanYou_l.Add(edStr.Inst.GetStr("ZHAN_YOU_DU_2"));
        ZhanYou_l.Add(edStr.Inst.GetStr("ZHAN_YOU_DU_3"));
        ZhanYou_l.Add(edStr.Inst.GetStr("ZHAN_YOU_DU_4"));
        ZhanYou_l.Add(edStr.Inst.GetStr("ZHAN_YOU_DU_5"));
        ZhanYou_l.Add(edStr.Inst.GetStr("ZHAN_YOU_DU_6"));

        string Take = string.Format(ZhanYou_l[UnityEngine.Random.Range(0, ZhanYou_l.Count)], UserAreaCity.Name, GameDataMng.UserInfo.citys[areaEventResult.CityID].PentAll.ToString());
        // Two buttons: one continues with CreateSuccess, the other opens the siege page through
        // MainMenuMeths.
        PopWindowRoot.instance.CreatPopWin("MsgBoxPopWin_p", new object[] { info, MsgBoxPopWinStyle.TwoBtnOneTexture, "CityFightUIInfo/" + pinzhinName + "_" + type1.ToString(), Take, edStr.Inst.GetStr("JI_XU_REN_WU"), new Action(CreateSuccess), edStr.Inst.GetStr("TAO_FA_CHENG_CHI"), new Action(MainMenuMeths.Inst.CreateGongChengZhanPage) });


    }

    /// <summary>
    /// 进入打开卡片界面
    /// </summary>
    /// <param name="TroveEventMsg"></param>
    private void OpenCardInfoUIPage(JsonData TroveEventMsg)
    {

        // Shows the card won by a Card or Trove event: TroveType "1" is a card and "2" a treasure.
        GainCardInfoUI cardInfoUI = this.CreatePage<GainCardInfoUI>(false);

        // The callback chained after the two guide checks skips CreateSuccess. It removes the card
        // page component, drops SuccessRoot and calls DoNextStage directly.
        NewGuidePage.checkGuide(this, NewGuidePage.GuideType.Renwu_PengDaoKaPai, null, () =>
            {
                NewGuidePage.checkGuide(this, NewGuidePage.GuideType.RenWu_HuoDeWuJiang, null, () =>
                {
                    Destroy(cardInfoUI);
                    SuccessRoot = null;
                    DoNextStage();
                });
            });




        //如果打开卡片之后回调CreateSuccess 那么D3D（L)会报错 原因未知
        //所以在把回调封装，在里面再调用下；
        Action fun = () =>
        {
            Destroy(cardInfoUI.gameObject);
            CreateSuccess();
        };
        //奖励额外信息
        List<int> bonusCardList = new List<int>();
        bonusCardList.Clear();

        // The reply's TroveID arrives as a string under "data".
        int CardId = int.Parse((string)TroveEventMsg["data"]["TroveID"]);
        bonusCardList.Add(CardId);
        if ((string)TroveEventMsg["data"]["TroveType"] == "1")
        {

            // If the roster had room before this run, the normal card view is used. Otherwise the
            // OrgCard view is shown and, after it closes, a card-group-full tip appears for 2.5 s.
            if (BeforeZhaoMuCardNum < GameDataMng.UserInfo.MaxCardNum)
            {

                cardInfoUI.SetData(GainCardInfoType.Card, bonusCardList, fun);
            }
            else
            {
                // Appended to fun, so the tip shows after the card page is destroyed and
                // CreateSuccess has run.
                fun += () =>
                    {
                        MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50f, 0), null).SetData(edStr.Inst.GetStr("CARDGROUP_MAX"), 2.5f);
                    };
                cardInfoUI.SetData(GainCardInfoType.OrgCard, bonusCardList, fun);
            }


        }
        else if ((string)TroveEventMsg["data"]["TroveType"] == "2")
        {
            bonusCardList.Add(CardId);
            cardInfoUI.SetData(GainCardInfoType.Treasure, bonusCardList, fun);
        }


    }



    #endregion

    /// <summary>
    /// Events the request.
    /// </summary>
    /// <param name="callBack">Call back.</param>
    /// <param name="eventName">Event name.</param>
    private void EventRequest(Action<JsonData> callBack, string eventName)
    {
        // The event name goes out with the stage ID and param1, so stage and boss runs keep their
        // own request argument; the reply JSON goes to callBack.
        WebRequestHelper.EventInDoStage(stageInfo.ID, eventName, param1, callBack);
    }

    #region @奖励动画实现回调
    /// <summary>
    /// onComplete target of the fading partial-completion banner. If the continue button already
    /// destroyed SuccessRoot with the banner inside, WanChengObj compares equal to null and nothing
    /// happens.
    /// </summary>
    private void DestroyWanChengObj()
    {
        if (WanChengObj != null)
        {
            Destroy(WanChengObj);
        }
    }



    #region 执行过关结算
    /// <summary>
    /// 创建关卡通过界面
    /// </summary>
    private void CreateSuccess()
    {
        // Resets the gold text to the plain total, dropping the "+" suffix added during the run.
        InfoValue_OrgGold.Text = GameDataMng.UserInfo.Gold.ToString(); // 刷新视图
        // A second call while a result screen exists is logged and the old screen replaced, so
        // only one continue button is shown.
        if (SuccessRoot != null)
        {
            Debug.LogError("ERROR: SuccessRoot is Exist !!!");
            Destroy(SuccessRoot.gameObject);
            SuccessRoot = null;
        }
        // Creates SuccessRoot and its continue button; the banners below are parented to it.
        touchToContinue();

        InfoValue_OrgGold.Text = GameDataMng.UserInfo.Gold.ToString(); // 刷新视图
        // Below 100 percent, one banner fades out after 0.3 s and removes itself. At 100, only a
        // first completion shows the four-character banner and sound; a repeat completion shows
        // neither.
        if (doStageUserGet.Complete < 100)
        {
            WanChengObj = Goblin.CreateSimple(SuccessRoot.transform, ComUICtrl.screenPos2WorldPos(new Vector3(0, 262, -8)), "DoStage/wancheng").gameObject;
            WanChengObj.transform.localScale = Vector3.one * 1;
            iTween.ColorTo(WanChengObj, iTween.Hash("a", 0, "time", 1, "EaseType", iTween.EaseType.easeInOutBack, "onComplete", "DestroyWanChengObj", "onCompleteTarget", this.gameObject, "delay", 0.3f));

        }
        else if (doStageUserGet.FirstComplete)
        {
            List<GameObject> newList = new List<GameObject>();
            newList.Add(Goblin.CreateSimple(SuccessRoot.transform, new Vector3(-37, 21, -5), "DoStage/wan").gameObject);
            newList.Add(Goblin.CreateSimple(SuccessRoot.transform, new Vector3(-10, 21, -5), "DoStage/cheng").gameObject);
            newList.Add(Goblin.CreateSimple(SuccessRoot.transform, new Vector3(17, 21, -5), "DoStage/ren").gameObject);
            newList.Add(Goblin.CreateSimple(SuccessRoot.transform, new Vector3(42, 21, -5), "DoStage/wu").gameObject);
            int deltaIndex = 0;
            foreach (GameObject item in newList)
            {
                item.transform.localScale = new Vector3(0f, 0f, 0f);
                // Characters pop in one after another with delays of 0.2, 0.3, 0.4 and 0.5 s, and
                // all fade from 3 s on.
                iTween.ScaleTo(item, iTween.Hash("x", 1, "y", 1, "time", 1, "EaseType", "easeOutExpo", "delay", 0.2 + 0.1 * deltaIndex));
                iTween.ColorTo(item, iTween.Hash("a", 0, "time", 1, "EaseType", iTween.EaseType.easeInOutBack, "delay", 3));
                deltaIndex++;
            }
            SEManager.playSE("Audios/renwuwancheng");
        }
    }

    /// <summary>
    /// 创建界面点击提醒按键
    /// </summary>
    private void touchToContinue()
    {
        // Also the run request's timeout handler, so it creates SuccessRoot when missing instead
        // of relying on CreateSuccess.
        if (SuccessRoot == null)
        {
            SuccessRoot = MyPanelBase.CreatePanel<MyPanelBase>(transform, new Vector3(0, 0, -1));
            SuccessRoot.name = "SuccessRoot";
        }
        // The button destroys the result screen and calls DoNextStage. The SuccessRoot check keeps
        // a second activation from running it twice.
        ImageButton clickquedingbtn = ComUICtrl.CreateBlinkBase(SuccessRoot.gameObject, () =>
           {
               if (SuccessRoot != null)
               {
                   Destroy(SuccessRoot.gameObject);
                   SuccessRoot = null;
                   DoNextStage();
               }
           }, -5.7f, 0.75f, edStr.Inst.GetStr("JI_XU"), new Vector3(1.25f, 1.25f, 1), -100, -19.39986f);
        // The guide check is handed the button's own callback as its continuation.
        NewGuidePage.checkGuide(null, NewGuidePage.GuideType.RenWu_HuoDeYinLiang, null, clickquedingbtn.ButtonCallBack);
    }
    #endregion

    private void CreatePanelBaoxiang(DaoJuID daoJuID)
    {
        // Chest panel for the given item ID with CreateSuccess as its callback; all three chest
        // events use it.
        BaoXiangPanel bao = MyPanelBase.CreatePanel<BaoXiangPanel>(transform, default(Vector3));
        bao.SetData((int)daoJuID, CreateSuccess);
    }
    #endregion


    /// <summary>
    /// Preloads the Drag-mode frames: 5 of Shanzei_41, 8 of Shanzei_42 and 5 of the Shanzei_43
    /// horse, keeping each ID above 0. The list's existence doubles as the loaded flag that init
    /// checks.
    /// </summary>
    void loadShanzeiAnim()
    {
        if (shanzeiAnimTexIdsList != null) return;
        shanzeiAnimTexIdsList = new List<int>();
        for (int hu = 0; hu < 5; hu++) {
            int shanzeiTexId = GB_Res.Inst.CreateTexture("TextureAnimations/RenWu/Shanzei_41/shanzei_"+hu, true);
            if (shanzeiTexId > 0)
            {
                shanzeiAnimTexIdsList.Add(shanzeiTexId);
            }
        }
        for (int hu = 0; hu < 8; hu++) {
            int shanzeiTexId = GB_Res.Inst.CreateTexture("TextureAnimations/RenWu/Shanzei_42/shanzei_" + hu, true);
            if (shanzeiTexId > 0)
            {
                shanzeiAnimTexIdsList.Add(shanzeiTexId);
            }
        }
        for (int hu = 0; hu < 5; hu++) {
            int maTexId = GB_Res.Inst.CreateTexture("TextureAnimations/RenWu/Shanzei_43/ma_" + hu, true);
            if (maTexId > 0)
            {
                shanzeiAnimTexIdsList.Add(maTexId);
            }
             
        }
    }
	List<int> shanzeiAnimTexIdsList;
	/// <summary>
	/// Releases every texture ID that loadShanzeiAnim kept.
	/// </summary>
	void OnDestroy()
	{
		foreach (int texId in shanzeiAnimTexIdsList) {
			GB_Res.Inst.ReleaseTexture(texId);
		}
	}
    ZaBingTypes CalculateZaBingType()
    {
        // Weighted draw over stageInfo.ZabinType, whose keys are ZaBingTypes values and whose
        // values are weights. With {1:2, 2:3, 3:5} the total is 10 and Random.Range(1, 11) gives 1
        // to 10: 1-2 picks SureWin, 3-5 ClickOne and 6-10 ClickThree.
        int rate = 0;
        // 计算总概率
        foreach (KeyValuePair<int, int> type in stageInfo.ZabinType)
        {
            rate += type.Value;
        }

        int probability = UnityEngine.Random.Range(1, rate + 1);
        rate = 0;
        foreach (KeyValuePair<int, int> type in stageInfo.ZabinType)
        {
            rate += type.Value;
            if (probability <= rate)
            {
                return (ZaBingTypes)type.Key;
            }
        }

        // Reached only when no running sum reaches the draw; for example, every weight is 0 and
        // Random.Range(1, 1) returns 1.
        return ZaBingTypes.SureWin;
    }

    /// <summary>
    /// 扎兵事件随机出种类，后随机出部分属性
    /// </summary>
    private void ZeiCalculateRandom()
    {
        // Sets the bandit count, countdown taps, win animation and gesture for the drawn mode
        // before scheduling its timers, which read zeiNum.
        zaBingType = CalculateZaBingType();
        switch (zaBingType)
        {
            case ZaBingTypes.SureWin:
                zeiNum = 1;
                AddZeiTimerActions("Shanzei_11", "Shanzei_12");
                break;
            case ZaBingTypes.ClickOne:
                // ClickOne wins on the first tap and ClickThree on the third.
                zeiNum = 1; clickCnt = zeiNum - 1;
                zeiAniFight = "Shanzei_22";
                winType = EnemyDefeated.Click;
                AddClickZeiTimerActions("Shanzei_21", 9.793407f);
                break;
            case ZaBingTypes.ClickThree:
                zeiNum = 3; clickCnt = zeiNum - 1;
                zeiAniFight = "Shanzei_32";
                winType = EnemyDefeated.Click;
                AddClickZeiTimerActions("Shanzei_31", 14.64965f);
                break;
            case ZaBingTypes.Drag:
                zeiNum = 1;
                zeiAniFight = "Shanzei_42";
                winType = EnemyDefeated.Drag;
                EventObjPoxX = 25.5f;
                AddDragZeiTimerActions();
                break;
        }
    }

    /// <summary>
    /// 添加山贼外型错落的动画
    /// </summary>
    /// <param name="zeiAnimation">动画文件路径，接"shanzei"后缀，由文件名和动画播放速度构成</param>
    /// <param name="y">y轴方向错落的程度</param>
    /// <param name="time"></param>
    private GameObject CreateZeiAnimationObj(GameObject parentObj, float speed, string zeiAnimation, float y, float time = 3, int cnt = 0, int frameTotal = 8)
    {

        // The bandit starts at x = 65 and gets a MoveHelper initialised with (-60, 0, 0) over time
        // * speed. Callers pass colTime, which times its motion to the collision.
        float _time = time * speed;
        // cnt is the zeiAnima slot and must be 0 to 2.
        zeiAnima[cnt] = ComUICtrl.CreateTexturesAnimation(parentObj, new Vector3(ZeiAnimaFromPoxX, y, -13), "TextureAnimations/RenWu/" + zeiAnimation + "/shanzei", 15, frameTotal, true);
        zeiAnima[cnt].gameObject.AddComponent<MoveHelper>().init(new Vector3(-60, 0, 0), _time);

        return zeiAnima[cnt].gameObject;
    }
    /// <summary>
    /// 创建点击ui的dragGuard
    /// </summary>
    /// <returns></returns>
    private GameObject CreateFightObj()
    {
        return ComUICtrl.CreateObj(zhixingRoot.gameObject, new Vector3(0.0f, 39.5f), "FightObj", true);
    }
    #region @@动画奖励实现 （金币也是动画奖励的一部分）
    /// <summary>
    /// 金币动画事件执行
    /// </summary>
    private void CreateGoldAni()
    {
        // Gold comes from the reply's GetGold string. When the key is missing, LitJson throws
        // KeyNotFoundException and the EventResult Number is used instead.
        int gold = 0;
        try
        {
            gold = Int32.Parse((string)doStageMsg["GetGold"]);
        }
        catch (KeyNotFoundException)
        {
            gold = GameDataMng.JsonToObject<EventResultInfo>(doStageMsg["EventResult"]).Number; 
        }
        CreateYan(zhixingRoot.gameObject);
        InfoValue_OrgGold.Text = InfoValue_OrgGold.Text + "[#00ff00]" + "+" + gold + edStr.Inst.GetStr("TONG_QIAN");
        int maxValue = 0;
        // Coin count grows with gold: under 20 gives 6, under 40 gives 8, otherwise 11.
        if (gold < 20)
        {
            maxValue = 6;
        }
        else if (gold < 40)
        {
            maxValue = 8;
        }
        else
        {
            maxValue = 11;
        }

        // Random.Range excludes its upper bound, so coins use a consecutive block within indices 2
        // to 12. For 8 coins the start is 2 to 4, and a start of 3 uses entries 3 to 10; for 11
        // coins the start is always 2.
        int startIndex = UnityEngine.Random.Range(2, awardEndPos.Length - maxValue);
        for (int index = startIndex; index < maxValue + startIndex; ++index)
        {
           Transform jinbi = GetMoneyReward(zhixingRoot.transform, "CommonBg/YuanBaoSliver", awardEndPos[index], timeAward[index], new Vector3(EventObjPoxX, 0, 0)).transform;

           jinbi.localScale = new Vector3(.3f, .3f, 1);  //调整图片大小
        }

        //金币文字动画
        ComUICtrl.CreateComponent<TongQianAnimation>(zhixingRoot.transform, new Vector3(4.678267f,0.8726959f,-20f)).SetText(edStr.Inst.GetStr("TONG_QIAN"),gold);
    }

    /// <summary>
    /// 元宝动画事件执行
    /// </summary>
    private void CreateYuanBaoAni()
    {
        int gold = 0;
        try
        {
            // Same key fallback as CreateGoldAni but with GetYuanBao; the amount is appended to
            // the gold text in yellow.
            gold = Int32.Parse((string)doStageMsg["GetYuanBao"]);
        }
        catch (KeyNotFoundException)
        {
            gold = GameDataMng.JsonToObject<EventResultInfo>(doStageMsg["EventResult"]).Number; 
        }
        CreateYan(zhixingRoot.gameObject);
        InfoValue_OrgGold.Text = InfoValue_OrgGold.Text + "[#ffff00]" + "+" + gold + edStr.Inst.GetStr("YUAN_BAO");
        MoveAloneParabola track = null;

        // One ingot on the first parabola entry, (-15, 14) over 0.4 s, with a sparkle attached
        // below.
        Transform yuanbao = GetMoneyReward(zhixingRoot.transform, "CommonBg/YuanBaoChongZhi_1", awardEndPos[0], timeAward[0], new Vector3(EventObjPoxX, 0, 0)).transform;
        yuanbao.localScale = new Vector3(.6f, .6f, 1);  //调整图片大小
        track = yuanbao.gameObject.GetComponent<MoveAloneParabola>();

        track.FixedEnd = 4.03587f;

        ComUICtrl.CreateComponent<TongQianAnimation>(zhixingRoot.transform, new Vector3(12f, 0.8726959f, -20f)).SetText(edStr.Inst.GetStr("YUAN_BAO"), gold);

        //创建光效动画
        ComUICtrl.CreateTexturesAnimation(track.gameObject, Vector3.back, "TextureAnimations/RenWu/xingguang/guang", 7, 10, true);
    }
    /// <summary>
    /// 创建获得钱的动画，用于金钱和元宝
    /// </summary>
    /// <param name="texture"></param>
    /// <param name="endPos"></param>
    /// <param name="time"></param>
    /// <returns></returns>
    private MoveAloneParabola GetMoneyReward(Transform parent, string texture, Vector3 endPos, float time, Vector3 startPos)
    {
        // Creates the sprite at startPos under parent with a MoveAloneParabola toward endPos over
        // time. Callers may overwrite these values and set FixedEnd or EndAction on the returned
        // track.
        Goblin reward = Goblin.CreateSimple(parent, startPos, texture);
        MoveAloneParabola track = reward.gameObject.AddComponent<MoveAloneParabola>();
        track.EndPos = endPos;
        track.TotalTime = time;

        return track;
    }
    #endregion
	#endregion

	#endregion
	public override void OnInput(POINTER_INFO ptr)
	{
		// Only DRAG and TAP act, each only in the mode whose winType matches. m_IsExecute makes
		// the first win final until the next interactive fight clears it at its collision.
		switch (ptr.evt)
		{
            case POINTER_INFO.INPUT_EVENT.DRAG:
                if (winType != EnemyDefeated.Drag)
                {
                    return;
                }
                if (!m_IsExecute)
                {
                    m_IsExecute = true;
                    ExecuteFight(zeiAniFight);
                }
				break;
            case POINTER_INFO.INPUT_EVENT.TAP:
                if (winType != EnemyDefeated.Click)
                {
                    return;
                }
                if (!m_IsExecute)
                {
                    // Each counted tap redraws the remaining count, so ClickThree shows 2, then 1,
                    // and the third tap wins.
                    if (clickCnt > 0)
                    {
                        if (clickNum != null)
                        {
                            Destroy(clickNum.gameObject);
                        }
                        clickNum = ComUICtrl.CreateNumSprite(fightObj, new Vector3(8.823729f, -2.088264f, -20), "ImageNum/YellowNum", 30,
                            NumberSprite.Align.Center);
                        clickNum.SetNumber(clickCnt.ToString());
                        iTween.ScaleTo(clickNum.gameObject, iTween.Hash("x", 1.5f, "y", 1.5f, "time", 0.3f));

                        clickCnt--;
                    }
                    else
                    {
                        m_IsExecute = true; ExecuteFight(zeiAniFight);
                    }
                }
            break;
            case POINTER_INFO.INPUT_EVENT.PRESS:
            case POINTER_INFO.INPUT_EVENT.MOVE:
            case POINTER_INFO.INPUT_EVENT.RELEASE:
            case POINTER_INFO.INPUT_EVENT.MOVE_OFF:
            case POINTER_INFO.INPUT_EVENT.RELEASE_OFF:
			    break;

        }
    }

    /// <summary>
    /// 随机山贼的类型，直接调用
    /// </summary>
    /// <param name="msg"></param>
    private void AddtionWebCallBack(JsonData msg)
    {
        // Stores a new reply and finishes the fight for reward events; other events only log an
        // error.
        doStageMsg = msg;
        switch (eventType)
        {
            case EventTypes.Gold:
            case EventTypes.YuanBao:
            case EventTypes.Card:
            case EventTypes.Area:
            case EventTypes.TongBaoXiang:
            case EventTypes.YinBaoXiang:
            case EventTypes.JinBaoXiang:
                ExecuteFight(zeiAniFight);
                break;
            default:
                MyDebug.LogError("Such type event (" + eventType + ") is not possible!");
                break;
        }
    }

    #region 非扎兵事件表演
    /// <summary>
    /// 事件类型的类型判定
    /// </summary>
    /// <param name="msg"></param>
    /// <returns></returns>
    private EventTypes DetermineEvent(JsonData msg)
    {
        // Linear match of the reply's Event string against eventNames; "CardEvent" is index 3,
        // EventTypes.Card.
        string type = (string)msg["Event"];
        for (int index = 0; index < eventNames.Length; ++index)
        {
            if (type.Equals(eventNames[index]))
            {
                return (EventTypes)index;
            }
        }
        MyDebug.LogError("Wrong event type : " + type);
        return EventTypes.NoEvent;
    }
    #endregion

    #region 马奔跑动画表演
    /// <summary>
    /// 创建马奔跑动画
    /// </summary>
    /// <param name="parentObj"></param>
    /// <param name="maAnimation"></param>
    /// <returns></returns>
    private void CreateMaAnimationObj(GameObject parentObj, float speed, string maAnimation)
    {
        // speed scales the run length: 1.0 keeps 3 s, and 0.5 gives 1.5 s. The horse starts at x =
        // -65, and its MoveHelper is given ALL_MA_LEN = 130 units and that time.
        totalTime = TOTAL_TIME * speed;

        maAnima = ComUICtrl.CreateTexturesAnimation(parentObj, new Vector3(MaAnimaFromPoxX, 12.15211f, -12), "TextureAnimations/RenWu/" + maAnimation + "/ma", 15, 5, true);
        maAnima.gameObject.AddComponent<MoveHelper>().init(Vector3.right * ALL_MA_LEN, totalTime);
        AudioSource clop = SEManager.playSE("Audios/clop",false,true,maAnima.transform);
        // The hoof sound is attached to the horse; dividing its pitch by speed raises it for
        // shorter runs.
        if (clop != null)
        {
            //声音加速
            clop.pitch /= speed;
        }
    }

    #endregion
    #region 表演战斗前过界

    /// <summary>
    /// 设置效率
    /// </summary>
    private void PresetEvent()
    {
        MyDebug.Log(eventType.ToString());
        // NoEvent always gets the single automatic win. Reward events get a weighted interactive
        // mode when the stage has ZabinType weights, otherwise a random automatic one. Trove,
        // Stranger, Friend and Boss get no fight.
        switch (eventType)
        {
            case EventTypes.NoEvent:
                EventObjPoxX = 13.5f;
                ZeiSureWin(true);
                break;
            case EventTypes.Gold:
            case EventTypes.YuanBao:
            case EventTypes.Card:
            case EventTypes.Area:
            case EventTypes.TongBaoXiang:
            case EventTypes.YinBaoXiang:
            case EventTypes.JinBaoXiang:
                EventObjPoxX = 13.5f;
                if (stageInfo.ZabinType == null || stageInfo.ZabinType.Count == 0)
                {
                    ZeiSureWin();
                }
                else
                {
                    ZeiCalculateRandom();
                }
                break;
            case EventTypes.Trove:
            case EventTypes.Stranger:
            case EventTypes.Friend:
            case EventTypes.Boss:
                EventObjPoxX = 35;
                ZeiNotAccur();
                break;
            // HongBao has no fight or reward animation. It only waits for the run to finish and then calls OnMaEnd.
            case EventTypes.HongBao:
                // x = -10 + 30 = 20 is reached after 85 / 43.33 ≈ 1.96 s.
                addTimerAction(GetMaTimeByPosX(COLLISION_POS + 30), () =>
                {
                    Destroy(zhixingRoot.gameObject);
                    OnMaEnd();
                });
                break;
            default:
                MyDebug.LogError("Such type of (" + eventType + ") is not possible!");
                break;
        }
    }
    /// <summary>
    /// 非战斗事件表演
    /// </summary>
    private void ZeiNotAccur()
    {
        // ma 走到山贼那里时的回调
        zhixingRoot.addTimerAction(GetMaTimeByPosX(COLLISION_POS - 35), () => { CreateResultAnimation(); });

        // ma 走完全程
        addTimerAction(GetMaTimeByPosX(COLLISION_POS + 30), () =>
        {
            // The result animation fires at x = -45, after 20 / 43.33 ≈ 0.46 s, and this end timer
            // at x = 20, after about 1.96 s.
            Destroy(zhixingRoot.gameObject);
            OnMaEnd();
        });
    }
    float GetMaTimeByPosX(float posX)
    {
        // Seconds for the horse to reach posX at the constant speed 130 / totalTime. With
        // totalTime 3, x = -10 gives 55 / 43.33 ≈ 1.27 s and x = 63 gives about 2.95 s.
        return (posX - MaAnimaFromPoxX) / (ALL_MA_LEN / totalTime);
    }

    /// <summary>
    /// 胜利情况下 必杀效果
    /// </summary>
    private void ZeiSureWin(bool isSingle = false)
    {
        // Automatic win styled like one of the four modes. isSingle forces 1 (SureWin); otherwise
        // Random.Range(1, 5) gives 1 to 4, and n picks both animation names, so 3 gives Shanzei_31
        // and Shanzei_32.
        zeiNum = 1;
        int n = 1;
        if (!isSingle)
        {
            n = UnityEngine.Random.Range(1, 5);
        }
        // Stored so FightEffectWin adds the shadow horse when n is 4, Drag.
        zaBingType = (ZaBingTypes)n;
        float y = 9.793407f;
        int frameTotal = 8;
        if (zaBingType == ZaBingTypes.ClickThree) y = 14.64965f;
        else if (zaBingType == ZaBingTypes.Drag)
        {
            y = 19f;
            frameTotal = 5;
            EventObjPoxX=25.5f;
        }
        AddZeiTimerActions("Shanzei_" + n + "1", "Shanzei_" + n + "2", y, frameTotal);
    }
    #endregion


    public override void OnPageDisable()
    {
        base.OnPageDisable();

        // When leaving the page after this visit first took a stage to 100 percent, the next stage
        // is recorded as EnterBtnCallBack does; boss runs are skipped.
        OneStageCrossingInfo nextCheckPointInfo;
        if (GameDataMng.UserInfo.isStageCrossingEnable((int)stageID) && GameDataMng.UserInfo.userCrossing.TryGetValue((int)stageID, out nextCheckPointInfo) && !isBoss)
        {
            if (!isStageComplete && nextCheckPointInfo.Complete >= 100)
            {
                EntenBtn((int)stageID);
            }
        }
    }
}
