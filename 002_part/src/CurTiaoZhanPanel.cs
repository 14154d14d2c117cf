/*
 * Builds and runs the boss-challenge screen: the boss card with its HP bar, a row of attack-count
 * balls, three attack buttons, the player's score and ranks, and timers for the boss, the buff and
 * the recovery. Start lays out every part from GameDataMng.UserInfo.bossData and the saved toggle
 * settings, and Update refreshes the timers each frame and watches for a lost boss. Pressing an
 * attack sends a request whose reply goes through AttackCallback, which refreshes the display and
 * then plays hit effects or a battle page. A chained award action then shows the reward panels and
 * returns home through toHomePanel once the boss status has changed. A settings popup opened from
 * the settings button flips the two persisted toggles that steer this flow.
 */
using LitJson;
using System;
using System.Collections.Generic;
using UnityEngine;

class CurTiaoZhanPanel : MyPanelBase
{
    GameObject m_PanelRoot;
    Goblin bossCardTex;
    Goblin bossCardBG;

    MyPanelBase timesRoot;

    bool m_HasFailure = false;

    StateButton autoBtn, jingJiuBuff, showBattleBtn;
    int autoState, showBattleState;
    ImageButton sheZhiBtn;
    Goblin sheZhiBG;

    Action toHomePanel;
    BossStatus bossStatus;

    SpriteText zhanGongText, dailyRankText, totalRankText,
        jingJiuBufferTime, leftTimeText,harmAndExploit,huiFuTime;
    int hpFull;
    BossInfo bossInfo;
    ImageProgressBar hPBar;
    SpriteText hpLeft;
    GameObject userInfoObj;
    /// <summary>
    /// Sized once, when the component is constructed, from AttackNumMax; CreateCurJunLing fills
    /// every slot and RefreshJunLing walks the whole array, so both assume AttackNumMax has not
    /// changed since then.
    /// </summary>
    Goblin[] junLings = new Goblin[GameDataMng.UserInfo.AttackNumMax];
    /// <summary>
    /// Loaded in Start from ComUICtrl.CalculateHuiFuTime; UpdateHuiFuTimer shows the recovery text
    /// only while its Seconds is above zero.
    /// </summary>
    CountdownTimer timer = new CountdownTimer();

    /// <summary>
    /// Vertical position of the damage message block; it stays 66 unless CreateZuiJiuBuff places
    /// the buff icon and moves it down to 47.80578.
    /// </summary>
    float text_Y = 66;

    bool isMsgChanged = true;

    string mainPath = "TiaoZhan/";

    public override void Start()
    {
        base.Start();
        // CreateBossInfo and the Loss check in Update read bossData without a null check, so it
        // must already be loaded before the panel starts.
        MyDebug.Assert(GameDataMng.UserInfo.bossData != null);

        m_PanelRoot = CreateObj(this.gameObject, "PanelRoot", Vector3.zero);

        // The same keys are written by the toggle callbacks in CreateSelectBtn, so a choice made
        // in the settings popup is loaded again the next time the panel opens.
        showBattleState = UserSetting.getCurUserSetting().GetInt("showBattleBtn", (int)ToggleState.Close);
        autoState = UserSetting.getCurUserSetting().GetInt("autoBtn", (int)ToggleState.Close);

        // CreateZuiJiuBuff must run before any CreateMsg call, because it sets text_Y, which fixes
        // where the message block is placed when it is first built.
        CreateBossInfo();
        CreateCurJunLing();
        CreateAttackBtns();
        CreateUserInfo();
        CreateTimeLeft();
        CreateZuiJiuBuff();
        sheZhiBtn = ComUICtrl.CreateImageButton(m_PanelRoot.gameObject, new Vector3(59.43745f, 85.0311f, -10f), mainPath + "shezhi_btn", SheZhiCallback,string.Empty,SpriteText.Anchor_Pos.Middle_Center,SpriteText.Alignment_Type.Center);
        sheZhiBtn.transform.localScale = new Vector3(1.35f, 1.35f, 1f);
        ComUICtrl.CreatText(sheZhiBtn.gameObject, new Vector3(0f, 0f, -1f), "SheZhi", edStr.Inst.GetStr("MAINMENU_SHEZHI")).transform.localScale = new Vector3(0.6875347f, 0.6875347f, 1);
        // Timer host for showEffects; the hit effects and the award action are all queued on it
        // with their delays.
        timesRoot = ComUICtrl.CreateComponent<MyPanelBase>(this.transform);

        timer.Seconds = ComUICtrl.CalculateHuiFuTime();
    }

    void Update()
    {
        if (jingJiuBufferTime != null)
        {
            // Once the buff timer runs out the icon is destroyed, and its child text goes with it;
            // Unity then reports jingJiuBufferTime as null, so this branch stops running and
            // CreateMsg can move the message block up.
            if (GameDataMng.UserInfo.Toast.UpdateTimer <= 0)
            {
                Destroy(jingJiuBuff.gameObject);
            }
            else
            {
                jingJiuBufferTime.Text = edStr.Inst.GetStr("COMMON_YELLOW") + ChangeTimeForm.SetTimeInfo((int)GameDataMng.UserInfo.Toast.UpdateTimer);
            }
        }

        if (leftTimeText != null)
        {
            leftTimeText.Text = ChangeTimeForm.SetTimeInfo(bossInfo.bossTime);
        }

        UpdateHuiFuTimer();

        // Checked every frame, but FaileAction builds its overlay only the first time, when the
        // cached bossStatus is not yet Loss.
        if (GameDataMng.UserInfo.bossData.getBossStatus() == BossStatus.Loss)
        {
            FaileAction();
        }
    }

    public void Init(Action toHomePanel)
    {
        this.toHomePanel = toHomePanel;
    }

    /// <summary>
    /// Finds any existing object with the same name anywhere in the scene and destroys it before
    /// creating a fresh child, so reopening the panel does not stack copies. Unity's Destroy is
    /// deferred, so the old object lasts until the end of the frame.
    /// </summary>
    GameObject CreateObj(GameObject parent, string name, Vector3 pos)
    {
        var oldObj = GameObject.Find(name);
        if (oldObj != null)
        {
            Destroy(oldObj);
        }

        GameObject ui = new GameObject(name);
        ui.transform.parent = parent.transform;
        ui.transform.localPosition = pos;
        return ui;
    }

    void CreateBossInfo()
    {
        bossInfo = GameDataMng.UserInfo.bossData;
        // hpFull is cached here and RefreshPanel keeps using it, so later refreshes divide by this
        // first value. For example, 750 left of 1000 gives a bar value of 0.75.
        hpFull = bossInfo.hpFull;
        // Caching the starting status lets FaileAction and the award chain detect a later change.
        // If the boss is already lost when the panel opens, FaileAction never draws its overlay.
        bossStatus = bossInfo.getBossStatus();

        GameObject bossObj = CreateObj(m_PanelRoot.gameObject, "BossObj", Vector3.zero);

        Goblin.CreateSimple(bossObj.transform, new Vector3(0f, 24.22307f, 0f), "ChallengeBattleUIInfo/firebg").SetCellColor(new Color(1f, 1f, 1f, 200 / 255f));
        Rect rect = new Rect(-256, -191, 512, 383);
        bossCardBG = Goblin.CreateSimple(bossObj.transform, new Vector3(0f, 49.11277f, 0.5f), "CardBG/hecheng_nv", rect);
        bossCardTex = Goblin.CreateSimple(bossCardBG.transform, Vector3.back, "Cards/" + bossInfo.image, rect);
        bossCardBG.transform.localScale = new Vector3(1.347587f, 1.347587f, 1);

        ComUICtrl.CreatText(bossObj.gameObject, new Vector3(0, 88.17458f, -1f), "Name", bossInfo.name + "Lv" + bossInfo.level).transform.localScale = new Vector3(1.141423f, 1.141423f, 1);
        hPBar = ComUICtrl.CreatUIProgressBarBtn(bossObj.gameObject, new Vector3(0, 94.81235f, -2f), mainPath + "hp", 50f, ProgressBarType.red);
        hPBar.ProgressValue = bossInfo.hpLeft * 1.0f / hpFull;
        hpLeft = ComUICtrl.CreatText(hPBar.gameObject, new Vector3(0f, 0, -2f), "HPText", "" + bossInfo.hpLeft + "/" + bossInfo.hpFull);
        hpLeft.transform.localScale = new Vector3(1.307651f, 1.307651f, 1f);
    }

    void CreateCurJunLing()
    {
        GameObject junLingObj = CreateObj(m_PanelRoot, "JunLingObj", new Vector3(0, 4.735458f, 0));
        Goblin junLingBG = Goblin.CreateSimple(junLingObj.transform, new Vector3(0f, -5f - 1.640213f, -5f), mainPath + "junlingbg");

        ImageButton inviteHelpBtn = ComUICtrl.CreateImageButton(junLingBG.gameObject, new Vector3(-56f, 0, -1f), mainPath + "zi_yuan", () => { WebRequestHelper.InviteFriend(FriendHelpCallback); });

        ImageButton bossAbandonBtn = ComUICtrl.CreateImageButton(junLingBG.gameObject, new Vector3(56, 0, -1f), mainPath + "zi_che",
            () => { CheJunBtn(MainMenuMeths.Inst.SetBtnTiaozhan); });

        // Balls are spaced 16.15 apart from -40.375; with six balls that gives -40.375, -24.225,
        // -8.075, 8.075, 24.225, 40.375, centred on zero.
        float junLingX = -40.375f;

        for (int idx = 0; idx < GameDataMng.UserInfo.AttackNumMax; idx++)
        {
            junLings[idx] = Goblin.CreateSimple(junLingBG.transform, new Vector3(junLingX, 4.575285f, -1f), mainPath + "ball");
            // Balls beyond the remaining AttackNum are grayed. With AttackNum 4 and a maximum of
            // 6, indices 4 and 5 are gray.
            if (idx >= GameDataMng.UserInfo.AttackNum)
            {
                junLings[idx].SetGray();
            }

            junLingX += 16.15f;
        }
    }

    void CreateAttackBtns()
    {
        var bonsObj = CreateObj(m_PanelRoot, "AttackObj", new Vector3(0, -37.64679f, 0));

        CreateOneBtn(bonsObj, new Vector3(-41.5f, 0), 1);
        CreateOneBtn(bonsObj, new Vector3(0, 0), 2);
        CreateOneBtn(bonsObj, new Vector3(41.5f, 0), 3);
    }

    /// <summary>
    /// cnt is both the number of attacks the button sends to Attack and the suffix of its label
    /// image. The multiplier label shows cnt * 2 - 1, so the buttons read 1, 3 and 5.
    /// </summary>
    void CreateOneBtn(GameObject parent, Vector3 pos, int cnt)
    {
        var btn = ComUICtrl.CreateImageButton(parent, pos, mainPath + "btn_attack", () => { Attack(cnt); });

        Goblin.CreateSimple(btn.transform, new Vector3(0f, 5.565506f, -1f), mainPath + "zi_gongji_" + cnt);
        Vector3 scale = new Vector3(1.2f, 1.2f, 1f);
        ComUICtrl.CreatText(btn.gameObject, new Vector3(1.711952f, -7.805782f, -1f), "BtnDesc", edStr.Inst.GetStr("XIAO_HAO") + cnt, Color.white, FontSize.BIG,
            SpriteText.Anchor_Pos.Middle_Right).transform.localScale = scale;
        ComUICtrl.CreatText(btn.gameObject, new Vector3(0f, -15.40535f, -1f), "BtnDesc", "" + (cnt * 2 - 1) + edStr.Inst.GetStr("ATTACK_BEI")).transform.localScale = scale;
        Goblin.CreateSimple(btn.transform, new Vector3(6.87442f, -3f, -1f), mainPath + "ball").transform.localScale = new Vector3(0.7834314f, 0.7834314f, 1f);

        // Only the third button runs the guide: the first tip shows with no target, and when it
        // completes the second tip points at this button.
        if (cnt == 3)
        {
            NewGuidePage.checkGuide(null, NewGuidePage.GuideType.TiaoZhan_TiShi_1, null,
                () =>
                {
                    NewGuidePage.checkGuide(null, NewGuidePage.GuideType.TiaoZhan_TiShi_2, btn);
                });
        }
    }

    void CreateTimeLeft()
    {
        GameObject obj = ComUICtrl.CreateObj(m_PanelRoot, new Vector3(-65.19632f, 80f, -10f), "TimeObj", false);
        ComUICtrl.CreatText(obj, new Vector3(0f, 0f), "TimeLeft", edStr.Inst.GetStr("JU_LI_TAO_PAO"), Color.white, FontSize.BIG,
            SpriteText.Anchor_Pos.Lower_Left).transform.localScale = new Vector3(1.2f, 1.2f, 1);
        leftTimeText = ComUICtrl.CreatText(obj, new Vector3(0f, 1.6956f), "TimeLeft", string.Empty, Color.red, FontSize.BIG,
            SpriteText.Anchor_Pos.Upper_Left);
        leftTimeText.transform.localScale = new Vector3(1.2f, 1.2f, 1);
    }

    void CreateZuiJiuBuff()
    {
        if (GameDataMng.UserInfo.Toast.UpdateTimer > 0)
        {
            jingJiuBuff = ComUICtrl.CreateStateButton(m_PanelRoot, new Vector3(-55.58396f, 67.13491f, -10f), "MainPageInfo/ico", null, string.Empty);
            jingJiuBufferTime = ComUICtrl.CreatText(jingJiuBuff.gameObject, new Vector3(-3.117764f, -7.683159f, -1f), "txtJingJiuBuffTimer", string.Empty, Color.white, FontSize.MID);
            jingJiuBufferTime.transform.localScale = new Vector3(1.147935f, 1.147935f, 1);
            text_Y = 47.80578f;

            jingJiuBuff.SetButtonState(GameDataMng.UserInfo.Toast.ID, 0);
        }
    }

    /// <summary>
    /// Builds the damage block lazily on the first result. Later calls only rewrite its text, and
    /// they move it up to y 66 once the buff text is gone, so it takes the slot the buff icon used.
    /// </summary>
    void CreateMsg(BattleInfo battleInfo)
    {
        if (harmAndExploit == null)
        {
            GameObject obj = ComUICtrl.CreateObj(m_PanelRoot, new Vector3(-65.19632f, text_Y, -10f), "HarmObj", false);
            ComUICtrl.CreatText(obj, new Vector3(0f, 0f), "Damage", edStr.Inst.GetStr("FA_DONG_GONG_JI"), Color.white, FontSize.BIG,
                SpriteText.Anchor_Pos.Lower_Left).transform.localScale = new Vector3(1.2f, 1.2f, 1);
            harmAndExploit = ComUICtrl.CreatText(obj, new Vector3(0f, 0f), "HarmAndEcploit", string.Empty, Color.white, FontSize.BIG,
                SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 100, -1f);
            harmAndExploit.transform.localScale = new Vector3(1.05f, 1.05f, 1);
        }
        else if (jingJiuBufferTime == null)
        {
            var harmObj = GameObject.Find("HarmObj");
            if (harmObj != null)
            {
                harmObj.transform.localPosition = new Vector3(-65.19632f, 66, -10f);
            }
        }
        // Two lines: damage in red, then the gained points in green, each filled in from a
        // localized format string.
        harmAndExploit.Text = "[#ff0000]" + string.Format(edStr.Inst.GetStr("ZAO_CHENG_N_SHANG_HAI"), battleInfo.harm) +
            "\n[#00ff00]" + string.Format(edStr.Inst.GetStr("HUO_DE_N_ZHAN_GONG"), battleInfo.intergral);
    }

    void UpdateHuiFuTimer()
    {
        int seconds = GameDataMng.UserInfo.AttackNumNextUpdateTimer;
        // The recovery text is created lazily and destroyed again when the root is gone, the
        // next-update timer is -1, or the countdown has reached zero.
        if (m_PanelRoot != null && seconds != -1 && timer.Seconds > 0)
        {
            if (huiFuTime == null)
            {
                huiFuTime = ComUICtrl.CreatText(m_PanelRoot, new Vector3(0, -14.42245f, -10f), "HuiFuShiJian");
                huiFuTime.transform.localScale = new Vector3(1.13f, 1.13f, 1f);
            }

            huiFuTime.Text = ChangeTimeForm.SetTimeInfo((int)timer.Seconds) + edStr.Inst.GetStr("HUI_MAN");
        }
        else if (huiFuTime)
        {
            Destroy(huiFuTime.gameObject);
        }
    }

    void FaileAction()
    {
        // Setting bossStatus to Loss at the end makes this run once. The full-screen tap area then
        // calls toHomePanel.
        if (bossStatus != BossStatus.Loss)
        {
            bossCardTex.SetGray();
            Goblin.CreateSimple(m_PanelRoot.transform, new Vector3(0f, 32.22025f, -42.64534f), mainPath + "shibai");
            ComUICtrl.CreatBlackBgFullScreen(this.gameObject, new Vector3(0, 0, -350f), 0.4f);
            ComUICtrl.CreateBlinkBase(this.gameObject, toHomePanel, 1f, 1f, edStr.Inst.GetStr("DIAN_JI_PING_MU_JI_XU"), new Vector3(1.25f, 1.25f, 1f), -350f, -36.09741f);

            bossStatus = BossStatus.Loss;
        }
    }

    void CreateUserInfo()
    {
        // Parented to the panel itself rather than m_PanelRoot, so it outlives the
        // Destroy(m_PanelRoot) on a win; the win chain removes it separately through
        // ScoreLevelPanel's callback.
        userInfoObj = CreateObj(this.gameObject, "UserInfoObj", new Vector3(0, -62.34764f, -1f));

        float startPos = -(67f);
        // Nine background tiles, each placed one scaled tile width to the right of the last,
        // starting at x -67.
        for (int idx = 0; idx < 9; idx++)
        {
            Goblin barBg = Goblin.CreateSimple(userInfoObj.transform, new Vector3(startPos, 0), mainPath + "info_bg");
            startPos += barBg.SizeRect.width * 0.20833333f;
        }

        Vector3 scaleVec = new Vector3(1.426942f, 1.426942f, 1);

        Goblin zhanGongBg = Goblin.CreateSimple(userInfoObj.transform, new Vector3(-55.94607f, 0, -1f), mainPath + "zi_zhangong");
        // The value text sits half a scaled label width plus 2 to the right of the label's centre,
        // so it starts just past the label image. The two rank texts below use the same offset.
        zhanGongText = ComUICtrl.CreatText(zhanGongBg.gameObject, new Vector3(zhanGongBg.SizeRect.width * 0.20833333f / 2 + 2, 0.3215332f),
            "ZhanGong", edStr.Inst.GetStr("TIAOZHAN_YELLOW") + GameDataMng.UserInfo.BossIntergral, Color.white, FontSize.BIG,
            SpriteText.Anchor_Pos.Middle_Left);
        zhanGongText.transform.localScale = scaleVec;

        Goblin dailyRankBg = Goblin.CreateSimple(userInfoObj.transform, new Vector3(-2.250704f, 0, -1f), mainPath + "zi_meiripaiming");
        dailyRankText = ComUICtrl.CreatText(dailyRankBg.gameObject, new Vector3(dailyRankBg.SizeRect.width * 0.20833333f / 2 + 2, 0.3215332f),
            "MeiRiPaiMing", edStr.Inst.GetStr("TIAOZHAN_BLUE") + GameDataMng.UserInfo.DailyRank, Color.white, FontSize.BIG,
            SpriteText.Anchor_Pos.Middle_Left);
        dailyRankText.transform.localScale = scaleVec;

        Goblin totalRankBg = Goblin.CreateSimple(userInfoObj.transform, new Vector3(40.8342f, 0, -1f), mainPath + "zi_zongpaiming");
        totalRankText = ComUICtrl.CreatText(totalRankBg.gameObject, new Vector3(totalRankBg.SizeRect.width * 0.20833333f / 2 + 2, 0.3215332f),
            "ZongPaiMing", edStr.Inst.GetStr("TIAOZHAN_ORANGE") + GameDataMng.UserInfo.BossRank, Color.white, FontSize.BIG,
            SpriteText.Anchor_Pos.Middle_Left);
        totalRankText.transform.localScale = scaleVec;
    }

    /// <summary>
    /// Runs after each attack reply and as the callback of the shortage page, so balls, HP and the
    /// score and rank texts follow the latest UserInfo.
    /// </summary>
    void RefreshPanel()
    {
        bossInfo = GameDataMng.UserInfo.bossData;
        RefreshJunLing();
        hPBar.ProgressValue = bossInfo.hpLeft * 1.0f / hpFull;
        hpLeft.Text = string.Empty + bossInfo.hpLeft + "/" + hpFull;

        zhanGongText.Text = edStr.Inst.GetStr("TIAOZHAN_YELLOW") + GameDataMng.UserInfo.BossIntergral.ToString();
        dailyRankText.Text = edStr.Inst.GetStr("TIAOZHAN_BLUE") + GameDataMng.UserInfo.DailyRank.ToString();
        totalRankText.Text = edStr.Inst.GetStr("TIAOZHAN_ORANGE") + GameDataMng.UserInfo.BossRank.ToString();
    }

    void RefreshJunLing()
    {
        for (int idx = 0; idx < junLings.Length; idx++)
        {
            if (idx >= GameDataMng.UserInfo.AttackNum)
            {
                junLings[idx].SetGray();
            }
            else
            {
                junLings[idx].SetCommon();
            }
        }
    }

    void Attack(int attackTimes = 1)
    {
        Action attackRequest = () =>
        {
            WebRequestHelper.LianJiBoss(attackTimes, (JsonData msg) => { AttackCallback(msg, attackTimes); });
        };

        // The cost is chanllengeAttactNumUsed per attack times the attack count. For example, with
        // a cost of 1, the three-attack button needs AttackNum of at least 3; with 2 left it takes
        // this shortage branch.
        if (GameDataMng.UserInfo.AttackNum < GameDataMng.GameInfo.chanllengeAttactNumUsed * attackTimes)
        {
            int junLingCount = 0;
            // TryGetValue leaves junLingCount at 0 when the player has no such item, so the auto
            // branch is skipped.
            GameDataMng.UserInfo.userItem.TryGetValue((int)ItemUseId.JunLing, out junLingCount);
            if (autoState == (int)ToggleState.Open && junLingCount > 0)
            {
                // With auto use on, one item is spent on the server first. The balls are redrawn
                // and the attack is sent only inside this reply, so the attack request follows the
                // item request.
                new WebRequest("userItem", "useItem", (JsonData msg) =>
                {
                    RefreshJunLing();
                    attackRequest();
                }, "ID", ((int)ItemUseId.JunLing).ToString(), "Num", "1", "player", "user", "UserID", GameDataMng.UserInfo.ID.ToString());
            }
            else
            {
                // Without auto use or without items, a shortage page opens; it is handed
                // RefreshPanel as its callback.
                var lcacheTiLiPage = PagesRoot.CreatePage<TiLiJunLingBuZuPage>(false);
                lcacheTiLiPage.SetData(TiLiJunLingBuZuPage.FromTyep.junLingBuZu, RefreshPanel);
            }
        }
        else
        {
            attackRequest();
        }
    }

    void AttackCallback(JsonData msg, int attakTimes)
    {
        // The panel is refreshed before the reply is parsed, so the new HP and ranks show before
        // the effects or the battle page play.
        RefreshPanel();
        BattleInfo attackBossResult = GameDataMng.JsonToObject<BattleInfo>(msg);
        CreateMsg(attackBossResult);
        Action awardAction = GetAwardPanelAction(attackBossResult);

        // With battle display off, the hit effects play right away. With it on, the battle page
        // plays first, and on close a win goes straight to the awards while any other result still
        // plays the effects.
        if (showBattleState == (int)ToggleState.Close)
        {
            showEffects(attakTimes, attackBossResult, awardAction);
        }
        else
        {
            PagesRoot.CreatePage<BattlePage>(false).init(attackBossResult, () =>
            {
                if (attackBossResult.IsWin())
                {
                    awardAction();
                }
                else
                {
                    showEffects(attakTimes, attackBossResult, awardAction);
                }
            }, FightFromType.TiaoZhanBoss);
        }
        isMsgChanged = true;
    }

    void showEffects(int attakTimes, BattleInfo attackBossResult, Action awardAction)
    {
        // Each hit is queued 0.5 s after the one before: three attacks fire at 0.5, 1.0 and 1.5 s.
        // The extra second brings the award action to 2.5 s, and input stays disabled for that
        // whole span.
        float tempTime = 0.0f;
        for (int idx = 0; idx < attakTimes; idx++)
        {
            var tempIdx = idx;
            tempTime += 0.5f;
            timesRoot.addTimerAction(tempTime, () => { createAttackEff(tempIdx); });
        }

        tempTime++; //这个是额外加的，

        MainMenuMeths.Inst.CreateTempDisableInputBtn(tempTime);
        var numSprite = ComUICtrl.CreateNumSprite(this.gameObject, new Vector3(0, 40, -20f), "ImageNum/NormalAttack", 22, NumberSprite.Align.Center);
        numSprite.SetNumber("-" + attackBossResult.harm);
        // The damage number lives 0.3 s plus 0.3 s per attack, 1.2 s for three attacks.
        numSprite.gameObject.AddComponent<BattlefieldTextEff>().AgeMax = 0.3f + attakTimes * 0.3f;
        numSprite.transform.localScale = new Vector3(2, 2, 1);

        //打完后
        timesRoot.addTimerAction(tempTime, awardAction);
    }

    void createAttackEff(int idx)
    {
        // True for even indices, so idx 0 and 2 use a positive x scale and idx 1 a mirrored one,
        // alternating the slash direction from hit to hit.
        var isOdd = (idx % 2) == 0;

        Goblin udse1 = Goblin.CreateSimple(transform, new Vector3(8.097771f, 50f, -15f), mainPath + "daoguang");
        SEManager.playSE("Audios/chopping");
        udse1.transform.localScale = new Vector3(isOdd ? 2 : -2, 2, 1);
        udse1.gameObject.AddComponent<DestroyAtTime>().Init(0.5f);

        Goblin udse2 = Goblin.CreateSimple(transform, new Vector3(-1.742691f, 50f, -15f), mainPath + "daoguang");
        udse2.transform.Rotate(0, 0, 90);
        udse2.transform.localScale = new Vector3(isOdd ? 1 : -1, 1, 1);
        udse2.gameObject.AddComponent<DestroyAtTime>().Init(0.5f);

        // Shake strength grows with each hit: (3,3) on the first, (6,6) on the second, (9,9) on
        // the third.
        iTween.ShakePosition(bossCardTex.gameObject, new Vector3(3, 3, 0) * (idx + 1), 0.4f);
    }

    Action GetAwardPanelAction(BattleInfo attackBossResult)
    {
        // Innermost step: it goes home only if the boss status now differs from the status cached
        // on this panel; otherwise the panel stays open for further attacks.
        Action afterAwardAction = () =>
        {
            BossStatus curBossStatus = GameDataMng.UserInfo.bossData.getBossStatus();
            if (curBossStatus != bossStatus)
            {
                toHomePanel();
            }
        };

        if (attackBossResult.IntergralReward != 0)
        {
            // The previous action is copied into tempAction because the lambda below replaces
            // afterAwardAction. Capturing the variable itself would make the points panel call
            // itself instead of the home check.
            var tempAction = afterAwardAction;
            afterAwardAction = () =>
            {
                var jifenPanel = CreatePanel<JiFenAwardPanel>(transform, Vector3.forward * -400f);
                jifenPanel.init(bossInfo.id, attackBossResult, tempAction);
            };
        }
        Action finalAction = null;
        // On a win the main UI is destroyed and the score panel shows first. It is given the
        // points/home chain to run afterwards, and a callback that removes userInfoObj, which
        // m_PanelRoot does not contain.
        if (attackBossResult.IsWin())
        {
            finalAction = () =>
            {
                Destroy(m_PanelRoot);
                var scorePanel = CreatePanel<ScoreLevelPanel>(transform, Vector3.forward * -400f);
                scorePanel.Init(attackBossResult, afterAwardAction, () =>
                {
                    Destroy(userInfoObj);
                }, attackBossResult.RewardMsg);
            };
        }
        else
        {
            finalAction = afterAwardAction;
        }

        return finalAction;
    }

    /// <summary>
    /// Opens or closes the settings popup. The button is disabled during the 0.5 s scale and move
    /// animation and re-enabled in CreateSelectBtn or DestroySelectBtn.
    /// </summary>
    void SheZhiCallback()
    {
        if (sheZhiBG == null)
        {
            sheZhiBtn.controlIsEnabled = false;
            sheZhiBG = Goblin.CreateSimple(m_PanelRoot.transform, new Vector3(44.87416f, 65.68838f, -5f), mainPath + "shezhi_bg");
            // iTween calls onComplete by method name on onCompleteTarget, so CreateSelectBtn and
            // DestroySelectBtn must keep these exact names.
            iTween.ScaleFrom(sheZhiBG.gameObject, iTween.Hash("x", 0, "y", 0, "onComplete", "CreateSelectBtn", "onCompleteTarget", this.gameObject, "time", 0.5f));
            // MoveFrom starts the popup at the settings button's position, offset by one unit, and
            // slides it to its placed position while it grows.
            iTween.MoveFrom(sheZhiBG.gameObject, iTween.Hash("x", sheZhiBtn.transform.localPosition.x + 1, "y", sheZhiBtn.transform.localPosition.y + 1, "time", 0.5f));
        }
        else
        {
            // The toggle buttons are removed at once, before the background shrinks.
            // DestroySelectBtn then removes the background, and its destroyed reference compares
            // equal to null, so the next click opens the popup again.
            Destroy(showBattleBtn.gameObject);
            Destroy(autoBtn.gameObject);
            sheZhiBtn.controlIsEnabled = false;
            iTween.ScaleTo(sheZhiBG.gameObject, iTween.Hash("x", 0, "y", 0, "onComplete", "DestroySelectBtn", "onCompleteTarget", this.gameObject, "time", 0.5f));
            iTween.MoveTo(sheZhiBG.gameObject, iTween.Hash("x", sheZhiBtn.transform.localPosition.x + 1, "y", sheZhiBtn.transform.localPosition.y + 1, "time", 0.5f));
        }
    }

    void CreateSelectBtn()
    {
        showBattleBtn = ComUICtrl.CreateStateButton(sheZhiBG.gameObject, new Vector3(9.531456f, 6.656982f, -5f), "CommonBtnUI/Select");
        showBattleBtn.SetButtonState(showBattleState, 0);

        // Each click flips between Open and Close, redraws the button and saves the value under
        // the key that Start reads.
        showBattleBtn.ButtonCallBack = () =>
        {
            showBattleState = showBattleBtn.getState() == (int)ToggleState.Close ? (int)ToggleState.Open : (int)ToggleState.Close;
            showBattleBtn.SetButtonState(showBattleState, 0);
            UserSetting.getCurUserSetting().SetInt("showBattleBtn", showBattleState);
        };
        ComUICtrl.CreatText(showBattleBtn.gameObject, new Vector3(-24.40637f, 0f, -1f), "GuanKan", edStr.Inst.GetStr("TIAOZHAN_GUANKAN_ZHANDOU"),
            Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Left);

        autoBtn = ComUICtrl.CreateStateButton(sheZhiBG.gameObject, new Vector3(9.531456f, -7.605995f, -5f), "CommonBtnUI/Select");
        autoBtn.SetButtonState(autoState, 0);
        autoBtn.ButtonCallBack = () =>
        {
            autoState = autoBtn.getState() == (int)ToggleState.Close ? (int)ToggleState.Open : (int)ToggleState.Close;
            autoBtn.SetButtonState(autoState, 0);
            UserSetting.getCurUserSetting().SetInt("autoBtn", autoState);
        };
        ComUICtrl.CreatText(autoBtn.gameObject, new Vector3(-24.40637f, 0f, -1f), "AutoRestore", edStr.Inst.GetStr("ZI_DONG_HUI_FU"),
            Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Left);
        sheZhiBtn.controlIsEnabled = true;
    }

    void DestroySelectBtn()
    {
        Destroy(sheZhiBG.gameObject);
        sheZhiBtn.controlIsEnabled = true;
    }

    /// <summary>
    /// The helpers come as a dictionary; its values are passed on as a list together with the
    /// current helper count, 0 when friendHelp is null. An attack made from that page is routed to
    /// AttackCallback as a single attack.
    /// </summary>
    void FriendHelpCallback(JsonData msg)
    {
        Dictionary<int, FriendInfo> friendHelpInfos = GameDataMng.JsonToObject<Dictionary<int, FriendInfo>>(msg);
        var cachePage = PagesRoot.CreatePage<LeiguPage>(false);
        cachePage.init(new List<FriendInfo>(friendHelpInfos.Values), GameDataMng.UserInfo.bossData.friendHelp == null ? 0 : GameDataMng.UserInfo.bossData.friendHelp.Count, (JsonData msg2) => { AttackCallback(msg2, 1); });
        isMsgChanged = true;
    }

    /// <summary>
    /// Static, so other screens can use it too. Cancel does nothing; confirm sends the abandon
    /// request and calls OKBtnCallback, if one is given, only after the server replies.
    /// </summary>
    public static void CheJunBtn(Action OKBtnCallback)
    {
        PopWindowRoot.instance.MsgBox(edStr.Inst.GetStr("QUEREN_FANGQI_TIP"), edStr.Inst.GetStr("QU_XIAO"), null, edStr.Inst.GetStr("QUE_REN"),
                    () => { new WebRequest("BossAttack", "abandonChallenge", (JsonData msg) => { if (null != OKBtnCallback) { OKBtnCallback(); } }); });
    }
}
