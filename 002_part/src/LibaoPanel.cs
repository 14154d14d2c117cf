/*
 * Lists the active VIP gift packs in a scroll list. SetData stores the list's start, end, width
 * and starting scroll offset, and Start reads them, so SetData must be called before Start runs.
 * Unlike ShopPanel, these fields have no initial values and stay 0 otherwise. Start takes the list
 * from the parent page, reparents it under this panel, fills it and adds the background.
 */
using UnityEngine;
using System.Collections.Generic;

public class LibaoPanel : MyPanelBase
{
    UIScrollList scrollList;

    float start;
    float end;

    float width;

    float scrollTo;

    public void SetData(float start, float end, float width, float scrollTo = 0)
    {
        this.start = start;
        this.end = end;

        this.width = width;

        this.scrollTo = scrollTo;
    }

    void Start()
    {
        base.Start();

        scrollList = PageBase.getParentPage(gameObject).CreatScrolList(start, end, "PageList", width);
        scrollList.transform.parent = transform;

        CreateLibaoItemList();

        CreatPageBG();
    }

    void Update()
    {

    }

    void CreatPageBG()
    {
        Goblin.Create(transform, "CommonBg/lvbg", new Vector3(0, 17, 3), gbd_CommonBg.chose_BG);
    }

    //==============================================================创建礼包列表
    void CreateLibaoItemList()
    {
        //清除之前的值
        scrollList.ClearList(true);
        //从gameData里拿值
        List<OneItemInfo> ItemSort = new List<OneItemInfo>();
        foreach (KeyValuePair<int, OneItemInfo> kVP in GameDataMng.GameInfo.Item)
        {
            OneItemInfo it = kVP.Value;
            // Keeps only items with a nonzero Status whose type is one of the two VIP pack types;
            // ShopPanel applies the opposite type filter.
            if (it.Status == 0 || 
               (it.Type != ItemType.VIP_LI_BAO
               && it.Type != ItemType.VIP_FU_DAI))
                continue;
            ItemSort.Add(it);
        }
        // Sorting by ascending ID makes the row order independent of the dictionary's enumeration
        // order.
        ItemSort.Sort(new ItemIdFirst());

        foreach (OneItemInfo item in ItemSort)
        {
            LibaoItem node = ComUICtrl.CreateComponent<LibaoItem>(transform, Vector3.zero);
            node.SetCardIDInfo(item);
            scrollList.AddItem(node.gameObject);
        }

        //设置滚动条位置
        scrollList.ScrollListTo(scrollTo);
    }
    //排序相关
    class ItemIdFirst : Comparer<OneItemInfo>
    {
        public override int Compare(OneItemInfo x, OneItemInfo y)
        {
            // Ascending by ID; equal IDs compare as 0.
            return x.ID.CompareTo(y.ID);
        }
    }
}
