/*
 * Routes login, logout, user center, account switching and update checks to NdPlatform. Init must
 * run first so the app id, key and orientation are set. OnLogin passes the player id and a
 * combined session string to LoadingUIMeths.LoginRequest; a failed reply switches accounts instead
 * of finishing the login.
 */
using UnityEngine;

public class NdPlatformHelper : PlatformHelper
{
	/// <summary>
	/// This is static, unlike the other platform helpers, so the once-only update check holds
	/// across every instance.
	/// </summary>
	private static bool isCheckUpdate = false;
	public override void Init()
	{
		MyDebug.Log ("91 Init");
		// Debug mode is turned on before the app id and key are set.
		if (Debug.isDebugBuild)
		{
			NdPlatform.debugMode();
		}
		
		NdPlatform.setAppId();
		NdPlatform.setAppKey();
		NdPlatform.setScreenOrientation();
	}
	
	public override void Login ()
	{
		NdPlatform.login ();
	}

	public override void Logout ()
	{
		NdPlatform.logout ();
	}

	public override void EnterUserCenter ()
	{
		NdPlatform.enter91 ();
	}

	public override void OnLogin ()
	{
		string uid = NdPlatform.getPlayerID ();
		string sessionId = NdPlatform.getSession ();
		string nickname = NdPlatform.getNickname ();
		// Joins session and nickname with a comma, so session "s1" and nickname "bob" give
		// "s1,bob". With the shown NdPlatform, all three values are empty and loginData is ",".
		string loginData = sessionId + "," + nickname;
		MyDebug.Log (nickname);

		LoadingUIMeths.LoginRequest (string.Empty, string.Empty, uid, loginData, OnLoginCallback);
	}

	void OnLoginCallback (LitJson.JsonData token)
	{
		MyDebug.Log (token.ToJson ());
		string result = string.Empty;
		try 
		{
			result = (string)token ["result"];
		} 
		catch (System.Exception e) 
		{
			MyDebug.LogError (e.ToString ());
		}

		// If reading "result" threw, result stays empty and this takes the SwitchAccount path.
		if (result == "Succeed") 
		{
			LoadingUIMeths.LogInSucceed (false);
		} 
		else 
		{
			SwitchAccount();
		}
	}

	public override void OnLogout ()
	{
		
	}

	public override void SwitchAccount ()
	{
		NdPlatform.switchAccount();
	}
	
	public override void CheckUpdate ()
	{
		if (isCheckUpdate) 
		{
			return;
		}

		isCheckUpdate = true;
		NdPlatform.checkUpdate();
	}
}
