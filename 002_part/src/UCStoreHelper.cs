/*
 * Pays through the Java ucPay method, using custom info built from the product and order ids and
 * the stored price. Verify shows a waiting tip and posts the receipt with a callback that ignores
 * the reply. Query, called by Store.Update for due pending orders, posts the QUERY marker as the
 * receipt, and OnQuery handles the reply.
 */
using System;
using LitJson;
using UnityEngine;

public class UCStoreHelper : StoreHelper
{
    private static Action<JsonData> adu;

    static void ucBuy(string customInfo, float amount)
    {
        AndroidJavaClass javaClass = new AndroidJavaClass("com.lorberen.platform.UcHelper");
        javaClass.CallStatic("ucPay", customInfo, amount);
    }

    public override void Buy(string productId, string orderId)
    {
        MyDebug.Log("UCStoreHelper.Buy " + productId + " " + orderId);
        string pid = this.getItemProductId(productId);
        MyDebug.Log(pid);
        MyDebug.Log(this.getItemName(productId));
        MyDebug.Log(this.getItemPrice(productId));
        // Example: product P100007 with order 42 sends "P100007#42", and the int price is widened
        // to a float unchanged.
        ucBuy(productId + "#" + orderId, getItemPrice(productId));
    }

    public override void Verify(string productId, string orderId, string receipt)
    {
        MyDebug.Log("UCStoreHelper.Verify " + productId + " " + orderId + " " + receipt);
        Tip t = MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0));
        t.SetData(edStr.Inst.GetStr("DENG_DAI_YAN_ZHENG"), 2.5f);
        // The callback discards the reply, so the tip is the only feedback from this step.
        new WebRequest("AppStore", string.Empty, (x) => { return; },
            "orderId", orderId,
            "receipt", receipt,
            "Type", "UcAndroid"
        );
    }

    public override void Query(string productId, string orderId)
    {
        new WebRequest("AppStore", string.Empty, OnQuery,
            "orderId", orderId,
            "receipt", StoreHelper.QUERY,
            "Type", "UcAndroid"
        );
    }
}
