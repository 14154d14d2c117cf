/*
 * Shows the cards a friend can be given, with a header row for that friend. initWithParam must be
 * called before Start so the header gets the FriendInfo. Start fills the list first and then
 * builds the header, which receives isCan as CreatList left it. Each card row is added through a
 * deferred init action. Toggling a row calls UpdateSlectedCardList, which rebuilds
 * MainMenuMeths.GiftSelectedCardList from the selected rows, capped at theSelectNumStart.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class GiftPage:PageBase
{
    public override int BG_Top_Y
    {
        get
        {
            return MAIN_TOP;
        }
    }

    UIScrollList scrollList;
    FriendInfo friendInfo;
    /// <summary>
    /// The most cards that can be selected at once, and also the number of rows
    /// SelectThreeCardDefault preselects.
    /// </summary>
    int theSelectNumStart = 3;
    bool isCan = true;

    protected void Awake()
    {
        scrollList = CreatScrolList(new Vector3(0f, -17.5f, 0f), "ScrollList",new Vector2(133.33f,129f) , true, UIScrollList.ORIENTATION.VERTILCAL);
    }

    public override void Start()
    {
        base.Start();
        CreatList();
        // This must follow CreatList, because CreatList sets isCan to false when no card
        // qualifies.
        CreatItemHead();
    }

    public void initWithParam(FriendInfo param)
    {
        friendInfo = param;
    }

    void CreatItemHead()
    {
        MyFriendItemForGiftPage item_header = ComUICtrl.CreateComponent<MyFriendItemForGiftPage>(transform, new Vector3(0, 73.49f, 0));
        item_header.SetItemData(friendInfo,isCan);
    }

    public void CreatList()
    {
        // The list is cleared first so repeated calls do not stack rows.
        scrollList.ClearList(true);
        List<int> theCardsIDInFriendGroup = CreaTheCardsIDList();
        if (theCardsIDInFriendGroup.Count == 0)
        {
            ComUICtrl.CreatListNoItemTip(edStr.Inst.GetStr("MEI_YOU_KE_YI_SONG_DE_CA"), scrollList, 0, false, " ");
            isCan = false;
        }
        else
        {
            ComUICtrl.CreatListTiShiText(gameObject, edStr.Inst.GetStr("GIFTPAGETIP1"), scrollList, 0);
            foreach (int item in theCardsIDInFriendGroup)
            {
                // Copying the loop variable gives each deferred closure its own card id.
                int i = item;
                System.Action doAction=delegate()
                {
                    GiftPageItem scilct = GiftPageItem.createItem(GameDataMng.UserInfo.cards[i], UpdateSlectedCardList);
                    scrollList.AddItem(scilct);
                };
                addInitAction(doAction);
            }
            isCan = true;
        }
    }

    List<int> CreaTheCardsIDList()
    {
        // This runs before notUsingCards is read.
        MainMenuMeths.InitEditGroup();
        List<int> theCardsIDInFriendGroup = new List<int>();
        foreach (int ids in MainMenuMeths.notUsingCards)
        {
            // Level + 1 < 2 keeps only cards whose Level is below 1. A card at Level 0 gives 1 < 2
            // and is kept; a card at Level 1 gives 2 < 2 and is skipped.
            if( GameDataMng.UserInfo.cards[ids].Level + 1 < 2)
            {
                theCardsIDInFriendGroup.Add(ids);
            }
        }

        return theCardsIDInFriendGroup;
    }

    void UpdateSlectedCardList()
    {
        int count = 0;

        // The selection is rebuilt from scratch on every toggle.
        MainMenuMeths.GiftSelectedCardList.Clear();
        for (int i = 0; i < scrollList.Count; ++i)
        {
            GiftPageItem theItem = scrollList.GetItem(i).gameObject.GetComponent<GiftPageItem>();

            // Tip rows added by CreatList carry no GiftPageItem and are skipped.
            if (theItem == null)
            {
                continue;
            }

            if (theItem.SelectBtn.getState() == 2)
            {
                count++;
                // The first theSelectNumStart selected rows, in list order, are recorded by card
                // ID.
                if (count <= theSelectNumStart)
                {
                    MainMenuMeths.GiftSelectedCardList.Add(theItem.cardInfo.ID);
                }
                else
                {
                    // A selected row past the cap shows the limit tip and is set back to state 1
                    // without being recorded. With cap 3, the fourth selected row is reverted.
                    count = 0;
                    MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(edStr.Inst.GetStr("GIFT_ONLY_THREE_CARDS_CAN"), 2.5f);
                    theItem.SelectBtn.SetButtonState(1, 0);
                }
            }
        }
    }

    void SelectThreeCardDefault()
    {
        for (int i = 0; i < scrollList.Count; ++i)
        {
            GiftPageItem theItem = scrollList.GetItem(i).gameObject.GetComponent<GiftPageItem>();
            // The first theSelectNumStart rows by index are set to state 2 and all others to 1.
            // The recount then fills GiftSelectedCardList.
            if (i < theSelectNumStart)
            {
                theItem.SelectBtn.SetButtonState(2, 0);
            }
            else
            {
                theItem.SelectBtn.SetButtonState(1, 0);
            }
        }

        UpdateSlectedCardList();
    
    }

}
