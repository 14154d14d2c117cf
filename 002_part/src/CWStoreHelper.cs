/*
 * Routes purchases through the shared store helper and sends order verification and queries to the
 * "AppStore" web service, tagged as type "CWAndroid". Buy only logs the item data and calls
 * StoreHelper.commBuy with the order id and price. Verify and Query post the same order fields and
 * differ only in the receipt value and the reply handler.
 */
using System;
using UnityEngine;

/// <summary>
/// CW平台支付辅助类.
/// </summary>
public class CWStoreHelper : StoreHelper
{
    /// <summary>
    /// 购买.
    /// </summary>
    /// <param name="productId">商品Id.</param>
    public override void Buy(string productId, string orderId)
    {
		MyDebug.Log("CWStoreHelper.Buy " + productId + " " + orderId);

        string itemId = this.getItemProductId(productId);
		MyDebug.Log(itemId);
		MyDebug.Log(this.getItemName(productId));
		MyDebug.Log(getItemPrice(productId));
        // Only the order id and the price looked up for productId are passed on. The item id and
        // name are just logged.
        StoreHelper.commBuy(orderId, getItemPrice(productId));
    }

    /// <summary>
    /// 验证订单.
    /// </summary>
    public override void Verify(string productId, string orderId, string receipt)
    {
		MyDebug.Log("CWStoreHelper.Verify " + productId + " " + orderId + " " + receipt);
		// Shows a waiting tip for 2.5 seconds while the request is sent.
		Tip popTip = MyPanelBase.CreatePopTip<Tip>(new Vector3(0,50,0),null);
		popTip.SetData(edStr.Inst.GetStr("DENG_DAI_YAN_ZHENG"), 2.5f);
        new WebRequest("AppStore", string.Empty,
        delegate(LitJson.JsonData x) { },
        "orderId", orderId, "receipt", receipt , "Type", "CWAndroid");
    }
    
    /// <summary>
    /// 查询订单.
    /// </summary>
    public override void Query(string productId, string orderId)
    {
        new WebRequest("AppStore", string.Empty,
            OnQuery,
            "orderId", orderId, "receipt", QUERY, "Type", "CWAndroid");
    }
}
