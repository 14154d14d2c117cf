/*
 * Sells the six shared products through NdPlatform.uniPay and sends receipts to the server with
 * the "Type" set to "91Android". Init fills the inherited item table, and Buy reads it by
 * productId, so Init must run first.
 */
using UnityEngine;

public class NdStoreHelper : StoreHelper
{
	public override void Init()
	{
		MyDebug.Log("NdStoreHelper.Init");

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
		MyDebug.Log("NdStoreHelper.Buy " + productId + " " + orderId);
		string id = getItemProductId(productId);
		MyDebug.Log(id);
        MyDebug.Log(getItemName(productId));
        MyDebug.Log(getItemPrice(productId));

        // The order id goes first as the order serial. The same price is passed as both the price
        // and the original price, with a count of 1 and an empty description.
        NdPlatform.uniPay(orderId, id, getItemName(productId), getItemPrice(productId), getItemPrice(productId), 1, string.Empty);
	}

	public override void Verify(string productId, string orderId, string receipt)
	{
		MyDebug.Log("NdStoreHelper.Verify " + productId + " " + orderId + " " + receipt);

        // Uses the "orderId" key, like DjStoreHelper, and sends the real receipt, unlike
        // DjStoreHelper.
        new WebRequest("AppStore", string.Empty, OnVerified, "orderId", orderId, "receipt", receipt, "Type", "91Android");
	}
}
