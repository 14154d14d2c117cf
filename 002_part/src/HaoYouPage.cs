/*
 * Runs a Unity page with four tab buttons that swap one shared scroll list between a friends list,
 * a waiting list, an invite and search view, and a HaoYouGuanLi view with bulk delete and a paid
 * bulk action. Each tab button calls a DoCreat method that routes through setButtonsState, which
 * highlights the tab, records it in btnTtype and starts a server request whose callback clears
 * scrollList and refills it. Callbacks read shared data from GameDataMng.UserInfo and from the
 * page's own fields. Start must create scrollList before opening the first tab, because every
 * callback writes into it.
 */
using System;
using System.Collections.Generic;
using LitJson;
using UnityEngine;

//好友页面
public class HaoYouPage : PageBase
{
    /// <summary>
    /// The underlying int values double as loop indices in setButtonsState, so they must stay
    /// contiguous from 0, and every value must have an entry in BtnArr.
    /// </summary>
    enum HaoYouBUTTON_ID : int
    {
        MyFriendBtn = 0,            //我的好友页面按钮
        WaitingProcessBtn,        //好友申请相关页面按钮
        InviteFriendBtn,          //检索好友页面按钮
        HaoYouGuanLi,
    }

    /// <summary>
    /// Returns MAIN_TOP from the base class as this page's top background offset.
    /// </summary>
    public override int BG_Top_Y
    {
        get
        {
            return MAIN_TOP;
        }
    }

    /// <summary>
    /// Holds the four tab buttons keyed by tab id; CreatPanelButtons fills it once in Start.
    /// </summary>
    Dictionary<HaoYouBUTTON_ID, StateButton> BtnArr = new Dictionary<HaoYouBUTTON_ID, StateButton>();

    ImageButton ClearBtn;
    /// <summary>
    /// Holds the text that a newly built search field shows; it starts as the nickname prompt
    /// string and, after each search, holds the last searched text.
    /// </summary>
    string inputString = edStr.Inst.GetStr("QING_SHU_RU_NICKNAME");
    /// <summary>
    /// Set once clearTips has emptied the field for the current field instance; reset to false
    /// whenever the field is rebuilt or the prompt is restored.
    /// </summary>
    bool isOnce;
    UIScrollList scrollList;
    UITextField theTextField;
    /// <summary>
    /// posY is the base height for the layout, viewArea_Y is the scroll list height, and
    /// distancePosY shifts both down. distancePosY is never assigned here, so it stays 0.
    /// </summary>
    float posY = 88f;
    float viewArea_Y = 164.5f;
    float distancePosY;

    /// <summary>
    /// Scratch list reused by both friend-list builders to sort the friends dictionary's values; it
    /// is cleared before each use.
    /// </summary>
    List<FriendInfo> friendsListTemp = new List<FriendInfo>();
    /// <summary>
    /// Rows for the invite view, filled either by the recommendation request or by a name search;
    /// InviteFriendList renders whatever it holds.
    /// </summary>
    public Dictionary<int, FriendsInviteInfo> showRecommendFriends = new Dictionary<int, FriendsInviteInfo>();

    HaoYouBUTTON_ID btnTtype;

    /// <summary>
    /// Proxies for the rows currently shown in the HaoYouGuanLi view, read by the delete dialog and
    /// delete request to find selected rows.
    /// </summary>
    List<HaoYouGuanLiListItemProxy> haoYouGuanLiList = new List<HaoYouGuanLiListItemProxy>();
    /// <summary>
    /// Set by the creator before Start runs to open the invite tab instead of the default choice.
    /// </summary>
    public bool startForInvite = false;

    public HaoYouPage()
        : base()
    {

    }

    public override void Start()
    {
        base.Start();

        CreatBg();

        CreatPanelButtons();

        //必须先创建ScrollList, 最好是tip先创建
        scrollList = CreatScrolList(new Vector3(0f, posY - 5.32f - distancePosY / 2f - viewArea_Y / 2f, 0f), "list",
                             new Vector2(140f, viewArea_Y - distancePosY), true, UIScrollList.ORIENTATION.VERTICAL, 0f);
        ComUICtrl.CreatGongGao(gameObject, new Vector3(0f, 96.63956f, 0f));

        // The first tab chosen is invite if startForInvite is set, else the waiting list when
        // MsgInvite is positive, else the friends list.
        if (startForInvite)
        {
            DoCreatInviteFriendList();
        }
        else if (GameDataMng.UserInfo.MsgInvite > 0)
        {
            DoCreatWaitingProcessList();
        }
        else
        {
            DoCreatMyFriendList();
        }
    }

    //创建底板
    void CreatBg()
    {
        // The background's y of 88 - 39.66 - distancePosY follows the same posY base as the tabs
        // and the list.
        Goblin.Create(transform, "CommonBg/lvbg", new Vector3(0f, posY - 39.66f - distancePosY, 7f), gbd_CommonBg.chose_BG);
    }

    //创建四个按钮
    void CreatPanelButtons()
    {
        // Buttons sit in one row at x -50, -17, 16 and 49 with z -200; each button's click handler
        // is the DoCreat method for its tab.
        BtnArr[HaoYouBUTTON_ID.MyFriendBtn] = ComUICtrl.CreateStateButton(gameObject, new Vector3(-50f, posY - distancePosY, -200f),
                                               "CommonBtnUI/ChoseBtn", DoCreatMyFriendList, edStr.Inst.GetStr("WO_DE_HAO_YOU"));
        BtnArr[HaoYouBUTTON_ID.HaoYouGuanLi] = ComUICtrl.CreateStateButton(gameObject, new Vector3(-17f, posY - distancePosY, -200f),
                                               "CommonBtnUI/ChoseBtn", DoCreateHaoYouGuanLiList, edStr.Inst.GetStr("HaoyouGuanli"));
        BtnArr[HaoYouBUTTON_ID.WaitingProcessBtn] = ComUICtrl.CreateStateButton(gameObject, new Vector3(16f, posY - distancePosY, -200f),
                                                   "CommonBtnUI/ChoseBtn", DoCreatWaitingProcessList, edStr.Inst.GetStr("DAI_CHU_LI"));
        BtnArr[HaoYouBUTTON_ID.InviteFriendBtn] = ComUICtrl.CreateStateButton(gameObject, new Vector3(49f, posY - distancePosY, -200f),
                                                 "CommonBtnUI/ChoseBtn", DoCreatInviteFriendList, edStr.Inst.GetStr("YAO_QING_HAO_YOU"));
    }

    void DoCreatMyFriendList()
    {
        setButtonsState(HaoYouBUTTON_ID.MyFriendBtn);
    }

    void DoCreatWaitingProcessList()
    {
        setButtonsState(HaoYouBUTTON_ID.WaitingProcessBtn);
    }

    void DoCreatInviteFriendList()
    {
        // When friendsList has not been loaded yet, the tab switch is deferred until the
        // userFriendsList request answers; the callback ignores its message and only switches
        // tabs.
        if (GameDataMng.UserInfo.friendsList == null)
        {
            new WebRequest("userFriends", "userFriendsList", delegate (JsonData msg)
            {
                setButtonsState(HaoYouBUTTON_ID.InviteFriendBtn);
            }, new string[] { "getFriendsListData", string.Empty });
        }
        else
        {
            setButtonsState(HaoYouBUTTON_ID.InviteFriendBtn);
        }
    }

    void DoCreateHaoYouGuanLiList()
    {
        setButtonsState(HaoYouBUTTON_ID.HaoYouGuanLi);
    }

    //创建好友列表----------------------------------------
    void CreateMyFriendList()
    {
        // FriendsListCallBack runs when the helper's request completes and rebuilds the list from
        // GameDataMng.UserInfo.friendsList.
        WebRequestHelper.CreateFriendList(FriendsListCallBack);
    }

    void FriendsListCallBack(JsonData msg)
    {
        scrollList.ClearList();
        // Rows are rebuilt from scratch: clear, add the tip text, add a count title such as
        // "12/50" from friendsList.Count and getMaxFriendNum, then add the friend rows.
        ComUICtrl.CreatListTiShiText(gameObject, edStr.Inst.GetStr("WO_DE_HAO_YOU_TIP"), scrollList, 0f);

        int maxFriendsNum = UserInfoUtils.getMaxFriendNum();
        ComUICtrl.CreatListBiaoTiText(gameObject, edStr.Inst.GetStr("HAO_YOU_SHU") + " "
                                       + GameDataMng.UserInfo.friendsList.Count + "/" + maxFriendsNum, scrollList);

        if (GameDataMng.UserInfo.friendsList.Count > 0)
        {
            friendsListTemp.Clear();
            foreach (KeyValuePair<int, FriendInfo> kv in GameDataMng.UserInfo.friendsList)
            {
                friendsListTemp.Add(kv.Value);
            }

            //降序排列，亲密度高的排前面
            friendsListTemp.Sort(delegate (FriendInfo x, FriendInfo y)
            {
                return -Comparer<int>.Default.Compare(x.Intimacy, y.Intimacy);
            });

            int i = 0;
            // posIndex is the scroll position where the first friend row will land, after the tip
            // and title rows already added.
            int posIndex = scrollList.Count;
            int up;
            // Six shared slots passed by ref: rows whose positions differ by six share a slot, for
            // example rows 0, 6 and 12 all get ItemFriendArr[0].
            IUIListObject[] ItemFriendArr = new IUIListObject[6];
            foreach (FriendInfo info in friendsListTemp)
            {
                MyFriendItemForHaoYouPage proxyMyFriend = MyFriendItemForHaoYouPage.CreateItem(info, DoCreatMyFriendList,
                    LookPlayerInfo, QieCuo, CreatMyFrindItemTipWin, ref ItemFriendArr[i % 6]);
                if (i < 6)
                {
                    // Only the first six proxies get an Index, taken from scrollList.Count just
                    // before they are added, which equals their own position in the list.
                    proxyMyFriend.GetImplement().Index = scrollList.Count;//缩减创建
                }
                scrollList.AddProxyItem(proxyMyFriend);
                i++;
            }

            i = posIndex; up = posIndex + 6;
            // Links the first six friend rows, or fewer if the list is shorter; for example with
            // posIndex 2, rows 2 through 7 are linked.
            for (; i < up && i < scrollList.Count; ++i)
            {
                MyFriendItemForHaoYouPage obj = (MyFriendItemForHaoYouPage)scrollList.GetItem(i);
                if (obj != null)
                {
                    obj.LinktoImp();
                }
            }

            scrollList.ScrollListTo(0f);
        }
        else
        {
            // With no friends, the empty tip carries a button that jumps to the invite tab.
            ComUICtrl.CreatListNoItemTip(edStr.Inst.GetStr("HAO_YOU_NOITEM"), scrollList, 0f, true, edStr.Inst.GetStr("YAO_QING_HAO_YOU"),
                                         DoCreatInviteFriendList);
        }
    }


    /// <summary>
    /// Opens a player info page from the server response; its FriendDeleteCallBackUpdate reloads
    /// the friends list, whichever tab opened it.
    /// </summary>
    void LookPlayerInfo(JsonData msg)
    {
        LookPlayerInfoMsg baseMsg = GameDataMng.JsonToObject<LookPlayerInfoMsg>(msg);
        LookPlayerInfoPage page = CreatePage<LookPlayerInfoPage>();
        page.lookPlayerInfoMsg = baseMsg.result;
        page.FriendDeleteCallBackUpdate = CreateMyFriendList;
    }

    //发起挑战
    void QieCuo(JsonData msg)
    {
        // Turns the response into BattleInfo and opens a BattlePage tagged as WanJiaQieCuo.
        BattleInfo battleInfo = GameDataMng.JsonToObject<BattleInfo>(msg);
        BattlePage page = CreatePage<BattlePage>();
        page.init(battleInfo, null, FightFromType.WanJiaQieCuo);
    }

    void CreatMyFrindItemTipWin(MyFriendItemTip tip)
    {
        // Opens a tip window showing the name, guanXi, youQingDian and color carried by the tapped
        // row's tip.
        MyFriendItemTipWin item = CreatePage<MyFriendItemTipWin>();
        item.SetData(tip.NickName, tip.guanXi, tip.youQingDian, tip.theColor);
    }

    //等待处理------------------------------------------
    void CreateWaitingProcessList()
    {
        // Loads the waiting list with the getFriendsDynamicData parameter; FriendWaitingCallBack
        // builds the rows from UserInfo.friendsWaitingList.
        new WebRequest("userFriends", "friendsWaitingList", FriendWaitingCallBack, new string[] { "getFriendsDynamicData", string.Empty });
    }

    void FriendWaitingCallBack(JsonData msg)
    {
        scrollList.ClearList();

        // Each waiting entry gets a MyFriendItemForWaiting row whose refresh action reopens this
        // tab.
        if (GameDataMng.UserInfo.friendsWaitingList.Count > 0 && GameDataMng.UserInfo.friendsWaitingList.Count > 0)
        {
            foreach (KeyValuePair<int, FriendsInviteInfo> kv in GameDataMng.UserInfo.friendsWaitingList)
            {
                MyFriendItemForWaiting item = ComUICtrl.CreateComponent<MyFriendItemForWaiting>(transform, Vector3.zero);
                item.SetItemData(kv.Value, DoCreatWaitingProcessList, LookPlayerInfo);
                scrollList.AddItem(item);
            }
        }
        else
        {
            ComUICtrl.CreatListNoItemTip(edStr.Inst.GetStr("DENG_DAI_CHU_LI"), scrollList, 0f, false, " ", null);
        }
    }

    //创建邀请的人列表--------------------------
    void CreateInviteFriendList()
    {
        // Clears old recommendations before the request, so the list is empty if InviteFriendList
        // runs before the reply arrives.
        if (showRecommendFriends != null)
        {
            showRecommendFriends.Clear();
        }

        WebRequestHelper.GetInviteFriendList(FriendInviteCallBack);
    }

    void FriendInviteCallBack(JsonData msg)
    {
        // Replaces the dictionary with the UserList field of the response, then redraws the invite
        // view.
        showRecommendFriends = GameDataMng.JsonToObject<Dictionary<int, FriendsInviteInfo>>(msg["UserList"]);
        InviteFriendList();
    }

    bool isFocus(UITextField theTextFieldTemp)
    {
        if (UIManager.instance.FocusObject == theTextFieldTemp)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    //邀请朋友列表
    void InviteFriendList()
    {
        // Row 0 is a header container holding the refresh button, the search field, the clear
        // button and the find button; result rows follow it.
        scrollList.ClearList();

        UIListItemContainer container = ComUICtrl.CreateComponent<UIListItemContainer>(transform, new Vector3(0f, 0f, 0f));
        ComUICtrl.CreatBlackBg(container.gameObject, Vector3.zero, 20f, 4.25f, 0f, false);

        ImageButton guiXinBtn = ComUICtrl.CreateImageButton(container.gameObject, new Vector3(-40f, 0f, -205f),
                      "CommonBtnUI/botton",
                                            InviteUpdate, edStr.Inst.GetStr("SHUA_XIN_LIE_BIAO"), SpriteText.Anchor_Pos.Middle_Center,
                               SpriteText.Alignment_Type.Center);

        ClearBtn = ComUICtrl.CreateImageButton(container.gameObject, new Vector3(34f, 0f, -8f),
                      "CommonBtnUI/x",
                                            ClearTheTextField, string.Empty, SpriteText.Anchor_Pos.Middle_Center,
                               SpriteText.Alignment_Type.Center);

        ImageButton findBtn = ComUICtrl.CreateImageButton(container.gameObject, new Vector3(50f, 0f, -5f),
                      "HaoYou/sousuokuang_botton",
                                            DoFindFriendBtn, string.Empty, SpriteText.Anchor_Pos.Middle_Center,
                               SpriteText.Alignment_Type.Center);
        findBtn.transform.localScale = new Vector3(1.5f, 1.5f, 1f);

        container.AddChild(guiXinBtn.gameObject);
        // The new field starts with inputString, so after a search it shows the searched name;
        // isOnce is reset so the first focus on this field can clear it.
        theTextField = ComUICtrl.CreatUITextField(container.gameObject, new Vector3(15f, 0f, -5f), "TextFieldObj");
        theTextField.AddFocusDelegate(clearTips);
        theTextField.Text = inputString;
        isOnce = false;
        container.AddChild(theTextField.gameObject);
        container.AddChild(ClearBtn.gameObject);
        container.AddChild(findBtn.gameObject);

        scrollList.AddItem(container.gameObject);

        // When the dictionary is missing or empty, only the no-item tip follows the header.
        if (showRecommendFriends != null && showRecommendFriends.Count > 0)
        {
            foreach (KeyValuePair<int, FriendsInviteInfo> kv in showRecommendFriends)
            {
                MyFriendItemForInvite item = ComUICtrl.CreateComponent<MyFriendItemForInvite>(transform, Vector3.zero);
                item.SetPlayerInfo(kv.Value, LookPlayerInfo);
                scrollList.AddItem(item);
            }
        }
        else
        {
            ComUICtrl.CreatListNoItemTip(edStr.Inst.GetStr("YAO_QING_HAO_YOU_NOITEM"), scrollList, 0f, false,
                                       " ", null);
        }
    }

    /// <summary>
    /// The refresh button goes through DoCreatInviteFriendList, which reselects the tab and
    /// requests the recommendation list again.
    /// </summary>
    void InviteUpdate()
    {
        DoCreatInviteFriendList();
    }

    /// <summary>
    /// Builds a search field from the LoadingTextField/TextFieldObj resource with the same
    /// position, text and focus handler as the one in InviteFriendList, and stores it in
    /// theTextField.
    /// </summary>
    GameObject CreatTextField(GameObject parent)
    {
        UnityEngine.Object theTextFieldObj = Resources.Load("LoadingTextField/TextFieldObj");
        GameObject tx = UnityEngine.Object.Instantiate(theTextFieldObj) as GameObject;

        tx.transform.parent = parent.transform;
        tx.transform.localPosition = new Vector3(15f, 0f, -5f);
        tx.transform.localRotation = Quaternion.identity;
        tx.transform.localScale = Vector3.one;

        theTextField = tx.GetComponent<UITextField>();
        theTextField.Text = inputString;
        theTextField.spriteText.anchor = SpriteText.Anchor_Pos.Middle_Left;
        theTextField.spriteText.transform.localPosition = new Vector3(-22f, 0.1f);
        theTextField.AddFocusDelegate(clearTips);
        isOnce = false;
        return tx;
    }

    void DoFindFriendBtn()
    {
        // An empty field restores the prompt text, in both the field and inputString, instead of
        // searching.
        if (!string.IsNullOrEmpty(theTextField.Text))
        {
            if (showRecommendFriends != null)
            {
                showRecommendFriends.Clear();
            }

            // The searched text is kept in inputString so the rebuilt header field shows it again.
            inputString = theTextField.Text;

            WebRequestHelper.SearchPlayerByName(LeaveMessageUI.ProgressInput(theTextField.Text), FindFriendCallBack);
        }
        else
        {
            isOnce = false;
            theTextField.Text = edStr.Inst.GetStr("QING_SHU_RU_NICKNAME");
            inputString = theTextField.Text;
        }
    }

    void FindFriendCallBack(JsonData msg)
    {
        showRecommendFriends = GameDataMng.JsonToObject<Dictionary<int, FriendsInviteInfo>>(msg["UserList"]);

        // On no results the tip depends on whether the field holds nothing or the prompt, then the
        // recommendation list is reloaded.
        if (showRecommendFriends.Count == 0)
        {
            if (string.IsNullOrEmpty(theTextField.Text) || theTextField.Text == edStr.Inst.GetStr("QING_SHU_RU_NICKNAME"))
            {
                MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f)).SetData(edStr.Inst.GetStr("QING_SHU_RU_NICKNAME"), 2.5f);
            }
            else
            {
                MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f)).SetData(edStr.Inst.GetStr("WEI_ZHAO_DAO_WAN_JIA"), 2.5f);
            }

            InviteUpdate();
        }
        else
        {
            // Matches found: the results in showRecommendFriends are drawn in place of
            // recommendations.
            InviteFriendList();
        }
    }

    //清除输入栏
    void ClearTheTextField()
    {
        // Only the field is emptied; inputString keeps its value, so clearTips will not clear this
        // field again.
        if (theTextField.Text != string.Empty)
        {
            theTextField.Text = string.Empty;
        }
    }

    //清除提示语句
    void clearTips(UITextField field)
    {
        // Clears the field on focus only on the invite tab, only while it still shows inputString,
        // and only once per field; for example, after searching a name, the first tap empties that
        // name and later taps leave typed text alone.
        if (btnTtype == HaoYouBUTTON_ID.InviteFriendBtn && theTextField.Text == inputString && isOnce == false)
        {
            theTextField.Text = string.Empty;
            isOnce = true;
        }
    }

    //设置四种类型显示
    void setButtonsState(HaoYouBUTTON_ID buttonID)
    {
        // Casts indices 0 to Count-1 to tab ids, which relies on the enum layout. Each tab gets
        // state 1 if chosen and 0 otherwise, and every button gets SetButtonState(1, 0).
        for (int i = 0; i < BtnArr.Count; ++i)
        {
            BtnArr[(HaoYouBUTTON_ID)i].SetState((i == (int)buttonID) ? 1 : 0);
            BtnArr[(HaoYouBUTTON_ID)i].SetButtonState(1, 0);
        }

        // btnTtype is set before any list is built so clearTips sees the new tab.
        btnTtype = buttonID;
        if (buttonID == HaoYouBUTTON_ID.MyFriendBtn)
        {
            // Each branch calls SetButtonState(5, 0) on the chosen button after the loop has
            // applied (1, 0) to all buttons, then starts that tab's request.
            BtnArr[HaoYouBUTTON_ID.MyFriendBtn].SetButtonState(5, 0);
            CreateMyFriendList();
        }
        else if (buttonID == HaoYouBUTTON_ID.InviteFriendBtn)
        {
            BtnArr[HaoYouBUTTON_ID.InviteFriendBtn].SetButtonState(5, 0);
            CreateInviteFriendList();
        }
        else if (buttonID == HaoYouBUTTON_ID.WaitingProcessBtn)
        {
            BtnArr[HaoYouBUTTON_ID.WaitingProcessBtn].SetButtonState(5, 0);
            CreateWaitingProcessList();
        }
        else if (buttonID == HaoYouBUTTON_ID.HaoYouGuanLi)
        {
            BtnArr[HaoYouBUTTON_ID.HaoYouGuanLi].SetButtonState(5, 0);
            CreateHaoYouGuanLiPage();
        }
    }

    void CreateHaoYouGuanLiPage()
    {
        // Uses the same userFriendsList request as the invite tab's preload, but
        // HaoYouGuanLiCallback builds the management rows from its reply.
        new WebRequest("userFriends", "userFriendsList", HaoYouGuanLiCallback, new string[] { "getFriendsListData", string.Empty });
    }

    void deleteSelectedFriends()
    {
        // Joins the selected FriendIDs with commas, for example selected ids 12 and 40 give
        // "12,40".
        string ids = string.Empty;
        foreach (HaoYouGuanLiListItemProxy item in haoYouGuanLiList)
        {
            if (item.IsSelected)
            {
                if (string.IsNullOrEmpty(ids))
                {
                    ids = item.FriendInfo.FriendID.ToString();
                }
                else
                {
                    ids = ids + "," + item.FriendInfo.FriendID;
                }
            }
        }
        // No request is sent when nothing is selected; after a delete the tab is rebuilt from a
        // new list request.
        if (!string.IsNullOrEmpty(ids))
        {
            new WebRequest("userFriends", "friendDelete", delegate (JsonData x)
            {
                setButtonsState(HaoYouBUTTON_ID.HaoYouGuanLi);
            }, new string[] { "UserID", ids });
        }
    }

    void HaoYouGuanLiCallback(JsonData msg)
    {
        scrollList.ClearList();
        // The header row holds the delete button on the left and the YijianJingjiu button on the
        // right, whose label is formatted with the required VIP level.
        UIListItemContainer container = ComUICtrl.CreateComponent<UIListItemContainer>(transform, new Vector3(0f, 0f, 0f));
        ComUICtrl.CreatBlackBg(container.gameObject, Vector3.zero, 20f, 4.25f, 0f, false);
        ImageButton deleteBtn = ComUICtrl.CreateImageButton(container.gameObject, new Vector3(-40f, 0f, -205f),
                      "CommonBtnUI/botton", showDeleteSelectedFriendsDialog, edStr.Inst.GetStr("DEL_FRIEND"), SpriteText.Anchor_Pos.Middle_Center,
                               SpriteText.Alignment_Type.Center);

        int vipLevel = GameInfoHelp.getYijianJingjiuVipLevel();
        ImageButton yijianJingjiuBtn = ComUICtrl.CreateImageButton(container.gameObject, new Vector3(40f, 0f, -205f),
                      "CommonBtnUI/botton", checkVipAndYijianJingjiu, string.Format(edStr.Inst.GetStr("YijianJingjiu"), vipLevel), SpriteText.Anchor_Pos.Middle_Center,
                               SpriteText.Alignment_Type.Center);
        container.AddChild(deleteBtn.gameObject);
        container.AddChild(yijianJingjiuBtn.gameObject);
        scrollList.AddItem(container.gameObject);

        int maxFriendNum = UserInfoUtils.getMaxFriendNum();
        ComUICtrl.CreatListBiaoTiText(gameObject, edStr.Inst.GetStr("HAO_YOU_SHU") + " "
                                      + GameDataMng.UserInfo.friendsList.Count + "/"
                                      + maxFriendNum, scrollList);
        // Proxies from earlier builds are cleared first, so selection checks only see rows that
        // are shown now, and none when there are no friends.
        haoYouGuanLiList.Clear();
        if (GameDataMng.UserInfo.friendsList.Count > 0)
        {
            friendsListTemp.Clear();
            foreach (KeyValuePair<int, FriendInfo> kv in GameDataMng.UserInfo.friendsList)
            {
                friendsListTemp.Add(kv.Value);
            }

            //降序排列，亲密度高的排前面
            friendsListTemp.Sort(delegate (FriendInfo x, FriendInfo y)
            {
                return -Comparer<int>.Default.Compare(x.Intimacy, y.Intimacy);
            });

            // Same sort, six-slot sharing and linking of the first six rows as
            // FriendsListCallBack, except that each proxy is also recorded in haoYouGuanLiList.
            int i = 0;
            int posIndex = scrollList.Count;
            int up;
            IUIListObject[] ItemFriendArr = new IUIListObject[6];
            foreach (FriendInfo info in friendsListTemp)
            {
                HaoYouGuanLiListItemProxy proxyMyFriend = HaoYouGuanLiListItemProxy.CreateProxyItem(info, LookPlayerInfo, ref ItemFriendArr[i % 6]);
                if (i < 6)
                {
                    proxyMyFriend.GetImplement().Index = scrollList.Count;//缩减创建
                }
                scrollList.AddProxyItem(proxyMyFriend);
                haoYouGuanLiList.Add(proxyMyFriend);
                i++;
            }

            i = posIndex; up = posIndex + 6;
            for (; i < up && i < scrollList.Count; ++i)
            {
                HaoYouGuanLiListItemProxy obj = (HaoYouGuanLiListItemProxy)scrollList.GetItem(i);
                if (obj != null)
                {
                    obj.LinktoImp();
                }
            }

            scrollList.ScrollListTo(0f);
        }
        else
        {
            ComUICtrl.CreatListNoItemTip(edStr.Inst.GetStr("HAO_YOU_NOITEM"), scrollList, 0f, true, edStr.Inst.GetStr("YAO_QING_HAO_YOU"),
                                         DoCreatInviteFriendList);
        }
    }

    void showDeleteSelectedFriendsDialog()
    {
        // Joins the selected nicknames with ", " for the confirmation text; the ids are collected
        // again later in deleteSelectedFriends, when the user confirms.
        string selectedNameList = string.Empty;
        foreach (HaoYouGuanLiListItemProxy item in haoYouGuanLiList)
        {
            if (item.IsSelected)
            {
                if (string.IsNullOrEmpty(selectedNameList))
                {
                    selectedNameList = item.FriendInfo.NickName;
                }
                else
                {
                    selectedNameList = selectedNameList + ", " + item.FriendInfo.NickName;
                }
            }
        }

        // No selection shows a tip instead of a dialog.
        if (string.IsNullOrEmpty(selectedNameList))
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f)).SetData(edStr.Inst.GetStr("XUANZEHAOYOU"), 2.5f);
        }
        else
        {
            string dialogMessage = string.Format(edStr.Inst.GetStr("QUE_DING_SHAN_CHU_HAO_YOU"), selectedNameList);
            ComUICtrl.CreateDialog(gameObject, dialogMessage, edStr.Inst.GetStr("QUE_DING"),
                delegate ()
                {
                    deleteSelectedFriends();
                }
            , null);
        }
    }

    void checkVipAndYijianJingjiu()
    {
        // First of a chain of checks: the VIP flag, then the friend count, then a cost dialog,
        // then the YuanBao balance, and only then the request in yijianJingjiu.
        VipInfo vipInfo = GameDataMng.UserInfo.getVipInfo();
        if (vipInfo.EnableYijianJingjiu == 1)
        {
            checkFriendNumAndYijianJingjiu();
        }
        else
        {
            // When the VIP flag is not 1, the tip names the level from getYijianJingjiuVipLevel.
            int vipLevel = GameInfoHelp.getYijianJingjiuVipLevel();
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f)).SetData(string.Format(edStr.Inst.GetStr("YijianJingjiuTiaojian"), vipLevel), 2.5f);
        }
    }

    void checkFriendNumAndYijianJingjiu()
    {
        if (GameDataMng.UserInfo.friendsList.Count == 0)
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f)).SetData(edStr.Inst.GetStr("HAI_MEI_YOU_HAO_YOU"), 2.5f);
        }
        else
        {
            VipInfo vipInfo = GameDataMng.UserInfo.getVipInfo();
            // The cost is read once and captured by the dialog delegate, so the balance check uses
            // the value that was shown to the user.
            int yuanbao = vipInfo.YuanbaoForYijianJingjiu;
            ComUICtrl.CreateDialog(gameObject, string.Format(edStr.Inst.GetStr("YijianJingjiuYuanbao"), yuanbao), edStr.Inst.GetStr("QUE_DING"),
                delegate ()
                {
                    checkYuanBaoAndYijianJingjiu(yuanbao);
                }
            , null);
        }
    }

    void yijianJingjiu()
    {
        // Collects only friends whose Toast is FriendToUser or BothWayToast.
        List<int> friendIdList = new List<int>();

        foreach (KeyValuePair<int, FriendInfo> kv in GameDataMng.UserInfo.friendsList)
        {
            if (kv.Value.Toast == ToastType.FriendToUser || kv.Value.Toast == ToastType.BothWayToast)
            {
                friendIdList.Add(kv.Value.FriendID);
            }
        }
        // An empty id string means no friend qualified, so a tip is shown and no request is sent.
        string ids = WebRequest.getArrayString(friendIdList.ToArray());
        if (!string.IsNullOrEmpty(ids))
        {
            new WebRequest("userFriends", "toast", AllToastCallBack, new string[] { "friendID", ids, "type", "all" });
        }
        else
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f)).SetData(edStr.Inst.GetStr("DOU_JING_GUO"), 2.5f);
        }
    }

    void checkYuanBaoAndYijianJingjiu(int yuanbao)
    {
        // The balance may equal the cost: with cost 20 and YuanBao 20 the request still goes out.
        if (GameDataMng.UserInfo.YuanBao >= yuanbao)
        {
            yijianJingjiu();
        }
        else
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f)).SetData(edStr.Inst.GetStr("YUAN_BAO_BU_ZU"), 2.5f);
        }
    }

    void AllToastCallBack(JsonData msg)
    {
        string messageString = string.Empty;
        int goldValue = 0;
        // Any exception while reading or formatting hongBao is swallowed, so a reply without it
        // simply skips that line.
        try
        {
            messageString = messageString + string.Format(edStr.Inst.GetStr("HONG_BAO"), (string)msg["hongBao"]) + "\n";
        }
        catch
        {
        }
        // The gold part is added only when Gold parses to a positive int, for example "50" adds
        // the success text, the gain label and 50, while "0" adds nothing.
        if (int.TryParse((string)msg["Gold"], out goldValue) && goldValue > 0)
        {
            messageString = messageString + edStr.Inst.GetStr("CHENG_GONG") + "  ";
            messageString = messageString + edStr.Inst.GetStr("FIGHTRESULT_GAINGOLD");
            messageString = messageString + (string)msg["Gold"];
        }
        // If neither part was added, the SHA_YE_MEI_YOU text is shown instead; the tab is rebuilt
        // after the tip is shown.
        if (string.IsNullOrEmpty(messageString))
        {
            messageString = messageString + edStr.Inst.GetStr("SHA_YE_MEI_YOU");
        }
        MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f)).SetData(messageString, 2.5f);
        setButtonsState(HaoYouBUTTON_ID.HaoYouGuanLi);
    }
}
