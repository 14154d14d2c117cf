/*
 * Builds and runs the arena challenge page: a top bar with rank, challenge tokens (BP) and
 * exploit, a row of rank/history/shop buttons, a next-challenge countdown, a scrolling reward
 * strip and a scroll list of opponents. Start builds all of this from the battlePlayerInfo field,
 * and Update rewrites the live text fields every frame from GameDataMng.UserInfo. The page
 * switches between two modes that share one scroll list: the opponent list, whose rows can start a
 * fight, and a rank view with four tabs, whose rows only open a player's details. ShowRankInfo
 * tears down the opponent-mode widgets and ShowMyListInfo rebuilds them. Server replies come back
 * through WebRequest callbacks that parse the JsonData and then refill the list or open another
 * page.
 */
using UnityEngine;
using System.Collections.Generic;
using LitJson;
public class ChallengeBattleUIMeths : PageBase
{
    /// <summary>
    /// Shared by both the opponent list and the rank list. It is created on first use in
    /// SetBattleListInfo, and SetBattleRankInfo relies on that having already happened.
    /// </summary>
    UIScrollList battlePersonList;
    UIScrollList battleInfoList;

    public GameObject battleInfoItem;
    /// <summary>
    /// 加军令数字显示
    /// </summary>
    NumberSprite SpriteNum;
    /// <summary>
    /// 下次挑战还剩余的时间
    /// </summary>
    SpriteText stNextChallenge;
    /// <summary>
    /// Must be assigned before Start runs, because Start fills the first list from it and
    /// CreateTopText reads its BagRewardId to pick the reward text.
    /// </summary>
    public BattlePlayerListInfo battlePlayerInfo;

    /// <summary>
    /// Holds the rank-view button in opponent mode and the back button in rank mode; each mode
    /// switch destroys the current one before assigning the next.
    /// </summary>
    TexButton button;
    UIButton buttonAddBattleSprite;
    TexButton recordListBtn;
    TexButton shopBtn;
    ImageButton ibRnak_1;
    ImageButton ibRnak_2;
    ImageButton ibRnak_3;
    ImageButton ibRnak_4;
    SpriteText SpriteTextTimer;
    SpriteText SpriteTextBP;
    SpriteText SpriteTextRank;
    /// <summary>
    /// Parent strip of the scrolling reward line; destroying it also removes awardObj and
    /// stFaFangTime, which hang beneath it.
    /// </summary>
    Goblin stFaFang;
    SpriteText stFaFangTime;
    GameObject rootObj;
    /// <summary>
    /// Fire background placed under the scroll list; it is recreated on every list refill and
    /// destroyed by DestroyRankBtn.
    /// </summary>
    Goblin atsFireBg;
    Goblin tempNextChallenge;
    /// <summary>
    /// Container that iTween scrolls in a loop; its 1.2 scale is also applied in the
    /// scroll-distance formula in CreateTopText.
    /// </summary>
    GameObject awardObj;

    /// <summary>
    /// Holds the four rank tabs while in rank mode; it is empty in opponent mode once
    /// DestroyRankBtn has cleared it.
    /// </summary>
    List<TexButton> TabBtn = new List<TexButton>();
    /// <summary>
    /// The build order matters: CreateTopInfo creates SpriteNum, which later buy callbacks write
    /// to, and CreatTextInfo needs battlePlayerInfo for the reward text before the opponent list is
    /// filled from the same data.
    /// </summary>
    public override void Start()
    {
        base.Start();

        CreateTopInfo();
        CreateTopButton();
        CreatTextInfo();
        SetTreasureBoxInfo_CurAndNext(GameDataMng.UserInfo.ArenaRank);  
        // Two tutorial checks run here, one for the arena introduction and one for leaving it;
        // both pass the main-menu challenge button setter as their callback.
        NewGuidePage.checkGuide(this, NewGuidePage.GuideType.JingJiChang_JieShao, null, MainMenuMeths.Inst.SetBtnChallengeBattle);
        NewGuidePage.checkGuide(this, NewGuidePage.GuideType.JingJiChang_TuiChu, null, MainMenuMeths.Inst.SetBtnChallengeBattle);
        SetBattleListInfo(battlePlayerInfo);//接受服务器数据直接调用
    }
    //创建根节点
    void CreateRootObj()
    {
        // Any earlier root is destroyed first, so repeated calls leave only one RootObj under this
        // page.
        if (rootObj)
            Destroy(rootObj);
        rootObj = new GameObject("RootObj");
        rootObj.transform.parent = transform;
    }
    protected override void Update()
    {
        base.Update();
        UpdateUIInfo();
    }
    /// <summary>
    /// Each text is rewritten only when its field holds an object, so widgets that a mode switch
    /// has removed are skipped.
    /// </summary>
    void UpdateUIInfo()
    {
        if (SpriteTextRank != null)
            SpriteTextRank.Text = GameDataMng.UserInfo.ArenaRank.ToString();
        if (SpriteTextTimer != null)
            SpriteTextTimer.Text = ChangeTimeForm.SetTimeInfo((int)GameDataMng.UserInfo.BattleTimer);
        if (SpriteTextBP != null)
            SpriteTextBP.Text = GameDataMng.UserInfo.BP.ToString();
        if (buttonAddBattleSprite != null)
        {

            // The add-token button is disabled and pushed back to z 100 when BP is negative or 20
            // and above; for example, BP 20 disables it and BP 19 enables it. The enable branch
            // does not move the button back.
            if (GameDataMng.UserInfo.BP < 0 || GameDataMng.UserInfo.BP >= 20)
            {
                buttonAddBattleSprite.transform.localPosition = new Vector3(0, 0, 100);
                buttonAddBattleSprite.controlIsEnabled = false;
            }
            else
            {
                buttonAddBattleSprite.controlIsEnabled = true;
            }
        }

        // The reward countdown is refreshed only while the timer, truncated to an int, is zero or
        // more.
        if (stFaFangTime != null && (int)GameDataMng.UserInfo.ArenaRewardTimer >= 0)
        {
            //显示发放时间
            stFaFangTime.Text = edStr.Inst.GetStr("FA_FANG_SHI_JIAN") + ComFunc.GetTimeStr((int)GameDataMng.UserInfo.ArenaRewardTimer);
        }
    }
    /// <summary>
    /// Steps BoxCnt by 0.001 per call until it reaches 1, then resets it to 0, so one full cycle
    /// takes about a thousand calls.
    /// </summary>
    private void MoveToNext()
    {
        if (BoxCnt < 1)
        {
            BoxCnt += 0.001f;
        }
        else
        {
            BoxCnt = 0;
        }
    }
    /// <summary>
    /// Maps an arena rank to a box tier held in a local: 1–9 gives 1, 10–99 gives 2, 100–499 gives
    /// 3, 500–999 gives 4, 1000–1999 gives 5, and 2000 or more, or 0, gives 6. For example, rank
    /// 250 falls in 100–499 and gives 3, while a negative rank leaves it at 0.
    /// </summary>
    void SetTreasureBoxInfo_CurAndNext(int _curRank)
    {
        int curBoxId = 0;
        int nextBoxId = 0;
        int tempRank = 0;
        tempRank = _curRank;

        if (tempRank >= 1 && tempRank <= 9)
        {
            curBoxId = 1;
        }
        else if (tempRank >= 10 && tempRank <= 99)
        {
            curBoxId = 2;
        }
        else if (tempRank >= 100 && tempRank <= 499)
        {
            curBoxId = 3;
        }
        else if (tempRank >= 500 && tempRank <= 999)
        {
            curBoxId = 4;
        }
        else if (tempRank >= 1000 && tempRank <= 1999)
        {
            curBoxId = 5;
        }
        else if (tempRank >= 2000 || tempRank == 0)
        {
            curBoxId = 6;
        }
    }
    
    /// <summary>
    /// Fills the shared scroll list with challengeable opponents. The list is cleared first so that
    /// switching back from rank mode does not stack rows.
    /// </summary>
    private void SetBattleListInfo(BattlePlayerListInfo _battlePlayerInfo)
    {
        if (battlePersonList == null)
            battlePersonList = CreatScrolList(46.37378f, BG_Botton_Y / UIManager.ScreenPos2LocalPos, "battlePersonList", 150, true);
        battlePersonList.ClearList(true);
        //创建场景动画
        atsFireBg = Goblin.CreateSimple( battlePersonList.transform, new Vector3(0, -28 + 0, 2), "ChallengeBattleUIInfo/firebg");
        
        foreach (var n in _battlePlayerInfo.PlayerInfo)
        {
            // Each row is created under the page and then handed to the scroll list through
            // AddItem.
            BattlePersonListItem battlePersonListItem = ComUICtrl.CreateComponent<BattlePersonListItem>(transform,new Vector3(0,0,0));
            battlePersonListItem.SetBattlePlayerListInfo(n.Value, edStr.Inst.GetStr("TIAOZHAN"), LookPlayerInfo);
            // Copied into a loop-local so that each row's delegate captures its own player ID.
            int tempPlayerID = n.Value.ID;
            battlePersonListItem.TiaoZhanAction = delegate(){
                // The timer is truncated to an int, so a remaining 0.7 seconds counts as ready.
                // When ready, a player with tokens fights; a player without tokens is sent to the
                // buy-token flow instead.
                if((int)GameDataMng.UserInfo.BattleTimer <= 0) 
                {
                    if(GameDataMng.UserInfo.BP > 0)
                    {
                        FightPersonFun(tempPlayerID);
                    }else
                    {
                        AddBattleSprite();//点击先加挑战令
                    }
                }
                else 
                {
                    // While the cooldown is still running, the row opens the shortage page in its
                    // yuanbaobuzu mode rather than the cooldown dialog.
                    TiLiJunLingBuZuPage _exTiLiJunLingGetPageScript 
                    = this.CreatePage<TiLiJunLingBuZuPage>(false);
                    _exTiLiJunLingGetPageScript.SetData(TiLiJunLingBuZuPage.FromTyep.yuanbaobuzu,null);                   
                } 
            };
            battlePersonList.AddItem(battlePersonListItem.gameObject);
        }
    }
    /// <summary>
    /// 玩家挑战玩家
    /// </summary>
    void FightPersonFun(int PersonID)
    {
        // A fight request goes out only if the cooldown is at most 1800 and BP is positive.
        // Otherwise a BP of zero or less leads to buying tokens, and a positive timer leads to the
        // paid cooldown removal. For example, a timer of 2000 with BP 3 reaches RemoveBattleCD.
        // Rows only call this method when the timer is 0 or less, so from a row the first branch
        // is taken.
        if (GameDataMng.UserInfo.BattleTimer <= 1800f && GameDataMng.UserInfo.BP > 0)
        {
            WebRequestHelper.FightPerson(PersonID, startFightInfoUI);
        }
        else if (GameDataMng.UserInfo.BP <= 0)
        {
            AddBattleSprite();
        }
        else if(GameDataMng.UserInfo.BattleTimer > 0)
        {
            RemoveBattleCD();//是否要花钱
        }
    }
    #region 多功能操作函数
    /// <summary>
    /// 查看挑战对象单体信息
    /// </summary>
    void LookPlayerInfo(JsonData msg)
    {
        // Parses the reply and opens the player-info page without replacing this one, passing it
        // the result part of the message.
        LookPlayerInfoMsg data = GameDataMng.JsonToObject<LookPlayerInfoMsg>(msg);
        LookPlayerInfoPage lpi  =  this.CreatePage<LookPlayerInfoPage>(false);
        lpi.lookPlayerInfoMsg = data.result;
    }
    /// <summary>
    /// 开始战斗
    /// </summary>
    void startFightInfoUI(JsonData msg)
    {
        // Opens the battle page in replace mode, giving it the parsed BattleInfo, the main-menu
        // challenge button setter as its return action, and the player-versus-player fight type.
        this.CreatePage<BattlePage>(true).init(GameDataMng.JsonToObject<BattleInfo>(msg),MainMenuMeths.Inst.SetBtnChallengeBattle,FightFromType.WanJiaZhanDou);
    }
    #endregion


    /// <summary>
    /// 加载排行榜排名靠前的玩家信息列表
    /// </summary>
    private void SetBattleRankInfo(BattlePlayerListInfo _battleRankInfo)
    {
        battlePersonList.ClearList(true);
        atsFireBg = Goblin.CreateSimple(battlePersonList.transform, new Vector3(0, -28 + 0, 2), "ChallengeBattleUIInfo/firebg");
         
        foreach (var n in _battleRankInfo.PlayerInfo)
        {
            int tempPlayerID = n.Value.ID;
            BattlePersonListItem battlePersonListItem
                 = ComUICtrl.CreateComponent<BattlePersonListItem>(transform, new Vector3(0, 0, 0));
            battlePersonListItem.SetBattlePlayerListInfo(n.Value, edStr.Inst.GetStr("CHA_KAN"), LookPlayerInfo);
            battlePersonListItem.TiaoZhanAction = delegate() { new WebRequest("userFriends",
                          "getFriendsInfo", LookPlayerInfo, "Params", tempPlayerID.ToString()); };

            // Only ranks 1, 2 and 3 get a badge, all placed at the same offset inside the row; any
            // other rank adds nothing.
            int huiZhangRank = n.Value.ArenaRank; //显示前三名的徽章

            switch (huiZhangRank)
            {
                case 1:
                    Goblin.CreateSimple(battlePersonListItem.transform, new Vector3(57.44441f, 0.3945122f, -5), "ChallengeBattleUIInfo/First");
                    break;
                case 2:
                    Goblin.CreateSimple(battlePersonListItem.transform, new Vector3(57.44441f, 0.3945122f, -5), "ChallengeBattleUIInfo/Second");
                    break;
                case 3:
                    Goblin.CreateSimple(battlePersonListItem.transform, new Vector3(57.44441f, 0.3945122f, -5), "ChallengeBattleUIInfo/Third");
                    break;
            }

            battlePersonList.AddItem(battlePersonListItem.gameObject);
        }
    }
    /// <summary>
    /// 创建文字信息
    /// </summary>
    private void CreatTextInfo()
    {
        // The countdown panel, its label and the red timer text built here are the same widgets
        // that ShowRankInfo removes and ShowMyListInfo recreates.
        tempNextChallenge = Goblin.Create(transform, "GainCardInfo/TopBG_Treasure",
                                     new Vector3(0, 50.5f, -203f), gbd_GainCardInfo.TopBG_Treasure);
        stNextChallenge = ComUICtrl.CreatText(tempNextChallenge.gameObject, new Vector3(-9.475517f, 0, -5), "LeftBattleTime",
                                               edStr.Inst.GetStr("NEXT_CHALLENGE"), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center,
                                       SpriteText.Alignment_Type.Left, 100, 0);

       SpriteTextTimer = ComUICtrl.CreatText(tempNextChallenge.gameObject, new Vector3(0+2,0,-5), "LeftBattleTimeValue", 
           ChangeTimeForm.SetTimeInfo((int)GameDataMng.UserInfo.BattleTimer), Color.red, FontSize.MID, SpriteText.Anchor_Pos.Middle_Left,
                                                                         SpriteText.Alignment_Type.Left, 100, 0);
       CreateTopText();
        
    }
    /// <summary>
    /// 创建排名信息
    /// </summary>
    private void CreateTopInfo()
    {
        // The rank and exploit texts are written once here from UserInfo; only SpriteNum, the BP
        // counter, is kept in a field for later updates.
        Goblin topBigBgIcon = Goblin.CreateSimple(transform, new Vector3(0, 87.72421f, -203f), "ChallengeBattleUIInfo/Top_BG");
        //创建排名有关的信息
        ComUICtrl.CreateTextDJ(topBigBgIcon.gameObject, new Vector3(-12.41477f, 0+3.868805f, -1f), "Rank",
            GameDataMng.UserInfo.ArenaRank.ToString(), Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Right,
            SpriteText.Alignment_Type.Left, 100, 0).transform.localScale = new Vector3(1.25f, 1.25f, 1);//排名
        SpriteNum = ComUICtrl.CreateNumSprite(topBigBgIcon.gameObject, new Vector3(48.14143f, 3.85611f, -1), "ImageNum/ChallengeBattlleNum", 20, NumberSprite.Align.Center);
        SpriteNum.SetNumber(GameDataMng.UserInfo.BP.ToString());
        SpriteNum.SetNumColor(Color.red);

        ComUICtrl.CreateTextDJ(topBigBgIcon.gameObject, new Vector3(-12.41477f, 0-5.405083f, -1f), "gongxun",
                GameDataMng.UserInfo.Exploit.ToString(), Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Right,
            SpriteText.Alignment_Type.Left, 100, 0).transform.localScale = new Vector3(1.25f, 1.25f, 1);//功勋
        CreatButtonInfo(topBigBgIcon.gameObject);//支付按钮
    }
    /// <summary>
    /// 创建排名下面的Text
    /// </summary>
    private void CreateTopText()
    {
       // The reward description is looked up in GameDataMng.GameInfo.BagReward using
       // battlePlayerInfo.BagRewardId, so the field must be set before this runs.
       string tempStr = bagRewardExt.GetStr(GameDataMng.GameInfo.BagReward[battlePlayerInfo.BagRewardId]);
        
       stFaFang = Goblin.Create(transform,"CommonBg/tiao", new Vector3(0, 73, -205f), gbd_CommonBg.tiao);
       awardObj = ComUICtrl.CreateObj(stFaFang.gameObject, new Vector3(76.92211f, 0, -1), "AwardObj");
       awardObj.transform.localScale = new Vector3(1.2f,1.2f,1);
       SpriteText tempStPaiMingJiangLi = ComUICtrl.CreatText(awardObj, new Vector3(0, 0, -1), "dangqianpaimingjiangli", 
           edStr.Inst.GetStr("PAIMING_JIANGLI") + edStr.Inst.GetStr("ZHONG_WEN_MAO_HAO") + tempStr, Color.white, FontSize.SML,
           SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0);
       int SpaceDistance = 30;
       // The countdown text starts 30 units past the right edge of the reward label, so its x
       // position depends on the label's measured width.
       stFaFangTime = ComUICtrl.CreatText(awardObj, new Vector3(tempStPaiMingJiangLi.boundary.x + SpaceDistance, 0, -1), "stDaFangTime",
           edStr.Inst.GetStr("FA_FANG_SHI_JIAN") + ComFunc.GetTimeStr((int)GameDataMng.UserInfo.ArenaRewardTimer), Color.white, FontSize.SML,
           SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0);


       // The scroll distance is the two text widths plus a gap of 10 plus the container's starting
       // x, multiplied by its 1.2 scale. For example, widths of 60 and 40 give (60 + 40 + 10 +
       // 76.92) × 1.2 ≈ 224.3.
       float scrollerBoundary = (tempStPaiMingJiangLi.boundary.x
                                 + stFaFangTime.boundary.x + 10
                                 + 76.92211f) * 1.2f;
         // The container moves linearly at speed 15 to the negative of that distance and, with
         // loop mode, jumps back to its start to repeat.
         iTween.MoveTo(awardObj, iTween.Hash("x", -scrollerBoundary, "speed", 15,
      "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.loop));
    }
    /// <summary>
    /// Builds the buy-token button. At the BP cap it shows a 2.5-second tip quoting BPMax;
    /// otherwise it opens the token-shortage page, whose callback rewrites the BP counter.
    /// </summary>
    private void CreatButtonInfo(GameObject parent)
    {
        ImageButton temp = ComUICtrl.CreateImageButton(parent, new Vector3(33.5947f, 2.043213f, -1f), "CommonBtnUI/bg_xian",
     delegate()
     {
         if (GameDataMng.UserInfo.BP >= GameDataMng.UserInfo.BPMax)
         {
             string str1 = string.Format(edStr.Inst.GetStr("JING_JI_CHANG_MAX_BP"), GameDataMng.UserInfo.BPMax);
             MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0), null).SetData(str1, 2.5f);
         }
         else
         {
             TiLiJunLingBuZuPage _exTiLiJunLingGetPageScript
             = this.CreatePage<TiLiJunLingBuZuPage>(false);
             _exTiLiJunLingGetPageScript.SetData(TiLiJunLingBuZuPage.FromTyep.junLingZhuangBuZu, delegate()
         {
             SpriteNum.SetNumber(GameDataMng.UserInfo.BP.ToString());
         });
         }
     }, string.Empty, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
        // The button is stretched 0.4 by 2.5 and its text is scaled 2.5 by 0.4, so the two cancel
        // out and the text keeps normal proportions.
        temp.transform.localScale = new Vector3(0.4f, 2.5f, 1f);
        temp.Text = edStr.Inst.GetStr("USE_CHALLENGE_TOOL");
        temp.spriteText.transform.localScale = new Vector3(2.5f, 0.4f, 1);
        temp.spriteText.transform.localPosition = new Vector3(0, -2.8f, -1);
        temp.GetTexture().transform.localPosition = new Vector3(0, -4, 0);
        temp.GetTexture().transform.localScale = new Vector3(0.93f, 0.45f, 1);
    }
    #region 点击操作函数
    /// <summary>
    /// Asks the server for the ranking through ChallengeBossRank and hands the reply to
    /// ShowRankInfo, which switches the page into rank mode.
    /// </summary>
    void arenaTenRank()
    {
        WebRequestHelper.ChallengeBossRank(ShowRankInfo);
    }
    /// <summary>
    /// 进入功勋商场
    /// </summary>
    void OnButtonShop()
    {
        PagesRoot.CreatePageAtRoot<TalentInfoUI>();
    }
    //战斗历史
    void OnButtonRecord()
    {
        // The history reply goes to ShowRecordListInfo, which reads its "history" entry.
        new WebRequest("arena", "getArenaHistory", ShowRecordListInfo, "Params", string.Empty);
    }
    void arena()
    {
        // Sends the arena request with an empty method name; the reply rebuilds opponent mode
        // through ShowMyListInfo.
        new WebRequest("arena", string.Empty, ShowMyListInfo, "Params", string.Empty);
    }
    #endregion

    /// <summary>
    /// Switches into rank mode. It swaps the rank button for a back button wired to arena(),
    /// removes the history and shop buttons, the countdown panel and the reward strip, and then
    /// adds the four rank tabs.
    /// </summary>
    void ShowRankInfo(JsonData msg)
    {
        BattlePlayerListInfo _battlePlayerInfo = GameDataMng.JsonToObject<BattlePlayerListInfo>(msg);
        if (button != null)
        {
            Destroy(button.gameObject);
        }
         SetBattleRankInfo(_battlePlayerInfo);
         button = ComUICtrl.CreateTexButton(gameObject, new Vector3(0, 66, -205f), arena, edStr.Inst.GetStr("FAN_HUI"),
                                       "CommonBtnUI/tex_button", SpriteText.Anchor_Pos.Middle_Center,
                                       SpriteText.Alignment_Type.Center);
        
         if (recordListBtn != null)
         {
             Destroy(recordListBtn.gameObject);
         }
         if (shopBtn != null)
         {
             Destroy(shopBtn.gameObject);
         }
         if (stNextChallenge != null)
         {
             Destroy(stNextChallenge.gameObject);
         }
         if (SpriteTextTimer != null)
         {
             Destroy(SpriteTextTimer.gameObject);
         }
         if (stFaFang != null)
         {
             Destroy(stFaFang.gameObject);
         }
         if (tempNextChallenge)
         {
             Destroy(tempNextChallenge.gameObject);
         }
         CreateRankBtn_List();
    }

    /// <summary>
    /// Used by the rank tabs; it only refills the list and leaves the surrounding widgets as they
    /// are.
    /// </summary>
    void ShowRankInfo_NoCreate(JsonData msg)
    {
        BattlePlayerListInfo _battlePlayerInfo = GameDataMng.JsonToObject<BattlePlayerListInfo>(msg);
        SetBattleRankInfo(_battlePlayerInfo);
    }

    /// <summary>
    /// Adds the four tabs to TabBtn and highlights the first; DestroyRankBtn is what empties the
    /// list again.
    /// </summary>
    void CreateRankBtn_List()
    {
        TabBtn.Add(CreateRankBtn(1));
        TabBtn.Add(CreateRankBtn(2));
        TabBtn.Add(CreateRankBtn(3));
        TabBtn.Add(CreateRankBtn(4));

        SetTabState(1);
    }

    /// <summary>
    /// Removes the rank tabs and the list's fire background when leaving rank mode.
    /// </summary>
    void DestroyRankBtn()
    {
        foreach (TexButton i in TabBtn)
        {
            if (i != null)
                Destroy(i.gameObject);
        }
        TabBtn.Clear();
        if (atsFireBg != null)
        {
            Destroy(atsFireBg.gameObject);
        } 
    }

    /// <summary>
    /// iType is 1-based. Every tab is reset to normal, and every tab except the chosen one is then
    /// greyed; for example, iType 2 leaves index 1 normal and greys indexes 0, 2 and 3.
    /// </summary>
    void SetTabState(int iType)
    {
        for (int i = 0; i < TabBtn.Count; i++)
        {
            if (iType == i + 1)
            {
                TabBtn[i].SetCommon();
            }
            else
            {
                TabBtn[i].SetCommon();
                TabBtn[i].SetGray();
            }
        }
    }

    TexButton CreateRankBtn(int iType)
    {
       // Tabs sit 31 units apart at x = -81.5 + iType × 31, giving -50.5, -19.5, 11.5 and 42.5 for
       // types 1 to 4. A click sends arena/arenaTop with the type and highlights the tab at once,
       // without waiting for the reply.
       return ComUICtrl.CreateTexButton(gameObject, new Vector3(-81.5f + iType * 31, 50f, -205f), delegate()
        {
             new WebRequest("arena", "arenaTop", ShowRankInfo_NoCreate, "params", iType.ToString());
             SetTabState(iType);          
        },
        "paihang_" + (iType - 1), "CommonBtnUI/botton_tab",
                                      SpriteText.Anchor_Pos.Middle_Center,SpriteText.Alignment_Type.Center);

    }

    void ShowRecordListInfo(JsonData msg)
    {
        // The reply's "history" entry is parsed as a dictionary from int keys to CRecordDataItem
        // and passed to the history page, which opens in replace mode.
        Dictionary<int, CRecordDataItem> ids = GameDataMng.JsonToObject<Dictionary<int, CRecordDataItem>>(msg["history"]);
        ChallengeHistroy mChallengeHistroy = this.CreatePage<ChallengeHistroy>(true);
        mChallengeHistroy.init(ids);
        mChallengeHistroy.transform.localPosition = new Vector3(0, 0, -6.48082f);
    }
    /// <summary>
    /// show 玩家对玩家信息，添加刷新信息控件
    /// </summary>
    void ShowMyListInfo(JsonData msg)
    {
        // Switches back into opponent mode. It drops the back button, refills the list and
        // rebuilds the top buttons and the reward strip, which still reads the battlePlayerInfo
        // field rather than this reply.
        BattlePlayerListInfo _battlePlayerInfo = GameDataMng.JsonToObject<BattlePlayerListInfo>(msg);
        if (button != null)
        {
            Destroy(button.gameObject);
        }
        SetBattleListInfo(_battlePlayerInfo);
        CreateTopButton();
        CreateTopText();
        // This runs after CreateTopButton because button now refers to the new rank button, and
        // the countdown panel is attached to it at an offset.
        Goblin treasureBG = Goblin.Create(button.transform, "GainCardInfo/TopBG_Treasure",
                                       new Vector3(-43, -11.5f, -3),gbd_GainCardInfo.TopBG_Treasure);
        stNextChallenge = ComUICtrl.CreatText(treasureBG.gameObject, new Vector3(-9.475517f, 0, -5), "LeftBattleTime",
                                              edStr.Inst.GetStr("NEXT_CHALLENGE"), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center,
                                      SpriteText.Alignment_Type.Left, 100, 0);

        SpriteTextTimer = ComUICtrl.CreatText(treasureBG.gameObject, new Vector3(0 + 2, 0, -5), "LeftBattleTimeValue",
                                                        ChangeTimeForm.SetTimeInfo((int)GameDataMng.UserInfo.BattleTimer), Color.red, FontSize.MID, SpriteText.Anchor_Pos.Middle_Left,
                                                                     SpriteText.Alignment_Type.Left, 100, 0);
        // This runs last, after SetBattleListInfo has already assigned a fresh fire background to
        // atsFireBg.
        DestroyRankBtn();
    }
    void CreateTopButton()
    {
        // The three buttons share one y and z and differ only in x; each gets the same text offset
        // and scale plus its own icon 10 units to the left.
        float Yvalue = 62;
        float Zvalue = -205f;
        button = ComUICtrl.CreateTexButton(gameObject, new Vector3(45.439f, Yvalue, Zvalue), arenaTenRank, edStr.Inst.GetStr("RANK_MODEL"),
                                      "CommonBtnUI/tex_button", SpriteText.Anchor_Pos.Middle_Center,
                                      SpriteText.Alignment_Type.Center);
        button.spriteText.transform.localPosition = new Vector3(4.580795f, 0.485199f, -5f);
        button.spriteText.transform.localScale = new Vector3(1.2f, 1.2f, 1f);
        Goblin.CreateSimple(button.transform, new Vector3(-10, 0, -3), "ChallengeBattleUIInfo/paihang");
        //战报按钮
        recordListBtn = ComUICtrl.CreateTexButton(gameObject, new Vector3(0-0.5065402f, Yvalue, Zvalue), OnButtonRecord, edStr.Inst.GetStr("LI_SHI_JI_LV"),
                                      "CommonBtnUI/tex_button", SpriteText.Anchor_Pos.Middle_Center,
                                      SpriteText.Alignment_Type.Center);
        recordListBtn.spriteText.transform.localPosition = new Vector3(4.580795f, 0.485199f, -5f);
        recordListBtn.spriteText.transform.localScale = new Vector3(1.2f, 1.2f, 1f);
        Goblin.CreateSimple(recordListBtn.transform, new Vector3(-10, 0, -3), "ChallengeBattleUIInfo/lishi");
        //商店按钮

        shopBtn = ComUICtrl.CreateTexButton(gameObject, new Vector3(-47.11088f, Yvalue, Zvalue), OnButtonShop, edStr.Inst.GetStr("GONG_XUN_SHANG_CHENG"),
                              "CommonBtnUI/tex_button", SpriteText.Anchor_Pos.Middle_Center,
                              SpriteText.Alignment_Type.Center);
        shopBtn.spriteText.transform.localPosition = new Vector3(4.580795f, 0.485199f, -5f);
        shopBtn.spriteText.transform.localScale = new Vector3(1.2f, 1.2f, 1f);
        Goblin.CreateSimple(shopBtn.transform, new Vector3(-10, 0, -3), "ChallengeBattleUIInfo/gongxun");
    }
    //购买军令
    void AddBattleSprite()
    {
        // At the cap, a 2.5-second tip quotes BPMax. Otherwise the shortage page opens, and its
        // callback rewrites the counter and sets its colour back to red.
        if (GameDataMng.UserInfo.BP >= GameDataMng.UserInfo.BPMax)
        {
            string str1 = string.Format(edStr.Inst.GetStr("JING_JI_CHANG_MAX_BP"), GameDataMng.UserInfo.BPMax);
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0), null).SetData(str1, 2.5f);
        }
        else
        {
        TiLiJunLingBuZuPage _exTiLiJunLingGetPageScript 
             = this.CreatePage<TiLiJunLingBuZuPage>(false);
        _exTiLiJunLingGetPageScript.SetData(TiLiJunLingBuZuPage.FromTyep.junLingZhuangBuZu,delegate() {

            SpriteNum.SetNumber(GameDataMng.UserInfo.BP.ToString());
            SpriteNum.SetNumColor(Color.red);
        });
        }
    }

    void Request_ArenaAddBP()
    {
        new WebRequest("arena", "arenaAddBP", ArenaAddBPCallBack, "Params", string.Empty);
    }

    /// <summary>
    /// Refreshes the counter from GameDataMng.UserInfo.BP rather than from anything in msg.
    /// </summary>
    void ArenaAddBPCallBack(JsonData msg)
    {
        SpriteNum.SetNumber(GameDataMng.UserInfo.BP.ToString());
        SpriteNum.SetNumColor(Color.red);
    }

    void Request_RemoveCD()
    {
        // Sends the cooldown-removal request with "arena" as its parameter; on reply the callback
        // shows a 2.5-second success tip.
        new WebRequest("coolingTime", string.Empty, RemoveCDCallBack, "params", "arena");
    }

    void RemoveCDCallBack(JsonData msg)
    {
        string str1 = edStr.Inst.GetStr("QUCHU_LENGQUE_CHENG_GONG");
        MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0), null).SetData(str1, 2.5f);
    }

    void RemoveBattleCD()//拿出公式计算值
    {
        // The price is one yuanbao per started minute of cooldown, rounded up; for example, 125
        // seconds gives ceil(2.08) = 3.
        int yb = Mathf.CeilToInt(GameDataMng.UserInfo.BattleTimer * 1f / 60f) * 1;
        if (GameDataMng.UserInfo.YuanBao >= yb)
        {
            // With enough yuanbao, a confirmation box opens whose wait button has no action and
            // whose remove button calls Request_RemoveCD; otherwise the shortage prompt is shown.
            PopWindowRoot.instance.MsgBox(edStr.Inst.GetStr("CHALLENGEBATTLE_COOLING_TIPS"),
                                         edStr.Inst.GetStr("DENGDAI_HUIFU"), null,
                                         edStr.Inst.GetStr("QUCHU_LENGQUE"), Request_RemoveCD);
        }else
        {
            YuanBaoBuZuTiShi();
        }
    }
    /// <summary>
    /// 元宝不足提示
    /// </summary>
    void YuanBaoBuZuTiShi()
    {
        // The confirm button of this prompt calls Request_ChongZhi, and the cancel button has no
        // action.
        PopWindowRoot.instance.MsgBox(edStr.Inst.GetStr("CHALLENGEBATTLE_YUANBAO_NOTENOUGH")
                          , edStr.Inst.GetStr("QU_XIAO"), null
                          , edStr.Inst.GetStr("QUE_DING"), Request_ChongZhi);
    }
    /// <summary>
    /// 购买元宝
    /// </summary>
    void Request_ChongZhi()
    {
    }
    /// <summary>
    /// Progress value stepped and wrapped by MoveToNext.
    /// </summary>
    private float BoxCnt = 0;
    /// <summary>
    /// Reports MAIN_TOP to PageBase as this page's top background edge.
    /// </summary>
    public override int BG_Top_Y
    {
        get
        {
            return MAIN_TOP;
        }
    }

}
