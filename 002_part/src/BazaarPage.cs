/*
 * Builds a tabbed shop page with recruit, item, gift pack and recharge tabs, a top banner, and a
 * bar showing the player's Gold and YuanBao. Init must run before Start. Start builds the banner,
 * the tip bar, the panels root and one state button per tab, then opens the start tab. SetTabState
 * is the single switch point: it rebuilds the panels root, highlights the chosen tab, creates that
 * tab's panel and swaps the banner texture. Update keeps the currency labels in step with
 * GameDataMng.UserInfo.
 */
using System.Collections.Generic;
using UnityEngine;

public class BazaarPage : PageBase
{
    public enum PanelType
    {
        Recruit = 0,
        Item = 1,
        Libao = 2,
        Recharge = 3,
    }

    private GameObject firstRecharge;
    private Goblin guanggao;
    private float scrollTo = 0;
    GameObject panelsRoot;
    PanelType startPanel;
    PageFromType pageFrom;
    string[] tabNames = new string[] { "zhaomu", "shangcheng", "libao", "chongzhi" };
    List<StateButton> tabButtons = new List<StateButton>();
    /// <summary>
    /// Stores what Start and SetTabState read, so it must be called before Start; without it the
    /// page opens on Recruit, the enum's zero value.
    /// </summary>
    public void Init(PanelType startPanel, float scrollTo = 0, PageFromType pagefrom = PageFromType.Nothing)
    {
        this.startPanel = startPanel;
        this.scrollTo = scrollTo;
        this.pageFrom = pagefrom;
    }

    float y_Config = 0;
    public override void Start()
    {
        base.Start();

        MainMenuMeths.guangGaoNum++;
        string guanggaoPath = string.Empty;

        if (MainMenuMeths.guangGaoNum % 2 == 0)
        {
            guanggaoPath = "ZhaoMuUI/guanggao_1";
        }
        else
        {
            guanggaoPath = "ZhaoMuUI/guanggao_1";
        }
        // The banner is created once here and SetTabState only swaps its texture, so it must exist
        // before the first SetTabState call.
        guanggao = Goblin.CreateSimple(transform, new Vector3(0, 82.97633f, -200), guanggaoPath);

        Goblin.Create(transform, "TipBar", new Vector3(0, 43.31324f, -199), gbd_MainPageInfo.theMsg);
        createTipBar();

        createTabPanelsRoot();

        for (int i = 0; i < tabNames.Length; i++)
        {
            // Copies the index into a per-iteration local so each click lambda keeps its own tab;
            // capturing i would give every button the final value 4, past the last tab.
            PanelType panelType = (PanelType)i;
            // Buttons sit 33 units apart starting at x = -50, so the four tabs land at -50, -17,
            // 16 and 49.
            StateButton button = ComUICtrl.CreateStateButton(gameObject,
                    new Vector3(-50 + 33 * i, 56.36711f, -200), "CommonBtnUI/" + tabNames[i], () => { SetTabState(panelType); });
            tabButtons.Add(button);
        }
        if (GameDataMng.UserInfo.FirstRecharge == 0)
        {
            // Until a first recharge is made, a badge is parented to the last (recharge) tab
            // button, offset by about (7.93, 5.84).
            Goblin g = Goblin.CreateSimple(tabButtons[tabNames.Length - 1].transform, new Vector3(33 / 4.16f, 39.6f / 6.776f, -2), "ZhaoMuUI/shouchong");
        }
        SetTabState(startPanel);
    }
    SpriteText txtYinLiang;
    SpriteText txtYuanBao;
    void createTipBar()
    {
        txtYinLiang = ComUICtrl.CreatText(gameObject, new Vector3(-35, 43.31324f, -200), "YinLiang", edStr.Inst.GetStr("COMMON_TIP_COLOR") + edStr.Inst.GetStr("DANG_QIAN") + edStr.Inst.GetStr("TONG_QIAN") + ":" + GameDataMng.UserInfo.Gold);
        txtYuanBao = ComUICtrl.CreatText(gameObject, new Vector3(35, 43.31324f, -200), "YinLiang", edStr.Inst.GetStr("COMMON_TIP_COLOR") + edStr.Inst.GetStr("DANG_QIAN") + edStr.Inst.GetStr("YUAN_BAO") + ":" + GameDataMng.UserInfo.YuanBao);
        prevYinLiang = GameDataMng.UserInfo.Gold;
        prevYuanBao = GameDataMng.UserInfo.YuanBao;
    }
    int prevYinLiang;
    int prevYuanBao;
    /// <summary>
    /// Rewrites a label only when the current amount differs from the value captured in
    /// createTipBar.
    /// </summary>
    void updateTipBar()
    {
        if (prevYinLiang != GameDataMng.UserInfo.Gold)
        {
            txtYinLiang.Text = edStr.Inst.GetStr("COMMON_TIP_COLOR") + edStr.Inst.GetStr("DANG_QIAN") + edStr.Inst.GetStr("TONG_QIAN") + ":" + GameDataMng.UserInfo.Gold;
        }
        if (prevYuanBao != GameDataMng.UserInfo.YuanBao)
        {
            txtYuanBao.Text = edStr.Inst.GetStr("COMMON_TIP_COLOR") + edStr.Inst.GetStr("DANG_QIAN") + edStr.Inst.GetStr("YUAN_BAO") + ":" + GameDataMng.UserInfo.YuanBao;
        }
    }
    protected override void Update()
    {
        base.Update();
        if (GameDataMng.UserInfo.FirstRecharge != 0 && firstRecharge != null)
        {
            Destroy(firstRecharge);
        }
        updateTipBar();
    }
    /// <summary>
    /// Replacing the root is how the previous tab's panel is removed. Unity's Destroy takes effect
    /// at the end of the frame, so the old and new roots briefly coexist. The root sits 10 units
    /// behind the page on z.
    /// </summary>
    private void createTabPanelsRoot()
    {
        if (panelsRoot != null)
        {
            Destroy(panelsRoot);
        }
        panelsRoot = new GameObject("PanelsRoot");
        panelsRoot.transform.parent = transform;
        panelsRoot.transform.localPosition = new Vector3(0, 0, 10);
        panelsRoot.transform.localRotation = Quaternion.identity;
        panelsRoot.transform.localScale = Vector3.one;
    }
    float start = 37.75969f;
    float end = -67.79402f;
    float width = 140f;
    private void SetTabState(PanelType photoType)
    {
        createTabPanelsRoot();

        foreach (StateButton b in tabButtons)
        {
            b.SetButtonState((int)StateButton.state.normal);
        }
        // The enum value doubles as the button index, so PanelType order must match tabNames.
        tabButtons[(int)photoType].SetButtonState((int)StateButton.state.down);

        switch (photoType)
        {
            case PanelType.Recruit:
                MyPanelBase.CreatePanel<ZhaoMuInfoUI>(panelsRoot.transform, Vector3.zero).SetData(start, end, width);
                guanggao.SetCellTexture("ZhaoMuUI/guanggao_1", 0, 0);
                DelPage();
                break;
            case PanelType.Item:
                // Only the item and gift pack panels receive scrollTo.
                MyPanelBase.CreatePanel<ShopPanel>(panelsRoot.transform, Vector3.zero).SetData(start, end, width, scrollTo);
                guanggao.SetCellTexture("ZhaoMuUI/guanggao_2", 0, 0);
                DelPage();
                break;
            case PanelType.Libao:
                MyPanelBase.CreatePanel<LibaoPanel>(panelsRoot.transform, Vector3.zero).SetData(start, end, width, scrollTo);
                guanggao.SetCellTexture("ZhaoMuUI/guanggao_3", 0, 0);
                DelPage();
                break;
            case PanelType.Recharge:
                // Only this tab keeps pageFrom, so RechargePanel can decide whether to show a back
                // button; the other tabs clear it through DelPage.
                RechargePanel recharge = MyPanelBase.CreatePanel<RechargePanel>(panelsRoot.transform, Vector3.zero);
                recharge.SetData(start,end,width);
                recharge.PanelFrom(pageFrom);
                guanggao.SetCellTexture("ZhaoMuUI/guanggao_4", 0, 0);
                break;
            default:
                MyDebug.Assert(false, "Assert error!");
                break;
        }
    }
    /// <summary>
    /// Clearing pageFrom means a later switch to the recharge tab no longer counts as coming from
    /// another page. The page must be parented to an object carrying PagesRoot, which is then asked
    /// to drop its other stacked pages.
    /// </summary>
    void DelPage()
    {
        pageFrom = PageFromType.Nothing;
        PagesRoot pagesRoot = this.transform.parent.gameObject.GetComponent<PagesRoot>();
        pagesRoot.DelOtherStack();
    }
}
