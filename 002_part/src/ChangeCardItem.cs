/*
 * A card row with a right-hand GEN_HUAN button. createItem makes a new GameObject, adds the row,
 * sets its card and then wires changeAction to that button.
 */
using UnityEngine;
using System;

public class ChangeCardItem : CardListItemBase
{


    private TexButton changeBtn;

    protected override void Awake()
    {
        base.Awake();

        changeBtn = CreateRightButton(edStr.Inst.GetStr("GEN_HUAN"), null);
    }


    public override void updateCtrls()
    {

        base.updateCtrls();


    }

    public static ChangeCardItem createItem(OneCardInfo cardID, System.Action changeAction)
    {
        GameObject obj = new GameObject("CardItem");
        // AddComponent on a new active GameObject runs Awake immediately, so changeBtn exists when
        // its callback is assigned two lines later.
        ChangeCardItem item = obj.AddComponent<ChangeCardItem>();

        item.SetCardIDInfo(cardID);
        item.changeBtn.ButtonCallBack = changeAction;

        return item;
    }

}
