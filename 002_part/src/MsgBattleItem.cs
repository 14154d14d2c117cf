/*
 * Builds one battle-record row from the record and background callback given to SetItemData, which
 * must run before Start2 because both are read there. Start2 draws the red type label and the
 * wrapped content, passes the content height to the callback, then draws the optional new marker,
 * the tip background and the time. Last, it registers the created child objects with the list
 * container.
 */
using UnityEngine;
using System;

/// <summary>
/// Row of the battle record tab of MsgPage: when it happened and what happened.
/// </summary>
public class MsgBattleItem : UIListItemContainer
{
    #region Var
    private Vector3 textPos = new Vector3(-57, 14, -1);
    private MsgBattle msgBattle;
    private bool bIsNew;
    /// <summary>
    /// Called once, with the content text height in local units.
    /// </summary>
    private Action<float> createBgAct;
    #endregion

    #region Fun
    public void SetItemData(MsgBattle msgBattle, Action<float> createBgAct, bool bIsNew = false)
    {
        this.msgBattle = msgBattle;
        this.bIsNew = bIsNew;
        this.createBgAct = createBgAct;
    }

    public override void Start2()
    {
        base.Start();
        ShowItemInfo();
        ShowHappenTime();
        // This runs after both Show calls so that every object they created gets registered with
        // the list container.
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
        MyTime.HappenTime(gameObject, msgBattle.Time, new Vector3(36.85825f, 19, -2));
    }

    void ShowItemInfo()
    {
        ComUICtrl.CreatText(gameObject, new Vector3(-37.36938f, 19.36643f, -2), "type", edStr.Inst.GetStr("ZHAN_DOU"), Color.red,
            FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left);

        // Content wraps at width 120, and the boundary height is scaled by ScreenPos2LocalPos
        // before it is passed on.
        float y_Range = ComUICtrl.CreatText(gameObject, textPos, "battleText"
            , msgBattle.Content, Color.white, 0, SpriteText.Anchor_Pos.Upper_Left
            , SpriteText.Alignment_Type.Left, 120).boundary.y * UIManager.ScreenPos2LocalPos;

        // No buttons go under a battle record, so the returned height is not needed.
        createBgAct(y_Range);
    }
    #endregion
}
