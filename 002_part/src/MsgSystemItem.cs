/*
 * Lays out one system message row. It draws a red type label chosen from the message's Type, the
 * content text, a background built by the page through createBgAct, an optional new badge and the
 * time, then registers every child with the list container. Unlike the player row it has no
 * buttons, and createBgAct returns nothing, so the height adjustment made by CreatBg is not used
 * here.
 */
using UnityEngine;
using LitJson;
using System;

public class MsgSystemItem : UIListItemContainer
{
    #region Var
    private Vector3 textPos = new Vector3(-57, 14, -1);
    private MsgSystem msgSystem;
    private bool bIsNew;
    private Action<float> createBgAct;
    #endregion

    #region Fun

    public void SetItemData(MsgSystem msgSystem,Action<float> createBgAct,bool bIsNew = false)
    {
        this.msgSystem = msgSystem;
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
        if (bIsNew)
        {
            Goblin.CreateSimple(transform, new Vector3(-56, 19, -2), "Msg/xin", null, GBE_Anchor.Center);
        }
        Goblin.Create(transform, "Msg/bg_tip", new Vector3(-35, 19, -1), gbd_Msg.bg_tip);
        MyTime.HappenTime(gameObject, msgSystem.Time, new Vector3(36.85825f, 19, -2));
    }


    void ShowItemInfo()
    {
        // Types 1 to 4 map to update, maintenance, activity and notice labels; any other value
        // gets no label.
        if (msgSystem.Type == (int)msgSystemType.updateMsg)
        {
           SetTypeText(edStr.Inst.GetStr("MSG_SYSTEM_UPDATE"));
        }

        else if (msgSystem.Type == (int)msgSystemType.maintenance)
        {
            SetTypeText(edStr.Inst.GetStr("MSG_SYSTEM_MAINTENANCE"));
        }

        else if (msgSystem.Type == (int)msgSystemType.activity)
        {
            SetTypeText(edStr.Inst.GetStr("MSG_SYSTEM_ACTIVITY"));
        }

        else if (msgSystem.Type == (int)msgSystemType.notice)
        {
            SetTypeText(edStr.Inst.GetStr("MSG_SYSTEM_NOTICE"));
        }

        else
        {
            MyDebug.Assert(true, "systemMsg Error");
        }

        // The text height, scaled by ScreenPos2LocalPos, is handed to the page, which makes the
        // background at least 249 tall.
        float y_Range = ComUICtrl.CreatText(gameObject, textPos, "battleText"
            , msgSystem.Content, Color.white, 0, SpriteText.Anchor_Pos.Upper_Left
        , SpriteText.Alignment_Type.Left, 120).boundary.y * UIManager.ScreenPos2LocalPos;


        createBgAct(y_Range);
    }

    void SetTypeText(string strType)
    {
        ComUICtrl.CreatText(gameObject, new Vector3(-37.36938f, 19.36643f, -2), "type", strType, Color.red,
        FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left);
    }
    #endregion

    #region Enum
    /// <summary>
    /// Compared against MsgSystem.Type after casting to int.
    /// </summary>
    private enum msgSystemType 
    {
        updateMsg = 1,//更新的消息
        maintenance = 2,//维护消息
        activity = 3,//活动消息
        notice = 4//通知消息
    }
    #endregion
}
