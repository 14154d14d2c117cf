/*
 * Shows a reward summary after a dungeon floor is cleared: the floor title, the gold amount, a
 * scrolling list of item rewards and a scrolling list of card and card-shard rewards. SetData
 * supplies the reward and a callback, and must be called before Start builds the layout. While
 * building the card list, Start totals the whole cards received. The claim button checks that
 * total against the player's card cap. If the cap would be exceeded, a prompt offers to go dismiss
 * cards; otherwise the callback runs and the panel destroys itself.
 */
using UnityEngine;
using System.Collections.Generic;
using System;


/// <summary>
/// 显示奖励面板 根据奖励内容计算获得的卡牌数目，若超过了上限则弹出提示面板，可前往遣散武将
/// </summary>
class ShowRewardPanel : MyPanelBase
{
    /// <summary>
    /// Sum of quantities from bagReward.Card only; shards in CShred are not counted. It is filled
    /// by CreateCardList, so it is only meaningful after Start has run.
    /// </summary>
    int getCardNum = 0;

    public ShowRewardPanel() { }

    /// <summary>
    /// Start reads bagReward.Gold and both list builders walk bagReward, so this must be called
    /// first. The action is invoked only when the claim fits under the card cap.
    /// </summary>
    public void SetData(bagReward bagReward, Action action)
    {
        this.bagReward = bagReward;
        this.action = action;
    }

    /// <summary>
    /// Two slot offsets inside one list container, with index 0 as the upper slot and index 1 as
    /// the lower slot; callers select one with index % 2, so each container shows a column of two
    /// items.
    /// </summary>
    Vector3[] posItem = new Vector3[]
    {
        new Vector3(0,10f,0),
        new Vector3(0,-10.0f,0),
    };

    /// <summary>
    /// Same two-slot column layout for cards, spaced wider than items.
    /// </summary>
    Vector3[] posCard = new Vector3[]
    {
        new Vector3(0,14,0),
        new Vector3(0,-14f,0),
    };
    UIScrollList itemList;
    UIScrollList cardList;
    bagReward bagReward;
    Action action;
    Goblin BG;//背景
    public override void Start()
    {
        base.Start();
        ComUICtrl.CreatBlackBgFullScreen(gameObject, Vector3.zero);

        // BG is the parent for the title, gold display, button and both scroll lists, so all of
        // them move with it.
        BG = Goblin.Create(transform, "BG", new Vector3(0, 0, -1f), gbd_CommonBg.tanchukuang_bg_03);

        //--Title----------start
        ComUICtrl.CreatText(BG.gameObject, new Vector3(0, 73.384f, -1), "Balance", string.Format("{0}层 通关结算", GameDataMng.UserInfo.CurrentFuBenData.Sid),
            Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Upper_Center, SpriteText.Alignment_Type.Center);
        //--title----------end

        //--CoinImage----------start
        var img = Goblin.CreateSimple(BG.transform, new Vector3(-42.49739f, 59.49632f, -1), "CommonBg/YuanBaoSliver", null, GBE_Anchor.Upper_Center);
        var moneyNum = ComUICtrl.CreateNumSprite(img.gameObject, new Vector3(15.71126f, -1.030212f, -1), "ImageNum/LevelNum", systemConst.MAX_MONEY_BIT_AMOUNT, NumberSprite.Align.Left);
        moneyNum.transform.localScale = new Vector3(0.7869286f, 0.7869286f, 1f);
        moneyNum.SetNumber("x" + this.bagReward.Gold);
        //--CoinImage----------end

        //--button----------start
        ComUICtrl.CreateImageButton(BG.gameObject, new Vector3(34.15189f, 58.40841f, -1), "CommonBtnUI/botton", GetRewardAndToNextCallback, "领取", SpriteText.Anchor_Pos.Upper_Center);
        //--button----------end

        CreateItemList();

        // Must run before the claim button can be used, because it computes getCardNum, which
        // GetRewardAndToNextCallback compares with the cap.
        CreateCardList();
    }

    private void GetRewardAndToNextCallback()
    {
        // Example: the player owns 48 cards, the cap is 50 and the reward gives 3 cards, so 51 >
        // 50 and the prompt opens instead of the action.
        if (getCardNum + GameDataMng.UserInfo.ownCards.Count > GameDataMng.UserInfo.MaxCardNum)
        {
            //卡牌数量超过上限时弹出提示面板
            NoEnoughGold panel = CreatePanel<NoEnoughGold>(transform, new Vector3(0, 0, -460f));

            // The confirm callback destroys this component and calls SetBtnCardChuShou; the second
            // button has a null callback. The reward action is not invoked on this path.
            panel.SetData(gbd_XinShou.BoxWithoutTitle, edStr.Inst.GetStr("ZHAO_MU_WU_JIANG_YI_MANG"), () => { Destroy(this); MainMenuMeths.Inst.SetBtnCardChuShou(); },
                 null, edStr.Inst.GetStr("QIAN_SAN") + edStr.Inst.GetStr("WU_JIANG"), edStr.Inst.GetStr("FAN_HUI"));
        }
        else
        {
            if (action != null)
            {
                // The caller's continuation runs before the panel's game object is destroyed.
                action();
            }
            Destroy(gameObject);
        }
    }

    /// <summary>
    /// 创建道具列表
    /// </summary>
    void CreateItemList()
    {
        SpriteText text = ComUICtrl.CreatText(BG.gameObject, new Vector3(-55.05916f, 45.19936f, -1), "GetItem", string.Empty,
            Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);

        itemList = ComUICtrl.CreatScrolList(BG.gameObject, new Vector3(0f, 18.64706f, -1f), "ItemList", new Vector2(114, 40), false,
            UIScrollList.ORIENTATION.HORIZONTAL, 2f);

        // count is the number of slots filled with real items; totalItem sums their quantities.
        int count = 0;
        int totalItem = 0;
        UIListItemContainer containter = null;//装备列表容器
        if (this.bagReward.Item != null)
            foreach (var p in this.bagReward.Item)
            {
                // A new two-slot container starts at every even slot.
                if (count % 2 == 0)
                {
                    containter = ComUICtrl.CreateComponent<UIListItemContainer>(null);
                }
                OneItemInfo itemInfo;
                // An ID missing from the item table is logged and skipped. count does not advance,
                // so the next item takes the same slot.
                try
                {
                    itemInfo = GameDataMng.GameInfo.Item[p.Key];
                    CreateOneItem(containter.gameObject, count, itemInfo, p.Value);
                    count++;
                    totalItem += p.Value;
                }
                catch (KeyNotFoundException)
                {
                    MyDebug.Log("Cannot find item's ID : " + p.Key);
                }
                // After an odd slot is filled, count becomes even, which means the container is
                // full and is added to the list.
                if (count % 2 == 0)
                {
                    itemList.AddItem(containter.gameObject);
                }
            }
        // With fewer than 9 real items, empty slots pad the list to 10. Example: 3 items fill
        // slots 0–2, and i starts at 3, which completes the half-full container, then adds three
        // more full ones.
        if (count < 9)
        {
            for (int i = count; i < 10; i++)
            {
                if (i % 2 == 0)
                {
                    containter = ComUICtrl.CreateComponent<UIListItemContainer>(null);
                }
                CreateOneItem(containter.gameObject, i);
                if (i % 2 == 1)
                {
                    itemList.AddItem(containter.gameObject);
                }
            }
        }
        else if (count % 2 == 1)
        {
            itemList.AddItem(containter.gameObject);
        }
        itemList.ScrollListTo(0);
        // The label shows the total quantity, not the number of item kinds.
        text.Text = totalItem == 0 ? "没有道具奖励" : string.Format("获得道具 {0}", totalItem);
    }

    /// <summary>
    /// 创建单个道具显示
    /// </summary>
    /// <param name="parent">父节点</param>
    /// <param name="index">位置id</param>
    void CreateOneItem(GameObject parent, int index, OneItemInfo itemInfo = null, int num = 0)
    {
        // Only the row within the container matters here; the list handles horizontal placement.
        index %= 2;
        Goblin.CreateSimple(parent.transform, posItem[index] + new Vector3(0, 0, -2f), "JingYingFuBen/itemframe",
            null, GBE_Anchor.Middle_Center);

        // Without item info, only an empty slot background is drawn.
        if (itemInfo == null)
        {
            Goblin.CreateSimple(parent.transform, posItem[index], "HuoDong/xiaofange_1",
                                    null, GBE_Anchor.Middle_Center);
            return;
        }
        Goblin.CreateSimple(parent.transform, posItem[index], "HuoDong/xiaofange_2",
                         null, GBE_Anchor.Middle_Center);
        // Vector3.back puts the icon one unit in front of the slot background.
        Goblin item = Goblin.CreateSimple(parent.transform, posItem[index] + Vector3.back, "DaoJu/" + itemInfo.Image,
                                null, GBE_Anchor.Middle_Center);
        item.transform.localScale = new Vector3(0.6267753f, 0.6267753f, 1f);
        ComUICtrl.CreatText(parent, posItem[index] + new Vector3(5.833652f, -6.110897f, -1f), "ItemNum", "x" + num,
            Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left);
    }

    void CreateCardList()
    {
        //Title
        SpriteText text = ComUICtrl.CreatText(BG.gameObject, new Vector3(-52.20126f, -6.881955f, -1), "GetItem", string.Empty,
            Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);

        cardList = ComUICtrl.CreatScrolList(BG.gameObject, new Vector3(0f, -42.04897f, -1f), "CardList", new Vector2(114f, 55),
            false, UIScrollList.ORIENTATION.HORIZONTAL, 5f);

        UIListItemContainer container = null;
        int count = 0;
        // Whole cards and shards share count, so shards continue filling the same containers where
        // the cards stop.
        if (this.bagReward.Card != null)
            foreach (var p in this.bagReward.Card)
            {
                if (count % 2 == 0)
                {
                    container = ComUICtrl.CreateComponent<UIListItemContainer>(null);
                }
                CardOrgAttr cardAttr;
                try
                {
                    cardAttr = GameDataMng.GameInfo.CardAllInfo[p.Key];
                    CreateOneCard(container.gameObject, count, cardAttr, p.Value);
                    // Only whole cards count toward getCardNum, which is the number checked
                    // against the cap.
                    getCardNum += p.Value;
                    count++;
                }
                catch (KeyNotFoundException)
                {
                    MyDebug.Log("Cannot find card's original ID : " + p.Key);
                }
                if (count % 2 == 0)
                {
                    cardList.AddItem(container.gameObject);
                }
            }
        if (this.bagReward.CShred != null)
            foreach (var p in this.bagReward.CShred)
            {
                if (count % 2 == 0)
                {
                    container = ComUICtrl.CreateComponent<UIListItemContainer>(null);
                }
                CardOrgAttr cardAttr;
                try
                {
                    cardAttr = GameDataMng.GameInfo.CardAllInfo[p.Key];
                    // isHuFu appends the shard suffix to the card name.
                    CreateOneCard(container.gameObject, count, cardAttr, p.Value, true);
                    count++;
                }
                catch (KeyNotFoundException)
                {
                    MyDebug.Log("Cannot find card's original ID : " + p.Key);
                }
                if (count % 2 == 0)
                {
                    cardList.AddItem(container.gameObject);
                }
            }
        // With fewer than 7 card slots filled, lock icons pad the list to 8 slots, using the same
        // pairing rule as the item list.
        if (count < 7)
        {
            for (int i = count; i < 8; i++)
            {
                if (i % 2 == 0)
                {
                    container = ComUICtrl.CreateComponent<UIListItemContainer>(null);
                }
                CreateOneCard(container.gameObject, i);
                if (i % 2 == 1)
                {
                    cardList.AddItem(container.gameObject);
                }
            }
        }
        else if (count % 2 == 1)
        {
            cardList.AddItem(container.gameObject);
        }
        cardList.ScrollListTo(0);
        // The label reports only whole cards, even when shards were shown.
        text.Text = getCardNum == 0 ? "没有卡牌奖励" : string.Format("获得卡牌 {0}", getCardNum);
    }

    /// <summary>
    /// For a real card, cell 0 gets the head image and cells 1–5 get the grade frame. Placeholders
    /// draw a lock icon and return null.
    /// </summary>
    Goblin CreateOneCard(GameObject parent, int index, CardOrgAttr cardInfo = null, int num = 0, bool isHuFu = false)
    {
        index %= 2;
        if (cardInfo == null)
        {
            Goblin.CreateSimple(parent.transform, posCard[index], "RenWu/Lock", null, GBE_Anchor.Middle_Center);
            return null;
        }
        var card = Goblin.Create(parent.transform, "Card", posCard[index], gbd_comm.lv_kuang_0_pur);
        card.transform.localScale = new Vector3(0.6162791f, 0.6162791f, 1);
        card.SetCellTexture("CardHead/" + cardInfo.Image, 0, 0);
        card.SetCellTexture("Comm/kuang_" + cardInfo.Grade, 1, 0);
        card.SetCellTexture("Comm/kuang_" + cardInfo.Grade, 2, 0);
        card.SetCellTexture("Comm/kuang_" + cardInfo.Grade, 3, 0);
        card.SetCellTexture("Comm/kuang_" + cardInfo.Grade, 4, 0);
        card.SetCellTexture("Comm/kuang_" + cardInfo.Grade, 5, 0);
        ComUICtrl.CreatText(parent, posCard[index] + new Vector3(7.454119f, -10.4f), "CardNum", "x" + num,
            Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left);
        ComUICtrl.CreatText(parent, posCard[index] + new Vector3(0, -10), "Name", cardInfo.Name + (isHuFu ? "虎符" : string.Empty),
            Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left);
        return card;
    }

    /// <summary>
    /// Performs the same two steps as the over-limit prompt's confirm callback.
    /// </summary>
    void px()
    {
        Destroy(this);
        MainMenuMeths.Inst.SetBtnCardChuShou();
    }
}
