/*
 * Registers six purchasable products and sends a purchase receipt to the game server for checking.
 * Init fills the inherited item table that the base class's lookups read, so it has to run before
 * any of them. Buy only logs. Verify posts the order id and receipt to the "AppStore" endpoint,
 * and the reply goes to the inherited OnVerified.
 */
using UnityEngine;

public class AppStoreHelper : StoreHelper
{
    public override void Init()
    {
        MyDebug.Log("AppStoreHelper.Init");

        // Each product id is this prefix plus a short suffix, with a price in whole units. For
        // example P100001 gives "com.lorberen.zsmj.yb60" at 6.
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
        MyDebug.Log("AppStoreHelper.Buy " + productId + " " + orderId);
    }

    public override void Verify(string productId, string orderId, string receipt)
    {
        MyDebug.Log("AppStoreHelper.Verify " + productId + " " + orderId + " " + receipt);

        // WebRequest takes its parameters as alternating name/value pairs after the callback. The
        // keys here are "order_id" and "receipt", with no "Type" pair.
        new WebRequest("AppStore", string.Empty, OnVerified, "order_id", orderId, "receipt", receipt);
    }
}
