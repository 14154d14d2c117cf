/*
 * A friend row on the gift page: the left button goes back to the friend page and the right button
 * sends the selected cards to this friend. Sending requires the friend's Present to be 0 and at
 * least one selected card, then asks for confirmation. Cancelling reopens card selection for this
 * friend, and confirming posts the cards, shows a tip and returns to the friend page.
 */
using System.Linq;
using LitJson;
using UnityEngine;

public class MyFriendItemForGiftPage:MyFriendItemBase
{
    // 抽象属性
    protected override   IItemFriendInfo friendInfoBase { get { return theFriendInfo; } }
 

    //原子控件
    private TexButton theChangeBtn;


    private TexButton theEnterBtn;

    private FriendInfo theFriendInfo;
     

    #region 接口
    /// <summary>
    /// If the row has not started yet, controls are not refreshed here. isCan only ever disables
    /// the confirm button; passing true leaves its current state unchanged.
    /// </summary>
    public void SetItemData(FriendInfo friendInfo,bool isCan)
    {
        theFriendInfo = friendInfo;
        if (m_started)
        {
            updateCtrls();
        }

        if (isCan == false)
        {
            theEnterBtn.Btn.controlIsEnabled = false;
        }
    }

    #endregion

    #region 重写父类以及基类方法
    protected override void Awake()
    {
        base.Awake();

        // Both buttons are created with no callback; updateCtrls assigns their text and callbacks.
        theChangeBtn = CreateLeftButton(string.Empty,null);     

        theEnterBtn = CreateRightButton(string.Empty, null);
     
    }


    public override void updateCtrls()
    {
        base.updateCtrls();

        theChangeBtn.Text = "fanhui";
        theChangeBtn.ButtonCallBack = GoBackHaoYouPage;


        theEnterBtn.Text = "queding";
        theEnterBtn.ButtonCallBack = DoEnterBtn;
    }

    #endregion

    #region 控件响应的处理
    private void GoBackHaoYouPage()
    {
        MainMenuMeths.Inst.SetBtnHaoYouPage();
    }



    /// <summary>
    /// Any non-zero Present shows the JIN_TIAN_YI_JING_SONG tip and sends nothing.
    /// </summary>
    private void DoEnterBtn()
    {
        // 发送前先判断  是否卡票是否为空
        if (theFriendInfo.Present == 0)
        {
            // An empty joined string is treated as no card chosen and shows the MEI_YOU_XUAN_ZE_KA
            // tip instead of the dialog.
            string tmpCards = WebRequest.getArrayString(MainMenuMeths.GiftSelectedCardList.ToArray());
            if (tmpCards != string.Empty)
            {
                // The QU_XIAO choice goes to DoChangeBtn (card selection) and the QUE_DING choice
                // goes to EnterGiftToFriend.
                PopWindowRoot.instance.MsgBox(edStr.Inst.GetStr("ENTER_GIFT_TO_THI_FRIEND"),
                    edStr.Inst.GetStr("QU_XIAO"),
                    DoChangeBtn,
                    edStr.Inst.GetStr("QUE_DING"),
                    EnterGiftToFriend);
            }
            else
            {
                MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0.0f)).SetData(edStr.Inst.GetStr("MEI_YOU_XUAN_ZE_KA"), 2.5f);
            }
        }
        else
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0.0f)).SetData(edStr.Inst.GetStr("JIN_TIAN_YI_JING_SONG"), 2.5f);
        }
    }
    private void DoChangeBtn()
    {
        MainMenuMeths.Inst.SetBtnCardGiftSelsected(theFriendInfo);
    }


    private void EnterGiftToFriend()
    {
        // The selected cards are serialized again at send time, so changes made after the dialog
        // opened are included.
        new WebRequest("userFriends", "present",
         DoEnterBtnCallBack,
         new string[] { "FriendID", theFriendInfo.FriendID.ToString(), "Cards",
            WebRequest.getArrayString(MainMenuMeths.GiftSelectedCardList.ToArray())});
    }

    private void DoEnterBtnCallBack(JsonData msg)
    {
        // The reply content is not read; any reply shows success and returns to the friend page.
        MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0.0f)).SetData(edStr.Inst.GetStr("CHENG_GONG"), 2.5f);
        MainMenuMeths.Inst.SetBtnHaoYouPage();
    }
    #endregion
}
