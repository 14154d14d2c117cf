/*
 * Displays a reward grid with one cell per LoginData entry. Cells before the current day get a
 * stamp, and the current day's cell is remembered. If the award has not been taken, the page calls
 * WebRequestHelper.MeiRiQianDao. On success it animates a stamp onto the current cell and, 1.6 s
 * later, opens a popup or a GainCardInfoUI page for the card in cardInfo. SetData must be called
 * before Start, since every build step reads config.
 */
using UnityEngine;
using System.Collections.Generic;

class MeiRiQianDaoPage : PageBase
{
	/// <summary>
	/// These constants set the grid layout: the top-left cell centre, the column spacing and the
	/// row spacing.
	/// </summary>
	const float x_Start = -43.02386f;
	const float y_Start = 45.9543f;
	const float disX = 21.36566f;
	const float disY = 20.92f;

	Goblin bg;
	Goblin wenzi;
	ImageButton btn;
	NumberSprite alreadyDay;
	NumberSprite needDay;
	bagReward curRewardBag;
	MeiRiQianDaoConfig config;
	Goblin curRewardBG;
	System.Action backAction;
	/// <summary>
	/// This field holds the card of the last card reward drawn by CreateRewards. rewardAction shows
	/// it later.
	/// </summary>
	CardOrgAttr cardInfo;
	enum RewardType
	{
		YinLiang,
		YuanBao,
		DaoJu,
		KaPai,
		HunPo,
	}

	public override int BG_Botton_Y
	{
		get
		{
			return MAIN_BOTTON;
		}
	}

	public override int BG_Top_Y
	{
		get
		{
			return 449;
		}
	}



	/// <summary>
	/// Stores the config and the callback for the bottom button. The callback is passed straight to
	/// that button.
	/// </summary>
	public void SetData(MeiRiQianDaoConfig config, System.Action action)
	{
		this.config = config;
		backAction = action;
	}

	public override void Start()
	{
		base.Start();
		MainMenuMeths.Inst.CreateTempDisableInputBtn(2.5f);
		ComUICtrl.CreatBlackBgFullScreen(gameObject, new Vector3(0, 0, 2), 1f);
		// Order matters. CreateBG creates bg, which CreateDate and CreateRewards use as parent.
		// CreateRewards sets curRewardBG and cardInfo, which CreateBottom and the request flow
		// then use.
		CreateBG();
		CreateDate();
		CreateRewards();
		CreateBottom();
	}

	void CreateBG()
	{
		bg = Goblin.CreateSimple(transform, new Vector3(0, -9.091909f, 1), "HuoDong/di");
		Goblin.CreateSimple(bg.transform, new Vector3(0, 87.67136f, -10), "HuoDong/zi");
		ComUICtrl.CreateNumSprite(bg.gameObject, new Vector3(-16.91778f, 87.62543f, -10), "ImageNum/MeiRi", 25, NumberSprite.Align.Center).SetNumber(config.Stage.ToString());
		Goblin.CreateSimple(bg.transform, new Vector3(0, 74.35419f, -10), "HuoDong/hua");
	}

	void CreateDate()
	{
		Goblin.CreateSimple(bg.transform, new Vector3(0, 67f, -55), "HuoDong/zhi11");
		ComUICtrl.CreateNumSprite(bg.gameObject, new Vector3(18.5f, 67f, -55), "ImageNum/SignInNum", 15, NumberSprite.Align.Center).SetNumber(config.EndTime.ToString());
	}

	void CreateBottom()
	{
		btn = ComUICtrl.CreateTexButton(gameObject, new Vector3(0, -76, -1), backAction, edStr.Inst.GetStr("FINISH"), "CommonBtnUI/red_button", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center).Btn;
		wenzi = Goblin.CreateSimple(bg.transform, new Vector3(0, -55f, -10), "HuoDong/wenzi_1");
		SetBottomItem();

		// Without an award pending, the current cell just receives a static stamp. This path
		// requires a grid cell to have matched the current day in CreateRewards.
		if (GameDataMng.UserInfo.LoginAward == LoginAwardType.NoGetAward)
		{
			Request();
		}
		else
		{
			Goblin.CreateSimple(curRewardBG.transform, new Vector3(0, 0, -4), "HuoDong/shoudao");
		}
	}

	void SetBottomItem()
	{
		// Once ActivityLoginNum reaches the number of days, the bottom graphic is swapped. Unity's
		// object truth test makes the Destroy calls skip fields that are null or already
		// destroyed.
		if (GameDataMng.UserInfo.ActivityLoginNum >= config.LoginData.Count)
		{
			wenzi.SetCellTexture("HuoDong/wenzi_2", 0, 0);
			if (alreadyDay)
			{
				Destroy(alreadyDay.gameObject);
			}
			if (needDay)
			{
				Destroy(needDay.gameObject);
			}
		}
	}

	void Request()
	{
		WebRequestHelper.MeiRiQianDao(WedCallBack);
	}

	void WedCallBack(LitJson.JsonData msg)
	{
		// Any other result leaves the page unchanged, with no stamp or popup.
		if (msg["result"].Equals("Succeed"))
		{
			SetBottomItem();
			AniEffect();

			// Invoke locates the method by its name string, so renaming rewardAction silently
			// stops the popup. The 1.6 s delay starts while the 2 s stamp animation is still
			// running.
			Invoke("rewardAction", 1.6f);

		}
	}

	void CreateRewards()
	{
		Goblin di = Goblin.CreateSimple(bg.transform, new Vector3(0, 0, -1), "HuoDong/di2");
		int i = 0;
		foreach (var info in config.LoginData)
		{
			// Day d goes to column (d-1)%5 and row (d-1)/5. Day 7 lands at column 1, row 1: x =
			// -43.02 + 21.37 = -21.66 and y = 45.95 - 20.92 = 25.03.
			Goblin xiaofange = Goblin.CreateSimple(di.transform, new Vector3(x_Start + disX * ((info.Value.Day - 1) % 5), y_Start - disY * ((info.Value.Day - 1) / 5), -1), "HuoDong/xiaofange_" + info.Value.Type);

			// The threshold is ActivityLoginNum + 1 minus the enum value of LoginAward. With
			// ActivityLoginNum 3 and an enum value of 0, the threshold is 4: days 1 to 3 get a
			// stamp and day 4 is current.
			if (info.Value.Day < GameDataMng.UserInfo.ActivityLoginNum + 1 - (int)GameDataMng.UserInfo.LoginAward)
			{
				Goblin.CreateSimple(xiaofange.transform, new Vector3(0, 0, -1.1f), "HuoDong/shoudao");
			}
			else if (info.Value.Day == GameDataMng.UserInfo.ActivityLoginNum + 1 - (int)GameDataMng.UserInfo.LoginAward)
			{
				// Only the day equal to the threshold becomes curRewardBG. If no day matches, the
				// field stays unset.
				curRewardBG = xiaofange;
				curRewardBag = GameDataMng.GameInfo.BagReward[info.Value.RewardID];
			}
			// The day equal to the number of entries gets a looping animation.
			if (info.Value.Day == config.LoginData.Count)
			{
				ComUICtrl.CreateTexturesAnimation(xiaofange.gameObject, new Vector3(0, 0, -5), "TextureAnimations/ShanGuang/guang", 15, 7, true);
			}
			NumberSprite sp = ComUICtrl.CreateNumSprite(xiaofange.gameObject, new Vector3(-11.04834f, 9.522944f, -10), "ImageNum/MainPageYellowNum", 16, NumberSprite.Align.Left);
			sp.SetNumber(info.Value.Day.ToString());
			xiaofange.transform.localScale = new Vector3(0.7641122f, 0.7454754f, 1f);
			// Every cell, whether stamped or not, also receives its reward icon.
			ConfirmReward(xiaofange.gameObject, info.Value.RewardID);

			i++;
		}
	}

	void ConfirmReward(GameObject parent, int rewardID)
	{
		// Reward kinds are tested in a fixed order: card, shred, gold above 0, YuanBao above 0,
		// then item. Only the first match is drawn, and a reward with nothing set is logged as an
		// error.
		bagReward rew = GameDataMng.GameInfo.BagReward[rewardID];
		if (rew.Card != null)
		{
			SetKaPaiRewardImage(parent, rew.Card);
		}
		else if (rew.CShred != null)
		{
			SetHunPoRewardImage(parent, rew.CShred);
		}
		else if (rew.Gold > 0)
		{
			SetYinLiangRewardImage(parent, rew.Gold);
		}
		else if (rew.YuanBao > 0)
		{
			SetYuanBaoRewardImage(parent, rew.YuanBao);
		}
		else if (rew.Item != null)
		{
			SetDaoJuRewardImage(parent, rew.Item);
		}
		else
		{
            MyDebug.LogError("Wrong Reward!");
		}
	}

	void SetYinLiangRewardImage(GameObject parent, int num)
	{
		Goblin yinLiang = Goblin.CreateSimple(parent.transform, Vector3.back, "CommonBg/YuanBaoSliver");
		yinLiang.transform.localScale = new Vector3(0.7333438f, 0.7333438f, 1);

		// The amount is right-aligned in the cell's lower-right corner. The YuanBao and item
		// methods reuse the same position.
		NumberSprite numSprite = ComUICtrl.CreateNumSprite(parent, new Vector3(9.84044f, -8.863776f, -10), "ImageNum/SignInNum", 15, NumberSprite.Align.Right);
		numSprite.SetNumber(num.ToString());
	}

	void SetYuanBaoRewardImage(GameObject parent, int num)
	{
		Goblin yuanBao = Goblin.CreateSimple(parent.transform, Vector3.back, "CommonBg/YuanBaoChongZhi_1");
		yuanBao.transform.localScale = new Vector3(0.7333438f, 0.7333438f, 1);

		NumberSprite numSprite = ComUICtrl.CreateNumSprite(parent, new Vector3(9.84044f, -8.863776f, -10), "ImageNum/SignInNum", 15, NumberSprite.Align.Right);
		numSprite.SetNumber(num.ToString());
	}

	void SetDaoJuRewardImage(GameObject parent, Dictionary<int, int> item)
	{
		foreach (var kv in item)
		{
			// Every item in the dictionary is drawn at the same position in the cell. A count
			// sprite appears only when the quantity is above 1.
			var daoJu = GameDataMng.GameInfo.Item[kv.Key];
			Goblin yuanBao = Goblin.CreateSimple(parent.transform, Vector3.back, "DaoJu/" + daoJu.Image);
			yuanBao.transform.localScale = new Vector3(0.7333438f, 0.7333438f, 1);
			if (kv.Value > 1)
			{
				NumberSprite numSprite = ComUICtrl.CreateNumSprite(parent, new Vector3(9.84044f, -8.863776f, -10), "ImageNum/SignInNum", 15, NumberSprite.Align.Right);
				numSprite.SetNumber(kv.Value.ToString());
			}
		}
	}

	void SetKaPaiRewardImage(GameObject parent, Dictionary<int, int> card)
	{
		foreach (var kv in card)
		{
			// This overwrites the cardInfo field, so after CreateRewards it refers to the last
			// card encountered.
			cardInfo = GameDataMng.GameInfo.CardAllInfo[kv.Key];
			AsyncTextureSprite kaPai = ComUICtrl.CreateAsyncTextureSprite(parent, Vector3.back, "Cards/" + cardInfo.Image, new Rect(74, 0, 364, 364));
			kaPai.transform.localScale = new Vector3(0.3170832f, 0.3170832f, 1);

			GameObject stars = new GameObject();
			stars.transform.parent = parent.transform;
			stars.transform.localPosition = new Vector3(0, -8.781165f, -2);
			stars.transform.localScale = new Vector3(0.7315292f, 0.7315292f, 1);

			// Integer division happens first. For Grade 3, -3 / 2 truncates to -1, giving a start
			// of -3.5; stars then sit 7 apart, at -3.5, 3.5 and 10.5.
			float starX = -cardInfo.Grade / 2 * 3.5f;
			for (int i = 0; i < cardInfo.Grade; i++)
			{
				Goblin.CreateSimple(stars.transform, new Vector3(starX, 0), "comm/Star2");
				starX += 7;
			}
		}
	}

	void SetHunPoRewardImage(GameObject parent, Dictionary<int, int> shred)
	{
		foreach (var kv in shred)
		{
			// This local cardInfo hides the field, so shred rewards leave the field untouched.
			CardOrgAttr cardInfo = GameDataMng.GameInfo.CardAllInfo[kv.Key];
			ComUICtrl.CreatText(parent, Vector3.back, "WuJiang", cardInfo.Name + " " + edStr.Inst.GetStr("HU_FU") + "x" + kv.Value,
								Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left);
		}
	}

	//奖励动画
	void AniEffect()
	{
		// The stamp is scaled down from 5× and moved in from z -700, both over 2 s, so it appears
		// to drop onto the current cell.
		Goblin aniMask = Goblin.CreateSimple(curRewardBG.transform, new Vector3(0, 0, -4), "HuoDong/shoudao");
		iTween.ScaleFrom(aniMask.gameObject, iTween.Hash("x", 5, "y", 5, "time", 2.0f));
		iTween.MoveFrom(aniMask.gameObject, iTween.Hash("z", -700, "time", 2.0f));
	}

	void rewardAction()
	{
		// If days are still left, a popup shows the card along with the signed count and the
		// remaining count. When the last day is reached, a GainCardInfoUI page opens instead.
		if (GameDataMng.UserInfo.ActivityLoginNum != config.LoginData.Count)
		{
			ImageButton bgBtn = ComUICtrl.CreatBlackBgFullScreen(gameObject, new Vector3(0f, 0f, -20f), 0.5f);

			Goblin tip = Goblin.CreateSimple(transform, new Vector3(0f, 0f, -25), "HuoDong/qiandao");
			Goblin.CreateSimple(tip.transform, new Vector3(0f, 0f, -3), "HuoDong/qiandao2");

			Goblin kaPai = Goblin.CreateSimple(tip.transform, new Vector3(-20.12294f, -7.539902f, -1), "Cards/" + cardInfo.Image);
			kaPai.transform.localScale = new Vector3(0.869074f, 0.869074f, 1);

			float starX = -37.73014f;
			for (int i = 0; i < cardInfo.Grade; i++)
			{
				Goblin star = Goblin.CreateSimple(tip.transform, new Vector3(starX, -44.33292f, -2), "comm/Star2");
				star.transform.localScale = new Vector3(1.450235f, 1.450235f,1);
				starX += 13f;
			}

			NumberSprite mySign = ComUICtrl.CreateNumSprite(tip.gameObject, new Vector3(43.98693f, 26.29062f, -4), "ImageNum/SignInNum", 15, NumberSprite.Align.Center);
			mySign.SetNumber(GameDataMng.UserInfo.ActivityLoginNum.ToString());

			NumberSprite toFirstSign = ComUICtrl.CreateNumSprite(tip.gameObject, new Vector3(44.24962f, 16.66169f, -4), "ImageNum/SignInNum", 15, NumberSprite.Align.Center);
			// The remaining count is the number of days minus ActivityLoginNum. For example, 7
			// days with 3 done shows 4.
			var needSign = config.LoginData.Count - GameDataMng.UserInfo.ActivityLoginNum;
			toFirstSign.SetNumber(needSign.ToString());
			NumberSprite atk = ComUICtrl.CreateNumSprite(tip.gameObject, new Vector3(43.98693f, -10.18173f, -4), "ImageNum/FuBiNum", 15, NumberSprite.Align.Center);
			atk.SetNumber(cardInfo.AttackAll.ToString());
			atk.gameObject.transform.localScale = new Vector3(1.239241f, 1.239241f, 1);

			NumberSprite def = ComUICtrl.CreateNumSprite(tip.gameObject, new Vector3(43.98693f, -24.125f, -4), "ImageNum/FuBiNum", 15, NumberSprite.Align.Center);
			def.SetNumber(cardInfo.DefenceAll.ToString());
			def.gameObject.transform.localScale = new Vector3(1.239241f, 1.239241f, 1);

			NumberSprite hp = ComUICtrl.CreateNumSprite(tip.gameObject, new Vector3(43.98693f, -38.068268f, -4), "ImageNum/FuBiNum", 15, NumberSprite.Align.Center);
			hp.SetNumber(cardInfo.HPAll.ToString());
			hp.gameObject.transform.localScale = new Vector3(1.239241f, 1.239241f, 1);


			ImageButton blinkBtn = ComUICtrl.CreateBlink(gameObject, null, -79.25f, -100f);
			iTween.ScaleFrom(tip.gameObject, iTween.Hash("x", 0, "y", 0, "time", 1));

			// The blink button tears down the dimmed background, the popup and itself. Nothing
			// else is cleaned up.
			blinkBtn.ButtonCallBack = delegate
			{
				Destroy(bgBtn.gameObject);
				Destroy(tip.gameObject);
				Destroy(blinkBtn.gameObject);
			};
		}
		else
		{
			// The page receives a single-element id list. Its close delegate destroys it and sets
			// showGlobalChat back to true.
			List<int> ids = new List<int> { cardInfo.ID };
			GainCardInfoUI page = PagesRoot.CreatePage<GainCardInfoUI>(false);
			page.SetData(GainCardInfoType.OrgCard, ids,
						 delegate
						 {
							 Destroy(page.gameObject);
		                     MainMenuMeths.Inst.showGlobalChat = true;
						 });
		}
	}
}
