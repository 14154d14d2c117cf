/*
 * Draws the top status panel and computes a formation power score. The panel shows nickname,
 * currency, level, experience, energy and fight counters, with their bars and regeneration
 * countdowns. Start registers the instance in Inst, builds the widgets, applies the stored show
 * level and creates the textBase helper that the score relies on. Update calls GetServerData every
 * frame. The countdowns refresh each time, a change reported by CheckValueChanged triggers a full
 * redraw with rebuilt bars, and otherwise only the energy and fight bars are redrawn when their
 * values move. SetShowLevel hides either the whole panel or just its main group, depending on the
 * requested top edge.
 */
using UnityEngine;
using System.Collections.Generic;

public class cMainPlayerInfo : UIPanel
{
	/// <summary>
	/// Last formation power score from CalculateZhanDouli, updated on each full refresh.
	/// </summary>
	public int zhanLi = 0;
	public static cMainPlayerInfo Inst = null;
	ImageProgressBar ExpProgress;
	GameObject m_mainGO;

	/// <summary>
	/// Requested top edge, recorded even before Start so that Start can apply it with bForce.
	/// </summary>
	int m_curTopY;

	cCardGroupListTextBase textBase;

	public override void Start()
	{
		base.Start();
		Inst = this;
		CreatTextInfo();
		SetShowLevel(m_curTopY, true);

		textBase = ComUICtrl.CreateComponent<cCardGroupListTextBase>(transform, Vector3.zero);
	}
	SpriteText nickName;	//name
	SpriteText yuanBaoText;
	SpriteText yinLiangText;

	DJText expText ;
	DJText levelText;
	DJText tiLiText;
	DJText taofaLingText;

	DJText vipText;

	Goblin	expBar;
	Goblin	tiLiBar;
	Goblin	taofaLingBar;

	SpriteText TiLi_timeText;
	SpriteText JunLing_timeText;

	int lastTiLi;
	int lastTaoFaLing;
	int userinfo_change;
	ImageButton bgBtn;

	/// <summary>
	/// Returns early when the value is unchanged, unless forced. Before Start it only records topy.
	/// Example: 500 hides the panel, 450 shows the panel but hides the main group, and 300 shows
	/// both.
	/// </summary>
	public void SetShowLevel(int topy,bool bForce = false)
	{
		if (m_curTopY == topy  && !bForce)
		{
			return;
		}
		m_curTopY = topy;
		
		if (!m_started)
			return;
		
		
		if (topy >= 480)
		{
			if (gameObject.activeSelf)
				gameObject.SetActive(false);
		}else if(topy >= 445)
		{
			if (!gameObject.activeSelf)
				gameObject.SetActive(true);
		
			if (m_mainGO.activeSelf)
				m_mainGO.SetActive(false);
		}else{
			if (!gameObject.activeSelf)
				gameObject.SetActive(true);
		
			if (!m_mainGO.activeSelf)
				m_mainGO.SetActive(true);
		}
	}

	/// <summary>
	/// Clears the static handle so later lookups through Inst do not reach a destroyed panel.
	/// </summary>
	void OnDestroy() {
		Inst = null;
	}

	void Update()
	{
		GetServerData();
	}

	void CreatTextInfo()
	{
		// Parent of every widget that SetShowLevel hides when topy is between 445 and 479.
		m_mainGO = new GameObject ("maininfo");
		m_mainGO.transform.parent = gameObject.transform;
		m_mainGO.transform.localPosition = new Vector3(0,0,-200);
		
		bgBtn = ComUICtrl.CreateImageButton(m_mainGO, new Vector3(0,86.81862f,1),"CommonBg/topBg", ()=>MainMenuMeths.Inst.SetBtnZiLiao(), string.Empty, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
		bgBtn.UseDefaultEffect = false;

		float y1 = 4.017639f;
		float y2 = -3.73291f;
		float z = -1;
		nickName = ComUICtrl.CreatText(bgBtn.gameObject, new Vector3(-38.31454f,4.401321f,z),"NickName",GameDataMng.UserInfo.NickName,Color.white,FontSize.BIG,SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100);
		yuanBaoText = ComUICtrl.CreatText(bgBtn.gameObject,new Vector3(19.26919f,y1,z),"YuanBao","",Color.white,FontSize.MID,SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100);
		yinLiangText = ComUICtrl.CreatText(bgBtn.gameObject,new Vector3(48.5f,y1,z),"JinQian","",Color.white,FontSize.MID,SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100);
		levelText = ComUICtrl.CreateTextDJ(bgBtn.gameObject, new Vector3(-58.82745f,-4.910912f,z),"DengJi","",Color.white,FontSize.BIG,SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100);
		levelText.LocalScale = new Vector3(1.25f,1.25f,1);
		
		expText= ComUICtrl.CreateTextDJ(bgBtn.gameObject, new Vector3(-35.88427f,y2,z),"ExpValue","",Color.white,FontSize.MID,SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100);
		tiLiText = ComUICtrl.CreateTextDJ(bgBtn.gameObject, new Vector3(7.883804f,-4.127045f,z),"TiLi","",Color.white,FontSize.MID,SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100);
		Goblin.CreateSimple(bgBtn.transform, new Vector3(-7.908696f,-5.313942f,z),"MainPageInfo/top_ico_ti", null, GBE_Anchor.Middle);
		taofaLingText = ComUICtrl.CreateTextDJ(bgBtn.gameObject, new Vector3(48.76742f,y2,z),"taofaling","",Color.white,FontSize.MID,SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100);
		Goblin.CreateSimple(bgBtn.transform, new Vector3(32.30782f,-5.832512f,z),"MainPageInfo/top_ico_ling", null, GBE_Anchor.Middle);

		createBar(bgBtn, z);

		vipText = ComUICtrl.createVipMarker(bgBtn.gameObject, new Vector3(-51.75206f,4.1036f,-1));
		// Syncs userinfo_change with the data, then steps it back by one so it no longer matches.
		// This lets the first GetServerData call take the full-refresh path and fill the
		// still-empty texts.
		GameDataMng.UserInfo.CheckValueChanged(ref userinfo_change);
		userinfo_change--;

		TiLi_timeText = ComUICtrl.CreatText(m_mainGO, new Vector3(17.82197f,82.41754f,z), "TiLi_time", string.Empty, Color.gray, FontSize.MID, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 130);
		TiLi_timeText.transform.localScale = new Vector3(0.8f,0.8f,1);
		
		JunLing_timeText = ComUICtrl.CreatText(m_mainGO, new Vector3(55.6106f,83.07886f,z), "JunLing_time", GameDataMng.UserInfo.AttackNumNextUpdateTimer < 0 ? string.Empty : ChangeTimeForm.SetTimeInfo(GameDataMng.UserInfo.AttackNumNextUpdateTimer), Color.gray, FontSize.MID, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 30);
		JunLing_timeText.transform.localScale = new Vector3(0.8f,0.8f,1);
	}

	/// <summary>
	/// Each bar creator destroys the previous sprite first, so the repeated rebuilds from
	/// GetServerData replace the bar rather than stack copies.
	/// </summary>
	void createBar(ImageButton bgBtn, float z)
	{
		if (expBar != null)
			Destroy(expBar.gameObject);
		expBar = Goblin.CreateSimple(bgBtn.transform,new Vector3(-36.52782f,-8.2f,z),"MainPageInfo/bar_blue", null, GBE_Anchor.Middle);
		CreateTiLiBar(bgBtn, z);
		CreateTaoFaLingBar(bgBtn, z);
	}

	void CreateTiLiBar(ImageButton bgBtn, float z)
	{
		if (tiLiBar != null)
			Destroy(tiLiBar.gameObject);
		tiLiBar = Goblin.CreateSimple(bgBtn.transform,new Vector3(8.936685f,-8.2f,z),"MainPageInfo/bar_yellow", null, GBE_Anchor.Middle);
	}

	void CreateTaoFaLingBar(ImageButton bgBtn, float z)
	{
		float yy = -8.114426f;
		if (taofaLingBar != null)
			Destroy(taofaLingBar.gameObject);
		taofaLingBar = Goblin.CreateSimple(bgBtn.transform,new Vector3(49.39182f,yy,z),"MainPageInfo/bar_red", null, GBE_Anchor.Middle);
	}

	public void GetServerData()
	{
		if (GameDataMng.UserInfo == null)
			return;

		if (GameDataMng.UserInfo.EnergyNextUpdateTimer > 0)
		{
			TiLi_timeText.Text = ChangeTimeForm.SetTimeInfo(GameDataMng.UserInfo.EnergyNextUpdateTimer);
		}else{
			TiLi_timeText.Text = string.Empty;
		}

		if (GameDataMng.UserInfo.FightNumNextUpdateTimer > 0)
		{
			JunLing_timeText.Text = ChangeTimeForm.SetTimeInfo(GameDataMng.UserInfo.FightNumNextUpdateTimer);
		}else{
			JunLing_timeText.Text = string.Empty;
		}

		// Full refresh: texts, all three bars rebuilt, power score and VIP label.
		if (GameDataMng.UserInfo.CheckValueChanged(ref userinfo_change))
		{
			nickName.Text = GameDataMng.UserInfo.NickName;
			yinLiangText.Text = GameDataMng.UserInfo.Gold.ToString();
			yuanBaoText.Text = GameDataMng.UserInfo.YuanBao.ToString();
			// Level is shown one-based, and the experience cap is read from the table entry at
			// Level + 1.
			levelText.Text = (GameDataMng.UserInfo.Level + 1).ToString();

			createBar(bgBtn, -1);

			int exp = GameDataMng.UserInfo.Exp;
			int expMax = GameDataMng.GameInfo.UserLevelExpMax[GameDataMng.UserInfo.Level + 1].ExpMax;
			// The fill ratio scales the bar's UV width against a full width of 177; e.g. 50 of 200
			// exp gives 0.25 and a width of 44.25.
			float s = exp / (float)expMax;
			expText.Text = exp + "/" + expMax;
			var oldRect = expBar.M_GBInfo.Cells[0].UVRect;
			expBar.SetCellUVRect(new Rect(0, 0, (s) * 177, 15), 0, true);

			tiLiText.Text = GameDataMng.UserInfo.Energy + "/" + GameDataMng.UserInfo.EnergyMax;
			var tiLiOldRect = tiLiBar.M_GBInfo.Cells[0].UVRect;
			// The energy bar's full width is 125, so 30 of 60 energy gives 62.5; the fight bar
			// below uses 127.
			tiLiBar.SetCellUVRect(new Rect(0, 0, (GameDataMng.UserInfo.Energy / (float)GameDataMng.UserInfo.EnergyMax) * 125, 15), 0, true);

			taofaLingText.Text = GameDataMng.UserInfo.FightNum + "/" + GameDataMng.UserInfo.FightNumMax;
			var taofaLingOldRect = taofaLingBar.M_GBInfo.Cells[0].UVRect;
			taofaLingBar.SetCellUVRect(new Rect(0, 0, (GameDataMng.UserInfo.FightNum / (float)GameDataMng.UserInfo.FightNumMax) * 127, 15), 0, true);

			zhanLi = CalculateZhanDouli();

			if(GameDataMng.UserInfo.Vip>0)
			{
				vipText.Text = "VIP " + GameDataMng.UserInfo.Vip;
			}else{
				vipText.Text = edStr.Inst.GetStr("KAI_QI") + " VIP";
			}

			lastTiLi = GameDataMng.UserInfo.Energy;
			lastTaoFaLing = GameDataMng.UserInfo.TaofaHuifu;
		}else{
			// Without a reported change, energy and fight counters are still compared with the
			// last drawn values, so their bars follow regeneration.
			if(lastTiLi != GameDataMng.UserInfo.Energy)
			{
				tiLiText.Text = GameDataMng.UserInfo.Energy + "/" + GameDataMng.UserInfo.EnergyMax;
				CreateTiLiBar(bgBtn, -1);
				var tiLiOldRect = tiLiBar.M_GBInfo.Cells[0].UVRect;
				tiLiBar.SetCellUVRect(new Rect(0, 0, (GameDataMng.UserInfo.Energy / (float)GameDataMng.UserInfo.EnergyMax) * 125, 15), 0, true);
				lastTiLi = GameDataMng.UserInfo.Energy;
			}

			if(lastTaoFaLing != GameDataMng.UserInfo.FightNum)
			{
				taofaLingText.Text = GameDataMng.UserInfo.FightNum + "/" + GameDataMng.UserInfo.FightNumMax;
				CreateTaoFaLingBar(bgBtn, -1);
				var taofaLingOldRect = taofaLingBar.M_GBInfo.Cells[0].UVRect;
				taofaLingBar.SetCellUVRect(new Rect(0, 0, (GameDataMng.UserInfo.FightNum / (float)GameDataMng.UserInfo.FightNumMax) * 127, 15), 0, true);
				lastTaoFaLing = GameDataMng.UserInfo.FightNum;
			}
		}
	}

	/// <summary>
	/// Power score is the per-arm-type contributions from ConfirmArms plus a term over attack,
	/// defence and HP scaled by card skill levels, truncated to int. Empty slots are skipped, so
	/// carsList holds only real card IDs.
	/// </summary>
	int CalculateZhanDouli()
	{
		float sum = 0;
		float skillSum = 0;

        List<int> cardIDs = new List<int>();
        cardIDs.AddRange(MainMenuMeths.mainCards);
        cardIDs.AddRange(MainMenuMeths.viceCards);
		List<int> carsList = new List<int>();

		foreach(var i in cardIDs)
		{
			if (i == OneCardInfo.NoCardID)
				continue;

			OneCardInfo c = GameDataMng.UserInfo.cards[i];
			OneSkillInfo skill = null;
			// Each card whose skill is in the table adds its level plus one. Skills at levels 0
			// and 2 give a skillSum of 4, which becomes a multiplier of 1.04 below.
			if (GameDataMng.GameInfo.CardSkill.TryGetValue (c.Skill, out skill))
			{
				skillSum += skill.Level+1;
			}
			carsList.Add (i);
		}

		sum += ConfirmArms (carsList,CardArmType.BU);
		sum += ConfirmArms (carsList,CardArmType.CESHI);
		sum += ConfirmArms (carsList,CardArmType.GONG);

		float boOfArms = 0;
		// For each attribute, the formation sum from textBase is divided by the summed base totals
		// from GetMaxPureAttr, then multiplied by textBase's original-attribute sum; the HP sum is
		// halved first. Each textBase sum is followed by ReSetBingFaXiaoGuo, so keep that pairing
		// when adding terms.
		boOfArms += (textBase.getAttrSum (carsList,"AttackAndAdd") * 1f / GetMaxPureAttr (carsList,"AttackAndAdd") * textBase.getOrgAttrSum (carsList,"AttackAndAdd"));
		textBase.ReSetBingFaXiaoGuo();
		boOfArms += (textBase.getAttrSum (carsList,"DefenceAndAdd") * 1f / GetMaxPureAttr (carsList,"DefenceAndAdd") * textBase.getOrgAttrSum (carsList,"DefenceAndAdd"));
		textBase.ReSetBingFaXiaoGuo();
		boOfArms += (textBase.getAttrSum (carsList,"HPAndAdd") / 2 * 1f / GetMaxPureAttr (carsList,"HPAndAdd") * textBase.getOrgAttrSum (carsList,"HPAndAdd"));
		textBase.ReSetBingFaXiaoGuo();
		// Average of the three attribute terms, raised by skillSum percent.
		sum += boOfArms *  (1 + skillSum / 100f) / 3;

		return  (int)sum;
	}

	/// <summary>
	/// Contribution of the cards of one arm type: their attribute sum scaled by two talent values,
	/// each 0 when the talent entry is missing. BU uses defence, while GONG and CESHI use attack.
	/// When no card matches, the result is 0.
	/// </summary>
	private float ConfirmArms (List<int> list,CardArmType bingZhong)
	{
		float resultBase = 0;
		List<int> subList = new List<int>();
		foreach(var i in list)
		{
			OneCardInfo one = GameDataMng.UserInfo.cards[i];
			if (GameDataMng.GameInfo.CardArm [one.ArmsID].AID == bingZhong)
				subList.Add (i);
		}
		if (subList.Count > 0)
		{
			string attrName = string.Empty;
			int bingZhongLev = 0,changYong = 0;
			switch (bingZhong) {
			case CardArmType.BU:
				attrName = "DefenceAndAdd";
				GameDataMng.UserInfo.Talents.TryGetValue (4,out bingZhongLev);
				GameDataMng.UserInfo.Talents.TryGetValue (7,out changYong);
				break;
			case CardArmType.GONG:
				attrName = "AttackAndAdd";
				GameDataMng.UserInfo.Talents.TryGetValue (5,out bingZhongLev);
				GameDataMng.UserInfo.Talents.TryGetValue (8,out changYong);
				break;
			case CardArmType.CESHI:
				attrName = "AttackAndAdd";
				GameDataMng.UserInfo.Talents.TryGetValue (6,out bingZhongLev);
				GameDataMng.UserInfo.Talents.TryGetValue (9,out changYong);
				break;
			default:
				MyDebug.LogError ("Cuo wu de bingZhong");
				break;
			}
			resultBase = textBase.getAttrSum (subList,attrName);
			textBase.ReSetBingFaXiaoGuo();
			// With three or more cards, the sum is averaged down to three cards' worth: 4 cards,
			// sum 2000, bingZhongLev 10 and changYong 20 give 2000*3/4*30/100 = 450. With fewer
			// cards, changYong is scaled up by 3/count: 2 cards with sum 1000 give
			// 1000*(10+1.5*20)/100 = 400.
			if (subList.Count >= 3)
			{
				resultBase = resultBase * 3f / subList.Count * (changYong + bingZhongLev) / 100;
			}else{
				resultBase = resultBase * (bingZhongLev + 3f / subList.Count * changYong) / 100;
			}
		}
		return resultBase;
	}
	
	/// <summary>
	/// Sums the OrgAttr totals of the named attribute over the cards, skipping ID 0; an
	/// unrecognised name yields 0. The result serves as the divisor in CalculateZhanDouli.
	/// </summary>
	private int GetMaxPureAttr (List<int> cards, string attrName)
	{
		int re = 0;
		cards.ForEach(delegate(int id)
		{
			if(id != 0)
			{
				OneCardInfo mainInfo = GameDataMng.UserInfo.cards[id];
				if(attrName == "AttackAndAdd")
				{
					re += mainInfo.OrgAttr.AttackAll;
				}
				else if(attrName == "DefenceAndAdd")
				{
					re += mainInfo.OrgAttr.DefenceAll;
				}
				else if(attrName == "HPAndAdd")
				{
					re += mainInfo.OrgAttr.HPAll;
				}
			}
		});
		return re;
	}
}
