/*
 * Pop-up main menu kept as a single instance in Inst: Start asserts no other instance exists,
 * registers itself, takes UI focus and builds one of two button grids depending on
 * GameConfig.ThirdParty. Update checks focus each frame and destroys the menu once focus leaves it
 * and its buttons, or whenever a guide is running. Each button handler goes through
 * IsValidOperation, opens its page through MainMenuMeths or PagesRoot and then destroys the menu;
 * OnDestroy clears Inst so the next menu's assert passes.
 */
using UnityEngine;

public class cCaiDan : UIPanel
{
    /// <summary>
    /// Set in Start and cleared in OnDestroy; null whenever no menu exists.
    /// </summary>
    public static cCaiDan Inst = null;

    /// <summary>
    /// Use this for initialization
    /// </summary>
    public override void Start()
    {
        base.Start();
        MyDebug.Assert(cCaiDan.Inst == null, "Assert error!");
        cCaiDan.Inst = this;
        // Claiming focus here keeps isLoseFocus false until the player touches something else.
        UIManager.instance.FocusObject = this;

        if (GameConfig.ThirdParty == ThirdPartyType.TorraBex)
        {
            CreateButtonWithMoreGame();
        }
        else
        {
            CreatButtonInfo();
        }
    }
    public void OnDestroy()
    {
        cCaiDan.Inst = null;
    }

    protected void Update()
    {
        if (this.isLoseFocus() || NewGuidePage.isGuiding)
        {
            // Focus is released together with the destroy, since it pointed at this menu or one of
            // its buttons.
            Destroy(this.gameObject);
            UIManager.instance.FocusObject = null;
        }
    }
    /// <summary>
    /// Returns false while the menu itself holds focus, true when nothing does, and otherwise true
    /// unless the focused object is one of the menu's child UIButtons; Array.IndexOf gives -1 for
    /// an object not in the array.
    /// </summary>
    private bool isLoseFocus()
    {
        if (UIManager.instance.FocusObject == this)
        {
            return false;
        }
        if (UIManager.instance.FocusObject == null)
        {
            return true;
        }
        var btns = this.GetComponentsInChildren<UIButton>();
        return System.Array.IndexOf<IUIObject>(btns, UIManager.instance.FocusObject) < 0;
    }

    /// <summary>
    /// Returns true in every case.
    /// </summary>
    public override bool GotFocus()
    {
        return true;
    }

    /// <summary>
    /// Runs the menu action only when no guide is running; during a guide the menu closes itself.
    /// </summary>
    private void IsValidOperation(System.Action action)
    {
        if (!NewGuidePage.isGuiding)
        {
            action();
        }
    }

    /// <summary>
    /// Each handler below follows one pattern: inside IsValidOperation it opens a page and then
    /// destroys the menu; while a guide is running nothing happens here and Update closes the menu
    /// instead.
    /// </summary>
    public void SetBtnWuJiang()
    {
        // Opens the page through MainMenuMeths.SetBtnCardChuShou; this handler is bound to the
        // QIAN_SAN button.
        IsValidOperation(() =>
        {
            MainMenuMeths.Inst.SetBtnCardChuShou();
            Destroy(this.gameObject);
        });
    }

    public void SetBtnZiLiao()
    {
        IsValidOperation(() =>
        {
            MainMenuMeths.Inst.SetBtnZiLiao();
            Destroy(gameObject);
        });
    }
    public void SetBtnPaiHangBang()
    {
        IsValidOperation(() =>
        {
            // Creates the RankBase page at the root, which requests its first ranking tab when it
            // starts.
            PagesRoot.CreatePageAtRoot<RankBase>();
            Destroy(this.gameObject);
        });
    }
    public void SetHaoYou()
    {
        // Bound only in the CreateButtonWithMoreGame layout.
        IsValidOperation(() =>
        {
            MainMenuMeths.Inst.SetBtnHaoYouPage();
            Destroy(this.gameObject);
        });
    }
    public void SetHuoDong()
    {
        IsValidOperation(() =>
        {
            MainMenuMeths.Inst.CreatHuoDongPage();
            Destroy(this.gameObject);
        });
    }
    public void SetDaoJu()
    {
        IsValidOperation(() =>
        {
            MainMenuMeths.Inst.SetBtnDaoJu();
            Destroy(this.gameObject);
        });
    }

    public void SettingPage()
    {
        IsValidOperation(() =>
        {
            MainMenuMeths.Inst.SetSettingPage();
            Destroy(this.gameObject);
        });
    }

    public void SetChongZhi()
    {
        IsValidOperation(() =>
        {
            MainMenuMeths.Inst.SetChongZhi();
            Destroy(this.gameObject);
        });
    }
    public void SetBtnXiaoXi()
    {
        IsValidOperation(() =>
         {
             MainMenuMeths.Inst.SetBtnMsgSyestm();
             Destroy(this.gameObject);
         });
    }

    public void SetBtnTuJian()
    {
        IsValidOperation(() =>
        {
            MainMenuMeths.Inst.SetBtnPhoto();
            Destroy(this.gameObject);
        });
    }

    public void SetBtnZhaoMu()
    {
        IsValidOperation(() =>
        {
            MainMenuMeths.Inst.SetBtnMainBazaar();
            Destroy(this.gameObject);
        });
    }
    public void SetTianFu()
    {
        IsValidOperation(() =>
        {
            MainMenuMeths.Inst.SetBtnTalent();
            Destroy(this.gameObject);
        });
    }

    public void SetBtnTiaozhan()
    {
        IsValidOperation(() =>
        {
            MainMenuMeths.Inst.SetBtnTiaozhan();
            Destroy(this.gameObject);
        });
    }

    public void SetJingJiChang()
    {
        IsValidOperation(() =>
        {
            MainMenuMeths.Inst.SetBtnChallengeBattle();
            Destroy(this.gameObject);
        });
    }

    public void SetBtnMeiRi()
    {

        // Opens the same page as SetHuoDong.
        IsValidOperation(() =>
        {
            MainMenuMeths.Inst.CreatHuoDongPage();
            Destroy(this.gameObject);
        });
    }
    public void SetBtnDuiWu()
    {
        IsValidOperation(() =>
        {
            MainMenuMeths.Inst.SetBtnCardGroup();
            Destroy(this.gameObject);
        });
    }

    public void SetBtnEquip()
    {
        IsValidOperation(() =>
        {
            PagesRoot.CreatePageAtRoot<EquipEntranceUIMeths>();
            Destroy(this.gameObject);
        });
    }

    public void SetBtnBangZhu()
    {
        IsValidOperation(() =>
        {
            PagesRoot.CreatePageAtRoot<HelpPage>();
            Destroy(this.gameObject);
        });
    }


    /// <summary>
    /// The new modifier hides a base member with this name; Start calls this version directly.
    /// Builds nine buttons in a 3-by-3 grid, columns at x -43, 0 and 43 and rows at y -20, -45 and
    /// -70, over a menu background image.
    /// </summary>
    private new void CreatButtonInfo()
    {
        ComUICtrl.CreatBlackBg(gameObject, new Vector3(0, -44.57522f, 0), 20f, 11.25f, 0.5f);
        var menu = Goblin.CreateSimple(transform, new Vector3(-0.235487f, -4.189766f, -1), "MainPageInfo/menu", anchor: GBE_Anchor.MiddleCenter);
        menu.transform.localScale = new Vector3(1.0245f, 1, 1);
        ImageButton b = ComUICtrl.CreateImageButton(gameObject, new Vector3(-43, -20f, -5f), "CommonBtnUI/bigbotton", SetBtnWuJiang, edStr.Inst.GetStr("QIAN_SAN"), SpriteText.Anchor_Pos.Middle_Center);
        // The QIAN_SAN and DUI_WU buttons stay disabled until Level + 1 reaches OpenXunLianLevel:
        // with OpenXunLianLevel 6, level 4 gives 5 < 6 and stays disabled, while level 5 gives 6
        // and is enabled.
        if (GameDataMng.UserInfo.Level + 1 < GameDataMng.GameInfo.OpenXunLianLevel)
        {
            b.controlIsEnabled = false;
        }
        ComUICtrl.CreateImageButton(gameObject, new Vector3(0, -20f, -5f), "CommonBtnUI/bigbotton", SetBtnZiLiao, edStr.Inst.GetStr("MAINMENU_ZILIAO"), SpriteText.Anchor_Pos.Middle_Center);
        ImageButton a = ComUICtrl.CreateImageButton(gameObject, new Vector3(43, -20f, -5f), "CommonBtnUI/bigbotton", SetBtnDuiWu, edStr.Inst.GetStr("DUI_WU"), SpriteText.Anchor_Pos.Middle_Center);
        if (GameDataMng.UserInfo.Level + 1 < GameDataMng.GameInfo.OpenXunLianLevel)
        {
            a.controlIsEnabled = false;
        }
        ComUICtrl.CreateImageButton(gameObject, new Vector3(-43, -45f, -5f), "CommonBtnUI/bigbotton", SetHuoDong, edStr.Inst.GetStr("HUO_DONG"), SpriteText.Anchor_Pos.Middle_Center);
        ComUICtrl.CreateImageButton(gameObject, new Vector3(0, -45f, -5f), "CommonBtnUI/bigbotton", SetDaoJu, edStr.Inst.GetStr("BAO_GUO"), SpriteText.Anchor_Pos.Middle_Center);
        ComUICtrl.CreateImageButton(gameObject, new Vector3(43, -45f, -5f), "CommonBtnUI/bigbotton", SetChongZhi, edStr.Inst.GetStr("CHONG_ZHI"), SpriteText.Anchor_Pos.Middle_Center);

        ComUICtrl.CreateImageButton(gameObject, new Vector3(-43, -70f, -5f), "CommonBtnUI/bigbotton", SetBtnTuJian, edStr.Inst.GetStr("MAINMENU_TUJIAN"), SpriteText.Anchor_Pos.Middle_Center);
        ComUICtrl.CreateImageButton(gameObject, new Vector3(0f, -70f, -5f), "CommonBtnUI/bigbotton", SettingPage, edStr.Inst.GetStr("MAINMENU_SHEZHI"), SpriteText.Anchor_Pos.Middle_Center);

        ComUICtrl.CreateImageButton(gameObject, new Vector3(43, -70f, -5f), "CommonBtnUI/bigbotton", SetBtnBangZhu, edStr.Inst.GetStr("MAINMENU_BANGZHU"), SpriteText.Anchor_Pos.Middle_Center);

    }

    /// <summary>
    /// Layout used for the TorraBex third party: four rows at y 5, -20, -45 and -70, adding a
    /// friends button and two icon-only buttons, with no level gating and shop and item labels in
    /// place of CHONG_ZHI and BAO_GUO.
    /// </summary>
    private void CreateButtonWithMoreGame()
    {
        ComUICtrl.CreatBlackBg(gameObject, new Vector3(0, -31f, 0), 20f, 15f, 0.5f);
        ComUICtrl.CreateImageButton(gameObject, new Vector3(-43, 5f, -5f), "CommonBtnUI/bigbotton", SetBtnWuJiang, edStr.Inst.GetStr("QIAN_SAN"), SpriteText.Anchor_Pos.Middle_Center);
        ComUICtrl.CreateImageButton(gameObject, new Vector3(0, 5f, -5f), "CommonBtnUI/bigbotton", SetBtnZiLiao, edStr.Inst.GetStr("MAINMENU_ZILIAO"), SpriteText.Anchor_Pos.Middle_Center);
        ComUICtrl.CreateImageButton(gameObject, new Vector3(43, 5f, -5f), "CommonBtnUI/bigbotton", SetBtnDuiWu, edStr.Inst.GetStr("DUI_WU"), SpriteText.Anchor_Pos.Middle_Center);
        ComUICtrl.CreateImageButton(gameObject, new Vector3(-43, -20f, -5f), "CommonBtnUI/bigbotton", SetHaoYou, edStr.Inst.GetStr("HAO_YOU"), SpriteText.Anchor_Pos.Middle_Center);
        ComUICtrl.CreateImageButton(gameObject, new Vector3(0, -20f, -5f), "CommonBtnUI/bigbotton", SetDaoJu, edStr.Inst.GetStr("MAINMENU_DAOJU"), SpriteText.Anchor_Pos.Middle_Center);
        ComUICtrl.CreateImageButton(gameObject, new Vector3(43, -20f, -5f), "CommonBtnUI/bigbotton", SetChongZhi, edStr.Inst.GetStr("MAINMENU_SHOP"), SpriteText.Anchor_Pos.Middle_Center);
        ComUICtrl.CreateImageButton(gameObject, new Vector3(-43, -45f, -5f), "CommonBtnUI/bigbotton", SetBtnTuJian, edStr.Inst.GetStr("MAINMENU_TUJIAN"), SpriteText.Anchor_Pos.Middle_Center);
        ComUICtrl.CreateImageButton(gameObject, new Vector3(0f, -45f, -5f), "CommonBtnUI/bigbotton", SettingPage, edStr.Inst.GetStr("MAINMENU_SHEZHI"), SpriteText.Anchor_Pos.Middle_Center);
        ComUICtrl.CreateImageButton(gameObject, new Vector3(43, -45f, -5f), "CommonBtnUI/bigbotton", SetBtnBangZhu, edStr.Inst.GetStr("MAINMENU_BANGZHU"), SpriteText.Anchor_Pos.Middle_Center);
        // These two buttons have empty labels; a child sprite scaled to 0.3 supplies their face.
        ImageButton kakao = ComUICtrl.CreateImageButton(gameObject, new Vector3(-43, -70f, -5f), "CommonBtnUI/bigbotton", showUserCommunity, string.Empty, SpriteText.Anchor_Pos.Middle_Center);
        Goblin g = Goblin.CreateSimple(kakao.transform, new Vector3(0, 0, -5f), "Calmevan/User_Community");
        g.transform.localScale = new Vector3(.3f, .3f, 1);
        ImageButton more = ComUICtrl.CreateImageButton(gameObject, new Vector3(0, -70, -5f), "CommonBtnUI/bigbotton", showMoreGames, string.Empty, SpriteText.Anchor_Pos.Middle_Center);
        Goblin g2 = Goblin.CreateSimple(more.transform, new Vector3(0, 0, -5f), "Calmevan/More_Games");
        g2.transform.localScale = new Vector3(.3f, .3f, 1);
    }

    void showUserCommunity()
    {
        // Does nothing off Android; on Android with TorraBex it calls a static Java method on the
        // named activity class through AndroidJavaClass.
        if (Application.platform != RuntimePlatform.Android) return;
        if (GameConfig.ThirdParty == ThirdPartyType.TorraBex)
        {
            AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.example.cardgame.CardActiviy");
            cls_UnityPlayer.CallStatic("showUserCommunity");
        }
    }
    void showMoreGames()
    {
        // Same guard as showUserCommunity, calling the showMoreGames static method instead.
        if (Application.platform != RuntimePlatform.Android) return;
        if (GameConfig.ThirdParty == ThirdPartyType.TorraBex)
        {
            AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.example.cardgame.CardActiviy");
            cls_UnityPlayer.CallStatic("showMoreGames");
        }
    }
}
