/*
 * Builds one gift row once SetItemData has supplied the gift and both callbacks. Start2 draws the
 * content and button first, then the sender line, the optional new marker and the time. It then
 * registers every created child with the list container.
 */
using UnityEngine;
using LitJson;
using System;

/// <summary>
/// Row of the gift box tab of MsgPage: who sent it, when, the message, and a button that takes
/// the gift (award/awardMessageGift). A taken gift leaves the local list, then remove rebuilds
/// the tab.
/// </summary>
public class MsgGiftBoxItem : UIListItemContainer
{
    #region Var
    private Vector3 texPos = new Vector3(-58, 12, -5);
    private MsgGift msgGift;
    private Action RemoveFun;
    private bool bIsNew;
    private Func<float, float> createBgAct;
    #endregion

    #region Fun
    /// <summary>
    /// createBgAct returns the layout height the button uses.
    /// </summary>
    public void SetItemData(MsgGift msgGift, Action remove, Func<float, float> createBgAct, bool bIsNew = false)
    {
        this.msgGift = msgGift;
        this.RemoveFun = remove;
        this.createBgAct = createBgAct;
        this.bIsNew = bIsNew;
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
        // The sender name fills the localized format string MSGPLAYER_INFO_01.
        ComUICtrl.CreatText(gameObject, new Vector3(-50, 19, -1), "SystemTip", string.Format(edStr.Inst.GetStr("MSGPLAYER_INFO_01"), msgGift.Name),
            Color.white, 0, SpriteText.Anchor_Pos.Middle_Left);
        if (bIsNew)
        {
            Goblin.CreateSimple(transform, new Vector3(-56, 19, -1), "Msg/xin", null, GBE_Anchor.Center);
        }
        Goblin.Create(transform, "Msg/bg_tip", new Vector3(-35, 19, -1), gbd_Msg.bg_tip);
        MyTime.HappenTime(gameObject, msgGift.Time, new Vector3(36.85825f, 19, -2));
    }

    void ShowItemInfo()
    {
        float y_Range = ComUICtrl.CreatText(gameObject, texPos, "Content"
            , msgGift.Content, Color.white, 0, SpriteText.Anchor_Pos.Upper_Left
            , SpriteText.Alignment_Type.Left, 110).boundary.y * UIManager.ScreenPos2LocalPos;

        // From here on, y_Range holds the callback's returned height, not the measured text
        // height.
        y_Range = createBgAct(y_Range);

        // The button goes below that height at y = texPos.y − y_Range / ScreenPos2LocalPos − 7.
        // With a returned height of 20 and a factor of 2, that is 12 − 10 − 7 = −5.
        ComUICtrl.CreateTexButton(gameObject,
            new Vector3(40, texPos.y - y_Range / UIManager.ScreenPos2LocalPos - 7, -2),
            GetGift, edStr.Inst.GetStr("LING_QU"), "CommonBtnUI/tex_button",
            SpriteText.Anchor_Pos.Middle_Center);
    }

    void GetGift()
    {
        WebRequestHelper.GetGiftFromMsg(msgGift.ID, GetGiftCallBack);
    }

    void GetGiftCallBack(JsonData msg)
    {
        // The response body is not read. The gift is dropped from the saved list and saved before
        // RemoveFun runs, so the rebuilt tab no longer shows it.
        GameDataMng.UserInfo.MsgGifts.msgList.Remove(msgGift);
        GameDataMng.UserInfo.MsgGifts.Save();
        RemoveFun();
    }
    #endregion
}
