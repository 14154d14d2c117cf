/*
 * Builds a siege page: a top bar with a recovery timer, an order counter with a fill bar, and
 * prestige and silver values, plus an info row with the owned-area count and the next area reward,
 * a per-area city map, and a bottom preview of bonuses. Awake, which Unity runs before Start,
 * fills a table of map slot positions and links each area ID to one row of it; createAreaMap later
 * looks up city positions through that link. The map for curAreaID is drawn through
 * requestAreaInfoAndCreateMap, which either draws at once from GameDataMng data or first fetches
 * area info from the server. The arrow buttons change curAreaID and redraw, while the city, trap
 * and area reward paths open other pages and panels.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LitJson;
using UnityEngine;

public class GongChengZhanPage : PageBase
{
    /// <summary>
    /// Area ID to position row, filled in Awake from CityPosList; createAreaMap reads it by a
    /// city's AreaID, so an area without an entry here cannot have its cities placed.
    /// </summary>
    public Dictionary<int, Vector3[]> CityPosArrDic = new Dictionary<int, Vector3[]>();
    /// <summary>
    /// Twenty-five rows of six map positions. Rows 0 to 9 differ only in their first three slots,
    /// and rows 10 to 24 differ in their first four.
    /// </summary>
    public List<Vector3[]> CityPosList = new List<Vector3[]>();

    /// <summary>
    /// Copied from MainMenuMeths.CurAreaID when the page is created. The arrow buttons change only
    /// this copy, and the shown code never writes it back.
    /// </summary>
    int curAreaID = MainMenuMeths.CurAreaID;
    /// <summary>
    /// Root of everything createAreaMap draws, kept so the next redraw can destroy the whole map in
    /// one call.
    /// </summary>
    GameObject cityPartObj;

    DJText curCityName;
    DJText taofaLingText;
    Goblin taofaLingBar;
    SpriteText huiFuShiJian;

    public override int BG_Top_Y
    {
        get
        {
            return MAIN_TOP;
        }
    }

    protected void Awake()
    {
        // The rows are added in index order, and the area mapping below depends on that order.
        CityPosList.Add(new Vector3[] { new Vector3(53.7f, -5.5f, -5), new Vector3(-12.6f, -9f, -5), new Vector3(36.6f, -31.5f, -5), new Vector3(26.5f, 4.2f, -5), new Vector3(10, -15, -5), new Vector3(31.6f, -15, -5) });
        CityPosList.Add(new Vector3[] { new Vector3(44.3f, -33.1f, -5), new Vector3(22.6f, -5.7f, -5), new Vector3(-22.5f, -2f, -5), new Vector3(30, -17, -5), new Vector3(10, -15, -5), new Vector3(31.6f, -15, -5) });
        CityPosList.Add(new Vector3[] { new Vector3(46.4f, -3.5f, -5), new Vector3(8.8f, -29.6f, -5), new Vector3(-15f, -5, -5), new Vector3(30, -17, -5), new Vector3(10, -15, -5), new Vector3(31.6f, -15, -5) });
        CityPosList.Add(new Vector3[] { new Vector3(8.9f, 10.8f, -5), new Vector3(-9.8f, -21.6f, -5), new Vector3(53.5f, -18.2f, -5), new Vector3(30, -17, -5), new Vector3(10, -15, -5), new Vector3(31.6f, -15, -5) });
        CityPosList.Add(new Vector3[] { new Vector3(7.6f, -26.6f, -5), new Vector3(27.6f, 9.7f, -5), new Vector3(48.9f, -17.4f, -5), new Vector3(30, -17, -5), new Vector3(10, -15, -5), new Vector3(31.6f, -15, -5) });
        CityPosList.Add(new Vector3[] { new Vector3(-14.1f, -8.25f, -5), new Vector3(55.3f, -6.3f, -5), new Vector3(30.6f, -32f, -5), new Vector3(30, -17, -5), new Vector3(10, -15, -5), new Vector3(31.6f, -15, -5) });
        CityPosList.Add(new Vector3[] { new Vector3(13.4f, 7f, -5), new Vector3(-16.2f, -19.6f, -5), new Vector3(60.6f, -8.3f, -5), new Vector3(30, -17, -5), new Vector3(10, -15, -5), new Vector3(31.6f, -15, -5) });
        CityPosList.Add(new Vector3[] { new Vector3(67.8f, -27.8f, -5), new Vector3(-24.6f, -15.4f, -5), new Vector3(30, -32.3f, -5), new Vector3(30, -17, -5), new Vector3(10, -15, -5), new Vector3(31.6f, -15, -5) });
        CityPosList.Add(new Vector3[] { new Vector3(-27.7f, -14.3f, -5), new Vector3(24.9f, 1.3f, -5), new Vector3(45.8f, -21.7f, -5), new Vector3(30, -17, -5), new Vector3(10, -15, -5), new Vector3(31.6f, -15, -5) });
        CityPosList.Add(new Vector3[] { new Vector3(54.5f, -7.2f, -5), new Vector3(31.8f, -31f, -5), new Vector3(-17f, -22f, -5), new Vector3(30, -17, -5), new Vector3(10, -15, -5), new Vector3(31.6f, -15, -5) });
        CityPosList.Add(new Vector3[] { new Vector3(6.8f, -30.1f, -5), new Vector3(45.8f, -20.6f, -5), new Vector3(27.1f, 8f, -5), new Vector3(-25.5f, -13.8f, -5), new Vector3(10, -15, -5), new Vector3(31.6f, -15, -5) });
        CityPosList.Add(new Vector3[] { new Vector3(-11.1f, -10.6f, -5), new Vector3(35.8f, -12.7f, -5), new Vector3(59.4f, -32f, -5), new Vector3(-7.5f, 11.4f, -5), new Vector3(10, -15, -5), new Vector3(31.6f, -15, -5) });
        CityPosList.Add(new Vector3[] { new Vector3(-16.8f, -10.1f, -5), new Vector3(10.4f, -31.4f, -5), new Vector3(46.7f, -5.5f, -5), new Vector3(14.6f, 3.8f, -5), new Vector3(10, -15, -5), new Vector3(31.6f, -15, -5) });
        CityPosList.Add(new Vector3[] { new Vector3(-24.4f, -18.8f, -5), new Vector3(28.3f, -32.2f, -5), new Vector3(67f, -29.8f, -5), new Vector3(-12.1f, 4.2f, -5), new Vector3(10, -15, -5), new Vector3(31.6f, -15, -5) });
        CityPosList.Add(new Vector3[] { new Vector3(47.6f, 6.1f, -5), new Vector3(-6.7f, -7.9f, -5), new Vector3(42.3f, -31.9f, -5), new Vector3(58.4f, -15.5f, -5), new Vector3(10, -15, -5), new Vector3(31.6f, -15, -5) });
        CityPosList.Add(new Vector3[] { new Vector3(-14.1f, -8.25f, -5), new Vector3(55.3f, -6.3f, -5), new Vector3(30.6f, -32f, -5), new Vector3(24f, 4.3f, -5), new Vector3(10, -15, -5), new Vector3(31.6f, -15, -5) });
        CityPosList.Add(new Vector3[] { new Vector3(24.2f, 8.8f, -5), new Vector3(-19.4f, -21.7f, -5), new Vector3(60.6f, -8.3f, -5), new Vector3(-4.9f, -1.3f, -5), new Vector3(10, -15, -5), new Vector3(31.6f, -15, -5) });
        CityPosList.Add(new Vector3[] { new Vector3(-26f, -10.9f, -5), new Vector3(-12.7f, -27f, -5), new Vector3(25.9f, 1.4f, -5), new Vector3(45.1f, -22.8f, -5), new Vector3(10, -15, -5), new Vector3(31.6f, -15, -5) });
        CityPosList.Add(new Vector3[] { new Vector3(-28.1f, -15f, -5), new Vector3(9.6f, -30.8f, -5), new Vector3(-5.9f, 1.5f, -5), new Vector3(51.5f, -22.4f, -5), new Vector3(10, -15, -5), new Vector3(31.6f, -15, -5) });
        CityPosList.Add(new Vector3[] { new Vector3(54.5f, -7.2f, -5), new Vector3(31.8f, -31f, -5), new Vector3(-17f, -22f, -5), new Vector3(23.7f, 4.2f, -5), new Vector3(10, -15, -5), new Vector3(31.6f, -15, -5) });
        CityPosList.Add(new Vector3[] { new Vector3(-12.6f, -25.1f, -5), new Vector3(1.2f, -5.2f, -5), new Vector3(30, -1.2f, -5), new Vector3(46.9f, -25.7f, -5), new Vector3(10, -15, -5), new Vector3(31.6f, -15, -5) });
        CityPosList.Add(new Vector3[] { new Vector3(-26.5f, -19f, -5), new Vector3(-4.4f, -1.4f, -5), new Vector3(9.8f, -31.6f, -5), new Vector3(57.4f, -6.1f, -5), new Vector3(10, -15, -5), new Vector3(31.6f, -15, -5) });
        CityPosList.Add(new Vector3[] { new Vector3(-25.3f, -19.6f, -5), new Vector3(31.5f, -33.6f, -5), new Vector3(65.4f, -28.4f, -5), new Vector3(42.7f, -10.4f, -5), new Vector3(10, -15, -5), new Vector3(31.6f, -15, -5) });
        CityPosList.Add(new Vector3[] { new Vector3(-24.6f, -13.7f, -5), new Vector3(46.2f, -5.5f, -5), new Vector3(11.7f, -32.2f, -5), new Vector3(66.9f, -24.3f, -5), new Vector3(10, -15, -5), new Vector3(31.6f, -15, -5) });
        CityPosList.Add(new Vector3[] { new Vector3(-27.2f, -14f, -5), new Vector3(-8.2f, 5.7f, -5), new Vector3(23.8f, -7.4f, -5), new Vector3(29.9f, -30.6f, -5), new Vector3(10, -15, -5), new Vector3(31.6f, -15, -5) });

        // Groups of area IDs share rows by modulo. IDs up to 20 use rows 0 to 9, for example area
        // 13 gives (12 % 10) = 2. IDs 21 to 40 use rows 10 to 19, so area 27 gives 10 + 6 = 16.
        // IDs 41 to 50 use rows 20 to 24, so area 43 and area 48 both give 20 + 2 = 22. Keys above
        // 50 get no entry.
        foreach (var v in GameDataMng.GameInfo.AreaInfo)
        {
            if (v.Key <= 20)
            {
                CityPosArrDic.Add(v.Key, CityPosList[(v.Key - 1) % 10]);
            }
            else if (v.Key <= 40)
            {
                CityPosArrDic.Add(v.Key, CityPosList[10 + (v.Key - 1) % 10]);
            }
            else if (v.Key <= 45)
            {
                CityPosArrDic.Add(v.Key, CityPosList[20 + (v.Key - 1) % 5]);
            }
            else if (v.Key <= 50)
            {
                // Same formula as the previous branch, because 45 % 5 == 0 makes IDs 46 to 50 land
                // on rows 20 to 24 again.
                CityPosArrDic.Add(v.Key, CityPosList[20 + (v.Key - 1) % 5]);
            }
        }
    }

    public override void Start()
    {
        // 恢复时间
        Goblin timeBg = Goblin.CreateSimple(transform, new Vector3(0, 91.48071f, -200), "CommonBg/taofa_top");
        // Left empty here; Update fills it every frame.
        huiFuShiJian = ComUICtrl.CreatText(timeBg.gameObject, new Vector3(-14.26498f, -1.783104f, -1), "HuiFuShiJian", string.Empty, Color.white, FontSize.BIG);

        // 讨伐令
        Goblin taofaLing = Goblin.CreateSimple(transform, new Vector3(-42, 91.5f, -201), "TaoFa/junling");
        taofaLingText = ComUICtrl.CreateTextDJ(taofaLing.gameObject, new Vector3(3.832504f, 2.594193f, -1), "JunLing", string.Empty, Color.white);
        Goblin.CreateSimple(taofaLing.transform, new Vector3(-13.20606f, -0.3439407f, -1), "MainPageInfo/top_ico_ling");
        Goblin progressTrack = Goblin.CreateSimple(taofaLing.transform, new Vector3(4.220612f, -2.594162f, -1), "MainPageInfo/progress");
        // The red bar is a child of the track, and updateTaofaLing sets its width right after.
        taofaLingBar = Goblin.CreateSimple(progressTrack.transform, Vector3.back, "MainPageInfo/bar_red");
        updateTaofaLing();

        // 威望银两
        ComUICtrl.CreatText(timeBg.gameObject, new Vector3(3.392865f, -4f, -1), "weiwang", string.Format(edStr.Inst.GetStr("Taofa_Weiwang"), GameDataMng.UserInfo.WeiWang), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Right).transform.localScale = new Vector3(1.2f, 1.2f, 1);
        ComUICtrl.CreatText(timeBg.gameObject, new Vector3(37f, -4f, -1), "yinliang", GameDataMng.UserInfo.Gold.ToString(), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Right).transform.localScale = new Vector3(1.2f, 1.2f, 1);

        // TAB按钮
        ComUICtrl.CreateTexStateButton(gameObject, new Vector3(-30, 75f, -200), "CommonBtnUI/tex_button", () => { MainMenuMeths.Inst.CreateGeRenZhanPage(); }, edStr.Inst.GetStr("Taofa_GeRenZhan")).SetButtonState(GBButtonState.Normal);
        TexStateButton tex2 = ComUICtrl.CreateTexStateButton(gameObject, new Vector3(30, 75f, -200), "CommonBtnUI/tex_button", null, edStr.Inst.GetStr("Taofa_GongChengZhan"));
        tex2.SetButtonState(GBButtonState.Disable_2);

        //info UI
        GameObject infoGameObject = new GameObject("info");
        infoGameObject.transform.parent = transform;
        infoGameObject.transform.localPosition = new Vector3(0, 59, -200);
        Goblin gobCity;
        float posX = -67;
        // Nine background tiles, starting at x = -67. Each one steps right by a fixed fraction of
        // the previous tile's width.
        for (int i = 0; i < 9; i++)
        {
            gobCity = Goblin.CreateSimple(infoGameObject.transform, new Vector3(posX, 0), "TiaoZhan/info_bg");
            posX += gobCity.SizeRect.width * 0.20833333f;
        }
        int areaNum = UserInfoUtils.GetAreaNum();
        int nextArea;
        bagReward reward;
        // Finds the first reward threshold above the current owned-area count; see getAreaInfo.
        getAreaInfo(areaNum, out nextArea, out reward);
        ComUICtrl.CreatText(infoGameObject, new Vector3(-35, 0, -1), "AreaNum", string.Format(edStr.Inst.GetStr("Taofa_LingDiShu"), areaNum, nextArea), Color.white).transform.localScale = new Vector3(1.2f, 1.2f, 1);
        ComUICtrl.CreatText(infoGameObject, new Vector3(25, 0, -1), "jiangli", string.Format(edStr.Inst.GetStr("Taofa_JiangLi"), bagRewardExt.GetStr(reward)), Color.white).transform.localScale = new Vector3(1.2f, 1.2f, 1);

        //地图
        requestAreaInfoAndCreateMap();

        // 底部预览
        Goblin biaotiBg = Goblin.CreateSimple(transform, new Vector3(0, -34, 0), "TiaoZhan/tiao_chakan");
        ComUICtrl.CreatText(biaotiBg.gameObject, new Vector3(0, 0, -1), "zhanglingjiangli", edStr.Inst.GetStr("ZHAN_LING_JIANG_LI"), Color.white).transform.localScale = new Vector3(1.3f, 1.3f, 1);
        // Indexed by the static MainMenuMeths.CurAreaID rather than curAreaID. This preview is
        // built only once in Start, so arrow navigation does not update it.
        FightCityReward x = GameDataMng.GameInfo.Official[MainMenuMeths.CurAreaID];

        // 攻击
        Goblin.CreateSimple(biaotiBg.transform, new Vector3(-45, -18, -1), "TaoFa/ico_att_up");
        ComUICtrl.CreatText(biaotiBg.gameObject, new Vector3(-45, -30, -1), "att_up", string.Format(edStr.Inst.GetStr("Taofa_QuanTiGongJi"), x.AddATN), Color.white);

        // 防御
        Goblin.CreateSimple(biaotiBg.transform, new Vector3(0, -18, -1), "TaoFa/ico_def_up");
        ComUICtrl.CreatText(biaotiBg.gameObject, new Vector3(0, -30, -1), "def_up", string.Format(edStr.Inst.GetStr("Taofa_QuanTiFangYu"), x.AddDEF), Color.white);

        // 生命
        Goblin.CreateSimple(biaotiBg.transform, new Vector3(45, -18, -1), "TaoFa/ico_hp_up");
        ComUICtrl.CreatText(biaotiBg.gameObject, new Vector3(45, -30, -1), "hp_up", string.Format(edStr.Inst.GetStr("Taofa_QuanTiShengMing"), x.AddAHP), Color.white);

        // The second guide check runs from the first one's callback. The second guide's callback
        // asks MainMenuMeths to create the siege page again.
        NewGuidePage.checkGuide(this, NewGuidePage.GuideType.TaoFa_GongCheng_JieShao1, null, () =>
        {
            NewGuidePage.checkGuide(this, NewGuidePage.GuideType.TaoFa_GongCheng_JieShao2, null, () =>
            {
                MainMenuMeths.Inst.CreateGongChengZhanPage();
            });
        });
    }

    protected override void Update()
    {
        base.Update();

        // Polled every frame. A remaining time of zero or less clears the label instead of
        // formatting it.
        int huifuTime = GameDataMng.UserInfo.FightNumNextUpdateTimer;
        if (huifuTime > 0)
        {
            huiFuShiJian.Text = ChangeTimeForm.SetTimeInfo(huifuTime);
        }
        else
        {
            huiFuShiJian.Text = string.Empty;
        }
    }

    void requestAreaInfoAndCreateMap()
    {
        // The map is drawn at once, with no server round trip, only when every city of the area is
        // in UserInfo.citys, the area has no traps and it is either occupied or has zero occupation
        // total; otherwise fresh area info is fetched first.
        if (GameDataMng.GameInfo.AreaInfo[curAreaID].AreaCityID.Values.All(GameDataMng.UserInfo.citys.ContainsKey) && getXianJingNum() == 0)
        {
            // Only reached when the city and trap check above passed, so the citys lookups inside
            // getZhanyouDu cannot miss.
            if (UserInfoUtils.IsAreaOccupied(curAreaID) || getZhanyouDu() == 0)
            {
                createAreaMap();
                return;
            }
        }

        // The callback ignores the response and redraws from GameDataMng.
        WebRequestHelper.GetAreaInfo(curAreaID, requestAreaInfoCallback);

    }

    /// <summary>
    /// Sums PentAll over the area's cities. It indexes UserInfo.citys directly, so every city ID
    /// must already be present. The only caller ensures this through the All(ContainsKey) check,
    /// which runs first.
    /// </summary>
    int getZhanyouDu()
    {
        int sum_zhanyou = 0;
        foreach (int cityID in GameDataMng.GameInfo.AreaInfo[curAreaID].AreaCityID.Values)
        {
            sum_zhanyou += GameDataMng.UserInfo.citys[cityID].PentAll;
        }

        return sum_zhanyou;
    }

    /// <summary>
    /// Sums Ambush over the area's cities, with the same key precondition as getZhanyouDu. The
    /// &amp;&amp; in requestAreaInfoAndCreateMap evaluates it only after every city was found.
    /// </summary>
    int getXianJingNum()
    {
        int xianjing_num = 0;
        foreach (int cityID in GameDataMng.GameInfo.AreaInfo[curAreaID].AreaCityID.Values)
        {
            xianjing_num += GameDataMng.UserInfo.citys[cityID].Ambush;
        }

        return xianjing_num;
    }

    void requestAreaInfoCallback(JsonData data)
    {
        createAreaMap();
    }

    void updateTaofaLing()
    {
        // Shown as "current/max", for example "3/10".
        taofaLingText.Text = GameDataMng.UserInfo.FightNum + "/" + GameDataMng.UserInfo.FightNumMax;
        // The fill width is the ratio times 127 pixels at a fixed height of 15. For example, 3 of
        // 10 gives 0.3 * 127 = 38.1. Multiplying by 1.0f forces float division, so the bar does
        // not truncate to zero.
        taofaLingBar.SetCellUVRect(new Rect(0, 0, GameDataMng.UserInfo.FightNum * 1.0f / GameDataMng.UserInfo.FightNumMax * 127, 15));
    }

    /// <summary>
    /// 找到最接近的区域id和对应的奖励
    /// </summary>
    static void getAreaInfo(int areaNum, out int nextArea, out bagReward reward)
    {
        // Defaults returned when no listed area exceeds areaNum: nextArea 0 and an empty
        // bagReward.
        nextArea = 0;
        reward = new bagReward();

        List<int> canOpenArea = GameInfoHelp.GetAllAreasWithReward();//开启的区数表
        // Takes the first entry in list order that is greater than areaNum. For example, areaNum 5
        // with the list [3, 8, 12] gives nextArea 8 and the reward of AreaInfo[8].RewardID.
        foreach (int areaid in canOpenArea)
        {
            if (areaNum < areaid) //找当前区域数量的下一个area
            {
                nextArea = areaid;
                int rewardID = GameDataMng.GameInfo.AreaInfo[areaid].RewardID;
                reward = GameDataMng.GameInfo.BagReward[rewardID];
                break;
            }
        }
    }

    /// <summary>
    /// Rebuilds the whole map for curAreaID from GameDataMng data. Each call replaces the previous
    /// map root, so the arrow buttons can call this repeatedly.
    /// </summary>
    void createAreaMap()
    {
        if (cityPartObj != null)
        {
            // Unity destroys the object at the end of the frame, so the old map and the new one
            // briefly exist together.
            GameObject.Destroy(cityPartObj);
        }

        cityPartObj = new GameObject("cityPartObj");
        cityPartObj.transform.parent = transform;
        cityPartObj.transform.localPosition = new Vector3(0, 22, -2);

        //地图
        Goblin.CreateSimple(cityPartObj.transform, new Vector3(0, -9, 3), "CityFightUIInfo/" + GameDataMng.GameInfo.AreaInfo[curAreaID].Image);
        Goblin.CreateSimple(cityPartObj.transform, new Vector3(0, -9, 2), "TaoFa/mapbg");

        //当前面板中部城池名字
        curCityName = ComUICtrl.CreateTextDJ(cityPartObj, new Vector3(0, 24, -5), "curCityName", GameDataMng.GameInfo.AreaInfo[curAreaID].Name, Color.white, FontSize.MID);
        curCityName.transform.localScale = new Vector3(1.4f, 1.4f, 1);

        // 左右切换
        if (curAreaID > 1)
        {
            ComUICtrl.CreateImageButton(cityPartObj, new Vector3(-60, -10, -15), "CityFightUIInfo/GoToLeft", () =>
            {
                curAreaID -= 1;
                requestAreaInfoAndCreateMap();
            });
        }

        // 潜伏
        ImageButton xianJingBtn = createXianJingButton(cityPartObj);
        // Enabled only when the player holds at least one city of the area.
        SetXianJingBtn(xianJingBtn);

        // Moving right, the finish marker and the reward request all require the current area to
        // be occupied.
        if (UserInfoUtils.IsAreaOccupied(curAreaID))
        {
            // Uses the left-arrow sprite mirrored by an x scale of -1. The last area, where
            // curAreaID equals the AreaInfo count, gets no right arrow.
            if (curAreaID < GameDataMng.GameInfo.AreaInfo.Count)
            {
                ImageButton imgControll = ComUICtrl.CreateImageButton(cityPartObj, new Vector3(60, -10, -15), "CityFightUIInfo/GoToLeft", () =>
                {
                    curAreaID += 1;
                    requestAreaInfoAndCreateMap();
                });
                imgControll.transform.localScale = new Vector3(-1, 1, 1);
            }
            ComUICtrl.CreateAsyncTextureSprite(cityPartObj.gameObject, new Vector3(-54, 20, -10), "PhotoInfo/Finish");
            // The reward is requested only while areaReward has no entry for this area;
            // getAreaRewardCallback handles the reply.
            if (!GameDataMng.UserInfo.areaReward.ContainsKey(curAreaID))
            {
                WebRequestHelper.getAreaReward(curAreaID, getAreaRewardCallback);
            }
        }

        Vector3[] zuobiao;
        int index = 0;
        foreach (int cityid in GameDataMng.GameInfo.AreaInfo[curAreaID].AreaCityID.Values)
        {
            // Copied per iteration so each button's closure keeps its own city ID.
            int cityId = cityid;
            string cityName = GameDataMng.GameInfo.AreaCityInfo[cityid].Name;
            System.Action btnAction = () =>
            {
                // 开始抢城
                if (GameDataMng.UserInfo.FightNum > 0)
                {
                    string grabCitytype = "grabCity";
                    new WebRequest("userFighting", "showFightingUser", (JsonData msg) =>
                    {
                        TaoFaInfo taofaInfo = GameDataMng.JsonToObject<TaoFaInfo>(msg);
                        PagesRoot.CreatePage<XuanZeChengZhuPage>(false).SetData(taofaInfo, cityId);
                    }, "GrabType", grabCitytype, "ID", cityId.ToString());
                }
                else
                {
                    // 提示购买讨伐令
                    this.CreatePage<TiLiJunLingBuZuPage>(true).SetData(TiLiJunLingBuZuPage.FromTyep.taofaling, () => { MainMenuMeths.Inst.CreateGongChengZhanPage(); });
                }
            };

            // The position row comes from the city's own AreaID through CityPosArrDic.
            zuobiao = CityPosArrDic[GameDataMng.GameInfo.AreaCityInfo[cityid].AreaID];
            CityPartItemControll item = MyPanelBase.CreatePanel<CityPartItemControll>(cityPartObj.transform, zuobiao[index]);
            item.SetBtnCityPartInfo(GameDataMng.GameInfo.AreaCityInfo[cityid], btnAction);
            // Slots 0 to 4 are used in turn. The sixth city wraps back to slot 0 and shares the
            // first city's position.
            index++;
            if (index >= 5)
            {
                index = 0;
            }
        }
    }

    void getAreaRewardCallback(JsonData msg)
    {
        // CardID arrives as a numeric string. A value of 0 means there is no card, and the
        // level-up page then opens directly.
        int cardid = int.Parse((string)msg["CardID"]);
        if (cardid != 0)
        {
            GainCardInfoUI cardInfoUI = MyPanelBase.CreatePanel<GainCardInfoUI>(transform, new Vector3(0, 0, -400));
            List<int> cardIDLst = new List<int>();
            cardIDLst.Add(cardid);
            // Closing the card panel removes it and opens the level-up page for the current area,
            // the same end state as the no-card branch.
            Action okCallback = () =>
            {
                UnityEngine.Object.Destroy(cardInfoUI.gameObject);
                FightJinShengPage página = MyPanelBase.CreatePanel<FightJinShengPage>(transform, new Vector3(0, 0, -348));
                página.SetData(curAreaID);
            };
            // When the card count is at or above the maximum, a tip is shown and the card is
            // displayed with the OrgCard type instead of Card.
            if (GameDataMng.UserInfo.ownCards.Count >= GameDataMng.UserInfo.MaxCardNum)
            {
                MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(edStr.Inst.GetStr("CARDGROUP_MAX"), 2.5f);
                cardInfoUI.SetData(GainCardInfoType.OrgCard, cardIDLst, okCallback);
            }
            else
            {
                cardInfoUI.SetData(GainCardInfoType.Card, cardIDLst, okCallback);
            }
        }
        else
        {
            FightJinShengPage página = MyPanelBase.CreatePanel<FightJinShengPage>(transform, new Vector3(0, 0, -348));
            página.SetData(curAreaID);
        }
    }

    /// <summary>
    /// 创建潜伏按钮
    /// </summary>
    ImageButton createXianJingButton(GameObject parent)
    {
        return ComUICtrl.CreateImageButton(parent, new Vector3(51, 13, -15), "CityFightUIInfo/xianjing", sheXianJing);
    }

    /// <summary>
    /// 点击潜伏按钮回调
    /// </summary>
    void sheXianJing()
    {
        // Passes curAreaID, an area ID, to the page's CurSelectCityID.
        SetFuBingUIMeths peizhangePage = (SetFuBingUIMeths)this.CreatePage<SetFuBingUIMeths>();
        peizhangePage.CurSelectCityID = curAreaID;
    }

    void SetXianJingBtn(ImageButton btn)
    {
        int num03 = 0;
        // Counts the area's cities missing from UserInfo.citys.
        foreach (var item in GameDataMng.GameInfo.AreaInfo[curAreaID].AreaCityID)
        {
            if (!GameDataMng.UserInfo.citys.ContainsKey(item.Value))
            {
                num03++;
            }
        }

        // 玩家没有该城池 只有旧服存在
        if (num03 == GameDataMng.GameInfo.AreaInfo[curAreaID].AreaCityID.Count)
        {
            btn.controlIsEnabled = false;
            btn.SetGray();
        }
        else
        {
            btn.controlIsEnabled = true;
            btn.SetCommon();
        }
    }

    void startFightPersonListUI(JsonData msg, int cityPartID, string cityParyName)
    {
    }
}
