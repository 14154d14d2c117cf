/*
 * Builds one list entry for a treasure boss: card art, difficulty stars, total HP, kill score and
 * a row of the treasure's scrap icons with owned counts. The button reopens the running challenge,
 * or starts a combine animation that flies each scrap icon into the boss card. Tween completions
 * call methods on this object by name, which chains into a white flash, a request one second
 * later, and finally the gotoCurTiaozhanPanel callback. That callback comes from init, which must
 * run before Start2.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class PhotoListItemBaowu : UIListItemContainer
{
	OneBoss bossInfo;
	Action gotoCurTiaozhanPanel;
	StateButton tiaozhanBtn;
	Goblin atsBoos;
	/// <summary>
	/// Scrap icon objects in scrap order, refilled by createTreasureScrap and animated by
	/// OnTiaozhanBtn.
	/// </summary>
	List<GameObject> baowuList=new List<GameObject>();
	public void init(OneBoss bossInfo, System.Action gotoCurTiaozhanPanel)
	{
		this.bossInfo = bossInfo;
		this.gotoCurTiaozhanPanel = gotoCurTiaozhanPanel;
	}
	public override void Start2()
	{
		base.Start2();
		AsyncTextureSprite bgSprite = ComUICtrl.CreateAsyncTextureSprite(this.gameObject, new Vector3(0, 0), "TiaoZhan/bg");
		ComUICtrl.CreatText(bgSprite.gameObject, new Vector3(7, 24, -6), "combinationTreasureName", bossInfo.TName, Color.white , FontSize.MID, SpriteText.Anchor_Pos.Top_Left_Pivot, SpriteText.Alignment_Type.Left, 100, 0);

		atsBoos = Goblin.Create(bgSprite.transform, "TiaoZhanCard", new Vector3(-44, 15, -5), gbd_TiaoZhan.wujiang);
		atsBoos.SetCellTexture(string.Concat("Cards/", GameDataMng.GameInfo.CardAllInfo[bossInfo.MainCardID].Image), 0, 0);
		ComUICtrl.CreatWhiteBg(atsBoos.gameObject, new Vector3(0, 0, 1), 5, 5, 1, false).setColor(new Color(76f/255, 35f/255, 2f/255, 1));

		SpriteText angryTxt = ComUICtrl.CreatText(bgSprite.gameObject, new Vector3(-21, 17, -6), "NanDu", edStr.Inst.GetStr("TIAOZHAN_NANDU"), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Top_Center_Pivot, SpriteText.Alignment_Type.Left, 75, 0);
		// One star per difficulty level, each 5 units further right of the label's right edge;
		// with a boundary.x of 20 the stars sit at x 23, 28, 33.
		for (int i = 0; i < bossInfo.getStarNum(); i++)
		{
			ComUICtrl.CreateAsyncTextureSprite(angryTxt.gameObject, Vector3.left * (-angryTxt.boundary.x - 3 - i * 5), "TiaoZhan/Star");
		}
		ComUICtrl.CreatText(bgSprite.gameObject, new Vector3(-21, 10.19508f, -6), "BossHp", string.Concat(edStr.Inst.GetStr("TIAOZHAN_ZONGXUELIANG"), bossInfo.HPAll), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Top_Center_Pivot, SpriteText.Alignment_Type.Left, 75, 0);
		
		string tiaoZhanTex = string.Empty;
		// The scraps are built before the button, because their ownership result decides whether
		// the combine button is enabled.
		bool isCanHeCheng = createTreasureScrap();
		// A boss already in progress gets the in-challenge texture and no state change here;
		// otherwise the combine button is enabled only when createTreasureScrap found every scrap
		// owned.
		if (isCurTiaozhan())
		{
			tiaoZhanTex = "TiaoZhan/tiaozhanzhong";
			tiaozhanBtn = ComUICtrl.CreateStateButton(bgSprite.gameObject, new Vector3(47, 6, -5), tiaoZhanTex, OnTiaozhanBtn);
			tiaozhanBtn.setTexture(tiaoZhanTex);
		}
		else
		{
			tiaoZhanTex = "TiaoZhan/hecheng";
			tiaozhanBtn = ComUICtrl.CreateStateButton(bgSprite.gameObject, new Vector3(47, 6, -5), tiaoZhanTex, OnTiaozhanBtn);
			if (isCanHeCheng)
			{
				tiaozhanBtn.SetButtonState(1);
				tiaozhanBtn.controlIsEnabled = true;
			}
			else
			{
				tiaozhanBtn.SetButtonState(2);
				tiaozhanBtn.controlIsEnabled = false;
			}
		}

		AsyncTextureSprite buttonBg = ComUICtrl.CreateAsyncTextureSprite(tiaozhanBtn.gameObject, new Vector3(0, 0), "CommonBtnUI/loading_2");
		// Greys the button backdrop only in the disabled combine case.
		if(!isCurTiaozhan() && !isCanHeCheng)
		{
			buttonBg.setColor(Color.gray);
		}
		// The shown kill score is KillIntergral plus Intergral.
		ComUICtrl.CreatText(bgSprite.gameObject, new Vector3(-21, 3, -6), "JiShaJiFen", string.Concat(edStr.Inst.GetStr("JI_SHA_JI_FEN") ,(bossInfo.KillIntergral+bossInfo.Intergral)), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Top_Center_Pivot, SpriteText.Alignment_Type.Left, 100, 0);
	}
	/// <summary>
	/// Places one icon per scrap 21 units apart from x -52 (three scraps sit at -52, -31, -10),
	/// each with its owned count below. Returns false if any count is zero or missing, unless this
	/// treasure is the current challenge, in which case it stays true. Tapping an icon opens the
	/// stage list for the map containing the scrap's stage, but only when that stage id is positive
	/// and the user can enter it.
	/// </summary>
	bool createTreasureScrap()
	{
		bool isCanHeCheng=true;
		baowuList.Clear();

		List<int> treasureScrapList = GameInfoHelp.getTreasureScrap(bossInfo.TID);
		for (int i = 0; i < treasureScrapList.Count; i++)
		{
			// Per-iteration copy for the closure; a for loop shares one i, so capturing it
			// directly would read its final value when the click fires.
			int Temp=i;
			OneTreasureScrap scrap = GameDataMng.GameInfo.TreasureScrap[treasureScrapList[i]];
			Action onCLick = () =>
			{
				int activeStageID = GameInfoHelp.GetTreasureScrapBeingSmallStageID(GameDataMng.GameInfo.TreasureScrap[treasureScrapList[Temp]].ID);
				if (activeStageID > 0 && GameDataMng.UserInfo.isStageCrossingEnable(activeStageID))
				{
					UserSetting.getCurUserSetting().SetInt("PastStageID", activeStageID, GameDataMng.GameInfo.Version);
					MainMenuMeths.curBigMapID = GameInfoHelp.GetBigMapIDFromStage(activeStageID);
					PagesRoot.CreatePageAtRoot<cStageListUiPage>().setBigMapID(MainMenuMeths.curBigMapID, true);
				}
			};

			GameObject obj = new GameObject("SuiPianObj");
			obj.transform.parent = gameObject.transform;
			obj.transform.localPosition = new Vector3(-52 + 21 * i, -16, -5);
			
			Goblin baowu = Goblin.Create(obj.transform, "TreasureBtn", Vector3.back * 1, gbd_TiaoZhan.SuiPianObj);
			baowu.SetCellTexture(string.Concat("Treasure/", GameDataMng.GameInfo.TreasureScrap[treasureScrapList[i]].Image), 1);
			baowuList.Add(baowu.gameObject);
			GoblinButton.Create(baowu,onCLick);

			int yourScrapNum = 0;
			treasureScrapInfo curScrapNum;
			// A scrap missing from the user's inventory counts as zero and greys its icon.
			if(GameDataMng.UserInfo.treasureScrap.TryGetValue(treasureScrapList[i],out curScrapNum))
			{
				yourScrapNum=curScrapNum.Amount;
			}
			ComUICtrl.CreatText(obj, new Vector3(6.3f, -7.7f, -7), "TreasureNum", string.Concat("x", yourScrapNum), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Padding, SpriteText.Alignment_Type.Right, 30, 0);
			
			if (yourScrapNum <= 0)
			{
				baowu.SetCellColor(Color.grey, 1, 0);
				if(!isCurTiaozhan())
					isCanHeCheng = false;
			}
		}
		return isCanHeCheng;
	}

	/// <summary>
	/// True only when the user's boss record names this treasure and its status is InProgress.
	/// </summary>
	bool isCurTiaozhan()
	{
		return GameDataMng.UserInfo.bossData.treasureId==bossInfo.TID &&
			GameDataMng.UserInfo.bossData.getBossStatus()==BossStatus.InProgress;
	}

	private void OnTiaozhanBtn()
	{
		if (isCurTiaozhan())
		{
			gotoCurTiaozhanPanel();
		}
		else
		{
			// Any status other than NoBoss means another boss is active, so the user is prompted
			// and OK opens that challenge instead of starting a new one.
			if (GameDataMng.UserInfo.bossData.getBossStatus() != BossStatus.NoBoss)
			{
				PopWindowRoot.instance.MsgBox(edStr.Inst.GetStr("XIN_TIAOZHAN_TISHI"), edStr.Inst.GetStr("QUE_DING"), gotoCurTiaozhanPanel);
			}
			else
			{
				// Each scrap flies to the boss card, and later ones fly faster, 0.8 s minus 0.06 s
				// per index, starting before the previous one lands. With three scraps the
				// durations are 0.8, 0.74 and 0.68, and the delays are 0, 0.6 and 1.14.
				float intervalTime = 0.8f;float reduceTime = 0.06f;
				float delayTime = 0;
				ComUICtrl.CreatBlackBgFullScreen(gameObject, new Vector3(0, -transform.position.y, -230), 0);
				for(int i=0;i<baowuList.Count;i++)
				{
					GameObject o = new GameObject("WhiteEffectObj");
					o.AddComponent<ScreenWhiteEffect>().SetData(baowuList[i], 0.2f, 21.4f,25.8f, new Vector3(0,0,-5) + baowuList[i].transform.localPosition, true, 0f, 0.5f);
					o.transform.parent = baowuList[i].transform;

					// Only the last scrap's landing calls TiaoZhanRequest; every earlier landing
					// calls the small flash on the boss card.
					if(i==baowuList.Count-1)
					{
						iTween.MoveTo(baowuList[i].gameObject, iTween.Hash("position", atsBoos.transform.position + new Vector3(0, 0, -5), "time", intervalTime-reduceTime*i, "EaseType", "easeInOutSine", "onCompleteTarget", gameObject, "delay", delayTime));
						// A zero-length tween timed to the end of the flight: it sets the scrap's
						// z to the boss card's z plus 20 and calls the named method on this
						// object.
						iTween.MoveTo(baowuList[i].gameObject, iTween.Hash("z", atsBoos.transform.position.z+20, "time", 0, "EaseType", "easeInOutSine", "onComplete", "TiaoZhanRequest", "onCompleteTarget", gameObject, "delay", intervalTime-reduceTime*i+delayTime));
					}
					else
					{
						iTween.MoveTo(baowuList[i].gameObject, iTween.Hash("position", atsBoos.transform.position + new Vector3(0, 0, -5), "time", intervalTime-reduceTime*i, "EaseType", "easeInOutSine", "onCompleteTarget", gameObject, "delay", delayTime));
						iTween.MoveTo(baowuList[i].gameObject, iTween.Hash("z", atsBoos.transform.position.z+20, "time", 0, "EaseType", "easeInOutSine", "onComplete", "strengthenMainCardCreatWihteEff", "onCompleteTarget", gameObject, "delay", intervalTime-reduceTime*i+delayTime));
					}
					delayTime += intervalTime-0.2f-reduceTime*i;
				}
			}
		}
	}

	/// <summary>
	/// Small white flash on the boss card, run after each non-final scrap lands.
	/// </summary>
	void strengthenMainCardCreatWihteEff()
	{
		if(baowuList.Count>0)
		{
			GameObject o = new GameObject("WhiteEffectObj");
			o.AddComponent<ScreenWhiteEffect>().SetData(o.gameObject, 0.2f, 34.2f, 41.23f, Vector3.zero, true, 0f, 0.5f);
			o.transform.parent = atsBoos.transform;
			o.transform.localPosition = new Vector3(0, 0, -10);	
		}
	}

	/// <summary>
	/// Large 640 by 960 flash on the boss card, then Invoke calls the similarly named
	/// TiaozhanRequest below by its exact name one second later.
	/// </summary>
	void TiaoZhanRequest()
	{
		GameObject o = new GameObject("WhiteEffectObj");
		o.AddComponent<ScreenWhiteEffect>().SetData(o.gameObject, 0.5f, 640,960, Vector3.zero, true, 0f, 0.5f);
		o.transform.parent = atsBoos.transform;
		o.transform.localPosition = new Vector3(0, 0, -10);	
		
		Invoke("TiaozhanRequest",1f);
	}
	
	void TiaozhanRequest()
	{
		WebRequestHelper.ZhaohuanTiaozhanRequest(bossInfo.TID, OnTiaoZhanMsg);
	}

	/// <summary>
	/// Asserts that the result is Succeed, then opens the current challenge panel through the init
	/// callback.
	/// </summary>
	private void OnTiaoZhanMsg(LitJson.JsonData msg)
	{
		MyDebug.Assert((string)msg["result"] == "Succeed", "Assert error!");
		gotoCurTiaozhanPanel();	
	}
}
