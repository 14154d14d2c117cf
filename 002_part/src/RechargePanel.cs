/*
 * Fills a scroll list with recharge packs chosen by the store type in GameConfig. SetData and
 * PanelFrom must be called before Start. Start creates the list with the given bounds, adds a back
 * button first when the panel was opened from one of two source pages, then runs one list builder.
 * Each builder appends ChongZhiInfo rows to the shared ChongZhiItems list and turns every row into
 * a ChongZhiItem numbered from 1, whose buy button calls Store.Buy with that pack's product.
 */
using UnityEngine;
using System.Collections.Generic;
using GameLogic;

class RechargePanel:MyPanelBase
{
    UIScrollList scrollList;
    private float start;
    private float end;
    private float width;
    PageFromType pageFrom;
    public override void Start()
    {
        base.Start();
        // The list is created through the parent page with the bounds from SetData, then
        // reparented under this panel so it is destroyed along with it.
        scrollList = PageBase.getParentPage(gameObject).CreatScrolList(start, end, "PageList", width, true, 0);
        scrollList.transform.parent = this.transform;

        // The back button is added before any pack rows, so it becomes the first list entry.
        if ((pageFrom == PageFromType.FriomTiLiJunLingBuZu) || (pageFrom == PageFromType.FromMeiRiRenWu))
        {
            CreateBackBtn();
        }

		// Any store type other than the three named here falls back to the default list.
		if(GameConfig.StoreType == StoreType.FenveviaAppStore)
		{
			CreateListFenveviaAppStore();
		}
		else if(GameConfig.StoreType == StoreType.PritadexStore)
		{
			CreateListPritadexStore();
		}
		else if (GameConfig.StoreType== StoreType.ChangWanStore)
		{
			CreateListChangWanStore();
		}
		else
		{
        	CreatListObj();
		}
    }

	private void CreateListChangWanStore()
	{
		// A single pack whose total equals its base YuanBao (10 and 10), so ChongZhiItem's
		// Fenvevia/ChangWan check draws no strike line for it.
		ChongZhiItems.Add(new ChongZhiInfo(string.Empty,
			string.Format(edStr.Inst.GetStr("ChongZhiName1"), 10),
			string.Format(edStr.Inst.GetStr("ChongZhiPrice"), 1), 10, 10,
			() =>
			{
				Store.Buy(Store.EProduct.P100001);
			}
		));
		// Row numbers start at 1 and go to ChongZhiItem as cardIndex, choosing each row's card
		// image.
		int itemNum = 1;
		foreach(ChongZhiInfo item in ChongZhiItems)
		{
			ChongZhiItem c = ComUICtrl.CreateComponent<ChongZhiItem>(transform, new Vector3(0, 0, -2));
			c.SetData(item.Desc, itemNum, item.Name, item.Price, item.TotalYuanBao, item.YuanBao, item.pay1);
			scrollList.AddItem(c);
			itemNum++;
		}
	}

    private void CreateListFenveviaAppStore()
    {
        string descFormat1 = edStr.Inst.GetStr("ChongZhiDesc1");
        string descFormat2 = edStr.Inst.GetStr("ChongZhiDesc2");
        string nameFormat = edStr.Inst.GetStr("ChongZhiName1");
        string priceFormat = edStr.Inst.GetStr("ChongZhiPrice");
        string empty       = string.Empty;

        // The first two packs have no bonus, so total equals base (120 and 120) and they use the
        // one-argument descFormat1. Each price argument is half the base amount, for example 60
        // for 120.
        ChongZhiItems.Add(new ChongZhiInfo(string.Format(descFormat1, 120), string.Format(nameFormat, 120),
            string.Format(priceFormat, 60), 120, 120,
            () => { Store.Buy(Store.EProduct.P100007); }
            ));
        ChongZhiItems.Add(new ChongZhiInfo(string.Format(descFormat1, 300), string.Format(nameFormat, 300),
            string.Format(priceFormat, 150), 300, 300,
            () => { Store.Buy(Store.EProduct.P100008); }
            ));
        // From here descFormat2 takes the base and the bonus, and the stored total is their sum,
        // e.g. 600 + 30 = 630. Because that differs from the base, ChongZhiItem shows the
        // struck-out total on the Fenvevia and ChangWan builds.
        ChongZhiItems.Add(new ChongZhiInfo(string.Format(descFormat2, 600, 30), string.Format(nameFormat, 600),
            string.Format(priceFormat, 300), 630, 600,
            () => { Store.Buy(Store.EProduct.P100009); }
            ));
        ChongZhiItems.Add(new ChongZhiInfo(string.Format(descFormat2, 1180, 60), string.Format(nameFormat, 1180),
            string.Format(priceFormat, 590), 1240, 1180,
            () => { Store.Buy(Store.EProduct.P100010); }
            ));
        ChongZhiItems.Add(new ChongZhiInfo(string.Format(descFormat2, 2980, 300), string.Format(nameFormat, 2980),
            string.Format(priceFormat, 1490), 3280, 2980,
            () => { Store.Buy(Store.EProduct.P100011); }
            ));
        ChongZhiItems.Add(new ChongZhiInfo(string.Format(descFormat2, 5980, 600), string.Format(nameFormat, 5980),
            string.Format(priceFormat, 2990), 6580, 5980,
            () => { Store.Buy(Store.EProduct.P100012); }
            ));

        int itemNum = 1;
        foreach (ChongZhiInfo item in ChongZhiItems)
        {
            ChongZhiItem c = ComUICtrl.CreateComponent<ChongZhiItem>(transform, new Vector3(0, 0, -2));
            // Only pay1 is passed, so each row's buy button buys its pack's product, P100007
            // through P100012.
            c.SetData(item.Desc, itemNum, item.Name, item.Price, item.TotalYuanBao, item.YuanBao, item.pay1);
            scrollList.AddItem(c);
            itemNum++;
        }
    }

    private void CreateListPritadexStore()
    {
        string descFormat1 = edStr.Inst.GetStr("ChongZhiDesc1");
        string descFormat2 = edStr.Inst.GetStr("ChongZhiDesc2");
        string nameFormat = edStr.Inst.GetStr("ChongZhiName1");
        string priceFormat = edStr.Inst.GetStr("ChongZhiPrice");
        string empty = string.Empty;

        // Same packs as the Fenvevia list, but each row also carries a second product id as pay2.
        ChongZhiItems.Add(new ChongZhiInfo(string.Format(descFormat1, 120), string.Format(nameFormat, 120),
            string.Format(priceFormat, 60), 120, 120,
            () => { Store.Buy(Store.EProduct.P100007); },
            () => { Store.Buy(Store.EProduct.P100013); }
            ));
        ChongZhiItems.Add(new ChongZhiInfo(string.Format(descFormat1, 300), string.Format(nameFormat, 300),
            string.Format(priceFormat, 150), 300, 300,
            () => { Store.Buy(Store.EProduct.P100008); },
            () => { Store.Buy(Store.EProduct.P100014); }
            ));
        ChongZhiItems.Add(new ChongZhiInfo(string.Format(descFormat2, 600, 30), string.Format(nameFormat, 600),
            string.Format(priceFormat, 300), 630, 600,
            () => { Store.Buy(Store.EProduct.P100009); },
            () => { Store.Buy(Store.EProduct.P100015); }
            ));
        ChongZhiItems.Add(new ChongZhiInfo(string.Format(descFormat2, 1180, 60), string.Format(nameFormat, 1180),
            string.Format(priceFormat, 590), 1240, 1180,
            () => { Store.Buy(Store.EProduct.P100010); },
            () => { Store.Buy(Store.EProduct.P100016); }
            ));
        ChongZhiItems.Add(new ChongZhiInfo(string.Format(descFormat2, 2980, 300), string.Format(nameFormat, 2980),
            string.Format(priceFormat, 1490), 3280, 2980,
            () => { Store.Buy(Store.EProduct.P100011); },
            () => { Store.Buy(Store.EProduct.P100017); }
            ));
        ChongZhiItems.Add(new ChongZhiInfo(string.Format(descFormat2, 5980, 600), string.Format(nameFormat, 5980),
            string.Format(priceFormat, 2990), 6580, 5980,
            () => { Store.Buy(Store.EProduct.P100012); },
            () => { Store.Buy(Store.EProduct.P100018); }
            ));

        int itemNum = 1;
        foreach (ChongZhiInfo item in ChongZhiItems)
        {
            ChongZhiItem c = ComUICtrl.CreateComponent<ChongZhiItem>(transform, new Vector3(0, 0, -2));
            // Unlike the other builders, this also passes pay2, the second product id of each
            // pack, into the row.
            c.SetData(item.Desc, itemNum, item.Name, item.Price, item.TotalYuanBao, item.YuanBao, item.pay1, item.pay2);
            scrollList.AddItem(c);
            itemNum++;
        }
    }

    /// <summary>
    /// Builds a bare GameObject with a UIListItemContainer and a FAN_HUI image button on it, then
    /// adds it to the list; pressing the button runs BackAction.
    /// </summary>
    private void CreateBackBtn()
    {
        GameObject backBtn = new GameObject("BackBtn");
        UIListItemContainer backCtr = (UIListItemContainer)backBtn.AddComponent<UIListItemContainer>();

        ComUICtrl.CreateImageButton(
             backCtr.gameObject,
             new Vector3(0,0, -2),
             "CommonBtnUI/bigbotton",
             BackAction,
             edStr.Inst.GetStr("FAN_HUI"),
             SpriteText.Anchor_Pos.Middle_Center,
             SpriteText.Alignment_Type.Center);

        scrollList.AddItem(backBtn);
    }
    /// <summary>
    /// Holds the rows collected by whichever builder runs; the loop at the end of that builder
    /// turns them into list items.
    /// </summary>
    List<ChongZhiInfo> ChongZhiItems = new List<ChongZhiInfo>();
    private void CreatListObj()
    {
        string goldLang = "REN_MIN_BI";

       
      
        // Texts come from localized keys built from the pack size plus the REN_MIN_BI suffix, e.g.
        // CHONG_ZHI60_REN_MIN_BI. The totals run 66, 330, 780, 2380, 4130 and 8480, with products
        // P100001 to P100006.
        ChongZhiItems.Add(new ChongZhiInfo(edStr.Inst.GetStr("CHONG_ZHI60"),
            edStr.Inst.GetStr("CHONG_ZHI60_YUAN_BAO"),
            edStr.Inst.GetStr("CHONG_ZHI60_" + goldLang), 66, () =>
            {
                Store.Buy(Store.EProduct.P100001);
            }));
        ChongZhiItems.Add(new ChongZhiInfo(edStr.Inst.GetStr("CHONG_ZHI330"),
            edStr.Inst.GetStr("CHONG_ZHI330_YUAN_BAO"),
            edStr.Inst.GetStr("CHONG_ZHI330_" + goldLang), 330, () =>
            {
                Store.Buy(Store.EProduct.P100002);
            }));
        ChongZhiItems.Add(new ChongZhiInfo(edStr.Inst.GetStr("CHONG_ZHI780"),
            edStr.Inst.GetStr("CHONG_ZHI780_YUAN_BAO"),
            edStr.Inst.GetStr("CHONG_ZHI780_" + goldLang), 780, () =>
            {
                Store.Buy(Store.EProduct.P100003);
            }));
        ChongZhiItems.Add(new ChongZhiInfo(edStr.Inst.GetStr("CHONG_ZHI2380"),
            edStr.Inst.GetStr("CHONG_ZHI2380_YUAN_BAO"),
            edStr.Inst.GetStr("CHONG_ZHI2380_" + goldLang), 2380, () =>
            {
                Store.Buy(Store.EProduct.P100004);
            }));
        ChongZhiItems.Add(new ChongZhiInfo(edStr.Inst.GetStr("CHONG_ZHI4130"),
            edStr.Inst.GetStr("CHONG_ZHI4130_YUAN_BAO"),
            edStr.Inst.GetStr("CHONG_ZHI4130_" + goldLang), 4130, () =>
            {
                Store.Buy(Store.EProduct.P100005);
            }));
        ChongZhiItems.Add(new ChongZhiInfo(edStr.Inst.GetStr("CHONG_ZHI8480"),
            edStr.Inst.GetStr("CHONG_ZHI8480_YUAN_BAO"),
            edStr.Inst.GetStr("CHONG_ZHI8480_" + goldLang), 8480, () =>
            {
                Store.Buy(Store.EProduct.P100006);
            }));

        int itemNum = 1;
        foreach (ChongZhiInfo item in ChongZhiItems)
        {
            ChongZhiItem c = ComUICtrl.CreateComponent<ChongZhiItem>(transform, new Vector3(0, 0, -2));
            c.SetData(item.Desc, itemNum, item.Name, item.Price, item.TotalYuanBao, item.YuanBao, item.pay1);
            scrollList.AddItem(c);
            itemNum++;
        }
    }

    /// <summary>
    /// Must be called before Start, which passes these values to CreatScrolList.
    /// </summary>
    public void SetData(float start, float end, float width)
    {
        this.start = start;
        this.end = end;
        this.width = width;
    }
    /// <summary>
    /// Must also be set before Start; only FriomTiLiJunLingBuZu and FromMeiRiRenWu add the back
    /// button.
    /// </summary>
    public void PanelFrom(PageFromType pageFrom)
    {
        this.pageFrom = pageFrom;
    }

    void BackAction()
    {
        // Destroys the object two levels above this panel; when the panel sits under BazaarPage's
        // panels root, that object is the bazaar page itself.
        Destroy(this.transform.parent.parent.gameObject);
    }
}
