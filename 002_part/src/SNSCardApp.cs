/*
 * Starts up the game and keeps its main loop running. Awake points the AppActions delegates at
 * Unity and game functions, so shared code can log, find paths, save, compress, show tips and
 * handle server pushes. The Start coroutine adds ServerURL and waits until it has a URL. It then
 * builds fonts and the waiting panel, calls reset, starts music, scales the camera and creates the
 * root pages. Update ticks the web request manager, message disposer, game data and object pools
 * only after Start sets isBeginUpdate. It also runs the rate-prompt countdown. The static handlers
 * in the region answer pushed server messages.
 */
using UnityEngine;
using System.Collections;
using LitJson;

public class SNSCardApp : MonoBehaviour
{
    /// <summary>
    /// Set in Awake; the static handlers below call reset through it.
    /// </summary>
    public static SNSCardApp instance;
    public Material material;
    public Vector3[] newVertices;
    public Vector2[] newUv;
    public int[] newTriangles;
    GameObject movPlaneObj;
    /// <summary>
    /// Stays false until Start has finished its setup, so Update does nothing before then.
    /// </summary>
    bool isBeginUpdate = false;
    /// <summary>
    /// A negative value means the rate countdown is off. Update only counts down while it is zero
    /// or more, and shows the dialog once it drops below zero.
    /// </summary>
    public static float RateCountdownTimer = -1;

    void Awake()
    {
        SNSCardApp.instance = this;
        Application.targetFrameRate = 30;
        // With multi-touch off, only a single touch is reported.
        Input.multiTouchEnabled = false;

        UIButton.s_ButtonSEAction = () => SEManager.playSE("Audios/clickButton");

        AppActions.Fun_Log = Debug.Log;
        AppActions.Fun_LogError = Debug.LogError;
        AppActions.Fun_GetDataPath = () => { return Application.dataPath; };
        // Desktop editors and players keep persistent data in the folder above Assets or Data.
        // Every other platform uses LPK_Manager.ExtDataLocalPath.
        AppActions.Fun_GetPersistentDataPath = delegate () 
        {
            if (Application.platform == RuntimePlatform.WindowsEditor 
                || Application.platform == RuntimePlatform.WindowsPlayer
                || Application.platform == RuntimePlatform.OSXEditor
                || Application.platform == RuntimePlatform.OSXPlayer)
            {
                return Application.dataPath + "/..";
            }
            else 
            {
                return LPK_Manager.ExtDataLocalPath;
            }
        };
        AppActions.Fun_serializeGameData = SerializeGameData.serialize;
        AppActions.Fun_deserializeGameData = SerializeGameData.deserialize;
        AppActions.Fun_uploadGameInfoBuff = SerializeGameData.uploadGameInfoBuff;
        AppActions.Fun_saveGameInfoBuff = SerializeGameData.saveGameInfoBuff;
        AppActions.Func_ZlibCompress = GB_Res.myZlibCompress;
        AppActions.Func_ZlibUnCompress = GB_Res.myZlibUncompress;
        AppActions.Fun_MsgBox = (x) => MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0), null).SetData(x, 2.5f);
        AppActions.Func_GetRealtimeSinceStartup = () => { return Time.realtimeSinceStartup; };
        AppActions.Func_GetBlockWebResultCnt = () => { return BlockWebResult.BlockWebResultCnt; };
        // The handlers for server pushes are defined in the region near the end of this class.
        AppActions.Func_onMsgBox = onMsgBox;
        AppActions.Func_onChatNotice = onChatNotice;
        AppActions.Func_onMaintian = onMaintian;
        AppActions.Func_onRequestErrOprtion = onRequestErrOprtion;

        AppActions.Func_ResetGuide = NewGuidePage.reset;

        // For Debug
        if (MyDebug.CurDebugLevel > 0)
            ApplyExDbgSetting();

        PlatformFactory.getPlatformHelper().Init();

        GameDataMng.Alarmer = new Alarmer();
    }

    /// <summary>
    /// GameConfig.Url is replaced only when the debug file loads and gives a non-empty serverUrl.
    /// ServerURL is added later, in Start, so its Awake already sees the override.
    /// </summary>
    void ApplyExDbgSetting() 
    {
        if (ExDbgSetting.Inst.InitFromFile(GameConfig.BuildTime))
        {
            Debug.Log("load exDebug info, srvurl:" + ExDbgSetting.Inst.serverUrl);
            if (!string.IsNullOrEmpty(ExDbgSetting.Inst.serverUrl))
                GameConfig.Url = ExDbgSetting.Inst.serverUrl;
        }
    }

    IEnumerator Start()
    {
        MyDebug.Log("SNSCardApp Start");
        // Objects parented under this inactive root are inactive too, which keeps cached resources
        // hidden.
        GameObject resCacheRoot = new GameObject("CacheRoot");
        resCacheRoot.transform.parent = transform;
        resCacheRoot.SetActive(false);
        RootCache.Inst = resCacheRoot.AddComponent<RootCache>();

        // AddComponent runs ServerURL.Awake at once, so ServerURL.instance is set before the loop
        // below reads it.
        gameObject.AddComponent<ServerURL>();

        // Waits one frame at a time. ServerURL sets a URL from config, the test file or a ping, or
        // from its five-second fallback.
        while (string.IsNullOrEmpty(ServerURL.instance.Url))
            yield return 0;

        MyDebug.Log("SNSCardApp etFont");
        etFont.CreateInst((Component)instance);

        // The waiting panel sits 30 units beyond the camera's near plane, so it is in view in
        // front of the camera.
        MyPanelBase.CreatePanel<Waitting>(Camera.mainCamera.transform, Camera.mainCamera.transform.position + new Vector3(0, 0, Camera.mainCamera.near + 30));

        reset();

        yield return new WaitForSeconds(0.5f);
        BgmManager.SetBgm("Audios/BGM_Main");
        // From here on Update ticks the managers, and only after reset has cleared them.
        isBeginUpdate = true;

        AutoScale();
        GameStart();
        debugText = ComUICtrl.CreatText(gameObject, new Vector3(-26.54766f, 95.98308f, -900), "FPS_TEXT", string.Empty, Color.red, FontSize.MID);
        yield return 0;
    }

    /// <summary>
    /// The layout is designed for a 2:3 portrait screen at orthographic size 100. On taller screens
    /// the size grows so the full width still fits. For 640x1136, 1136*2/3 = 757 &gt; 640, giving
    /// 100*(1136/640)/1.5 ≈ 118.3. For 640x960, 640 is not greater than 640, so the size stays 100.
    /// </summary>
    void AutoScale()
    {
        MyDebug.Log("SNSCardApp AutoScale");
        MyDebug.Log("Width = " + Screen.width);
        MyDebug.Log("Height = " + Screen.height);
        MyDebug.Log("Resolution.Width = " + Screen.currentResolution.width);
        MyDebug.Log("Resolution.Height = " + Screen.currentResolution.height);

        if (Screen.height * 2 / 3 > Screen.width)
        {
            Camera.mainCamera.orthographicSize = 100f * ((float)Screen.height / (float)Screen.width) / 1.5f;
        }
        else
        {
            Camera.mainCamera.orthographicSize = 100f;
        }
    }

    void Update()
    {
        if (isBeginUpdate)
        {
            // Nothing is ticked while the server URL is empty, for example when a server button
            // has just been picked.
            if (string.IsNullOrEmpty(ServerURL.instance.Url))
                return;

            WebRequestManager.getInstance().update(Time.deltaTime);
            WebMessageDisposer.getInstance().update();
            GameDataMng.Update(Time.deltaTime);

            ComUICtrl.TextureObjectPool.Update();
            ComUICtrl.TextObjectPool.Update();

            // Only for this third-party type. The countdown pauses while the new-player guide is
            // running and stays off while the timer is negative.
            if (GameConfig.ThirdParty == ThirdPartyType.Fenvevia &&
                RateCountdownTimer >= 0 && 
                (! NewGuidePage.isGuiding))
            {
                RateCountdownTimer -= Time.deltaTime;
                if (RateCountdownTimer < 0)
                {
                    // The timer is now negative, so the dialog is not shown again unless the later
                    // button or other code sets the timer.
                    showRateDialog();
                }
            }
        }
    }
    
    /// <summary>
    /// Builds the rate prompt under one RateDialog object: a dim background, a box, the prompt text
    /// and two buttons. Each button closes the prompt by destroying that whole object.
    /// </summary>
    void showRateDialog()
    {
        //// 创建对话框界面
        GameObject go = new GameObject("RateDialog");
        go.transform.parent = transform;
        ComUICtrl.CreatBlackBg(go, new Vector3(0, 0, -400), 20, 30, 0.5f);

        Goblin.Create(go.transform, "XinShouYinDaoKuang", new Vector3(0, 0, -450), gbd_XinShou.BoxWithoutTitle);
        ComUICtrl.CreatText(go, new Vector3(-23.15723f, 20.31937f, -460), "text",
            edStr.Inst.GetStr("PINGJIA_GOOGLE_PLAY"), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Left,
            SpriteText.Alignment_Type.Left, 85, 0f);

        // The confirm button opens rating and asks the server for the reward. It turns the reply's
        // RewardMsg into a bagReward and shows it in a cBaoXiang panel. The timer is not re-armed
        // on this path.
        ComUICtrl.CreateImageButton(go, new Vector3(3, -4, -460), "CommonBtnUI/botton",
            () =>
            {
                GameObject.Destroy(go);
                Utility.Rate();

                WebRequestHelper.requestRateReward((msg) =>
                {
                    bagReward reward = GameDataMng.JsonToObject<bagReward>(msg["RewardMsg"]);
                    cBaoXiang ui = MyPanelBase.CreatePanel<cBaoXiang>(
                        PagesRoot.instance.transform, new Vector3(0, 0, -37));
                    ui.SetData(reward);
                });
            },
            edStr.Inst.GetStr("QUE_DING"), SpriteText.Anchor_Pos.Middle_Center);

        ComUICtrl.CreateImageButton(go, new Vector3(42f, -4, -460), "CommonBtnUI/botton",
            () =>
            {
                GameObject.Destroy(go);
                // Re-arms the prompt for 1800 seconds. That time is counted only in Update frames
                // outside the guide.
                RateCountdownTimer = 30 * 60;
            }, 
            edStr.Inst.GetStr("SHAO_DENG"), SpriteText.Anchor_Pos.Middle_Center);
    }

    void OnLogout()
    {
        // The loading page is created before the state is reset.
        PagesRoot.CreatePage<LoadingUIMeths>(true);
        instance.reset();
    }

    void OnLogin()
    {
        instance.reset();
        PlatformFactory.getPlatformHelper().OnLogin();
    }

    void OnBind()
    {
        PlatformFactory.getPlatformHelper().OnBind();
    }

    /// <summary>
    /// Keeps an exponential average of frame time with weight 30:1. With an old value of 0.033 and
    /// dt = 0.066, the new value is (0.99 + 0.066)/31 ≈ 0.0341. It shows both the instant and the
    /// averaged FPS, plus Mono heap size and used size in KB.
    /// </summary>
    private void updateDebugInfo()
    {
        int avs = 30;
        mFrameTime = (mFrameTime * avs + Time.deltaTime) / (avs + 1);

        string str = string.Format("FPS: {0,5} {1,5}", (int)((float)1f / Time.deltaTime), (int)((float)1f / mFrameTime));

        str += " Ram0:" + Profiler.GetMonoHeapSize() / 1024;
        str += " Ram1:" + Profiler.GetMonoUsedSize() / 1024;

        debugText.Text = str;
       
    }

    /// <summary>
    /// Clears game data, the web queues and guide state. It is called at start, on login, on logout
    /// and on maintenance.
    /// </summary>
    public void reset()
    {
        GameDataMng.reset();
        WebRequestManager.getInstance().reset();
        WebMessageDisposer.getInstance().reset();
        NewGuidePage.reset();
        MainMenuMeths.isFirstChuangGuan = true;
    }

    SpriteText debugText;

    private float mFrameTime = 0;

    void GameStart()
    {
        MyDebug.Log("SNSCardApp GameStart");

        // The logo object is optional; it is destroyed only if an object with that tag exists.
        GameObject startLogo = GameObject.FindGameObjectWithTag("logo");
        if (startLogo != null)
            Destroy(startLogo);

        PagesRoot.CreatePageRoot<ExtDataUp>(gameObject);
        // The pop window root and the tip manager sit far forward at z -800 and -799, so they draw
        // above the pages.
        ComUICtrl.CreateComponent<PopWindowRoot>(transform, new Vector3(0, 0, -800));
        ComUICtrl.CreateComponent<TipManager>(transform, new Vector3(0, 0, -799));
    }

    /// <summary>
    /// ServerURL.Awake reads the server URL from this file when GameConfig.Url is null. Android
    /// uses a fixed sdcard path; other platforms use a file next to the data folder.
    /// </summary>
    public static string getTestVerFileName()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            return "/mnt/sdcard/cardTestVer.txt";
        }
        else
        {
            return Application.dataPath + "/../TestVer.txt";
        }
    }

    #region 收到服务器返回的内容
    /// <summary>
    /// Creates the chat panel once and then reuses it for each later notice.
    /// </summary>
    static void onChatNotice(JsonData msg)
    {
        ChatContext obj = GameDataMng.JsonToObject<ChatContext>(msg["data"]);
        if (MainMenuMeths.daLaBaPanel == null)
        {
            MainMenuMeths.daLaBaPanel = MyPanelBase.CreatePanel<DaLaBaChatPanel>(PagesRoot.instance.transform, new Vector3(0, 0, -700));
        }
        MainMenuMeths.daLaBaPanel.SetData(obj);
    }

    /// <summary>
    /// Opens the pop window named by boxName with the message data. If the player has a bound
    /// social account and the box is the upgrade popup, a post is prepared with the stored level
    /// plus one.
    /// </summary>
    static void onMsgBox(JsonData msg)
    {
        string boxName = (string)msg["boxName"];
        PopWindowRoot.instance.CreatPopWin(boxName, msg["data"]);
        if (SocialNetworkFactory.getSocialNetworkHelper().IsBind() && boxName == "UpGradePopWin_p")
        {
            int level = GameDataMng.UserInfo.Level;
            level++;
            postWeiboOnLevelUp(level);
        }
    }

    static void postWeiboOnLevelUp(int level)
    {
        /// 自动发送微博
        SocialNetworkHelper.Bonus = SocialNetworkHelper.EBonus.ShengJiJiangLi;
        // The bonus type is set before the dialog page is created.
        SocialNetworkDialog sns_ui = PagesRoot.CreatePage<SocialNetworkDialog>(false);
        sns_ui.Tip = edStr.Inst.GetStr("WEI_BO_TIP_JIA_TONG_QIAN");
        sns_ui.Content = string.Format(edStr.Inst.GetStr("WEI_BO_CONTENT_SHENG_JI"), level);
    }

    /// <summary>
    /// Maintenance resets all state and returns to the loading page, then shows the server's text
    /// with only an OK button.
    /// </summary>
    static void onMaintian(JsonData msg)
    {
        instance.reset();
        PagesRoot.CreatePageAtRoot<LoadingUIMeths>();
        PopWindowRoot.instance.MsgBox((string)msg["data"], edStr.Inst.GetStr("QUE_DING"), null);
    }

    /// <summary>
    /// Unlike maintenance, this does not reset. It goes back to the loading page only after the
    /// player presses OK.
    /// </summary>
    static void onRequestErrOprtion(JsonData token)
    {
        MyDebug.LogError("ErrOption: " + (string) token["text"]);
        PopWindowRoot.instance.MsgBox((string)token["text"], edStr.Inst.GetStr("QUE_DING"), () =>
        {
            PagesRoot.CreatePageAtRoot<LoadingUIMeths>();
        });
    }
    #endregion
    void OnDestroy()
    {
        // Frees the font instance created in Start and the external data that LPK_Manager loaded.
        etFont.ReleaseInst();
        LPK_Manager.ReleaseExtData();

        MyDebug.Log("SNSCardApp.OnDestroy");
    }
    
    void OnApplicationPause()
    {
        MyDebug.Log("OnApplicationPause");
    }

    void OnApplicationQuit()
    {
        MyDebug.Log("OnApplicationQuit");
    }
}
