/*
 * Connects the platform login flow to a Java helper class through a static AndroidJavaClass. Init
 * creates and initializes it, and the other Java calls need it to exist first. Login starts an
 * unforced login. OnLogin reads the session id and posts it to the server as Uid, along with
 * device details and the debug flag. The login reply either continues loading or forces a new
 * login. SwitchAccount also forces a login. CheckUpdate opens the UpdateVersion panel at most
 * once.
 */
using UnityEngine;
using System;

public class UCPlatformHelper : PlatformHelper
{
    /// <summary>
    /// Set in ucInit; every Java call below uses it, so Init must come before Login, OnLogin or
    /// EnterUserCenter.
    /// </summary>
    static AndroidJavaClass ucJavaClass = null;
    static void ucInit()
    {
        ucJavaClass = new AndroidJavaClass("com.lorberen.platform.UcHelper");
        ucJavaClass.CallStatic("ucInitSDK");
    }

    static void ucLogin(bool bForce)
    {
        ucJavaClass.CallStatic("ucLogin", bForce);
    }

    static string ucGetSid()
    {
        return ucJavaClass.CallStatic<string>("ucGetSid");
    }

    static bool ucGetDebugMode()
    {
        return ucJavaClass.CallStatic<bool>("ucGetDebugMode");
    }

    static void ucLogout()
    {
    }

    static void ucEnterUC()
    {
        ucJavaClass.CallStatic("ucEnterUserCenter");
    }

    static void ucSwitchAccount()
    {
    }

    public override void Init()
    {
        MyDebug.Log("UC Init");
        ucInit();
    }

    public override void Login()
    {
        ucLogin(false);
    }

    public override void Logout()
    {
        ucLogout();
    }

    public override void EnterUserCenter()
    {
        ucEnterUC();
    }

    public override void OnLogin()
    {
        string sid = ucGetSid();
        // If the game data version is null, "0" is sent in its place; the user name and password
        // stay empty, because the session id identifies the user.
        new WebRequest("logIn", "ucLogIn", OnLoginCallback,
            "userName", string.Empty,
            "PassWord", string.Empty,
            "GameDataVersion", GameDataMng.GameInfo.Version ?? "0",
            "ClientVersion", string.Empty,
            "Uid", sid,
            "SessionId", string.Empty,
            "Platform", SerializeGameData.getPlatFormName(),
            "deviceNumber", SystemInfo.deviceUniqueIdentifier,
            "systemType", SystemInfo.operatingSystem,
            "isDebug", ucGetDebugMode() ? "1": "0");
    }

    private void OnLoginCallback(LitJson.JsonData token)
    {
        MyDebug.Log(token.ToJson());
        string result = string.Empty;
        // A missing or non-string result is logged and leaves result empty, which then leads to a
        // forced login.
        try
        {
            result = (string)token["result"];
        }
        catch (System.Exception ex)
        {
            MyDebug.LogError(ex.ToString());
        }
        if (result == "Succeed")
        {
            LoadingUIMeths.LogInSucceed(false);
        }
        else
        {
            // Any reply other than Succeed reopens the login with force set.
            ucLogin(true);
        }
    }

    public override void OnLogout()
    {
    }

    public override void SwitchAccount()
    {
        ucLogin(true);
    }

    /// <summary>
    /// This is an instance field, so the check runs once per helper object.
    /// </summary>
    bool isCheckUpdate = false;

    public override void CheckUpdate()
    {
        if (!isCheckUpdate)
        {
            isCheckUpdate = true;

            // This local hides the LoadingUIMeths type used above. If no such object exists, the
            // flag is still set and no panel is ever created.
            GameObject LoadingUIMeths = GameObject.Find("LoadingUIMeths");
            if (LoadingUIMeths != null)
            {
                MyPanelBase.CreatePanel<UpdateVersion>(LoadingUIMeths.transform, Vector3.back * 200);
            }
        }
    }
}
