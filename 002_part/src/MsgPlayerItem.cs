/*
 * Lays out one player message row in the scroll list from data stored by SetItemData, which must
 * be called before Start2. Start2 draws the content text and asks the page to build the background
 * through createBgAct. It then places Delete and Reply buttons under the text using the height
 * that call returns, draws the header with sender name, new badge and time, and registers every
 * child object with the container. Reply fetches the sender's friend info and opens a
 * leave-message panel on the enclosing page.
 */
using UnityEngine;
using LitJson;
using System;


public class MsgPlayerItem : UIListItemContainer {
    #region Var
    private Vector3 texPos = new Vector3(-58, 12, -5);
    private MsgPlayer msgplayer;
    private Action<int> RemoveFun;
    private Action<MsgPlayer> RemoveMsgPlayerFun;
    private bool bIsNew;
    private Func<float,float> createBgAct;
    #endregion

    #region Fun
    public void SetItemData(MsgPlayer msgplayer,Action<int>remove, Action<MsgPlayer> msgPlayerFun,Func<float,float> createBgAct,bool bIsNew = false) {
        this.msgplayer = msgplayer;
        this.RemoveFun = remove;
        this.RemoveMsgPlayerFun = msgPlayerFun;
        this.bIsNew = bIsNew;
        this.createBgAct = createBgAct;
    }
   
    public override void Start2()
    {
        base.Start();
        ShowItemInfo();
        ShowHappenTime();

        Transform[] transform = GetComponentsInChildren<Transform>();//把子组件添加到scorllist
        foreach (Transform t in transform)
        {
            GetComponent<UIListItemContainer>().AddChild(t.gameObject);
        }
    }

    void ShowHappenTime()
    {
        ComUICtrl.CreatText(gameObject, new Vector3(-50, 19, -1), "SystemTip", string.Format(edStr.Inst.GetStr("MSGPLAYER_INFO_01"),msgplayer.Name.ToString() ),
            Color.white,0, SpriteText.Anchor_Pos.Middle_Left);
        if (bIsNew)
        {
           Goblin.CreateSimple(transform,new Vector3(-56,19,-1), "Msg/xin", null, GBE_Anchor.Center);
        }
       Goblin.Create(transform, "Msg/bg_tip", new Vector3(-35, 19, -1), gbd_Msg.bg_tip);
        MyTime.HappenTime(gameObject, msgplayer.Time, new Vector3(36.85825f, 19, -2));
    }


    void ShowItemInfo()
    {
       // The text height is scaled by ScreenPos2LocalPos here and divided back when placing
       // buttons, which sit 7 units below it; createBgAct may raise the height to 97 first.
       float y_Range = ComUICtrl.CreatText(gameObject, texPos, "Content"
           ,msgplayer.Content,Color.white, 0,  SpriteText.Anchor_Pos.Upper_Left
         , SpriteText.Alignment_Type.Left, 110).boundary.y * UIManager.ScreenPos2LocalPos;

        y_Range = createBgAct(y_Range);

        CreatGetBtn(y_Range);
        CreateRevertBtn(y_Range);
    }

    void RemoveThisMsgItem()
    {
        // The row is removed from the scroll list before the page removes the message data and
        // rebuilds the tab.
        RemoveFun(Index);
        RemoveMsgPlayerFun(msgplayer);
    }


    void CreatGetBtn(float y_Range)
    {
        ComUICtrl.CreateTexButton(gameObject,
           new Vector3(40, texPos.y - y_Range / UIManager.ScreenPos2LocalPos - 7, -2), 
           RemoveThisMsgItem, edStr.Inst.GetStr("SHAN_CHU"), "CommonBtnUI/tex_button",
           SpriteText.Anchor_Pos.Middle_Center);
    }

    void CreateRevertBtn(float y_Range)
    {
        ComUICtrl.CreateTexButton(gameObject,
        new Vector3(0, texPos.y - y_Range / UIManager.ScreenPos2LocalPos - 7, -2),
        RevertMsg, edStr.Inst.GetStr("HUI_FU"), "CommonBtnUI/tex_button",
        SpriteText.Anchor_Pos.Middle_Center);
    }

    void RevertMsg()
    {
        WebRequest req = new WebRequest("userFriends", "getFriendsInfo", CreateLeaveMessageUI,  ///留言功能
                                "Params", msgplayer.SenderID.ToString());
    }

    void CreateLeaveMessageUI(JsonData msg)
    {
        LookPlayerInfoMsg lpmsg = GameDataMng.JsonToObject<LookPlayerInfoMsg>(msg);
        // The panel is parented to the page that contains this row, at z -260.
        LeaveMessageUI p = MyPanelBase.CreatePanel<LeaveMessageUI>(PageBase.getParentPage(gameObject).transform, new Vector3(0, 0, -260));
        p.SetOrgInfo_LiuYan(lpmsg.result);
    }
    #endregion
}
