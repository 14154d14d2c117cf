/*
 * Renders one invitable player as a row in the invite list. SetPlayerInfo must run before Start2,
 * because every overridden property and the invite button read playerInfo. The right button sends
 * an invite only while the user's friend count is below the limit. The server's result string then
 * picks a tip and may disable the button. Tapping the head requests the player's profile and opens
 * LookPlayerInfoPage with it.
 */
using System;
using System.Linq;
using LitJson;

public class TuiJianHaoYouListObject : FriendItemBase
{
    TexButton btnYaoQing;
    FriendsInviteInfo playerInfo;
    protected override string Title
    {
        get 
        {
            return playerInfo.NickName;
        }
    }

    protected override int DrawCardOrgId
    {
        get
        {
            return playerInfo.MainCardID;
        }
    }

    protected override int Dengji
    {
        get
        {
            // The stored level is shown plus one, so a Level of 0 displays as 1.
            return playerInfo.Level+1;
        }
    }

    protected override int BuDui
    {
        get
        {
            return playerInfo.Soul;
        }
    }

    protected override int Vip
    {
        get
        {
            return playerInfo.Vip;
        }
    }

    public override void Start2()
    {
        base.Start2();
        btnYaoQing = CreateRightButton(edStr.Inst.GetStr("YAO_QING"), InviteBtn);
        // The button starts disabled if this player has already been invited.
        btnYaoQing.controlIsEnabled = (playerInfo.IsInvite != FriendsInviteType.hasInvited);
        // When m_started is already set, updateCtrls runs now so the row reflects playerInfo.
        if (m_started) updateCtrls();
    }

    public void SetPlayerInfo(FriendsInviteInfo playerInfo)
    {
        this.playerInfo = playerInfo;
    }

    void InviteBtn()
    {
        int maxFriend = UserInfoUtils.getMaxFriendNum();
        // A null friends list counts as zero friends, so the invite is sent.
        if (GameDataMng.UserInfo.friendsList == null || GameDataMng.UserInfo.friendsList.Count < maxFriend)
        {
            WebRequestHelper.InviteFriend(playerInfo.UserID, FriendInviteCallBack);
        }
        else
        {
            MyPanelBase.CreatePopTip<Tip>().SetData(edStr.Inst.GetStr("HAO_YOU_YAO_QING_SHANG_XIAN"), 2.5f);
        }
    }

    void FriendInviteCallBack(JsonData msg)
    {
        // The button is disabled on isInvite, Succeed, isFriend, friendInviteFull and isMyself.
        // The two friends-full results leave it enabled. Any other result hits an assert.
        if((string)msg["result"] == "isInvite")
        {
            MyPanelBase.CreatePopTip<Tip>().SetData(edStr.Inst.GetStr("YI_JING_YAO_QING_GUO"), 2.5f);
            btnYaoQing.controlIsEnabled = false;
        }
        else if((string)msg["result"] == "myFriendsFull")
        {
            MyPanelBase.CreatePopTip<Tip>().SetData( edStr.Inst.GetStr("WO_DE_HAO_YOU_MAN_LE"), 2.5f);
        }
        else if((string)msg["result"] == "playerFriendsFull")
        {
            MyPanelBase.CreatePopTip<Tip>().SetData(edStr.Inst.GetStr("DUI_FANG_HAO_YOU_MAN_LE" ), 2.5f);
        }
        else if((string)msg["result"] == "Succeed")
        {
            MyPanelBase.CreatePopTip<Tip>().SetData( edStr.Inst.GetStr("YAO_QING_CHENG_GONG" ), 2.5f);
            btnYaoQing.controlIsEnabled = false;
        }
        else if ((string)msg["result"] == "isFriend")
        {
            MyPanelBase.CreatePopTip<Tip>().SetData(edStr.Inst.GetStr("YI_JING_SHI_HAO_YOU"), 2.5f);
            btnYaoQing.controlIsEnabled = false;
        }
        else if ((string)msg["result"] == "friendInviteFull")
        {
            MyPanelBase.CreatePopTip<Tip>().SetData(edStr.Inst.GetStr("HAO_YOU_YAO_QING_SHANG_XIAN"), 2.5f);
            btnYaoQing.controlIsEnabled = false;
        }
        else if ((string)msg["result"] == "isMyself")
        {
            MyPanelBase.CreatePopTip<Tip>().SetData(edStr.Inst.GetStr("YAO_QING_ZI_JI"), 2.5f);
            btnYaoQing.controlIsEnabled = false;
        }
        else
        {
            MyDebug.Assert(false, "Invite Msg Error!");
        }
    }

    protected override void OnButtonHeadCallback()
    {
        // Sends the player's UserID as a string under the Params key, and LookPlayerInfo handles
        // the reply.
        new WebRequest("userFriends", "getFriendsInfo", LookPlayerInfo, "Params", playerInfo.UserID.ToString());
    }

    void LookPlayerInfo(JsonData msg)
    {
        LookPlayerInfoMsg lookPlayerInfoMsg = GameDataMng.JsonToObject<LookPlayerInfoMsg>(msg);
        LookPlayerInfoPage page = PagesRoot.CreatePage<LookPlayerInfoPage>();
        // The page receives only the result part of the parsed message.
        page.lookPlayerInfoMsg = lookPlayerInfoMsg.result;
    }
}
