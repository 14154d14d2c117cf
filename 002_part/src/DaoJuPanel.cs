/*
 * Scrollable list of the items the player owns, with a button that opens the shop's item tab.
 * SetData gives the vertical range and the initial scroll position. Start builds the list object
 * before filling it, because CreatItemList writes into scrollList. Each row gets a callback chosen
 * in Start; by default it rebuilds the list at the scroll position the row passes back.
 */
using UnityEngine;
using System;
public class DaoJuPanel : MyPanelBase {

    UIScrollList scrollList;
    float start, end;
    bool isFromRenWu = false;
    bool isFromTaoFa = false;
    PageFromType daoJuPageFromType = PageFromType.FromMainMenu;
    /// <summary>
    /// Handed to every DaoJuNode; the float argument is a scroll position.
    /// </summary>
    Action<float> theUpdateCallBack;
    float scrollToItemPos = 0;
    public void SetData(float start, float end, float scrollTo)
    {
        this.start = start;
        this.end = end;
        this.scrollToItemPos = scrollTo;
    }
    /// <summary>
    /// The two source flags choose the callback: return to the stage list when the parent page is
    /// active, or destroy this panel. Otherwise the list is rebuilt.
    /// </summary>
    public override void Start()
    {
        base.Start();
        if (isFromRenWu == true)
        {
            this.theUpdateCallBack = (x) =>
            {
                if (PageBase.getParentPage(this.gameObject).CheckifActivePage() == true)
                {
                    PagesRoot.CreatePage<cStageListUiPage>(true).setBigMapID(MainMenuMeths.curBigMapID);
                }
            };
        }
        else if (isFromTaoFa == true)
        {
            this.theUpdateCallBack = (x) =>
            {
                DestroySelf();
            };
        }
        else
        {
            this.theUpdateCallBack = (x) =>
            {
                CreatItemList(x);
            };
        }

        this.CreatListObj();
        this.CreatBtns();
        this.CreatItemList(this.scrollToItemPos);
        this.CreatPageBG();
    }

    public void PageFrom(PageFromType daoJuPageFromType)
    {
        this.daoJuPageFromType = daoJuPageFromType;
    }

    void CreatPageBG()
    {
        Goblin.Create(transform, "CommonBg/lvbg", new Vector3(0, start, 3f), gbd_CommonBg.chose_BG);
    }

    void CreatListObj()
    {
        scrollList = PageBase.getParentPage(this.gameObject).CreatScrolList(start, end, "list", 140f);
        scrollList.transform.parent = this.transform;
    }

    void CreatBtns()
    {
        ComUICtrl.CreateTexButton(gameObject, new Vector3(35, 63.63433f, -290f), () => { DoShopBtn();},
            edStr.Inst.GetStr("JIN_RU_SHANG_DIAN"), "CommonBtnUI/red_button", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);

    }

    void DoShopBtn()
    {
        PagesRoot.CreatePageAtRoot<BazaarPage>().Init(BazaarPage.PanelType.Item);

    }

    /// <summary>
    /// Walks every item definition and shows only those the player holds at least one of.
    /// TryGetValue leaves num at 0 for items the player has never owned, so they are skipped.
    /// </summary>
    void CreatItemList(float scrollTo = 0)
    {
        scrollList.ClearList(true);
        int listNumCnt = 0;
        foreach (var datakeyValue in GameDataMng.GameInfo.Item)
        {
            OneItemInfo dataValue = datakeyValue.Value;
            if (dataValue.Type == ItemType.EquipMaterial || dataValue.Type == ItemType.EquipMaterialRare)//除装备碎片外
                continue;
            int num = 0;
            GameDataMng.UserInfo.userItem.TryGetValue(dataValue.ID, out num);
            if (num > 0)
            {
                listNumCnt++;
                DaoJuNode node = ComUICtrl.CreateComponent<DaoJuNode>(this.transform, new Vector3(0, 0, -2f));
                node.SetCardIDInfo(datakeyValue.Value, num, this.theUpdateCallBack);
                scrollList.AddItem(node.gameObject);
            }
        }
        // With no qualifying items, a placeholder tip fills the empty list.
        if (listNumCnt <= 0)
        {
            ComUICtrl.CreatListNoItemTip(edStr.Inst.GetStr("DANG_QIAN_MEI_DAO_JU"), this.scrollList);
        }
        scrollList.ScrollListTo(scrollTo);
    }

}
