/*
 * Confirmation dialog for buying or using one item. SetData must run before Start, because Start
 * reads the item and the mode to build the frame, the title, the price rows (Buy only), the icon,
 * the description, a count picker and the confirm and cancel buttons. Update then runs every
 * frame, recomputing the total and clamping the picked count to what the player can pay for (Buy)
 * or owns (Use). Confirm sends a buy call or a use request. Each success callback, like cancel,
 * hands the saved scroll value back through the page callback and destroys the dialog.
 */
using UnityEngine;
using System;

// 购买、使用道具的确认界面
public class cQueRenPage : PageBase {
	/// <summary>
	/// Item shown and acted on; set only by SetData, and Start, Update and the callbacks all
	/// dereference it.
	/// </summary>
	OneItemInfo itemInfo;
	/// <summary>
	/// Buy or Use; decides the title, whether price rows exist and which branch Update and the
	/// confirm handler take.
	/// </summary>
	DaojuPageType daojuPageType;
	SpriteText itemZongJiaText;
	SpriteText itemYuanBaoText;
	TexButton confirmBotton;
	/// <summary>
	/// Called with scrollTo when the dialog closes by cancel or after a successful use; after a
	/// purchase it is run by the result page's close delegate instead.
	/// </summary>
	System.Action<float> PageCallBack;
	float scrollTo;

	/// <summary>
	/// Count picker; its Num is the quantity sent to the server, and Update clamps it.
	/// </summary>
	NumberButton chooseCntNumber;
	int minNum = 0;

	/// <summary>
	/// Buy-mode pricing state filled in Start: unit name, unit price, initial total and the
	/// player's balance in that same currency; Update and the confirm handler reuse danjia and
	/// dangqian.
	/// </summary>
	string danwei;
	int danjia;
	int zongjia;
	int dangqian;

	int maxNum = 99;

    /// <summary>
    /// Lower bound for the picker; it only takes effect if set before Start, since the picker is
    /// initialised there.
    /// </summary>
    public int MinNum
    {
        set { minNum = value; }
    }

    /// <summary>
    /// Upper bound for the picker, applied in Start and capped at 99 there.
    /// </summary>
    public int MaxNum
    {
        set { maxNum = value; }
    }
	public override void  Start () 
	{
		base.Start ();
		transform.localPosition += new Vector3 (0, 0, -350);
		ComUICtrl.CreatBlackBgFullScreen (gameObject, new Vector3 (0,0, 5f), 0.7f);
		Goblin blackGBLParent = Goblin.CreateSimple (transform, new Vector3 (0,3.017426f,1f), "CommonBg/gonggongkuang_2");
		{
			string queRenTitle = null;
			// The title depends on the mode; any other mode leaves queRenTitle null, so only the
			// color prefix is shown.
			if (daojuPageType == DaojuPageType.Buy) {
				queRenTitle = edStr.Inst.GetStr("QING_XUAN_ZE_GOU_MAI");
			} else if (daojuPageType == DaojuPageType.Use) {
				queRenTitle = edStr.Inst.GetStr("QING_XUAN_ZE_SHI_YONG");
			}

			SpriteText biaotiText = ComUICtrl.CreatText (blackGBLParent.gameObject, new Vector3 (0, 66.18913f, -1), "titleText",
		                                                  edStr.Inst.GetStr("COMMON_TIP_COLOR") + queRenTitle, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle);
			biaotiText.transform.localScale = new Vector3 (1.25f, 1.25f, 1);
		}

		#region 创建价格组
		{
			GameObject objpriceGroup = ComUICtrl.CreateObj (blackGBLParent.gameObject, new Vector3(0, 0, -1), "JiaGeObj");
			Goblin.Create (objpriceGroup.transform, "CommonBg/txt_bg1", new Vector3 (0, -22.7667f, -1), gbd_CommonBg.txt_bg1).transform.localScale =Vector3.one*0.61f;

			// 标题
			{
				Goblin biaotiBG = Goblin.Create (blackGBLParent.transform, "CommonBg/biaoti_bg",new Vector3 (0, 51.4f, -1), gbd_CommonBg.biaoti_bg);
				SpriteText titleText = ComUICtrl.CreatText (biaotiBG.gameObject,Vector3.back, "daoJuName",  itemInfo.Name, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle);
				titleText.transform.localScale = new Vector3 (1.2f, 1.2f, 1);
			}

			// 价格、总价
			if (daojuPageType == DaojuPageType.Buy) {

				// Widens the price columns by offset per digit beyond five in the yuanbao balance:
				// 1234567 has 7 digits, so 17 + 1*2 = 19, while five or fewer digits keep 17.
				// Labels sit at -fixOffsetX-4 and values at +fixOffsetX.
				int fixOffsetX = GameDataMng.UserInfo.YuanBao.ToString ().Length - 5;
				fixOffsetX = (int)(17 + offset * (fixOffsetX > 0 ? fixOffsetX : 0));

				// A positive gold price wins over the yuanbao price; danwei, danjia and dangqian
				// switch together, so later checks compare amounts in one currency.
				if (itemInfo.GoldPrice > 0) {
					danwei = edStr.Inst.GetStr ("TONG_QIAN");
					danjia = itemInfo.GoldPrice;
					// The total starts at one unit price; Update rewrites it from the picked count
					// each frame.
					zongjia = danjia;
					dangqian = GameDataMng.UserInfo.Gold;
				} else {
					danwei = edStr.Inst.GetStr ("YUAN_BAO");
					danjia = itemInfo.Price;
					zongjia = danjia;
					dangqian = GameDataMng.UserInfo.YuanBao;
				}

				Vector3 txtScale = new Vector3 (1.1f, 1.1f, 1f); 
				float position_Z = -2f;
				ComUICtrl.CreatText (objpriceGroup, new Vector3 (-fixOffsetX-4, -13, position_Z), "DanJia",
						edStr.Inst.GetStr ("DANG_JIA"), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Left, SpriteText.Alignment_Type.Center).transform.localScale=txtScale;
				ComUICtrl.CreatText (objpriceGroup, new Vector3 (fixOffsetX, -13, position_Z), 
						"DanJiaValue", danjia.ToString()+" "+danwei, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Right, SpriteText.Alignment_Type.Center).transform.localScale=txtScale;
				// 总价
				ComUICtrl.CreatText (objpriceGroup, new Vector3 (-fixOffsetX-4, -20, position_Z), "ZongJia",
						edStr.Inst.GetStr ("DAO_JU_ZONG_JIA"), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Left, SpriteText.Alignment_Type.Center).transform.localScale=txtScale;
				// Kept in a field because Update rewrites the total text each frame.
				itemZongJiaText = ComUICtrl.CreatText (objpriceGroup, new Vector3 (fixOffsetX, -20, position_Z), 
						"ZongJiaValue",zongjia.ToString()+" "+danwei, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Right, SpriteText.Alignment_Type.Center);
				itemZongJiaText.transform.localScale=txtScale;

				// 当前金钱
				ComUICtrl.CreatText (objpriceGroup, new Vector3 (-fixOffsetX-4, -27, position_Z), "DangQianYuanBao",
						edStr.Inst.GetStr ("DANG_QIAN"), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Left, SpriteText.Alignment_Type.Center).transform.localScale=txtScale;
				// Kept so Update can refresh the balance line; in Use mode it stays null and
				// Update skips it.
				itemYuanBaoText = ComUICtrl.CreatText (objpriceGroup, new Vector3 (fixOffsetX, -27, position_Z), 
						"DangQianYuanBaoValue", dangqian+" "+danwei, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Right, SpriteText.Alignment_Type.Center);
				itemYuanBaoText.transform.localScale=txtScale;

			}
		}

		#endregion

		// zhenshi道具图片
		Goblin IconGroup = Goblin.CreateSimple (blackGBLParent.transform, new Vector3 (-45, 28.76f, -3), "DaoJu/" + itemInfo.Image);

		// 介绍
		ComUICtrl.CreatText(blackGBLParent.gameObject, new Vector3(-23, 41, -1), "daoJuName", 
		                    edStr.Inst.GetStr("COMMON_YELLOW")+edStr.Inst.GetStr("DAO_JU_XIAO_GUO")+"\n"+edStr.Inst.GetStr("COMMON_WHITE")+itemInfo.Descr,
		                    Color.white, FontSize.MID, SpriteText.Anchor_Pos.Left, SpriteText.Alignment_Type.Left,85);

		// 数量按钮
		chooseCntNumber = MyPanelBase.CreatePanel<NumberButton> (blackGBLParent.transform, new Vector3 (0, 3, -5));
        // Upper bound is min(99, maxNum): with MaxNum 150 the picker stops at 99, with 20 it stops
        // at 20.
        chooseCntNumber.init(minNum, Mathf.Min(99,maxNum),1);

		// 确认按钮
		 confirmBotton = ComUICtrl.CreateTexButton (blackGBLParent.gameObject, new Vector3 (-25, -50.6f, 0),
			                                           DoQueRenBtn, edStr.Inst.GetStr ("QUE_REN"));

		// 取消按钮
		ComUICtrl.CreateTexButton (blackGBLParent.gameObject, new Vector3 (25, -50.6f, 0),
		                           DoQuXiaoBtn, edStr.Inst.GetStr ("QU_XIAO"));

	}


	/// <summary>
	/// Per-digit widening step used in Start's price column layout.
	/// </summary>
	float offset = 1f;
	void DoQueRenBtn()
	{

		// A zero count is rejected with a tip before any mode-specific check.
		if (chooseCntNumber.Num == 0) {
			Tip tip = MyPanelBase.CreatePopTip<Tip> (new Vector3 (0, 50, 0));

			tip.SetData (edStr.Inst.GetStr ("QING_XUAN_ZE_DAO"), 2.5f);
			return;
		}
		if (daojuPageType == DaojuPageType.Buy) {
			// 金额不足是不允许购买的
			if (danjia * chooseCntNumber.Num > dangqian) {
				Tip tip = MyPanelBase.CreatePopTip<Tip> (new Vector3 (0, 50, 0));
				tip.SetData (edStr.Inst.GetStr ("YUAN_BAO_BU_ZU"), 2.5f);
			} else {
				// Only a success callback is passed; it opens the result page and closes this
				// dialog.
				WebRequestHelper.BuyItem (itemInfo.ID, chooseCntNumber.Num, DoGouMaiFunCallback);
			}
		} else {
			if (daojuPageType == DaojuPageType.Use) {
				// 最大数量不得超过当前数量
				if (GameDataMng.UserInfo.userItem.ContainsKey (itemInfo.ID) &&
					chooseCntNumber.Num <= GameDataMng.UserInfo.userItem [itemInfo.ID]) {
					new WebRequest ("userItem", "useItem", DoShiYongFunCallback,
						"ID", itemInfo.ID.ToString (), "Num", chooseCntNumber.Num.ToString (), "player", "user", "UserID", GameDataMng.UserInfo.ID.ToString ());
				}
			}
		}
	}
	protected override void Update ()
	{
		base.Update ();
		// Null in Use mode, where no price rows are built.
		if (itemYuanBaoText != null) {
			itemYuanBaoText.Text = dangqian+ " "+danwei;
		}
		string confirmTitle = edStr.Inst.GetStr ("QUE_REN");
		if (daojuPageType == DaojuPageType.Buy) {
				// 当前选择数量总价
				itemZongJiaText.Text = (chooseCntNumber.Num * danjia).ToString ()+" "+danwei;
				// 金额不足
				if (danjia * chooseCntNumber.Num > dangqian) {
					// The label switches to recharge only for this frame; after the clamp, the
					// next frame resets it to the confirm text.
					confirmTitle = "充值";
					// Items with a positive yuanbao price get a box with a recharge button; all
					// others get a plain shortage box.
					if (itemInfo.Price > 0) {
						PopWindowRoot.instance.MsgBox (edStr.Inst.GetStr ("YUAN_BAO_BU_ZU"), edStr.Inst.GetStr ("FAN_HUI"), null, edStr.Inst.GetStr ("CHONG_ZHI"), DoChongZhiBtn);
					} else {
						PopWindowRoot.instance.MsgBox (edStr.Inst.GetStr ("YIN_LIANG_BU_ZU"));
					}
					chooseCntNumber.Num = dangqian / danjia;
				}
		} else {
			if (daojuPageType == DaojuPageType.Use) {
				// 最大数量不得超过当前数量
				if (GameDataMng.UserInfo.userItem.ContainsKey (itemInfo.ID) &&
					chooseCntNumber.Num > GameDataMng.UserInfo.userItem [itemInfo.ID]) {
					PopWindowRoot.instance.MsgBox (edStr.Inst.GetStr ("DAO_JU_BU_ZU"), edStr.Inst.GetStr ("ZAN_BU_GO_MAI"), null, edStr.Inst.GetStr ("GOU_MAI"), CreatShopPage);
					chooseCntNumber.Num = GameDataMng.UserInfo.userItem [itemInfo.ID];
				}
			}
		}
		// 确认按钮的“文字描述”
		if (confirmBotton.Text != confirmTitle) {
			confirmBotton.Text = confirmTitle;
		}
	}

	private void DoChongZhiBtn ()
	{
		MainMenuMeths.CreateRechargePanel (false);
	}

	static void CreatShopPage ()
	{
		MainMenuMeths.Inst.SetShop(0);
	}

	/// <summary>
	/// Must be called before Start; scrollTo is stored only to be passed back through action when
	/// the dialog closes.
	/// </summary>
	public void SetData(OneItemInfo oneItemInfo,DaojuPageType pageType, System.Action<float> action, float scrollTo = 0)
	{
			itemInfo = oneItemInfo;
			daojuPageType = pageType;
			PageCallBack = action;
			this.scrollTo = scrollTo;
	}

	// 取消按钮
	void DoQuXiaoBtn()
	{
		if (PageCallBack != null) {
			PageCallBack (scrollTo);
		}
		DestroySelf ();
	}


	void DoGouMaiFunCallback (LitJson.JsonData msg)
	{
			// The count is read here, before DestroySelf; the page callback waits for the result
			// page's own close delegate. The response msg is not read.
			PagesRoot.CreatePage<CheckResultPage> (true).SetData("DaoJu/" + itemInfo.Image, chooseCntNumber.Num, itemInfo.Name, string.Empty,delegate {
				if (PageCallBack != null) {
					PageCallBack (scrollTo);
				}
			});
		DestroySelf ();
	}

	void DoShiYongFunCallback(LitJson.JsonData msg)
	{
		// Shows a success tip, then gives the caller scrollTo back before the dialog is destroyed.
		MyPanelBase.CreatePopTip<Tip> (new Vector3 (0, 50, 0)).SetData (edStr.Inst.GetStr ("SHI_YONG_CHENG_GONG"), 2.5f);
		if (PageCallBack != null) {
			PageCallBack (scrollTo);
		}
		DestroySelf ();
	}
}
