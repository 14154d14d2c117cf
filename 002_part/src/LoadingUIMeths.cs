/*
 * Builds the login page and carries a login through to the game UI. Start picks one of three
 * layouts from the third-party setting: myStart shows a username/password form, or an auto-login
 * blink when saved credentials exist; uStart shows a platform login button and a one-tap entry
 * that uses saved history or quick registration; tpStart shows platform account buttons. All of
 * them share a server-select button that toggles a ServerSelectPanel. Every credential login goes
 * through LoginRequest, which stores the credentials in static fields that LoginCallBack and
 * LogInSucceed later read, so those calls must keep that order.
 */
using System;
using UnityEngine;
using LitJson;

public class LoadingUIMeths : PageBase // 加载UI
{
    #region Function

    /// <summary>
    /// uStart compares the saved username with this value to choose the platform SDK login instead
    /// of a stored password.
    /// </summary>
    public const string kPlatform = "platform";

    /// <summary>
    /// Only myStart creates these fields; in the other layouts they stay null, and myUpdate's null
    /// check then makes it do nothing.
    /// </summary>
    UITextField txtUsername, txtPassword;
    /// <summary>
    /// The server button toggles this panel. Unity's overloaded == reports a destroyed object as
    /// null, so after Destroy the next click creates a fresh panel.
    /// </summary>
    ServerSelectPanel serverSelectPanel;
    ImageButton Btn_BG;

    SpriteText BlinkText;
    /// <summary>
    /// Loads saved credentials into the new fields. A non-empty username hides the form and offers
    /// a blink that logs in with them. Otherwise it shows the form with login, register and
    /// quick-enter buttons.
    /// </summary>
    void myStart()
    {
        GameObject go = new GameObject("UIBG");
        go.transform.parent = this.transform;

        GameObject go1 = new GameObject("InputObj");
        go1.transform.parent = go.transform;
        go1.transform.localPosition = new Vector3(0f,89.88292f - 86.1f, 0);

        ComUICtrl.CreateAsyncTextureSprite(gameObject, new Vector3(0f, 10f - 105f, -5), "LoadingUI/copyright");

        txtUsername = ComUICtrl.CreatUITextField(go1.gameObject, new Vector3(15f + 6, 14.4f, -5), "TextFieldObj");
        txtPassword = ComUICtrl.CreatUITextField(go1.gameObject, new Vector3(15f + 6, -1.3f, -5), "TextFieldObj");

        txtPassword.password = true; // passward

        // This must run after both fields exist because it writes into them, and its result
        // decides which branch follows.
        LoginInfoInit();

        if (txtUsername.Text != String.Empty)
        {
            // The fields are moved off-screen rather than destroyed, so their Text still feeds the
            // blink's login lambda. Disabling the colliders keeps them from taking focus.
            txtUsername.transform.localPosition = new Vector3(1000f, 10, 30);
            txtPassword.transform.localPosition = new Vector3(1000f, 10, 30);

            txtUsername.GetComponent<Collider>().enabled = false;
            txtPassword.GetComponent<Collider>().enabled = false;

            // The lambda reads Text when it is clicked, not when it is created.
            ComUICtrl.CreateBlink(gameObject, () => myLogin(txtUsername.Text, txtPassword.Text), -50, -100);
        }
        else
        {
            ImageButton imageButtonIn = ComUICtrl.CreateImageButton(go.gameObject, new Vector3(0, -30f, -5),
                "LoadingUI/LoadIn", () => myLogin(txtUsername.Text, txtPassword.Text), String.Empty,
                SpriteText.Anchor_Pos.Middle, SpriteText.Alignment_Type.Center);
            // The button's own image is made fully transparent, so only the texture animation
            // added as its child is visible.
            imageButtonIn.setColor(new Color(0, 0, 0, 0));
            var imageTextureAnimations =
                ComUICtrl.CreateTexturesAnimation(imageButtonIn.gameObject, new Vector3(0, 0, 1.0f),
                    "TextureAnimations/DengLuAnima/denglu", 8, 4);
            imageTextureAnimations.DelayFrame = 10;

            Goblin.Create(go1.transform, "UIBg", new Vector3(0, 7.287811f, -4), gbd_ShouYe.InputBg);

            Goblin.CreateSimple(go1.transform, new Vector3(-25f, 14.4f, -5), "LoadingUI/account", null,
                                GBE_Anchor.Middle);
            Goblin.CreateSimple(go1.transform, new Vector3(-25f, -1.3f, -5), "LoadingUI/password", null,
                                GBE_Anchor.Middle);


            // MoveFrom starts the group at x 700 and slides it back to its current position over
            // one second.
            iTween.MoveFrom(go.gameObject, iTween.Hash("x", 700, "time", 1,
                "EaseType", iTween.EaseType.easeOutQuint));

	        ComUICtrl.CreateTexButton(go, new Vector3(-30f, -58.09506f, -5f), SignInUIPage,
	                                edStr.Inst.GetStr ("ZHU_CE_ZHANG_HAO"), "CommonBtnUI/red_button", SpriteText.Anchor_Pos.Middle,
	                                SpriteText.Alignment_Type.Center);
	        ComUICtrl.CreateTexButton(go, new Vector3(30f, -58.09506f, -5f), QucikRegister,
	                                edStr.Inst.GetStr ("QUICK_ENTER"), "CommonBtnUI/red_button", SpriteText.Anchor_Pos.Middle,
	                                SpriteText.Alignment_Type.Center);
        }
        // This extra image is added for TorraBex whichever branch ran above.
        if (GameConfig.ThirdParty == ThirdPartyType.TorraBex)
        {
            Goblin.CreateSimple(this.transform, new Vector3(-50, -84, -5), "Calmevan/Ratings_All", null,
                                GBE_Anchor.Middle);
        }
    }
    /// <summary>
    /// Each frame it colours the focused field red and the other white, and assigns a colour only
    /// when it differs from the current one.
    /// </summary>
    void myUpdate()
    {
        if (txtUsername != null && txtPassword != null)
        {
            Color colorA = UIManager.instance.FocusObject == txtUsername
                ? Color.red
                : Color.white;
            if (txtUsername.spriteText != null && txtUsername.spriteText.Color != colorA)
            {
                txtUsername.spriteText.Color = colorA;
            }

            Color colorB = UIManager.instance.FocusObject == txtPassword
                ? Color.red
                : Color.white;
            if (txtPassword.spriteText != null && txtPassword.spriteText.Color != colorB)
            {
                txtPassword.spriteText.Color = colorB;
            }
        }
    }
    /// <summary>
    /// Reads the single record kept by LoginHistory. An empty username means no saved login, and
    /// myStart then shows the full form.
    /// </summary>
    void LoginInfoInit()
    {
        txtUsername.Text = String.Empty;
        txtPassword.Text = String.Empty;

        OneLoginInfo info = LoginHistory.Instance().GetInfo();
        txtUsername.Text = info.Username;
        txtPassword.Text = info.Password;
    }

    /// <summary>
    /// These are static so that the static response handlers can read them after the page is
    /// rebuilt. LoginRequest sets them and LogInSucceed saves them to history.
    /// </summary>
    static string lastLoginUsername = null;
    static string lastLoginPassword;

    /// <summary>
    /// Always sends empty uid and session values and always routes the response to LoginCallBack.
    /// </summary>
    public static void myLogin(string username, string password)
    {
        LoginRequest(username, password, String.Empty, String.Empty, LoginCallBack);
    }

    void SignInUIPage()
    {
        CreatePage<SignInUIMeths>();
    }

    /// <summary>
    /// The server creates an account and passes the generated credentials to QucikRegisterCallback.
    /// </summary>
    void QucikRegister()
    {
        WebRequestHelper.QucikRegisterGame(QucikRegisterCallback);
    }
    
    /// <summary>
    /// Takes the UserName and PassWord keys from the response and logs in with them as with typed
    /// credentials.
    /// </summary>
    public  void  QucikRegisterCallback(LitJson.JsonData token)
    {
        string userName = (string) token["UserName"];
        string passWord = (string) token["PassWord"];
        myLogin(userName, passWord);
    }

    void tpAwake()
    {
    }

    /// <summary>
    /// Used for third-party platforms. It shows an account button on every platform except UC, the
    /// server selector, and a login button that commits the chosen server before calling the
    /// platform login.
    /// </summary>
    void tpStart()
    {
        GameObject go = new GameObject("UIBG");
        go.transform.parent = this.transform;

        // When this is false (UC) the account button is skipped and the server button is centred
        // at x 0 instead of 28.4.
        bool isNotCW = !(GameConfig.PlatformType == PlatformType.UC);

        if (isNotCW)
        {
            ComUICtrl.CreateTexButton(go,
                                    new Vector3(-28.40875f, -62.52403f, -15),
                                    ()=>  {
                                        // ChangWan opens the user centre and every other platform
                                        // switches account; the button label below follows the
                                        // same test.
                                        if (GameConfig.PlatformType == PlatformType.ChangWan)
                                        {
                                            PlatformFactory.getPlatformHelper()
                                                .EnterUserCenter();
                                        }
                                        else
                                        {
                                            PlatformFactory.getPlatformHelper()
                                                .SwitchAccount();
                                        }
                                    },
                                    GameConfig.PlatformType == PlatformType.ChangWan ?  ConstString.CW_CHANGWANPINGTAI : edStr.Inst.GetStr ("QIE_HUAN_ZHANG_HAO"),
                                    "CommonBtnUI/red_button",
                                    SpriteText.Anchor_Pos.Middle,
                                    SpriteText.Alignment_Type.Center);
        }

        // The label shows the current server's name. The callback is assigned afterwards because
        // it captures selectServer itself.
        TexButton selectServer = ComUICtrl.CreateTexButton(go,
                new Vector3(isNotCW ? 28.40875f : 0, -62.52403f, -15), null,
                ExtDataUp.curGameServer.Name,
                "CommonBtnUI/red_button",
                SpriteText.Anchor_Pos.Middle,
                SpriteText.Alignment_Type.Center);
        // The icon path comes from the selected server's type; for example, type 2 gives
        // "Server/type_2".
        Goblin ServerState = Goblin.CreateSimple(selectServer.transform, new Vector3(11, 8.349136f, -2f),
                                                      "Server/type_" + ExtDataUp.nowSelectedServer.type, null,
                                                      GBE_Anchor.Middle);
        selectServer.ButtonCallBack = delegate
        {
            if (serverSelectPanel == null)
            {
                serverSelectPanel = MyPanelBase.CreatePanel<ServerSelectPanel>(this.transform, Vector3.back);
                serverSelectPanel.SelectBtn = selectServer;
            }
            else
            {
                Destroy(serverSelectPanel.gameObject);
            }
        };

        ImageButton imageButtonIn = ComUICtrl.CreateImageButton(go.gameObject, new Vector3(0, -30, 5),
            "LoadingUI/LoadIn", () => {             
                            // The selection is committed before login, so curGameServer is already
                            // the chosen server when LogInSucceed reads its part.
                            ExtDataUp.SetGameServerSelected (ExtDataUp.nowSelectedServer.Name);
                            ExtDataUp.curGameServer = ExtDataUp.nowSelectedServer;
                            PlatformFactory.getPlatformHelper().Login();
                            }, String.Empty,
            SpriteText.Anchor_Pos.Middle, SpriteText.Alignment_Type.Center);
        imageButtonIn.setColor(new Color(0, 0, 0, 0));
        var imageTextureAnimations =
            ComUICtrl.CreateTexturesAnimation(imageButtonIn.gameObject, new Vector3(0, 0, 1.0f),
                "TextureAnimations/DengLuAnima/denglu", 8, 4);
        imageTextureAnimations.DelayFrame = 10;

        iTween.MoveFrom (go.gameObject, iTween.Hash ("x", 700, "time", 1, 
						"EaseType", iTween.EaseType.easeOutQuint)); 
    }

    void tpUpdate()
    {
    }

    /// <summary>
    /// Used for Fenvevia: a platform login button, the server selector and a one-tap entry button.
    /// </summary>
    void uStart()
    {
        GameObject go = new GameObject("UIBG");
        go.transform.parent = this.transform;

        ComUICtrl.CreateTexButton(go,
            new Vector3(-28.40875f, -62.52403f, -15),
            () => {

                PlatformFactory.getPlatformHelper().Login();

            },
            edStr.Inst.GetStr ("FACEBOOK_DENGRU"),
            "CommonBtnUI/red_button",
            SpriteText.Anchor_Pos.Middle,
            SpriteText.Alignment_Type.Center);

        TexButton selectServer = ComUICtrl.CreateTexButton(go,
                new Vector3(28.40875f, -62.52403f, -15), null,
                ExtDataUp.curGameServer.Name,
                "CommonBtnUI/red_button",
                SpriteText.Anchor_Pos.Middle,
                SpriteText.Alignment_Type.Center);
        Goblin ServerState = Goblin.CreateSimple(selectServer.transform, new Vector3(11, 8.349136f, -2f),
                                                      "Server/type_" + ExtDataUp.nowSelectedServer.type, null,
                                                      GBE_Anchor.Middle);
        selectServer.ButtonCallBack = delegate
        {
            if (serverSelectPanel == null)
            {
                serverSelectPanel = MyPanelBase.CreatePanel<ServerSelectPanel>(this.transform, Vector3.back);
                serverSelectPanel.SelectBtn = selectServer;
            }
            else
            {
                Destroy(serverSelectPanel.gameObject);
            }
        };

        ImageButton imageButtonIn = ComUICtrl.CreateImageButton(go.gameObject, new Vector3(0, -30, 5),
            "LoadingUI/LoadIn", () => {             
                            ExtDataUp.SetGameServerSelected (ExtDataUp.nowSelectedServer.Name);
                            ExtDataUp.curGameServer = ExtDataUp.nowSelectedServer;
                            // Decides how to log in: with no saved username it quick-registers;
                            // with username equal to kPlatform it uses the platform login;
                            // otherwise it logs in with the saved username and password.
                            OneLoginInfo info = LoginHistory.Instance().GetInfo();
                            if (string.IsNullOrEmpty(info.Username))
                            {
                                QucikRegister();
                                return;
                            }

                            if (info.Username == kPlatform)
                            {
                                PlatformFactory.getPlatformHelper().Login();
                                return;
                            }
                            myLogin(info.Username, info.Password);
                    }, String.Empty,
            SpriteText.Anchor_Pos.Middle, SpriteText.Alignment_Type.Center);
        imageButtonIn.setColor(new Color(0, 0, 0, 0));
        var imageTextureAnimations =
            ComUICtrl.CreateTexturesAnimation(imageButtonIn.gameObject, new Vector3(0, 0, 1.0f),
                "TextureAnimations/DengLuAnima/denglu", 8, 4);
        imageTextureAnimations.DelayFrame = 10;

        iTween.MoveFrom (go.gameObject, iTween.Hash ("x", 700, "time", 1, 
						"EaseType", iTween.EaseType.easeOutQuint)); 

        ComUICtrl.CreateImageButton(gameObject, new Vector3(53f, -82f, -5), "ShouYe/logo_facebook", () => Application.OpenURL("https://www.facebook.com/ucubegame"), String.Empty,
            SpriteText.Anchor_Pos.Middle, SpriteText.Alignment_Type.Center);
    }

    #endregion

    #region Invoke

    public override string BG_Name { get { return "ShouYe/myhome"; } }

    public override int BG_Top_Y { get { return MAIN_TOP; } }
    public override int BG_Botton_Y { get { return MAIN_BOTTON; } }

    /// <summary>
    /// Asks the platform helper to check for updates before Start builds any UI.
    /// </summary>
    public void Awake ()
    {
		PlatformFactory.getPlatformHelper ().CheckUpdate ();
    }
	
    /// <summary>
    /// The checks run in order. Fenvevia gets uStart; TorraBex, None, or any setting while running
    /// in the editor gets myStart; everything else gets tpStart. For example, a third-party build
    /// running in the editor shows the form.
    /// </summary>
    public override void Start()
    {
        base.Start();
        if (GameConfig.ThirdParty == ThirdPartyType.Fenvevia)
        {
            uStart();
        }
		else if (GameConfig.ThirdParty == ThirdPartyType.TorraBex)
        {
            myStart();
        }
        else if(GameConfig.ThirdParty == ThirdPartyType.None || Application.isEditor)
        {
            myStart();
        }
        else
        {
            tpStart();
        }
        // The build-time label is added after any layout.
        ComUICtrl.CreatText(gameObject, new Vector3(37f, -94.2f, 0f), "BuildTime", GameConfig.BuildTime, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Lower_Left, SpriteText.Alignment_Type.Left, 100, 0);
    }

    protected override void Update()
    {
        base.Update();
        // This test uses PlatformType, not ThirdParty, so the focus highlight runs only when
        // PlatformType is None.
        if(GameConfig.PlatformType == PlatformType.None)
        {
            myUpdate();
        }
        else
        {
            tpUpdate();
        }
    }

    #endregion

    /// <summary>
    /// Calls a static Java method through AndroidJavaClass. Any exception, such as on a non-Android
    /// player, is caught, so the result is then an empty string.
    /// </summary>
    public static string GetDeviceId2()
    {
        string value = string.Empty;
        try
        {
            AndroidJavaClass jc = new AndroidJavaClass("com.lorberen.cardcore.CoreActivity");
            value = jc.CallStatic<string>("myGetIMEI");
        }
        catch
        {
            Debug.Log("no GetBuildSetting");
        }
        MyDebug.Log("GetDeviceId2"+ value);
        return value;
    }

    /// <summary>
    /// Only the username changes; lastLoginPassword keeps its earlier value.
    /// </summary>
    public static void setLastLogin(string username)
    {
        lastLoginUsername = username;
    }

    /// <summary>
    /// Stores the credentials first so the response handlers can save them. A null username or
    /// password is sent as an empty string, and a null game data version is sent as "0".
    /// </summary>
    public static void LoginRequest(string username, string password, string strUid, string strSessionIdAndNickName,
                                    Action<JsonData> callbackAction)
    {
        lastLoginUsername = username;
        lastLoginPassword = password;
        new WebRequest("logIn", String.Empty, callbackAction, "userName", LeaveMessageUI.ProgressInput(lastLoginUsername ?? String.Empty),
                       "PassWord", LeaveMessageUI.ProgressInput(lastLoginPassword ?? String.Empty),
                       "GameDataVersion", GameDataMng.GameInfo.Version == null ? "0" : GameDataMng.GameInfo.Version,
                       "ClientVersion", String.Empty, "Uid", strUid, "SessionId", strSessionIdAndNickName, "Platform",
                       SerializeGameData.getPlatFormName(), "deviceNumber", SystemInfo.deviceUniqueIdentifier, "systemType", SystemInfo.operatingSystem, "deviceId2", GetDeviceId2());
    }
    /// <summary>
    /// A name or password error shows a 2.5-second tip, clears the saved login so myStart will not
    /// auto-login again, and rebuilds this page. "Quick" and "Succeed" both finish the login and
    /// differ only in the quick-register flag. Any other result only fires an assert.
    /// </summary>
    public static void LoginCallBack(JsonData token)
    {
        if ((string)token["result"] == "NameErr")
        {
            string tipStr = edStr.Inst.GetStr("ERRORTIPS_LOGIN_NAMEERR");
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50), null).SetData(tipStr, 2.5f);
            LoginHistory.Instance().Clear();
            PagesRoot.CreatePageAtRoot<LoadingUIMeths>();
        }
        else if ((string)token["result"] == "PassWordErr")
        {
            string tipStr = edStr.Inst.GetStr("ERRORTIPS_LOGIN_PASSWORDERR");
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50), null).SetData(tipStr, 2.5f);
            LoginHistory.Instance().Clear();
            PagesRoot.CreatePageAtRoot<LoadingUIMeths>();
        }
        else if ((string)token["result"] == "Quick")
        {
            LogInSucceed(true);
        }
        else if ((string)token["result"] == "Succeed")
        {
            LogInSucceed(false);
        }
        else
        {
            MyDebug.Assert(false, "Assert error!");
        }
    }

    /// <summary>
    /// Saves the user id and the current server's part, records the history with the stored
    /// credentials and the flag, applies the music setting, and enters the game UI. It sets a rate
    /// countdown of 480 when IsNeedRate is 1.
    /// </summary>
    public static void LogInSucceed(bool isQuickRegister)
    {
        UserSetting.setUserID(GameDataMng.UserInfo.ID.ToString());
        UserSetting.setPartNo(ExtDataUp.curGameServer.part);
        LoginHistory.Instance().SetInfo(GameDataMng.UserInfo.ID.ToString(), lastLoginUsername, lastLoginPassword,
                                        isQuickRegister);
        bool enablebgm = UserPrefsSetting.EnableBGM;
        // Music stops when disabled. When enabled it starts only if it is not already playing, so
        // a running track is not restarted.
        if (enablebgm == false)
            BgmManager.StopPlay(true);
        else
            if (!BgmManager.isPlaying())
                BgmManager.StartPlay(true);

        MainMenuMeths.Inst.StartInGameUI();
        if (GameDataMng.UserInfo.IsNeedRate == 1)
        {
            SNSCardApp.RateCountdownTimer = 480;
        }
    }
};
