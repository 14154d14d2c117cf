/*
 * Builds the boss ranking page. The top bar holds arrows that switch groups, a "my rank" panel and
 * a button that flips between ranking lists and reward rules, and below it sits a scroll list.
 * BossRankPage.Start builds the top panel and then CreateNewPanel, which calls SelectList. In
 * ranking mode, tab clicks call SetTabState, which sends a web request; OnUpdateListInfo then
 * turns the reply into BossRankListItem rows, each given its BossRankItemInfo through setItemInfo.
 * Two shared fields, bossGroup (1 or 2) and indexRA (1 or 2), pick the title, the list content and
 * the request parameters.
 */
using System;
using System.Collections.Generic;
using LitJson;
using UnityEngine;

/// <summary>
/// One ranking row, filled from JSON in OnUpdateListInfo and read only by BossRankListItem.
/// </summary>
public class BossRankItemInfo
{
    public string ID;                     //ID
    public string NickName;               //昵称
    public int Level;                     //主角等级
    public int Soul;                      //士兵数
    public int Rank;                      //排名
    public int Intergral;                 //积分
    public int MainCardID;                //主卡ID
    /// <summary>
    /// VIP level, returned unchanged by BossRankListItem.Vip.
    /// </summary>
    public int Vip;
}

/// <summary>
/// A list row for one ranked player; Awake builds the fixed labels and the view button, and
/// updateCtrls writes the values from bossRankItemInfo into them.
/// </summary>
public class BossRankListItem : CardAndUserListItemBase
{
    #region 属性
    //等级左侧文字
    private SpriteText LevelValue;
    //排名左侧文字
    private SpriteText RankValue;
    //士兵人数
    private SpriteText BuDuiNum;
    //积分左侧文字
    private SpriteText IntergralText;

    //保存一个item的信息
    private BossRankItemInfo bossRankItemInfo;
    #endregion

    #region 重载
    //昵称
    protected override string Title
    {
        get
        {
            // Reads bossRankItemInfo, so setItemInfo must have run before the base class asks for
            // the title, or this throws NullReferenceException.
            return bossRankItemInfo.NickName;
        }
    }
    //允许为空
    protected override string Level
    {
        get
        {
            // Null leaves the base level slot empty; the level is drawn instead by the LevelValue
            // label in updateCtrls.
            return null;
        }
    }
    //卡牌
    protected override int DrawCardOrgId
    {
        get
        {
            return bossRankItemInfo.MainCardID;
        }
    }
    //排名左侧提示文字
    protected override string Rank
    {
        get
        {
            // Prefix and value are joined with two spaces, so rank 3 shows as the localized RANK
            // text, then ":  3".
            return edStr.Inst.GetStr("RANK") + ":  " + bossRankItemInfo.Rank;
        }
    }
    //Vip等级
    protected override int Vip
    {
        get
        {
            return bossRankItemInfo.Vip;
        }
    }
    #endregion

    #region //赋值（js字符序反序列化）
    public void setItemInfo(BossRankItemInfo bossRankItemInfo)
    {
        this.bossRankItemInfo = bossRankItemInfo;
        // If the row has not started yet, the labels from Awake may not exist, so the values are
        // only written by a later updateCtrls call.
        if (m_started)
            updateCtrls();
    }
    #endregion

    #region //控制开始
    /// <summary>
    /// Each stat is a pair of labels: a fixed title at TEXT_X and a value label Name_Value_Dis
    /// further right; the second column is shifted by Tex_X_Dis and the second row by Tex_Y_Dis.
    /// The view button at the end requests the player's data by bossRankItemInfo.ID, with
    /// LookPlayerInfo as the callback.
    /// </summary>
    protected override void Awake()
    {
        base.Awake();
        //等级
        ComUICtrl.CreatText(gameObject, new Vector3(TEXT_X, TEXT_Y, TEXT_Z), "LevelTitle", edStr.Inst.GetStr("DENG_JI") + ":", Color.white,
             FontSize.BIG, SpriteText.Anchor_Pos.Bot_Left, SpriteText.Alignment_Type.Left, 200, 0).transform.localScale = scale;
         // Only the value labels are kept in fields, because the title labels never change after
         // creation.
         LevelValue = ComUICtrl.CreatText(gameObject, new Vector3(TEXT_X + Name_Value_Dis, TEXT_Y, TEXT_Z), "LevelValue", string.Empty, Color.white,
            FontSize.BIG, SpriteText.Anchor_Pos.Bot_Left, SpriteText.Alignment_Type.Left, 200, 0);
        LevelValue.transform.localScale = scale;

        //士兵
        ComUICtrl.CreatText(gameObject, new Vector3(TEXT_X + Tex_X_Dis, TEXT_Y, TEXT_Z), "BuDuiTitle", edStr.Inst.GetStr("WEI_WANG") + ":", Color.white,
            FontSize.BIG, SpriteText.Anchor_Pos.Bot_Left, SpriteText.Alignment_Type.Left, 200, 0).transform.localScale = scale;
        // The value shown here is Soul, under the WEI_WANG title.
        BuDuiNum = ComUICtrl.CreatText(gameObject, new Vector3(TEXT_X + Tex_X_Dis + Name_Value_Dis, TEXT_Y, TEXT_Z), "BuDuiNum", string.Empty, Color.white,
            FontSize.BIG, SpriteText.Anchor_Pos.Bot_Left, SpriteText.Alignment_Type.Left, 200, 0);
        BuDuiNum.transform.localScale = scale;

        //积分
        ComUICtrl.CreatText(gameObject, new Vector3(TEXT_X, TEXT_Y + Tex_Y_Dis, TEXT_Z), "JiFenTitle", edStr.Inst.GetStr("JI_FEN") + ":", Color.white,
            FontSize.BIG, SpriteText.Anchor_Pos.Bot_Left, SpriteText.Alignment_Type.Left, 200, 0).transform.localScale = scale;
        IntergralText = ComUICtrl.CreatText(gameObject, new Vector3(TEXT_X + Name_Value_Dis, TEXT_Y + Tex_Y_Dis, TEXT_Z), "", string.Empty, Color.white,
            FontSize.BIG, SpriteText.Anchor_Pos.Bot_Left, SpriteText.Alignment_Type.Left, 200, 0);
        IntergralText.transform.localScale = scale;

        //观察按钮
        CreateRightButton(edStr.Inst.GetStr("CHA_KAN"), delegate { WebRequestHelper.ChaKanOtherPlayerInfo(bossRankItemInfo.ID, LookPlayerInfo); });
    }

    //赋值：等级，士兵，积分
    public override void updateCtrls()
    {
        base.updateCtrls();
        // Runs after base.updateCtrls, so this clear colour for cell (6, 0) applies on top of
        // whatever the base update set.
        m_MainGB.SetCellColor(Color.clear, 6, 0);
        createVipMarker();

        // The stored level is shown plus one: a Level of 9 is displayed as 10, and 0 as 1.
        LevelValue.Text = (bossRankItemInfo.Level + 1).ToString();
        BuDuiNum.Text = bossRankItemInfo.Soul.ToString();
        IntergralText.Text = bossRankItemInfo.Intergral.ToString();
    }
    #endregion

    #region //签名，等级，卡牌（js字符序反序列化）
    //查看用户信息
    void LookPlayerInfo(JsonData msg)
    {
        // Callback of the view button's request: the reply is turned into a LookPlayerInfoMsg, and
        // its result is passed to a LookPlayerInfoPage opened on the page that owns this row.
        LookPlayerInfoMsg lookPlayerInfoMsg = GameDataMng.JsonToObject<LookPlayerInfoMsg>(msg);

        LookPlayerInfoPage lookPlayerInfoPage = PageBase.getParentPage(gameObject).CreatePage<LookPlayerInfoPage>(false);
        //赋值页面
        lookPlayerInfoPage.lookPlayerInfoMsg = lookPlayerInfoMsg.result;
    }
    #endregion
}
/// <summary>
/// Page state is split in two: bossGroup chooses which group's ranks are requested and whether the
/// user's own rank is shown, and indexRA chooses ranking tabs (1) or reward rules (2). fenZuLevel
/// and fenZuRA have an empty slot 0, so both values must stay 1 or 2.
/// </summary>
public class BossRankPage : PageBase {
    #region 属性
    //每段假排名的数目
    private const int RANK_LIST_COUNT = 4;
    //常规排名每段排名的数目
    private const int RANK_LIST_LEN = 25;

    //切换组别的键
    private TexButton qieHuanBtn;
    //“我的排名：”
    private SpriteText paiMing;
    //Debug.Log使用
    private string rankInfoText;
    //主UI容器
    private GameObject PanelsRoot;
    //争霸排名下存放“我的排名”的obj
    private GameObject MyRankObj;
    //显示列表
    private UIScrollList scrollList;
    //标题
    private SpriteText title;
    //返回主菜单时执行的回调
    private Action toHomepanel;
    //根据组别显示相应文字
    private string[] fenZuLevel = new string[] { string.Empty, edStr.Inst.GetStr("XIN_BING_ZU") + string.Format(edStr.Inst.GetStr("XING_BING_ZU_DENG_JI"), GameDataMng.GameInfo.BossGroupLevel - 1), edStr.Inst.GetStr("LAO_BING_ZU") + string.Format(edStr.Inst.GetStr("LAO_BING_ZU_DENG_JI"), GameDataMng.GameInfo.BossGroupLevel) };
    //根据组别显示相应文字
    private string[] fenZuRA = new string[] { string.Empty, edStr.Inst.GetStr("PAI_MING_JIANG_LI"), edStr.Inst.GetStr("ZHAN_GONG_PAI_HANG") };
    //显示相应的标题
    private string[] fenZuTitle = new string[] { string.Empty, string.Empty, string.Empty, edStr.Inst.GetStr("RANK"), edStr.Inst.GetStr("PHOTO_CONDITION_REWARD") };

    //统一缩放
    private Vector3 scale = new Vector3(1.2f, 1.2f, 1);
    //用户所在组
    private int bossGroup = GameDataMng.UserInfo.BossGroup;
    //排名和奖励
    private int indexRA = 1;
    //图集相对路径
    private string mainPath = "TiaoZhan/";
    //排行榜的tab按钮
    private List<TexButton> TabButtons = new List<TexButton>();
    #endregion

    #region 重载
    //NO BACKGROUND
    public override int BG_Top_Y
    {
        // The page uses the main top edge as its background top.
        get {
            return MAIN_TOP;
        }
    }
    #endregion

    #region //控制开始
    /// <summary>
    /// Must run before Start: CreateMyInfo passes the value of toHomepanel to the return button
    /// when it builds it, so a later Init does not reach that button.
    /// </summary>
    public void Init(Action toHomepanel) {
        this.toHomepanel = toHomepanel;
    }
    //加主panel
    public override void Start() {
        // The top panel comes first because ChangeTopInfo, which the group switch calls later,
        // writes to title and paiMing.
        base.Start();
        //顶部信息panel
        CreateTopPanel();
        //排名列表
        CreateNewPanel();
    }
    #endregion

    #region //整体
    //创建列表panel
    private void CreateNewPanel() {
        //控制UI代码两两分离
        if (PanelsRoot) Destroy(PanelsRoot.gameObject);
        // Every list widget (tabs, white line, scroll list) hangs under this root, so destroying
        // the root clears the whole lower area in one step.
        PanelsRoot = new GameObject("PanelsRoot");
        PanelsRoot.transform.parent = this.transform;

        //创建列表
        SelectList();
    }
    //收到页面切换
    private void SelectFenZuLevel()
    {
        // Flips between groups 1 and 2; any other value goes to 1. The top info is redrawn for the
        // new group and the list is rebuilt, which in ranking mode requests tab 0 again with the
        // new bossGroup.
        bossGroup = (bossGroup == 1) ? 2 : 1;
        ChangeTopInfo();
        SelectList();
    }
    //切换列表
    private void SelectList() {
        // The old list is destroyed before a new one is made, so there is only one list to receive
        // rows.
        if (scrollList) Destroy(scrollList.gameObject);
        
        // Reward mode has no tabs, so its list starts higher (y 71). The ranking list starts at
        // 59.39687, the y of the white line under the tabs. The centre is (topY + botY) / 2 and
        // the height is topY - botY; if botY were -80, the reward list would be centred at -4.5
        // with a height of 151.
        if (indexRA == 2)
        {
            float topY = 71;
            float botY = BG_Botton_Y / UIManager.ScreenPos2LocalPos;
            scrollList = CreatScrolList(PanelsRoot.gameObject, new Vector3(0, (topY + botY) / 2), "list", new Vector2(135, topY - botY), true, UIScrollList.ORIENTATION.VERTICAL, 2);

            CreateRewardList();
        }
        else
        {
            float topY = 59.39687f;
            float botY = BG_Botton_Y / UIManager.ScreenPos2LocalPos;
            scrollList = CreatScrolList(PanelsRoot.gameObject, new Vector3(0, (topY + botY) / 2), "list", new Vector2(135, topY - botY), true, UIScrollList.ORIENTATION.VERTICAL, 2);

            // Tabs are built once per PanelsRoot; a group switch keeps the existing tabs, and
            // QieHuanFenZu empties TabButtons before the root is rebuilt.
            if (TabButtons.Count == 0)
            {
                CreateRankTabs();
            }

            // Selecting tab 0 also sends the first rank request.
            SetTabState(0);
        }
    }
    #endregion

    #region //上部信息
    private void CreateTopPanel()
    {
        float z = -223f;
        var bg = Goblin.CreateSimple(transform, new Vector3(0f, 94.83272f, z), mainPath + "tiao_1", null, GBE_Anchor.Mid_Center);
        // fenZuLevel is indexed by bossGroup and fenZuTitle by indexRA; a bossGroup outside 0 to 2
        // would throw IndexOutOfRangeException here.
        title = ComUICtrl.CreatText(bg.gameObject, new Vector3(0, 0.3657532f, -1), "Title", fenZuLevel[bossGroup] + fenZuTitle[indexRA], Color.white,
            FontSize.BIG, SpriteText.Anchor_Pos.Mid_Center, SpriteText.Alignment_Type.Left, 100, 0);
        title.transform.localScale = new Vector3(1.3f, 1.3f, 1);

        //竞技场切换
        ComUICtrl.CreateImageButton(bg.gameObject, new Vector3(-28.2587f, 0, -1), mainPath + "jiantou", SelectFenZuLevel).transform.Rotate(0, 0, 180);
        // Both arrows call SelectFenZuLevel; because there are only two groups, either arrow
        // simply toggles.
        ComUICtrl.CreateImageButton(bg.gameObject, new Vector3(28.2587f, 0, -1), mainPath + "jiantou", SelectFenZuLevel);

        //竞技场排名信息
        CreateMyInfo(new Vector3(0f, 80f, z));
    }
    //我的排名panel
    private void CreateMyInfo(Vector3 pos) {
        // Builds the "my rank" strip with the rank label, the refresh time label, the return
        // button (toHomepanel) and the mode button labelled fenZuRA[indexRA]. It ends with
        // ChangeTopInfo, which needs paiMing and title to exist already.
        GameObject MyInfoObj = new GameObject("MyInfoObj");
        MyInfoObj.transform.parent = transform;
        MyInfoObj.transform.localPosition = pos;

        //返回键的背景
        Goblin msgBG = Goblin.CreateSimple(MyInfoObj.transform, new Vector3(-36.86546f, 0), mainPath + "msg_short", null, GBE_Anchor.Mid_Center);
        Vector3 textScale = new Vector3(1.24f, 1.24f, 1);

        //名次
        paiMing = ComUICtrl.CreatText(msgBG.gameObject, new Vector3(-21.68674f, 3.4f, -1), "PaiMing",
            edStr.Inst.GetStr("WODE_PAIMING"), Color.white,
            FontSize.MID, SpriteText.Anchor_Pos.Bot_Left, SpriteText.Alignment_Type.Left, 100, 0);
        paiMing.transform.localScale = textScale;
        //刷新时间
        ComUICtrl.CreatText(msgBG.gameObject, new Vector3(-21.68674f, -3.4f, -1), "ShuaXinShiJian", edStr.Inst.GetStr("SEASON_REFRESH_TIME"), Color.white,
            FontSize.BIG, SpriteText.Anchor_Pos.Bot_Left, SpriteText.Alignment_Type.Left, 100, 0).transform.localScale = textScale;
        //回主菜单
        var btn1 = ComUICtrl.CreateTexButton(MyInfoObj, new Vector3(47.3f, 0), toHomepanel, edStr.Inst.GetStr("FAN_HUI"), "CommonBtnUI/tex_button");

        //“阵营”切换的按钮
        qieHuanBtn = ComUICtrl.CreateTexButton(MyInfoObj, new Vector3(10.41494f, 0), QieHuanFenZu, fenZuRA[indexRA], "CommonBtnUI/tex_button");
        //处理“我的排名”
        ChangeTopInfo();
    }
    //修改顶部信息
    private void ChangeTopInfo()
    {
        // CreateObj first destroys any object already named MyRankObj, so each call replaces the
        // previous rank display instead of stacking another one.
        MyRankObj = CreateObj(paiMing.gameObject, "MyRankObj", new Vector3(22.51157f, 0));

        // The real rank is shown only while the group being viewed is the user's own group; any
        // other group shows the NOTHING text.
        if (bossGroup == GameDataMng.UserInfo.BossGroup)
        {
            NumberSprite num = ComUICtrl.CreateNumSprite(MyRankObj, new Vector3(0, -0.3446045f, 0), "ImageNum/TiaoZhan", 32, NumberSprite.Align.Left);
            num.transform.localScale = new Vector3(0.6176446f, 0.6176446f, 1);
            // The number sprite takes a string, so the rank is converted with ToString before it
            // is set.
            num.SetNumber(GameDataMng.UserInfo.BossRank.ToString());
        }
        else
        {
            ComUICtrl.CreatText(MyRankObj, new Vector3(-3, 0), "MyRank", edStr.Inst.GetStr("NOTHING"), Color.white,
                FontSize.BIG, SpriteText.Anchor_Pos.Bot_Left, SpriteText.Alignment_Type.Left, 100, 0).transform.localScale = scale;
        }

        // Refreshes the title so that it matches the current bossGroup and indexRA.
        title.Text = fenZuLevel[bossGroup] + fenZuTitle[indexRA];
    }
    //切换“阵营”按钮的功能
    private void QieHuanFenZu()
    {
        // Toggles between ranking (1) and rewards (2) and relabels the button. TabButtons is
        // emptied because CreateNewPanel destroys the root that holds the old tab buttons, and
        // SelectList would otherwise skip building new ones.
        indexRA = (indexRA == 1) ? 2 : 1;
        qieHuanBtn.Text = fenZuRA[indexRA];
        //清空TabButtons
        TabButtons.Clear();
        //重建UI
        CreateNewPanel();
        //刷新顶部信息
        ChangeTopInfo();
    }
    #endregion

    #region //排行榜页面
    //排行榜的tab着色
    private void CreateRankTabs()
    {
        // Four tabs in one row at y 64, spaced 33 apart starting at x -50, which puts them at -50,
        // -17, 16 and 49.
        float h = 64f;
        float z = -225f;
        for (int i = 0; i < RANK_LIST_COUNT; i++)
        {
            // A for loop has only one i for all its passes, so each delegate needs its own copy;
            // without it every tab would call SetTabState(4).
            int index = i;
            TabButtons.Add(ComUICtrl.CreateTexButton(PanelsRoot, new Vector3(-50 + 33 * i, h, z),
                delegate { SetTabState(index); }, "paihang_" + index, "CommonBtnUI/botton_tab"));
        }
        //白线
        Goblin.CreateSimple(PanelsRoot.transform, new Vector3(0, 59.39687f, z - 1), "CommonBtnUI/bg_xian", null, GBE_Anchor.Mid_Center);
    }
    //设置页面
    private void SetTabState(int index)
    {
        // Grays every tab, highlights the chosen one, then sends the request; index must be below
        // TabButtons.Count (0 to 3), and the reply is drawn by OnUpdateListInfo.
        foreach (var button in TabButtons)
        {
            button.SetGray();
        }
        TabButtons[index].SetCommon();


        WebRequestHelper.ApplyBossRankInfo(index, 2, bossGroup, OnUpdateListInfo);
    }
    #endregion

    #region //奖励规则
    //创建奖励列表
    private void CreateRewardList()
    {
        // Only the reward group whose key is the user's own BossGroup is listed, whatever group
        // the top bar is showing. cnt % 2 alternates the header backgrounds, so the 1st, 3rd and
        // later headers use tiao_0 and the 2nd and 4th use tiao_1.
        foreach (var rewardGroup in GameDataMng.GameInfo.BossRankReward)
        {
            if (rewardGroup.Key == GameDataMng.UserInfo.BossGroup)
            {
                int cnt = 0;
                foreach (KeyValuePair<int, BossSeasionReward> rank in rewardGroup.Value)
                {
                    AddOneGroupReward(rank.Value, cnt % 2);
                    cnt++;
                }
            }
        }
    }
    //第一条信息
    private void AddBarItem(string texName, string text)
    {
        // Header row: an image button built with no click action, wrapped in a list container and
        // added to the scroll list.
        GameObject go = ComUICtrl.CreateComponent<UIListItemContainer>(transform).gameObject;
        ImageButton btn = ComUICtrl.CreateImageButton(go, Vector3.zero, texName, null, text);
        btn.transform.localScale = scale;
        scrollList.AddItem(go);
    }
    //添加一条文字信息
    private void AddTextItem(string text)
    {
        GameObject go = ComUICtrl.CreateComponent<UIListItemContainer>(transform).gameObject;
        // The text is placed 63 units left of the row centre with a width of 125.
        ComUICtrl.CreatText(go, Vector3.left * 63, "text", text, Color.yellow,
            FontSize.MID, SpriteText.Anchor_Pos.Bot_Left, SpriteText.Alignment_Type.Left, 125, 0);

        scrollList.AddItem(go);
    }
    //添加一组
    private void AddOneGroupReward(BossSeasionReward info, int cnt)
    {
        //组别
        AddBarItem(mainPath + "tiao_" + cnt, info.Name);
        //奖励信息
        bagReward rewardInfo = info.Reward;
        //卡牌
        if (rewardInfo.Card != null)
            foreach (var item in rewardInfo.Card)
            {
                // Rows for one reward appear in this order: header, one row per card, one per
                // item, then gold and yuanbao. Null card or item collections and zero amounts add
                // no row.
                AddOneCardInfo(item.Key, item.Value);
            }
        //道具
        if (rewardInfo.Item != null)
            foreach (var item in rewardInfo.Item)
            {
                // The item id is looked up in the item table to get its icon name and display
                // name.
                OneItemInfo itemInfo = GameDataMng.GameInfo.Item[item.Key];
                AddOneItemInfo("DaoJu/" + itemInfo.Image, itemInfo.Name, item.Value);
            }
        //金币
        if (rewardInfo.Gold != 0)
            AddOneItemInfo("DaoJu/TongQian", edStr.Inst.GetStr("TONG_QIAN"), rewardInfo.Gold);
        //元宝
        if (rewardInfo.YuanBao != 0)
            AddOneItemInfo("DaoJu/YuanBao", edStr.Inst.GetStr("YUAN_BAO"), rewardInfo.YuanBao);
    }
    //添加一条道具信息
    private void AddOneItemInfo(string texName, string itemName, int num)
    {
        GameObject go = ComUICtrl.CreateComponent<UIListItemContainer>(transform).gameObject;
        // The background is squashed to 60% height so that it fits a list row.
        Goblin praiseBG = Goblin.Create(go.transform, "TiaoZhan/SeasionTextBG", Vector3.forward, gbd_TiaoZhan.SouYeItem);
        praiseBG.transform.localScale = new Vector3(1, 0.6f, 1);
        // The icon is loaded asynchronously, so it may show up after the row has been added.
        ComUICtrl.CreateAsyncTextureSprite(go, new Vector3(-40f, 0f, -1f), texName);
        //道具名称
        ComUICtrl.CreatText(go.gameObject, new Vector3(5.216323f, 0f, -1), "text", itemName + " X " + num, Color.yellow,
            FontSize.MID, SpriteText.Anchor_Pos.Bot_Left, SpriteText.Alignment_Type.Left, 100, 0).transform.localScale = scale;

        // The row label is the name, then " X ", then the count, for example a name followed by "
        // X 5".
        scrollList.AddItem(go);
    }
    //添加一条卡牌信息
    private void AddOneCardInfo(int cardOrgID, int num)
    {
        var card = ComUICtrl.CreateComponent<BossRewardCard>(transform);
        // The reward card is shown with its maximum-level info for that original card id.
        OneCardInfo itemInfo = GameInfoHelp.getMaxLevelOneCardInfo(GameDataMng.GameInfo.CardAllInfo[cardOrgID]);
        card.SetCardIDInfo(itemInfo, true);
        NumberSprite itemNum = ComUICtrl.CreateNumSprite(card.gameObject, new Vector3(-15f, 0, -15f), "ImageNum/LevelNum", 35, NumberSprite.Align.Left);
        // The count is drawn as a number sprite with an "x" prefix, for example x2.
        itemNum.SetNumber("x" + num);

        scrollList.AddItem(card);
    }
    #endregion

    #region //租用排名（js字符序反序列化）
    //获得信息
    private void OnUpdateListInfo(JsonData msg) {
        // The reply becomes a dictionary of rows; the list is emptied first, so an earlier reply's
        // rows do not remain. Rows are added in the dictionary's enumeration order, and the key
        // itself is not used.
        Dictionary<int, BossRankItemInfo> rankInfo = GameDataMng.JsonToObject<Dictionary<int, BossRankItemInfo>>(msg);
        //开始赋值
        scrollList.ClearList(true);

        foreach (var item in rankInfo)
        {
            var card = ComUICtrl.CreateComponent<BossRankListItem>(transform);
            // Info is set before the row is added, so updateCtrls can draw it once the row starts.
            card.setItemInfo(item.Value);
            scrollList.AddItem(card);
        }
    }
    #endregion
    
    //创建添加一个节点
    private GameObject CreateObj(GameObject parent, string name, Vector3 pos) {
        // GameObject.Find searches the whole scene for an active object with this name, and
        // Destroy only takes effect at the end of the frame, so the old and new objects exist
        // together until then.
        GameObject obj = GameObject.Find(name);
        if (obj != null)
        {
            GameObject.Destroy(obj);
        }
        // The new object is parented and positioned through an object initializer on its
        // transform.
        return new GameObject(name) { transform = { parent = parent.transform, localPosition = pos } };
    }
}
