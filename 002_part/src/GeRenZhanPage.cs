/*
 * Builds the individual-fight page: a top bar with the fight-count text and bar, silver, prestige
 * and a recovery countdown, then three mode buttons, a strip with win streak and reward, and a
 * scroll list of opponents taken from a TaoFaInfo. SetData has to run before Start, because Start
 * reads taofaInfo's ShengLiMax, Reward and PlayerInfo. Update rewrites the countdown every frame.
 * Each opponent item gets updateInfo as a callback, which redraws the fight count and silver. The
 * last list entry is a button that requests a new batch of opponents, and the reply replaces
 * taofaInfo and rebuilds the list.
 */
using System.Collections.Generic;
using UnityEngine;

public class GeRenZhanPage : PageBase
{
    protected UIScrollList FightPersonList;

    private DJText taofaLingText;
    /// <summary>
    /// Recreated on every updateTaofaLing call as a child of taofaLingBack; null until the first
    /// call.
    /// </summary>
    private Goblin taofaLingBar;
    private Goblin taofaLingBack;
    private SpriteText txtYinLiang;
    private TaoFaInfo taofaInfo;

    private SpriteText huiFuShiJian;

    public GeRenZhanPage()
    {
        
    }

    public override int BG_Top_Y
    {
        get { return MAIN_TOP; }
    }

    /// <summary>
    /// Only stores the reference, so call it before Start builds the page from it.
    /// </summary>
    public void SetData(TaoFaInfo taofaInfo)
    {
        this.taofaInfo = taofaInfo;
    }

    public override void Start()
    {
        Goblin top = Goblin.CreateSimple(transform, new Vector3(0, 91.48071f,-200), "CommonBg/taofa_top", null);
        huiFuShiJian = ComUICtrl.CreatText(top.gameObject, new Vector3(-14.26498f, -1.783104f, -1f), "HuiFuShiJian", string.Empty, Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left);

        Goblin junling = Goblin.CreateSimple(transform, new Vector3(-42, 91.5f,-201), "TaoFa/junling", null);
        taofaLingText = ComUICtrl.CreateTextDJ(junling.gameObject, new Vector3(3.832504f, 2.594193f, -1f), "JunLing", string.Empty, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left);
        Goblin.CreateSimple(junling.transform, new Vector3(-13.20606f, -0.3439407f, -1f), "MainPageInfo/top_ico_ling", null);
        taofaLingBack = Goblin.CreateSimple(junling.transform, new Vector3(4.220612f, -2.594162f, -1f), "MainPageInfo/progress", null);
        // Needs taofaLingText and taofaLingBack, created just above, to exist already.
        updateTaofaLing();

        //威望
        ComUICtrl.CreatText(top.gameObject, new Vector3(3.392865f, -4, -1f), "weiwang", string.Format(edStr.Inst.GetStr("Taofa_Weiwang"), GameDataMng.UserInfo.WeiWang), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left).transform.localScale = new Vector3(1.2f, 1.2f);

        //银两
        txtYinLiang = ComUICtrl.CreatText(top.gameObject, new Vector3(37f, -4f, -1f), "yinliang", GameDataMng.UserInfo.Gold.ToString(), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);
        txtYinLiang.transform.localScale = new Vector3(1.2f, 1.2f);

        //个人战
        TexStateButton geRen = ComUICtrl.CreateTexStateButton(gameObject, new Vector3(-30f, 75f,-200f), "CommonBtnUI/tex_button", null, edStr.Inst.GetStr("Taofa_GeRenZhan"));
        // Stays unclickable with its control disabled, as it stands for the page already shown.
        geRen.SetButtonState(TexStateButton.BTN_STATE.CANT_CLICK);
        geRen.controlIsEnabled = false;
        //攻城战
        TexStateButton gongCheng = ComUICtrl.CreateTexStateButton(gameObject, new Vector3(30f, 75f, -200f), "CommonBtnUI/tex_button", () =>
        {
            MainMenuMeths.Inst.CreateGongChengZhanPage();
        }, edStr.Inst.GetStr("Taofa_GongChengZhan"));
        gongCheng.SetButtonState(TexStateButton.BTN_STATE.NORMAL);
        //组队战
        TexStateButton zuDui = ComUICtrl.CreateTexStateButton(gameObject, new Vector3(90f, 75f, -801f), "CommonBtnUI/tex_button", () =>
        {
            ErrorMgr.Inst.TipWindow((new PageTaoFaZuDui(taofaInfo)));
        }, edStr.Inst.GetStr("ZU_DUI_ZHAN"));
        // Created with a callback but left in CANT_CLICK with its control disabled, so it does not
        // respond.
        zuDui.SetButtonState(TexStateButton.BTN_STATE.CANT_CLICK);
        zuDui.controlIsEnabled = false;
        
        // Each check passes this page, a guide type and, where given, the button the guide points
        // at.
        NewGuidePage.checkGuide(this, NewGuidePage.GuideType.TaoFa_ChuZheng,null, MainMenuMeths.Inst.CreateGeRenZhanPage);
        NewGuidePage.checkGuide(this, NewGuidePage.GuideType.TaoFa_GongCheng_JinRu, gongCheng.Btn);
        NewGuidePage.checkGuide(this, NewGuidePage.GuideType.TaoFa_GongCheng_ChengZhu, gongCheng.Btn);
        NewGuidePage.checkGuide(this, NewGuidePage.GuideType.TaoFa_GongCheng_ChengZhu_follow, gongCheng.Btn);
        NewGuidePage.checkGuide(this, NewGuidePage.GuideType.TaoFa_GongCheng_MiaoQian, gongCheng.Btn);

        GameObject showInfo = new GameObject("info");
        showInfo.transform.parent = transform;
        showInfo.transform.localPosition = new Vector3(0, 59f, -200f);
        float gg = -67;
        // Places nine background tiles in a row. Each tile starts where the last one ended, scaled
        // by the tile width; a 48-unit-wide tile moves the next one 10 units, giving x = -67, -57,
        // -47 and so on.
        for (int index = 0; index < 9; ++index)
        {
            Goblin infoBg = Goblin.CreateSimple(showInfo.transform, new Vector3(gg, 0), "TiaoZhan/info_bg", null);
            gg += infoBg.SizeRect.width * 0.20833335f;
        }
        int leiji = GameDataMng.UserInfo.Pstreak;
        int shengliShu = taofaInfo.ShengLiMax;
        ComUICtrl.CreatText(showInfo, new Vector3(-35, 0f, -1f), "shengli", string.Format(edStr.Inst.GetStr("Taofa_ShengLiShu"), leiji, shengliShu), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left).transform.localScale = new Vector3(1.2f,1.2f);
        string jiangBox = bagRewardExt.GetStr(taofaInfo.Reward);
        // An empty or null reward string is replaced by a localized fallback text before
        // formatting.
        if (string.IsNullOrEmpty(jiangBox))
        {
            jiangBox = edStr.Inst.GetStr("Taofa_JiangLiYiLingWan");
        } 
        ComUICtrl.CreatText(showInfo, new Vector3(25, 0f, -1f), "jiangli", string.Format(edStr.Inst.GetStr("Taofa_JiangLi"), jiangBox), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left).transform.localScale = new Vector3(1.2f,1.2f);

        // Built last, after the header widgets, then filled from taofaInfo.PlayerInfo.
        FightPersonList = CreatScrolList(53f, BG_Botton_Y / UIManager.ScreenPos2LocalPos, "FightPersonList", 140, true, 0);
        SetFightPersonList();
    }

    protected override void Update()
    {
        base.Update();
        int huiFuShiJianSec = GameDataMng.UserInfo.FightNumNextUpdateTimer;
        // A positive value shows a formatted countdown. Zero or less clears the text.
        if (huiFuShiJianSec > 0)
        {
            huiFuShiJian.Text = ChangeTimeForm.SetTimeInfo(huiFuShiJianSec);
        }
        else
        {
            huiFuShiJian.Text = string.Empty;
        }
    }

    private void updateInfo()
    {
        updateTaofaLing();
        updateYinLiang();
    }

    private void updateYinLiang()
    {
        txtYinLiang.Text = GameDataMng.UserInfo.Gold.ToString();
    }

    private void updateTaofaLing()
    {
        taofaLingText.Text = GameDataMng.UserInfo.FightNum + "/" + GameDataMng.UserInfo.FightNumMax;
        // Destroys the previous bar first, so each refresh leaves one bar under taofaLingBack.
        if (taofaLingBar != null) UnityEngine.Object.Destroy(taofaLingBar.gameObject);

        taofaLingBar = Goblin.CreateSimple(taofaLingBack.transform, Vector3.back, "MainPageInfo/bar_red", null);

        // The bar width is the fraction of fights multiplied by 127. For example, 3 of 10 gives
        // 38.1. The float cast stops integer division from rounding every partial value down to 0.
        taofaLingBar.SetCellUVRect(new Rect(0, 0, (float)GameDataMng.UserInfo.FightNum / GameDataMng.UserInfo.FightNumMax * 127f, 15), 0);
    }

    private void SetFightPersonList()
    {
        // Clears the list so that each refresh replaces the entries instead of adding to them.
        FightPersonList.ClearList(true);
        foreach (KeyValuePair<int, TaoFaPlayerInfo> i in taofaInfo.PlayerInfo)
        {
            FightPersonListItem fightlist = ComUICtrl.CreateComponent<FightPersonListItem>(this.transform, Vector3.back);
            // Each item gets two callbacks: one reopens this page and the other is updateInfo,
            // which refreshes the header values.
            fightlist.SetPlayerInfo(i.Value, "pingLuan", string.Empty, () =>
            {
                MainMenuMeths.Inst.CreateGeRenZhanPage();
            }, updateInfo);
            FightPersonList.AddItem(fightlist.gameObject);
        }
        // Added after the loop, so the refresh button is always the last entry, even when
        // PlayerInfo is empty.
        UIListItemContainer uiuc = ComUICtrl.CreateComponent<UIListItemContainer>(transform, new Vector3(0f, 0f));
        ComUICtrl.CreatBlackBg(uiuc.gameObject, Vector3.zero, 20, 4, 0f, false);
        TexButton button = ComUICtrl.CreateTexButton(uiuc.gameObject, new Vector3(0, 0, -205), reflesh, edStr.Inst.GetStr("HUAN_YI_PI"), "CommonBtnUI/tex_button", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
        uiuc.AddChild(button.Btn.gameObject);

        FightPersonList.AddItem(uiuc.gameObject);
    }

    protected void reflesh()
    {
        // Requests a new batch with GrabType "pingLuan" and an empty ID; the reply goes to
        // refleshCallBack.
        new WebRequest("userFighting", "showFightingUser", refleshCallBack, "GrabType", "pingLuan", "ID", string.Empty);
    }

    private void refleshCallBack(LitJson.JsonData msg)
    {
        // Only the opponent list is rebuilt from the new data. The streak and reward texts created
        // in Start keep their earlier values.
        this.taofaInfo = GameDataMng.JsonToObject<TaoFaInfo>(msg);
        SetFightPersonList();
    }
}
