/*
 * Renders one recharge row in a scroll list: a background, a numbered card image, the pack text,
 * the YuanBao amount with an optional struck-out total above it, an equals sign, the price, and a
 * buy button that runs the first pay callback. SetData fills every field that Start2 reads, so it
 * must be called before Start2 builds the row.
 */
using UnityEngine;

public class ChongZhiItem : UIListItemContainer
{
    System.Action actionPay1;
    System.Action actionPay2;
    string itemText;
    string btnText;

    string name;
    string price;
    bool isIphonePlatform = false;
    int totalYuanbao;
    int yuanbao;

    /// <summary>
    /// A 1-based row number from the panel; it picks the CommonBg/YuanBaoChongZhi_N card image.
    /// </summary>
    int cardIndex = 1;

    public override void Start2()
    {
        base.Start2();

        CreatBg();

        Goblin.CreateSimple(transform, new Vector3(-46, 4.8f, -3), "CommonBg/YuanBaoChongZhi_" + cardIndex);

        //物品/元宝文字
        ComUICtrl.CreatText(gameObject, new Vector3(-4.8f, 19.12f, 0),
        "itemText", itemText, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0);

        SpriteText speRMB = ComUICtrl.CreatText(gameObject, new Vector3(-5.117076f, 4.7f, 0),
            "yuanBao", name, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0);
        // On Fenvevia and ChangWan builds, the strike line and total appear only when the total
        // differs from the base YuanBao. For example, 630 against 600 shows them, and 120 against
        // 120 does not. On other builds they appear whenever the language is ZH.
        if (GameConfig.ThirdParty == ThirdPartyType.Fenvevia || (GameConfig.ThirdParty == ThirdPartyType.ChangWan))
        {
            if (!(totalYuanbao == yuanbao))
            {
                Goblin huaiXian = Goblin.CreateSimple(transform, new Vector3(-4.854313f, 4.7f, -1), "CommonBtnUI/bg_xian");
                // The line is stretched to 1.5 times the text width over a 180-unit base, so a
                // 60-unit-wide name gives an x scale of 0.5.
                huaiXian.transform.localScale = new Vector3(speRMB.boundary.x * 1.5f / 180, 1, 1);

                // Placed as a child of the name text, one unit above its top edge.
                ComUICtrl.CreatText(speRMB.gameObject, new Vector3(0, (speRMB.boundary.y / 2 + 1), 0),
                "Total", edStr.Inst.GetStr("COMMON_YELLOW") + totalYuanbao + edStr.Inst.GetStr("YUAN_BAO"), Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0);
            }
        }
        else if (GameConfig.Language == LanguageType.ZH)
        {
            Goblin huaiXian = Goblin.CreateSimple(transform, new Vector3(-4.854313f, 4.7f, -1), "CommonBtnUI/bg_xian");
            huaiXian.transform.localScale = new Vector3(speRMB.boundary.x * 1.5f / 180, 1, 1);

            ComUICtrl.CreatText(speRMB.gameObject, new Vector3(0, (speRMB.boundary.y / 2 + 1), 0),
            "Total", edStr.Inst.GetStr("COMMON_YELLOW") + totalYuanbao + edStr.Inst.GetStr("YUAN_BAO"), Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0);
        }

        // Sits one unit past the right edge of the name text, whose centred anchor puts that edge
        // at half its width.
        ComUICtrl.CreatText(speRMB.gameObject, new Vector3(speRMB.boundary.x / 2 + 1, 0),
            "dengHao", " = ", Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0);

        ComUICtrl.CreatText(gameObject, new Vector3(13, 4.7f, 0),
        "renMinBi", price, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0);

        //创建购买按钮
        ComUICtrl.CreateTexButton(
             gameObject,
             new Vector3(40, -15, -2),
             actionPay1,
             edStr.Inst.GetStr("GOU_MAI"),
             "CommonBtnUI/tex_button",
             SpriteText.Anchor_Pos.Middle_Center,
             SpriteText.Alignment_Type.Center);
    }



    private void CreatBg()
    {
        Goblin.Create(transform, "CardGroupItem/CardGroupItemBG", new Vector3(0, 0, 5), gbd_CardGroupItem.CardGroupItemBG);
        // The currency sign image is left out for the NetDragon and Fenvevia third-party builds.
        if (GameConfig.ThirdParty != ThirdPartyType.NetDragon && GameConfig.ThirdParty != ThirdPartyType.Fenvevia)
        {
            //人民币图片
            Goblin.CreateSimple(transform, new Vector3(10, 4.08f, 0), "CommonBg/rmb");
        }
        Goblin.CreateSimple(transform, new Vector3(-18, 4.6f, 0), "CommonBg/yuanbao");
    }

    /// <summary>
    /// Only stores values; the row is built later in Start2. pay2 is optional and defaults to null.
    /// </summary>
    public void SetData(string itemText, int cardIndex, string name, string price, int totalYuanBao, int yuanbao, System.Action pay1, System.Action pay2 = null)
    {
        this.itemText = itemText;
        this.cardIndex = cardIndex;
        this.name = name;
        this.price = price;
        this.totalYuanbao = totalYuanBao;
        this.yuanbao = yuanbao;
        this.actionPay1 = pay1;
        this.actionPay2 = pay2;
    }
}
