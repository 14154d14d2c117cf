/*
 * Pays through the Java YeepayPay method with the order id, item name and stored price. Verify
 * shows a waiting tip and posts the receipt with a callback that ignores the reply. Query posts
 * the QUERY marker for an order, with OnQuery handling the reply. Both requests are tagged
 * YpAndroid.
 */
using System;
using LitJson;
using UnityEngine;

public class YeepayStoreHelper : StoreHelper
{
    private static Action<JsonData> ads;

    static void YeepayBuy(string requestId, string productName, float amount)
    {
        AndroidJavaClass javaClass = new AndroidJavaClass("com.lorberen.platform.YeepayHelper");
        javaClass.CallStatic("YeepayPay", requestId, productName, amount);
    }

    public override void Buy(string productId, string orderId)
    {
        MyDebug.Log("YeepayStoreHelper.Buy " + productId + " " + orderId);
        string pid = this.getItemProductId(productId);
        MyDebug.Log(pid);
        MyDebug.Log(this.getItemName(productId));
        MyDebug.Log(this.getItemPrice(productId));
        // The server order id serves as the request id, and the int price is passed as a float
        // with no unit conversion.
        YeepayBuy(orderId, getItemName(productId), getItemPrice(productId));
    }

    public override void Verify(string productId, string orderId, string receipt)
    {
        MyDebug.Log("YeepayStoreHelper.Verify " + productId + " " + orderId + " " + receipt);
        Tip t = MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0));
        t.SetData(edStr.Inst.GetStr("DENG_DAI_YAN_ZHENG"), 2.5f);
        // The callback discards the reply, so the waiting tip is the only feedback here.
        new WebRequest("AppStore", string.Empty, (x) => { return; },
            "orderId", orderId,
            "receipt", receipt,
            "Type", "YpAndroid"
        );
    }

    public override void Query(string productId, string orderId)
    {
        new WebRequest("AppStore", string.Empty, OnQuery,
            "orderId", orderId,
            "receipt", StoreHelper.QUERY,
            "Type", "YpAndroid"
        );
    }
}
