/*
 * Two UI pieces share this code. The first is a page that lists the player's owned cards, filtered
 * and sorted by the rule delegates set on it. It offers a select-all toggle and a button that
 * hands the selected card IDs to QianSanPage, asking for confirmation first when grade 2 or higher
 * cards are among them. The second is a stat panel component that builds its labels only in Start,
 * from a callback stored by SetCompList or SetPlayerInfo. Its base class sums card stats and
 * applies percentage bonuses from talents, buffs, territory and formations, recording each bonus
 * kind in a dictionary. BuffInfo later turns that dictionary into a popup panel, so it depends on
 * getAttrSum having run first.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// CreatListItem calls ShaiXuanQi and BiJiaoQi without a null check, so both must be set before it
/// runs; in Start the only call before it that receives this page is ShaiXuanPaiXu.sGetGuiZeQuick.
/// </summary>
public class cCardBaoPage : PageBase, IGuiZePage
{
    private int SelectCardsNum;
    //-------------------------
    private int AllCardsNum;
    //-------------------
    StateButton SelectAllBtn;
    /// <summary>
    /// Holds one CardBaoItemProxy per card that passed the filter; DoQuickSelectBtn and
    /// getAllSelectCards walk it by index and skip any item that is not that proxy type.
    /// </summary>
    public UIScrollList scrollList;
    //-------------------------
    //筛选
    public Predicate<OneCardInfo> ShaiXuanQi
    { get; set; }

    //比较
    public Comparison<OneCardInfo> BiJiaoQi
    { get; set; }

    public int[] DefaultGuize
    { get { return ShaiXuanPaiXu.defaultDataArr; } }
    //---------------------------------------------
    protected override Rect? mInitShieldRect
    {
        get
        {
            // An x of -320 with a width of 640 puts the rectangle at -320 to 320, centred on zero
            // horizontally.
            return new Rect(-320, 480, 640, 152);
        }
    }

    public override void Start()
    {
        // The order below matters: the scroll list and SelectAllBtn must exist, and the rule
        // delegates must be set, before CreatListItem uses them.
        base.Start();
        //------------------列表-------------     
        scrollList = CreatScrolList(51.77073f, BG_Botton_Y / UIManager.ScreenPos2LocalPos, "ScrollList", 133.33f, true, 2f);
        CreatQuickSelectBtn();
        ShaiXuanPaiXu.sGetGuiZeQuick(this, GetType().Name);
        CreatListItem();
        CreatChuShouBtn();
        // The count label is built once from cards.Count and MaxCardNum; CreatListItem never
        // touches it, so re-filtering leaves it unchanged.
        ShowSelectCardsNum();
        //-----------------筛选排序
        ComUICtrl.CreateTexButton(this.gameObject,
                                     new Vector3(-43.0f, 63.17228f, -200),
                                     () => DoShaiXuanBtn(CreatListItem),
                                     edStr.Inst.GetStr("SHAI_XUAN_PAI_XU"),
                                     "CommonBtnUI/red_button",
                                     SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
    }

    //筛选排序
    void DoShaiXuanBtn(Action callBack)
    {
        // ShaiXuanPaiXu gets this page, its type name as a key and the callback; Start passes
        // CreatListItem so the list can be rebuilt under the new rules.
        CreatePage<ShaiXuanPaiXu>(false).init(this, GetType().Name, callBack);
    }

    /// <summary>
    /// Rebuilds the list from scratch: it resets select-all to state 1, copies the owned card IDs,
    /// looks up each card, drops those the filter rejects, sorts the rest and adds one proxy per
    /// card.
    /// </summary>
    void CreatListItem()
    {
        SelectAllBtn.SetButtonState(1);
        MainMenuMeths.InitEditGroup();
        // A new List is a separate copy, so the filtering and sorting below never change the
        // user's ownCards list.
        List<int> list = new List<int>(GameDataMng.UserInfo.ownCards);
        //----
        scrollList.ClearList(true);
        //---
        List<OneCardInfo> listData = list.ConvertAll(x => GameDataMng.UserInfo.cards[x]);
        // Keeps only cards for which the filter returns true; if every card fails, the list ends
        // up empty and the loops below do nothing.
        listData.RemoveAll(x => !ShaiXuanQi(x));
        // List.Sort is not stable, so cards the comparison ranks as equal may change order between
        // rebuilds.
        listData.Sort(BiJiaoQi);

        int i = 0;
        //----
        int oldCount = scrollList.Count;
        // A pool of six UI slots is reused round-robin through the ref argument. With 10 cards,
        // proxies 0–5 use slots 0–5 and proxies 6–9 reuse slots 0–3.
        IUIListObject[] baseUIs = new IUIListObject[6];
        //各个滚动列子项
        foreach (OneCardInfo item in listData)
        {
            CardBaoItemProxy proxy = CardBaoItemProxy.createItem(item, ref baseUIs[i % 6]);
            // Only the first six proxies get an Index, which is their position in the list at the
            // time they are added.
            if (i < 6)
            {
                proxy.GetImplement().Index = scrollList.Count;
            }
            scrollList.AddProxyItem(proxy);
            i++;
        }
        // Links the first new proxies (up to six, starting at oldCount) to their implementations.
        // Fewer than six cards limits the loop to scrollList.Count.
        for (i = oldCount; i < oldCount + 6 && i < scrollList.Count; i++)
        {
            CardBaoItemProxy linkProxy = scrollList.GetItem(i) as CardBaoItemProxy;
            if (linkProxy != null)
            {
                linkProxy.LinktoImp();
            }
        }
        // Returns the scroll position to the start so a rebuilt list does not keep the old offset.
        scrollList.ScrollListTo(0.0f);
    }

    /// <summary>
    /// Builds the select-all label and the state button that toggles every eligible card through
    /// DoQuickSelectBtn.
    /// </summary>
    void CreatQuickSelectBtn()
    {
        //全选
        ComUICtrl.CreatText(
            this.gameObject,
            new Vector3(29.0385f, 58.55614f, -202),
            "QUAN_XUAN",
            edStr.Inst.GetStr("QUAN_XUAN"),
            Color.white,
            FontSize.MID,
            SpriteText.Anchor_Pos.Upper_Left,
            SpriteText.Alignment_Type.Left,
            100);
        SelectAllBtn = ComUICtrl.CreateStateButton(
                       this.gameObject,
                       new Vector3(55.0f, 58.55614f, -203f),
                       "CardGroupItem/ListSelect",
                       DoQuickSelectBtn,
                       string.Empty
                        );
    }

    void DoQuickSelectBtn()
    {
        // State 1 means nothing is bulk-selected and state 2 means all eligible cards are. A click
        // flips between them: 1 gives 2, and any other state gives 1.
        int targetValue = SelectAllBtn.getState() == 1 ? 2 : 1;
        SelectAllBtn.SetButtonState(targetValue);

        int count = 0;
        for (int i = 0; i < scrollList.Count; i++)
        {
            CardBaoItemProxy itemProxy = scrollList.GetItem(i) as CardBaoItemProxy;
            if (itemProxy != null)
            {
                // This relies on the numeric order of CardUseStatues: cards at zhuJiang or above
                // are never changed by this button and keep their current BaoSelected value.
                if (itemProxy.cardInfo.UseStatus < OneCardInfo.CardUseStatues.zhuJiang)
                {
                    itemProxy.BaoSelected = (targetValue == 2);
                    count++;
                }
            }
        }
        // If no card was eligible, the button goes back to state 1 so it never shows "all
        // selected" over an empty selection.
        if (count == 0)
        {
            SelectAllBtn.SetButtonState(1);
        }
    }

    void CreatChuShouBtn()
    {
        ComUICtrl.CreateTexButton(this.gameObject,
                                    new Vector3(1.0f, 63.17228f, -202),
                                    DoChuShouBtn,
                                    edStr.Inst.GetStr("QIAN_SAN"),
                                    "CommonBtnUI/red_button",
                                    SpriteText.Anchor_Pos.Middle_Center,
                                    SpriteText.Alignment_Type.Center);
    }

    /// <summary>
    /// Collects the IDs of selected proxies in list order; returns an empty list when nothing is
    /// selected or the list is empty.
    /// </summary>
    List<int> getAllSelectCards()
    {
        List<int> result = new List<int>();
        for (int i = 0; i < scrollList.Count; i++)
        {
            CardBaoItemProxy itemProxy = scrollList.GetItem(i) as CardBaoItemProxy;

            if (itemProxy != null && itemProxy.BaoSelected)
            {
                result.Add(itemProxy.cardInfo.ID);
            }
        }
        return result;
    }

    /// <summary>
    /// Sends the selected cards to QianSanPage. With no selection it shows a tip and stops.
    /// Otherwise it counts grade 3+ and grade 2 cards and asks for confirmation when either count
    /// is positive.
    /// </summary>
    void DoChuShouBtn()
    {
        List<int> allSelectCards = getAllSelectCards();
        int bao3count = 0;
        int bao2count = 0;
        if (allSelectCards.Count == 0)
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50.0f, 0), null).SetData(edStr.Inst.GetStr("Qing_XUAN_PAI"), 2.5f);
            return;
        }
        foreach (int item in allSelectCards)
        {
            // Any grade of 3 or more falls into the first count, so a grade 5 card counts with the
            // grade 3 ones; grades below 2 are not counted.
            if (GameDataMng.UserInfo.cards[item].Grade >= 3)
            {
                bao3count++;
            }
            else if (GameDataMng.UserInfo.cards[item].Grade == 2)
            {
                bao2count++;
            }
        }
        if (bao3count > 0 || bao2count > 0)
        {
            string tip = string.Empty;
            // Each count is wrapped in the yellow and white colour strings and gets its own line,
            // e.g. 2 grade-3 and 1 grade-2 cards give two lines followed by the question.
            tip += bao3count > 0 ? string.Format(edStr.Inst.GetStr("BAO_HAN_GRADE_3"), edStr.Inst.GetStr("COMMON_YELLOW") + bao3count + edStr.Inst.GetStr("COMMON_WHITE")) + "\n" : string.Empty;
            tip += bao2count > 0 ? string.Format(edStr.Inst.GetStr("BAO_HAN_GRADE_2"), edStr.Inst.GetStr("COMMON_YELLOW") + bao2count + edStr.Inst.GetStr("COMMON_WHITE")) + "\n" : string.Empty;
            tip += edStr.Inst.GetStr("SHI_FOU_QIAN_SAN");
            // Cancel passes null, so it only closes the box; confirm opens QianSanPage with the
            // captured selection list.
            PopWindowRoot.instance.MsgBox(tip, edStr.Inst.GetStr("QU_XIAO"), null, edStr.Inst.GetStr("QUE_DING"), () =>
            {
                PagesRoot.CreatePageAtRoot<QianSanPage>().setCards(allSelectCards);
            });
        }
        else
        {
            var page = PagesRoot.CreatePageAtRoot<QianSanPage>();
            page.setCards(allSelectCards);
        }
    }

    /// <summary>
    /// Despite the method name, it shows the total owned cards over MaxCardNum, e.g. 45/100, not
    /// the number selected.
    /// </summary>
    private void ShowSelectCardsNum()
    {
        ComUICtrl.CreatText(this.gameObject,
            new Vector3(29.0385f, 66.75748f, -202),
            "SelectCardsNumText",
            edStr.Inst.GetStr("WU_JIANG_SHU") + "     " + GameDataMng.UserInfo.cards.Count + "/" + GameDataMng.UserInfo.MaxCardNum.ToString(),
            Color.white,
            FontSize.MID,
            SpriteText.Anchor_Pos.Upper_Left,
            SpriteText.Alignment_Type.Left,
            100);
    }
}

/// <summary>
/// Defers all of its UI building to Start. Either SetCompList or SetPlayerInfo must be called
/// before Unity runs Start, or initAction is null when invoked; if both are called, the later one
/// wins.
/// </summary>
public class cCardGroupListText : cCardGroupListTextBase
{
    Action initAction;
    /// <summary>
    /// Applied to the four header labels built in SetCompList.
    /// </summary>
    Vector3 scale = new Vector3(1.25f, 1.25f, 1);
    //编辑卡组界面
    public void Start()
    {
        // Unity calls Start once, so the stored layout is built only once per component.
        initAction();
    }

    /// <summary>
    /// Stores a callback for the deck-edit layout: a background, four header labels in columns at x
    /// -47.5, -11.8, 21.7 and 52.2, and below them the totals from ShowTotalValue in matching
    /// columns.
    /// </summary>
    public void SetCompList(List<int> orgList, List<int> curList)
    {
        Action callBack = () =>
        {
            // The lists must be assigned before ShowTotalValue, because TotalValue reads orgList.
            this.curList = curList;
            this.orgList = orgList;
            CreatTopBg();

            this.transform.localPosition = new Vector3(0, 93.11189f, -200);
            float topTextY_Offet = 1.043442f;
            ComUICtrl.CreatText(
                this.gameObject,
                new Vector3(-47.5f, topTextY_Offet, -2f),
                "zongGongJi",
                edStr.Inst.GetStr("ZONG_GONG_JI"),
                Color.white,
                FontSize.MID,
                SpriteText.Anchor_Pos.Middle_Center,
                SpriteText.Alignment_Type.Left,
                100).transform.localScale = scale;
            ComUICtrl.CreatText(
                this.gameObject,
                new Vector3(-11.80455f, topTextY_Offet, -2f),
                "zongFangYu",
                edStr.Inst.GetStr("ZONG_FANG_YU"),
                Color.white,
                FontSize.MID,
                SpriteText.Anchor_Pos.Middle_Center,
                SpriteText.Alignment_Type.Left,
                100).transform.localScale = scale;
            ComUICtrl.CreatText(
                this.gameObject,
                new Vector3(21.71717f, topTextY_Offet, -2f),
                "zongShengMing",
                edStr.Inst.GetStr("ZONG_SHENG_MING"),
                Color.white,
                FontSize.MID,
                SpriteText.Anchor_Pos.Middle_Center,
                SpriteText.Alignment_Type.Left,
                100).transform.localScale = scale;
            ComUICtrl.CreatText(
                this.gameObject,
                new Vector3(52.19545f, topTextY_Offet, -2f),
                "zongWeiWang",
                edStr.Inst.GetStr("ZONG_WEI_WANG"),
                Color.white,
                FontSize.MID,
                SpriteText.Anchor_Pos.Middle_Center,
                SpriteText.Alignment_Type.Left,
                100).transform.localScale = scale;
            ShowTotalValue();
        };

        initAction = callBack;
    }
    //主城信息界面
    public void SetPlayerInfo(List<int> orgList, List<int> curList)
    {
        Action callBack = () =>
        {
            this.orgList = orgList;
            this.curList = curList;
            ShowPlayerValueWithSkill();
        };
        initAction = callBack;
    }

    private void CreatTopBg()
    {
        Vector3 pos = new Vector3(
                    0f,
                    -3.058693f,
                    0);
        ComUICtrl.CreateAsyncTextureSprite(this.gameObject, pos, "CardGroupItem/topbg");
    }
    /// <summary>
    /// A y of -6.32 puts the values under the header row at y 1.04, with x values close to those of
    /// the labels.
    /// </summary>
    private void ShowTotalValue()
    {
        float topBgY = -6.321716f;
        TotalValue("AttackAndAdd", new Vector3(-48.26086f, topBgY, -2f));
        TotalValue("DefenceAndAdd", new Vector3(-12.48712f, topBgY, -2f));
        TotalValue("HPAndAdd", new Vector3(21.74323f, topBgY, -2f));
        TotalValue("Soul", new Vector3(52.2606f, topBgY, -2f));
    }

    /// <summary>
    /// A 2×2 grid: attack and defence on row -35, HP and Soul 8 units lower.
    /// </summary>
    private void ShowTotalValue_PlayerInfo()
    {
        TotalValue("AttackAndAdd", new Vector3(-20, -35, -5));
        TotalValue("DefenceAndAdd", new Vector3(22, -35, -5));
        TotalValue("HPAndAdd", new Vector3(-20, -43, -5));
        TotalValue("Soul", new Vector3(22, -43, -5));
    }

    private void ShowPlayerValue_PlayerInfo()
    {
        TotalValue("AttackAndAdd", new Vector3(-20, 0, -5));
        TotalValue("DefenceAndAdd", new Vector3(22, 0, -5));
        TotalValue("HPAndAdd", new Vector3(-20, -8, -5));
        TotalValue("Soul", new Vector3(22, -8, -5));
    }

    /// <summary>
    /// A 2×2 grid with columns at ±21 and rows 8 units apart, at -0.33 and -8.33.
    /// </summary>
    private void ShowPlayerValueWithSkill()
    {
        float topBgY = -0.3291893f;

        float bottomBgY = -8.329166f;

        TotalValue("AttackAndAdd", new Vector3(-21, topBgY, -5));
        TotalValue("DefenceAndAdd", new Vector3(21, topBgY, -5));
        TotalValue("HPAndAdd", new Vector3(-21, bottomBgY, -5));
        TotalValue("Soul", new Vector3(21, bottomBgY, -5f));
    }
}
/// <summary>
/// Sums card stats for display and applies bonuses. Every bonus kind met in getAttrSum is recorded
/// once in ShowBuffInfoDic, and BuffInfo shows them.
/// </summary>
public class cCardGroupListTextBase : MonoBehaviour
{
    /// <summary>
    /// Both lists hold card IDs; an ID of 0 is treated as an empty slot and skipped in every sum.
    /// </summary>
    protected List<int> curList;
    protected List<int> orgList;
    SpriteText ShowToastBuffInfoText;
    /// <summary>
    /// Holds at most one entry per JiaChengType. Entries are added only inside getAttrSum, and the
    /// first time each kind appears, so their text reflects the values at that time; this class
    /// never removes entries.
    /// </summary>
    Dictionary<JiaChengType, ShowBuffInfo> ShowBuffInfoDic = new Dictionary<JiaChengType, ShowBuffInfo>();

    /// <summary>
    /// Gets one line per getAttrSum call for attack, defence or HP whenever the territory bonus for
    /// that stat is positive; BuffInfo copies it into the LING_DI entry.
    /// </summary>
    List<string> lingDiNeiRongList = new List<string>();
    //------
    Dictionary<bingFaZhuangTaiType, List<int>> ZhenXingList;
    //--
    float bingFaGongJiLiJiaCheng = 0;
    /// <summary>
    /// Together with the attack accumulator above, these add up formation percent bonuses across
    /// getAttrSum calls and are zeroed only by ReSetBingFaXiaoGuo, so each call for a stat adds
    /// that stat's formation bonuses again unless a reset runs in between.
    /// </summary>
    float bingFaFangYuLiJiaCheng = 0;
    float bingFaShengMingLiJiaCheng = 0;
    List<string> bingFaNeiRongList = new List<string>();
    //----
    protected TotalValueType totalValueType = TotalValueType.HaveJiaCheng;
    //初始状态
    public int getOrgAttrSum(List<int> cards, string attrName)
    {
        // Raw stat total for the attribute name. Unknown names and empty lists give 0; e.g. cards
        // [5, 0, 9] with Attack 100 and 150 give 250.
        int re = 0;
        cards.ForEach((id) =>
        {
            if (id != 0)
            {
                var card = GameDataMng.UserInfo.cards[id];
                if (attrName == "AttackAndAdd")
                {
                    re += card.Attack;
                }
                else if (attrName == "DefenceAndAdd")
                {
                    re += card.Defence;
                }
                else if (attrName == "HPAndAdd")
                {
                    re += card.HP;
                }
                else if (attrName == "Soul")
                {
                    re += card.Soul;
                }
            }
        });
        return re;
    }
    /// <summary>
    /// Zeroes only the formation accumulators; the dictionary entries and the territory lines are
    /// left as they are.
    /// </summary>
    public void ReSetBingFaXiaoGuo()
    {
        bingFaGongJiLiJiaCheng = 0;
        bingFaFangYuLiJiaCheng = 0;
        bingFaShengMingLiJiaCheng = 0;
    }
    //可以用总和
    public int getAttrSum(List<int> cards, string attrName)
    {
        // Starts from the raw sum. Unless totalValueType is HaveJiaCheng, or when the attribute is
        // Soul, that raw sum is returned unchanged.
        int re = getOrgAttrSum(cards, attrName);

        // talentPercent collects percent points that scale the whole sum; lindaoPercent holds a
        // flat amount added after scaling.
        float talentPercent = 0, lindaoPercent = 0;
        if (totalValueType == TotalValueType.HaveJiaCheng)
        {
            //添加属性
            if (attrName != "Soul")                                               //“魂”属性不加成
            {
                //铜雀台-加成
                if (attrName == "HPAndAdd")                                       //仅生命
                {
                    int tangKuiTaiAdd = 0;
                    // TryGetValue leaves 0 when the talent is missing, so no bonus and no entry
                    // follow.
                    GameDataMng.UserInfo.Talents.TryGetValue(GameDataMng.GameInfo.TalentFangHu, out tangKuiTaiAdd);
                    if (tangKuiTaiAdd > 0)
                    {
                        if (!ShowBuffInfoDic.ContainsKey(JiaChengType.TONG_QUE_TAI))
                        {
                            ShowBuffInfo showInfo = new ShowBuffInfo();
                            showInfo.BuffName = edStr.Inst.GetStr("TONG_QUE_TAI_JIA_CHENG");
                            showInfo.BuffNeiRongList.Add(edStr.Inst.GetStr("SHENG_MING_ZHI") + "  +" + tangKuiTaiAdd + "%");
                            ShowBuffInfoDic.Add(JiaChengType.TONG_QUE_TAI, showInfo);
                        }

                        talentPercent += tangKuiTaiAdd;
                    }
                }
                //领导-加成
                foreach (var id in cards)
                {
                    if (id != 0)
                    {
                        OneCardInfo card = GameDataMng.UserInfo.cards[id];
                        if (MainMenuMeths.mainCards.Contains(card.ID))
                        {
                            // The leadership bonus is assigned, not added, so its flat amount
                            // comes from the last card in the list found in mainCards. For
                            // example, 10 percent and Attack 300 give 30.
                            int lingDaoAdd = 0;
                            GameDataMng.UserInfo.Talents.TryGetValue(GameDataMng.GameInfo.TalentLindao, out lingDaoAdd);
                            if (!ShowBuffInfoDic.ContainsKey(JiaChengType.LING_DAO_JIA_CHENG) && lingDaoAdd != 0)
                            {
                                ShowBuffInfo showInfo = new ShowBuffInfo();
                                showInfo.BuffName = edStr.Inst.GetStr("LING_DAO_JIA_CHENG");
                                showInfo.BuffNeiRongList.Add(edStr.Inst.GetStr("ZHU_JIANG_QUAN_SHU_XING") + "  +" + lingDaoAdd + "%");
                                ShowBuffInfoDic.Add(JiaChengType.LING_DAO_JIA_CHENG, showInfo);
                            }

                            if (attrName == "AttackAndAdd")
                            {
                                lindaoPercent = lingDaoAdd * card.Attack;
                            }
                            else if (attrName == "DefenceAndAdd")
                            {
                                lindaoPercent = lingDaoAdd * card.Defence;
                            }
                            else if (attrName == "HPAndAdd")
                            {
                                lindaoPercent = lingDaoAdd * card.HP;
                            }
                            else if (attrName == "Soul")
                            {
                                lindaoPercent = lingDaoAdd * card.Soul;
                            }
                            lindaoPercent /= 100f;
                        }
                    }
                }
                //------------------------
                //探索-加成
                if (GameDataMng.UserInfo.Toast.UpdateTimer > 0 && GameDataMng.UserInfo.Toast.ID != 0)
                {
                    ToastBuffItem toastBuff = GameDataMng.GameInfo.ToastBuff[GameDataMng.UserInfo.Toast.ID];
                    if (!ShowBuffInfoDic.ContainsKey(JiaChengType.ZUI_JIU_BUFF))
                    {
                        ShowBuffInfo showInfo = new ShowBuffInfo();
                        showInfo.BuffName = toastBuff.Name.ToString();
                        showInfo.BuffNeiRongList.Add(edStr.Inst.GetStr("KA_ZU_ZONG_SHU_XING") + "  +" + GameDataMng.GameInfo.ToastBuff[GameDataMng.UserInfo.Toast.ID].Attr + "%");
                        ShowBuffInfoDic.Add(JiaChengType.ZUI_JIU_BUFF, showInfo);
                    }
                    talentPercent += GameDataMng.GameInfo.ToastBuff[GameDataMng.UserInfo.Toast.ID].Attr;
                }

                //------------------------
                //所属地 加成//已展领地
                FightCityReward fightCity = GameDataMng.GameInfo.Official[UserInfoUtils.GetLastAreaId()];//用于获取已展领地的加成
                // The territory entry is created when any of the three territory bonuses is
                // positive; its lines are filled later by BuffInfo from lingDiNeiRongList.
                if (fightCity.AddATN > 0 || fightCity.AddDEF > 0 || fightCity.AddAHP > 0)
                {

                    if (!ShowBuffInfoDic.ContainsKey(JiaChengType.LING_DI))
                    {
                        ShowBuffInfo showInfo = new ShowBuffInfo();
                        showInfo.BuffName = string.Format(edStr.Inst.GetStr("YI_JING_ZHAN_LING"), GameDataMng.GameInfo.Official[MainMenuMeths.CurAreaID - 1].Name, UserInfoUtils.GetLastAreaId());
                        ShowBuffInfoDic.Add(JiaChengType.LING_DI, showInfo);
                    }
                }

                // Only the bonus matching the requested stat is added, so each stat gets its own
                // territory percent.
                if (attrName == "AttackAndAdd")
                {
                    if (fightCity.AddATN > 0)
                    {
                        lingDiNeiRongList.Add(string.Format(edStr.Inst.GetStr("QUAN_WU_JIANG_GONG_JI_LI"), fightCity.AddATN + "%"));
                        talentPercent += fightCity.AddATN;
                    }
                }
                else if (attrName == "DefenceAndAdd")
                {
                    if (fightCity.AddDEF > 0)
                    {
                        lingDiNeiRongList.Add(string.Format(edStr.Inst.GetStr("QUAN_WU_FANG_YU_LI"), fightCity.AddDEF + "%"));
                        talentPercent += fightCity.AddDEF;
                    }
                }
                else if (attrName == "HPAndAdd")
                {
                    if (fightCity.AddAHP > 0)
                    {
                        lingDiNeiRongList.Add(string.Format(edStr.Inst.GetStr("QUAN_WU_SHENG_MING_LI"), fightCity.AddAHP + "%"));
                        talentPercent += fightCity.AddAHP;
                    }

                }
                //-------------------
                //兵法 加成
                ZhenXingList = FormationPage.FenXiZhenXing(EditUsingCardsPage.GetGridsInfo());
                // Formations are re-analysed from the grid on every call, and only those in the
                // YiDaCheng state count. Each one's LineupEffect value for this stat goes into the
                // accumulator, which is then added to talentPercent.
                if (ZhenXingList[bingFaZhuangTaiType.YiDaCheng].Count > 0)
                {
                    if (!ShowBuffInfoDic.ContainsKey(JiaChengType.BING_FA_XIAO_GUO))
                    {
                        ShowBuffInfo showInfo = new ShowBuffInfo();
                        showInfo.BuffName = edStr.Inst.GetStr("BING_FA_XIAO_GUO");
                        ShowBuffInfoDic.Add(JiaChengType.BING_FA_XIAO_GUO, showInfo);
                    }
                    foreach (var i in ZhenXingList[bingFaZhuangTaiType.YiDaCheng])
                    {
                        if (attrName == "AttackAndAdd" && GameDataMng.GameInfo.LineupEffect[i].ATN > 0)
                        {
                            bingFaGongJiLiJiaCheng += GameDataMng.GameInfo.LineupEffect[i].ATN;
                        }
                        else if (attrName == "DefenceAndAdd" && GameDataMng.GameInfo.LineupEffect[i].DEF > 0)
                        {
                            bingFaFangYuLiJiaCheng += GameDataMng.GameInfo.LineupEffect[i].DEF;
                        }
                        else if (attrName == "HPAndAdd" && GameDataMng.GameInfo.LineupEffect[i].AHP > 0)
                        {
                            bingFaShengMingLiJiaCheng += GameDataMng.GameInfo.LineupEffect[i].AHP;
                        }
                    }
                    if (attrName == "AttackAndAdd" && bingFaGongJiLiJiaCheng > 0)
                    {
                        talentPercent += bingFaGongJiLiJiaCheng;
                    }
                    else if (attrName == "DefenceAndAdd" && bingFaFangYuLiJiaCheng > 0)
                    {
                        talentPercent += bingFaFangYuLiJiaCheng;
                    }
                    else if (attrName == "HPAndAdd" && bingFaShengMingLiJiaCheng > 0)
                    {
                        talentPercent += bingFaShengMingLiJiaCheng;
                    }
                }
                //------------------------
                //连克——加成
                if (GameDataMng.UserInfo.StreakAdd.UpdateTimer > 0 && GameDataMng.UserInfo.StreakAdd.ID != 0)
                {
                    StreakBuffItem streakBuff = GameDataMng.GameInfo.StreakBuff[GameDataMng.UserInfo.StreakAdd.ID];
                    if (!ShowBuffInfoDic.ContainsKey(JiaChengType.LIAN_SHENG_BUFF))
                    {
                        ShowBuffInfo showInfo = new ShowBuffInfo();
                        showInfo.BuffName = streakBuff.Name.ToString();
                        showInfo.BuffNeiRongList.Add(string.Format(edStr.Inst.GetStr("WU_JIANG_NENG_LI_TI_SHENG"), GameDataMng.GameInfo.StreakBuff[GameDataMng.UserInfo.StreakAdd.ID].Attr));
                        ShowBuffInfoDic.Add(JiaChengType.LIAN_SHENG_BUFF, showInfo);
                    }
                }
                // Scaling truncates toward zero before the flat amount is added. For example, a
                // raw 1000 with 50 points gives 1000 × 1.5 = 1500, and a leadership amount of 30
                // makes it 1530.
                re = (int)(re * (1 + talentPercent * .01f)) + (int)lindaoPercent;
            }
        }
        return re;
    }

    protected void TotalValue(string type, Vector3 pos)
    {
        // Soul is drawn in green after a coloured label string; the other stats are drawn in
        // white. Every value uses orgList, and the text object is named type plus "value".
        if (type == "Soul")
        {
            SpriteText value = ComUICtrl.CreatText(this.gameObject, pos, type + "value", string.Empty, Color.green, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 100);
            value.transform.localScale = new Vector3(1.2f, 1.2f, 1);
            value.Text = edStr.Inst.GetStr("COLOR_ITEMG_TONG_SHUAI_VALUE") + getAttrSum(orgList, type).ToString();
        }
        else
        {
            SpriteText value = ComUICtrl.CreatText(this.gameObject, pos, type + "value", string.Empty, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 100);
            value.transform.localScale = new Vector3(1.2f, 1.2f, 1);

            // During the new-player guide, attack, defence and HP show 0 instead of the computed
            // sum.
            if (NewGuidePage.isGuiding)
            {
                value.Text = "0";
            }
            else
            {
                value.Text = getAttrSum(orgList, type).ToString();
            }
        }
    }

    public void setChangeData(string type, Vector3 pos)
    {
        // Shows the change from orgList to curList; for example, 1200 against 1000 gives " (+200
        // )".
        Compare(getAttrSum(curList, type) - getAttrSum(orgList, type), type + "value", pos);
    }
    /// <summary>
    /// A positive value is shown green with a plus sign. A negative value is shown red and carries
    /// its own minus sign. Zero is shown red as "( 0 )".
    /// </summary>
    private void Compare(int value, string textName, Vector3 pos)
    {
        if (value > 0)
        {
            //值增加显示绿色
            ComUICtrl.CreatText(this.gameObject, pos, textName, " (+" + value + " )", Color.green, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 100);
        }
        else if (value < 0)
        {
            //值减小显示红色
            ComUICtrl.CreatText(this.gameObject, pos, textName, " (" + value + " )", Color.red, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 100);
        }
        else
        {
            ComUICtrl.CreatText(this.gameObject, pos, textName, " ( " + value + " )", Color.red, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 100);
        }
    }

    public void CreatShowInfoBtn(Vector3 pos)
    {
        // The button image is made fully transparent, so it acts as an invisible click area around
        // the label.
        ImageButton btn = ComUICtrl.CreateImageButton(
            this.gameObject,
            pos,
            "CommonBg/txt_btn",
            BuffInfo,
            string.Empty,
            SpriteText.Anchor_Pos.Middle_Center,
            SpriteText.Alignment_Type.Center);
        btn.transform.localScale = new Vector3(2.5f, 5.2f, 1);
        btn.setColor(new Color(0, 0, 0, 0));

        SpriteText showBingFaInfoText = ComUICtrl.CreatText(
            btn.gameObject,
            new Vector3(0, -2.798452f, 0),
            "JunLingValue",
            string.Empty,
            Color.white,
            FontSize.MID,
            SpriteText.Anchor_Pos.Middle_Center,
            SpriteText.Alignment_Type.Left,
            100);
        showBingFaInfoText.Text = edStr.Inst.GetStr("COMMON_TIP_COLOR") + edStr.Inst.GetStr("DIAN_JI_CHA_KAN");
        // The label is a child of the button and inherits its scale, so 0.36 × 2.5 and 0.17 × 5.2
        // give about 0.9 × 0.88 on screen.
        showBingFaInfoText.transform.localScale = new Vector3(0.36f, 0.17f, 1);
    }

    /// <summary>
    /// Makes two invisible click areas that both open BuffInfo, the second 12 units lower; pos is a
    /// Vector3 struct, so the caller's value is not changed.
    /// </summary>
    public void CreatShowInfoBtn_CHY(Vector3 pos)
    {
        ImageButton btn = ComUICtrl.CreateImageButton(this.gameObject, pos, "CommonBg/txt_btn", () => BuffInfo(),
            string.Empty, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
        btn.transform.localScale = new Vector3(2.5f, 2.5f, 1);
        btn.setColor(new Color(0, 0, 0, 0));
        pos.y -= 12;
        btn = ComUICtrl.CreateImageButton(this.gameObject, pos, "CommonBg/txt_btn", () => BuffInfo(), string.Empty, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
        btn.transform.localScale = new Vector3(.7f, 1.2f, 1);
        btn.setColor(new Color(0, 0, 0, 0));
    }
    /// <summary>
    /// Must run after getAttrSum has filled ZhenXingList and the LING_DI and BING_FA_XIAO_GUO
    /// entries, since both are read through the dictionary indexer, which throws for a missing key.
    /// It rebuilds both entries' lines before showing the panel.
    /// </summary>
    private void BuffInfo()
    {
        FightCityReward fightCity = GameDataMng.GameInfo.Official[UserInfoUtils.GetLastAreaId()];//用于获取已展领地的加成
        if (fightCity.AddATN > 0 || fightCity.AddDEF > 0 || fightCity.AddAHP > 0)
        {
            if (ShowBuffInfoDic[JiaChengType.LING_DI].BuffNeiRongList.Count > 0)
            {
                ShowBuffInfoDic[JiaChengType.LING_DI].BuffNeiRongList.Clear();
            }
            ShowBuffInfoDic[JiaChengType.LING_DI].BuffNeiRongList.AddRange(lingDiNeiRongList);
        }

        // Formation lines are rebuilt from the accumulators, one line for each stat whose total is
        // positive.
        if (ZhenXingList[bingFaZhuangTaiType.YiDaCheng].Count > 0)
        {
            if (ShowBuffInfoDic[JiaChengType.BING_FA_XIAO_GUO].BuffNeiRongList.Count > 0)
            {
                ShowBuffInfoDic[JiaChengType.BING_FA_XIAO_GUO].BuffNeiRongList.Clear();
            }
            if (bingFaNeiRongList.Count > 0)
            {
                bingFaNeiRongList.Clear();
            }
            if (bingFaGongJiLiJiaCheng > 0)
            {
                bingFaNeiRongList.Add(string.Format(edStr.Inst.GetStr("QUAN_WU_JIANG_GONG_JI_LI"), bingFaGongJiLiJiaCheng + "%"));
            }
            if (bingFaFangYuLiJiaCheng > 0)
            {
                bingFaNeiRongList.Add(string.Format(edStr.Inst.GetStr("QUAN_WU_FANG_YU_LI"), bingFaFangYuLiJiaCheng + "%"));
            }
            if (bingFaShengMingLiJiaCheng > 0)
            {
                bingFaNeiRongList.Add(string.Format(edStr.Inst.GetStr("QUAN_WU_SHENG_MING_LI"), bingFaShengMingLiJiaCheng + "%"));
            }
            ShowBuffInfoDic[JiaChengType.BING_FA_XIAO_GUO].BuffNeiRongList.AddRange(bingFaNeiRongList);
        }
        // With no bonus kinds recorded, only a tip is shown and no panel is created.
        if (ShowBuffInfoDic.Count <= 0)
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50.0f, 0), null).SetData(edStr.Inst.GetStr("COMMON_YELLOW") + edStr.Inst.GetStr("DANG_QIAN_MEI_YOU_JIA_CHENG"), 2.5f);
        }
        else
        {
            ShowBuffPanel showBufpanel = MyPanelBase.CreatePanel<ShowBuffPanel>(PageBase.getParentPage(this.gameObject).transform, new Vector3(0, 0, -30));
            List<ShowBuffInfo> showBufInfolist = new List<ShowBuffInfo>();
            showBufInfolist.Clear();
            // The panel receives the entries in dictionary enumeration order, which Dictionary
            // does not guarantee.
            foreach (KeyValuePair<JiaChengType, ShowBuffInfo> row in ShowBuffInfoDic)
            {
                showBufInfolist.Add(row.Value);
            }
            showBufpanel.SetData(showBufInfolist);
        }
    }

    /// <summary>
    /// Keys for ShowBuffInfoDic; each kind appears in the bonus panel at most once.
    /// </summary>
    public enum JiaChengType
    {
        LING_DAO_JIA_CHENG,//领导加成
        ZUI_JIU_BUFF,//醉酒Buff
        TONG_QUE_TAI,//铜雀台
        LING_DI,//领地 加成
        BING_FA_XIAO_GUO,//兵法效果
        LIAN_SHENG_BUFF,//连胜buff
    }
}
