/*
 * Registers twelve products in two price tiers, P100007–P100012 and P100013–P100018. Both tiers
 * use the same six channel codes. Buy logs the item, then chooses the uPay call by comparing the
 * product id string against P100013. The upper tier sends its cent price as a decimal plus the
 * channel code. The lower tier sends its stored price as is, with no code. Verify posts only the
 * order id, with the type FenveviaAndroid, and OnVerified handles the reply.
 */
using System;
using LitJson;
using UnityEngine;

public class PritadexStoreHelper : StoreHelper
{
    public PritadexStoreHelper()
    {
    }

    public override void Init()
    {
        MyDebug.Log("PritadexStoreHelper.Init");

        string name = edStr.Inst.GetStr("ZhifuName");
        string nameDesc1 = edStr.Inst.GetStr("ZhifuNameDesc1");
        string nameDesc2 = edStr.Inst.GetStr("ZhifuNameDesc2");
        string nameDesc3 = edStr.Inst.GetStr("ZhifuNameDesc3");
        string nameDesc4 = edStr.Inst.GetStr("ZhifuNameDesc4");

        // The price and amounts go straight into the localized formats: nameDesc1 takes price and
        // amount, and nameDesc2 takes price, base amount and bonus. For example, P100009 gets 300,
        // 600 and 30, and its name is formatted with 630 (600 + 30).
        this.addItemInfo(Store.EProduct.P100007, "fenvevia.JHI120", 60, string.Format(name, 120), string.Format(nameDesc1, 60, 120));
        this.addItemInfo(Store.EProduct.P100008, "fenvevia.JHI300", 150, string.Format(name, 300), string.Format(nameDesc1, 150, 300));
        this.addItemInfo(Store.EProduct.P100009, "fenvevia.JHI630", 300, string.Format(name, 630), string.Format(nameDesc2, 300, 600, 30));
        this.addItemInfo(Store.EProduct.P100010, "fenvevia.JHI1240", 590, string.Format(name, 1240), string.Format(nameDesc2, 590, 1180, 60));
        this.addItemInfo(Store.EProduct.P100011, "fenvevia.JHI3280", 1490, string.Format(name, 3280), string.Format(nameDesc2, 1490, 2980, 300));
        this.addItemInfo(Store.EProduct.P100012, "fenvevia.JHI6580", 2990, string.Format(name, 6580), string.Format(nameDesc2, 2990, 5980, 600));

        // 单位：分
        this.addItemInfo(Store.EProduct.P100013, "fenvevia.JHI120", 199, string.Format(name, 120), string.Format(nameDesc3, (float)1.99, 120));
        this.addItemInfo(Store.EProduct.P100014, "fenvevia.JHI300", 499, string.Format(name, 300), string.Format(nameDesc3, (float)4.99, 300));
        this.addItemInfo(Store.EProduct.P100015, "fenvevia.JHI630", 999, string.Format(name, 630), string.Format(nameDesc4, (float)9.99, 600, 30));
        this.addItemInfo(Store.EProduct.P100016, "fenvevia.JHI1240", 1999, string.Format(name, 1240), string.Format(nameDesc4, (float)19.99, 1180, 60));
        this.addItemInfo(Store.EProduct.P100017, "fenvevia.JHI3280", 4999, string.Format(name, 3280), string.Format(nameDesc4, (float)49.99, 2980, 300));
        this.addItemInfo(Store.EProduct.P100018, "fenvevia.JHI6580", 9999, string.Format(name, 6580), string.Format(nameDesc4, (float)99.99, 5980, 600));
    }

    public override void Buy(string productId, string orderId)
    {
        MyDebug.Log("PritadexStoreHelper.Buy " + productId + " " + orderId);
        string param = this.getItemProductId(productId);
        MyDebug.Log(param);
        MyDebug.Log(this.getItemName(productId));
        MyDebug.Log(this.getItemDesc(productId));
        MyDebug.Log(this.getItemPrice(productId));

        // Every enum name is P1000 followed by two digits, so the string comparison follows the
        // numeric order. P100012 compares below P100013 and goes to the else branch, while P100013
        // through P100018 take this branch.
        if (productId.CompareTo(Store.EProduct.P100013.ToString()) >= 0)
        {
            MyDebug.Log(">= 13");

            AndroidJavaClass javaClass = new AndroidJavaClass("com.lorberen.helper.PritadexStoreHelper");
            // Upper-tier prices are stored in cents, so P100015's 999 is sent as 9.99f, and the
            // channel code goes in as an extra argument.
            javaClass.CallStatic("uPay", getItemName(productId), getItemDesc(productId), param, getItemPrice(productId) / 100f, orderId);
        }
        else
        {
            MyDebug.Log("< 13");

            AndroidJavaClass javaClass = new AndroidJavaClass("com.lorberen.helper.PritadexStoreHelper");
            // Lower-tier prices such as 300 are sent unchanged as a float, and this call leaves
            // out the channel code.
            javaClass.CallStatic("uPay", getItemName(productId), getItemDesc(productId), (float)getItemPrice(productId), orderId);
        }
    }

    public override void Verify(string productId, string orderId, string data)
    {
        MyDebug.Log("PritadexStoreHelper.Verify " + productId + " " + orderId + " " + data);
        // The receipt is empty, so the server gets only the order id and the type.
        new WebRequest("AppStore", string.Empty, OnVerified,
            "orderId", orderId,
            "receipt", string.Empty,
            "Type", "FenveviaAndroid"
        );
    }
}
