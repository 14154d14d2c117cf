/*
 * Builds the VIP privileges page: a title, a scroll list with one row per VIP level above 0, and a
 * dialog showing how much more recharge the player needs for the next level. VipPage.Start reads
 * the player's VIP info and accumulated recharge from GameDataMng and fills the dialog text. It
 * then calls SetListInfo, which creates a VipListItemContainer row for each configured level and
 * highlights the row matching the current level. The recharge and back buttons both destroy the
 * page before running their follow-up action.
 */
using UnityEngine;

public class VipListItemContainer : UIListItemContainer
{
    private VipInfo vipInfo;
    private SpriteText txtTequan;

    /// <summary>
    /// Stores the level data, looks up the localized text under the key "VIP_TEQUAN_" plus the
    /// level number, and adds it as a new text child. Calling it again adds a second text object
    /// rather than replacing the first.
    /// </summary>
    public void SetVipInfo(VipInfo vipInfo)
    {
        this.vipInfo = vipInfo;
        string tequan = edStr.Inst.GetStr("VIP_TEQUAN_" + vipInfo.Level);
        txtTequan = ComUICtrl.CreatText(this.gameObject, new Vector3(-54f, 0f, -5f), "vipdesc", tequan, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 100, 0f);
    }

    public void SetBg(string textureName)
    {
        // The background sits at z -1 and the text at z -5, which keeps the two layers apart in
        // depth. Each call adds another background.
        Goblin.CreateSimple(this.transform, new Vector3(0f, -25f, -1f), textureName, anchor: GBE_Anchor.Center);
    }
}

public class VipPage : PageBase
{
    private UIScrollList scrollList;
    private SpriteText txtDesc;
    private System.Action actionBack;

    public override int BG_Top_Y { get { return MAIN_TOP; } }

    /// <summary>
    /// actionBack is read only once, in Start, where it is combined after DestroySelf into the back
    /// button's handler. It must be set before Start runs. A null value leaves the button calling
    /// only DestroySelf.
    /// </summary>
    public void SetBackAction(System.Action action)
    {
        this.actionBack = action;
    }

    protected void createTitle(string title)
    {
        Goblin title_bg = Goblin.CreateSimple(this.transform, new Vector3(0f, 95, -200), "TiaoZhan/tiao_1", anchor: GBE_Anchor.Center);

        SpriteText tx = ComUICtrl.CreatText(title_bg.gameObject, new Vector3(0f, 0f, -1), "title", title, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0f);
        tx.transform.localScale = new Vector3(1.2f, 1.2f, 1f);
    }

    public override void Start()
    {
        createTitle(edStr.Inst.GetStr("VIP_TEQUAN"));
        scrollList = CreatScrolList(new Vector3(0f, 30f, 0), "VipList", new UnityEngine.Vector2(133.33f, 120), false);

        // 对话框底图
        Goblin dialog_bg = Goblin.CreateSimple(base.gameObject.transform, new Vector3(0f, -42.62f, -202f), "MainPageInfo/vip_dialog", anchor: GBE_Anchor.Center);

        // 对话框文本
        txtDesc = ComUICtrl.CreatText(dialog_bg.gameObject, new Vector3(-20f, 12, -1), "desc", string.Empty, Color.white,
            FontSize.MID, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 85, -1f);

        //根据玩家的账充选择面板的内容
        VipInfo currentVipInfo = GameDataMng.UserInfo.getVipInfo();

        // 计算升级金额
        int vipLevel = currentVipInfo.Level;
        string content = string.Empty;
        string contentNextLevel = string.Empty;
        int accRMB = GameDataMng.UserInfo.AccRecharge;
        int nextLevel = 0;

        // Levels below 10 look up the next level's entry, so VipInfoList needs a key for vipLevel
        // + 1. For example, a next-level Rmb of 500 and an accRMB of 320 give a shortfall of 180.
        // At level 10 nextLevel stays 0.
        if (vipLevel < 10)
        {
            VipInfo NextVipInfo = GameDataMng.GameInfo.VipInfoList[vipLevel + 1];
            nextLevel = NextVipInfo.Rmb - accRMB;
        }

        // The format string is picked by level band: level 0, levels 1 to 9 (current level,
        // shortfall, next level), or level 10. A level above 10 matches no branch and leaves
        // content empty.
        if (vipLevel == 0)
        {
            content = string.Format(edStr.Inst.GetStr("VIP_INFO_LEVEL_0"), nextLevel);
        }
        else if (vipLevel < 10)
        {
            content = string.Format(edStr.Inst.GetStr("VIP_INFO_LEVEL_1_9"), vipLevel, nextLevel, vipLevel + 1);
        }
        else if (vipLevel == 10)
        {
            content = edStr.Inst.GetStr("VIP_INFO_LEVEL_10");
        }

        // The level's Bonus text is shown on its own line under the shortfall message.
        txtDesc.Text = content + "\n" + currentVipInfo.Bonus;

        // 钱钱
        ComUICtrl.CreateTexButton(dialog_bg.gameObject, new Vector3(0, -15, -1), delegate()
        {
            // The page is destroyed before the recharge screen is opened. GoToChongZhi below runs
            // the same two steps in the same order.
            DestroySelf();//销毁  很巧妙的地方
            MainMenuMeths.Inst.SetChongZhi();//跳转到充值界面
        }, edStr.Inst.GetStr("CHONG_ZHI"), "CommonBtnUI/tex_button");

        // 返回 基本上点击返回 就是销毁 销毁时 顺带返回 某个地方
        ComUICtrl.CreateTexButton(dialog_bg.gameObject, new Vector3(42, -15, -1), (System.Action)DestroySelf + actionBack, edStr.Inst.GetStr("DENGDAI_TUICHU"), "CommonBtnUI/tex_button");

        SetListInfo(0);
    }

    private void SetListInfo(int index = 0)
    {
        // Passing true to ClearList clears any existing rows before rebuilding, so repeated calls
        // do not pile up rows.
        scrollList.ClearList(true);

        VipInfo currentVipInfo = GameDataMng.UserInfo.getVipInfo();
        int currentVipLevel = currentVipInfo.Level;

        foreach (var item in GameDataMng.GameInfo.VipInfoList.Values)
        {
            // Level 0 gets no row. In a list that holds levels 1 upward in order, the row for
            // level N therefore sits at index N - 1.
            if (item.Level == 0)
                continue;

            //按钮UI，可点击项
            VipListItemContainer vip_li = ComUICtrl.CreateComponent<VipListItemContainer>(this.transform, Vector3.zero);
            vip_li.SetVipInfo(item);
            // Only the row whose level equals the player's current level gets the selected
            // background.
            if (item.Level == currentVipLevel)
                vip_li.SetBg("MainPageInfo/vip_selected"); //选中的金图片
            else
                vip_li.SetBg("MainPageInfo/vip_unselected");//选中的银图片

            scrollList.AddItem(vip_li);
        }

        // Scrolls to the current level's row, using the N - 1 indexing. For a player at level 0
        // the index passed is -1.
        scrollList.ScrollToItem(currentVipLevel - 1);
    }

    // 点击充值之后跳转到的页面
    private void GoToChongZhi() {
        DestroySelf();
        MainMenuMeths.Inst.SetChongZhi();
    }
}
