/*
 * Holds the main menu's shared state and opens the in-game pages. Static lists keep working copies
 * of the player's card formation and equipment, copied from GameDataMng.UserInfo by InitEditGroup
 * and InitEquip. The card-swap helpers read those copies along with changeUsingCardsIndex.
 * StartInGameUI builds the player info panel and the six-button bottom bar, then shows the
 * prologue, the sign-in page or the activity page. Each bar button goes through DoManiBtn, which
 * sets the button states and then calls a SetBtn... method; most of those open a page with
 * CreatePageAtRoot. While the in-game UI is up, Update sends the daily and arena reset requests
 * each time their timers run out.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using LitJson;

public class MainMenuMeths : PagesRoot
{
    /// <summary>
    /// Static handle to the menu. SetBtnGroup and the VIP page's back action read it, so it must be
    /// non-null when those run.
    /// </summary>
    public static MainMenuMeths Inst = null;
    public GameObject MainBtnGO = null;
    public GameObject QingBaoBanner = null;

    /// <summary>
    /// Set each time the application pauses. OnApplicationPause compares it with the resume time.
    /// </summary>
    static DateTime pauseGameTime = System.DateTime.Now;
    public static bool isFirstChuangGuan = true;
    /// <summary>
    /// Working copy of the formation. Index 0 is the main slot, and changeUsingCardsIndex 0 refers
    /// to it.
    /// </summary>
    public static List<int> mainCards = new List<int>();
    /// <summary>
    /// Vice slots: changeUsingCardsIndex k (k &gt; 0) refers to viceCards[k - 1].
    /// </summary>
    public static List<int> viceCards = new List<int>();
    public static List<int> notUsingCards = new List<int>();
    public static int curBigMapID = 0;
    public static int curStageIndex = 0;
    public static int CurAreaID = 1;
    public static List<int> equipSoldCards = new List<int>();
    public static int strengthenMainEquip = -1;
    public static List<int> strengthenViceEquips = new List<int>();
    public static int equipCardID = -1;
    public static List<int> OwnEquips = new List<int>();
    public static int guangGaoNum = 0;
    public static List<int> GiftSelectedCardList = new List<int>();
    public static bool isFirstLoadWaitingDada = false;
    public static List<int> DaoJuList = new List<int>();
    public static int curMsgTotalNum = 0;

    public static DaLaBaChatPanel daLaBaPanel;

    /// <summary>
    /// Set to true by CreatHuoDongPage; nothing in this class sets it back to false.
    /// </summary>
    public bool showGlobalChat = false;

	/// <summary>
	/// Unity calls this with true on pause and false on resume. On resume the game is reset only
	/// while the in-game UI is up and the gap is over 3600 seconds. For example, a pause at 10:00
	/// followed by a resume at 11:01 gives 3660 s and resets; a gap of exactly 3600 s does not.
	/// When PagesRoot.instance exists, a loading page is created and reset is called a second time
	/// after it.
	/// </summary>
	void OnApplicationPause(bool puase)
	{

		if(puase)
		{
			pauseGameTime = DateTime.Now;
			MyDebug.Log("pause time : " + pauseGameTime);
		}
		else
		{
			MyDebug.Log("unpause time : " + pauseGameTime);
			if ((DateTime.Now - pauseGameTime).TotalSeconds > 3600 && isInGame)
			{
				MyDebug.Log("reset game");
				SNSCardApp.instance.reset();

                if (PagesRoot.instance != null)
				{
					CreatePageAtRoot<LoadingUIMeths>();
					SNSCardApp.instance.reset();
				}
			}
		}
	}

    /// <summary>
    /// Full-screen blocker made once in StartInGameUI; Update turns its collider on only while a
    /// guide is running.
    /// </summary>
    UIButton guideDisableInputBtn = null;
    /// <summary>
    /// The button is held in a local variable, so the guideDisableInputBtn field that Update
    /// toggles stays unchanged. This button is separate and is handed to DestroyAtTime with the
    /// given time.
    /// </summary>
    public void CreateTempDisableInputBtn(float time)
    {
        UIButton guideDisableInputBtn = ComUICtrl.CreateEmptyButton(gameObject, new Vector3(0f, 0f, -320f), "DisableInputBtn", null);
        guideDisableInputBtn.SetSize(640f / UIManager.ScreenPos2LocalPos, 960f / UIManager.ScreenPos2LocalPos);
        guideDisableInputBtn.gameObject.AddComponent<DestroyAtTime>().Init(time);
    }

    bool isInGame = false;
	/// <summary>
	/// isInGame is set first, so Update starts the reset timers. ClearStack runs before any UI is
	/// built, and InitEditGroup loads the formation before any page can use it.
	/// </summary>
	public void StartInGameUI()
	{
      
        isInGame = true;
        ClearStack();

        cMainPlayerInfo.Inst = MyPanelBase.CreatePanel<cMainPlayerInfo>(transform, new Vector3(0, 0, 5));
        InitEditGroup();

        CreatMainBtnMenuInfo();

        if (guideDisableInputBtn == null)
        {
            guideDisableInputBtn = ComUICtrl.CreateEmptyButton(gameObject, new Vector3(0f, 0f, -320f), "guideDisableInputBtn", null);
            guideDisableInputBtn.SetSize(640f / UIManager.ScreenPos2LocalPos, 960f / UIManager.ScreenPos2LocalPos);
        }
        // Guide key 0 is absent until the prologue has been recorded, so a player without it sees
        // Prologue1Page instead of the activity flow.
        if (!GameDataMng.UserInfo.Guide.ContainsKey(0))
        {
            CreatePageAtRoot<Prologue1Page>();
        }
        else
        {
            HuoDongPage_2.IsJustLogin = true;
            MyDebug.Log(string.Empty + GameDataMng.UserInfo.CurrentTime + "\n" 
                + GameDataMng.GameInfo.Activity[10].STime + "\n"
                + GameDataMng.GameInfo.Activity[10].ETime);
            if (PlatformFactory.getPlatformHelper() is CWPlatformHelper) {
                CWPlatformHelper cwPlatform = null;
                    cwPlatform = (CWPlatformHelper)PlatformFactory.getPlatformHelper();
                cwPlatform.CollectGameData(1, GameDataMng.UserInfo.NickName);
            }
            // The CurrentTime check on activity key 10 includes both bounds. When it passes and
            // the login award is still NoGetAward, the daily login request runs first. Its reply
            // opens the sign-in page with CreatHuoDongPage as the follow-up action; in every other
            // case the activity page opens directly.
            if (GameDataMng.UserInfo.CurrentTime >= GameDataMng.GameInfo.Activity[10].STime &&
                GameDataMng.UserInfo.CurrentTime <= GameDataMng.GameInfo.Activity[10].ETime &&
                GameDataMng.UserInfo.LoginAward == LoginAwardType.NoGetAward) {
                WebRequestHelper.DailyLogin(msg => {
                    CreateQianDaoPage(msg, CreatHuoDongPage);
                });
            } else {
                CreatHuoDongPage();
            }
        }
	}

	/// <summary>
	/// Clearing isInGame stops Update's timer checks and the one-hour resume reset. Each object is
	/// tested both with != null and with Unity's bool conversion, so objects Unity has already
	/// destroyed are skipped. The guide blocker is a child of this object, not of MainBtnGO, so it
	/// is left in place.
	/// </summary>
	public void DestroyInGameUI()
	{

		isInGame = false;
		if(cMainPlayerInfo.Inst != null && cMainPlayerInfo.Inst)
		{
			Destroy(cMainPlayerInfo.Inst.gameObject);
		}
		if(MainBtnGO != null && MainBtnGO)
		{
			Destroy(MainBtnGO);
		}


	}

	protected void Update()
	{
        if (guideDisableInputBtn != null)
        {
            // While NewGuidePage.isGuiding is true, the full-screen button's collider is on and
            // takes the taps.
            guideDisableInputBtn.GetComponent<Collider>().enabled = NewGuidePage.isGuiding;
        }

        if (isInGame)
        {
            
            // The timer is set back to 300 before the request is sent, so a countdown that has run
            // out triggers DailyReset once rather than on every frame.
            if (GameDataMng.UserInfo.TodayCountdownTimer <= 0)
            {
                GameDataMng.UserInfo.TodayCountdownTimer = 300;
                    WebRequestHelper.DailyReset();
            }

            // The cast to int truncates, so a timer of 0.9 already counts as expired. The timer is
            // then set to 86400 seconds, one day, before JingJiChangReset is sent.
            if ((int)GameDataMng.UserInfo.ArenaRewardTimer <= 0)
            {
                GameDataMng.UserInfo.ArenaRewardTimer = 86400;
                WebRequestHelper.JingJiChangReset();
            }
        }
    }

    /// <summary>
    /// Replaces only the first entry equal to idOld; if there is none, the list is unchanged.
    /// </summary>
    static void tempChangeCards(List<int> list, int idOld, int idNew)
    {
        int removeIndex = list.FindIndex(x => x == idOld);
        if (removeIndex >= 0)
        {
            list[removeIndex] = idNew;
        }
    }

    /// <summary>
    /// Puts newCardId into the slot chosen by changeUsingCardsIndex and moves the slot's old card
    /// to wherever newCardId was. Example: mainCards [5], viceCards [7, 9], notUsingCards [3],
    /// index 2 and newCardId 3. changeID is 9, so notUsingCards becomes [9] and then viceCards[1] =
    /// 3, giving [7, 3]. With newCardId 7 instead, viceCards goes [9, 9] and then [9, 7], a swap.
    /// </summary>
    public static void changeUsingCards(int newCardId)
    {
        int changeID = getChangeUsingCardsID();

        tempChangeCards(mainCards, newCardId, changeID);
        tempChangeCards(viceCards, newCardId, changeID);
        tempChangeCards(notUsingCards, newCardId, changeID);
        
        // If the target slot held OneCardInfo.NoCardID, the moved card's old place in
        // notUsingCards now holds that value, so the entry is removed.
        notUsingCards.RemoveAll(x => x == OneCardInfo.NoCardID);

        // changeUsingCardsIndex must be 0 or above here. InitEditGroup leaves it at -1, so a
        // caller has to set it before swapping.
        if (changeUsingCardsIndex == 0)
        {
            mainCards[0] = newCardId;
        }
        else
        {
            viceCards[changeUsingCardsIndex - 1] = newCardId;
        }
    }

    public void CreatHuoDongPage()
	{

		PagesRoot.CreatePageAtRoot<HuoDongPage_2>();
        showGlobalChat = true;
	}


	public void SetBtnMainZhuYe()
	{
        CreatePageAtRoot<cMainPageList>();
	}


    public StateButton ZhuYeBtn;

    /// <summary>
    /// Filled by CreatMainBtnMenuInfo in bar order. DoManiBtn uses the array index as the button
    /// id, index 4 gets the task-state poller and index 5 gets its own state handling.
    /// </summary>
    public StateButton[] zhuYeBtnArr = new StateButton[6];

    /// <summary>
    /// Makes the poller in AddStateButtonEffective report a TaskAchieve value of 0 only once per
    /// return of the value 1.
    /// </summary>
    bool bTaskAchieveFlag = true;

    /// <summary>
    /// The bar's buttons sit at x = -53.52 + 21.408 * i. Button 0 is at -53.52 and button 5 at
    /// 53.52, so the six are centred on 0. Each click passes its index and target method to
    /// DoManiBtn.
    /// </summary>
    void CreatMainBtnMenuInfo()
    {
        string UIAtalsPath = "CommonBtnUI/";

        MainBtnGO = new GameObject("MainBtn");
        MainBtnGO.transform.parent = transform;

        MainBtnGO.transform.localPosition = new Vector3(0, -83.854164f, -300);
        Goblin.CreateSimple(MainBtnGO.transform, new Vector3(0, 0f, 1), "CommonBg/bottomBg", null, GBE_Anchor.BottomCenter);

        float BeginPosX = -53.52f;
        float BtnDeltaX = 21.408f;
        float BtnDeltaY = -3.584381f;
		

        zhuYeBtnArr[0] = ZhuYeBtn = ComUICtrl.CreateStateButton(MainBtnGO, new Vector3(BeginPosX + BtnDeltaX * 0, BtnDeltaY, 0f), UIAtalsPath + "ico_0", () =>
        {
            DoManiBtn(SetBtnMainZhuYe, 0);
        }, string.Empty);
        zhuYeBtnArr[1] = ComUICtrl.CreateStateButton(MainBtnGO, new Vector3(BeginPosX + BtnDeltaX * 1, BtnDeltaY, 0f), UIAtalsPath + "ico_1", () =>
        {
            DoManiBtn(SetBtnGroup, 1);
        }, string.Empty);
        zhuYeBtnArr[2] = ComUICtrl.CreateStateButton(MainBtnGO, new Vector3(BeginPosX + BtnDeltaX * 2, BtnDeltaY, 0f), UIAtalsPath + "ico_2", () =>
        {
            DoManiBtn(SetBtnMainNeiZheng, 2);
        }, string.Empty);
        zhuYeBtnArr[3] = ComUICtrl.CreateStateButton(MainBtnGO, new Vector3(BeginPosX + BtnDeltaX * 3, BtnDeltaY, 0f), UIAtalsPath + "ico_3", () =>
        {
            DoManiBtn(CreateGeRenZhanPage, 3);
        }, string.Empty);
        zhuYeBtnArr[4] = ComUICtrl.CreateStateButton(MainBtnGO, new Vector3(BeginPosX + BtnDeltaX * 4, BtnDeltaY, 0f), UIAtalsPath + "ico_4", () =>
        {
            DoManiBtn(SetBtnDailyTask, 4);
        }, string.Empty);
        zhuYeBtnArr[5] = ComUICtrl.CreateStateButton(MainBtnGO, new Vector3(BeginPosX + BtnDeltaX * 5, BtnDeltaY, 0f), UIAtalsPath + "ico_5", () =>
        {
            DoManiBtn(SetBtnMainBazaar, 5);
        }, string.Empty);

        // 滚动消息
        ComUICtrl.CreatGongGao(MainBtnGO, new Vector3(0, 11.23502f, -10f));

        // Must run after the array is filled, because it reads zhuYeBtnArr[4].
        AddStateButtonEffective();
    }

    private void AddStateButtonEffective()
    {
        // Returns 2 while a guide runs and whenever no other case matches. It returns 1 while
        // TaskAchieve is 1 and re-arms the flag. It returns 0 the first time TaskAchieve is 0
        // after that, then sets TaskAchieve to -1 and clears the flag, so the next calls return 2
        // until 1 is seen again.
        Func<int> checkFunc = () =>
        {
            if (NewGuidePage.isGuiding)
            {
                return 2;
            }
            if (GameDataMng.UserInfo.TaskAchieve == 1)
            {
                bTaskAchieveFlag = true;
                return 1;
            }
            else if (GameDataMng.UserInfo.TaskAchieve == 0 && bTaskAchieveFlag)
            {
                bTaskAchieveFlag = false;
                GameDataMng.UserInfo.TaskAchieve = -1;
                return 0;
            }
            return 2;
        };
        zhuYeBtnArr[4].gameObject.AddComponent<ChangeStateButton>().
            SetFucUpdate(checkFunc, 0.25f, 4);
    }

    /// <summary>
    /// Every other button is set to state (1, 0). The pressed button gets (4, 1) if it is index 5
    /// and (4, 0) otherwise. The action always runs for indices 0 to 4; for index 5 it runs only
    /// when that button's iStateCount is 0 or UIManager has a FocusObject.
    /// </summary>
    void DoManiBtn(Action DoAction, int btnIndex)
    {
        for (int i = 0; i < zhuYeBtnArr.Length; i++)
        {
            if (btnIndex != i)
            {
                zhuYeBtnArr[i].SetButtonState(1, 0);
            }
        }

		if(btnIndex == 5)
		{
			zhuYeBtnArr[btnIndex].SetButtonState(4,1);
		}
		else
		{
			zhuYeBtnArr[btnIndex].SetButtonState(4,0);
		}

		if(btnIndex != 5 || (btnIndex == 5&&(zhuYeBtnArr[btnIndex].iStateCount==0||UIManager.instance.FocusObject!=null)))
		{
			DoAction();
		}
    }

    /// <summary>
    /// Reloads the formation copies on every call. During the EquipHighest guide the reload still
    /// happens but the edit page is not opened.
    /// </summary>
    public void SetBtnCardGroup()
    {
        InitEditGroup();
        if (NewGuidePage.curGuideType != (int)NewGuidePage.GuideType.EquipHighest)
        {
            CreatePageAtRoot<EditUsingCardsPage>();
        }
    }


    public void InitBiandui()
    {
        InitEditGroup();
    }

    public void SetBtnDailyTask()
    {
        CreatePageAtRoot<MeiRiRenWuPage>();
    }

	//初始化编队卡牌数据
	public static void InitEditGroup()
	{

		// The old list objects are emptied before new copies are assigned, so any code still
		// holding the old lists sees them empty. The copies keep edits away from the lists in
		// UserInfo.
		mainCards.Clear();
		viceCards.Clear();
		notUsingCards.Clear();
        mainCards = new List<int>(GameDataMng.UserInfo.mainCards);
        viceCards = new List<int>(GameDataMng.UserInfo.viceCards);
        notUsingCards = new List<int>(GameDataMng.UserInfo.notUsingCards);
		
		changeUsingCardsIndex = -1;
	}

    public static void InitGroup()
    {
    }

	//获取修改目标
	public static int changeUsingCardsIndex = 0;
	/// <summary>
	/// Asserts that changeUsingCardsIndex lies in [0, UsingCardMax), then returns the card id held
	/// in that slot. It uses the same slot mapping as changeUsingCards.
	/// </summary>
	public static int getChangeUsingCardsID()
	{
		MyDebug.Assert(changeUsingCardsIndex >= 0 && changeUsingCardsIndex < GameDataMng.GameInfo.UsingCardMax," MainMenuMeths.changeUsingCardsIndex not init !!");

        if (changeUsingCardsIndex == 0)
        {
            return mainCards[0];
        }
        else
        {
            return viceCards[changeUsingCardsIndex - 1];
        }
	}

	public void SetBtnGroup()
	{
		MainMenuMeths.Inst.SetBtnCardGroup();
	}

    /// <summary>
    /// Without enough energy for the boss stage, only the shortage page opens. Otherwise
    /// completeOne is true when the stage's crossing record shows Complete &gt;= 100, and false
    /// when there is no record.
    /// </summary>
    public void ToZhanChang()
    {
        OneStageInfo nextStageInfo = GameDataMng.UserInfo.UserBossMap;
        if (GameDataMng.UserInfo.Energy < nextStageInfo.ActionPoint)
        {
            CreatePage<TiLiJunLingBuZuPage>(false).SetData(TiLiJunLingBuZuPage.FromTyep.tiLiBuZu);
        }
        else
        {
            bool completeOne = false;
            OneStageCrossingInfo nextStageCrossing;
            if (GameDataMng.UserInfo.userCrossing.TryGetValue(nextStageInfo.ID, out nextStageCrossing))
            {
                completeOne = nextStageCrossing.Complete >= 100 ? true : false;
            }
            CreatePageAtRoot<cDoStageWindow>().init(nextStageInfo, completeOne);
        }
    }

	/// <summary>
	/// On the first visit outside a guide, curStageIndex becomes the highest ID among the crossing
	/// records, or 0 if there are none. It moves one step further if that next stage is enabled;
	/// for example, records for IDs 1 to 4 with stage 5 enabled give 5. isFirstChuangGuan is not
	/// changed here. Otherwise the stage list opens for curBigMapID, which is forced to 1 during a
	/// guide.
	/// </summary>
	public void SetBtnMainNeiZheng()
	{
		if(isFirstChuangGuan && !NewGuidePage.isGuiding)
		{
			curStageIndex = 0;
			foreach(KeyValuePair<int,OneStageCrossingInfo> kv in GameDataMng.UserInfo.userCrossing)
			{
				int key = kv.Value.ID;
				curStageIndex = Mathf.Max(curStageIndex,key);
			}
			if(GameDataMng.UserInfo.isStageCrossingEnable(curStageIndex+1))
				curStageIndex++;


			CreatePageAtRoot<cMapMainUI>();
		}
		else
		{
			if (NewGuidePage.isGuiding)
				curBigMapID = 1;
			CreatePage<cStageListUiPage>(true).setBigMapID(curBigMapID);
		}
	}

	public void SetBtnMainQiangHua()
	{
		// During a guide, the vice card selection opens straight in Strengthen mode for
		// mainCards[0], so the formation copy must be loaded.
		if(NewGuidePage.isGuiding)
			CreatePageAtRoot<ViceCardSelectMeths>().init(ViceCardSelectMeths.CardChangeType.Strengthen, mainCards[0]);
		else
			CreatePageAtRoot<MainCardSelectMeths>();
	}

	public void SetBtnFuBen()
	{

	}

    /// <summary>
    /// Stops after the level tip when the mode is locked. Otherwise it refreshes CurAreaID and asks
    /// for the player list from the guide or the normal endpoint; both replies are parsed into
    /// TaoFaInfo.
    /// </summary>
    public void CreateGeRenZhanPage()
    {
        if (!checkTaofaOpenLevel())
        {
            return;
        }
        resetCurAreaID();
        if (NewGuidePage.isGuiding)
        {
            WebRequestHelper.NewGuideTaofaPlayerList(msg => {
                CreatePageAtRoot<GeRenZhanPage>().SetData(GameDataMng.JsonToObject<TaoFaInfo>(msg));
            });
        }
        else
        {				
            WebRequestHelper.TaofaPlayerList(msg=>
            {
                    CreatePageAtRoot<GeRenZhanPage>().SetData(GameDataMng.JsonToObject<TaoFaInfo>(msg));
            });
        }
    }

    /// <summary>
    /// 检测讨法模式是否开放
    /// </summary>
    /// <returns></returns>
    bool checkTaofaOpenLevel()
    {
        bool isPass = false;
		// Passes when Level + 1 >= OpenFighting. With OpenFighting 10, Level 9 passes and Level 8
		// gets the tip.
		if (GameDataMng.UserInfo.Level+1 < GameDataMng.GameInfo.OpenFighting)
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0),null).
                SetData(string.Format(edStr.Inst.GetStr("TAO_FA_XIA_YI_GUAN_TIP"),GameDataMng.GameInfo.OpenFighting),2.5f);
        }
        else
        {
            isPass = true;
        }
        return isPass;
    }

    public void CreateGongChengZhanPage()
    {
        if (!checkTaofaOpenLevel())
        {
            return;
        }
        
        resetCurAreaID();
        CreatePageAtRoot<GongChengZhanPage>();
    }

    /// <summary>
    /// Starts from the next area id and steps back one when area id - 1 exists in AreaInfo but has
    /// no entry in areaReward. For example, a next id of 4 with area 3 unrewarded gives 3.
    /// </summary>
    public static void resetCurAreaID()
    {
        CurAreaID = UserInfoUtils.GetNextAreaID();
        int Index = CurAreaID - 1;
        if (GameDataMng.GameInfo.AreaInfo.ContainsKey(Index) && !GameDataMng.UserInfo.areaReward.ContainsKey(Index))
        {
            CurAreaID--;
        }
    }

	public static void InitEquip()
	{
		OwnEquips = new List<int>(GameDataMng.UserInfo.OwnEquip);
	}

	/// <summary>
	/// The strengthen, wear and sell buttons all open the same selection page; each first reloads
	/// OwnEquips and resets only the state its flow uses.
	/// </summary>
	public void SetBtnStrengthenEquip()
	{
		InitEquip();
		equipSoldCards.Clear();
		strengthenMainEquip = -1;
		strengthenViceEquips.Clear();
		CreatePageAtRoot<MainEquipSelectUIMeths>();
	}

	public void SetBtnWearEquip()
	{
		InitEquip();
		equipCardID = -1;
		CreatePageAtRoot<MainEquipSelectUIMeths>();
	}
	
	public void SetBtnSoldEquip()
	{
		InitEquip();
		equipSoldCards.Clear();
		CreatePageAtRoot<MainEquipSelectUIMeths>();
	}

	public void SetBtnMainBazaar()
	{
		CreatePageAtRoot<BazaarPage>();
	}

	public void SetBtnMainCaiDan()
	{
		MyPanelBase.CreatePanel<cCaiDan>(transform, new Vector3(0, 0, -700));

	}

	public void SetBtnCardChuShou()
	{
		InitEditGroup();
		CreatePageAtRoot<cCardBaoPage>();
	}

	public void SetBtnHaoYouPage()
	{	
		CreatePageAtRoot<NewHaoYouPage>();
	}

    public void SetBtnCardGiftSelsected(FriendInfo friendInfo)
    {
        InitEditGroup();
        GiftSelectedCardList.Clear();
        CreatePageAtRoot<GiftPage>().initWithParam(friendInfo);
    }

	//获得道具目录数据
	public void SetBtnDaoJu(float ScrollToItemPos = 0)
	{
        if (DaoJuList == null)
		{
			initDaoJuMoKuai();
		}
        CreatePageAtRoot<DaoJuPage>().Init( DaoJuPage.PanelType.Item,ScrollToItemPos );
	}

	/// <summary>
	/// Rebuilds the list from the keys of GameInfo.Item, in the dictionary's enumeration order.
	/// </summary>
	public void initDaoJuMoKuai()
	{
		DaoJuList.Clear();
		foreach(KeyValuePair<int,OneItemInfo> kv in GameDataMng.GameInfo.Item)
		{
			DaoJuList.Add( kv.Key );
		}
	}

	public void SetSettingPage()
	{
		CreatePageAtRoot<SettingPage>();
	}

    /// <summary>
    /// Parameterless form of SetShop, matching the Action signature that DoManiBtn takes.
    /// </summary>
    public void SetShop2()
    {
        SetShop(0f);
    }

	public void SetShop( float ScrollToItemPos = 0 )
	{
		if(DaoJuList == null)
		{
			initDaoJuMoKuai();
		}

        CreatePageAtRoot<BazaarPage>().Init(BazaarPage.PanelType.Item, ScrollToItemPos);
	}

	public void SetChongZhi()
	{
		CreatePageAtRoot<BazaarPage>().Init(BazaarPage.PanelType.Recharge, 0);
	}

    public void SetLibao(float scrollTo = 0)
    {
        CreatePageAtRoot<BazaarPage>().Init(BazaarPage.PanelType.Libao, scrollTo);
    }

    public enum RequestMsg
    {
        neverQuest = 0,
        alreadyQuest = 1
    }

    public static RequestMsg requestMsg = RequestMsg.neverQuest;

    //私信
    public void SetBtnMsgSyestm()
    {
        requestMsg = RequestMsg.neverQuest;
        CreatePageAtRoot<MsgPage>();
    }

    //竞技场
    public void SetBtnChallengeBattle()
    {
			// The arena opens when Level + 1 >= ArenaLevel; the rank reply is handled by
			// ChallengeBattleCallBack.
			if (GameDataMng.UserInfo.Level + 1 >= GameDataMng.GameInfo.ArenaLevel)
        {
			WebRequestHelper.ChallengeRankPage(ChallengeBattleCallBack);
        }
			else
			{
				MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0),null).SetData(
					string.Format(edStr.Inst.GetStr("MainMenu_JingJiChangWeiJieSuo"),GameDataMng.GameInfo.ArenaLevel), 2.5f);
			}
    }

    void ChallengeBattleCallBack(JsonData msg)
    {
		
        BattlePlayerListInfo battlePlayerInfo = GameDataMng.JsonToObject<BattlePlayerListInfo>(msg);
        ChallengeBattleUIMeths challengeBattleUi = CreatePageAtRoot<ChallengeBattleUIMeths>();
        challengeBattleUi.battlePlayerInfo = battlePlayerInfo;
    }

    //研究
    public enum TalentType
    {
        JunShi,
        NeiZheng,
        KeJi
    }
    public static TalentType talentType = TalentType.JunShi;

    public void SetBtnTalent()
    {
        // Uses the same ArenaLevel threshold as the arena button, with its own tip text.
        if (GameDataMng.UserInfo.Level + 1 >= GameDataMng.GameInfo.ArenaLevel)
        {
            CreatePageAtRoot<TalentInfoUI>();
        }
        else
        {
			MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0),null).SetData(
				edStr.Inst.GetStr("YAN_JIU_JIE_SUO_DENG_JI") + GameDataMng.GameInfo.ArenaLevel + edStr.Inst.GetStr("JI"), 2.5f);
        }
    }
    //包裹
    public void SetBtnBaoGuo()
    {
        SetBtnDaoJu(0f);
    }
    //挑战
    public void SetBtnTiaozhan()
    {
        CreatePageAtRoot<TiaoZhanPage>();
    }

    public void SetBtnTiaozhan(TiaoZhanPanel startPanel)
    {
        CreatePageAtRoot<TiaoZhanPage>().init(startPanel);
    }

    //清报
    public void SetBtnQingbao()
    {
        CreatePageAtRoot<MeiRiRenWuPage>();
    }
    //VIP
    public VipPage SetBtnVipPage(bool isBackToMainPage = false)
    {
        // With isBackToMainPage, the page opens at the root and its back action reopens the home
        // page through Inst. Otherwise it is created with CreatePage(false).
        VipPage vipPage = null;
        if (isBackToMainPage)
        {
            vipPage = CreatePageAtRoot<VipPage>();
            vipPage.SetBackAction(() =>
            {
                MainMenuMeths.Inst.SetBtnMainZhuYe();
            });
        }
        else
        {
            vipPage = CreatePage<VipPage>(false);
        }
        return vipPage;
    }


    public void SetFacebook(JsonData msg)
    {
        FaceBook.FaceBookShareConfig faceBookShare = GameDataMng.JsonToObject<FaceBook.FaceBookShareConfig>(msg);
        CreatePageAtRoot<FaceBook>().FaceBookInfo = faceBookShare;
    }

    //新手任务
    public void SetNoviceTask(JsonData msg)
    {
        // The "Novice" entry is parsed into a dictionary. When its count reaches the number of
        // novice tasks for the current NoviceRound, the reward page opens; otherwise the progress
        // page gets the dictionary. Both read isOldPlayer as an int.
        Dictionary<int, int> noviceReword = GameDataMng.JsonToObject<Dictionary<int, int>>(msg["Novice"]);
        if (noviceReword.Count >= GameDataMng.GameInfo.TaskNovice[GameDataMng.UserInfo.NoviceRound].Novice.Count)
        {
            NoviceRewardPage rewardPage = CreatePageAtRoot<NoviceRewardPage>();
            rewardPage.IsOldPlayer = (int)msg["isOldPlayer"];
        }
        else
        {
            NoviceConPage noviceTask = CreatePageAtRoot<NoviceConPage>();
            noviceTask.SetData(noviceReword, (int)msg["isOldPlayer"]);
        }
    }
    //军师助阵
    public void SetJunShiZhuYan()
    {
        CreatePage<JunShiZhuYanPage>(false);
    }

    //头像设置
    public void SetBtnPhoto()
    {
        CreatePageAtRoot<PhotoInfoUI>();
    }
    //资料
    public void SetBtnZiLiao()
    {
        WebRequestHelper.GetPlayerInfo(GameDataMng.UserInfo.ID, LookPlayerInfo);
    }

    void LookPlayerInfo(JsonData msg)
    {
        // The parsed reply's result is handed to a page created with CreatePage(false) and moved
        // to z -400.
        LookPlayerInfoMsg jsonInfo = GameDataMng.JsonToObject<LookPlayerInfoMsg>(msg);
        LookPlayerInfoPage lookPlayerInfoPage = CreatePage<LookPlayerInfoPage>(false);
        lookPlayerInfoPage.transform.localPosition = new Vector3(0, 0, -400);
        lookPlayerInfoPage.lookPlayerInfoMsg = jsonInfo.result;
    }

	public void SetBtnMainQiehuan()
	{
		MyPanelBase.CreatePanel<cQieHuanUI>(transform, new Vector3(0, 0, -700));
	}

    public void CreateQianDaoPage(JsonData msg, Action end)
	{
        MeiRiQianDaoConfig meiRiQianDaoConfig = GameDataMng.JsonToObject<MeiRiQianDaoConfig>(msg);

        // With no LoginData, an error is logged and the activity page opens directly. The end
        // action is not passed on.
        if (null == meiRiQianDaoConfig.LoginData)
        {
            MyDebug.LogError("BBBBBB");
            CreatHuoDongPage();
            return;
        }

		MeiRiQianDaoPage qiandaoPage = CreatePageAtRoot<MeiRiQianDaoPage>();
		qiandaoPage.transform.localPosition = new Vector3(0, 0, 0);
        qiandaoPage.SetData(meiRiQianDaoConfig, end);
	}


    /// <summary>
    /// 是否开启活动界面活动
    /// 做互斥
    /// </summary>
    public static Dictionary<int, bool> activityOpenState = new Dictionary<int, bool>();

    /// <summary>
    /// The keys are copied first so values can be written while looping. With {1: true, 2: false}
    /// and curID 2, the result is {1: false, 2: true}; calling again with 2 sets both to false. The
    /// default -1 turns every entry off unless -1 is itself a key.
    /// </summary>
    public static void ResetaActivityOpenState(int curID = -1)
    {
        List<int> keys = new List<int>(activityOpenState.Keys);

        foreach (int key in keys)
        {
            if (key == curID)
                activityOpenState[key] = !activityOpenState[key];
            else
                activityOpenState[key] = false;
        }
    }

    public static int lasetClickHuoDongItemIndex = -100;

    /// <summary>
    /// 充值界面
    /// </summary>
    public static BazaarPage CreateRechargePanel(bool getParentPage = false, PageFromType pageFrom = PageFromType.Nothing)
    {
        // Static, so it can run without Inst. The getParentPage flag goes to CreatePage, and the
        // recharge panel opens at scroll 0 with the given pageFrom.
        BazaarPage bazaarPage = PagesRoot.CreatePage<BazaarPage>(getParentPage);
        bazaarPage.Init(BazaarPage.PanelType.Recharge, 0, pageFrom);
        return bazaarPage;
    }

	public static bool isTest_ChongZhi = false;
	public static string chongZhiOrder = string.Empty;
	public static float? buyWaitTime = null;
}
