/*
 * Sells the same six products through DjPlatform. Buy looks up the price and name that Init
 * registered and hands them to DjPlatform.pay. Verify and Query both post to the "AppStore"
 * endpoint and send "DjAndroid" as the "Type", so Init must have run before Buy can find a
 * product.
 */
using UnityEngine;

public class DjStoreHelper : StoreHelper
{
    public override void Init()
    {
        MyDebug.Log("DjStoreHelper.Init");
         
        // The product table matches the other store helpers, so each Store.EProduct value maps to
        // the same id and price on every platform.
        string prefix = "com.lorberen.zsmj.";
        addItemInfo(Store.EProduct.P100001, prefix + "yb60", 6, edStr.Inst.GetStr("CHONG_ZHI60_YUAN_BAO"));
        addItemInfo(Store.EProduct.P100002, prefix + "yb300", 30, edStr.Inst.GetStr("CHONG_ZHI330_YUAN_BAO"));
        addItemInfo(Store.EProduct.P100003, prefix + "yb680", 68, edStr.Inst.GetStr("CHONG_ZHI780_YUAN_BAO"));
        addItemInfo(Store.EProduct.P100004, prefix + "yb1980", 198, edStr.Inst.GetStr("CHONG_ZHI2380_YUAN_BAO"));
        addItemInfo(Store.EProduct.P100005, prefix + "yb3280", 328, edStr.Inst.GetStr("CHONG_ZHI4130_YUAN_BAO"));
        addItemInfo(Store.EProduct.P100006, prefix + "yb6480", 648, edStr.Inst.GetStr("CHONG_ZHI8480_YUAN_BAO"));
    }

    public override void Buy(string productId, string orderId)
    {
        MyDebug.Log("DjStoreHelper.Buy " + productId + " " + orderId);
        // The three lookups take the productId passed in and read what Init registered. The
        // looked-up id is only logged here and is not passed to pay.
        string id = getItemProductId(productId);
        MyDebug.Log(id);
        MyDebug.Log(getItemName(productId));
        MyDebug.Log(getItemPrice(productId));
        // Only price, display name and orderId reach the payment SDK, so the server has to tie the
        // payment to the order through orderId.
        DjPlatform.pay(getItemPrice(productId), getItemName(productId), orderId);
    }

    public override void Verify(string productId, string orderId, string receipt)
    {
        // Shows a waiting tip for 2.5 seconds before the request goes out.
        MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(edStr.Inst.GetStr("DENG_DAI_YAN_ZHENG"), 2.5f);
        // The receipt argument is not sent; the inherited SUCCESS value goes in its place. The
        // empty lambda throws away the server's reply.
        new WebRequest("AppStore", string.Empty, (LitJson.JsonData x) => { }, "orderId", orderId, "receipt", SUCCESS, "Type", "DjAndroid");
    }

    public override void Query(string productId, string orderId)
    {
        // Posts the inherited QUERY value in the "receipt" slot, and OnQuery handles the reply.
        new WebRequest("AppStore", string.Empty, OnQuery, "orderId", orderId, "receipt", QUERY, "Type", "DjAndroid");
    }
}
