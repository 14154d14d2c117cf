/*
 * Runs purchases for the channel chosen by GameConfig.StoreType. Buy records the product id,
 * creates the helper on first use, and passes requestOrderId to the helper's Confirm as the step
 * to run next. That step asks the server for an order. On status 0 the order id is stored and the
 * helper's Buy starts the channel payment. OnSucceed sends the result data to Verify, and OnFailed
 * and OnCancel show tips. Update counts down pending orders and asks some helpers to query them.
 */
using UnityEngine;
using LitJson;

/// <summary>
/// 支付系统
/// </summary>
public class Store : MonoBehaviour {

    /// <summary>
    /// Enum names are the product ids sent to the server and channel helpers; ordering matters
    /// because PritadexStoreHelper compares names as strings against P100013.
    /// </summary>
    public enum EProduct
    {
        P100001,
        P100002,
        P100003,
        P100004,
        P100005,
        P100006,
        P100007,
        P100008,
        P100009,
        P100010,
        P100011,
        P100012,
        P100013,
        P100014,
        P100015,
        P100016,
        P100017,
        P100018
    }

    /// <summary>
    /// These are static and shared by Buy, the order callback and OnSucceed. Only the latest
    /// purchase is tracked, because a second Buy before the callback replaces productId.
    /// </summary>
    private static string productId = null;//商品Id
    private static string orderId = null;//订单Id

    //平台信息
    private static StoreHelper storeHelper;

    /// <summary>
    /// Both Nd store types share NdStoreHelper, and None or any unlisted value gets the base
    /// StoreHelper. Init has to run before any price or name lookup.
    /// </summary>
    private static void init()
    {
        switch (GameConfig.StoreType)
        {
            case StoreType.TStore:
                storeHelper = new TStoreHelper();
                break;
            case StoreType.AppStore:
                storeHelper = new AppStoreHelper();
                break;
            case StoreType.NdStoreAndroid:
                storeHelper = new NdStoreHelper();
                break;
            case StoreType.NdStoreIOS:
                storeHelper = new NdStoreHelper();
                break;
            case StoreType.DownJoyStore:
                storeHelper = new DjStoreHelper();
                break;
            case StoreType.PritadexStore:
                storeHelper = new PritadexStoreHelper();
                break;
            case StoreType.FenveviaAppStore:
                storeHelper = new FenveviaAppStoreHelper();
                break;
            case StoreType.UCStore:
                storeHelper = new UCStoreHelper();
                break;
            case StoreType.YeepayStore:
                storeHelper = new YeepayStoreHelper();
                break;
            case StoreType.ChangWanStore:
                storeHelper = new CWStoreHelper();
                break;
            default:
                storeHelper = new StoreHelper();
                break;
        }
        storeHelper.Init();
    }

    private void Update()
    {
        // Nothing happens until the user data holds a pending order list. The helper is created
        // here too, so Query works even before any Buy.
        if (GameDataMng.UserInfo.PendingOrderList == null)
            return;

        if (storeHelper == null)
            init();

        foreach (var item in GameDataMng.UserInfo.PendingOrderList.Values)
        {
            // A negative Delay marks an order with no query waiting.
            if (item.Delay < 0) //没有挂起的
                continue;

            item.Delay -= Time.deltaTime;
            // Example: a Delay of 0.5 with deltaTime 0.6 drops to -0.1. The order fires once, then
            // stays negative and is skipped after that.
            if (item.Delay <= 0) //挂起了
            {
                // && binds tighter than ||, so the UC and CW helpers query any due order, while
                // the DownJoy helper also needs the order's StoreType to match. The break limits
                // this to one query per frame.
                if (item.StoreType == (int)StoreType.DownJoyStore && storeHelper is DjStoreHelper || storeHelper is UCStoreHelper || storeHelper is CWStoreHelper)
                {
                    storeHelper.Query(item.ProductId, item.OrderId);
                    break;
                }
            }
        }
    }

    public static void Buy(EProduct product)
    {
        MyDebug.Log("Store.Buy");
        productId = product.ToString();
        if (storeHelper == null)
            init();
        // requestOrderId runs only when the helper calls the continuation; TStoreHelper attaches
        // it to its confirm button.
        storeHelper.Confirm(productId, requestOrderId);
    }

    private static void requestOrderId()
    {
        MyDebug.Log("Store.requestOrderId");
        WebRequestHelper.RequestOrder(productId, requestOrderIdCallback);
    }

    private static void requestOrderIdCallback(JsonData data)
    {
        MyDebug.Log("Store.requestOrderCallback");
        var result = data["result"];
        // Only status 0 continues; any other status ends the purchase with no message.
        int status = (int)result["status"];

        if (status == 0)
        {
            orderId = (string)result["order"];
            storeHelper.Buy(productId, orderId);
        }
    }

    void OnSucceed(string data)
    {
        // Uses the productId and orderId stored by the latest Buy and order callback.
        storeHelper.Verify(productId, orderId, data);
    }

    void OnFailed(string data)
    {
        Tip t = MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0));
        t.SetData(edStr.Inst.GetStr("AGAINCHONGZHI"), 2.5f);
    }

    void OnCancel(string data)
    {
        Tip t = MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0));
        t.SetData(edStr.Inst.GetStr("QU_XIAO_GOU_MAI"), 2.5f);
    }
}
