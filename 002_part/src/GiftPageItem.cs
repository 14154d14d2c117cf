/*
 * Selectable card row for the gift page. createItem builds a GameObject, attaches this component,
 * stores the card, and wires the select button. A press flips state 1 to 2 or 2 to 1, then calls
 * the page callback.
 */
using UnityEngine;
using System;

public class GiftPageItem : CardListItemBase
{
    public StateButton SelectBtn;


    protected override void Awake()
    {
        base.Awake();
        SelectBtn = CreateSelectButton(null);
    }

    public Action SelectBtnAction
    {
        set{
            SelectBtn.ButtonCallBack = value;
        }
    }

    
    Action SelectBtnAction2;
    public static GiftPageItem createItem(OneCardInfo cardID, Action selectAction)
    {
        GameObject go = new GameObject("CardItem");
        // AddComponent runs Awake at once, so SelectBtn exists before the setters below write to
        // it.
        GiftPageItem itemScript = go.AddComponent<GiftPageItem>();
        itemScript.SetCardIDInfo(cardID);
        itemScript.SelectBtnAction2 = selectAction;
        itemScript.SelectBtnAction = delegate()
        {
            if (itemScript.SelectBtn.getState() == 1)//IState.NORMAL
            {
                itemScript.SelectBtn.SetButtonState(2, 0);//IState.SELECTED
            }
            else if (itemScript.SelectBtn.getState() == 2)
            {
                itemScript.SelectBtn.SetButtonState(1, 0);
            }
            // The page callback runs after the flip, so it reads the new state when it recounts
            // the selection.
            itemScript.SelectBtnAction2();
        };
        return itemScript;
    }

}
