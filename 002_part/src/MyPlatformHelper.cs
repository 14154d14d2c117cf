/*
 * Serves as the platform helper when no SDK is configured. Login, logout, account and user-center
 * calls do nothing, and CheckUpdate opens the update panel on its first call only.
 */
using UnityEngine;

public class MyPlatformHelper : PlatformHelper
{
	bool isCheckUpdate = false;
	public override void Init()
	{
	}
	
	public override void Login ()
	{
	}

	public override void Logout ()
	{
	}

	public override void SwitchAccount ()
	{
	}

	public override void EnterUserCenter ()
	{
	}

	public override void CheckUpdate ()
	{
		// The guard is set before the lookup, so a missing LoadingUIMeths object on that first
		// call means the panel is never shown.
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
    }

    public override void OnLogout()
    {
    }
}
