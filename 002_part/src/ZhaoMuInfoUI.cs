/*
 * Runs a recruitment panel with three draw tiers costing 10, 50 and 200 YuanBao, each offering a
 * single draw and a batch draw of up to ten. Start builds a scroll list, and SetListInfo fills it
 * with the three RecruitItem rows, a header and five random preview cards. Update refreshes the
 * free-draw labels every frame from the countdowns in GameDataMng.UserInfo, along with the batch
 * sizes the player can afford. Tap handlers check card capacity and pick a free or paid request,
 * often behind a confirm dialog. They also store houseType and recruitNum, which
 * RecruitCardCallBack reads when the server answers in order to open ZhaoMuAnimationUI.
 */
using System.Collections.Generic;
using UnityEngine;
using LitJson;

public class ZhaoMuInfoUI : MyPanelBase
{
    /// <summary>
    /// Cap on a batch draw; it is also the number shown on a disabled batch button.
    /// </summary>
    private const int maxNum = 10;
    /// <summary>
    /// Batch sizes at or below this disable the batch button, so a batch needs at least two
    /// affordable draws.
    /// </summary>
    private const int minNum = 1;
    /// <summary>
    /// YuanBao price of one draw for the base, mid and upper tiers in that order; the same values
    /// are the divisors in CalculateRecruitNum.
    /// </summary>
    private const int baseCost = 10;
    private const int midCost = 50;
    private const int upperCost = 200;

    private UIScrollList PageList;
    /// <summary>
    /// Card count taken when the list is built; the callback capacity check compares against
    /// this snapshot, not the live count.
    /// </summary>
    private int BeforeZhaoMuCardNum;
    /// <summary>
    /// Scroll list bounds and width passed to CreatScrolList in Start; SetData only has an effect
    /// if it is called before Start runs.
    /// </summary>
    private float start=10f;
    private float end=-10f;
    private float width=140f;
    /// <summary>
    /// Rows for tiers 1, 2 and 3, created in SetListInfo and null until then, which the null checks
    /// in Update and RecruitCondition guard against.
    /// </summary>
    private RecruitItem baseRecruit;
    private RecruitItem midRecruit;
    private RecruitItem upperRecruit;
    /// <summary>
    /// Batch size from the last confirmed ContinuousBase dialog; only that method changes it, so it
    /// starts at 1 and afterwards holds the last confirmed batch size.
    /// </summary>
    private int recruitNum = 1;
    /// <summary>
    /// Tier of the last tapped draw (1 base, 2 mid, 3 upper), handed to ZhaoMuAnimationUI by
    /// RecruitCardCallBack.
    /// </summary>
    private int houseType = 1;
    /// <summary>
    /// Affordable batch sizes recomputed each Update and read by BaseRecruitCon, MidRecruitCon and
    /// UpperRecruitCon when tapped.
    /// </summary>
    private int baseRecruitNum;
    private int midRecruitNum;
    private int upperRecruitNum;

    public ZhaoMuInfoUI()
    {
    }

    /// <summary>
    /// Stores the list layout; Start reads these values, so a later call does not move a list that
    /// already exists.
    /// </summary>
    public void SetData(float start, float end, float width)
    {
        this.start = start;
        this.end = end;
        this.width = width;
    }

    public override void Start()
    {
        base.Start();

        PageList = PageBase.getParentPage(gameObject).CreatScrolList(start, end, "PageList", width, true);
        // Reparenting under this panel ties the list's transform and lifetime to the panel rather
        // than to the parent page.
        PageList.transform.parent=transform;
        
        SetListInfo();
        // Runs after SetListInfo because both guide branches touch baseRecruit.LeftBtn. In either
        // guided step the base row's left button is sent to GuideRecruit and list scrolling is
        // frozen; only the first check passes a callback, which opens AttEffectPage.
        if (NewGuidePage.checkGuide(null, NewGuidePage.GuideType.ZhaoMu_ZhaoMuPage, null, () => {
            PageBase.getParentPage(gameObject).CreatePage<AttEffectPage>(true);
        }))
        {
            baseRecruit.LeftBtn.ButtonCallBack = GuideRecruit;
            PageList.touchScroll = false;
        }
        else if (NewGuidePage.checkGuide(null, NewGuidePage.GuideType.ZhaoMu_ShiLianZhao, baseRecruit.LeftBtn.Btn))
        {
            baseRecruit.LeftBtn.ButtonCallBack = GuideRecruit;
            PageList.touchScroll = false;
        }
    }

    override protected void Update()
    {
        base.Update();
        if (baseRecruit != null)
        {
            // The base tier has a daily allowance as well as a timer. With the timer at 0,
            // PumpingMaxNum 5 and PIntimacyNum 2, the free-chance format gets 3 and 5. Once the
            // count reaches the max, the button falls back to the paid label with baseCost.
            if ((int)GameDataMng.UserInfo.PIntimacyCTime <= 0)
            {
                if (GameDataMng.UserInfo.PIntimacyNum < GameDataMng.GameInfo.PumpingMaxNum)
                {
                    baseRecruit.FreeTime = edStr.Inst.GetStr("COMMON_GREEN") + string.Format(edStr.Inst.GetStr("PER_DAY_FREE_CHANCE"),
                                                                                      GameDataMng.GameInfo.PumpingMaxNum - GameDataMng.UserInfo.PIntimacyNum,
                                                                                      GameDataMng.GameInfo.PumpingMaxNum);
                    baseRecruit.RightBtn.Text = edStr.Inst.GetStr("CHOUKA_METHOD_FREERECRUIT_TAG");
                }
                else
                {
                    baseRecruit.RightBtn.Text = edStr.Inst.GetStr("CHOUKA_METHOD_BUTTON_NAME");
                    baseRecruit.RightText.Text = "[#ceb771]" + edStr.Inst.GetStr("LEFT_BRAKET")
                                     + baseCost
                                     + edStr.Inst.GetStr("YUAN_BAO") + edStr.Inst.GetStr("RIGHT_BRAKET");
                    baseRecruit.FreeTime = edStr.Inst.GetStr("COMMON_RED") + edStr.Inst.GetStr("PER_DAY_FREE_CHANCE_HAS_USE_UP");
                }
            }
            else
            {
                // While the timer runs, the label shows the remaining time from ComFunc.GetTimeStr
                // and the row shows the paid price.
                baseRecruit.FreeTime = edStr.Inst.GetStr("COMMON_WHITE") + ComFunc.GetTimeStr((int)GameDataMng.UserInfo.PIntimacyCTime) + edStr.Inst.GetStr("ZHAO_MU_AFTER_TIMES_FREE");
                baseRecruit.RightBtn.Text = edStr.Inst.GetStr("CHOUKA_METHOD_BUTTON_NAME");
                baseRecruit.RightText.Text = "[#ceb771]" + edStr.Inst.GetStr("LEFT_BRAKET")
                         + baseCost
                         + edStr.Inst.GetStr("YUAN_BAO") + edStr.Inst.GetStr("RIGHT_BRAKET");
            }
        }
        // Mid and upper tiers get one free draw per countdown and share their label logic in
        // RecruitCondition.
        RecruitCondition(midRecruit, (int)GameDataMng.UserInfo.PYuanBao50CTime, midCost);
        RecruitCondition(upperRecruit, (int)GameDataMng.UserInfo.PYuanBao200CTime, upperCost);
        // Batch sizes are recomputed every frame so the buttons follow the YuanBao balance. For
        // example, 120 YuanBao gives 10 base draws (capped from 12), 2 mid and 0 upper, so the
        // upper batch button is disabled.
        baseRecruitNum = CalculateRecruitNum(baseCost, 0);
        SetLeftBtnText(baseRecruit, baseRecruitNum, minNum);
        midRecruitNum = CalculateRecruitNum(midCost, 0);
        SetLeftBtnText(midRecruit, midRecruitNum, minNum);
        upperRecruitNum = CalculateRecruitNum(upperCost, 0);
        SetLeftBtnText(upperRecruit, upperRecruitNum, minNum);
    }

    /// <summary>
    /// A num of 0 or 1 disables the button and shows maxNum instead of num, so an unaffordable
    /// batch still reads as ten draws; a num of 2 to 10 enables the button with that count.
    /// </summary>
    private void SetLeftBtnText(RecruitItem recruit, int num, int minNum)
    {
        if (num <= minNum)
        {
            recruit.LeftBtn.controlIsEnabled = false;
            recruit.LeftBtn.Text = string.Format(edStr.Inst.GetStr("CHOUKA_METHOD_CONTINUOUS"), maxNum);
        }
        else
        {
            recruit.LeftBtn.controlIsEnabled = true;
            recruit.LeftBtn.Text = string.Format(edStr.Inst.GetStr("CHOUKA_METHOD_CONTINUOUS"), num);
        }
    }

    /// <summary>
    /// Returns 1 when the countdown has finished and the row shows its free label, else 0; with a
    /// null row it logs an error and returns 0.
    /// </summary>
    private int RecruitCondition(RecruitItem recruit, int countdown, int cost)
    {
        int free = 0;
        if (recruit!=null)
        {
            if (countdown <= 0)
            {
                recruit.FreeTime = edStr.Inst.GetStr("COMMON_GREEN") + string.Format(edStr.Inst.GetStr("PER_DAY_FREE_CHANCE_1"), 1);
                recruit.RightBtn.Text = edStr.Inst.GetStr("CHOUKA_METHOD_FREERECRUIT_TAG");
                free++;
            }
            else
            {
                recruit.FreeTime = edStr.Inst.GetStr("COMMON_WHITE") + ComFunc.GetTimeStr(countdown) + edStr.Inst.GetStr("ZHAO_MU_AFTER_TIMES_FREE");
                recruit.RightBtn.Text = edStr.Inst.GetStr("CHOUKA_METHOD_BUTTON_NAME");
                recruit.RightText.Text = "[#ceb771]" + edStr.Inst.GetStr("LEFT_BRAKET") + cost + edStr.Inst.GetStr("YUAN_BAO") + edStr.Inst.GetStr("RIGHT_BRAKET");
            }
        }
        else
        {
            MyDebug.LogError(recruit +" is null");
        }
        return free;
    }

    private int CalculateRecruitNum(int cost, int freeNum = 0)
    {
        // Integer division floors the count, e.g. 199 YuanBao at midCost 50 gives 3; freeNum is
        // added before the cap, so the result never exceeds maxNum.
        int num = GameDataMng.UserInfo.YuanBao / cost + freeNum;
        if (num > maxNum)
        {
            return maxNum;
        }
        return num;
    }

    private void SetListInfo()
    {
        BeforeZhaoMuCardNum = GameDataMng.UserInfo.ownCards.Count;

        // Clearing first makes a rebuild replace the rows instead of appending a second set.
        PageList.ClearList(true);

        List<int> cardIDArr = new List<int>();
        // Picks five distinct card IDs; i advances only on a new ID present in CardAllInfo.
        // Integer Random.Range excludes its upper bound, so PumpingShowLastID itself is never
        // chosen, and the range must hold at least five valid IDs or the loop never ends.
        for (int i = 0; i < 5;)
        {
            int cardID = Random.Range(GameDataMng.GameInfo.PumpingShowFirstID, 
                GameDataMng.GameInfo.PumpingShowLastID);
            if (GameDataMng.GameInfo.CardAllInfo.ContainsKey(cardID) && !cardIDArr.Contains(cardID))
            {
                cardIDArr.Add(cardID);
                i++;
            }
        }

        // ZhaomuDesc supplies each tier row's title and description, with keys 1 to 3 matching
        // base, mid and upper.
        string Title1 = GameDataMng.GameInfo.ZhaomuDesc["Title1"];
        string Title2 = GameDataMng.GameInfo.ZhaomuDesc["Title2"];
        string Title3 = GameDataMng.GameInfo.ZhaomuDesc["Title3"];
        string Desc1 = GameDataMng.GameInfo.ZhaomuDesc["Desc1"];
        string Desc2 = GameDataMng.GameInfo.ZhaomuDesc["Desc2"];
        string Desc3 = GameDataMng.GameInfo.ZhaomuDesc["Desc3"];
        baseRecruit = ComUICtrl.CreateComponent<RecruitItem>(transform, Vector3.zero);
        // Each row gets its batch handler, its single-draw handler, its texts, and a flag that is
        // true while the matching FirstPump counter is 0.
        baseRecruit.SetData(BaseRecruitCon, BaseRecruit, Title1
                                                        , Desc1
                                                        , GameDataMng.UserInfo.FirstPump1==0);
        // firstGet tags the row with its tier number, the same 1 to 3 used for houseType.
        baseRecruit.firstGet = 1;
        PageList.AddItem(baseRecruit);

        midRecruit = ComUICtrl.CreateComponent<RecruitItem>(transform, Vector3.zero);
        // The mid and upper rows differ from the base row by background colors; the base row gets
        // no SetBGData call.
        midRecruit.SetBGData(new Color(0.30588236f, 0.11372549f, 0f, 0.4f),
            new Color(0.6627451f, 0.3019608f, 0.10980392f, 1f), "shengli");
        midRecruit.SetData(MidRecruitCon, MidRecruit, Title2
                                                    , Desc2
                                                    , GameDataMng.UserInfo.FirstPump2==0);
        midRecruit.firstGet = 2;
        PageList.AddItem(midRecruit);

        upperRecruit = ComUICtrl.CreateComponent<RecruitItem>(transform, Vector3.zero);
        upperRecruit.SetBGData(new Color(0.48235294f, 0.3764706f, 0.007843138f, 0.4f),
            new Color(0.8392157f, 0.61960787f, 0f, 1f), "shengli");
        upperRecruit.SetData(UpperRecruitCon, UpperRecruit, Title3
                                                , Desc3
                                                , GameDataMng.UserInfo.FirstPump3==0);
        upperRecruit.firstGet = 3;
        PageList.AddItem(upperRecruit);

        // A plain list container holds the header, so the list order is base, mid, upper, header,
        // then the five preview cards.
        GameObject obj = ComUICtrl.CreateComponent<UIListItemContainer>(transform, Vector3.zero).gameObject;
        Goblin gblin = Goblin.Create(obj.transform, "gonggaoBg", new Vector3(0f, 0f, -5f), gbd_ZhaoMu.gonggaoBg);
        ComUICtrl.CreatText(gblin.gameObject, new Vector3(0f, 0f, -5f), "Title_CardListName", edStr.Inst.GetStr("CHOUKA_METHOD_MABEY_ZHAOMUWUJIANG"),
            Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0);

        PageList.AddItem(obj);

        for (int i = 0; i < cardIDArr.Count; i++)
        {
            NoBtnOrgCardItem cardItem = ComUICtrl.CreateComponent<NoBtnOrgCardItem>(transform, new Vector3(0,250f,0));
            // Previews show each card at its maximum level.
            OneCardInfo cardInfo = GameInfoHelp.getMaxLevelOneCardInfo(GameDataMng.GameInfo.CardAllInfo[cardIDArr[i]]);
            cardItem.SetZhaoMuUI(true);
            cardItem.SetCardIDInfo(cardInfo);
            PageList.AddItem(cardItem);
        }
    }

    private void GuideRecruit()
    {
        // The guide draw uses its own request but the shared callback; houseType is not set here,
        // so the animation gets the value left by the last handler, 1 by default.
        WebRequestHelper.NewGuideZhaoMu(RecruitCardCallBack);
    }

    private void BaseRecruit()
    {
        // Single base draw. A full card list opens a two-choice panel, and either choice destroys
        // this component and then calls a MainMenuMeths action.
        if(GameDataMng.UserInfo.ownCards.Count >= GameDataMng.UserInfo.MaxCardNum)
        {
            MyPanelBase.CreatePanel<NoEnoughGold>(transform, new Vector3(0f,0f, -460f)).SetData(gbd_XinShou.BoxWithoutTitle,
                                                                                                edStr.Inst.GetStr("ZHAO_MU_WU_JIANG_YI_MANG"),
                                                                                                delegate
                                                                                                {
                                                                                                    Destroy(this);
                                                                                                    MainMenuMeths.Inst.SetBtnCardChuShou();
                                                                                                },
                                                                                                delegate
                                                                                                {
                                                                                                    Destroy(this);
                                                                                                    MainMenuMeths.Inst.SetBtnMainQiangHua();
                                                                                                },
                                                                                                edStr.Inst.GetStr("QIAN_SAN") + edStr.Inst.GetStr("WU_JIANG"),
                                                                                                edStr.Inst.GetStr("XUN_LIAN") + edStr.Inst.GetStr("WU_JIANG"));
            return;
        }

        
        // Set before any request so that RecruitCardCallBack tags the result as tier 1.
        houseType = 1;
        // Timer finished: a free draw goes out without a dialog while the daily count remains,
        // otherwise a confirm dialog for baseCost appears. The YuanBao balance is checked here
        // only in the timer-running branch.
        if ((int)GameDataMng.UserInfo.PIntimacyCTime <= 0)
        {
            if (GameDataMng.UserInfo.PIntimacyNum >= GameDataMng.GameInfo.PumpingMaxNum)
            {
                PopWindowRoot.instance.MsgBox(string.Format(edStr.Inst.GetStr("ZHAO_MU_HUA_FEI_YUAN_BAO"), baseCost),
                                                            edStr.Inst.GetStr("FAN_HUI"), null, edStr.Inst.GetStr("QUE_DING"),
                                                            delegate 
                                                            {
                                                                WebRequestHelper.ZhaoMuWuJiang(WebRequestHelper.ZhaomuFree.nofree, WebRequestHelper.ZhaomuType.Shilitiaoyi, RecruitCardCallBack);
                                                            });
            }
            else
            {
                WebRequestHelper.ZhaoMuWuJiang(WebRequestHelper.ZhaomuFree.free, WebRequestHelper.ZhaomuType.Shilitiaoyi, RecruitCardCallBack);
            }
        }
        else
        {
            // Timer still running: too little YuanBao offers the recharge panel, else a confirm
            // dialog comes before the paid request.
            if (GameDataMng.UserInfo.YuanBao < baseCost)
            {
                PopWindowRoot.instance.MsgBox(edStr.Inst.GetStr("ERRORTIPS_CHOUKA_REWARD") + edStr.Inst.GetStr("SHI_FOU_XU_YAO_GOU_MAI_YUAN_BAO"),
                                                    edStr.Inst.GetStr("FAN_HUI"), null, edStr.Inst.GetStr("GOU_MAI"),
                                                    delegate
                                                    {
                                                        MainMenuMeths.CreateRechargePanel(false, PageFromType.Nothing);
                                                    });
            }
            else
            {
                PopWindowRoot.instance.MsgBox(string.Format(edStr.Inst.GetStr("ZHAO_MU_HUA_FEI_YUAN_BAO"), baseCost),
                                                    edStr.Inst.GetStr("FAN_HUI"), null, edStr.Inst.GetStr("QUE_DING"),
                                                    delegate
                                                    {
                                                        WebRequestHelper.ZhaoMuWuJiang(WebRequestHelper.ZhaomuFree.nofree, WebRequestHelper.ZhaomuType.Shilitiaoyi, RecruitCardCallBack);
                                                    });
            }
        }
        
    }

    private void MidRecruit()
    {
        // Mid-tier single draw, following the same flow as BaseRecruit with the 50 timer and
        // counter, tier 2 and type Bailitiaoyi.
        if (GameDataMng.UserInfo.ownCards.Count >= GameDataMng.UserInfo.MaxCardNum)
        {
            MyPanelBase.CreatePanel<NoEnoughGold>(transform, new Vector3(0f, 0f, -460f)).SetData(gbd_XinShou.BoxWithoutTitle,
                                                                                                edStr.Inst.GetStr("ZHAO_MU_WU_JIANG_YI_MANG"),
                                                                                                delegate
                                                                                                {
                                                                                                    Destroy(this);
                                                                                                    MainMenuMeths.Inst.SetBtnCardChuShou();
                                                                                                },
                                                                                                delegate
                                                                                                {
                                                                                                    Destroy(this);
                                                                                                    MainMenuMeths.Inst.SetBtnMainQiangHua();
                                                                                                },
                                                                                                edStr.Inst.GetStr("QIAN_SAN") + edStr.Inst.GetStr("WU_JIANG"),
                                                                                                edStr.Inst.GetStr("XUN_LIAN") + edStr.Inst.GetStr("WU_JIANG"));
            return;
        }
        houseType = 2;
        if ((int)GameDataMng.UserInfo.PYuanBao50CTime <= 0)
        {
            // The free draw here is gated by the timer plus PYuanBao50Num; the dialog for the paid
            // draw shows midCost.
            if (GameDataMng.UserInfo.PYuanBao50Num >= 1)
            {
                PopWindowRoot.instance.MsgBox(string.Format(edStr.Inst.GetStr("ZHAO_MU_HUA_FEI_YUAN_BAO"), midCost),
                                                            edStr.Inst.GetStr("FAN_HUI"), null, edStr.Inst.GetStr("QUE_DING"), 
                                                            delegate 
                                                            {
                                                                WebRequestHelper.ZhaoMuWuJiang(WebRequestHelper.ZhaomuFree.nofree, WebRequestHelper.ZhaomuType.Bailitiaoyi, RecruitCardCallBack);
                                                            });
            }
            else
            {
                WebRequestHelper.ZhaoMuWuJiang(WebRequestHelper.ZhaomuFree.free, WebRequestHelper.ZhaomuType.Bailitiaoyi, RecruitCardCallBack);
            }
        }
        else
        {
            // Paid path while the timer runs: a balance below midCost offers recharge, else a
            // confirm dialog for midCost.
            if (GameDataMng.UserInfo.YuanBao < midCost)
            {
                PopWindowRoot.instance.MsgBox(edStr.Inst.GetStr("ERRORTIPS_CHOUKA_REWARD") + edStr.Inst.GetStr("SHI_FOU_XU_YAO_GOU_MAI_YUAN_BAO"),
                                                    edStr.Inst.GetStr("FAN_HUI"), null, edStr.Inst.GetStr("GOU_MAI"),
                                                    delegate
                                                    {
                                                        MainMenuMeths.CreateRechargePanel(false, PageFromType.Nothing);
                                                    });
            }
            else
            {
                PopWindowRoot.instance.MsgBox(string.Format(edStr.Inst.GetStr("ZHAO_MU_HUA_FEI_YUAN_BAO"), midCost),
                                                    edStr.Inst.GetStr("FAN_HUI"), null, edStr.Inst.GetStr("QUE_DING"), 
                                                    delegate 
                                                    {
                                                        WebRequestHelper.ZhaoMuWuJiang(WebRequestHelper.ZhaomuFree.nofree, WebRequestHelper.ZhaomuType.Bailitiaoyi, RecruitCardCallBack);
                                                    });
            }
        }

    }

    private void UpperRecruit()
    {
        // Upper-tier single draw, following the same flow with the 200 timer and counter, tier 3
        // and type Wanlitiaoyi.
        if (GameDataMng.UserInfo.ownCards.Count >= GameDataMng.UserInfo.MaxCardNum)
        {
            MyPanelBase.CreatePanel<NoEnoughGold>(transform, new Vector3(0f, 0f, -460f)).SetData(gbd_XinShou.BoxWithoutTitle,
                                                                                                edStr.Inst.GetStr("ZHAO_MU_WU_JIANG_YI_MANG"),
                                                                                                delegate
                                                                                                {
                                                                                                    Destroy(this);
                                                                                                    MainMenuMeths.Inst.SetBtnCardChuShou();
                                                                                                },
                                                                                                delegate
                                                                                                {
                                                                                                    Destroy(this);
                                                                                                    MainMenuMeths.Inst.SetBtnMainQiangHua();
                                                                                                },
                                                                                                edStr.Inst.GetStr("QIAN_SAN") + edStr.Inst.GetStr("WU_JIANG"),
                                                                                                edStr.Inst.GetStr("XUN_LIAN") + edStr.Inst.GetStr("WU_JIANG"));
            return;
        }
        houseType = 3;
        if ((int)GameDataMng.UserInfo.PYuanBao200CTime <= 0)
        {
            // Same gate as the mid tier using the 200 counters; the dialog shows
            // upperCost.
            if (GameDataMng.UserInfo.PYuanBao200Num >= 1)
            {
                PopWindowRoot.instance.MsgBox(string.Format(edStr.Inst.GetStr("ZHAO_MU_HUA_FEI_YUAN_BAO"), upperCost),
                                                            edStr.Inst.GetStr("FAN_HUI"), null, edStr.Inst.GetStr("QUE_DING"), 
                                                            delegate 
                                                            {
                                                                WebRequestHelper.ZhaoMuWuJiang(WebRequestHelper.ZhaomuFree.nofree, WebRequestHelper.ZhaomuType.Wanlitiaoyi, RecruitCardCallBack);
                                                            });
            }
            else
            {
                WebRequestHelper.ZhaoMuWuJiang(WebRequestHelper.ZhaomuFree.free, WebRequestHelper.ZhaomuType.Wanlitiaoyi, RecruitCardCallBack);
            }
        }
        else
        {
            // Paid path while the timer runs: a balance below upperCost offers recharge, else a
            // confirm dialog for upperCost.
            if (GameDataMng.UserInfo.YuanBao < upperCost)
            {
                PopWindowRoot.instance.MsgBox(edStr.Inst.GetStr("ERRORTIPS_CHOUKA_REWARD") + edStr.Inst.GetStr("SHI_FOU_XU_YAO_GOU_MAI_YUAN_BAO"),
                                                    edStr.Inst.GetStr("FAN_HUI"), null, edStr.Inst.GetStr("GOU_MAI"),
                                                    delegate
                                                    {
                                                        MainMenuMeths.CreateRechargePanel(false, PageFromType.Nothing);
                                                    });
            }
            else
            {
                PopWindowRoot.instance.MsgBox(string.Format(edStr.Inst.GetStr("ZHAO_MU_HUA_FEI_YUAN_BAO"), upperCost),
                                                    edStr.Inst.GetStr("FAN_HUI"), null, edStr.Inst.GetStr("QUE_DING"), 
                                                    delegate 
    {
                                                        WebRequestHelper.ZhaoMuWuJiang(WebRequestHelper.ZhaomuFree.nofree, WebRequestHelper.ZhaomuType.Wanlitiaoyi, RecruitCardCallBack);
                                                    });

            }
        }


    }

    /// <summary>
    /// Blocks the batch when the current card count plus num would pass the card limit. The total shown
    /// is cost * num, e.g. 4 mid draws show 200.
    /// </summary>
    private void ContinuousBase(int num, string type, int cost)
    {
        // Checked against the live card count, not the snapshot RecruitCardCallBack uses; e.g. 45
        // owned, num 10 and MaxCardNum 50 block the batch.
        if (GameDataMng.UserInfo.ownCards.Count + num > GameDataMng.UserInfo.MaxCardNum)
        {
            MyPanelBase.CreatePanel<NoEnoughGold>(transform, new Vector3(0f, 0f, -460f)).SetData(gbd_XinShou.BoxWithoutTitle,
                                                                                                edStr.Inst.GetStr("ZHAO_MU_WU_JIANG_YI_MANG"),
                                                                                                delegate
                                                                                                {
                                                                                                    Destroy(this);
                                                                                                    MainMenuMeths.Inst.SetBtnCardChuShou();
                                                                                                },
                                                                                                delegate
                                                                                                {
                                                                                                    Destroy(this);
                                                                                                    MainMenuMeths.Inst.SetBtnMainQiangHua();
                                                                                                },
                                                                                                edStr.Inst.GetStr("QIAN_SAN") + edStr.Inst.GetStr("WU_JIANG"),
                                                                                                edStr.Inst.GetStr("XUN_LIAN") + edStr.Inst.GetStr("WU_JIANG"));
            return;
        }
        PopWindowRoot.instance.MsgBox(string.Format(edStr.Inst.GetStr("ZHAO_MU_HUA_FEI_YUAN_BAO"),cost * num),
                                            edStr.Inst.GetStr("FAN_HUI"), null, edStr.Inst.GetStr("QUE_DING"),
                                            delegate
                                            {
                                                // recruitNum changes only when the player confirms,
                                                // so cancelling leaves the previous value; type is
                                                // the tier as a string, "1" to "3".
                                                recruitNum = num;
                                                WebRequestHelper.LianxuZhaomu(num, type, RecruitCardCallBack);
                                            });
    }

    private void BaseRecruitCon()
    {
        // The tier is set before the dialog opens; the batch size is the one computed by the
        // latest Update.
        houseType = 1;
        ContinuousBase(baseRecruitNum, "1", baseCost);
    }

    private void MidRecruitCon()
    {
        houseType = 2;
        ContinuousBase(midRecruitNum, "2", midCost);
    }

    private void UpperRecruitCon()
    {
        houseType = 3;
        ContinuousBase(upperRecruitNum, "3", upperCost);
    }

    private void RecruitCardCallBack(JsonData msg)
    {
        // Shared reply handler for every draw. The capacity test uses the snapshot: with 45 cards
        // when the list was built, recruitNum 10 and MaxCardNum 50, 55 passes 50, so only a tip is
        // shown and the reply is not read.
        if (BeforeZhaoMuCardNum + recruitNum > GameDataMng.UserInfo.MaxCardNum)
        {
            string dec = edStr.Inst.GetStr("CARDGROUP_MAX");
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50f, 0)).SetData(dec, 2.5f);
            return;            
        }
        // The reply is mapped to RecuritRet and handed, together with the tier, to a new
        // ZhaoMuAnimationUI page.
        RecruitItem.RecuritRet recuritInfo = GameDataMng.JsonToObject<RecruitItem.RecuritRet>(msg);
        ZhaoMuAnimationUI zhaoMuAnimationUI = PageBase.getParentPage(gameObject).CreatePage<ZhaoMuAnimationUI>(true);
        zhaoMuAnimationUI.recuritInfo = recuritInfo;
        zhaoMuAnimationUI.houseType = houseType;

    }


    private void OtherChanelsButtonCallBack()
    {
        // Opens AttEffectPage on the parent page, as the first guide check's callback does.
        AttEffectPage attEffectPage = PageBase.getParentPage(gameObject).CreatePage<AttEffectPage>(true);
    }

}
