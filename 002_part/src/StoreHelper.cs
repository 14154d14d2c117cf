using System;
using System.Collections.Generic;
using LitJson;
using UnityEngine;

/// <summary>
/// Payment back end of Store, and the one a build without a platform store gets (the desktop
/// one). Channel helpers register their products in Init and override the steps. This base has
/// no payment channel: Confirm goes straight on to the order request, and Buy takes no payment,
/// so the purchase ends unpaid and the player is told so. Verify and Query ask the server
/// (AppStore, Type "PC"); the server alone grants yuanbao, through updateUserData.
/// </summary>
public class StoreHelper
{
    /// <summary>
    /// Receipt value that asks the server how a pending order stands instead of verifying it.
    /// </summary>
    public static readonly string QUERY = "QUERY";

    /// <summary>
    /// Receipt value of a channel that reports the payment as done by itself.
    /// </summary>
    public static readonly string SUCCESS = "SUCCESS";

    private Dictionary<string, StoreItemInfo> items = new Dictionary<string, StoreItemInfo>();

    public virtual void Init()
    {
        MyDebug.Log("StoreHelper.Init");
    }

    /// <summary>
    /// Asks before buying; this base has nothing to ask and goes on at once.
    /// </summary>
    public virtual void Confirm(string productId, Action nextAction)
    {
        nextAction();
    }

    /// <summary>
    /// Starts the payment for an order. There is no payment channel here, so nothing is paid.
    /// </summary>
    public virtual void Buy(string productId, string orderId)
    {
        MyDebug.Log("StoreHelper.Buy " + productId + " " + orderId + ": no payment channel");
        MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(edStr.Inst.GetStr("AGAINCHONGZHI"), 2.5f);
    }

    public virtual void Verify(string productId, string orderId, string receipt)
    {
        new WebRequest("AppStore", string.Empty, OnVerified, "orderId", orderId, "receipt", receipt, "Type", "PC");
    }

    public virtual void Query(string productId, string orderId)
    {
        new WebRequest("AppStore", string.Empty, OnQuery, "orderId", orderId, "receipt", QUERY, "Type", "PC");
    }

    /// <summary>
    /// Server answer to a verification: a status other than 0 means the order was not paid.
    /// </summary>
    protected void OnVerified(JsonData msg)
    {
        ShowUnpaid(msg);
    }

    /// <summary>
    /// Server answer to a query of a pending order, read like a verification.
    /// </summary>
    protected void OnQuery(JsonData msg)
    {
        ShowUnpaid(msg);
    }

    private void ShowUnpaid(JsonData msg)
    {
        if ((int)msg["result"]["status"] != 0)
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(edStr.Inst.GetStr("AGAINCHONGZHI"), 2.5f);
        }
    }

    /// <summary>
    /// The payment call of the ChangWan channel (its Android helper); price in whole units.
    /// </summary>
    public static void commBuy(string orderId, int price)
    {
        AndroidJavaClass jo = new AndroidJavaClass("com.lorberen.platform.CWHelper");
        jo.CallStatic("commBuy", orderId, price);
    }

    protected void addItemInfo(Store.EProduct id, string productId, int price, string name, string desc = null)
    {
        items[id.ToString()] = new StoreItemInfo { ProductId = productId, Price = price, Name = name, Desc = desc };
    }

    protected string getItemProductId(string productId)
    {
        return items[productId].ProductId;
    }

    protected string getItemName(string productId)
    {
        return items[productId].Name;
    }

    protected int getItemPrice(string productId)
    {
        return items[productId].Price;
    }

    protected string getItemDesc(string productId)
    {
        return items[productId].Desc;
    }
}
