/*
 * Shows the result page after the player obtains cards, card fragments or a treasure, one item at
 * a time in a scroll list. One SetData overload must be called before Start. It fills CardListID
 * (or the fragment dictionary), picks the GainCardInfoType and can store a completion callback.
 * Start builds the list and the tap-to-continue blink, then JudgeTheCardType assigns initAction
 * for the chosen type and Start runs it to show the first item. Each tap reaches DoBlinkBGBtn,
 * which shows the next ten-draw card or the next fragment; once nothing remains, it hands control
 * to the callback or closes the page itself.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

// 获得卡信息

public class GainCardInfoUI : PageBase
{
    //**************************************
    // 常规属性

    readonly List<int> CardListID = new List<int>();
    /// <summary>
    /// Stays Card unless a SetData overload changes it.
    /// </summary>
    GainCardInfoType gainCardInfoType = GainCardInfoType.Card;

    //**************************************
    // Unity引擎属性
    UIScrollList GainCardPageList;
    AsyncTextureSprite Black_BG;
    ImageButton Btn_ReTurn;
    SpriteText SkillLevelValue;
    SpriteText SkillExplainValue;

    /// <summary>
    /// 攻击增加值
    /// </summary>
    public int AddAttackValue = 0;
    /// <summary>
    /// 防御增加值
    /// </summary>
    public int AddDefenseValue = 0;
    /// <summary>
    /// 体力增加值
    /// </summary>
    public int AddHPValue = 0;

    // 卡信息
    OneCardInfo ThisCardInfo;
    int CardInfo_ID;

    /// <summary>
    /// Optional callback for when the page finishes. When it is set, the finishing branch of
    /// DoBlinkBGBtn calls it and leaves the page open, while Return calls it and then destroys the
    /// page.
    /// </summary>
    System.Action RenWuWanChengAction
    {
        get;
        set;
    }

    /// <summary>
    /// Places the page background top at the shared MAIN_TOP value.
    /// </summary>
    public override int BG_Top_Y
    {
        get
        {
            return MAIN_TOP;
        }
    }

    /// <summary>
    /// 初始化数据(单个卡包)
    /// </summary>
    /// <param name="cardId">卡id</param>
    /// <param name="RenWuWanChengAction">任务完成</param>
    public void SetData(GainCardInfoType gainCardInfoType, int cardId, System.Action RenWuWanChengAction)
    {
        // Clearing first means a second SetData call replaces the earlier items instead of
        // appending to them.
        CardListID.Clear();
        this.gainCardInfoType = gainCardInfoType;
        CardListID.Add(cardId);
        this.RenWuWanChengAction = RenWuWanChengAction;
    }

    /// <summary>
    /// 初始化数据(一个卡包中存在多张卡)
    /// </summary>
    /// <param name="cardList"></param>
    public void SetData(GainCardInfoType gainCardInfoType, List<int> cardList)
    {
        // This overload leaves RenWuWanChengAction as it was, so a callback stored by an earlier
        // call still runs.
        CardListID.Clear();
        this.gainCardInfoType = gainCardInfoType;
        CardListID.AddRange(cardList);
    }

    /// <summary>
    /// 初始化数据(合体接口)
    /// </summary>
    public void SetData(GainCardInfoType gainCardInfoType, List<int> cardList, int AddAttackValue, int AddDefenseValue, int AddHPValue, System.Action RenWuWanChengAction)
    {
        CardListID.Clear();
        this.gainCardInfoType = gainCardInfoType;
        CardListID.AddRange(cardList);
        // Bonus values read later only by the CombinationCard branch, to label the stat gains on
        // the card.
        this.AddAttackValue = AddAttackValue;
        this.AddDefenseValue = AddDefenseValue;
        this.AddHPValue = AddHPValue;
        this.RenWuWanChengAction = RenWuWanChengAction;
    }

    /// <summary>
    /// 初始化数据(任务完成)
    /// </summary>
    public void SetData(GainCardInfoType gainCardInfoType, List<int> cardList, System.Action RenWuWanChengAction)
    {
        CardListID.Clear();
        this.gainCardInfoType = gainCardInfoType;
        CardListID.AddRange(cardList);
        this.RenWuWanChengAction = RenWuWanChengAction;
    }

    /// <summary>
    /// Fragment id to count pairs. The reference is kept as given, so the Shred branch removes
    /// entries from the caller's own dictionary, one per shown item.
    /// </summary>
    Dictionary<int,int> huFuDic;//1.卡牌碎片对应数量 2.触发引导
    /// <summary>
    /// 初始化数据 生成卡牌输入的字典 需要获得的卡片
    /// </summary>
    /// <param name="huFuDic"></param>
    public void SetData(Dictionary<int, int> huFuDic, Action wanchengAction = null)
    {
        // Forces Shred mode; CardListID is not cleared here, so entries from an earlier call
        // remain.
        gainCardInfoType = GainCardInfoType.Shred;
        this.huFuDic = huFuDic;
        RenWuWanChengAction = wanchengAction;
    }

    public override void Start()
    {
        base.Start();

        // 创建黑色边框
        ComUICtrl.CreatBlackNoBottom(gameObject, 0.5f);
        // Creates the scroll list that every item is added to, sized from screen values converted
        // with UIManager.ScreenPos2LocalPos.
        GainCardPageList = CreatScrolList(480.0f / UIManager.ScreenPos2LocalPos + 3.0f, BG_Botton_Y / UIManager.ScreenPos2LocalPos, "GainCardPageList", 140f, false);

        #region 闪烁 

        // Fragments and other cards get the tap-to-continue blink at different offsets. Treasure
        // gets none, because its GainTreasureItem receives DoBlinkBGBtn as its own continue
        // callback.
        if (gainCardInfoType == GainCardInfoType.Shred)
        {
            ComUICtrl.CreateBlink(gameObject, DoBlinkBGBtn, -60f, -100f);
        }
        else if (gainCardInfoType != GainCardInfoType.Treasure)
            ComUICtrl.CreateBlink(gameObject, DoBlinkBGBtn, -95f / 3.69F, -100f);

        #endregion

        NewGuidePage.checkGuide(this, NewGuidePage.GuideType.ZhuYe_TiShiZhuJiang1);
        // When this guide completes, it opens the stage list for the current big map.
        NewGuidePage.checkGuide(this, NewGuidePage.GuideType.RenWu_HuoDeYinLiang
            , null
            , () =>
            {
                PagesRoot.CreatePageAtRoot<cStageListUiPage>().setBigMapID(MainMenuMeths.curBigMapID);
            });
        // On the first Start, CardCnt is still 0, so this holds for every type and the first item
        // is built here. Later Card_Ten cards are shown by DoBlinkBGBtn instead.
        if (gainCardInfoType != GainCardInfoType.Card_Ten || CardCnt == 0)
        {
            // Must run before initAction is invoked, since JudgeTheCardType is what assigns it.
            JudgeTheCardType();
            initAction();
        }
    }

    /// <summary>
    /// Runs on each continue tap. It either advances a ten-draw, shows the next fragment, or
    /// finishes the page, in that order of checks.
    /// </summary>
    void DoBlinkBGBtn()
    {
        NewGuidePage.checkGuide(this, NewGuidePage.GuideType.ZhuYe_TiShiZhuJiang2);

        NewGuidePage.checkGuide(this, NewGuidePage.GuideType.ZhuYe_TiShiZhuJiang3, null,
            () =>
            {
                NewGuidePage.checkGuide(this, NewGuidePage.GuideType.ZhuYe_TiShiZhuJiang, MainMenuMeths.Inst.zhuYeBtnArr[1]);
            });


        // CardCnt + 1 < Count means another card remains. With 10 ids, the first nine taps show
        // cards 1 to 9 and the tenth tap falls through to the finishing branch.
        if (gainCardInfoType == GainCardInfoType.Card_Ten && CardCnt + 1 < CardListID.Count)
        {
            CardCnt++;
            ThisCardInfo = GameDataMng.UserInfo.cards[CardListID[CardCnt]];

            // Clears the previous card before adding the next, so the list holds one card at a
            // time.
            GainCardPageList.ClearList();

            GainCardItem gainCardItem = ComUICtrl.CreateComponent<GainCardItem>(transform, Vector3.zero);
            gainCardItem.CreatCardInfo(ThisCardInfo, Return);

            SEManager.playSE("Audios/" + GameDataMng.UserInfo.cards[CardListID[CardCnt]].OrgAttr.Sound);

            GainCardPageList.AddItem(gainCardItem.gameObject);
        }
        else if ((
            gainCardInfoType == GainCardInfoType.Shred
            && (huFuDic != null
            && huFuDic.Count > 0))
            ||
            (gainCardInfoType == GainCardInfoType.Shred
            && CardListID.Count > 0))
        {
            // Shred continues while the dictionary or the list still has entries. ClearList(true)
            // drops the shown fragment, then initAction shows and consumes the next one. When the
            // dictionary is non-null, it takes precedence over the list inside initAction.
            GainCardPageList.ClearList(true);
            initAction();
        }
        else
        {
            // Finishing branch: either the stored callback takes over, or the page closes itself.
            if (RenWuWanChengAction != null)
            {
                RenWuWanChengAction();
            }
            else
            {
                // Without a callback, a share dialog is offered if a social account is bound, then
                // the page is destroyed and the main bazaar button is reset.
                if (SocialNetworkFactory.getSocialNetworkHelper().IsBind())
                    postWeibo();
                Destroy(gameObject);

                MainMenuMeths.Inst.SetBtnMainBazaar();
            }
        }
    }

    void postWeibo()
    {
        // Only single Card draws of grade 3 or higher open the dialog. The tip is formatted with
        // 200, and the content with getShuZi of the grade and the card name.
        if (gainCardInfoType == GainCardInfoType.Card)
            if (ThisCardInfo.Grade > 2)
            {
                SocialNetworkHelper.Bonus = SocialNetworkHelper.EBonus.ChouKaJiangLi;
                SocialNetworkDialog dialog = PagesRoot.CreatePage<SocialNetworkDialog>(false);
                dialog.Tip = string.Format(edStr.Inst.GetStr("WEI_BO_TIP_JIA_TONG_QIAN"), 200);
                dialog.Content = string.Format(edStr.Inst.GetStr("WEI_BO_CONTENT_CHOU_KA"), edStr.Inst.getShuZi(ThisCardInfo.Grade), ThisCardInfo.Name);
            }
    }


    void JudgeTheCardType()
    {
        // Each case sets ThisCardInfo and plays its sound at once, but defers building the item
        // into initAction. That lets Start run it after the switch and lets the Shred branch run
        // it again on each tap.
        switch (gainCardInfoType)
        {
            case GainCardInfoType.OrgCard:
                // OrgCard reads the base card table CardAllInfo through GameInfoHelp, not the
                // player's owned cards.
                ThisCardInfo = GameInfoHelp.getOneCardInfo(GameDataMng.GameInfo.CardAllInfo[CardListID[0]]);
                SEManager.playSE("Audios/" + GameDataMng.GameInfo.CardAllInfo[CardListID[0]].Sound);
                initAction = new System.Action(() =>
                {
                    GainCardItem gainCardItem = ComUICtrl.CreateComponent<GainCardItem>(transform, Vector3.zero);
                    gainCardItem.CreatCardInfo(ThisCardInfo, Return);
                    GainCardPageList.AddItem(gainCardItem.gameObject);
                });

                break;
            case GainCardInfoType.Card:
                // Card reads the player's own cards and always shows the first id.
                ThisCardInfo = GameDataMng.UserInfo.cards[CardListID[0]];
                SEManager.playSE("Audios/" + GameDataMng.UserInfo.cards[CardListID[0]].OrgAttr.Sound);

                initAction = new System.Action(() =>
                {
                    GainCardItem gainCardItem = ComUICtrl.CreateComponent<GainCardItem>(transform, Vector3.zero);
                    gainCardItem.CreatCardInfo(ThisCardInfo, Return);
                    GainCardPageList.AddItem(gainCardItem.gameObject);
                });
                break;
            case GainCardInfoType.Card_Ten:
                // Card_Ten reads the card at CardCnt, which is 0 when this runs from Start.
                ThisCardInfo = GameDataMng.UserInfo.cards[CardListID[CardCnt]];
                SEManager.playSE("Audios/" + GameDataMng.UserInfo.cards[CardListID[CardCnt]].OrgAttr.Sound);
                initAction = new System.Action(() =>
                {
                    GainCardItem gainCardItem = ComUICtrl.CreateComponent<GainCardItem>(transform, Vector3.zero);
                    gainCardItem.CreatCardInfo(ThisCardInfo, Return);
                    GainCardPageList.AddItem(gainCardItem.gameObject);
                });
                break;
            case GainCardInfoType.CombinationCard:

                // CombinationCard shows the first id and passes the three bonus values so the item
                // draws them.
                int cardId = CardListID[0];
                ThisCardInfo = GameDataMng.UserInfo.cards[cardId];
                SEManager.playSE("Audios/" + GameDataMng.UserInfo.cards[cardId].OrgAttr.Sound);
                initAction = new System.Action(() =>
                {
                    GainCardItem gainCardItem = ComUICtrl.CreateComponent<GainCardItem>(transform, Vector3.zero);
                    gainCardItem.CreatCardInfo(ThisCardInfo, Return, true, AddAttackValue, AddDefenseValue, AddHPValue);
                    GainCardPageList.AddItem(gainCardItem.gameObject);
                });
                break;
            case GainCardInfoType.Treasure:
                // Treasure sets no ThisCardInfo and plays no sound; the item gets DoBlinkBGBtn as
                // its continue callback.
                initAction = new System.Action(() =>
                {
                    GainTreasureItem comp = ComUICtrl.CreateComponent<GainTreasureItem>(transform, Vector3.zero);
                    comp.CreatTreasureInfo(GameDataMng.GameInfo.TreasureScrap[CardListID[0]], DoBlinkBGBtn);
                    GainCardPageList.AddItem(comp.gameObject);
                });
                break;
            case GainCardInfoType.Shred:
                initAction = new System.Action(() =>
                {
                    //如果是字典 用字典进行展示
                    if (huFuDic != null)
                    {
                        // Shows only the first entry, removes it and breaks at once. Breaking
                        // right after Remove keeps the foreach from advancing its enumerator over
                        // a changed dictionary, which would throw.
                        foreach (var item in huFuDic)
                        {
                            GainHuFuItem gainCardItem = ComUICtrl.CreateComponent<GainHuFuItem>(transform, Vector3.zero);
                            gainCardItem.CreatCardInfo(item, DoBlinkBGBtn);
                            GainCardPageList.AddItem(gainCardItem.gameObject);
                            huFuDic.Remove(item.Key);
                            break;
                        }
                    }
                    else//如果不是字典 用list显示 
                    {
                        // List fallback: the front id is shown with a count of 1 and then removed,
                        // so each run consumes one id.
                        if (CardListID.Count > 0)
                        {
                            GainHuFuItem gainCardItem = ComUICtrl.CreateComponent<GainHuFuItem>(transform, Vector3.zero);
                            KeyValuePair<int, int> item = new KeyValuePair<int, int>(CardListID[0], 1);
                            gainCardItem.CreatCardInfo(item, DoBlinkBGBtn);
                            GainCardPageList.AddItem(gainCardItem.gameObject);
                            CardListID.RemoveAt(0);
                        }
                    }

                });
                break;
            default:
                // Any other type only raises an assertion, leaving initAction unassigned.
                MyDebug.Assert(false, "CardInfo error!!");
                break;
        }
    }

    /// <summary>
    /// Assigned by JudgeTheCardType; null until it has run.
    /// </summary>
    System.Action initAction;

    /// <summary>
    /// Passed to each GainCardItem. It runs the callback if there is one, then destroys the page.
    /// </summary>
    void Return()
    {
        if (RenWuWanChengAction != null)
            RenWuWanChengAction();
        DestroySelf();
    }

    /// <summary>
    /// Index into CardListID of the ten-draw card on screen. It starts at 0 and only DoBlinkBGBtn
    /// advances it.
    /// </summary>
    int CardCnt = 0;
}
