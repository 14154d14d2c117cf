/*
 * Connects the game's platform hooks to the static wrapper of the native SDK. Init starts the SDK.
 * Login goes straight to OnLogin, which reads the token and member id from the native layer and
 * posts them to the "logIn" service. OnLoginCallback either finishes loading or falls back to
 * SwitchAccount, which starts a native login again. Logout and OnLogout both end the native
 * session.
 */
using System;
using UnityEngine;

/// <summary>
/// 当乐平台相关.
/// </summary>
public class DjPlatformHelper : PlatformHelper
{
	/// <summary>
	/// Guards CheckUpdate so the update panel is created only on the first call.
	/// </summary>
	bool isCheckUpdate = false;
	
    /// <summary>
    /// 初始化.
    /// </summary>
    public override void Init()
    {
        MyDebug.Log("DjPlatformHelper Init");
        DjPlatform.initSDK();
    }

    /// <summary>
    /// 登录验证.
    /// </summary>
    public override void Login()
    {
        MyDebug.Log("DjPlatformHelper Login");
        // Does not start a native login first. It assumes the SDK already holds a token from an
        // earlier native login.
        OnLogin();
    }

    /// <summary>
    /// 退出.
    /// </summary>
    public override void Logout()
    {
        DjPlatform.logout();
    }

    /// <summary>
    /// 进入个人中心.
    /// </summary>
    public override void EnterUserCenter()
    {
    }

    /// <summary>
    /// 用户认证信息到游戏服务器.
    /// </summary>
    public override void OnLogin()
    {
        MyDebug.Log("DjPlatformHelper OnLogin");
        // The token is sent as SessionId and the member id as Uid. userName and PassWord are left
        // empty for this platform.
        string Token = DjPlatform.getToken();//取得游戏服务器后回调的token
        string mid = DjPlatform.getMid();

        new WebRequest("logIn", "djLogIn",
            OnLoginCallback,
            "userName", string.Empty
            , "PassWord", string.Empty
            , "GameDataVersion", GameDataMng.GameInfo.Version ?? "0"
            , "ClientVersion", string.Empty
            , "Uid", mid
            , "SessionId", Token
            , "Platform", SerializeGameData.getPlatFormName()
            , "deviceNumber", SystemInfo.deviceUniqueIdentifier
            , "systemType", SystemInfo.operatingSystem);
    }

    /// <summary>
    /// 通知渠道服务器用户退出.
    /// </summary>
    public override void OnLogout()
    {
        DjPlatform.logout();
    }

    /// <summary>
    /// 切换帐号.
    /// </summary>
    public override void SwitchAccount()
    {
        MyDebug.Log("DjPlatformHelper SwitchAccount");
        // Starts the native login again. This is also the retry path after a failed server login.
        DjPlatform.login();
    }

	/// <summary>
	/// 版本检测.
	/// </summary>
	public override void CheckUpdate()
	{
		if (!isCheckUpdate)
		{
			// Set before the scene lookup, so the check is not repeated even if the loading object
			// is missing.
			isCheckUpdate = true;
			GameObject loadingObj = GameObject.Find("LoadingUIMeths");
			if (loadingObj != null)
			{
				MyPanelBase.CreatePanel<UpdateVersion>(loadingObj.transform, new Vector3(0, 0, -200));
			}
		}
	}
	
    /// <summary>
    /// 服务器登录结果回调.
    /// </summary>
    /// <param name="token"></param>
    void OnLoginCallback(LitJson.JsonData token)
    {
        MyDebug.Log("DjPlatformHelper OnLoginCallback");
        string result = string.Empty;

        // 确保登陆成功
        try
        {
            // Throws if the reply has no "result" string. result then stays empty and the failure
            // branch runs.
            result = (string)token["result"];
        }
        catch (Exception e)
        {
            MyDebug.LogError(e.ToString() + token.ToJson());
        }

        // 登陆成功
        if (result == "Succeed")
        {
            LoadingUIMeths.LogInSucceed(false);
        }
        else
        {
            // Any outcome other than "Succeed" sends the player back through the native login.
            SwitchAccount();
        }
    }
}
