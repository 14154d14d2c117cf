/*
 * A friend-invite row for one FriendsInviteInfo. Its title, card, level, BuDui and VIP come from
 * that player. Start2 creates the invite button and disables it if the player is already marked as
 * invited, so SetPlayerInfo must run before Start2. A click checks a local friend cap before
 * sending the invite, and the reply is turned into a tip and possibly a disabled button.
 */
using System;
using UnityEngine;

class MyFriendItemForInvite : FriendItemBase
{
    protected override string Title
    {
        get { return playerInfo.NickName; }
    }

    protected override int DrawCardOrgId
    {
        get { return playerInfo.MainCardID; }
    }

    protected override int Dengji
    {
        // Shown one higher than the stored level.
        get { return playerInfo.Level + 1; }
    }

    protected override int BuDui
    {
        get { return playerInfo.Soul; }
    }

    protected override int Vip
    {
        get { return playerInfo.Vip; }
    }
    
    TexButton yaoQing;
    FriendsInviteInfo playerInfo;

    System.Action<LitJson.JsonData> LookPlayerInfo;

    public override void Start2()
    {
        base.Start2();
        yaoQing = CreateRightButton("yaoqing", InviteBtn);
        if (playerInfo.IsInvite == FriendsInviteType.Invite)
        {
            yaoQing.controlIsEnabled = false;
        }
        else
        {
            yaoQing.controlIsEnabled = true;
        }

        // The row refreshes here only if it is already flagged as started.
        if (m_started)
            updateCtrls();
    }

    public void SetPlayerInfo(FriendsInviteInfo playerInfo, System.Action<LitJson.JsonData> lookPlayerInfo)
    {
        this.playerInfo = playerInfo;
        LookPlayerInfo = lookPlayerInfo;
    }

    void InviteBtn()
    {
        // The local cap is the user's level plus 10. For example, at level 5 the cap is 15: with
        // 14 friends the invite is sent, but with 15 only the limit tip appears.
        int MaxInviteNum = GameDataMng.UserInfo.Level + 10;
        if (GameDataMng.UserInfo.friendsList.Count < MaxInviteNum)
        {
            WebRequestHelper.InviteFriend(playerInfo.UserID, FriendInviteCallBack);
        }
        else
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50f, 0), null).SetData(edStr.Inst.GetStr("HAO_YOU_YAO_QING_SHANG_XIAN"), 2.5f);
        }
    }

    void FriendInviteCallBack(LitJson.JsonData msg)
    {
        // The results isInvite, Succeed, isFriend, friendInviteFull and isMyself disable the
        // button, because inviting again can't help. myFriendsFull and playerFriendsFull keep it
        // enabled, since the lists may free up. Any other result fails the debug assert.
        if (((string)msg["result"]) == "isInvite")
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50f, 0), null).SetData(edStr.Inst.GetStr("YI_JING_YAO_QING_GUO"), 2.5f);
            yaoQing.controlIsEnabled = false;
        }
        else if (((string)msg["result"]) == "myFriendsFull")
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50f, 0), null).SetData(edStr.Inst.GetStr("WO_DE_HAO_YOU_MAN_LE"), 2.5f);
        }
        else if (((string)msg["result"]) == "playerFriendsFull")
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50f, 0), null).SetData(edStr.Inst.GetStr("DUI_FANG_HAO_YOU_MAN_LE"), 2.5f);
        }
        else if (((string)msg["result"]) == "Succeed")
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50f, 0), null).SetData(edStr.Inst.GetStr("YAO_QING_CHENG_GONG"), 2.5f);
            yaoQing.controlIsEnabled = false;
        }
        else if (((string)msg["result"]) == "isFriend")
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50f, 0), null).SetData(edStr.Inst.GetStr("YI_JING_SHI_HAO_YOU"), 2.5f);
            yaoQing.controlIsEnabled = false;
        }
        else if (((string)msg["result"]) == "friendInviteFull")
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50f, 0), null).SetData(edStr.Inst.GetStr("HAO_YOU_YAO_QING_SHANG_XIAN"), 2.5f);
            yaoQing.controlIsEnabled = false;
        }
        else if (((string)msg["result"]) == "isMyself")
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50f, 0), null).SetData(edStr.Inst.GetStr("YAO_QING_ZI_JI"), 2.5f);
            yaoQing.controlIsEnabled = false;
        }
        else
        {
            MyDebug.Assert(false, "Invite Msg Error!");
        }
    }

    protected override void OnButtonHeadCallback()
    {        
        // Requests this player's profile; the reply goes to the callback given in SetPlayerInfo.
        new WebRequest("userFriends", "getFriendsInfo", LookPlayerInfo, "Params", playerInfo.UserID.ToString());  
        
    }
}
