/*
 * Builds one gift-pack row: a price line, then a button chosen from the pack type, the player's
 * VIP level, and the count stored for this pack in userItem. Buying first checks the price
 * currency, then calls BuyLibao. On a Succeed result it sends BuyLibaoConfirm, whose response
 * opens a reward panel; closing that panel rebuilds the gift list at the current scroll position.
 * itemInfo must be set through SetCardIDInfo before Start2 runs, since every step reads it.
 */
using UnityEngine;

//===============================================================设置Item信息
public class LibaoItem : DaoJuNodeBase
{
    public override void Start2()
    {
        base.Start2();

        string jiage = string.Empty;

        // The YuanBao price wins over the gold price; a pack with neither above zero gets an empty
        // price, and its buy button does nothing.
        if (itemInfo.Price > 0)
        {
            jiage = "[#ffff00]" + itemInfo.Price.ToString() + "[#FFFFFF]" + edStr.Inst.GetStr("YUAN_BAO");
        }
        else if (itemInfo.GoldPrice > 0)
        {
            jiage = "[#ffff00]" + itemInfo.GoldPrice.ToString() + "[#FFFFFF]" + edStr.Inst.GetStr("TONG_QIAN");
        }

        ComUICtrl.CreatText(gameObject, new Vector3(-21.00676f, -10.67831f, 0), "price",
            "[#FFFFFF]" + edStr.Inst.GetStr("JIA_GE") + " " + jiage, Color.white, FontSize.MID);

        int useTime = 0;
        // A pack missing from userItem leaves useTime at 0.
        GameDataMng.UserInfo.userItem.TryGetValue(itemInfo.ID, out useTime);

        VipInfo vip = GameDataMng.UserInfo.getVipInfo();
        int vipLevel = vip.Level;

        // One-time packs: too low a VIP level shows a button leading to the VIP page; a count of
        // exactly 1 shows a disabled owned button; any other count shows buy.
        if (itemInfo.Type == ItemType.VIP_LI_BAO)//一次性礼包
        {
            if (itemInfo.VipBuyLv > vipLevel)
            {
                this.createVipNotEnoughButton(itemInfo.VipBuyLv);
            }
            else
            {
                if (useTime == 1)
                {
                    this.createAlreadyHasButton();
                }
                else
                {
                    this.createBuyButton();
                }
            }
        }
        else if (itemInfo.Type == ItemType.VIP_FU_DAI)//每日礼包
        {
            if (itemInfo.VipBuyLv > vipLevel)
            {
                this.createVipNotEnoughButton(itemInfo.VipBuyLv);
            }
            else
            {
                TexButton tButton = this.createBuyButton();

                // Daily packs allow Params purchases. Once useTime reaches that number, the buy
                // button is disabled and the remaining count shows a red 0.
                if (useTime >= itemInfo.Params)
                {
                    tButton.controlIsEnabled = false;
                    string fmtStr = string.Format(edStr.Inst.GetStr("JinriKeGoumaiCishu"), "[#ff0000]0[#ffffff]");
                    ComUICtrl.CreatText(this.gameObject, new Vector3(-61f, -18f, 0f), "HasNum",
                            fmtStr, Color.white, FontSize.MID);
                }
                else
                {
                    // E.g. Params 3 and useTime 1 leave 2, shown in green.
                    int canBuyNum = itemInfo.Params - useTime;

                    string fmtStr = string.Format(edStr.Inst.GetStr("JinriKeGoumaiCishu"),
                        "[#81fa40]" + canBuyNum + "[#ffffff]");

                    ComUICtrl.CreatText(this.gameObject, new Vector3(-61f, -18f, 0f), "HasNum",
                            fmtStr, Color.white, FontSize.MID);
                }
            }
        }
    }
     
    /// <summary>
    /// Returns the button so the daily-pack branch can disable it.
    /// </summary>
    private TexButton createBuyButton()
    {
        TexButton texButton = ComUICtrl.CreateTexButton(gameObject, new Vector3(40, -15, -2), () =>
        {
            if (itemInfo.Price > 0)
            {
                if (GameDataMng.UserInfo.YuanBao >= itemInfo.Price)
                {
                    WebRequestHelper.BuyLibao(itemInfo.ID, buyCallback);
                }
                else
                {
                    // Without enough YuanBao, the box offers the recharge panel instead of buying.
                    PopWindowRoot.instance.MsgBox(edStr.Inst.GetStr("YUAN_BAO_BU_ZU"), edStr.Inst.GetStr("FAN_HUI")
                        , null, edStr.Inst.GetStr("CHONG_ZHI"), () =>
                    {
                        MainMenuMeths.CreateRechargePanel(true, PageFromType.Nothing);
                    });
                }
            }
            else if (itemInfo.GoldPrice > 0)
            {
                if (GameDataMng.UserInfo.Gold >= itemInfo.GoldPrice)
                {
                    WebRequestHelper.BuyLibao(itemInfo.ID, buyCallback);
                }
                else
                {
                    MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(edStr.Inst.GetStr("YIN_LIANG_BU_ZU"), 2.5f);
                }
            }
        }, edStr.Inst.GetStr("GOU_MAI"), "CommonBtnUI/tex_button",
            SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);

        return texButton;
    }

    /// <summary>
    /// Any failure reading result leaves it empty, so only an exact Succeed sends the confirmation
    /// with the pack ID and user ID.
    /// </summary>
    void buyCallback(LitJson.JsonData data)
    {
        string result = string.Empty;

        try
        {
            result = (string)data["result"];
        }
        catch { }

        if (result.Equals("Succeed"))
        {
            //发送购买确认
            WebRequestHelper.BuyLibaoConfirm(itemInfo.ID, GameDataMng.UserInfo.ID, useCallback);
        }
    }

    void useCallback(LitJson.JsonData data)
    {
        string result = string.Empty;

        try
        {
            result = (string)data["result"];

            // The reward panel is parented four levels up from this row. Its close action rebuilds
            // the gift list at the saved scroll position, so row states are redrawn. Exceptions in
            // this block are swallowed.
            cBaoXiang node = MyPanelBase.CreatePanel<cBaoXiang>(
                    transform.parent.parent.parent.parent, new Vector3(0f, 0f, -365));
            bagReward Reward = GameDataMng.JsonToObject<bagReward>(data["UpdateMsg"], true);
            node.SetData(Reward, () =>
            {
                MainMenuMeths.Inst.SetLibao(GetScrollList().ScrollPosition);
            });

            
        }
        catch { }
    }
    

    void createAlreadyHasButton()
    {
        TexButton texButton = ComUICtrl.CreateTexButton(gameObject, new Vector3(40, -15, -2), null,
            edStr.Inst.GetStr("Yiyongyou"), "CommonBtnUI/tex_button",
            SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
        // Disabled with no action, so an owned one-time pack cannot be bought again.
        texButton.controlIsEnabled = false;
    }

    void createVipNotEnoughButton(int vipLevel)
    {
        // The label formats the required VIP level into the Goumai_XuyaoVIP string.
        ComUICtrl.CreateTexButton(gameObject, new Vector3(40, -15, -2), () =>
        {
            //跳转到Vip界面
            MainMenuMeths.Inst.SetBtnVipPage(false);
        }, string.Format(edStr.Inst.GetStr("Goumai_XuyaoVIP"), vipLevel), "CommonBtnUI/tex_button",
            SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
    }

    //=============================================================设置Item信息    
    public  void SetCardIDInfo(OneItemInfo itemInfo)
    {
        this.itemInfo = itemInfo;
    }
}
