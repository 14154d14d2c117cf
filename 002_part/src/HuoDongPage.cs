/*
 * Activities page. Start builds a header image and a scroll list of one ActivityItem per entry in
 * ActivityOpen, closed by a button that goes to the home page. Only when the static IsJustLogin
 * flag is set, Start may open a notice web view for one third-party configuration and a register
 * prompt for quick-register accounts. Start clears the flag afterwards, so these appear at most
 * once per set.
 */
using System;
using LitJson;
using UnityEngine;

public class HuoDongPage : PageBase
{
	private UIScrollList scrollList;

	/// <summary>
	/// Cleared at the end of Start.
	/// </summary>
	public static bool IsJustLogin = false;

	public override int BG_Top_Y
	{
		get
		{
			return 450;
		}
	}

	public override void Start()
	{
		base.Start();
		CreateRecentlyActivities();
		showNoticeHtmOnce();
		showRegisterPageOnce();
		IsJustLogin = false;
	}

	private void showRegisterPageOnce()
	{
		if (IsJustLogin)
		{
			bool isQuickRegister = LoginHistory.Instance().GetInfo().IsQuickRegister;
			if (isQuickRegister)
			{
				showRegisterPage();
			}
		}
	}

	private void showRegisterPage()
	{
		GameObject gameObject = new GameObject("RegisterPage");
		gameObject.transform.parent = base.transform;
		ComUICtrl.CreatBlackBg(gameObject, new Vector3(0f, 0f, -400f), 20f, 30f, 0.5f);
		// Shows a modal box over a half-opacity black backdrop, drawn in front of the page at z
		// -400 to -460.
		Goblin.Create(gameObject.transform, "XinShouYinDaoKuang", new Vector3(0f, 0f, -450f), gbd_XinShou.BoxWithoutTitle);
		string str = edStr.Inst.GetStr("GT_ZhuCe");
		// The localized guide string is parsed as JSON into OneGuideInfo; only its text field is
		// shown.
		NewGuidePage.OneGuideInfo oneGuideInfo = JsonMapper.ToObject<NewGuidePage.OneGuideInfo>(str);
		ComUICtrl.CreatText(gameObject, new Vector3(-23.15723f, 20.31937f, -460f), "text", oneGuideInfo.text, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 85);
		// Both buttons destroy the overlay first; register then binds a social account or opens
		// the sign-in page, depending on the third-party setting.
		ComUICtrl.CreateImageButton(gameObject, new Vector3(3f, -4f, -460f), "CommonBtnUI/botton", delegate
		{
			UnityEngine.Object.Destroy(gameObject);
			if (GameConfig.ThirdParty == ThirdPartyType.Fenvevia)
			{
				SocialNetworkFactory.getSocialNetworkHelper().Bind();
			}
			else
			{
				CreatePage<SignInUIMeths>(false);
			}
		}, edStr.Inst.GetStr("LI_JI_ZHU_CE"));
		ComUICtrl.CreateImageButton(gameObject, new Vector3(42f, -4f, -460f), "CommonBtnUI/botton", delegate
		{
			UnityEngine.Object.Destroy(gameObject);
		}, edStr.Inst.GetStr("SHAO_HOU_ZAI_SHUO"));
	}

	private void showNoticeHtmOnce()
	{
		if (IsJustLogin)
		{
			bool flag = GameConfig.ThirdParty == ThirdPartyType.TheAppsGames;
			bool flag2 = GameDataMng.GameInfo.Notice == 1;
			if (flag && flag2)
			{
				showNoticeHtm();
			}
		}
	}

	private void showNoticeHtm()
	{
		string newValue = GameConfig.Url + "/Notice/Notice.htm";
		if (GameConfig.ThirdParty == ThirdPartyType.TheAppsGames)
		{
			// Opens the notice page in a native Android web view through a static Java method;
			// which class is used depends on the third-party setting.
			AndroidJavaClass androidJavaClass = new AndroidJavaClass("com.lorberen.wpsg.kr.CardActiviy");
			androidJavaClass.CallStatic("showWebView", newValue);
		}
		else
		{
			AndroidJavaClass androidJavaClass2 = new AndroidJavaClass("com.lorberen.cardcore.CoreActivity");
			androidJavaClass2.CallStatic("myShowWebView", newValue);
		}
	}

	private void CreateRecentlyActivities()
	{
		Goblin.CreateSimple(base.transform, new Vector3(0f, 89.49628f, -200f), "HuoDong/huoDongTop");
		scrollList = CreatScrolList(75.77964f, (float)BG_Botton_Y / UIManager.ScreenPos2LocalPos, "ScrollList", 133.33f, false, 4.25f);
		scrollList.ClearList();
		SetListInfo();
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		// Resets the shared activity selection state when the page goes away.
		MainMenuMeths.lasetClickHuoDongItemIndex = -100;
		MainMenuMeths.ResetaActivityOpenState();
	}

	/// <summary>
	/// Each ActivityItem receives this method as its callback, so an item can rebuild the list and
	/// scroll to a chosen index.
	/// </summary>
	private void SetListInfo(int index = 0)
	{
		scrollList.ClearList();
		int num = 0;
		foreach (System.Collections.Generic.KeyValuePair<int, int> activityOpen in GameDataMng.GameInfo.ActivityOpen)
		{
			try
			{
				// Add throws ArgumentException on a key already present; the catch keeps the
				// existing state for that activity.
				MainMenuMeths.activityOpenState.Add(activityOpen.Value, false);
			}
			catch (ArgumentException)
			{
			}
			ActivityItem activityItem = ComUICtrl.CreateComponent<ActivityItem>(base.transform, Vector3.zero);
			activityItem.SetActivityInfo(num, activityOpen.Value, SetListInfo);
			scrollList.AddItem(activityItem);
			num++;
		}
		UIListItemContainer uIListItemContainer = ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero);
		ComUICtrl.CreateImageButton(uIListItemContainer.gameObject, new Vector3(0f, 0f, 0f), "CommonBtnUI/bigbotton", delegate
		{
			MainMenuMeths.Inst.SetBtnMainZhuYe();
		}, edStr.Inst.GetStr("JIN_RU_ZHU_YE"));
		scrollList.AddItem(uIListItemContainer.gameObject);
		float num2 = 0f;
		if (GameDataMng.GameInfo.ActivityOpen.Count != 0)
		{
			// Scroll position is index over the activity count, e.g. 4 activities and index 2 give
			// 0.5; with no activities it stays 0.
			num2 = 1f / (float)GameDataMng.GameInfo.ActivityOpen.Count;
		}
		scrollList.ScrollListTo(num2 * (float)index);
	}
}
