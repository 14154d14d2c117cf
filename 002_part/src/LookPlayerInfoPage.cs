/*
 * Shows one player's profile from a server reply. Start builds the background and then the profile
 * texts, and lookPlayerInfoMsg must be set first because every build step reads it.
 * CreatMainCardInfo branches on whether the viewed UserID is the local user's ID. For the local
 * user it adds Energy and FightNum rows, which Update refreshes every frame from
 * GameDataMng.UserInfo, plus card group totals. For anyone else it offers a spar button (friends)
 * or an invite button (others), plus a message button.
 */
using UnityEngine;
using System;

/// <summary>
/// Reply wrapper. The page stores only the inner resultInfo.
/// </summary>
public class LookPlayerInfoMsg
{
	public resultInfo result;

	public class resultInfo
	{
		public int UserID;

		public string NickName;

		/// <summary>
		/// Shown as Level + 1 in the name line.
		/// </summary>
		public int Level;

		public int MainCardID;

		/// <summary>
		/// Any value of 0 or less is drawn as the fixed string "w" instead of a number.
		/// </summary>
		public int Rank;

		public int CardNum;

		public int CardNumMax;

		public int CardTrove;

		public int CardTroveMax;

		public int FriendNum;

		public int FriendNumMax;

		public int AreaNum;

		public int Intimacy;

		public int TreasureNum;

		public int ArenaWinNum;

		public int FightingWinNum;

		/// <summary>
		/// A value above 0 is shown as "VIP n" by Update.
		/// </summary>
		public int Vip;
	}
}

public class LookPlayerInfoPage : PageBase
{

	/// <summary>
	/// Must be assigned before Start. The build steps and Update read it with no null check.
	/// </summary>
	public LookPlayerInfoMsg.resultInfo lookPlayerInfoMsg;

	/// <summary>
	/// Created only when the viewed player is in the local friends list.
	/// </summary>
	private TexButton btnQieCuo;

	/// <summary>
	/// Created only for players who are not yourself and not your friend. InviteFunction and
	/// FriendInviteCallBack use it.
	/// </summary>
	private TexButton btnYaoQing;

	/// <summary>
	/// This and the JunLing, Energy and FightNum texts below exist only on your own profile. Update
	/// touches them only under the same UserID check.
	/// </summary>
	private SpriteText TiLiTimeText;

	private SpriteText JunLingTimeText;

	/// <summary>
	/// Layout constants. The bottom rows step down by Bittom_AVE_Height per row: row k sits at
	/// 28.63 - 10k, so row 4 is at -11.37.
	/// </summary>
	private float Bottom_Start_Left_x = -61f;

	private float Botton_Start_Right_x = -10f;

	private float Bottom_Start_y = 28.62894f;

	private float Main_Start_Left_x = -50f;

	private float Main_Start_y = 54.92632f;

	private float Bittom_AVE_Height = 10f;

	private float Bittom_z = -12f;

	private Vector3 scale = new Vector3(1.2f, 1.2f, 1f);

	private Goblin bg;

	public Action FriendDeleteCallBackUpdate;

	/// <summary>
	/// Format template with one {0} slot that receives the full-recovery time.
	/// </summary>
	private string TiLiTime = string.Empty;

	private string JunLingTime = string.Empty;

	private SpriteText stTiLiText;

	private SpriteText stJunLingText;

	public override int BG_Top_Y
	{
		get
		{
			return PageBase.MAIN_TOP;
		}
	}

	public override void Start()
	{
		base.Start();
		CreatBgs();
		CreatPlayerInfoItemText();
	}

	private void CreatBgs()
	{
		// Every later text and button is parented to this background, so CreatBgs must run before
		// CreatPlayerInfoItemText.
		bg = Goblin.Create(base.transform, "LookPlayerInfoPage/playerbg", new Vector3(0f, 15.64551f, -220f), gbd_LookPlayerInfoPage.playerbg_3);
		ComUICtrl.CreatText(bg.gameObject, new Vector3(0f, 78.08895f, -12f), "WanJiaXinXi", edStr.Inst.GetStr("COMMON_TIP_COLOR") + edStr.Inst.GetStr("PLAYERINFO_WANJIAXINXI"), Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0f).transform.localScale = new Vector3(1.3f, 1.3f, 1f);
		ComUICtrl.CreatBlackNoBottom(bg.gameObject, 0.2f);
	}

	private DJText vipText;

	/// <summary>
	/// 角色头像，名称等级，排名等
	/// </summary>
	private void CreatPlayerInfoItemText()
	{
		vipText = ComUICtrl.createVipMarker(bg.gameObject, new Vector3(43f, 50.61895f, -30f));
		// The card image path comes from CardAllInfo, indexed by the viewed player's MainCardID.
		Goblin.CreateSimple(bg.transform, new Vector3(42.78699f, -2.674181f, -2f), "CardMid/" + GameDataMng.GameInfo.CardAllInfo[lookPlayerInfoMsg.MainCardID].Image);
		Goblin.CreateSimple(bg.transform, new Vector3(39.31635f, 64.92371f, -1f), "ChallengeBattleUIInfo/txt_02");
		NumberSprite numSprite = ComUICtrl.CreateNumSprite(bg.gameObject, new Vector3(48.67405f, 64.84808f, Bittom_z), "ImageNum/LevelNum", 35, NumberSprite.Align.Left);
		numSprite.transform.localScale = Vector3.one * 0.6f;
		numSprite.SetNumber(lookPlayerInfoMsg.Rank > 0 ? lookPlayerInfoMsg.Rank.ToString() : "w");
		// Stored level is shown plus one, so Level 9 displays as 10.
		ComUICtrl.CreatText(bg.gameObject, new Vector3(-25.63385f, 65.27304f, Bittom_z - 7f), "NickName", lookPlayerInfoMsg.NickName + "   " + edStr.Inst.GetStr("DENG_JI") + " " + (lookPlayerInfoMsg.Level + 1), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0f).transform.localScale = scale;
		// Adds the self-only or other-player section before the shared bottom rows.
		CreatMainCardInfo();
		ComUICtrl.CreatText(bg.gameObject, new Vector3(Bottom_Start_Left_x, Bottom_Start_y, Bittom_z), "CardNum", edStr.Inst.GetStr("PLAYERINFO_LINGDISHU") + ":", Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0f).transform.localScale = scale;
		// This value comes from lookPlayerInfoMsg, so it belongs to the player being viewed.
		ComUICtrl.CreatText(bg.gameObject, new Vector3(Botton_Start_Right_x, Bottom_Start_y, -7f), "CardNumValue", lookPlayerInfoMsg.AreaNum.ToString(), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left, 100, 0f).transform.localScale = scale;
		ComUICtrl.CreatText(bg.gameObject, new Vector3(Bottom_Start_Left_x, Bottom_Start_y - Bittom_AVE_Height, Bittom_z), "CardNum", edStr.Inst.GetStr("PLAYERINFO_WUJIANGSHU") + ":", Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0f).transform.localScale = scale;
		ComUICtrl.CreatText(bg.gameObject, new Vector3(Botton_Start_Right_x, Bottom_Start_y - Bittom_AVE_Height, -7f), "CardNumValue", lookPlayerInfoMsg.CardNum + "/" + lookPlayerInfoMsg.CardNumMax, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left, 100, 0f).transform.localScale = scale;
		ComUICtrl.CreatText(bg.gameObject, new Vector3(Bottom_Start_Left_x, Bottom_Start_y - Bittom_AVE_Height * 2f, Bittom_z), "FriendNum", edStr.Inst.GetStr("PLAYERINFO_HAOYOUSHU") + ":", Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0f).transform.localScale = scale;
		ComUICtrl.CreatText(bg.gameObject, new Vector3(Botton_Start_Right_x, Bottom_Start_y - Bittom_AVE_Height * 2f, Bittom_z), "FriendNumValue", lookPlayerInfoMsg.FriendNum + "/" + lookPlayerInfoMsg.FriendNumMax, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left, 100, 0f).transform.localScale = scale;
		ComUICtrl.CreatText(bg.gameObject, new Vector3(Bottom_Start_Left_x, Bottom_Start_y - Bittom_AVE_Height * 3f, Bittom_z), "BattleWinNum", edStr.Inst.GetStr("PLAYERINFO_JINGJISHENGLI") + ":", Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0f).transform.localScale = scale;
		ComUICtrl.CreatText(bg.gameObject, new Vector3(Botton_Start_Right_x, Bottom_Start_y - Bittom_AVE_Height * 3f, Bittom_z), "BattleWinNumValue", lookPlayerInfoMsg.ArenaWinNum.ToString(), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left, 100, 0f).transform.localScale = scale;
		ComUICtrl.CreatText(bg.gameObject, new Vector3(Bottom_Start_Left_x, Bottom_Start_y - Bittom_AVE_Height * 4f, Bittom_z), "TaofaWinNum", edStr.Inst.GetStr("PLAYERINFO_TAOFASHENGLI") + ":", Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0f).transform.localScale = scale;
		ComUICtrl.CreatText(bg.gameObject, new Vector3(Botton_Start_Right_x, Bottom_Start_y - Bittom_AVE_Height * 4f, Bittom_z), "TaofaWinNumValue", lookPlayerInfoMsg.FightingWinNum.ToString(), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left, 100, 0f).transform.localScale = scale;
		// The close button destroys the GameObject through OnDestroySelf.
		ComUICtrl.CreateImageButton(bg.gameObject, new Vector3(58.53486f, 77.65887f, Bittom_z), "CommonBtnUI/x_big", new Action(OnDestroySelf), string.Empty, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
	}

	protected override void Update()
	{
		base.Update();
		// This branch runs only on your own profile, where the TiLi and JunLing texts were
		// created.
		if (lookPlayerInfoMsg.UserID == GameDataMng.UserInfo.ID)
		{
			// Remaining time = EnergyReply × (missing points − 1) × (1 − talent reduction) +
			// EnergyNextUpdateTimer. The next point uses its own timer, and each later point takes
			// a full reduced interval. Example: EnergyReply 300, EnergyMax 100, Energy 95,
			// reduction 0.1, timer 120 gives 300×4×0.9 + 120 = 1200.
			int energyNextUpdateTimer = (int)((float)GameDataMng.GameInfo.EnergyReply * (float)(GameDataMng.UserInfo.EnergyMax - GameDataMng.UserInfo.Energy - 1) * (1.0 - (double)GameInfoHelp.TalentReduceTiLiTime())) + GameDataMng.UserInfo.EnergyNextUpdateTimer;
			// When Energy equals EnergyMax, the count is -1 and the sum can go negative, so it is
			// clamped to 0.
			if (energyNextUpdateTimer <= 0)
			{
				energyNextUpdateTimer = 0;
			}
			// Rebuilt every frame with the same template that CreatMainCardInfo set.
			TiLiTime = edStr.Inst.GetStr("TI_LI") + ":\n{0}";
			// string.Format gets one string with no placeholders, so it returns the "current/max"
			// text unchanged.
			stTiLiText.Text = string.Format(GameDataMng.UserInfo.Energy + "/" + GameDataMng.UserInfo.EnergyMax);
			TiLiTimeText.Text = string.Format(TiLiTime, "(" + edStr.Inst.GetStr("QUAN_BU_HUI_FU_SHI_JIAN") + " " + ChangeTimeForm.SetTimeInfo(energyNextUpdateTimer) + ")");
			// Same scheme for FightNum. The reduction factor is applied before the count, but the
			// product is the same.
			int fightNumNextUpdateTimer = (int)((float)GameDataMng.GameInfo.FightNumReply * (1f - GameInfoHelp.TalentReduceJunLingTime()) * (float)(GameDataMng.UserInfo.FightNumMax - GameDataMng.UserInfo.FightNum - 1)) + GameDataMng.UserInfo.FightNumNextUpdateTimer;
			if (fightNumNextUpdateTimer <= 0)
			{
				fightNumNextUpdateTimer = 0;
			}
			// Replaces the template set in CreatMainCardInfo. It is then used as the format
			// string, so its content decides where the time text is placed.
			JunLingTime = ConstString.TaoFaLing;
			stJunLingText.Text = string.Format(GameDataMng.UserInfo.FightNum + "/" + GameDataMng.UserInfo.FightNumMax);
			JunLingTimeText.Text = string.Format(JunLingTime, "(" + edStr.Inst.GetStr("QUAN_BU_HUI_FU_SHI_JIAN") + " " + ChangeTimeForm.SetTimeInfo(fightNumNextUpdateTimer) + ")");
		}
		// For another player with Vip 0, neither branch runs and the marker keeps its initial
		// text.
		if (lookPlayerInfoMsg.Vip > 0)
		{
			vipText.Text = "VIP " + lookPlayerInfoMsg.Vip;
		}else if (lookPlayerInfoMsg.UserID == GameDataMng.UserInfo.ID)
		{
			vipText.Text = edStr.Inst.GetStr("KAI_QI") + " VIP";
		}
	}

	private void CreatMainCardInfo()
	{
		// Extra downward offset for the TiLi talent line.
		float num = 8f;
		if (lookPlayerInfoMsg.UserID == GameDataMng.UserInfo.ID)
		{
			ComUICtrl.CreateTexButton(bg.gameObject, new Vector3(42.7869f, -57.9406f, Bittom_z), delegate
			{
				PagesRoot.CreatePageAtRoot<RankBase>();
			}, edStr.Inst.GetStr("DENG_JI_PAI_HANG"), "CommonBtnUI/tex_button", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
			ComUICtrl.CreatText(bg.gameObject, new Vector3(Main_Start_Left_x, Main_Start_y, Bittom_z), "totalattack", edStr.Inst.GetStr("ZONG_GONG_JI") + ":", Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0f).transform.localScale = scale;
			ComUICtrl.CreatText(bg.gameObject, new Vector3(-10f, Main_Start_y, Bittom_z), "totaldefence", edStr.Inst.GetStr("ZONG_FANG_YU") + ":", Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0f).transform.localScale = scale;
			ComUICtrl.CreatText(bg.gameObject, new Vector3(Main_Start_Left_x, Main_Start_y - 8f, Bittom_z), "totalhp", edStr.Inst.GetStr("ZONG_SHENG_MING") + ":", Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0f).transform.localScale = scale;
			ComUICtrl.CreatText(bg.gameObject, new Vector3(-10f, Main_Start_y - 8f, Bittom_z), "totalsoul", edStr.Inst.GetStr("ZONG_WEI_WANG") + ":", Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0f).transform.localScale = scale;
			TiLiTime = edStr.Inst.GetStr("TI_LI") + ":\n{0}";
			stTiLiText = ComUICtrl.CreatText(bg.gameObject, new Vector3(Botton_Start_Right_x, -28f, Bittom_z), "tiliValue", string.Empty, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Upper_Right, SpriteText.Alignment_Type.Left, 100, 0f);
			stTiLiText.transform.localScale = scale;
			TiLiTimeText = ComUICtrl.CreatText(bg.gameObject, new Vector3(Bottom_Start_Left_x, -28f, Bittom_z), "tili", string.Empty, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 100, 0f);
			TiLiTimeText.transform.localScale = scale;
			// Shows the talent bonus as a percentage whenever it is not negative. For example,
			// 0.15 prints 15.
			if (GameInfoHelp.TalentReduceTiLiTime() >= 0f)
			{
				// y = 28.63 - 60 - 6.3 - 8 ≈ -45.67, placing the line under the TiLi rows.
				ComUICtrl.CreatText(bg.gameObject, new Vector3(Bottom_Start_Left_x, Bottom_Start_y - Bittom_AVE_Height * 6f - 6.3f - num, Bittom_z), "tiliqianmian", string.Format(edStr.Inst.GetStr("HUI_FU_SU_DU_ZEN_JIA"), GameInfoHelp.TalentReduceTiLiTime() * 100f), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0f).transform.localScale = scale;
			}
			JunLingTime = edStr.Inst.GetStr("JUN_LING") + ": \n{0}";
			stJunLingText = ComUICtrl.CreatText(bg.gameObject, new Vector3(Botton_Start_Right_x, -50f, Bittom_z), "JunLingValue", string.Empty, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Upper_Right, SpriteText.Alignment_Type.Left, 100, 0f);
			stJunLingText.transform.localScale = scale;
			JunLingTimeText = ComUICtrl.CreatText(bg.gameObject, new Vector3(Bottom_Start_Left_x, -50f, Bittom_z), "JunLing", string.Empty, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 100, 0f);
			JunLingTimeText.transform.localScale = scale;
			if (GameInfoHelp.TalentReduceJunLingTime() >= 0f)
			{
				ComUICtrl.CreatText(bg.gameObject, new Vector3(Bottom_Start_Left_x, -68.12518f, Bittom_z), "junlingqianmian", string.Format(edStr.Inst.GetStr("HUI_FU_SU_DU_ZEN_JIA"), GameInfoHelp.TalentReduceJunLingTime() * 100f), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0f).transform.localScale = scale;
			}
			// Card group totals are built only for your own profile.
			CreatTotalTextInfo();
		}
		else
		{
			int userID = lookPlayerInfoMsg.UserID;
			// friendsList may be null. In that case the player is treated as a non-friend and gets
			// the invite button.
			if (GameDataMng.UserInfo.friendsList != null && GameDataMng.UserInfo.friendsList.ContainsKey(userID))
			{
				createQieCuoButton(userID);
			}
			else
			{
				btnYaoQing = ComUICtrl.CreateTexButton(bg.gameObject, new Vector3(-42f, 50f, Bittom_z), delegate
				{
					InviteFunction();
				}, edStr.Inst.GetStr("INVITE_FRIEND"), "CommonBtnUI/tex_button", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
			}
			ComUICtrl.CreateTexButton(bg.gameObject, new Vector3(-2f, 50f, Bittom_z), delegate
			{
				LeaveMessageUI leaveMessageUI = MyPanelBase.CreatePanel<LeaveMessageUI>(bg.transform, new Vector3(0f, 0f, -50f));
				leaveMessageUI.SetOrgInfo_LiuYan(lookPlayerInfoMsg);
			}, edStr.Inst.GetStr("LEAVE_MESSAGE_TO"), "CommonBtnUI/tex_button", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
		}
	}

	private void createQieCuoButton(int userId)
	{
		// The caller has already checked that userId is a key in friendsList.
		FriendInfo friendInfo = GameDataMng.UserInfo.friendsList[userId];
		int intimacy = friendInfo.Intimacy;
		IntimacyType intimacyType = UserInfoUtils.getIntimacyType(intimacy);
		// Created with no callback. One of the two branches below always assigns it.
		btnQieCuo = ComUICtrl.CreateTexButton(bg.gameObject, new Vector3(-42f, 50f, Bittom_z), null, edStr.Inst.GetStr("QIE_CUO"), "CommonBtnUI/tex_button", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
		// Intimacy classed as stranger grays the button, and a tap only shows a tip.
		if (intimacyType == IntimacyType.stranger)
		{
			btnQieCuo.SetGray();
			btnQieCuo.Btn.ButtonCallBack = delegate
			{
				MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0), null).SetData(edStr.Inst.GetStr("BU_NENG_QIE_CUO"), 2.5f);
			};
		}
		else
		{
			btnQieCuo.Btn.ButtonCallBack = delegate
			{
				// On reply, the JSON is parsed into BattleInfo and opens a BattlePage marked as a
				// player spar.
				WebRequestHelper.Qiecuo(userId, delegate(LitJson.JsonData msg)
				{
					CreatePage<BattlePage>(false).init(GameDataMng.JsonToObject<BattleInfo>(msg), null, FightFromType.WanJiaQieCuo);
				});
			};
		}
	}

	private void InviteFunction()
	{
		// Disabled before the request is sent, so repeated taps cannot send repeated invites.
		btnYaoQing.controlIsEnabled = false;
		WebRequestHelper.InviteFriend(lookPlayerInfoMsg.UserID, FriendInviteCallBack);
	}

	private void FriendInviteCallBack(LitJson.JsonData msg)
	{
		// Matches the reply's result string against fixed values. Each one shows its own tip, and
		// most also keep the invite button disabled.
		if ((string)msg["result"] == "isInvite")
		{
			MyPanelBase.CreatePopTip<Tip>(new UnityEngine.Vector3(0, 50, 0), null).SetData(edStr.Inst.GetStr("YI_JING_YAO_QING_GUO"), 2.5f);
			btnYaoQing.controlIsEnabled = false;
		}
		else if ((string)msg["result"] == "myFriendsFull")
		{
			MyPanelBase.CreatePopTip<Tip>(new UnityEngine.Vector3(0, 50, 0), null).SetData(edStr.Inst.GetStr("WO_DE_HAO_YOU_MAN_LE"), 2.5f);
		}
		else if ((string)msg["result"] == "playerFriendsFull")
		{
			MyPanelBase.CreatePopTip<Tip>(new UnityEngine.Vector3(0, 50, 0), null).SetData(edStr.Inst.GetStr("DUI_FANG_HAO_YOU_MAN_LE"), 2.5f);
		}
		else if ((string)msg["result"] == "Succeed")
		{
			MyPanelBase.CreatePopTip<Tip>(new UnityEngine.Vector3(0, 50, 0), null).SetData(edStr.Inst.GetStr("YAO_QING_CHENG_GONG"), 2.5f);
			btnYaoQing.controlIsEnabled = false;
		}
		else if ((string)msg["result"] == "isFriend")
		{
			MyPanelBase.CreatePopTip<Tip>(new UnityEngine.Vector3(0, 50, 0), null).SetData(edStr.Inst.GetStr("YI_JING_SHI_HAO_YOU"), 2.5f);
			btnYaoQing.controlIsEnabled = false;
		}
		else if ((string)msg["result"] == "friendInviteFull")
		{
			MyPanelBase.CreatePopTip<Tip>(new UnityEngine.Vector3(0, 50, 0), null).SetData(edStr.Inst.GetStr("HAO_YOU_YAO_QING_SHANG_XIAN"), 2.5f);
			btnYaoQing.controlIsEnabled = false;
		}
		else if ((string)msg["result"] == "isMyself")
		{
			MyPanelBase.CreatePopTip<Tip>(new UnityEngine.Vector3(0, 50, 0), null).SetData(edStr.Inst.GetStr("YAO_QING_ZI_JI"), 2.5f);
			btnYaoQing.controlIsEnabled = false;
		}
		else
		{
			// Any unlisted result only raises a debug assert. No tip is shown.
			MyDebug.Assert(false, "Invite Msg Error!");
		}
	}

	private void CreatTotalTextInfo()
	{
		// Your card IDs, main cards first and then vice cards.
		System.Collections.Generic.List<int> list = new System.Collections.Generic.List<int>();
		list.AddRange(GameDataMng.UserInfo.mainCards);
		list.AddRange(GameDataMng.UserInfo.viceCards);
		// The same main-then-vice order, taken from MainMenuMeths. Both lists are passed together
		// to the card group text.
		System.Collections.Generic.List<int> list2 = new System.Collections.Generic.List<int>();
		list2.AddRange(MainMenuMeths.mainCards);
		list2.AddRange(MainMenuMeths.viceCards);
		cCardGroupListText cCardGroupListText = ComUICtrl.CreateComponent<cCardGroupListText>(bg.transform, new Vector3(0, 55.30334f, -20f));
		cCardGroupListText.SetPlayerInfo(list, list2);
		cCardGroupListText.CreatShowInfoBtn(new UnityEngine.Vector3(0, 0, -1));
	}

	private void OnDestroySelf()
	{
		// Destroys the page's GameObject directly through Unity.
		UnityEngine.GameObject.Destroy(base.gameObject);
	}
}
