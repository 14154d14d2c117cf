/*
 * Builds the lineup editing screen: a scrolling list with one slot for the main card, slots for
 * the vice cards, and a locked slot that shows what unlocks the next one, plus buttons to
 * auto-fill the lineup or open the formation editor. The page reads and rewrites the shared lists
 * MainMenuMeths.mainCards, viceCards and notUsingCards. Slot items call back into the page to
 * remove or change a card, and those actions open further pages. Both slot item types recompute
 * the HP, attack and defence shown for each card by summing percentage bonuses from talents, an
 * active toast buff, the last area's reward and the formation effects that FenXiZhenXing reports
 * as achieved. GetGridsInfo maps the current lists onto formation grid positions for that
 * analysis.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

//一个格子的阵型
public class EditUsingCardsItem : CardListItemBase
{
    //对阵容UI作出相应修改的按钮的设定
    //移出此格武将
    TexButton removeBtn;
    //更换此格武将
    TexButton changeBtn;
    //attack值(攻击力)+的百分比
    float bingFaGongJiLiJiaCheng = 0;
    //defence值(防御力)+的百分比
    float bingFaFangYuLiJiaCheng = 0;
    //life值(生命力)+的百分比
    float bingFaShengMingLiJiaCheng = 0;

    #region Setter
    //移出阵容
    public Action RemoveAction
    {
        // The setter only forwards to removeBtn, so it works only after Awake has created the
        // button. SetList assigns it right after AddComponent, and Unity runs Awake inside that
        // call.
        set { removeBtn.ButtonCallBack = value; }
    }
    //更换阵容
    public Action ChangeAction
    {
        set { changeBtn.ButtonCallBack = value; }
    }
    #endregion

    protected override void Awake()
    {
        base.Awake();
        // Both buttons start with no callback. The page attaches the real actions through
        // RemoveAction and ChangeAction.
        removeBtn = CreateLeftButton(edStr.Inst.GetStr("YI_CHU"), null);
        changeBtn = CreateRightButton(edStr.Inst.GetStr("GEN_HUAN"), null);
    }

    /// <summary>
    /// Empty slots keep whatever the base class shows. For a real card, each bonus below is added
    /// in percentage points and applied once at the end.
    /// </summary>
    public override void updateCtrls()
    {
        base.updateCtrls();
        if (!IsEmptyCard)
        {
            float lifeaddDurationRatio = 0;
            float attackaddDurationRatio = 0;
            float defenceaddDurationRatio = 0;

            // These are the card's base stats. The bonuses below scale them.
            int Hp = cardInfo.HP;
            int Defence = cardInfo.Defence;
            int Attack = cardInfo.Attack;

            // The TalentFangHu talent raises only life, and only when its level is positive.
            if (GameDataMng.UserInfo.Talents.TryGetValue(GameDataMng.GameInfo.TalentFangHu, out int it_HuWei) && it_HuWei > 0)
            {
                lifeaddDurationRatio += it_HuWei;
            }

            // TalentLindao applies to all three stats, but only when this card is in mainCards.
            // Any nonzero value counts, including a negative one.
            if (MainMenuMeths.mainCards.Contains(cardInfo.ID) && GameDataMng.UserInfo.Talents.TryGetValue(GameDataMng.GameInfo.TalentLindao, out int it_LinDao) && it_LinDao != 0)
            {
                lifeaddDurationRatio += it_LinDao;
                attackaddDurationRatio += it_LinDao;
                defenceaddDurationRatio += it_LinDao;
            }

            // The toast buff counts only while its timer is running and its ID is nonzero. Its
            // Attr value raises all three stats.
            if (GameDataMng.UserInfo.Toast.UpdateTimer > 0 && GameDataMng.UserInfo.Toast.ID != 0)
            {
                float _val = GameDataMng.GameInfo.ToastBuff[GameDataMng.UserInfo.Toast.ID].Attr;
                lifeaddDurationRatio += _val;
                attackaddDurationRatio += _val;
                defenceaddDurationRatio += _val;
            }

            // The reward of the last area is looked up by GetLastAreaId. Each of its three bonuses
            // is added only when positive.
            FightCityReward it_currWarArea = GameDataMng.GameInfo.Official[UserInfoUtils.GetLastAreaId()];
            if (it_currWarArea.AddATN > 0)
            {
                attackaddDurationRatio += it_currWarArea.AddATN;
            }
            if (it_currWarArea.AddDEF > 0)
            {
                defenceaddDurationRatio += it_currWarArea.AddDEF;
            }
            if (it_currWarArea.AddAHP > 0)
            {
                lifeaddDurationRatio += it_currWarArea.AddAHP;
            } 

            //分析当前阵型达成的兵法效果
            Dictionary<bingFaZhuangTaiType, List<int>> bingFaZhuangTai = FormationPage.FenXiZhenXing(EditUsingCardsPage.GetGridsInfo());

            // These fields are reset here so that repeated updateCtrls calls do not pile formation
            // bonuses on top of earlier ones.
            bingFaGongJiLiJiaCheng = 0;
            bingFaFangYuLiJiaCheng = 0;
            bingFaShengMingLiJiaCheng = 0;
            // Only achieved effects count. Each stat sums the positive parts of every achieved
            // effect.
            foreach (var item in bingFaZhuangTai[bingFaZhuangTaiType.YiDaCheng])
            {
                if (GameDataMng.GameInfo.LineupEffect[item].ATN > 0)
                {
                    bingFaGongJiLiJiaCheng += GameDataMng.GameInfo.LineupEffect[item].ATN;
                }
                if (GameDataMng.GameInfo.LineupEffect[item].DEF > 0)
                {
                    bingFaFangYuLiJiaCheng += GameDataMng.GameInfo.LineupEffect[item].DEF;
                }
                if (GameDataMng.GameInfo.LineupEffect[item].AHP > 0)
                {
                    bingFaShengMingLiJiaCheng += GameDataMng.GameInfo.LineupEffect[item].AHP;
                }
            }

            attackaddDurationRatio += bingFaGongJiLiJiaCheng;
            defenceaddDurationRatio += bingFaFangYuLiJiaCheng;
            lifeaddDurationRatio += bingFaShengMingLiJiaCheng;


            // Example: Hp 1000 with lifeaddDurationRatio 15 gives 1000 * 1.15 = 1150, and the int
            // cast truncates any fraction. A total of zero leaves the text that base.updateCtrls
            // set.
            if (lifeaddDurationRatio != 0)
                life.Text = edStr.Inst.GetStr("COLOR_ITEMG_GONG_FANG_XUE_VALUE")
                    + (int)(Hp * (1 + lifeaddDurationRatio * 0.01f));
            if (attackaddDurationRatio != 0)
                attack.Text = edStr.Inst.GetStr("COLOR_ITEMG_GONG_FANG_XUE_VALUE")
                    + (int)(Attack * (1 + attackaddDurationRatio * 0.01f));
            if (defenceaddDurationRatio != 0)
                defence.Text = edStr.Inst.GetStr("COLOR_ITEMG_GONG_FANG_XUE_VALUE")
                    + (int)(Defence * (1 + defenceaddDurationRatio * 0.01f));

        }
        //关卡卡片的话不能卸下
        removeBtn.Btn.enabled = !IsEmptyCard && !MainMenuMeths.mainCards.Contains(cardInfo.ID);
    }


}

/// <summary>
/// A placeholder slot showing the player level, and the VIP level when one applies, needed to
/// unlock the next lineup slot.
/// </summary>
public class EditUsingCardsLockItem : UIListItemContainer
{

    int nextLevel;

    int nextVipLevel;

    /// <summary>
    /// Must be called before Start2 runs, because Start2 builds its text from these fields.
    /// </summary>
    public void init(int nextLevel, int nextVipLevel)
    {
        this.nextLevel = nextLevel;
        this.nextVipLevel = nextVipLevel;
    }

    public override void Start2()
    {
        base.Start2();

        Goblin.Create(transform, "bg_Empty", Vector3.back * 10, gbd_comm.CardBase_Empty);

        // A nextVipLevel of 0 selects the message that shows only the player level.
        if (nextVipLevel != 0)
        {
            ComUICtrl.CreatText(gameObject, new Vector3(0, 0, -12),
             "Next", String.Format(edStr.Inst.GetStr("CARD_GROUP_NEXT_VIP"), nextLevel, nextVipLevel), Color.white,
             FontSize.BIG, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 100, 0);
        }
        else
        {
            ComUICtrl.CreatText(gameObject, new Vector3(0, 0, -12),
             "Next", String.Format(edStr.Inst.GetStr("CARD_GROUP_NEXT"), nextLevel), Color.white,
             FontSize.BIG, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 100, 0);
        }

    }

}
/// <summary>
/// The lineup page. It builds its list from the MainMenuMeths lists, and its actions rewrite those
/// lists before opening the confirm or change pages.
/// </summary>
public class EditUsingCardsPage : PageBase
{
    // 配置列表
    UIScrollList scrollList;
    //将要改变前的武将组
    List<int> oldCards;
    //将要改变后的武将组
    List<int> newCards;

    public EditUsingCardsPage()
    {
    }

    public override int BG_Top_Y { get { return MAIN_TOP; } }

    protected void Awake()
    {
    }

    /// <summary>
    /// The order matters here. oldCards and newCards must be filled before CreatHeadInfo passes
    /// them on, and scrollList must exist before SetList adds items to it.
    /// </summary>
    public override void Start()
    {
        base.Start();

        //自动生成布阵按钮
        TexButton autocreateBtn = ComUICtrl.CreateTexButton(gameObject, new Vector3(-45.51513f, 70.79712f, -200f),
                new System.Action(CreatCardGroupAffirmPage), edStr.Inst.GetStr("ZI_DONG_SHENG_CHENG"),
                "CommonBtnUI/red_button", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);

        // oldCards stays empty when checkGuide returns true. Otherwise it holds the saved lineup
        // from UserInfo, so the header can compare it with the edited lists in newCards.
        oldCards = new List<int>();
        //新手引导 暂未弃用
        if (!NewGuidePage.checkGuide(this, NewGuidePage.GuideType.BianDui_ZiDongShengCheng, autocreateBtn.Btn))
        {
            oldCards.AddRange(GameDataMng.UserInfo.mainCards);
            oldCards.AddRange(GameDataMng.UserInfo.viceCards);
        }

        newCards = new List<int>();
        // newCards takes the working lists from MainMenuMeths, main card first and then the vice
        // cards.
        newCards.AddRange(MainMenuMeths.mainCards);
        newCards.AddRange(MainMenuMeths.viceCards);
        //编辑阵型按钮
        ComUICtrl.CreateTexButton(gameObject, new Vector3(45.51513f, 70.79712f, -200f),
        new System.Action(CreatFormationPage), edStr.Inst.GetStr("BIAN_JI_ZHEN_XING"),
        "CommonBtnUI/red_button", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);

        CreatHeadInfo();

        scrollList = CreatScrolList(61.60522f, BG_Botton_Y / UIManager.ScreenPos2LocalPos,
                "ScrollList", 133.33f, true, 2f);

        // SetList returns how many slots hold a real card. The text below shows that number
        // against CurUsingCardCnt.
        int nowZhenRongCnt = SetList();

        ComUICtrl.CreatText(gameObject, new Vector3(0,67, -200),
             "ShangZhenWuJiang", string.Format(edStr.Inst.GetStr("SHANG_ZHEN_WU_JIANG"),
             nowZhenRongCnt, GameDataMng.UserInfo.CurUsingCardCnt), Color.white,
             FontSize.BIG, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 100, 0);
    }
    /// <summary>
    /// The auto-fill must run first, because GetGridsInfo reads the lists it rewrites. The confirm
    /// page then receives the analysis of the new lineup.
    /// </summary>
    public void CreatCardGroupAffirmPage()
    {
        AutoCreatCardGroup();
        CreatePage<cCardGroupAffirmPage>(true).SetData(FormationPage.FenXiZhenXing(GetGridsInfo()));
    }
    //自动生成布阵按钮 实现靠近关卡区域的武将数量会与关卡需求一致
    private void AutoCreatCardGroup()
    {
        // 将自己拥有的武将的GUID放入cardIDs
        List<int> cardIDs = new List<int>();
        // Collects the ID of every owned card. The sort below then decides which cards are picked
        // first.
        foreach (var item in GameDataMng.UserInfo.cards)
        {
            OneCardInfo cardInfo = item.Value;
            cardIDs.Add(cardInfo.ID);
        }

        // 对cardIDs进行排序
        cardIDs.Sort(new CardComparer(null, false));

        // 清空出战列表 主将上阵列表 未上阵的全部放入备选
        MainMenuMeths.mainCards.Clear();
        // All three working lists are rebuilt from scratch. Every owned card ends up in exactly
        // one of them.
        MainMenuMeths.viceCards.Clear();
        MainMenuMeths.notUsingCards.Clear();


        // The maximum number of cards in the lineup, counting the main card.
        int usingCardMax = GameDataMng.UserInfo.CurUsingCardCnt;
        List<int> orgCardIDList = new List<int>();
        foreach (var cardID in cardIDs)
        {
            int orgCardID = GameDataMng.UserInfo.cards[cardID].OrgCardID;   // 武将id
            // Each OrgCardID is used only once, and at most usingCardMax cards are picked.
            // Example: limit 3 and sorted cards A(org 5), B(org 5), C(org 7), D(org 9), E(org 2).
            // A becomes main, B goes to notUsing as a duplicate, C and D become vice, and E goes
            // to notUsing because the limit is reached.
            if (orgCardIDList.Count < usingCardMax && !orgCardIDList.Contains(orgCardID))
            {
                //进入这个if内的卡就是上阵的卡 上阵卡数量上限usingCardMax
                if (orgCardIDList.Count == 0)
                    MainMenuMeths.mainCards.Add(cardID);    // 主将上阵
                else
                    MainMenuMeths.viceCards.Add(cardID);    // 首发上阵

                // The OrgCardID is recorded so that later copies of the same card are skipped.
                orgCardIDList.Add(orgCardID);

            }
            else
            {
                //不上阵的卡放进备选
                MainMenuMeths.notUsingCards.Add(cardID);
            }

        }

    }
    public void CreatFormationPage()
    {
        CreatePage<FormationPage>(true);
    }

    /// <summary>
    /// Adds the main slot, the vice slots, and the locked slot if one applies, to scrollList.
    /// Returns the count of filled slots.
    /// </summary>
    private int SetList()
    {
        int nowZhenRongCnt = 0;
        // The tip text is created first, ahead of the slots.
        ComUICtrl.CreatListTiShiText(gameObject, edStr.Inst.GetStr("DUI_LIE_TIPS"), scrollList);

        int cardMax = GameDataMng.UserInfo.CurUsingCardCnt;//武将阵型上限(玩家目前可解锁)

        // During the guide the main list is emptied, so no main slot item is created.
        if (NewGuidePage.isGuiding)
        {
            //进新手引导的话 先清空主将上阵列表
            MainMenuMeths.mainCards.Clear();
        }

        //主将槽设置
        foreach (var cardID in MainMenuMeths.mainCards)
        {
            // A main entry equal to NoCardID gives an empty item with no change action and is not
            // counted.
            GameObject item = new GameObject("mainCardItem" + cardID);
            EditUsingMainCardsItem theItem = item.AddComponent<EditUsingMainCardsItem>();
            if (cardID != OneCardInfo.NoCardID)
            {
                theItem.SetCardIDInfo(GameDataMng.UserInfo.cards[cardID]);
                // Index 0 always refers to the main card slot.
                theItem.ChangeAction = () => { DoChangeItem(0); };
                nowZhenRongCnt++;
            }
            scrollList.AddItem(item);
        }

        // The main card takes one of the cardMax slots, so at most cardMax - 1 vice slots are
        // shown. Example: cardMax 5 allows 4 vice slots even if viceCards is longer.
        for (int i = 0; i < MainMenuMeths.viceCards.Count && i < cardMax - 1; i++)
        {
            // A per-iteration copy of i for the lambdas below. Without it every closure would
            // capture the shared loop variable and see its final value.
            int tempIdx = i;
            if (MainMenuMeths.viceCards[i] != OneCardInfo.NoCardID)
            {
                GameObject item = new GameObject("viceCardItem" + MainMenuMeths.viceCards[i]);
                EditUsingCardsItem theItem = item.AddComponent<EditUsingCardsItem>();
                theItem.SetCardIDInfo(GameDataMng.UserInfo.cards[MainMenuMeths.viceCards[i]]);
                // The card ID is read from viceCards when the button is clicked, not when the item
                // is built.
                theItem.RemoveAction = () => { DoRemoveItem(MainMenuMeths.viceCards[tempIdx]); };
                // Vice slot k is passed as index k + 1, because index 0 means the main card.
                theItem.ChangeAction = () => { DoChangeItem(tempIdx + 1); };
                nowZhenRongCnt++;
                scrollList.AddItem(item);
            }
            else
            {
                // An empty vice slot uses the main item type, which has no remove button, with a
                // null card. It offers only the change action.
                GameObject item = new GameObject("viceCardItem" + MainMenuMeths.viceCards[i]);
                EditUsingMainCardsItem theItem = item.AddComponent<EditUsingMainCardsItem>();
                theItem.SetCardIDInfo(null);
                theItem.ChangeAction = () => { DoChangeItem(tempIdx + 1); };
                scrollList.AddItem(item);
            }

        }
        
        // 当前解锁位置小于武将阵型上限时显示下一个解锁位置
        if (cardMax < GameDataMng.GameInfo.UsingCardMax)
        {
            // CardUnlock is indexed by the next slot number. Example: cardMax 4 reads entry 5.
            int nextLevel = GameDataMng.GameInfo.CardUnlock[cardMax + 1];
            int nextVipLevel = GameInfoHelp.getWujiangLanweiVipLevel(cardMax + 1);
            // 下一个解锁位置
            GameObject item = new GameObject("NextUnlockItem");
            EditUsingCardsLockItem theItem = item.AddComponent<EditUsingCardsLockItem>();
            theItem.init(nextLevel, nextVipLevel);

            scrollList.AddItem(item);
        }
        return nowZhenRongCnt;
    }


    //按阵型格子位置获取对应上阵武将卡片
    public static Dictionary<int, OneCardInfo> GetGridsInfo()
    {
        // Formation maps lineup indexes to grid positions. Index 0 is the main card and index k is
        // viceCards[k - 1]. An index with no card yields null at its position. Two indexes sharing
        // one position would make Add throw. The FenXi checkers read positions 0 through 8
        // directly, so Formation must cover all nine.
        Dictionary<int, OneCardInfo> r = new Dictionary<int, OneCardInfo>();
        foreach (var idx2posi in GameDataMng.UserInfo.Formation)
        {
            int idx = idx2posi.Key;
            int cardID = OneCardInfo.NoCardID;
            if (idx == 0)
            {
                cardID = MainMenuMeths.mainCards.Count > 0 ? MainMenuMeths.mainCards[0] : OneCardInfo.NoCardID;
            } else if (MainMenuMeths.viceCards.Count > idx - 1)
            {
                cardID = MainMenuMeths.viceCards[idx - 1];
            } else
            {
                cardID = OneCardInfo.NoCardID;
            }
            r.Add(idx2posi.Value, cardID == OneCardInfo.NoCardID ? null : GameDataMng.UserInfo.cards[cardID]);
        }
        return r;
    }
    //对阵型作出一些增益相关的显示(游戏中显示在武将列表界面)
    private void CreatHeadInfo()
    {
        // The header shows the difference between the saved lineup (oldCards) and the edited one
        // (newCards).
        cCardGroupListText headInfo = ComUICtrl.CreateComponent<cCardGroupListText>(transform, new Vector3(0, 0, -200));
        headInfo.CreatShowInfoBtn_CHY(new Vector3(0, -2.8f, -1));
        headInfo.SetCompList(oldCards, newCards);
        // 点击查看按钮
        ComUICtrl.CreatText(headInfo.gameObject, new Vector3(0, -15.83838f, -1), "txtViewBuff",
            edStr.Inst.GetStr("COMMON_TIP_COLOR") + edStr.Inst.GetStr("DIAN_JI_CHA_KAN"), Color.white, FontSize.MID,
            SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0);

    }
    //从上阵的英雄行列移除武将
    private void DoRemoveItem(int cardID)
    {
        // The card must be a real one that is currently in the vice list.
        MyDebug.Assert(cardID != OneCardInfo.NoCardID && MainMenuMeths.viceCards.Contains(cardID),
                    "Assert error!");
        // The card is replaced with NoCardID instead of being removed. This keeps later vice
        // indexes, and so their grid positions, unchanged.
        MainMenuMeths.viceCards[MainMenuMeths.viceCards.IndexOf(cardID)] = OneCardInfo.NoCardID;
        MainMenuMeths.notUsingCards.Add(cardID);
        //由于进行了操作,对其更新之后的场景进行重新加载
        ((cCardGroupAffirmPage)CreatePage<cCardGroupAffirmPage>(true)).SetData(FormationPage.FenXiZhenXing(GetGridsInfo()));
    }

    //确认更换
    private void DoChangeItem(int index)
    {
        // The change page reads this shared index. 0 is the main card and k is viceCards[k - 1].
        MainMenuMeths.changeUsingCardsIndex = index;
        PagesRoot.CreatePageAtRoot<cCardGroupListChangePage>();
    }
    void ChangeMainCardItem()
    {
        //使用武将更换
        DoChangeItem(0);
    }

}
//主将增益界面武将卡片
public class EditUsingMainCardsItem : CardListItemBase
{
    /// <summary>
    /// Same bonus display as EditUsingCardsItem, but with only a change button. It is used for the
    /// main slot and for empty vice slots.
    /// </summary>
    TexButton changeBtn;
    SpriteText HPadd;
    //attack值(攻击力)+的百分比
    float bingFaGongJiLiJiaCheng = 0;
    //defence值(防御力)+的百分比
    float bingFaFangYuLiJiaCheng = 0;
    //life值(生命力)+的百分比
    float bingFaShengMingLiJiaCheng = 0;
    #region Setter

    public Action ChangeAction
    {
        set { changeBtn.ButtonCallBack = value; }
    }
    #endregion

    protected override void Awake()
    {
        base.Awake();
        changeBtn = CreateRightButton(edStr.Inst.GetStr("GEN_HUAN"),null);
    }

    /// <summary>
    /// Repeats the bonus calculation in EditUsingCardsItem.updateCtrls line for line. Any change to
    /// the bonus rules has to be made in both places to keep the two displays in step.
    /// </summary>
    public override void updateCtrls()
    {
        base.updateCtrls();
        if (!IsEmptyCard)
        {
            float lifeaddDurationRatio = 0;
            float attackaddDurationRatio = 0;
            float defenceaddDurationRatio = 0;

            int Hp = cardInfo.HP;
            int Defence = cardInfo.Defence;
            int Attack = cardInfo.Attack;

            if (GameDataMng.UserInfo.Talents.TryGetValue(GameDataMng.GameInfo.TalentFangHu, out int it_HuWei) && it_HuWei > 0)
            {
                lifeaddDurationRatio += it_HuWei;
            }

            if (MainMenuMeths.mainCards.Contains(cardInfo.ID) && GameDataMng.UserInfo.Talents.TryGetValue(GameDataMng.GameInfo.TalentLindao, out int it_LinDao) && it_LinDao != 0)
            {
                lifeaddDurationRatio += it_LinDao;
                attackaddDurationRatio += it_LinDao;
                defenceaddDurationRatio += it_LinDao;
            }

            if (GameDataMng.UserInfo.Toast.UpdateTimer > 0 && GameDataMng.UserInfo.Toast.ID != 0)
            {
                float _val = GameDataMng.GameInfo.ToastBuff[GameDataMng.UserInfo.Toast.ID].Attr;
                lifeaddDurationRatio += _val;
                attackaddDurationRatio += _val;
                defenceaddDurationRatio += _val;
            }

            FightCityReward it_currWarArea = GameDataMng.GameInfo.Official[UserInfoUtils.GetLastAreaId()];
            if (it_currWarArea.AddATN > 0)
            {
                attackaddDurationRatio += it_currWarArea.AddATN;
            }
            if (it_currWarArea.AddDEF > 0)
            {
                defenceaddDurationRatio += it_currWarArea.AddDEF;
            }
            if (it_currWarArea.AddAHP > 0)
            {
                lifeaddDurationRatio += it_currWarArea.AddAHP;
            }


            //分析当前阵型达成的兵法效果
            Dictionary<bingFaZhuangTaiType, List<int>> bingFaZhuangTai = FormationPage.FenXiZhenXing(EditUsingCardsPage.GetGridsInfo());

            bingFaGongJiLiJiaCheng = 0;
            bingFaFangYuLiJiaCheng = 0;
            bingFaShengMingLiJiaCheng = 0;
            foreach (var item in bingFaZhuangTai[bingFaZhuangTaiType.YiDaCheng])
            {
                if (GameDataMng.GameInfo.LineupEffect[item].ATN > 0)
                {
                    bingFaGongJiLiJiaCheng += GameDataMng.GameInfo.LineupEffect[item].ATN;
                }
                if (GameDataMng.GameInfo.LineupEffect[item].DEF > 0)
                {
                    bingFaFangYuLiJiaCheng += GameDataMng.GameInfo.LineupEffect[item].DEF;
                }
                if (GameDataMng.GameInfo.LineupEffect[item].AHP > 0)
                {
                    bingFaShengMingLiJiaCheng += GameDataMng.GameInfo.LineupEffect[item].AHP;
                }
            }


            attackaddDurationRatio += bingFaGongJiLiJiaCheng;
            defenceaddDurationRatio += bingFaFangYuLiJiaCheng;
            lifeaddDurationRatio += bingFaShengMingLiJiaCheng;

            if (lifeaddDurationRatio != 0)
                life.Text = edStr.Inst.GetStr("COLOR_ITEMG_GONG_FANG_XUE_VALUE")
                    + (int)(Hp * (1 + lifeaddDurationRatio * 0.01f));
            if (attackaddDurationRatio != 0)
                attack.Text = edStr.Inst.GetStr("COLOR_ITEMG_GONG_FANG_XUE_VALUE")
                    + (int)(Attack * (1 + attackaddDurationRatio * 0.01f));
            if (defenceaddDurationRatio != 0)
                defence.Text = edStr.Inst.GetStr("COLOR_ITEMG_GONG_FANG_XUE_VALUE")
                    + (int)(Defence * (1 + defenceaddDurationRatio * 0.01f));
        }
    }
}
