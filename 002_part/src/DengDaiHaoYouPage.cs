/*
 * Shows pending friend invitations in a scroll list, with one DengDaiHaoYouListObject per entry of
 * GameDataMng.UserInfo.friendsWaitingList. On Start the page requests the waiting list from the
 * server and builds the list in the callback. Each item accepts or refuses its invitation through
 * its own request, then calls back into the page. The page then refreshes the counters and
 * rebuilds the list from the current user data. Tapping an item's head loads that player's info
 * and opens it in a new page.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LitJson;

public class DengDaiHaoYouListObject : FriendItemBase
{
	private System.Action refleshPage;
	private FriendsInviteInfo friendInviteInfo;
	private TexButton btnJieShou;
	private TexButton btnJuJue;

	protected override string Title
	{
		get
		{
			return friendInviteInfo.NickName;
		}
	}
	protected override int DrawCardOrgId
	{
		get
		{
			return friendInviteInfo.MainCardID;
		}
	}
	protected override int Dengji
	{
		get
		{
			// Level is shown one higher than stored, so a Level of 0 displays as 1.
			return friendInviteInfo.Level + 1;
		}
	}
	protected override int BuDui
	{
		get
		{
			return friendInviteInfo.Soul;
		}
	}
	protected override int Vip
	{
		get
		{
			return friendInviteInfo.Vip;
		}
	}


	/// <summary>
	/// Can be called before or after the item starts; when m_started is already set, the controls
	/// are redrawn at once with the new data.
	/// </summary>
	public void SetItemData(FriendsInviteInfo friendInviteInfo, System.Action refleshPage)
	{
		this.friendInviteInfo = friendInviteInfo;
		this.refleshPage = refleshPage;
		if (m_started)
		{
			updateCtrls();
		}
	}

	protected override void Awake()
	{
		base.Awake();
		// Both buttons are made empty here and get their text and callbacks in updateCtrls, so
		// they exist before any invitation data arrives.
		btnJieShou = CreateLeftButton(string.Empty, null);
		btnJuJue = CreateRightButton(string.Empty, null);
	}

	public override void updateCtrls()
	{
		base.updateCtrls();
		btnJieShou.Text = edStr.Inst.GetStr("JIE_SHOU");
		btnJieShou.ButtonCallBack = accept;
		btnJuJue.Text = edStr.Inst.GetStr("JUE_JUE");
		btnJuJue.ButtonCallBack = refuse;
	}

	void accept()
	{
		WebRequestHelper.AcceptFriendApply(acceptCallback, friendInviteInfo.UserID);
	}

	/// <summary>
	/// Only the two full-list results count as failures and show their own tip without a refresh.
	/// Any other result is treated as success, shows the success tip and refreshes the page.
	/// </summary>
	void acceptCallback(JsonData msg)
	{
		if (((string)msg["result"]).Equals("myFriendsFull"))
		{
			MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(edStr.Inst.GetStr("WO_DE_HAO_YOU_YI_MAN"));
		}
		else if ((string)msg["result"] == "playerFriendsFull")
		{
			MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(edStr.Inst.GetStr("DUI_FANG_HAO_YOU_MAN_LE"));
		}
		else
		{
			MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(edStr.Inst.GetStr("JIE_SHOU_CHENG_GONG"));
			if (refleshPage != null)
				refleshPage();
		}
	}

	void refuse()
	{
		new WebRequest("userFriends", "friendAcceptOrRefuse", refuseCallback,
		    "friendID", friendInviteInfo.UserID.ToString(),
		    "JieShoutype", "Refuse");
	}

	/// <summary>
	/// The response is not inspected: the refusal tip and the page refresh happen for every reply.
	/// </summary>
	void refuseCallback(JsonData msg)
	{
		MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(edStr.Inst.GetStr("JUE_JUE_YAO_QING"));
		if (refleshPage != null)
			refleshPage();
	}

	protected override void OnButtonHeadCallback()
	{
		new WebRequest("userFriends", "getFriendsInfo", LookPlayerInfo, "Params", friendInviteInfo.UserID.ToString());
	}

	void LookPlayerInfo(JsonData msg)
	{
		LookPlayerInfoMsg lookInfoMsg = GameDataMng.JsonToObject<LookPlayerInfoMsg>(msg);

		LookPlayerInfoPage lookPlayerInfoPage = PagesRoot.CreatePage<LookPlayerInfoPage>(false);
		lookPlayerInfoPage.lookPlayerInfoMsg = lookInfoMsg.result;
	}
}

public class DengDaiHaoYouPage : HaoYouBasePage
{
	System.Action backAction;

	public void SetBackAction(System.Action backAction)
	{
		this.backAction = backAction;
	}

	public override void Start()
	{
		base.Start();
		createTitle(edStr.Inst.GetStr("DAI_CHU_LI"));
		ComUICtrl.CreatText(gameObject, new Vector3(-30, 74, -200), "TiShi", edStr.Inst.GetStr("DengDaiHaoYou_TiShi"), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100);
		// The back button calls backAction without a null check, so SetBackAction must be called
		// before the button can be pressed.
		ComUICtrl.CreateTexButton(gameObject, new Vector3(42, 74, -200), ()=>{backAction();}, edStr.Inst.GetStr("FAN_HUI"),"CommonBtnUI/tex_button", SpriteText.Anchor_Pos.Middle_Center,SpriteText.Alignment_Type.Center);

		scrollList = CreatScrolList(64.51218f, BG_Botton_Y / UIManager.ScreenPos2LocalPos, "list", 140, true, 0f);
		requestDengDaiList();
	}

	void requestDengDaiList()
	{
		new WebRequest("userFriends", "friendsWaitingList",
					   requestDengDaiListCallback,
						"getFriendsDynamicData" , string.Empty);
	}

	/// <summary>
	/// msg is not read; createList builds the items from GameDataMng.UserInfo.friendsWaitingList.
	/// </summary>
	void requestDengDaiListCallback(LitJson.JsonData msg)
	{
		createList();
	}

	void createList()
	{
		// Clearing first stops repeated refreshes from stacking duplicate items. A null or empty
		// waiting list shows the no-item tip instead of rows.
		scrollList.ClearList(true);

		if (GameDataMng.UserInfo.friendsWaitingList != null && GameDataMng.UserInfo.friendsWaitingList.Count > 0)
		{
			foreach (KeyValuePair<int, FriendsInviteInfo> item in GameDataMng.UserInfo.friendsWaitingList)
			{
				DengDaiHaoYouListObject obj = ComUICtrl.CreateComponent<DengDaiHaoYouListObject>(this.transform);
				obj.SetItemData(item.Value, refleshPage);
				scrollList.AddItem(obj);
			}
		}
		else
		{
			ComUICtrl.CreatListNoItemTip(edStr.Inst.GetStr("DENG_DAI_CHU_LI"), scrollList);
		}
	}

	/// <summary>
	/// Every item gets this as its after-action callback; it redraws from current data without a
	/// new server request.
	/// </summary>
	void refleshPage()
	{
		updateTexts();
		createList();
	}
}
