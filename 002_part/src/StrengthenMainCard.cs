/*
 * Extends the card list item with a left and a right text button, built on Awake after the base
 * setup, labelled from the string table and given null click actions.
 */
using UnityEngine;

public class StrengthenMainCard : CardListItemBase
{

    #region 变量/属性

    /// <summary>
    /// 强化按钮
    /// </summary>
    public TexButton StrengthenBtn;

    /// <summary>
    /// 重新选择按钮
    /// </summary>
    public TexButton ChangeBtn;

    #endregion

    #region 方法

    protected override void Awake()
    {
        base.Awake();
        //放置强化按钮
        StrengthenBtn = CreateLeftButton(edStr.Inst.GetStr("XUN_LIAN"), null);

        //放置 重新选择按钮
        ChangeBtn = CreateRightButton(edStr.Inst.GetStr("FAN_HUI"), null);
    }
    #endregion
}
