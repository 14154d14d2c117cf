/*
 * Logs a player in to the game server with a session string from the platform layer, opens the
 * update panel once, and forwards game-data events to a native Android helper. OnLogin splits the
 * session string and posts it to the "logIn" service. OnLoginCallback then either finishes loading
 * or asks the platform to log in again.
 */
using System;
using UnityEngine;

/// <summary>
/// CW平台相关.
/// </summary>
public class CWPlatformHelper : PlatformHelper
{
	/// <summary>
	/// Set on the first CheckUpdate call so the update panel is created at most once per helper
	/// instance.
	/// </summary>
	bool isCheckUpdate = false;

    /// <summary>
    /// 登陆.
    /// </summary>
    public override void OnLogin()
    {
        string sessionRes = impGetSID();
        // The session string must hold exactly five '|'-separated fields. For "a|b|c|d|e", the
        // fields give userName "a", PassWord "e" and Uid "a|b|c|d".
        string[] userInfos = sessionRes.Split('|');
        if (userInfos.Length == 5)
        {
			new WebRequest("logIn", "cwLogIn",
				OnLoginCallback,
                "userName", userInfos[0],
                "PassWord", userInfos[4]
                , "GameDataVersion", GameDataMng.GameInfo.Version ?? "0"
                , "ClientVersion", string.Empty
                , "Uid", userInfos[0] + "|" + userInfos[1] + "|" + userInfos[2] + "|" + userInfos[3]
                , "SessionId", string.Empty
				, "Platform", SerializeGameData.getPlatFormName()
				, "deviceNumber", SystemInfo.deviceUniqueIdentifier
				, "systemType", SystemInfo.operatingSystem
				, "isDebug", impGetDebugMode() ? "1":"0");
        }
        else
        {
            MyDebug.LogError("Fail get user Session Id len:" + userInfos.Length);
        }
    }

	void OnLoginCallback(LitJson.JsonData token)
	{
		// Stays empty if the reply has no readable "result" string. The comparison below then
		// takes the re-login branch.
		string result = string.Empty;
		
		// 确保登陆成功
		try
		{
			MyDebug.Log(token.ToJson());
		    result = (string)token["result"];
			
		}
		catch (Exception e)
		{
			MyDebug.LogError(e.ToString());
		}
		
		if (result == "Succeed")
		{
			LoadingUIMeths.LogInSucceed(false);
		}
		else
		{
			// Any result other than "Succeed", including a parse failure, restarts the platform
			// login.
			impLogin(true);
		}
	}

    /// <summary>
    /// 注销登陆.
    /// </summary>
    public override void OnLogout()
    {

    }

	/// <summary>
	/// 版本检测.
	/// </summary>
	public override void CheckUpdate()
	{
		if (!isCheckUpdate)
		{
			// Set before the lookup, so a missing loading object does not let a later call retry.
			isCheckUpdate = true;
			GameObject loadingObj = GameObject.Find("LoadingUIMeths");
			if (loadingObj != null)
			{
				MyPanelBase.CreatePanel<UpdateVersion>(loadingObj.transform, new Vector3(0, 0, -200));
			}
		}
	}
	
	/// <summary>
    /// CW平台收集游戏数据.
    /// </summary>
    /// <param name="dataType">数据类型.</param>
    public void CollectGameData(int dataType, string rolename)
    {
        // Sent to the native side as a string together with the data type and role name.
        string serverId = "1";      // 目前只有一个服务器.
        AndroidJavaClass jo = new AndroidJavaClass("com.lorberen.platform.CWHelper");
        jo.CallStatic("CollectGameData", dataType, serverId, rolename);
    }
}
