/*
 * Drives Facebook login and account binding. Login and Bind call into FbPlatform, and the SDK's
 * result comes back through OnLogin and OnBind. Each of these posts the current access token to
 * the server. The callbacks either finish the game login or log out again. CheckUpdate opens the
 * update panel on the first call only.
 */
using UnityEngine;

public class FbPlatformHelper : PlatformHelper
{
    /// <summary>
    /// This is an instance field, so the once-only guard holds per helper object; PlatformFactory
    /// keeps a single one.
    /// </summary>
    bool isCheckUpdate = false;
	public override void Init()
	{
	}
	
	public override void Login ()
	{
        MyDebug.Log("FbPlatformHelper Login");
        FbPlatform.login();
	}

	public override void Logout ()
	{
        FbPlatform.logOut();
	}

	public override void SwitchAccount ()
	{
	}

	public override void EnterUserCenter ()
	{
	}

	public override void CheckUpdate ()
	{
        // The flag is set before the lookup, so if the LoadingUIMeths object is missing on the
        // first call, the panel is never shown and later calls do not try again.
        if (!isCheckUpdate)
        {
            isCheckUpdate = true;
            GameObject loadingObj = GameObject.Find("LoadingUIMeths");
            if (loadingObj != null)
            {
                MyPanelBase.CreatePanel<UpdateVersion>(loadingObj.transform, Vector3.back * 200);
            }
        }
	}

    public override void OnLogin()
    {
        MyDebug.Log("FbPlatformHelper OnLogin");
        string access_token = FbPlatform.getAccessToken();
        // The Facebook token goes in the "Uid" slot, and the user name, password, client version
        // and session are empty. GameDataVersion falls back to "0" when no version is stored.
        new WebRequest("logIn", "fbLogIn", OnLoginCallback, "userName", string.Empty, "PassWord", string.Empty, "GameDataVersion", GameDataMng.GameInfo.Version ?? "0", "ClientVersion", string.Empty, "Uid", access_token, "SessionId", string.Empty, "Platform", SerializeGameData.getPlatFormName(), "deviceNumber", SystemInfo.deviceUniqueIdentifier, "systemType", SystemInfo.operatingSystem, "deviceId2", LoadingUIMeths.GetDeviceId2());
    }

    void OnLoginCallback(LitJson.JsonData token)
    {
        MyDebug.Log("FbPlatformHelper OnLoginCallback");
        // Only a "result" field equal to "Succeed" counts as success. A missing field or any other
        // value leads to a logout.
        if (token.ContainsKey("result") && (string)token["result"] == "Succeed")
        {
            LoadingUIMeths.setLastLogin("platform");
            LoadingUIMeths.LogInSucceed(false);
        }
        else
        {
            // Logs out through the factory's shared helper instead of calling this object's Logout
            // directly.
            PlatformFactory.getPlatformHelper().Logout();
        }
    }

    public override void OnLogout()
    {
       
    }

    public override void Bind()
    {
        FbPlatform.bind();
    }

    public override void OnBind()
    {
        MyDebug.Log("FbPlatformHelper OnBind");
        //bind to server
        string access_token = FbPlatform.getAccessToken();
        new WebRequest("bind", "facebook", OnBindCallback, "accessToken", access_token);
    }

    void OnBindCallback(LitJson.JsonData data)
    {
        MyDebug.Log("OnBindCallback");
        // Starts at 2, the generic failure code, so a throw from the cast or indexer leaves the
        // result at failure.
        int result = 2;
        try
        {
            // int.TryParse sets result to 0 when parsing fails, and 0 means success below.
            // Resetting to 2 keeps text like "abc" from counting as a successful bind.
            if (!int.TryParse((string)data["result"], out result))
            {
                result = 2;
            }
        }
        catch (System.Exception e)
        {
            MyDebug.LogError(e.ToString() + data.ToJson());
            // After this logout, result is still 2, so the failure branch below also runs and logs
            // out again.
            Logout();
        }
        // 0 means the bind succeeded, 1 means the account is already bound, and any other value is
        // a failure. Every case except 0 logs out.
        if (result == 0)
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(edStr.Inst.GetStr("WEI_BO_BANG_DING_CHENG_GONG"), 2.5f);
            LoadingUIMeths.setLastLogin("platform");
        }
        else if (result == 1)
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(edStr.Inst.GetStr("YI_BANG_DING"), 2.5f);
            Logout();
        }
        else
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(edStr.Inst.GetStr("SHIBAI"), 2.5f);
            Logout();
        }
    }

    public override bool IsBind()
    {
        // Reads the server-provided flag; only the value 1 counts as bound.
        return GameDataMng.UserInfo.IsBindFacebook == 1;
    }
}
