/*
 * Invite-friends page. Its buttons search by name, open YaoQingMaPage, bind an invite code, or
 * close the page. The initial request, a successful search and the refresh button all replace
 * showRecommendFriends and rebuild the scroll list through createFriendsList. A code entered for
 * binding goes through an empty, length, format and self check, in that order, before it is sent
 * to the server, and bindCallback shows the outcome.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Text.RegularExpressions;
using LitJson;

public class YaoQingPage : HaoYouBasePage
{
    /// <summary>
    /// Required code length. It is also inserted into the length error message.
    /// </summary>
    const int kCodeNum = 8;
    public Dictionary<int, FriendsInviteInfo> showRecommendFriends = new Dictionary<int, FriendsInviteInfo>();
    /// <summary>
    /// Matches eight letters or digits anywhere in the input. Combined with the length check, the
    /// whole code must be alphanumeric: "AB12CD34" passes, while "AB12-D34" has length 8 but fails.
    /// </summary>
    Regex kCodeRegex = new Regex(@"[0-9A-Za-z]{8}");

    public override void Start()
    {
        base.Start();
        createTitle(edStr.Inst.GetStr("INVITE_FRIEND"));
        ComUICtrl.CreateImageButton(gameObject, new Vector3(-50, 75, -200), "HaoYou/ico_chazhao", () => ComUICtrl.CreateInputBox(gameObject, edStr.Inst.GetStr("SHU_RU_HAO_YOU_NAME"), edStr.Inst.GetStr("ChaZhao"), searchFriend));
        ComUICtrl.CreateImageButton(gameObject, new Vector3(-17, 75, -200), "HaoYou/ico_yaoqingma", () => this.CreatePage<YaoQingMaPage>());
        ComUICtrl.CreateImageButton(gameObject, new Vector3(17, 75, -200), "HaoYou/ico_bangding", () => ComUICtrl.CreateInputBox(gameObject, edStr.Inst.GetStr("YaoQingMa_BangDingYaoQingMa"), edStr.Inst.GetStr("YAN_ZHENG"), bindInviteCode));
        ComUICtrl.CreateTexButton(gameObject, new Vector3(50, 74, -200), () => Destroy(gameObject), edStr.Inst.GetStr("FAN_HUI"), "CommonBtnUI/tex_button");
        scrollList = CreatScrolList(64.23193f, BG_Botton_Y / UIManager.ScreenPos2LocalPos, "list", 140, true, 0);
        requestFriendsList();
    }

    void requestFriendsList()
    {
        WebRequestHelper.GetInviteFriendList(requestFriendsListCallback);
    }

    void requestFriendsListCallback(JsonData msg)
    {
        // Replaces the whole dictionary with the server's UserList.
        showRecommendFriends = GameDataMng.JsonToObject<Dictionary<int, FriendsInviteInfo>>(msg["UserList"]);
        createFriendsList();
    }

    // 查询
    void searchFriend(string name)
    {
        if (string.IsNullOrEmpty(name))
        {
            MyPanelBase.CreatePopTip<Tip>().SetData(edStr.Inst.GetStr("QING_SHU_RU_NICKNAME"), 2.5f);
            return;
        }
        if (name == GameDataMng.UserInfo.NickName)
        {
            MyPanelBase.CreatePopTip<Tip>().SetData(edStr.Inst.GetStr("BuNengChaZhaoZiJi"), 2.5f);
            return;
        }
        // The name goes through LeaveMessageUI.ProgressInput before it is sent.
        WebRequestHelper.SearchPlayerByName(LeaveMessageUI.ProgressInput(name), searchCallback);
    }

    void searchCallback(JsonData msg)
    {
        showRecommendFriends = GameDataMng.JsonToObject<Dictionary<int, FriendsInviteInfo>>(msg["UserList"]);
        // On an empty result the dictionary is already replaced, but the list is not rebuilt, so
        // the previous rows stay on screen.
        if (showRecommendFriends.Count == 0)
        {
            MyPanelBase.CreatePopTip<Tip>().SetData(edStr.Inst.GetStr("WEI_ZHAO_DAO_WAN_JIA"), 2.5f);
            return;
        }
        createFriendsList();
    }

    void createFriendsList()
    {
        // Clears first so repeated rebuilds don't pile up rows.
        scrollList.ClearList(true);
        if (showRecommendFriends != null && showRecommendFriends.Count > 0)
        {
            foreach (KeyValuePair<int, FriendsInviteInfo> kv in showRecommendFriends)
            {
                TuiJianHaoYouListObject recommendListItem = ComUICtrl.CreateComponent<TuiJianHaoYouListObject>(transform, Vector3.zero);
                recommendListItem.SetPlayerInfo(kv.Value);
                scrollList.AddItem(recommendListItem);
            }
        }
        else
        {
            ComUICtrl.CreatListNoItemTip(edStr.Inst.GetStr("YAO_QING_HAO_YOU_NOITEM"), scrollList);
        }
        // The refresh row is always appended last, even when the no-item tip is shown.
        UIListItemContainer item = ComUICtrl.CreateComponent<UIListItemContainer>(transform, new Vector3(0, 0, 0));
        ComUICtrl.CreatBlackBg(item.gameObject, Vector3.zero, 20, 4);
        TexButton btn = ComUICtrl.CreateTexButton(item.gameObject, new Vector3(0, 0, -205), requestFriendsList, edStr.Inst.GetStr("SHUA_XIN_LIE_BIAO"));
        item.AddChild(btn.Btn.gameObject);
        scrollList.AddItem(item.gameObject);
    }

    void bindInviteCode(string inviteCode)
    {
        // Uppercased first, so the self check and the server both see uppercase; "ab12cd34"
        // becomes "AB12CD34".
        inviteCode = inviteCode.ToUpper();
        if (string.IsNullOrEmpty(inviteCode))
        {
            MyPanelBase.CreatePopTip<Tip>().SetData(edStr.Inst.GetStr("INVITATION_CODE_ERROR_EMPTY"), 2.5f);
            return;
        }
        if (inviteCode.Length != kCodeNum)
        {
            MyPanelBase.CreatePopTip<Tip>().SetData(string.Format(edStr.Inst.GetStr("INVITATION_CODE_ERROR_NUM"), kCodeNum), 2.5f);
            return;
        }
        if (!kCodeRegex.IsMatch(inviteCode))
        {
            MyPanelBase.CreatePopTip<Tip>().SetData(edStr.Inst.GetStr("INVITATION_CODE_ERROR_FORMAT"), 2.5f);
            return;
        }
        // Rejects the user's own code before any request is made.
        if (inviteCode.Equals(GameDataMng.UserInfo.InviteCode))
        {
            MyPanelBase.CreatePopTip<Tip>().SetData(edStr.Inst.GetStr("INVITATION_CODE_ERROR_BINDSELF"), 2.5f);
            return;
        }
        new WebRequest("InviteCode", "inviteCodeBind", bindCallback, "inviteCode", inviteCode);
    }

    void bindCallback(JsonData msg)
    {
        if ((string)msg["result"] == "no_code")
        {
            MyPanelBase.CreatePopTip<Tip>().SetData(edStr.Inst.GetStr("INVITATION_CODE_ERROR_ABSENT"), 2.5f);
        }
        else if ((string)msg["result"] == "Succeed")
        {
            // The RewardID from the reply selects the bag reward, and its description follows the
            // success text on a new line. Results other than no_code and Succeed show nothing.
            string strText = bagRewardExt.GetStr(GameDataMng.GameInfo.BagReward[(int)msg["RewardID"]]);
            MyPanelBase.CreatePopTip<Tip>().SetData(edStr.Inst.GetStr("INVITATION_CODE_BIND_SUCCESS") + '\n' + strText, 2.5f);
        }
    }
}
