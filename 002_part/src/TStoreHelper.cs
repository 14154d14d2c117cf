/*
 * Registers products P100001–P100006 with channel codes, prices and localized names. Confirm shows
 * a two-button message box with the price and runs the purchase continuation only from the confirm
 * button. Buy calls the Android purchase method, and only on Android. Verify posts the native
 * result as the receipt, with the type Incross.
 */
using UnityEngine;
using System;
using LitJson;

public class TStoreHelper : StoreHelper
{
    public static readonly string kAppId = "YOUR_APP_ID";
    public static readonly string kAppKey = "YOUR_APP_KEY";

    public override void Init()
    {
        MyDebug.Log("TStoreHelper.Init");

        this.addItemInfo(Store.EProduct.P100001, "0900699230", 1000, edStr.Inst.GetStr("CHONG_ZHI60_YUAN_BAO"));      // ￦1,000 60元宝x1
            this.addItemInfo(Store.EProduct.P100002, "0900699231", 5000, edStr.Inst.GetStr("CHONG_ZHI330_YUAN_BAO")); // ￦5,000 330元宝x1
            this.addItemInfo(Store.EProduct.P100003, "0900699232", 10000, edStr.Inst.GetStr("CHONG_ZHI780_YUAN_BAO")); // ￦10,000 780元宝x1
            this.addItemInfo(Store.EProduct.P100004, "0900699233", 30000, edStr.Inst.GetStr("CHONG_ZHI2380_YUAN_BAO")); // ￦30,000 2380元宝x1
            this.addItemInfo(Store.EProduct.P100005, "0900699234", 50000, edStr.Inst.GetStr("CHONG_ZHI4130_YUAN_BAO")); // ￦50,000 4130元宝x1
            this.addItemInfo(Store.EProduct.P100006, "0900699235", 100000, edStr.Inst.GetStr("CHONG_ZHI8480_YUAN_BAO"));// ￦100,000 8480元宝x1
            if (Application.platform != RuntimePlatform.Android)
            {
                return;
            }
    }

    public override void Confirm(string productId, Action nextAction)
    {
        MyDebug.Log("TStoreHelper.Confirm");

        // QUE_REN_GOU_MAI is a format string, and its placeholder gets the stored price, for
        // example 1000 for P100001.
        string str = string.Format(edStr.Inst.GetStr("QUE_REN_GOU_MAI"), getItemPrice(productId));

        // The arguments go in order: message, style, the QU_XIAO label with a null action, then
        // the QUE_DING label paired with nextAction. Only that second button moves the purchase on
        // to the order request.
        PopWindowRoot.instance.CreatPopWin("MsgBoxPopWin_p", new object[]
        {
            str,
            MsgBoxPopWinStyle.TwoBtn,
            edStr.Inst.GetStr("QU_XIAO"),
            null,
            edStr.Inst.GetStr("QUE_DING"),
            nextAction
        });
    }

    public override void Buy(string productId, string orderId)
    {
        MyDebug.Log("TStoreHelper.Buy");
        // Off Android no purchase starts, so no result comes back for Store to verify.
        if (Application.platform != RuntimePlatform.Android)
        {
            return;
        }
        AndroidJavaClass kJavaClass = new AndroidJavaClass("com.lorberen.wpsg.kr.CardActiviy");
        kJavaClass.CallStatic("purchase", getItemProductId(productId), orderId);
    }

    public override void Verify(string productId, string orderId, string data)
    {
        MyDebug.Log("TStoreHelper.Verify pid = " + productId + " oid = " + orderId);
        // The native result data is forwarded unchanged as the receipt.
        string receipt = data;
        new WebRequest("AppStore", string.Empty, OnVerified,
            "orderId", orderId,
            "receipt", receipt,
            "Type", "Incross"
        );
    }
}
