/*
 * A row for an incoming friend invitation, with accept and refuse buttons. SetItemData stores the
 * invite, a panel-refresh callback and a profile callback, and refreshes at once if the row has
 * started. Accept goes through WebRequestHelper, while refuse sends friendAcceptOrRefuse with
 * "Refuse" directly. Each reply shows a tip and, on any outcome except a full friend list, calls
 * UpdateThisPanel.
 */
using System;
using UnityEngine;

public class MyFriendItemForWaiting : FriendItemBase
{
    protected override string Title
    {
        get { return this.friendInviteInfo.NickName; }
    }

    protected override int DrawCardOrgId
    {
        get { return this.friendInviteInfo.MainCardID; }
    }

    protected override int Dengji
    {
        get { return this.friendInviteInfo.Level+1; }
    }

    protected override int BuDui
    {
        get { return this.friendInviteInfo.Soul; }
    }

    protected override int Vip
    {
        get { return this.friendInviteInfo.Vip; }
    }

    Action UpdateThisPanel;

    FriendsInviteInfo friendInviteInfo;

    System.Action<LitJson.JsonData> LookPlayerInfo;

    public void SetItemData(FriendsInviteInfo friendInviteInfo, Action UpdateThisPanel, System.Action<LitJson.JsonData> lookPlayerInfo)
    {
        this.friendInviteInfo = friendInviteInfo;        
        this.UpdateThisPanel = UpdateThisPanel;
        LookPlayerInfo = lookPlayerInfo;
        if (m_started)
        {
            this.updateCtrls();
        }
    }

    protected override void Awake()
    {
        base.Awake();
        // The buttons are created blank here; updateCtrls sets their text and callbacks.
        theJieShouBtn = CreateLeftButton(string.Empty, null);
        theJuJueBtn = CreateRightButton(string.Empty, null);
    }

    TexButton theJieShouBtn;

    TexButton theJuJueBtn;

    public override void updateCtrls()
    {
        base.updateCtrls();

        theJieShouBtn.Text = edStr.Inst.GetStr("JIE_SHOU");
        theJieShouBtn.ButtonCallBack = DoJieShouBtn;
        theJuJueBtn.Text = edStr.Inst.GetStr("JUE_JUE");
        theJuJueBtn.ButtonCallBack = DoJuJueBtn;
    }

    //接受好友邀请
    void DoJieShouBtn()
    {        
        WebRequestHelper.AcceptFriendApply(DoJieShouBtnCallBack, friendInviteInfo.UserID);   
    }

    void DoJieShouBtnCallBack(LitJson.JsonData msg)
    {
        // Only myFriendsFull and playerFriendsFull count as failures. Any other result, including
        // an unexpected one, shows the success tip and refreshes the panel.
        if (((string)msg["result"]).Equals("myFriendsFull"))
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50f, 0), null).SetData(edStr.Inst.GetStr("WO_DE_HAO_YOU_YI_MAN"), 2.5f);
        }
        else if (((string)msg["result"]) == "playerFriendsFull")
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50f, 0), null).SetData(edStr.Inst.GetStr("DUI_FANG_HAO_YOU_MAN_LE"), 2.5f);
        }
        else
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50f, 0), null).SetData(edStr.Inst.GetStr("JIE_SHOU_CHENG_GONG"), 2.5f);
            UpdateThisPanel();
        }
    }

    //拒绝好邀请
    void DoJuJueBtn()
    {
        new WebRequest("userFriends", "friendAcceptOrRefuse", DoJuJueBtnBtnCallBack, "friendID", friendInviteInfo.UserID.ToString(), "JieShoutype", "Refuse");  
    }

    void DoJuJueBtnBtnCallBack(LitJson.JsonData msg)
    {
        // The reply's content is not checked; the tip and refresh always follow.
        MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50f, 0), null).SetData(edStr.Inst.GetStr("JUE_JUE_YAO_QING"), 2.5f);
        UpdateThisPanel();
    }

    protected override void OnButtonHeadCallback()
    {
        // Requests the inviting player's profile for the profile callback.
        new WebRequest("userFriends", "getFriendsInfo", LookPlayerInfo, "Params", friendInviteInfo.UserID.ToString()); 
    }
}
