/*
 * Builds the home view of the challenge screen and keeps its attack-count display up to date.
 * Start caches the season data, seeds the recovery countdown and calls CreateInfo, which lays out
 * the banner, attack balls, activity date and points, battlefield button, and navigation and rank
 * buttons. Every navigation button goes through the callback passed to init, so init must run
 * before any button is clicked. Update runs each frame and shows or removes the recovery time
 * label on ball_bg, which CreateInfo must have created first.
 */
using UnityEngine;
using LitJson;
using System;

internal class TiaoZhanHomePanel : PageBase
{
    private string mainPath = "TiaoZhan/";

    UIScrollList scrollList;
    OneBossSeason bossSeasonInfo;
    Action<TiaoZhanPanel> selectAction;
    /// <summary>
    /// RefreshQi sets this once the balls exist; Update counts frames only while it is true.
    /// </summary>
    bool m_Fresh = false;
    int cnt = 0;
    /// <summary>
    /// The length is fixed from AttackNumMax when the panel object is constructed; RefreshQi fills
    /// the slots lazily and reuses them on later calls.
    /// </summary>
    Goblin[] gb_Qi = new Goblin[GameDataMng.UserInfo.AttackNumMax];
    Goblin ball_bg;
    SpriteText huiFuTime;
    CountdownTimer timer = new CountdownTimer();

    public override int BG_Top_Y
    {
        get
        {
            return MAIN_TOP;
        }
    }

    /// <summary>
    /// The button lambdas read this field when they are clicked, not when they are created.
    /// </summary>
    public void init(Action<TiaoZhanPanel> selectAction)
    {
        this.selectAction = selectAction;
    }

    public override void Start()
    {
        base.Start();
        bossSeasonInfo = GameDataMng.GameInfo.BossSeasonData;
        // 回复剩余时间计算
        timer.Seconds = ComUICtrl.CalculateHuiFuTime();
        CreateInfo();
    }

    protected override void Update()
    {
        base.Update();
        if (m_Fresh)
        {
            // The post-increment makes this true on frames 0, 10, 20 and so on after the balls
            // appear.
            if (cnt++ % 10 == 0) // 10frame 计算
            {
                RefreshQi();
            }
        }
        UpdateHuiFuTimer();
    }

    void CreateInfo()
    {
        ComUICtrl.CreateTitle(gameObject, -20, edStr.Inst.GetStr("ZHAN_YI"));

        // banner
        Goblin banner = Goblin.CreateSimple(transform, new Vector3(0, MAIN_TOP - 100 - 50), mainPath + "banner", null, GBE_Anchor.Up);

        // title
        DJText tile = ComUICtrl.CreateTextDJ(banner.gameObject, new Vector3(-200/2+100, 58.5f/2+1, -1), "ZhanYiName", edStr.Inst.GetStr("TIAOZHAN_ORANGE") + GameDataMng.GameInfo.BossSeasonData.Name);
        tile.transform.localScale = new Vector3(2, 2);

        // descr
        var des = ComUICtrl.CreatText(banner.gameObject, new Vector3(-200/2+45, 58.5f/2-31-16, -1), "Descr", bossSeasonInfo.Descr, Color.white, FontSize.BIG);
        des.transform.localScale = new Vector3(1.1f, 1.1f);

        // ball_bg
        ball_bg = Goblin.CreateSimple(banner.transform, new Vector3(0, 58.5f/2-135/2-10, -1), mainPath + "ball_bg", null, GBE_Anchor.Up);
        RefreshQi(ball_bg.gameObject);

        // date zhangong
        DateAndExploit();
        
        // 战场btn
        CreateZhanChangBtn();

        // 召唤，奖励按钮
        float btnY = 58.5f / 2 - 135 - 10 - 10 - 81 / 2; // btn Y;
        // With integer division, -192 / 2 + 61 / 2 is -96 + 30 = -66, which puts the summon button
        // left of the reward button at x 0.
        ComUICtrl.CreateTexButton(gameObject, new Vector3(-192 / 2 + 61 / 2, btnY), () => {
            selectAction(TiaoZhanPanel.ZhaoHuanBoss);
        }, edStr.Inst.GetStr("WU_HUN_ZHAO_HUAN"), "CommonBtnUI/tex_button");
        ComUICtrl.CreateTexButton(gameObject, new Vector3(0, btnY), () => {
            selectAction(TiaoZhanPanel.XiangKeWuJiang);
        }, edStr.Inst.GetStr("JIANG_LI_WU_JIANG"), "CommonBtnUI/tex_button");
        
        RankBtns();
    }

    /// <summary>
    /// Places one ball per allowed attack under parent, stepping 7 units from x -40.5 (slots at
    /// -40.5, -33.5, -26.5 and so on). It greys every slot whose index is at or above the current
    /// attack count, so with a maximum of 5 and 3 attacks left, slots 3 and 4 turn grey. A null
    /// parent leaves everything untouched.
    /// </summary>
    void RefreshQi(GameObject parent = null)
    {
        if (null == parent)
            return;
        float x = -40.5f;
        for (int i = 0; i < GameDataMng.UserInfo.AttackNumMax; i++)
        {
            if (null == gb_Qi[i])
            {
                gb_Qi[i] = Goblin.CreateSimple(parent.transform, new Vector3(x, 4.131212f, -1), mainPath + "ball", null, GBE_Anchor.Up);
                gb_Qi[i].transform.localScale = new Vector3(0.6f, 0.6f);
            }
            if (i >= GameDataMng.UserInfo.AttackNum)
            {
                gb_Qi[i].SetGray();
            }
            x += 6+1;
        }
        m_Fresh = true;
    }

    void UpdateHuiFuTimer()
    {
        // 更新时间
        int m = GameDataMng.UserInfo.AttackNumNextUpdateTimer;
        // The label shows only while a next-recovery time is pending (not -1) and the countdown is
        // still positive; otherwise an existing label is destroyed.
        if ((-1 != m) && (timer.Seconds > 0))
        {
            if (null == huiFuTime)
            {
                // Created the first time it is needed, as a child of ball_bg so it sits beside the
                // attack balls.
                huiFuTime = ComUICtrl.CreatText(ball_bg.gameObject, new Vector3(24.43563f, 0.3571682f, -10), "HuiFuShiJian", string.Empty, Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Center);
                huiFuTime.transform.localScale = new Vector3(1.13f, 1.13f);
            }
            huiFuTime.Text = ChangeTimeForm.SetTimeInfo((int)timer.Seconds) + edStr.Inst.GetStr("HUI_MAN");
        }
        else if (huiFuTime)
        {
            GameObject.Destroy(huiFuTime.gameObject);
        }
    }

    void DateAndExploit()
    {
        // Both rows start at x -95: activity time at y 24 and points at y 24 - 13 = 11.
        float x = -95;
        float y = 24;
        var huoDong = ComUICtrl.CreatText(gameObject, new Vector3(x, y), "HuoDongTime", edStr.Inst.GetStr("TIAOZHAN_BLUE") + edStr.Inst.GetStr("ACTIVITY_TIME"), Color.white, FontSize.BIG);
        huoDong.transform.localScale = new Vector3(1.5f, 1.5f);

        {
            // Each value text is a child of its label, placed 2 units right of the label's
            // boundary; its 0.8 scale under the label's 1.5 gives an effective 1.2.
            var t = ComUICtrl.CreatText(huoDong.gameObject, new Vector3(huoDong.boundary.x + 2, 0), "HuoDongTime", bossSeasonInfo.Dates, Color.white, FontSize.BIG);
            t.transform.localScale = new Vector3(0.8f, 0.8f);
        }

        var zhangong = ComUICtrl.CreatText(gameObject, new Vector3(x, y - 11 - 2), "ZhanGong", edStr.Inst.GetStr("TIAOZHAN_ORANGE") + edStr.Inst.GetStr("HUO_DE_JI_FEN")+":", Color.white, FontSize.BIG);
        zhangong.transform.localScale = new Vector3(1.5f, 1.5f);
        {
            var t = ComUICtrl.CreatText(zhangong.gameObject, new Vector3(zhangong.boundary.x + 2, 0), "ZhanGong", GameDataMng.UserInfo.BossIntergral.ToString(), Color.white, FontSize.BIG);
            t.transform.localScale = new Vector3(0.8f, 0.8f);
        }
    }

    void CreateZhanChangBtn()
    {
        float sx = 45;
        float sy = 0;
        ImageButton btn = ComUICtrl.CreateImageButton(gameObject, new Vector3(sx, sy), mainPath + "zhanchangbg", () => {
            // If the boss map has not been loaded, it is fetched first and the scene switch
            // happens only in the response callback; otherwise the switch is immediate.
            if (null == GameDataMng.UserInfo.UserBossMap)
            {
                new WebRequest("BossMap", "getBossMapData", msg =>
                {
                    MainMenuMeths.Inst.ToZhanChang();
                });
            }
            else
            {
                MainMenuMeths.Inst.ToZhanChang();
            }
        });
        btn.transform.localScale = new Vector3(0.9f, 0.9f);

        // 45 - 44.19 - 72.595 puts the flag image at x -71.785 inside the button.
        Goblin qi = Goblin.CreateSimple(btn.transform, new Vector3(sx-44.19f-145.19f/2, 0, -1), mainPath + "zhanchang_long", null, GBE_Anchor.Up);
        Goblin zi = Goblin.CreateSimple(btn.transform, new Vector3(-3.5544f, -1.774f, -2), mainPath + "zi_zhanchang", null, GBE_Anchor.Up);
        // Turns the flag by -360 degrees on z every 10 seconds, linearly and without end.
        iTween.RotateAdd(qi.gameObject, iTween.Hash("z", -360, "time", 10, "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.loop)); 

        NewGuidePage.checkGuide(null, NewGuidePage.GuideType.ChiBi_ZhanChang, btn);
    }


    void RankBtns()
    {
        // Integer division gives -55 + 21 + 2 = -32 for the daily row.
        float sy = -110 / 2 + 43 / 2 + 2;
        float sx = 0;

        ImageButton daily = ComUICtrl.CreateImageButton(gameObject, new Vector3(sx, sy), mainPath + "tiao_chakan", () => {
            selectAction(TiaoZhanPanel.DailyRank);
        });
        Goblin.CreateSimple(daily.transform, new Vector3(402/2-91/2-sx, 0, -1), mainPath + "paiming_jin", null, GBE_Anchor.Left);

        var rank = ComUICtrl.CreatText(daily.gameObject, new Vector3(280/2-62/2-sx, 1.761f/2, -1), "DailyRank", edStr.Inst.GetStr("TIAOZHAN_BLUE") + GameDataMng.UserInfo.DailyRank.ToString());
        rank.transform.localScale = new Vector3(1.5f, 1.5f);

        Goblin.CreateSimple(daily.transform, new Vector3(282-sx, 0, -1), mainPath + "chakan_jin", null, GBE_Anchor.Right);
        Goblin.CreateSimple(daily.transform, new Vector3(306-sx, 0, -1), mainPath + "jiantou", null, GBE_Anchor.Up);

        // With sy at -32, this gives -56 + 32 = -24 for the season row.
        sy = -56-sy;
        // Same layout as the daily row, but it opens the season ranking and shows the boss rank.
        ImageButton season = ComUICtrl.CreateImageButton(gameObject, new Vector3(sx, sy), mainPath + "tiao_chakan", () => {
            selectAction(TiaoZhanPanel.SeasonRank);
        });
        Goblin.CreateSimple(season.transform, new Vector3(402.0f/2-91.5f/2 - sx, 0, -1), mainPath + "paiming_zong", null, GBE_Anchor.Left);

        var rankBoss = ComUICtrl.CreatText(season.gameObject, new Vector3(280.0f/2-62.0f/2-sx, 2.047f/2, -1), "BossRank", edStr.Inst.GetStr("TIAOZHAN_ORANGE") + GameDataMng.UserInfo.BossRank.ToString());
        rankBoss.transform.localScale = new Vector3(1.5f, 1.5f);

        Goblin.CreateSimple(season.transform, new Vector3(282-sx, 0, -1), mainPath + "chakan_zong", null, GBE_Anchor.Right);
        Goblin.CreateSimple(season.transform, new Vector3(306-sx, 0, -1), mainPath + "jiantou", null, GBE_Anchor.Up);
    }

}
