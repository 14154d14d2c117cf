/*
 * Builds one recruitment-method entry in a list. SetMethodInfo picks the background and header
 * textures, the how-to tip callback, localized strings and current user values for the given
 * method type, then hands them to MethodInfo, which creates the sprites, buttons and value texts
 * on this object. Free, Common and CommonEquip get one red value text, kept in TimeValueText.
 * Reward and AdvancedEquip get two white texts for WuHun and YuanBao. Update then rewrites the
 * kept text each frame with the formatted CardPumpTimer, but only while the type is Free, so
 * SetMethodInfo must run first.
 */
using UnityEngine;

public class OneChouKaMethodItem : UIListItemContainer
{
	/// <summary>
	/// Set by SetMethodInfo; Update compares it to Free to decide whether to refresh the countdown.
	/// </summary>
	private ChouKaMethodType chouKaMethodType;
	/// <summary>
	/// Created only by the single-value layout; it stays null for Reward and AdvancedEquip, and
	/// Update's null check depends on that.
	/// </summary>
	private SpriteText TimeValueText;
	public OneChouKaMethodItem()
	{
	}

	/// <summary>
	/// Runs every frame, so a Free entry's countdown follows CardPumpTimer without any further
	/// calls.
	/// </summary>
	private void Update()
	{
		if (chouKaMethodType == ChouKaMethodType.Free && TimeValueText != null)
		{
			// The timer is cast to int before ChangeTimeForm formats it.
			string SetTimeInfo = ChangeTimeForm.SetTimeInfo((int)GameDataMng.UserInfo.CardPumpTimer);
			this.TimeValueText.Text = SetTimeInfo.ToString();
		}
	}

	/// <summary>
	/// Every case passes _oneAction through as the recruit button callback. A type outside the five
	/// cases creates no widgets and leaves TimeValueText null.
	/// </summary>
	public void SetMethodInfo(ChouKaMethodType _oneMethodType, System.Action _oneAction)
	{
		string name = string.Empty;
		string text = string.Empty;
		string tipsName = string.Empty;
		System.Action action = null;
		System.Action howToGetAction = null;
		string recuitInfo = string.Empty;
		string recuitInfoValue = string.Empty;
		string recuitInfo_ = string.Empty;
		string recuitInfoValue_ = string.Empty;
		// Stored before the switch so Update knows the type as soon as the widgets exist.
		this.chouKaMethodType = _oneMethodType;
		ChouKaMethodType chouKaMethodType = _oneMethodType;
		switch (chouKaMethodType)
		{
		case ChouKaMethodType.Free:
			name = "ZhaoMuUI/Free_BG";
			text = "ZhaoMuUI/Free";
			action = _oneAction;
			howToGetAction = HowToGet_Free;
			tipsName = edStr.Inst.GetStr("CHOUKA_METHOD_FREERECRUIT_TIP");
			recuitInfo = edStr.Inst.GetStr("CHOUKA_METHOD_FREE_CONDITION");
			// This first value is the raw timer number; for a Free entry, Update swaps in the
			// formatted form on the next frame.
			recuitInfoValue = GameDataMng.UserInfo.CardPumpTimer.ToString();
			this.MethodInfo(name, text, action, howToGetAction, tipsName, recuitInfo, recuitInfoValue, recuitInfo_, recuitInfoValue_, true);
			break;
		case ChouKaMethodType.Common:
			name = "ZhaoMuUI/Common_BG";
			text = "ZhaoMuUI/Common";
			action = _oneAction;
			howToGetAction = HowToGet_Common;
			tipsName = edStr.Inst.GetStr("CHOUKA_METHOD_FRIENDRECRUIT_TIP");
			recuitInfo = edStr.Inst.GetStr("CHOUKA_METHOD_INTIMACY_CONDITION");
			recuitInfoValue = GameDataMng.UserInfo.Intimacy.ToString();
			this.MethodInfo(name, text, action, howToGetAction, tipsName, recuitInfo, recuitInfoValue, recuitInfo_, recuitInfoValue_, true);
			break;
		case ChouKaMethodType.Reward:
			name = "ZhaoMuUI/Reward_BG";
			text = "ZhaoMuUI/Reward";
			action = _oneAction;
			howToGetAction = HowToGet_Reward;
			tipsName = edStr.Inst.GetStr("CHOUKA_METHOD_REWARDRECRUIT_TIP");
			recuitInfo = edStr.Inst.GetStr("CHOUKA_METHOD_WUHUN_CONDITION");
			recuitInfoValue = GameDataMng.UserInfo.WuHun.ToString();
			recuitInfo_ = edStr.Inst.GetStr("CHOUKA_METHOD_YUANBAO_CONDITION");
			recuitInfoValue_ = GameDataMng.UserInfo.YuanBao.ToString();
			// false selects the two-value layout, which shows WuHun and YuanBao side by side.
			this.MethodInfo(name, text, action, howToGetAction, tipsName, recuitInfo, recuitInfoValue, recuitInfo_, recuitInfoValue_, false);
			break;
		// Uses the Reward artwork but the intimacy how-to tip and the single red value text.
		case ChouKaMethodType.CommonEquip:
			name = "ZhaoMuUI/Reward_BG";
			text = "ZhaoMuUI/Reward";
			action = _oneAction;
			howToGetAction = HowToGet_Common;
			tipsName = edStr.Inst.GetStr("CHOUKA_METHOD_COMMONEQUIP_TIP");
			recuitInfo = edStr.Inst.GetStr("CHOUKA_METHOD_INTIMACY_CONDITION");
			recuitInfoValue = GameDataMng.UserInfo.Intimacy.ToString();
			this.MethodInfo(name, text, action, howToGetAction, tipsName, recuitInfo, recuitInfoValue, recuitInfo_, recuitInfoValue_, true);
			break;
		// Uses the same artwork, how-to tip and two-currency layout as Reward, with its own tip
		// key.
		case ChouKaMethodType.AdvancedEquip:
			name = "ZhaoMuUI/Reward_BG";
			text = "ZhaoMuUI/Reward";
			action = _oneAction;
			howToGetAction = HowToGet_Reward;
			tipsName = edStr.Inst.GetStr("CHOUKA_METHOD_ADVANCEDEQUIP_TIP");
			recuitInfo = edStr.Inst.GetStr("CHOUKA_METHOD_WUHUN_CONDITION");
			recuitInfoValue = GameDataMng.UserInfo.WuHun.ToString();
			recuitInfo_ = edStr.Inst.GetStr("CHOUKA_METHOD_YUANBAO_CONDITION");
			recuitInfoValue_ = GameDataMng.UserInfo.YuanBao.ToString();
			this.MethodInfo(name, text, action, howToGetAction, tipsName, recuitInfo, recuitInfoValue, recuitInfo_, recuitInfoValue_, false);
			break;
		}
	}

	/// <summary>
	/// All widgets are children of this game object. The background sits at z -3 and everything
	/// else at z -5.
	/// </summary>
	private void MethodInfo(string BG_Name, string Head_Name, System.Action BtnAction, System.Action HowToGetAction, string Tips_Name, string RecuitInfo, string RecuitInfoValue, string RecuitInfo_2, string RecuitInfoValue_2, bool b_Condition)
	{
		ComUICtrl.CreateAsyncTextureSprite_ScreenPos(base.gameObject, new Vector3(0f, 0f, -3f), BG_Name);
		ComUICtrl.CreateAsyncTextureSprite(base.gameObject, new Vector3(-45.5f, -3.5f, -5f), Head_Name);
		// The recruit button, labelled with the ZHAO_MU string, runs the caller's action.
		ComUICtrl.CreateImageButton(base.gameObject, new Vector3(45f, -15f, -5f), "CommonBtnUI/botton", BtnAction, edStr.Inst.GetStr("ZHAO_MU"), SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
		// The how-to button has no label; its callback opens one of the HowToGet tips.
		ComUICtrl.CreateImageButton(base.gameObject, new Vector3(50f, 19f, -5f), "ZhaoMuUI/HowToPlay", HowToGetAction, string.Empty, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
		if (b_Condition)
		{
			// Only this branch keeps a reference, so only single-value entries can be refreshed
			// later.
			this.TimeValueText = ComUICtrl.CreatText(base.gameObject, new Vector3(14f, -1.5f, -5f), "RecuitInfoValue", RecuitInfoValue, Color.red, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0f);
		}
		else
		{
			// The first currency value sits at x 2, and the second sits at x 48.
			ComUICtrl.CreatText(base.gameObject, new Vector3(2f, -1.5f, -5f), "RecuitInfoValue", RecuitInfoValue, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0f);
			ComUICtrl.CreatText(base.gameObject, new Vector3(48f, -1.5f, -5f), "RecuitInfoValue_2", RecuitInfoValue_2, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0f);
		}
	}

	/// <summary>
	/// Each HowToGet method shows a tip at y 50 with its own localized text, passing 2.5 as the
	/// second SetData argument.
	/// </summary>
	private void HowToGet_Free()
	{
		MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f), null).SetData(edStr.Inst.GetStr("HOWTOGET_FREE"), 2.5f);
	}

	private void HowToGet_Common()
	{
		MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f), null).SetData(edStr.Inst.GetStr("HOWTOGET_INTIMACY"), 2.5f);
	}

	private void HowToGet_Reward()
	{
		MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f), null).SetData(edStr.Inst.GetStr("HOWTOGET_WUHUN_AND_YUANBAO"), 2.5f);
	}
}
