/*
 * Shows the result of strengthening a card. It builds a panel of stat rows and animates the card's
 * experience bar from its old to its new experience. Callers must call init before Start, because
 * Start uses the card id and the result message that init stores. PageStart builds the widgets,
 * SetCardInfo stores a closure, and calling that closure runs Init. Init fills in the texts and
 * sets b_StrengthenConfirm, which lets Update advance the bar each frame until it reaches the new
 * experience. Tapping the transparent full-page button clears the flag and returns to the
 * strengthen menu.
 */
using UnityEngine;
using System;

public class StrengthenResultMeths : PageBase
{
	/////////////////////////变量区域//////////////////////////////////////
	int StrengthenMainCard;
	/// <summary>
	/// Holds mainCardExp_old and mainCardExp_new. Every level calculation treats 100 experience as
	/// one level.
	/// </summary>
	StrengthenResultMsg strengthenResult;
	/// <summary>
	/// Set by SetCardInfo and called once at the end of PageStart, after every text widget it
	/// writes to exists.
	/// </summary>
	Action initAction;
	ImageProgressBar progressBar_LV;
	SpriteText levelValue;
	SpriteText expCurValue;
	SpriteText attackOldValue;
	SpriteText attackNewValue;
	SpriteText defenseOldeValue;
	SpriteText defenseNewValue;
	SpriteText lifeOldValue;
	SpriteText lifeNewValue;
	SpriteText skillLvOldValue;
	SpriteText skillLvNewValue;
	/// <summary>
	/// Experience per level. Init resets it to 100, and LevelChange divides by it.
	/// </summary>
	float CurLvEXPValue = 100;
	float gainExpValue;
	/// <summary>
	/// While false, Update does nothing after base.Update. Init sets it, and the background button
	/// clears it.
	/// </summary>
	bool b_StrengthenConfirm = false;
	/// <summary>
	/// Experience shown by the animated bar. It moves from mainCardExp_old up to mainCardExp_new.
	/// </summary>
	float CurrentExp = 0;
	ImageButton Btn_BG;
	GameObject UPObj;
	/// <summary>
	/// Level at the old experience. Update sets it to FinalLv once the level-up effect has played,
	/// so the effect fires only once.
	/// </summary>
	int OrignalLv;
	int FinalLv;
	public int AttkOld;
	public int HpOld;
	public int DefOld;
	public int SkillLvOld;
	/// <summary>
	/// Zero means no cap is known yet. Update skips the max-level display until Init copies
	/// cardInfo.MaxLevel here.
	/// </summary>
	int iMaxLevel = 0;//选择的卡片最大等级

	/// <summary>
	/// Bounds on the experience added per frame. The bar therefore moves 3 to 4 points per frame
	/// whatever the size of the gain.
	/// </summary>
	float increaseMax = 4;
	float increaseMin = 3;
	float expIncrease;
	GameObject cardInfoObj;
	Goblin mCardTex;
	/////////////////////////变量区域//////////////////////////////////////

	public override int BG_Top_Y { get { return MAIN_TOP; } }

	public void init(int mainCardID,  // 主卡ID
		StrengthenResultMsg strengthenResult, int att, int def, int hp, int skillLv)
	{
		this.StrengthenMainCard = mainCardID;
		this.strengthenResult = strengthenResult;

		AttkOld = att;
		DefOld = def;
		HpOld = hp;
		SkillLvOld = skillLv;
		CurrentExp = 0;
		// Hundredth of the gain, clamped below. For example, 150 to 420 gives 2.7, which is raised
		// to 3, and 100 to 1000 gives 9, which is capped at 4.
		expIncrease = (strengthenResult.mainCardExp_new - strengthenResult.mainCardExp_old) / 100f;
		MyDebug.Log("expIncrease : " + expIncrease);
		expIncrease = Mathf.Clamp(expIncrease, increaseMin, increaseMax);
	}

	public override void Start()
	{
		SEManager.playSE("Audios/xunlian");

		iMaxLevel = 0;//初始化

		PageStart();

		// Runs the card-upgrade guide step. Its callback doBlink chains the next guide step.
		NewGuidePage.checkGuide(this, NewGuidePage.GuideType.QiangHua_WujiangUpdate, null, doBlink);
	}

	void doBlink()
	{
		// Second guide step. Its action highlights the main-page button.
		NewGuidePage.checkGuide(this, NewGuidePage.GuideType.QiangHua_FanHuiZhuYe, null
			, MainMenuMeths.Inst.SetBtnMainZhuYe);
	}

	void PageStart()
	{
		// Runs the PageBase start here rather than in Start, so the base setup comes before the
		// widgets are created.
		base.Start();
		////////////////////////////////
		cardInfoObj = ComUICtrl.CreateObj(gameObject, new Vector3(0, 7.2576382f, 0), "CardInfoObj");
		cardInfoObj.transform.localScale = new Vector3(0.9209388f, 0.9209388f, 1);

		Goblin.Create(transform, "GainCardInfo/Title_GainCard", new Vector3(0, 90f, -5f), gbd_GainCardInfo.Title_GainCard);

		SpriteText sp = ComUICtrl.CreatText(gameObject, new Vector3(0, -13.8801498f, -10), "BlinkText", edStr.Inst.GetStr("DIAN_JI_PING_MU_JI_XU"), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Upper_Center,
			SpriteText.Alignment_Type.Left, 100);
		sp.gameObject.AddComponent<BlinkSprite>();
		sp.transform.localScale = new Vector3(1.1f, 1.1f, 1f);
		// Stores the card's setup for later. The data is applied by initAction at the end of this
		// method, after the rows below exist.
		SetCardInfo(GameDataMng.UserInfo.cards[StrengthenMainCard]);
		ComUICtrl.CreatBlackNoBottom(gameObject, 0.5f);
		UPObj = Goblin.CreateSimple(transform, new Vector3(0f, 88f, -7f), "StrengthenResultInfo/expup").gameObject;
		////////////////////////////////
		int pos_Y_lv = -31;
		// Row spacing. Counting from the experience row at y -31, the attack, defense, HP and
		// skill rows sit at -40, -49, -58 and -67. Each divider line sits 4 units below its row.
		int v_spaceY = 9;
		int v_spaceY_line = 4;

		float pos_X1 = -50.24670f;		//左列位置
		float pos_X2_Old = -18.4501500f;	//右列位置   原始值
		float pos_X2_New = 32.5842600f;	//右列位置-End  提升后的值
		float pos_X3 = 5.6946210f;		//右列位置-Cross
		SpriteText.Anchor_Pos rightAnchor = SpriteText.Anchor_Pos.Upper_Left;
		progressBar_LV = ComUICtrl.CreatUIProgressBarBtn(cardInfoObj, new Vector3(0f, pos_Y_lv, -5f),
			"CommonBg/ProgressBar", 0f, ProgressBarType.blue);
		///--------------------------进度条--------------------////
		//名称
		ComUICtrl.CreatText(cardInfoObj, new Vector3(pos_X1, pos_Y_lv, -5), "JING_YAN", edStr.Inst.GetStr("JING_YAN"));

		//等级-----
		SpriteText levelLabel = ComUICtrl.CreatText(cardInfoObj, new Vector3(51.45944f, pos_Y_lv, -5), "level", edStr.Inst.GetStr("JI"),FontSize.BIG,SpriteText.Anchor_Pos.Upper_Right);

		//level值
		levelValue = ComUICtrl.CreatText(levelLabel.gameObject, new Vector3(-levelLabel.boundary.x-1.5f, 0, 0), "levelValue","",FontSize.BIG, SpriteText.Anchor_Pos.Upper_Right);

		expCurValue = ComUICtrl.CreatText(cardInfoObj, new Vector3(3, pos_Y_lv, -7), "expCurValue");
		///--------------------------进度条-End-----------------
		///
		Goblin.CreateSimple(cardInfoObj.transform, new Vector3(0, pos_Y_lv - v_spaceY_line, -5), "CommonBtnUI/BaiXian").transform.localScale = new Vector3(0.8f,1f,1f);
		///---------------Attack-------------

		//label
		ComUICtrl.CreatText(cardInfoObj, new Vector3(pos_X1, pos_Y_lv - v_spaceY, -5), "attack", edStr.Inst.GetStr("GONG_JI"));
		//old值
		attackOldValue = ComUICtrl.CreatText(cardInfoObj, new Vector3(pos_X2_Old, pos_Y_lv - v_spaceY, -5), "attackOldValue", "", FontSize.BIG, rightAnchor);

		//添加箭头
		Goblin.CreateSimple(cardInfoObj.transform, new Vector3(pos_X3, pos_Y_lv - v_spaceY, -5), "StrengthenResultInfo/JianTou");

		//New值
		attackNewValue = ComUICtrl.CreatText(cardInfoObj, new Vector3(pos_X2_New, pos_Y_lv - v_spaceY, -5), "attackNewValue", "",
			FontSize.BIG, rightAnchor, SpriteText.Alignment_Type.Left, 100, 0f, Color.green);

		///添加横线
		Goblin.CreateSimple(cardInfoObj.transform, new Vector3(0, pos_Y_lv - v_spaceY - v_spaceY_line, -5), "CommonBtnUI/BaiXian")
			.transform.localScale = new Vector3(0.8f, 1f, 1f);

		//////

		////-----------------defense-----

		//label
		ComUICtrl.CreatText(cardInfoObj, new Vector3(pos_X1, pos_Y_lv - v_spaceY * 2, -5), "defense", edStr.Inst.GetStr("FANG_YU"));

		//old值
		defenseOldeValue = ComUICtrl.CreatText(cardInfoObj, new Vector3(pos_X2_Old, pos_Y_lv - v_spaceY * 2, -5), "defenseOldeValue", "", FontSize.BIG, rightAnchor);

		//添加箭头
		Goblin.CreateSimple(cardInfoObj.transform, new Vector3(pos_X3, pos_Y_lv - v_spaceY * 2, -5), "StrengthenResultInfo/JianTou");

		//New值
		defenseNewValue = ComUICtrl.CreatText(cardInfoObj, new Vector3(pos_X2_New, pos_Y_lv - v_spaceY * 2, -5), "defenseNewValue", "",
			FontSize.BIG, rightAnchor, SpriteText.Alignment_Type.Left, 100, 0f, Color.green);

		// Divider under the defense row, at y -35 - 9 = -53... below its row at -49 by the 4-unit
		// line offset.
		Goblin.CreateSimple(cardInfoObj.transform, new Vector3(0, pos_Y_lv - v_spaceY * 2 - v_spaceY_line, -5), "CommonBtnUI/BaiXian")
			.transform.localScale = new Vector3(0.8f, 1f, 1f);
		//////

		////-----------------hp-----

		//label
		ComUICtrl.CreatText(cardInfoObj, new Vector3(pos_X1, pos_Y_lv - v_spaceY * 3, -5), "life", edStr.Inst.GetStr("SHENG_MING"));

		//old值
		lifeOldValue = ComUICtrl.CreatText(cardInfoObj, new Vector3(pos_X2_Old, pos_Y_lv - v_spaceY * 3, -5), "lifeOldValue", "", FontSize.BIG, rightAnchor);

		//添加箭头
		Goblin.CreateSimple(cardInfoObj.transform, new Vector3(pos_X3, pos_Y_lv - v_spaceY * 3, -5), "StrengthenResultInfo/JianTou");

		//New值
		lifeNewValue = ComUICtrl.CreatText(cardInfoObj, new Vector3(pos_X2_New, pos_Y_lv - v_spaceY * 3, -5), "lifeNewValue", "",
			FontSize.BIG, rightAnchor, SpriteText.Alignment_Type.Left, 100, 0f, Color.green);
		Goblin.CreateSimple(cardInfoObj.transform, new Vector3(0, pos_Y_lv - v_spaceY * 3 - v_spaceY_line, -5), "CommonBtnUI/BaiXian")
			.transform.localScale = new Vector3(0.8f, 1f, 1f);

		//////

		////-----------------skillLv-----

		//label
		ComUICtrl.CreatText(cardInfoObj, new Vector3(pos_X1, pos_Y_lv - v_spaceY * 4, -5), "life", edStr.Inst.GetStr("JI_NENG"));

		//old值
		skillLvOldValue = ComUICtrl.CreatText(cardInfoObj.gameObject, new Vector3(pos_X2_Old, pos_Y_lv - v_spaceY * 4, -5), "skillOldValue", "", FontSize.BIG, rightAnchor);

		//添加箭头
		Goblin.CreateSimple(cardInfoObj.transform, new Vector3(pos_X3, pos_Y_lv - v_spaceY * 4, -5), "StrengthenResultInfo/JianTou");

		//New值
		skillLvNewValue = ComUICtrl.CreatText(cardInfoObj.gameObject, new Vector3(pos_X2_New, pos_Y_lv - v_spaceY * 4, -5), "skillNewValue", "",
			FontSize.BIG, rightAnchor, SpriteText.Alignment_Type.Left, 100, 0f, Color.green);

		//////	
		initAction();
	}



	void CreatWhiteEffect()
	{
		// Creates a full-screen white flash lasting 2 seconds as a child of this page.
		GameObject whiteEffect = new GameObject("WhiteEffectObj");
		whiteEffect.AddComponent<ScreenWhiteEffect>().SetData(whiteEffect.gameObject, 2f, 300f, 300f, Vector3.zero, true);
		whiteEffect.transform.parent = transform;
	}

	protected override void Update()
	{
		base.Update();

		// Nothing animates until Init has run or after the player has confirmed.
		if (!b_StrengthenConfirm) return;
		if (CurrentExp < strengthenResult.mainCardExp_new)
		{

			// Stepped, then clamped to the target, so the last frame lands exactly on
			// mainCardExp_new.
			CurrentExp += expIncrease;
			if (CurrentExp >= strengthenResult.mainCardExp_new)
			{
				CurrentExp = strengthenResult.mainCardExp_new;
			}
			// Whole level from experience. For example, 420 gives level 5, and 399 gives level 4.
			int tempOriginalLv = (int)(CurrentExp / 100) + 1;

			// Fraction into the current level. At 420 experience the bar shows 0.2.
			progressBar_LV.ProgressValue = (CurrentExp % 100) / 100;

			expCurValue.Text = ((int)CurrentExp % 100).ToString() + " / " + CurLvEXPValue.ToString();

			// Past the card's cap, the label shows "MAX" and the level stays at iMaxLevel + 1
			// instead of rising further.
			if (iMaxLevel != 0 && tempOriginalLv > iMaxLevel)//到达满级
			{
				expCurValue.Text = "MAX";
				levelValue.Text = (iMaxLevel + 1).ToString();//满级的时候 显示当前等级满级不增加等级
			}
			else
			{
				levelValue.Text = tempOriginalLv.ToString();//不是满级的时候 正常显示当前等级
			}

			// Fires once, when the bar is within 1 of the target and the card gained levels. For
			// example, 150 to 420 experience gives OrignalLv 2 and FinalLv 5. Setting OrignalLv to
			// FinalLv afterwards stops the effect from repeating.
			if (Math.Abs(CurrentExp - strengthenResult.mainCardExp_new) < 1 && OrignalLv <= iMaxLevel && FinalLv > OrignalLv)
			{
				SEManager.playSE("Audios/huanhu", true);
				//升级了
				if (UPObj != null)
					iTween.MoveTo(UPObj, iTween.Hash("y", UPObj.transform.localPosition.y + 30f, "time", 0.5f, "EaseType", "easeOutCirc",
						"onComplete", "DestroyUPObj", "onCompleteTarget", gameObject));
				OrignalLv = FinalLv;
			}
		}
	}

	void DestroyUPObj()
	{
		if (UPObj != null)
			Destroy(UPObj);
		// Replaces the moved sprite with a level-up sprite at the starting position. It starts at
		// one tenth scale and grows to full size over 0.5 seconds.
		UPObj = Goblin.CreateSimple(transform, new Vector3(0f, 88f, -7f), "StrengthenResultInfo/LvUp").gameObject;
		UPObj.transform.localScale = Vector3.one * 0.1f;
		iTween.ScaleTo(UPObj, iTween.Hash("x", 1, "y", 1, "time", 0.5f, "EaseType", "easeOutCirc"));
	}

	void SetCardInfo(OneCardInfo cardInfo)
	{
		// The closure captures cardInfo, so Init later uses the card record read in PageStart.
		initAction = () =>
		{
			Init(cardInfo);
		};
	}

	void Init(OneCardInfo cardInfo)
	{
		CurLvEXPValue = 100;
		b_StrengthenConfirm = true;
		// Moves the bar to the old experience before any animation. This overwrites the 0 set in
		// init.
		CurrentExp = strengthenResult.mainCardExp_old;
		//初始化原始等级 
		OrignalLv = (int)((strengthenResult.mainCardExp_old / 100)) + 1;
		//初始化最终等级
		FinalLv = (int)(strengthenResult.mainCardExp_new / 100) + 1;

		iMaxLevel = cardInfo.MaxLevel;

		SetGradeTexture(cardInfoObj, cardInfo.Grade.ToString());
		CreatStar(cardInfoObj, cardInfo.Grade);
		CreatCombinationInfo(cardInfoObj, cardInfo.ComN);
		SetTexture(cardInfoObj, cardInfo.Image);
		SetCardBGTexture(cardInfoObj, cardInfo);

		// Level is displayed as Level + 1. Once that reaches MaxLevel, the experience text reads
		// "MAX".
		if (cardInfo.Level + 1 < cardInfo.MaxLevel)
		{
			expCurValue.Text = (strengthenResult.mainCardExp_old % CurLvEXPValue).ToString() + " / " + CurLvEXPValue.ToString();
		}
		else
		{
			expCurValue.Text = "MAX";
		}

		// Old experience within its level. For example, 150 shows as 0.5 on the bar.
		progressBar_LV.ProgressValue = (CurrentExp % 100) / CurLvEXPValue;

		levelValue.Text = (cardInfo.Level + 1).ToString();

		attackNewValue.Text = cardInfo.Attack.ToString();
		attackOldValue.Text = AttkOld.ToString();

		defenseNewValue.Text = cardInfo.Defence.ToString();
		defenseOldeValue.Text = DefOld.ToString();

		lifeNewValue.Text = cardInfo.HP.ToString();
		lifeOldValue.Text = HpOld.ToString();

		// Without a skill entry, both skill texts show the "NOTHING" string.
		if (GameDataMng.GameInfo.CardSkill.ContainsKey(cardInfo.Skill))
		{
			skillLvNewValue.Text = GameDataMng.GameInfo.CardSkill[cardInfo.Skill].Name + " " + GameDataMng.GameInfo.CardSkill[cardInfo.Skill].Level.ToString() + edStr.Inst.GetStr("JI");
			skillLvOldValue.Text = GameDataMng.GameInfo.CardSkill[cardInfo.Skill].Name + SkillLvOld.ToString() + edStr.Inst.GetStr("JI");
		}
		else
		{
			string str = edStr.Inst.GetStr("NOTHING");
			skillLvNewValue.Text = skillLvOldValue.Text = str;
		}
		// Added last, at z -15, so the full-page button sits in front of the other widgets and
		// takes the tap that ends the page.
		CreatButtonInfo();
	}

	void CreatStar(GameObject parent, int num)
	{
		// Draws num stars from x -47 in steps of 8. For example, 3 stars go at -47, -39 and -31.
		// Zero or negative draws none.
		if (num > 0)
		{
			int vtemp = -47;
			for (int i = 0; i < num; i++)
			{
				Vector3 v = new Vector3(vtemp, -22, -10);
				Goblin.CreateSimple(parent.transform, v, "CardGroupItem/Star2");
				vtemp += 8;
			}
		}
	}

	/// <summary>
	/// 设置底图效果
	/// </summary>
	private void SetCardBGTexture(GameObject parent, OneCardInfo oneCardInfo)
	{
		string str = "CardBG/";
		// Looks the background image up by the card's OrgCardID. The card must exist in
		// CardAllInfo.
		string TextureName = str + GameDataMng.GameInfo.CardAllInfo[oneCardInfo.OrgCardID].ImageBg.ToString();
		Goblin.CreateSimple(parent.transform, new Vector3(0, 21.8f, 5), TextureName);
	}

	//组合信息 包括组合个数 
	private void CreatCombinationInfo(GameObject parent, int _comN)
	{
		int vtemp = 27;
		// Draws ComNMax slots from x 27 in steps of 6. The first _comN slots use the active frame
		// and "z_A_" digits, and the rest use "z_P_" digits. For example, _comN 2 with ComNMax 4
		// lights slots 1 and 2.
		for (int i = 0; i < GameDataMng.GameInfo.ComNMax; i++)
		{
			Vector3 v = new Vector3(vtemp, -18.4f, -10);
			if (i + 1 <= _comN)
			{
				Goblin gob = Goblin.Create(parent.transform, "CardGroupItem/CombinationN_2", v,  gbd_comm.Zi);
				gob.SetCellTexture("CardGroupItem/CombinationN_2", 0, 0);
				gob.SetCellTexture("comm/z_A_" + (i + 1), 1, 0);
			}
			else
			{
				Goblin gob = Goblin.Create(parent.transform, "CardGroupItem/CombinationN_1", v, gbd_comm.Zi);
				gob.SetCellTexture("comm/z_P_" + (i + 1), 1, 0);
			}
			vtemp += 6;
		}
	}

	/// <summary>
	/// 设置图片
	/// </summary>
	public void SetTexture(GameObject parent, string cardName)
	{
		string str = "Cards/";
		string TextureName = str + cardName;
		// Reuses the existing card sprite on later calls, so repeated calls swap the texture
		// instead of stacking sprites.
		if (mCardTex == null)
		{
			mCardTex = Goblin.CreateSimple(parent.transform, new Vector3(0, 17.4f, 5), TextureName);
		}
		else
		{
			mCardTex.SetCellTexture(TextureName);
		}
	}

	Goblin SetGradeTexture(GameObject parent, string Grade)
	{
		string str = "CommonBg/lv_kuang_408x600_" + Grade;
		GB_Goblin_Info gbInfo = null;
		// Grade must be numeric text. Grades 0 to 4 pick their own frame data, and any other
		// number uses frame 5.
		switch (int.Parse(Grade))
		{
			case 0:
				gbInfo = gbd_CommonBg.lv_kuang_408x600_0;
				break;
			case 1:
				gbInfo = gbd_CommonBg.lv_kuang_408x600_1;
				break;
			case 2:
				gbInfo = gbd_CommonBg.lv_kuang_408x600_2;
				break;
			case 3:
				gbInfo = gbd_CommonBg.lv_kuang_408x600_3;
				break;
			case 4:
				gbInfo = gbd_CommonBg.lv_kuang_408x600_4;
				break;
			default:
				gbInfo = gbd_CommonBg.lv_kuang_408x600_5;
				break;
		}
		Goblin kk = Goblin.Create(parent.transform, str, new Vector3(0, -2.0884700f, -0.5f), gbInfo);
		// Scales the frame to cover the card art.
		kk.transform.localScale = new Vector3(1.3f, 1.28f, 1f);
		return kk;
	}

	//等级变化
	int LevelChange()
	{
		// Levels gained, the difference of the two whole levels; e.g. 150 to 420 exp gives 4 - 1 = 3.
		int temp = Mathf.FloorToInt(strengthenResult.mainCardExp_new / CurLvEXPValue) - Mathf.FloorToInt(strengthenResult.mainCardExp_old / CurLvEXPValue);
		return temp;
	}

	void CreatButtonInfo()
	{
		// The button stretches the loading background image over the page. Its callback returns to
		// the strengthen menu and stops the Update animation.
		Btn_BG = ComUICtrl.CreateImageButton(gameObject, new Vector3(0, 10.8f, -15), "CommonBg/LoadingUIBG", () =>
		{
			MainMenuMeths.Inst.SetBtnMainQiangHua();
			b_StrengthenConfirm = false;
		});
		// Zero alpha makes the button invisible while it still receives taps.
		Btn_BG.setColor(new Vector4(0f, 0f, 0f, 0f));
	}

	void BackToStrengthen()
	{
		// Does the same two steps as the background button callback.
		MainMenuMeths.Inst.SetBtnMainQiangHua();
		b_StrengthenConfirm = false;
	}
}
