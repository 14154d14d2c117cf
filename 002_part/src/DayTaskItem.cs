/*
 * A row in the daily-task scroll list, plus a simpler summary form set up through SetData.
 * SetItemData supplies the task id, its status and callbacks into the owning list. Start2 then
 * builds the widgets and UpdateTextAndBut picks the right button for the row's state from the task
 * table. Presses send web requests, and each success callback swaps the button's texture and
 * handler in place: accept, then execute with a quick-finish button, then reward. Give-up returns
 * the row to accept. Counters and accept status kept by the owner change only through the injected
 * delegates.
 */
using System;
using LitJson;
using UnityEngine;

public class DayTaskItem : UIListItemContainer
{
	/// <summary>
	/// Handler for the frame button that DoEnterBtn creates.
	/// </summary>
	private Action EnterBtnCallBack;

	/// <summary>
	/// Shown as "curProgress/allTasks"; equal values mark the entry complete in SetData.
	/// </summary>
	private int curProgress;

	private int allTasks;

	private string taskTypeText;

	private string textureName;

	protected AsyncTextureSprite bg;

	protected AsyncTextureSprite descPicture;

	/// <summary>
	/// Seven slots; UpdateTextAndBut fills the first Difficulty entries, so a Difficulty above 7
	/// would index past the array.
	/// </summary>
	protected AsyncTextureSprite[] stars = new AsyncTextureSprite[7];

	private SpriteText stNeirong;

	private SpriteText stReward;

	private SpriteText stNanDu;

	private SpriteText stStatus;

	private ImageButton ibAccept;

	private ImageButton asLinkPicture;

	private Action acAddTaskNum;

	private Action acSubTaskNum;

	private Action<int> acChangeTask;

	private Action acGiveUpWithAccept;

	private Action<int, int> acChangeTaskAcceptStatus;

	/// <summary>
	/// Returns the owner's accept check read by OnButtonAccept: -1 shows a tip, a positive value
	/// offers to change task, 0 sends the accept request.
	/// </summary>
	private Func<int> func;

	/// <summary>
	/// Compared in DoRewardCallBack with the scroll list's item count to decide whether the owner
	/// refreshes the list.
	/// </summary>
	private Func<int> func_1;

	/// <summary>
	/// Checked first in OnButtonAccept; a result of 0 blocks accepting with a tip.
	/// </summary>
	private Func<int> func_2;

	private Action acRefreshTaskList;

	private Action acAddFinishTaskNum;

	private Action acAddTaskCompletedNum;

	/// <summary>
	/// Key into GameDataMng.GameInfo.DailyTask, read on nearly every UI update and sent with each
	/// web request.
	/// </summary>
	public int iTaskID;

	private int iAcceptTaskNumLimit;

	/// <summary>
	/// isAccept 0 means not accepted; num is progress, compared against the task's Number to tell
	/// in-progress from finished.
	/// </summary>
	public cTaskItem tiStatue;

	private bool bIsAcceptEnable = true;

	/// <summary>
	/// Shifts the top row (difficulty label, stars, content text) down by 4 units.
	/// </summary>
	private float offsetY = -4f;

	/// <summary>
	/// Position of descPicture; huodong_z is also the depth of the quick-finish button.
	/// </summary>
	protected static float huodong_x = 15.79714f;

	protected static float huodong_y = -9.128365f;

	protected static float huodong_z = -5f;

	/// <summary>
	/// Summary form: 3/3 creates the enter button disabled plus a finish overlay, while 2/3 leaves
	/// the button enabled. textureName must be set before DoEnterBtn runs, because that method
	/// reads it.
	/// </summary>
	public void SetData(string taskTypeText, int curProgress, int allTasks, string textureName, Action EnterBtnCallBack)
	{
		this.taskTypeText = taskTypeText;
		this.curProgress = curProgress;
		this.allTasks = allTasks;
		this.textureName = textureName;
		this.EnterBtnCallBack = EnterBtnCallBack;
		if (curProgress == allTasks)
		{
			DoEnterBtn(false);
			ComUICtrl.CreateAsyncTextureSprite(base.gameObject, new Vector3(0f, 0f, -4f), "PhotoInfo/Finish");
		}
		else
		{
			DoEnterBtn(true);
		}
		CreatCurProgressText();
	}

	/// <summary>
	/// Start2 reads iTaskID and tiStatue through UpdateTextAndBut, so this must be called before
	/// it.
	/// </summary>
	public void SetItemData(int iTaskID, cTaskItem tiStatue, Action acAddTaskNum, Action acSubTaskNum, Func<int> func, Action acRefreshTaskList, Action<int> acChangeTask, Action<int, int> acChangeTaskAcceptStatus, Action acAddFinishTaskNum, Func<int> func_1, Action acAddTaskCompletedNum, Func<int> func_2, bool bIsAcceptEnable = true)
	{
		this.tiStatue = tiStatue;
		this.iTaskID = iTaskID;
		this.func = func;
		this.acAddTaskNum = acAddTaskNum;
		this.acSubTaskNum = acSubTaskNum;
		this.acRefreshTaskList = acRefreshTaskList;
		this.acChangeTask = acChangeTask;
		this.acChangeTaskAcceptStatus = acChangeTaskAcceptStatus;
		this.bIsAcceptEnable = bIsAcceptEnable;
		this.acAddFinishTaskNum = acAddFinishTaskNum;
		this.func_1 = func_1;
		this.acAddTaskCompletedNum = acAddTaskCompletedNum;
		this.func_2 = func_2;
	}

	/// <summary>
	/// Does nothing while the task is not accepted. Otherwise it shows the in-progress or finished
	/// texture, starting at 1.5x scale and easing to 1x over 0.5 s.
	/// </summary>
	public void SetPic()
	{
		if (tiStatue.isAccept != 0)
		{
			if (tiStatue.num < GameDataMng.GameInfo.DailyTask[iTaskID].Number)
			{
				descPicture.setDynamicTexture("HuoDong/jinxing");
				descPicture.setColor(new Color(1f, 1f, 1f, 1f));
				descPicture.transform.localScale = Vector3.one * 1.5f;
				iTween.ScaleTo(descPicture.gameObject, iTween.Hash("x", 1, "y", 1, "time", 0.5f, "EaseType", "easeOutExpo"));
			}
			else
			{
				descPicture.setDynamicTexture("HuoDong/wancheng");
				descPicture.setColor(new Color(1f, 1f, 1f, 1f));
				descPicture.transform.localScale = Vector3.one * 1.5f;
				iTween.ScaleTo(descPicture.gameObject, iTween.Hash("x", 1, "y", 1, "time", 0.5f, "EaseType", "easeOutExpo"));
			}
		}
	}

	protected void UpdateTextAndBut()
	{
		// Types 1–13 map to a localized label; any other type leaves stNanDu with the empty text
		// set in Start2.
		switch (GameDataMng.GameInfo.DailyTask[iTaskID].Type)
		{
		case 1:
			stNanDu.Text = edStr.Inst.GetStr("GUAN_KA");
			break;
		case 2:
			stNanDu.Text = edStr.Inst.GetStr("TAO_FA");
			break;
		case 3:
			stNanDu.Text = edStr.Inst.GetStr("HAO_YOU");
			break;
		case 4:
			stNanDu.Text = edStr.Inst.GetStr("ZHAO_MU");
			break;
		case 5:
			stNanDu.Text = edStr.Inst.GetStr("XUN_LIAN");
			break;
		case 6:
			stNanDu.Text = edStr.Inst.GetStr("JUE_XING");
			break;
		case 7:
			stNanDu.Text = edStr.Inst.GetStr("DAILY_TASK_HUI_FU");
			break;
		case 8:
			stNanDu.Text = edStr.Inst.GetStr("TIAOZHAN");
			break;
		case 9:
			stNanDu.Text = edStr.Inst.GetStr("MAINMENU_SHOP");
			break;
		case 10:
			stNanDu.Text = edStr.Inst.GetStr("JI_NENG");
			break;
		case 11:
			stNanDu.Text = edStr.Inst.GetStr("JING_JI_CHANG");
			break;
		case 12:
			stNanDu.Text = edStr.Inst.GetStr("JING_JIU");
			break;
		case 13:
			stNanDu.Text = edStr.Inst.GetStr("DAILY_TASK_ZHEN_XING");
			break;
		}
		// Difficulty 1–5 picks a colour; other values keep the white from Start2.
		switch (GameDataMng.GameInfo.DailyTask[iTaskID].Difficulty)
		{
		case 1:
			stNanDu.SetColor(Color.white);
			break;
		case 2:
			stNanDu.SetColor(new Color(0.45f, 1f, 0f));
			break;
		case 3:
			stNanDu.SetColor(new Color(0.3f, 0.75f, 1f));
			break;
		case 4:
			stNanDu.SetColor(new Color(0.72f, 0.4f, 1f));
			break;
		case 5:
			stNanDu.SetColor(new Color(1f, 0.68f, 0f));
			break;
		}
		for (int i = 0; i < GameDataMng.GameInfo.DailyTask[iTaskID].Difficulty; i++)
		{
			// Stars step 5.5 units from x = -4; difficulty 3 puts them at -4, 1.5 and 7.
			stars[i] = ComUICtrl.CreateAsyncTextureSprite(base.gameObject, new Vector3((float)Convert.ToDouble(-4) + 5.5f * (float)i, 12.5f + offsetY, -5f));
			stars[i].setDynamicTexture("CardGroupItem/Star");
		}
		stNeirong.Text = GameDataMng.GameInfo.DailyTask[iTaskID].Name;
		stStatus.Text = edStr.Inst.GetStr("ZHUANG_TAI") + tiStatue.num + edStr.Inst.GetStr("FU_HAO_1") + GameDataMng.GameInfo.DailyTask[iTaskID].Number;
		// The reward text stays empty when RewardID has no entry in BagReward.
		if (GameDataMng.GameInfo.BagReward.ContainsKey(GameDataMng.GameInfo.DailyTask[iTaskID].RewardID))
		{
			stReward.Text = GameDataMng.GameInfo.BagReward[GameDataMng.GameInfo.DailyTask[iTaskID].RewardID].GetStr();
		}
		// All three states put their button at (42, 0, -5). Only the in-progress state also adds
		// the quick-finish button.
		if (tiStatue.isAccept == 0)
		{
			ibAccept = ComUICtrl.CreateImageButton(base.gameObject, new Vector3(42f, 0f, -5f), "HuoDong/accept", OnButtonAccept, string.Empty);
		}
		else if (tiStatue.num < GameDataMng.GameInfo.DailyTask[iTaskID].Number)
		{
			ibAccept = ComUICtrl.CreateImageButton(base.gameObject, new Vector3(42f, 0f, -5f), "HuoDong/qurenwu", OnButtonExcute, string.Empty);
			asLinkPicture = ComUICtrl.CreateImageButton(base.gameObject, new Vector3(-14f, -6.5f, huodong_z), "HuoDong/kuaisuwancheng_1", OnButtonFinish, string.Empty);
		}
		else
		{
			ibAccept = ComUICtrl.CreateImageButton(base.gameObject, new Vector3(42f, 0f, -5f), "HuoDong/reward", OnButtonReward, string.Empty);
		}
	}

	public void ChangeTask()
	{
		// Hands this row's id to the owner; used as the confirm action of the change-task box in
		// OnButtonAccept.
		acChangeTask(iTaskID);
	}

	protected override void Awake()
	{
		base.Awake();
	}

	public override void Start2()
	{
		base.Start2();
		bg = ComUICtrl.CreateAsyncTextureSprite(base.gameObject, new Vector3(0f, 0f, -1f));
		bg.setDynamicTexture("HuoDong/item_bg");
		descPicture = ComUICtrl.CreateAsyncTextureSprite(base.gameObject, new Vector3(huodong_x, huodong_y, huodong_z));
		stNanDu = ComUICtrl.CreatText(base.gameObject, new Vector3(-52f, 12f + offsetY, -2f), "nandu", string.Empty, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Left);
		ComUICtrl.CreatText(base.gameObject, new Vector3(-17f, 12f + offsetY, -2f), "pinzhi", edStr.Inst.GetStr("PIN_ZHI"), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Left);
		stNeirong = ComUICtrl.CreatText(base.gameObject, new Vector3(-52f, 10f + offsetY, -2f), "NEI_RONG", edStr.Inst.GetStr("NEI_RONG"), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 85);
		SpriteText spriteText = ComUICtrl.CreatText(base.gameObject, new Vector3(-52f, -12f, -2f), "jiangli", edStr.Inst.GetStr("BAO_CHOU"), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Left);
		stReward = ComUICtrl.CreatText(base.gameObject, new Vector3(-40f, -12f, -2f), "jianglides", string.Empty, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Left);
		// Parented to the reward label with a lower-left anchor, half its height minus 1 above its
		// centre, so the status sits just above the reward line.
		stStatus = ComUICtrl.CreatText(spriteText.gameObject, new Vector3(0f, (float)spriteText.boundary.y / 2f - 1f, 0f), "zhuangtai", edStr.Inst.GetStr("ZHUANG_TAI"), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Lower_Left);
		// Runs after every widget above exists, because it writes into stNanDu, stNeirong,
		// stStatus and stReward.
		UpdateTextAndBut();
		updateCtrls();
	}

	/// <summary>
	/// Empty hook for subclasses, called last in Start2 once all widgets are built.
	/// </summary>
	public virtual void updateCtrls()
	{
	}

	protected void OnButtonAccept()
	{
		// func is always called, but the func_2 check below takes precedence over its result.
		int num = func();
		if (func_2() == 0)
		{
			MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f)).SetData(edStr.Inst.GetStr("DAILY_TASK_NUM_OVER"), 2.5f);
		}
		else if (num == -1)
		{
			MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f)).SetData(edStr.Inst.GetStr("MEI_RI_REN_WU_DESC_2"), 2.5f);
		}
		else if (num > 0)
		{
			PopWindowRoot.instance.MsgBox(edStr.Inst.GetStr("YES_OR_NO_CHANGE_DOING_TASK"), edStr.Inst.GetStr("DENGDAI_HUIFU"), null, edStr.Inst.GetStr("QUE_DING"), ChangeTask);
		}
		else
		{
			AcceptTaskRequest();
		}
	}

	public void AcceptTaskRequest()
	{
		// The response goes to DoAcceptCallBack.
		WebRequestHelper.AcceptDailyTaskRequest(iTaskID, DoAcceptCallBack);
	}

	/// <summary>
	/// Compares the player's YuanBao with the fixed quick-finish cost. If short, the confirm opens
	/// the recharge panel. Otherwise the cost is formatted into the message and the confirm goes on
	/// to OnButtonFinishRequest.
	/// </summary>
	protected void OnButtonFinish()
	{
		string msg = string.Empty;
		if (GameDataMng.UserInfo.YuanBao < GameDataMng.GameInfo.TaskDailyYuanbao)
		{
			msg = edStr.Inst.GetStr("YUAN_BAO_BU_ZU_GOU_MAI");
			PopWindowRoot.instance.MsgBox(msg, edStr.Inst.GetStr("DENGDAI_HUIFU"), null, edStr.Inst.GetStr("QUE_DING"), delegate
			{
				MainMenuMeths.CreateRechargePanel(false, PageFromType.FromMeiRiRenWu);
			});
		}
		else
		{
			msg = string.Format(edStr.Inst.GetStr("SHI_FOU_LI_JI_WAN_CHENG"), GameDataMng.GameInfo.TaskDailyYuanbao);
			PopWindowRoot.instance.MsgBox(msg, edStr.Inst.GetStr("DENGDAI_HUIFU"), null, edStr.Inst.GetStr("QUE_DING"), OnButtonFinishRequest);
		}
	}

	/// <summary>
	/// Opens the screen where the task can be done; types 5 and 6 lead to the same screen, and an
	/// unknown type trips the assert.
	/// </summary>
	private void OnButtonExcute()
	{
		switch (GameDataMng.GameInfo.DailyTask[iTaskID].Type)
		{
		case 1:
			MainMenuMeths.Inst.SetBtnMainNeiZheng();
			break;
		case 2:
			MainMenuMeths.Inst.CreateGongChengZhanPage();
			break;
		case 3:
			MainMenuMeths.Inst.SetBtnHaoYouPage();
			break;
		case 4:
			MainMenuMeths.Inst.SetBtnMainBazaar();
			break;
		case 5:
			MainMenuMeths.Inst.SetBtnMainQiangHua();
			break;
		case 6:
			MainMenuMeths.Inst.SetBtnMainQiangHua();
			break;
		case 7:
			MainMenuMeths.Inst.SetBtnDaoJu(0f);
			break;
		case 8:
			MainMenuMeths.Inst.SetBtnTiaozhan();
			break;
		case 9:
			MainMenuMeths.Inst.SetShop(0f);
			break;
		case 10:
			MainMenuMeths.Inst.SetBtnCardChuShou();
			break;
		case 11:
			MainMenuMeths.Inst.SetBtnChallengeBattle();
			break;
		case 12:
			PagesRoot.CreatePageAtRoot<JingJiuXiaoGuoPage>();
			break;
		case 13:
			MainMenuMeths.Inst.SetBtnCardGroup();
			break;
		default:
			MyDebug.Assert(false, "error");
			break;
		}
	}

	private void OnButtonFinishRequest()
	{
		// enabled works as a pending flag: the first press sends and disables, repeat presses send
		// nothing, and DoFinishCallBack enables it again only on failure.
		if (asLinkPicture.enabled)
		{
			WebRequestHelper.FinishedDailyTask(iTaskID, DoFinishCallBack);
		}
		asLinkPicture.enabled = false;
	}

	protected void OnButtonReward()
	{
		// Same pending guard as OnButtonFinishRequest; DoRewardCallBack enables it again only on
		// failure.
		if (ibAccept.enabled)
		{
			WebRequestHelper.GetReward(iTaskID, DoRewardCallBack);
		}
		ibAccept.enabled = false;
	}

	protected void OnButtonGiveUp()
	{
		PopWindowRoot.instance.MsgBox(edStr.Inst.GetStr("SHI_FOU_FANG_QI_REN_WU"), edStr.Inst.GetStr("DENGDAI_HUIFU"), null, edStr.Inst.GetStr("QUE_DING"), OnButtonGiveUpRequest);
	}

	private void OnButtonGiveUpRequest()
	{
		// Sends the task id as a string parameter; the reply goes to DoGiveUpCallBack.
		new WebRequest("DailyTask", "abandonTask", DoGiveUpCallBack, "params", iTaskID.ToString());
	}

	public void GiveUpRequestWithAction(Action acAccept)
	{
		OnButtonGiveUpRequest();
		// Nothing here clears this action, so once set it also runs on later successful give-ups
		// from this row.
		acGiveUpWithAccept = acAccept;
	}

	/// <summary>
	/// On any result other than "Succeed" nothing changes and the row keeps its accept button. On
	/// success the row moves to the in-progress state: execute handler, accept status 1,
	/// in-progress texture, and a quick-finish button.
	/// </summary>
	private void DoAcceptCallBack(JsonData msg)
	{
		if ((string)msg["result"] != "Succeed")
		{
			return;
		}
		acAddTaskNum();
		ibAccept.SetTextureDynamic("HuoDong/qurenwu");
		ibAccept.ButtonCallBack = OnButtonExcute;
		acChangeTaskAcceptStatus(iTaskID, 1);
		descPicture.setDynamicTexture("HuoDong/jinxing");
		descPicture.setColor(new Color(1f, 1f, 1f, 1f));
		descPicture.transform.localScale = Vector3.one * 1.5f;
		iTween.ScaleTo(descPicture.gameObject, iTween.Hash("x", 1, "y", 1, "time", 0.5f, "EaseType", "easeOutExpo"));
		asLinkPicture = ComUICtrl.CreateImageButton(base.gameObject, new Vector3(-14f, -6.5f, huodong_z), "HuoDong/kuaisuwancheng_1", OnButtonFinish, string.Empty);
	}

	/// <summary>
	/// On success the row jumps to finished, with status showing Number/Number, the reward handler,
	/// and a tip with the reward text. The quick-finish button is hidden by alpha 0 and left
	/// disabled with no handler. On failure it is enabled again so the player can retry.
	/// </summary>
	private void DoFinishCallBack(JsonData msg)
	{
		if ((string)msg["result"] == "Succeed")
		{
			acSubTaskNum();
			acSubTaskNum();
			ibAccept.SetTextureDynamic("HuoDong/reward");
			ibAccept.ButtonCallBack = OnButtonReward;
			stStatus.Text = edStr.Inst.GetStr("ZHUANG_TAI") + GameDataMng.GameInfo.DailyTask[iTaskID].Number + edStr.Inst.GetStr("FU_HAO_1") + GameDataMng.GameInfo.DailyTask[iTaskID].Number;
			descPicture.setDynamicTexture("HuoDong/wancheng");
			descPicture.setColor(new Color(1f, 1f, 1f, 1f));
			descPicture.transform.localScale = Vector3.one * 1.5f;
			iTween.ScaleTo(descPicture.gameObject, iTween.Hash("x", 1, "y", 1, "time", 0.5f, "EaseType", "easeOutExpo"));
			MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f)).SetData(stReward.Text);
			if (asLinkPicture != null)
			{
				asLinkPicture.setColor(new Color(1f, 1f, 1f, 0f));
				asLinkPicture.enabled = false;
				asLinkPicture.ButtonCallBack = null;
			}
		}
		else
		{
			asLinkPicture.enabled = true;
		}
	}

	/// <summary>
	/// On success it bumps three owner counters and resets the accept status to 0. The reward
	/// button is hidden by alpha 0 and stays disabled from OnButtonReward.
	/// </summary>
	private void DoRewardCallBack(JsonData msg)
	{
		if ((string)msg["result"] == "Succeed")
		{
			acAddTaskNum();
			acAddFinishTaskNum();
			acAddTaskCompletedNum();
			acChangeTaskAcceptStatus(iTaskID, 0);
			// A missing or non-string "hongBao" field throws here; the empty catch keeps the plain
			// reward text so the tip below still shows.
			try
			{
				SpriteText spriteText = stReward;
				spriteText.Text = spriteText.Text + " " + string.Format(edStr.Inst.GetStr("HONG_BAO_2"), (string)msg["hongBao"]);
			}
			catch
			{
			}
			MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f)).SetData(stReward.Text);
			// Only when func_1 equals the list's item count is the owner asked to rebuild the
			// list.
			if (func_1() == GetScrollList().Count)
			{
				UpdateList();
			}
			ibAccept.setColor(new Color(1f, 1f, 1f, 0f));
		}
		else
		{
			ibAccept.enabled = true;
		}
	}

	private void UpdateList()
	{
		acRefreshTaskList();
	}

	/// <summary>
	/// A failed give-up leaves the row unchanged. On success the row returns to the accept state,
	/// and descPicture and the quick-finish button are hidden by alpha 0.
	/// </summary>
	private void DoGiveUpCallBack(JsonData msg)
	{
		if ((string)msg["result"] == "Succeed")
		{
			acSubTaskNum();
			acChangeTaskAcceptStatus(iTaskID, 0);
			ibAccept.SetTextureDynamic("HuoDong/accept");
			ibAccept.ButtonCallBack = OnButtonAccept;
			descPicture.setColor(new Color(1f, 1f, 1f, 0f));
			if (acGiveUpWithAccept != null)
			{
				acGiveUpWithAccept();
			}
			if (asLinkPicture != null)
			{
				asLinkPicture.setColor(new Color(1f, 1f, 1f, 0f));
			}
		}
	}

	/// <summary>
	/// isALL false still builds the button but turns its control off, so presses do nothing. The
	/// icon is loaded from MainAnimation by textureName at quarter scale, and the button is moved
	/// to (0, 2.6, -0.5) after creation.
	/// </summary>
	private void DoEnterBtn(bool isALL)
	{
		ImageButton imageButton = ComUICtrl.CreateImageButton(base.gameObject, new Vector3(0f, 0f, -3f), "HuoDong/kuang", EnterBtnCallBack, string.Empty);
		ComUICtrl.CreateAsyncTextureSprite(imageButton.gameObject, new Vector3(0f, 2.5f, 1f), "MainAnimation/" + textureName).transform.localScale = Vector3.one * 0.25f;
		imageButton.transform.localPosition = new Vector3(0f, 2.6f, -0.5f);
		if (!isALL)
		{
			imageButton.controlIsEnabled = false;
		}
	}

	private void CreatCurProgressText()
	{
		ComUICtrl.CreatText(base.gameObject, new Vector3(0f, -9.8f, -2f), "ciRenWuText", taskTypeText, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
		// Yellow "curProgress/allTasks" text, e.g. "2/3", centred below the task type label.
		ComUICtrl.CreatText(base.gameObject, new Vector3(0f, -15.9f, -2f), "CurProgressText", curProgress + "/" + allTasks, Color.yellow, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
	}
}
