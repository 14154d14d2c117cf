/*
 * Builds the settings panel inside a shared background frame, choosing one of four layouts from
 * GameConfig.ThirdParty in Start. Each layout calls a series of create methods that add rows at
 * fixed vertical offsets on kuang_BG, so the frame must exist before any of them run. Toggle
 * handlers flip a two-state button and then write the new state to UserPrefsSetting, BgmManager or
 * the alarmer. The binding row is the only part rebuilt after creation: it is rebuilt when the
 * page is enabled again, so it shows the current binding state.
 */
using System;
using UnityEngine;

public class SettingPage : PageBase {
    /// <summary>
    /// Depth given to most row holders on the frame.
    /// </summary>
    private float pos_Z = 1f;
    /// <summary>
    /// Holder for the binding row, set only by createWeibo. OnPageEnable rebuilds the row only when
    /// this is non-null.
    /// </summary>
    private GameObject goWeibo;
    private StateButton yinXiaoBtn;
    private StateButton yinYueBtn;
    private StateButton tuiSongBtn;
    private StateButton btnTixing;

    /// <summary>
    /// The binding row's current button and label, replaced as a pair by createWeiboButton.
    /// </summary>
    private ImageButton btnWeibo;
    private SpriteText txtWeibo;

    private AsyncTextureSprite theTuiSongBg;
    private Goblin kuang_BG;

    /// <summary>
    /// Same rows as myStart, except the contact row and account button are replaced by
    /// create91ContactUs and create91Buttons.
    /// </summary>
    private void ndStart() {
        this.createTitle();
        this.createSoundSettings();
        this.createTixingSetting();
        this.createWeibo();
        this.createCdKeyButton(-18.04791f);
        this.create91ContactUs();
        this.create91Buttons();
        this.createCloseButton();
    }


    private void create91ContactUs() {
        GameObject go = ComUICtrl.CreateObj(kuang_BG.gameObject, new Vector3(0, -47.74037f, pos_Z), "ContactUs", false);

        // The leading spaces push the label to the right, past the icon created next at x =
        // -41.89, which sits just left of the button centre at -38.
        ComUICtrl.CreateImageButton(go, new Vector3(-38, 0f), "CommonBtnUI/botton",
                                    () => { NdPlatform.enterBBS(); }, "                  " + edStr.Inst.GetStr("LUN_TAN_BTN_NAME"),
                                    SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
        Goblin.CreateSimple(go.transform, new Vector3(-41.8916f, 0.7331238f, -1f), "CommonBtnUI/18183", null,
                            GBE_Anchor.Middle_Center);
        ComUICtrl.CreatText(go, new Vector3(-8f, 0f, 0f), "qq", edStr.Inst.GetStr("QQ_QUN_91"), Color.white, FontSize.MID,
                            SpriteText.Anchor_Pos.Left_Center, SpriteText.Alignment_Type.Left, 100, 0f);

        ComUICtrl.CreateAsyncTextureSprite(go, new Vector3(0, -15.0f), "CommonBg/tanchukuang_bg_03b");
    }

    private void create91Buttons() {
        // Placed at -72.69, about where createAccountButton sits in the myStart layout.
        ComUICtrl.CreateTexButton(kuang_BG.gameObject, new Vector3(0, -72.69173f, -1), () => { NdPlatform.enter91(); },
                                  edStr.Inst.GetStr("SHE_QU_91"),
                                  "CommonBtnUI/tex_button", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
    }
    public override int BG_Top_Y {
        get { return MAIN_TOP; }
    }

    public override void Start() {
        base.Start();

        // kuang_BG is created before the switch because every create method below parents its rows
        // to it.
        kuang_BG = Goblin.Create(this.transform, "Kuang_BG", new Vector3(0f, 15.6745f),
                gbd_CommonBg.gonggongkuang_1);


        // Any ThirdParty value not listed here falls through to myStart.
        switch (GameConfig.ThirdParty){
            case ThirdPartyType.TheAppsGames:
                tagStart();
                break;
            case ThirdPartyType.NetDragon:
                ndStart();
                break;
            case ThirdPartyType.Fenvevia:
                uStart();
                break;
            default:
                myStart();
                break;
        }
    }

    /// <summary>
    /// Default layout. Its rows run down the frame from the title at 77.56 to the account button at
    /// -72.35.
    /// </summary>
    private void myStart() {
        this.createTitle();
        this.createSoundSettings();
        this.createTixingSetting();
        this.createWeibo();
        this.createCdKeyButton(-18.04791f);
        this.createContactUs(-48.17185f);
        this.createAccountButton();
        this.createCloseButton();
    }

    /// <summary>
    /// Button state 1 means on and 4 means off, matching the saved alarm preference. The on and off
    /// labels sit on either side of the button, at x = -9 and x = 32.
    /// </summary>
    private void createTixingSetting() {
        GameObject go = ComUICtrl.CreateObj(kuang_BG.gameObject, new Vector3(0, 34.20412f, pos_Z), "TixingSetting", false);
        ComUICtrl.CreatText(go, new Vector3(-49f, 0f), "tixing", edStr.Inst.GetStr("TI_XING"), Color.white, FontSize.MID,
                            SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0f);

        this.btnTixing = ComUICtrl.CreateStateButton(go, new Vector3(27f, 0f), "CommonBtnUI/Settingbotton",
                                                TixingSetting, string.Empty);
        btnTixing.SetButtonState(UserPrefsSetting.EnableAlarm ? 1 : 4);

        ComUICtrl.CreatText(go, new Vector3(-9f, 0f, -1f), "kaiQi", edStr.Inst.GetStr("KAI_QI"), Color.white, FontSize.MID,
                    SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0f);
        ComUICtrl.CreatText(go, new Vector3(32f, 0f, -1f), "guanBi", edStr.Inst.GetStr("GUAN_BI"), Color.white, FontSize.MID,
                    SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0f);

        ComUICtrl.CreateAsyncTextureSprite(go, new Vector3(0, -9.0f, -1f), "CommonBg/tanchukuang_bg_03b");
    }

    private void createWeibo() {
        // Only the holder and separator are built here. The button and label come from
        // createWeiboButton so they can be rebuilt later.
        goWeibo = ComUICtrl.CreateObj(kuang_BG.gameObject, new Vector3(0f, 10.67432f, pos_Z), "Weibo", false);
        this.createWeiboButton();
        ComUICtrl.CreateAsyncTextureSprite(goWeibo, new Vector3(0, -15.0f), "CommonBg/tanchukuang_bg_03b");
    }

    private void createContactUs(float topY = -48.17185f) {
        // Builds nothing for the third-party type that tagStart serves.
        if (GameConfig.ThirdParty == ThirdPartyType.TheAppsGames) {
            return;
        }
        GameObject go = ComUICtrl.CreateObj(kuang_BG.gameObject, new Vector3(0, topY, 1), "ContactUs", false);

        ComUICtrl.CreateImageButton(go, new Vector3(-38, 0f), "CommonBtnUI/botton",
                                    () => {
                                        // The message panel is parented to the page, not to
                                        // kuang_BG.
                                        LeaveMessageUI mu = MyPanelBase.CreatePanel<LeaveMessageUI>(this.transform, new Vector3(0f, 0f, -50f));
                                        mu.SetOrgInfo_KeFu();
                                    },
                                    edStr.Inst.GetStr("LIAN_XI_KE_FU"),
                                    SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);

        ComUICtrl.CreatText(go, new Vector3(-8f, 0f, 0f), "qq", edStr.Inst.GetStr("QQ_QUN"), Color.white, FontSize.MID,
                            SpriteText.Anchor_Pos.Left_Center, SpriteText.Alignment_Type.Left, 100, 0f);


        ComUICtrl.CreateAsyncTextureSprite(go, new Vector3(0, -15.0f), "CommonBg/tanchukuang_bg_03b");
    }

    /// <summary>
    /// Public, with posY letting uStart place this row at 13.68 instead of the default -18.05. The
    /// separator lands 15 units below the row, for example at -33.05 with the default.
    /// </summary>
    public void createCdKeyButton(float posY = -18.04791f) {
        if (GameConfig.ThirdParty == ThirdPartyType.TheAppsGames) {
            return;
        }
        GameObject go = ComUICtrl.CreateObj(kuang_BG.gameObject, new Vector3(0, posY, pos_Z), "CdKey", false);

        ComUICtrl.CreateImageButton(go, new Vector3(-38, 0f), "CommonBtnUI/botton",
                                    delegate() {
                                        MyPanelBase.CreatePanel<cdkeyPanel>(this.gameObject.transform, new Vector3(0f, 0f, -10f));
                                    }, edStr.Inst.GetStr("LIBAO_CDKEY"),
                                    SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);


        ComUICtrl.CreatText(go, new Vector3(-8f, 0f, 0f), "CdKey Info", edStr.Inst.GetStr("CDKEY_SHUO_MING"), Color.white, FontSize.MID,
                            SpriteText.Anchor_Pos.Left_Center, SpriteText.Alignment_Type.Left, 100, 0f);



        ComUICtrl.CreateAsyncTextureSprite(go, new Vector3(0, -15.0f), "CommonBg/tanchukuang_bg_03b");
    }

    /// <summary>
    /// m_started keeps this from running before Start has built the page. goWeibo stays null in the
    /// uStart layout, which has no binding row, so nothing is rebuilt there.
    /// </summary>
    public override void OnPageEnable() {
        MyDebug.Log("OnPageEnable");
        base.OnPageEnable();
        if (m_started && goWeibo != null) {
            this.createWeiboButton();
        }
    }
    /// <summary>
    /// Draws two separators directly on the page, at y = -5 and y = -30.
    /// </summary>
    private void creatSplitters() {
        ComUICtrl.CreateAsyncTextureSprite(base.gameObject, new Vector3(0, -5, -1), "CommonBg/tanchukuang_bg_03b");
        ComUICtrl.CreateAsyncTextureSprite(base.gameObject, new Vector3(0, -30, -1), "CommonBg/tanchukuang_bg_03b");
    }

    private void createTitle() {
        SpriteText title = ComUICtrl.CreatText(kuang_BG.gameObject, new Vector3(0, 77.56161f, -1f), "systemSetting", edStr.Inst.GetStr("COMMON_TIP_COLOR") + edStr.Inst.GetStr("XI_TONG_SETTING"), Color.white, FontSize.MID,
                            SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0f);
        title.transform.localScale = new Vector3(1.35f, 1.35f, 1f);
    }

    /// <summary>
    /// Parents to the page transform rather than kuang_BG, so the position is relative to the page.
    /// </summary>
    private GameObject newGameObject(string name, Vector3 pos) {
        GameObject go = new GameObject(name);
        go.transform.parent = base.transform;
        go.transform.localPosition = pos;
        return go;
    }

    private void createSoundSettings() {
        // Child offsets are relative to this holder at -15.14. The sound effect row at 78.2
        // resolves to about 63.06 on the frame, the music row at 65.36 to about 50.22, and the
        // separator at 57.29 to about 42.16.
        GameObject goSetting = ComUICtrl.CreateObj(kuang_BG.gameObject, new Vector3(0f, -15.13531f, pos_Z), "Settings", false);

        createSoundEffectSetting(goSetting);
        createBgMusicSetting(goSetting);

        ComUICtrl.CreateAsyncTextureSprite(goSetting, new Vector3(0, 57.29182f), "CommonBg/tanchukuang_bg_03b");

    }

    private void createBgMusicSetting(GameObject goSetting) {
        //新增音乐设置
        GameObject go = ComUICtrl.CreateObj(goSetting, new Vector3(0, 65.35995f, 0), "bgMusic", false);
        ComUICtrl.CreatText(go, new Vector3(-49, 0, 0), "yinYue", edStr.Inst.GetStr("YIN_YUE"), Color.white, FontSize.MID,
                            SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0);

        this.yinYueBtn = ComUICtrl.CreateStateButton(go, new Vector3(27, 0), "CommonBtnUI/Settingbotton",
                                                YinYueSetting, string.Empty);
        // The initial state mirrors the saved preference. YinYueSetting keeps the two in step
        // afterwards.
        yinYueBtn.SetButtonState(UserPrefsSetting.EnableBGM ? 1 : 4);

        ComUICtrl.CreatText(go, new Vector3(-9, 0, -1), "kaiQi", edStr.Inst.GetStr("KAI_QI"), Color.white, FontSize.MID,
                            SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0);
        ComUICtrl.CreatText(go, new Vector3(32f, 0f, -1), "guanBi", edStr.Inst.GetStr("GUAN_BI"), Color.white, FontSize.MID,
                            SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0);
    }

    private void createSoundEffectSetting(GameObject goSetting) {
        GameObject go = ComUICtrl.CreateObj(goSetting, new Vector3(0, 78.19992f, 0), "SoundEffect", false);
        ComUICtrl.CreatText(go, new Vector3(-49, 0, 0), "yinXiao", edStr.Inst.GetStr("YING_XIAO"), Color.white, FontSize.MID,
                            SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0);
        this.yinXiaoBtn = ComUICtrl.CreateStateButton(go, new Vector3(27, 0), "CommonBtnUI/Settingbotton",
                                                YinXiaoSetting, string.Empty);
        yinXiaoBtn.SetButtonState(UserPrefsSetting.EnableSE ? 1 : 4);

        ComUICtrl.CreatText(go, new Vector3(-9, 0, -1), "kaiQi", edStr.Inst.GetStr("KAI_QI"), Color.white, FontSize.MID,
                            SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0);
        ComUICtrl.CreatText(go, new Vector3(32f, 0f, -1), "guanBi", edStr.Inst.GetStr("GUAN_BI"), Color.white, FontSize.MID,
                            SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0);
    }

    private void createCloseButton() {
        ImageButton btn = ComUICtrl.CreateImageButton(kuang_BG.gameObject, new Vector3(59.24909f, 76.9417f, -1f), "CommonBtnUI/x_big",
                                    MainMenuMeths.Inst.SetBtnMainZhuYe, string.Empty, SpriteText.Anchor_Pos.Middle_Center,
                                    SpriteText.Alignment_Type.Center);
        btn.transform.localScale = new Vector3(1.150298f, 1.150298f, 1f);
    }
    private void createAccountButton() {
        // A quick-registered account gets a button that opens SignInUIMeths. Any other account
        // gets a button whose label and action depend on the platform type.
        bool notLogin = LoginHistory.Instance().GetInfo().IsQuickRegister;
        TexButton btn = null;
        Vector3 pos = new Vector3(-2.751881f, -72.34775f, -1f);
        if (notLogin) {
            btn = ComUICtrl.CreateTexButton(kuang_BG.gameObject, pos, delegate() {
                this.CreatePage<SignInUIMeths>(false);
            }, edStr.Inst.GetStr("ZHU_CE_ZHANG_HAO"),
                                            "CommonBtnUI/tex_button", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
        } else {
            string btnName;
            // Two platform types get their own label and open the platform user center on click.
            // All other types ask for confirmation before running DoDengChuBtn.
            if (GameConfig.PlatformType == PlatformType.UC) {
                btnName = ConstString.UC_YONGHUZHONGXIN;
            } else if (GameConfig.PlatformType == PlatformType.ChangWan) {
                btnName = ConstString.CW_CHANGWANPINGTAI;
            } else {
                btnName = edStr.Inst.GetStr("DENG_CHU");
            }

            btn = ComUICtrl.CreateTexButton(kuang_BG.gameObject, pos, () => {
                if (GameConfig.PlatformType == PlatformType.UC || GameConfig.PlatformType == PlatformType.ChangWan) {
                    PlatformFactory.getPlatformHelper().EnterUserCenter();
                } else {
                    PopWindowRoot.instance.MsgBox(
                        edStr.Inst.GetStr("SHI_FOU_DENG_CHU"),
                        edStr.Inst.GetStr("QU_XIAO"), null,
                        edStr.Inst.GetStr("QUE_DING"),
                        DoDengChuBtn
                    );
                }
            },
                                            btnName, "CommonBtnUI/tex_button", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);

        }
        if (btn != null) {
            // For one platform type only, the label shifts 3.5 units left and a logo is added as a
            // child of the button at x = 13.
            if (GameConfig.PlatformType == PlatformType.UC) {
                Vector3 pos1 = btn.spriteText.transform.localPosition;
                pos1.x -= 3.5f;
                btn.spriteText.transform.localPosition = pos1;
                Goblin.CreateSimple(btn.transform, new Vector3(13f, 0f, -1), new Rect(-30, -47, 60f, 94f), "CommonBtnUI/uclogo");
            }
        }
    }

    /// <summary>
    /// Runs in this order: platform logout, clearing the local login history, resetting the app,
    /// and creating the loading page at the root. The global chat flag is turned off last.
    /// </summary>
    private void DoDengChuBtn() {
        PlatformFactory.getPlatformHelper().Logout();
        LoginHistory.Instance().Clear();
        SNSCardApp.instance.reset();
        PagesRoot.CreatePageAtRoot<LoadingUIMeths>();
        MainMenuMeths.Inst.showGlobalChat = false;
    }

    /// <summary>
    /// The button is toggled first so that getState returns the new state. Only the preference
    /// changes: effects already playing continue, and later playSE calls read the new value.
    /// </summary>
    private void YinXiaoSetting() {
        ChangeStartBtn(this.yinXiaoBtn);

        UserPrefsSetting.EnableSE = (yinXiaoBtn.getState() == 1);
    }

    /// <summary>
    /// Goes through BgmManager.SetEnable, which saves the preference and also starts or stops the
    /// music immediately.
    /// </summary>
    private void YinYueSetting() {
        ChangeStartBtn(this.yinYueBtn);

        BgmManager.SetEnable((yinYueBtn.getState() == 1));

    }

    /// <summary>
    /// The saved preference is read back from Alarmer.Enable after it is set, so it stores whatever
    /// value the alarmer ended up with.
    /// </summary>
    private void TixingSetting() {
        ChangeStartBtn(btnTixing);
        GameDataMng.Alarmer.Enable = btnTixing.getState() == 1;

        UserPrefsSetting.EnableAlarm = GameDataMng.Alarmer.Enable;
    }

    /// <summary>
    /// Any state other than 1 becomes 1, and 1 becomes 4. For example, 4 becomes 1, which turns the
    /// setting on.
    /// </summary>
    private void ChangeStartBtn(StateButton stateBtn) {
        stateBtn.SetButtonState(stateBtn.getState() == 1 ? 4 : 1);
    }

    #region Weibo

    /// <summary>
    /// The previous button and label are removed first, so repeated calls from the layouts,
    /// OnPageEnable or RefleshWeiboButton leave a single pair. IsBindSNS == 1 shows the unbind
    /// button with the bound name; any other value shows the bind button.
    /// </summary>
    private void createWeiboButton() {
        string weiboName = GameDataMng.UserInfo.SNSName;
        MyDebug.Log("CreateWeiboButton weiboName: " + weiboName);

        deleteWeiboButton();

        if (GameDataMng.UserInfo.IsBindSNS == 1)
            createJieChuBangDing(weiboName);
        else
            createBangDingWeibo();
    }

    private void createBangDingWeibo() {
        btnWeibo = ComUICtrl.CreateImageButton(goWeibo, new Vector3(-38f, 0f), "CommonBtnUI/botton", bangDingWeibo, edStr.Inst.GetStr("BANG_DING_WEI_BO"), SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
        txtWeibo = ComUICtrl.CreatText(goWeibo, new Vector3(-8f, 0f), "ShouBangJiangLi", edStr.Inst.GetStr("SHOU_BANG_JIANG_LI"), Color.white, FontSize.MID,
            SpriteText.Anchor_Pos.Left_Center, SpriteText.Alignment_Type.Left, 100, 0f);
    }

    private void createJieChuBangDing(string weiboName) {
        // Unbinding asks for confirmation first. Only the confirm button runs jieChuBangDing; the
        // cancel button has no action.
        btnWeibo = ComUICtrl.CreateImageButton(goWeibo, new Vector3(-38f, 0f), "CommonBtnUI/botton", delegate() {
            PopWindowRoot.instance.CreatPopWin("MsgBoxPopWin_p",
                edStr.Inst.GetStr("JIE_CHU_BANG_DING_CUN_SHI"), MsgBoxPopWinStyle.TwoBtnBig,
                edStr.Inst.GetStr("JIE_CHU_BANG_DING"), (Action)jieChuBangDing, edStr.Inst.GetStr("QU_XIAO"), null, edStr.Inst.GetStr("JIE_CHU_BANG_DING_CUN_SHI_2"));
        }, edStr.Inst.GetStr("JIE_CHU_BANG_DING"), SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
        // The bound name is inserted into the localized format string.
        txtWeibo = ComUICtrl.CreatText(goWeibo, new Vector3(-8f, 0f), "ShouBangJiangLi", string.Format(edStr.Inst.GetStr("WEI_BO_ZHANG_HAO"), weiboName), Color.white, FontSize.MID,
            SpriteText.Anchor_Pos.Left_Center, SpriteText.Alignment_Type.Left, 70, 0f);


    }

    /// <summary>
    /// Each element is asked to Delete, then its GameObject is destroyed.
    /// </summary>
    private void deleteWeiboButton() {
        if (null != btnWeibo) {
            btnWeibo.Delete();
            UnityEngine.GameObject.Destroy(btnWeibo.gameObject);
        }

        if (null != txtWeibo) {
            txtWeibo.Delete();
            UnityEngine.GameObject.Destroy(txtWeibo.gameObject);
        }
    }
    /// <summary>
    /// The button is disabled and its callback cleared so it cannot start a second bind. It becomes
    /// clickable again only when createWeiboButton rebuilds the row.
    /// </summary>
    private void bangDingWeibo() {
        btnWeibo.enabled = false;
        btnWeibo.ButtonCallBack = null;

        SocialNetworkFactory.getSocialNetworkHelper().Bind();
    }

    private void jieChuBangDing() {
        SocialNetworkFactory.getSocialNetworkHelper().Unbind();
    }

    /// <summary>
    /// Rebuilds the binding row on request.
    /// </summary>
    private void RefleshWeiboButton() {
        MyDebug.LogError("SettingPage.refleshWeiboButton");
        this.createWeiboButton();
    }

    #endregion

    /// <summary>
    /// Minimal layout with no code redemption, contact or account rows.
    /// </summary>
    private void tagStart() {
        this.createTitle();
        this.createSoundSettings();
        this.createTixingSetting();
        this.createWeibo();
        this.createCloseButton();
    }

    /// <summary>
    /// This layout has no binding row, so goWeibo stays null. The code row moves up to 13.68 to
    /// fill the space.
    /// </summary>
    private void uStart() {
        this.createTitle();
        this.createSoundSettings();
        this.createTixingSetting();
        this.createCdKeyButton(13.68045f);
        this.createContactUsFenvevia();
        this.createAccountButtonFenvevia();
        this.createCloseButton();
    }

    private void createAccountButtonFenvevia() {
        Vector3 pos = new Vector3(0f, -69.19569f, -1f);
        // When IsBind is true, the button asks for confirmation and signs out through
        // DoDengChuBtn. Otherwise it starts a bind through the platform helper.
        if (PlatformFactory.getPlatformHelper().IsBind()) {
            ComUICtrl.CreateImageButton(kuang_BG.gameObject, pos, "CommonBtnUI/bigbotton", delegate() {
                PopWindowRoot.instance.MsgBox(
                    edStr.Inst.GetStr("SHI_FOU_DENG_CHU"),
                    edStr.Inst.GetStr("QU_XIAO"), null,
                    edStr.Inst.GetStr("QUE_DING"),
                    DoDengChuBtn
            );
            }, edStr.Inst.GetStr("DENG_CHU"),
                                        SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
        } else {
            ComUICtrl.CreateImageButton(kuang_BG.gameObject, pos, "CommonBtnUI/bigbotton",
                                        () => { PlatformFactory.getPlatformHelper().Bind(); },
                                        edStr.Inst.GetStr("FACEBOOK_BANGDING"),
                                        SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
        }
    }

    private void createContactUsFenvevia() {
        // Placed at -18.38, the position the code row has in other layouts, because uStart moves
        // that row up. The button opens a mail to a fixed support address.
        GameObject go = ComUICtrl.CreateObj(kuang_BG.gameObject, new Vector3(0, -18.38348f, pos_Z), "ContactUs", false);

        ComUICtrl.CreateImageButton(go, new Vector3(-38, 0f), "CommonBtnUI/botton",
                                    () => {Utility.SendMail("support@publisher.example");},
                                    edStr.Inst.GetStr("LIAN_XI_KE_FU"),
                                    SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);

        ComUICtrl.CreatText(go, new Vector3(-8f, 0f, 0f), "qq", edStr.Inst.GetStr("QQ_QUN"), Color.white, FontSize.MID,
                            SpriteText.Anchor_Pos.Left_Center, SpriteText.Alignment_Type.Left, 100, 0f);

        ComUICtrl.CreateAsyncTextureSprite(go, new Vector3(0, -15.0f), "CommonBg/tanchukuang_bg_03b");
    }
}
