/*
 * Builds one shop row: a price line, a remaining-count text and a buy button. The count shows
 * yellow when the item has an entry in userItem, and a red 0 otherwise. The button checks the
 * player's YuanBao or gold against the price. If there is enough, it opens a cQueRenPage
 * confirmation that receives the item, the current scroll position, and a callback that rebuilds
 * the shop. itemInfo must be set through SetCardIDInfo first.
 */
using UnityEngine;

//===============================================================设置Item信息
public class ShangDianItem : DaoJuNodeBase
{
    SpriteText hasNum;

    public override void Start2()
    {
        base.Start2();

        string jiage = string.Empty;
        // The YuanBao price takes precedence; with neither price above zero, the price text is
        // empty and the button does nothing.
        if (itemInfo.Price > 0)
        {
            jiage = "[#ffff00]" + itemInfo.Price.ToString() + "[#FFFFFF]" + edStr.Inst.GetStr("YUAN_BAO");
        }
        else if (itemInfo.GoldPrice > 0)
        {
            jiage = "[#ffff00]" + itemInfo.GoldPrice.ToString() + "[#FFFFFF]" + edStr.Inst.GetStr("TONG_QIAN");
        }

        ComUICtrl.CreatText(gameObject, new Vector3(-17.271f, -12.01538f, 0), "price",
            "[#FFFFFF]"+edStr.Inst.GetStr("JIA_GE")+" "+jiage ,Color.white, FontSize.MID);

        int HasNum = 0;
        // TryGetValue runs before HasNum is appended, so the number shown is the fetched count; a
        // missing item gives a red 0.
        hasNum = ComUICtrl.CreatText(gameObject, new Vector3(5.237026f, 19f, 0), "HasNum",
            string.Format(edStr.Inst.GetStr("SHENG_YU"), 
            (GameDataMng.UserInfo.userItem.TryGetValue(itemInfo.ID, out HasNum) ? edStr.Inst.GetStr("COMMON_YELLOW") : edStr.Inst.GetStr("COMMON_RED")) + HasNum + edStr.Inst.GetStr("COMMON_WHITE")),
            Color.white, FontSize.MID);




        ComUICtrl.CreateTexButton(gameObject, new Vector3(40, -15, -2), () =>
        {
            if (itemInfo.Price > 0)
            {
                if (GameDataMng.UserInfo.YuanBao >= itemInfo.Price)
                {
                    gotoQueRenPage();
                }
                else
                {
                    // Without enough YuanBao, the box offers the recharge panel instead.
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
                    gotoQueRenPage();
                }
                else
                {
                    MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(edStr.Inst.GetStr("YIN_LIANG_BU_ZU"), 2.5f);
                }
            }
        },  edStr.Inst.GetStr("GOU_MAI"), "CommonBtnUI/tex_button",
            SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
    }

    void gotoQueRenPage()
    {
        cQueRenPage cQRpage = PagesRoot.CreatePage<cQueRenPage>(true);
        // The purchase itself is left to the confirmation page; its callback passes its argument
        // to SetShop to rebuild the shop.
        cQRpage.SetData(itemInfo, DaojuPageType.Buy, (x) =>
        {
            MainMenuMeths.Inst.SetShop(x);
        }, GetScrollList().ScrollPosition);
    }

    //=============================================================设置Item信息    
    public void SetCardIDInfo(OneItemInfo itemInfo)
    {
        this.itemInfo = itemInfo;
    }
}
