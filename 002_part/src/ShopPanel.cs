/*
 * Lists the active ordinary shop items in a scroll list, one ShangDianItem each, in the Item
 * dictionary's enumeration order. These are all items with a nonzero Status except the two VIP
 * pack types. Layout defaults to start 10, end -10 and width 140 unless SetData overrides them
 * before Start. Start takes the list from the parent page, reparents it, fills it, scrolls to the
 * stored offset and adds the background.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

class ShopPanel : MyPanelBase
{
    System.Action theUpdateCallBack;

    PageFromType shopPageFromType = PageFromType.FromMainMenu;

    UIScrollList scrollList;

    float start = 10;
    float end = -10;

    float width = 140;

    float scrollTo;

    public void SetData(float start, float end, float width, float scrollTo = 0)
    {
        this.start = start;
        this.end = end;

        this.width = width;

        this.scrollTo = scrollTo;
    }

    public override void Start()
    {
        base.Start();

        scrollList = PageBase.getParentPage(gameObject).CreatScrolList(start, end, "PageList", width);
        scrollList.transform.parent = transform;

        CreatShopItemList();

        CreatPageBG();
    }

    void CreatPageBG()
    {
        Goblin.Create(transform, "CommonBg/lvbg", new Vector3(0, 17, 3), gbd_CommonBg.chose_BG);
    }

    public void PageFrom(PageFromType shopPageFromType)
    {
        this.shopPageFromType = shopPageFromType;
    }

    //============================================================创建商店列表
    void CreatShopItemList()
    {
        // Clears any existing rows before refilling, so no rows are duplicated.
        scrollList.ClearList(true);

        foreach(KeyValuePair<int, OneItemInfo> kVP in GameDataMng.GameInfo.Item)
        {
            OneItemInfo it = kVP.Value;
            if (it.Status == 0 || it.Type == ItemType.VIP_LI_BAO
                || it.Type == ItemType.VIP_FU_DAI)
                continue;
            ShangDianItem node = ComUICtrl.CreateComponent<ShangDianItem>(transform, Vector3.zero);
            node.SetCardIDInfo(it);
            scrollList.AddItem(node.gameObject);
        }

        //设置滚动条位置
        scrollList.ScrollListTo(scrollTo);
    }
}
