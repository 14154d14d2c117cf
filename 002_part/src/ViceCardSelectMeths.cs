/*
 * Runs the screen where the player picks secondary cards for a main card, either to strengthen it
 * or to combine with it, and shows the gold this will cost. init must run before Start, because
 * Start reads the main card from GameDataMng.UserInfo.cards and builds the labels, the main-card
 * panel and the scroll list. SetListItemInfo then fills the list with candidate cards, which are
 * filtered differently in each mode. The rows in ViceCardList hold the selection state themselves:
 * the select handlers toggle ViceSelected on the rows and call updateNeedGold, which re-reads the
 * selection through getAllSelectCardsID. FuKaSelectConfirm checks the selection and the player's
 * gold, then opens the next page.
 */
using System.Collections.Generic;
using System;
using System.Linq;
using UnityEngine;

public class ViceCardSelectMeths : PageBase, IGuiZePage
{
    /// <summary>
    /// Set by init. It chooses the candidate filter, whether selection is multi (capped at 10) or
    /// single, and which cost formula getNeedGold uses.
    /// </summary>
    private CardChangeType cardChangeType;

    /// <summary>
    /// Key into GameDataMng.UserInfo.cards for the card being upgraded. Both modes leave it out of
    /// the candidate list.
    /// </summary>
    private int mainCardID;
    /// <summary>
    /// Strengthen listing calls this on every candidate and removes those for which it returns
    /// false. No code in this class assigns it, so it must hold a value before SetListItemInfo runs
    /// in that mode.
    /// </summary>
    public Predicate<OneCardInfo> ShaiXuanQi { get; set; }

    /// <summary>
    /// The base ordering for Strengthen candidates. JiNengBiJiaoQi also falls back to it when two
    /// cards are in the same skill group.
    /// </summary>
    public Comparison<OneCardInfo> BiJiaoQi { get; set; }

    /// <summary>
    /// Holds the title and tip rows, the quick-select row in Strengthen mode, and the card proxies.
    /// Loops cast with `as` so that rows which are not proxies are skipped.
    /// </summary>
    private UIScrollList ViceCardList;

    StateButton SelectAllBtn;

    /// <summary>
    /// Filled only in Strengthen mode, before the list is built. When true, the candidates are
    /// limited to cards with the same skill as the main card.
    /// </summary>
    bool isLevelMax;
    bool isSkillLevelMax;

    SpriteText ExpandGoldValue;
    SpriteText ExpandCardInfo;
    SpriteText ExpandCardValue;

    /// <summary>
    /// Not assigned in the shown code. Only the value 1 selects plain BiJiaoQi; any other value,
    /// including the default 0, selects the skill-first ordering.
    /// </summary>
    int SameSkillBtnState;
    /// <summary>
    /// Built in Start because it captures the main card's skill.
    /// </summary>
    Comparison<OneCardInfo> JiNengBiJiaoQi;

    public enum CardChangeType
    {
        Combination = 0,
        Strengthen = 1,

    }

    public int[] DefaultGuize
    {
        // Returns a fresh twelve-element array on each read, so a caller that changes it does not
        // affect later reads.
        get { return new int[] { 1, 4, 1, 1, 1, 1, 2, 2, 2, 2, 2, 2 }; }

    }

    public override int BG_Top_Y
    {
        get { return MAIN_TOP; }
    }

    /// <summary>
    /// Only stores the arguments. It must be called before Start, which depends on both values.
    /// </summary>
    public void init(CardChangeType cardChangeType, int mainCardID)
    {
        this.cardChangeType = cardChangeType;
        this.mainCardID = mainCardID;
    }

    public override void Start()
    {
        base.Start();
        OneCardInfo mainCardInfo = GameDataMng.UserInfo.cards[mainCardID];
        // Sorts cards whose Skill % 100 equals the main card's ahead of the rest, and uses
        // BiJiaoQi within each group. Example: the main skill is 1205, so id is 5. A card with
        // skill 305 gives 5 and one with 307 gives 7, so the 305 card sorts first (the comparer
        // returns -1).
        JiNengBiJiaoQi = (card1, card2) =>
        {
            var id = mainCardInfo.Skill%100;      //品质无关
            var c1 = card1.Skill % 100;
            var c2 = card2.Skill % 100;
            if (c1 == id && c2 == id || c1 != id && c2 != id)
            {
                return BiJiaoQi(card1, card2);
            }
            if (c1 == id)
            {
                return -1;
            }
            if (c2 == id)
            {
                return 1;
            }
            // Not reachable: if the cards are neither both matching nor both non-matching, exactly
            // one of them matches and an earlier branch has returned.
            MyDebug.Assert(false, "Assert error!");
            return 0;
        };
        string str = string.Empty;
        if (cardChangeType == CardChangeType.Strengthen)
        {
            str = edStr.Inst.GetStr("VICECARDSELECT_QIANGHUASUOXU");
        }
        else if (cardChangeType == CardChangeType.Combination)
        {
            str = edStr.Inst.GetStr("COMBINATION_HECHENGSUOXU");
        }


        var ownGoldText = ComUICtrl.CreatText(gameObject, new Vector3(-62, 42.26761f, -205), "OwnGold", edStr.Inst.GetStr("VICECARDSELECT_SUOCHIJINQIAN"), Color.white);
        var expandGoldText = ComUICtrl.CreatText(gameObject, new Vector3(-62, 37.03522f, -205), "ExpandGold", str, Color.white);

        // The value column starts 2 units past the wider of the two labels, so both values line
        // up.
        float maxWidth = ownGoldText.boundary.x;
        if (ownGoldText.boundary.x < expandGoldText.boundary.x)
            maxWidth = expandGoldText.boundary.x;

        ComUICtrl.CreatText(gameObject, new Vector3(-60 + maxWidth, 42.26761f, -205), "OwnGoldValue", GameDataMng.UserInfo.Gold + "", Color.white);
        ExpandGoldValue = ComUICtrl.CreatText(gameObject, new Vector3(-60 + maxWidth, 37.03522f, -205), "ExpandGoldValue", "0", Color.white);

        ExpandCardInfo = ComUICtrl.CreatText(gameObject, new Vector3(0, 27.2f - 6.2f, -205), "ExpandCardValue", "", Color.white);
        ExpandCardInfo.Color = Color.green;

        ExpandCardValue = ComUICtrl.CreatText(gameObject, new Vector3(7.5f, 33.07959f, -205), "ExpandCardValue", "", Color.white);

        float posY = 34.31763f;
        float listHight = BG_Botton_Y / UIManager.ScreenPos2LocalPos;
        ViceCardList = CreatScrolList(posY, listHight, "ViceCardList", 150, true, 2);

        StrengthenMainCard mainCardList = ComUICtrl.CreateComponent<StrengthenMainCard>(transform, new Vector3(0, 95.11867f, -205));

        // Both max flags must be set here, before SetListItemInfo runs below, because the
        // Strengthen filter reads isLevelMax.
        if (cardChangeType == CardChangeType.Strengthen)
        {
            mainCardList.SetCardIDInfo(GameDataMng.UserInfo.cards[mainCardID]);
            isLevelMax = MainCardSelectMeths.IsLevelMax(mainCardID);
            isSkillLevelMax = MainCardSelectMeths.IsSkillLevelMax(mainCardID);
            MainCardListItem.setStrengthenBtn(isLevelMax, isSkillLevelMax, mainCardList.StrengthenBtn);
        }
        else if (cardChangeType == CardChangeType.Combination)
        {
            mainCardList.SetCardIDInfo(GameDataMng.UserInfo.cards[mainCardID]);
            mainCardList.StrengthenBtn.Text = edStr.Inst.GetStr("JUE_XING");

        }
        // Assigned before SetListItemInfo, because AddQuickSelButton passes this action to
        // checkGuide while the list is being built.
        qiangHuaBtnGuideAction = () =>
        {
            NewGuidePage.checkGuide(this, NewGuidePage.GuideType.QiangHua_FuKa_QiangHua, mainCardList.StrengthenBtn.Btn);
        };
        // The key joins the class name and the mode, so each mode keeps its own rules.
        // DoShaiXuanBtn builds the same key.
        string str_DB = GetType().Name + cardChangeType;
        ShaiXuanPaiXu.sGetGuiZeQuick(this, str_DB);
        SetListItemInfo();
        // The confirm button reads the selection and cost at click time, so it needs no state
        // captured here.
        mainCardList.StrengthenBtn.ButtonCallBack = FuKaSelectConfirm;
        mainCardList.ChangeBtn.ButtonCallBack = MainMenuMeths.Inst.SetBtnMainQiangHua;

    }
    /// <summary>
    /// Identical IDs match at once. Otherwise both IDs must exist in CardSkill and have equal Name;
    /// if either is missing, the result is false. This matches by name, unlike the Skill % 100 test
    /// used for sorting.
    /// </summary>
    public static bool IsSameSkill(int s1, int s2)
    {
        if (s1 == s2)
            return true;
        if (!GameDataMng.GameInfo.CardSkill.ContainsKey(s1))
            return false;
        if (!GameDataMng.GameInfo.CardSkill.ContainsKey(s2))
            return false;
        string n1 = GameDataMng.GameInfo.CardSkill[s1].Name;
        string n2 = GameDataMng.GameInfo.CardSkill[s2].Name;
        return n1 == n2;
    }
    bool IsFilteredOut(OneCardInfo x)
    {
        // Negated so it can be passed straight to RemoveAll.
        return !ShaiXuanQi(x);
    }
    void SetListItemInfo()
    {
        if (cardChangeType == CardChangeType.Strengthen)
        {
            // Works on a copy so that removals do not change the player's ownCards.
            List<int> tmpCardList = new List<int>(GameDataMng.UserInfo.ownCards);

            if (isLevelMax)
            {
                // Removes cards whose UseStatus has a numeric value of 1 or more, removes the main
                // card, and removes cards whose skill is not the same as the main card's.
                tmpCardList.RemoveAll((x) => { return (int)GameDataMng.UserInfo.cards[x].UseStatus >= 1 || x == mainCardID || !IsSameSkill( GameDataMng.UserInfo.cards[x].Skill,  GameDataMng.UserInfo.cards[mainCardID].Skill); });
            }
            else
            {
                tmpCardList.RemoveAll((x) => { return (int)GameDataMng.UserInfo.cards[x].UseStatus >= 1 || x == mainCardID; });
            }
            SetListItemInfo(tmpCardList, OnSelectItem_Strengthen);


        }
        else if (cardChangeType == CardChangeType.Combination)
        {
            // Combination candidates are cards with the same Name and Grade as the main card that
            // are not the main card and not zhuJiang.
            List<int> _cardList = new List<int>();
            List<int> relatedCardList = new List<int>();

            // Related IDs are appended after the name matches, without duplicates and without the
            // main card. Their status is not checked here; FuKaSelectConfirm checks for zhuJiang
            // later.
            relatedCardList = GameInfoHelp.GetRelatedCardID(GameDataMng.UserInfo.cards[mainCardID].OrgCardID);
            foreach (var item in GameDataMng.UserInfo.cards)
            {
                if (item.Value.Name == GameDataMng.UserInfo.cards[mainCardID].Name
                    && item.Value.ID != mainCardID
                    && item.Value.Grade == GameDataMng.UserInfo.cards[mainCardID].Grade
                    && item.Value.UseStatus != OneCardInfo.CardUseStatues.zhuJiang)
                {
                    _cardList.Add(item.Key);
                }
            }

            //卡池中的同能力卡
            foreach (int item in relatedCardList)
            {
                if (_cardList.Contains(item))
                    continue;

                if (item == mainCardID)
                {
                    continue;
                }
                _cardList.Add(item);
            }

            SetListItemInfo(_cardList, OnSelectItem_Combination);

        }
        // The list was just rebuilt with nothing selected, so this resets the cost display to 0.
        updateNeedGold();

    }

    private void DoShaiXuanBtn(Action callBack, CardChangeType cardChangeType)
    {
        string str_DB = GetType().Name + cardChangeType;
        ShaiXuanPaiXu page = this.CreatePage<ShaiXuanPaiXu>();
        page.init(this, str_DB, callBack);
    }

    /// <summary>
    /// Multi-select toggle. The count is taken before adding, so a tenth card is accepted when nine
    /// are selected, and an eleventh shows the VICECARDSELECT_MAX tip instead.
    /// </summary>
    void OnSelectItem_Strengthen(ViceCardListItemProxy listitem)
    {
        if (listitem.ViceSelected)
        {
            listitem.ViceSelected = false;
        }
        else
        {
            if (getAllSelectCardsID().Count < 10)
            {
                listitem.ViceSelected = true;
            }
            else
            {
                string str = edStr.Inst.GetStr("VICECARDSELECT_MAX");
                Tip warningTip = MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0));
                warningTip.SetData(str, 2.5f);
            }
        }
        updateNeedGold();
    }

    /// <summary>
    /// Single select. Tapping the selected card clears it; tapping any other card first clears
    /// every row and then selects that card.
    /// </summary>
    void OnSelectItem_Combination(ViceCardListItemProxy listitem)
    {
        if (listitem.ViceSelected)
        {
            listitem.ViceSelected = false;
        }
        else
        {
            for (int k = 0; k < ViceCardList.Count; k++)
            {
                var item = ViceCardList.GetItem(k) as ViceCardListItemProxy;
                if (item == null)
                    continue;
                item.ViceSelected = false;

            }
            listitem.ViceSelected = true;
        }

        updateNeedGold();
    }

    private Action qiangHuaBtnGuideAction;
    /// <summary>
    /// Counts the selected rows from index 1 onward each frame. When none are selected, the
    /// quick-select button goes back to state 1 so it matches an empty selection.
    /// </summary>
    protected override void Update()
    {
        base.Update();
        if (cardChangeType == CardChangeType.Strengthen)
        {
            int n = 0;
            for (int i = 1; i < ViceCardList.Count; i++)
            {
                var item = ViceCardList.GetItem(i) as ViceCardListItemProxy;
                if (item == null)
                    continue;
                if (item.ViceSelected) { n++; continue; }
            }
            if (n == 0)
            {
                SelectAllBtn.SetButtonState(1, 0);
            }
        }
    }

    /// <summary>
    /// Rebuilds the list from a copy of the IDs. Strengthen mode adds the quick-select row, applies
    /// ShaiXuanQi and sorts. Combination mode keeps the order the IDs were given in.
    /// </summary>
    public void SetListItemInfo(List<int> _cardList, Action<ViceCardListItemProxy> selectAction)
    {
        List<int> cardList = new List<int>(_cardList);

        this.ViceCardList.ClearList();
        ComUICtrl.CreatListBiaoTiText(gameObject, edStr.Inst.GetStr("QIANG_HUA_BIAO_TI_TIP"), ViceCardList);
        if (cardChangeType == CardChangeType.Strengthen)
        {
            ComUICtrl.CreatListTiShiText(gameObject, edStr.Inst.GetStr("QIANG_HUA_FU_KA_XUAN_ZE_TIP"), ViceCardList);
        }
        else
        {
            ComUICtrl.CreatListTiShiText(gameObject, edStr.Inst.GetStr("HENG_CHENG_FU_KA_XUAN_ZE_TIP"), ViceCardList);
        }

        List<OneCardInfo> sortCardlist = cardList.ConvertAll<OneCardInfo>(x => GameDataMng.UserInfo.cards[x]);

        if (cardChangeType == CardChangeType.Strengthen)
        {
            ViceCardList.AddItem(AddQuickSelButton());

            sortCardlist.RemoveAll(IsFilteredOut);
            sortCardlist.Sort(SameSkillBtnState == 1 ? BiJiaoQi : JiNengBiJiaoQi);
        }







        // With no candidates left, a tip row appears whose button leads to SetBtnMainNeiZheng.
        if (sortCardlist.Count <= 0)
        {
            ComUICtrl.CreatListNoItemTip(edStr.Inst.GetStr("VICECARDSELECT_NOTSELECTCAR_TIP") + "\n" + edStr.Inst.GetStr("CHUANG_GUAN_HUO_DE_SU_CAI"),
                ViceCardList, 20, true, edStr.Inst.GetStr("GO_REN_WU"), MainMenuMeths.Inst.SetBtnMainNeiZheng);
        }
        else
        {
            // ed is the row count before any card is added. Card k reuses renderer slot k % 6 by
            // ref, so cards 0 and 6 share a slot. Only the first six cards get their Index set.
            int st = 0;
            int ed = ViceCardList.Count;
            IUIListObject[] sharedRenderer = new IUIListObject[6];
            foreach (OneCardInfo item in sortCardlist)
            {
                var vc = ViceCardListItemProxy.createItem(item, selectAction, (int)cardChangeType, mainCardID, IsSameSkill(item.Skill, GameDataMng.UserInfo.cards[mainCardID].Skill), ref sharedRenderer[st % 6]);
                if (st < 6)
                {
                    vc.GetImplement().Index = ViceCardList.Count;
                }
                ViceCardList.AddProxyItem(vc);

                st++;
            }
            // Links the first six card rows. If three rows come before the cards, ed is 3 and rows
            // 3 through 8 are linked.
            for (st = ed; st < ed + 6 && st < ViceCardList.Count; st++)
            {
                var sti = (ViceCardListItemProxy)ViceCardList.GetItem(st);
                if (sti != null) sti.LinktoImp();
            }

            ViceCardList.ScrollListTo(0);
        }

    }

    public void FuKaSelectConfirm()
    {
        // The ID list and the discounted cost are both read from the current row selection.
        List<int> cardID = getAllSelectCardsID();

        int cost = getCurNeedGold();

        if (cardChangeType == CardChangeType.Strengthen)
        {
            if (cardID.Count <= 0)
            {
                string notSelectCard = edStr.Inst.GetStr("VICECARDSELECT_NOTSELECTCAR");
                Tip warningTip = MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0));
                warningTip.SetData(notSelectCard, 2.5f);
            }
            else if (cardID.Count > 10)
            {
                string str = edStr.Inst.GetStr("VICECARDSELECT_MAX");
                Tip warningTip = MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0));
                warningTip.SetData(str, 2.5f);
                return;
            }
            else if (cost > GameDataMng.UserInfo.Gold)
            {
                var warnBox = MyPanelBase.CreatePanel<NoEnoughGold>(transform, new Vector3(0, 0, -460));
                // Confirming the not-enough-gold box destroys this page and switches to
                // SetBtnCardChuShou.
                warnBox.SetData(gbd_XinShou.BoxWithoutTitle, edStr.Inst.GetStr("VICECARDSELECT_WRONG"), () => { DestroyObject(this); MainMenuMeths.Inst.SetBtnCardChuShou(); }, null, edStr.Inst.GetStr("QIAN_SAN") + edStr.Inst.GetStr("WU_JIANG"), edStr.Inst.GetStr("SHAO_HOU_ZAI_SHUO"));
            }
            else
            {
                PagesRoot.CreatePageAtRoot<StrengthenInfoMeths>().init(cost, mainCardID, cardID);
            }


        }
        else if (cardChangeType == CardChangeType.Combination)
        {
            if (cardID.Count <= 0)
            {
                string notSelectCard = edStr.Inst.GetStr("COMBINATION_VICECARDSELECT_NOTSELECTCAR");
                Tip warningTip = MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0));
                warningTip.SetData(notSelectCard, 2.5f);
            }
            else if (cardID.Count == 1)
            {
                if (GameDataMng.UserInfo.cards[cardID[0]].UseStatus != OneCardInfo.CardUseStatues.zhuJiang)
                {
                    if (cost > GameDataMng.UserInfo.Gold)
                    {
                        var warnBox = MyPanelBase.CreatePanel<NoEnoughGold>(transform, new Vector3(0, 0, -460));
                        warnBox.SetData(gbd_XinShou.BoxWithoutTitle, edStr.Inst.GetStr("VICECARDSELECT_WRONG"), () => { DestroyObject(this); MainMenuMeths.Inst.SetBtnCardChuShou(); }, null, edStr.Inst.GetStr("QIAN_SAN") + edStr.Inst.GetStr("WU_JIANG"), edStr.Inst.GetStr("SHAO_HOU_ZAI_SHUO"));
                    }
                    else
                    {
                        PagesRoot.CreatePageAtRoot<CombinationInfoUIMeths>().init(cost, mainCardID, cardID[0]);
                    }
                }
                else
                {
                    string relateCardIsOwn = edStr.Inst.GetStr("COMBINATION_VICECARDSELECT_ZHUJIANG_ISNOT");
                    Tip warningTip = MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0));
                    warningTip.SetData(relateCardIsOwn, 2.5f);
                }

            }

        }
    }

    /// <summary>
    /// Selects only the row whose card ID matches and clears every other row.
    /// </summary>
    public void IsCombinationSingleSelect(int selectCardID)
    {
        for (int i = 0; i < ViceCardList.Count; i++)
        {
            var item = ViceCardList.GetItem(i) as ViceCardListItemProxy;
            if (item != null)
                item.ViceSelected = item.cardInfo.ID == selectCardID;
        }
    }

    /// <summary>
    /// false clears all rows. true adds unselected cards whose Grade is 0, starting from the
    /// current count and stopping at 10. The outer loop runs once, with j1 equal to 0.
    /// </summary>
    void SelectAllTheCard(bool btnSelected)
    {
        if (!btnSelected)
        {
            for (int i = 0; i < ViceCardList.Count; i++)
            {
                ViceCardListItemProxy item = ViceCardList.GetItem(i) as ViceCardListItemProxy;
                if (item != null)
                    item.ViceSelected = false;
            }
        }
        else
        {
            int allNum = getAllSelectCardsID().Count;

            for (int j1 = 0; j1 < 1; j1++)
            {
                for (int i = 0; i < ViceCardList.Count; i++)
                {
                    if (allNum >= 10)
                    {
                        break;
                    }
                    ViceCardListItemProxy item = ViceCardList.GetItem(i) as ViceCardListItemProxy;
                    if (item == null)
                        continue;

                    if (item.cardInfo.Grade == j1 && !item.ViceSelected)
                    {
                        item.ViceSelected = true;
                        allNum++;
                    }
                }
            }
            // The tip appears only if nothing at all is selected after the pass.
            if (allNum == 0)
            {
                MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(edStr.Inst.GetStr("QIANG_HUA_MEI_YOU_MAN_ZU_TIAO_JIAN_DE_FU_KA"), 2.5f);
            }
        }
        updateNeedGold();
    }
    /// <summary>
    /// The row's GameObject is parented to the page. The state button toggles between 1 and 2, and
    /// state 2 means select all. The filter button passes SetListItemInfo as its callback, so the
    /// list is rebuilt with the new rules.
    /// </summary>
    UIListItemContainer AddQuickSelButton()
    {
        GameObject go = new GameObject("allSelect");
        go.transform.parent = transform;
        go.transform.localPosition = new Vector3(0, 0, 0);
        SelectAllBtn = ComUICtrl.CreateStateButton(go, new Vector3(54.7f, 5, -5), "CardGroupItem/ListSelect", () =>
        {
            if (SelectAllBtn.getState() == 1)
            {
                SelectAllBtn.SetButtonState(2, 0);
            }
            else if (SelectAllBtn.getState() == 2)
            {
                SelectAllBtn.SetButtonState(1, 0);
            }
            SelectAllTheCard(SelectAllBtn.getState() == 2);
        });
        NewGuidePage.checkGuide(this, NewGuidePage.GuideType.QiangHua_FuKa_XuanZe, SelectAllBtn, qiangHuaBtnGuideAction);
        var tex = ComUICtrl.CreatText(SelectAllBtn.gameObject, new Vector3(-6, 0, -1), "QuickSel", edStr.Inst.GetStr("KUAI_SU_XUAN_ZE"),
            Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Right);
        ComUICtrl.CreateTexButton(go, new Vector3(-43, 0, -5), () => { DoShaiXuanBtn(SetListItemInfo, cardChangeType); },
            edStr.Inst.GetStr("SHAI_XUAN_PAI_XU"), "CommonBtnUI/red_button", SpriteText.Anchor_Pos.Middle_Center);

        return go.AddComponent<UIListItemContainer>();

    }

    int getCurNeedGold()
    {
        // Applies the discount factor to the base cost and truncates toward zero.
        return (int)(getNeedGold() * GameInfoHelp.getXunlianDazhe());
    }

    int getNeedGold()
    {
        List<int> cardID = getAllSelectCardsID();
        if (cardChangeType == CardChangeType.Strengthen)
        {
            // Example: Level 9 and Grade 2 give 10^0.2 ≈ 1.585 × 380 ≈ 602.3. Times 0.2 that is ≈
            // 120.4, truncated to 120; times 5 gives 600 per card, so 3 cards cost 1800.
            double basegold = Math.Pow(GameDataMng.UserInfo.cards[mainCardID].Level + 1, 0.2) * (300 + GameDataMng.UserInfo.cards[mainCardID].Grade * 40);
            int needGold = (int)(basegold * 0.2f) * 5 * cardID.Count;
            return needGold;
        }
        else if (cardChangeType == CardChangeType.Combination && cardID.Count > 0)
        {
            // The cost does not depend on which card is picked. Example: Grade 2 and ComN 1 give
            // 1000 + 1000 × 4 = 5000. It falls to 0 when nothing is selected.
            double basegold = (500 * GameDataMng.UserInfo.cards[mainCardID].Grade + 1000 * (Math.Pow(GameDataMng.UserInfo.cards[mainCardID].ComN + 1, 2)));
            return (int)basegold;
        }

        return 0;
    }

    void updateNeedGold()
    {
        // The label shows the undiscounted price, but its colour compares the discounted tmpCost
        // with the player's gold: red when gold is short, green otherwise, and white when the cost
        // is 0.
        int tmpCost = getCurNeedGold();

        string Expand = getNeedGold().ToString() + edStr.Inst.GetStr("JIAN_TOU") + tmpCost.ToString() + edStr.Inst.GetStr("HUO_DONG_DA_ZHE");


        ExpandGoldValue.Text = getNeedGold().ToString();

        ExpandGoldValue.Color = tmpCost > GameDataMng.UserInfo.Gold ? Color.red : Color.green;

        if (tmpCost == 0) ExpandGoldValue.Color = Color.white;
    }



    /// <summary>
    /// Returns the IDs of the selected proxies in list order. It is recomputed on every call, with
    /// no cache.
    /// </summary>
    List<int> getAllSelectCardsID()
    {
        List<int> listID = new List<int>();
        for (int i = 0; i < ViceCardList.Count; i++)
        {

            var item = ViceCardList.GetItem(i) as ViceCardListItemProxy;
            if (item != null)
            {

                if (item.ViceSelected)
                {
                    listID.Add(item.cardInfo.ID);
                }
            }
        }
        return listID;
    }


    /// <summary>
    /// Scans the proxies for any card whose Skill % 100 equals the main card's, using the same test
    /// as JiNengBiJiaoQi.
    /// </summary>
    bool IsHaveSameSkillCard()
    {
        int id = GameDataMng.UserInfo.cards[mainCardID].Skill % 100;
        for (int j = 0; j < ViceCardList.Count; j++)
        {

            var item = ViceCardList.GetItem(j) as ViceCardListItemProxy;
            if (item == null)
                continue;
            if (item.cardInfo.Skill % 100 == id)
                return true;

        }
        return false;
    }
}
