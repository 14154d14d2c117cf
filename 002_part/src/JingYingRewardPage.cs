/*
 * Lists the elite dungeon rewards in one vertical scroll list. For each entry of TotalReward it
 * adds a header bar with the reward's name, then one row per card, card shred and item, plus a
 * yuanbao row and a gold row when those amounts are above zero. TotalReward must be assigned
 * before Start, which creates the list and walks the dictionary in its enumeration order. Every
 * row is built under this page's transform and then handed to scrollList.
 */
using System.Collections.Generic;

class JingYingRewardPage:PageBase
{
    public Dictionary<int, JingYingReward> TotalReward { get; set; }    
    protected UIScrollList scrollList;
    public override void Start()
    {
        base.Start();
        scrollList = CreatScrolList(new UnityEngine.Vector3(0, -14.2f, 0),
            "list", new UnityEngine.Vector2(135f, 135f), true, UIScrollList.ORIENTATION.VERTICAL, 2f);
        // The list is reparented under the page so that it moves and is destroyed together with
        // the page.
        scrollList.transform.parent = transform;
        CheckRewardType(TotalReward);
    }
    protected void CheckRewardType(Dictionary<int,JingYingReward> totalReward)
    {
        foreach(var reward in totalReward)
        {
            AddReward(reward.Value);
        }
    }
    protected void AddReward(JingYingReward reward)
    {
        AddBarItem("TiaoZhan/SeasionBar",reward.Name);
        // Sections are added in a fixed order (card, shred, item, yuanbao, gold), regardless of
        // how the reward data is ordered. Null dictionaries and amounts of zero or less add no
        // rows.
        if(null != reward.Reward.Card)
        {
            AddCardReward(reward.Reward.Card);
        }
        if (null!=reward.Reward.CShred)
        {
            // Card shreds go through the same row builder as cards, so they appear as card rows
            // with a count.
            AddCardReward(reward.Reward.CShred);
        }
        if(null != reward.Reward.Item)
        {
            AddItemReward(reward.Reward.Item);
        }
        if (reward.Reward.YuanBao > 0)
        {
            AddYuanBaoReward(reward.Reward.YuanBao);
        }
        if (reward.Reward.Gold > 0)
        {
            AddYinLiangReward(reward.Reward.Gold);
        }
    }
    protected void AddBarItem(string texName,string text)
    {
        UnityEngine.GameObject container = ComUICtrl.CreateComponent<UIListItemContainer>(
            transform).gameObject;
        // The bar is an image button with a null callback. It only shows the texture, with the
        // reward name as its label.
        ComUICtrl.CreateImageButton(container, 
            UnityEngine.Vector3.zero, texName, null, text);
        scrollList.AddItem(container);
    }
    protected void AddCardReward(Dictionary<int,int> card)
    {
        foreach(var oneCard in card)
        {
            BossRewardCard oneItem = ComUICtrl.CreateComponent<BossRewardCard>(transform);
            // Each key is a card ID looked up in CardAllInfo and shown through
            // getMaxLevelOneCardInfo. The value is the count, drawn as "x" plus the number, so a
            // count of 3 shows x3.
            var card2 = GameInfoHelp.getMaxLevelOneCardInfo(GameDataMng.GameInfo.CardAllInfo[oneCard.Key]);
            oneItem.SetCardIDInfo(card2,true);
            NumberSprite num = ComUICtrl.CreateNumSprite(oneItem.gameObject, new UnityEngine.Vector3(
                -34f,-17f,-15f),
                "ImageNum/LevelNum", 35, NumberSprite.Align.Left);
            num.SetNumber("x"+oneCard.Value);
            scrollList.AddItem(oneItem);
        }
    }
    protected void AddItemReward(Dictionary<int,int> items)
    {
        foreach(var item in items)
        {
            UnityEngine.GameObject itemObj = ComUICtrl.CreateComponent<UIListItemContainer>(
                transform).gameObject;
            // Keys are item IDs into GameInfo.Item. The row text is the item name, " X " and the
            // count, so a count of 2 reads "name X 2".
            OneItemInfo itemInfo = GameDataMng.GameInfo.Item[item.Key];
            // 底
            var kuang = Goblin.Create(itemObj.transform, "TiaoZhan/SeasionTextBG", UnityEngine.Vector3.forward,
                                      gbd_TiaoZhan.SouYeItem);
            // The background is squashed to 60% height to hold a single text row. The yuanbao and
            // YinLiang rows below reuse this layout with a different icon and label.
            kuang.transform.localScale = new UnityEngine.Vector3(1f, 0.6f, 1f);
            // 图标
            ComUICtrl.CreateAsyncTextureSprite(itemObj,new UnityEngine.Vector3(
                -40,0,-1),
                "DaoJu/"+itemInfo.Image);
            ComUICtrl.CreatText(itemObj.gameObject, new UnityEngine.Vector3(
                -10,0,-1),"text",itemInfo.Name+" X "+item.Value,
                UnityEngine.Color.yellow,FontSize.MID, SpriteText.Anchor_Pos.Right, SpriteText.Alignment_Type.Left);
            scrollList.AddItem(itemObj);
        }
    }
    protected void AddYuanBaoReward(int yuanBao)
    {
        UnityEngine.GameObject itemObj = ComUICtrl.CreateComponent<UIListItemContainer>(
            transform).gameObject;
        var kuang = Goblin.Create(itemObj.transform, "TiaoZhan/SeasionTextBG", UnityEngine.Vector3.forward,
                                      gbd_TiaoZhan.SouYeItem);
        kuang.transform.localScale = new UnityEngine.Vector3(1f, 0.6f, 1f);
        // 图标
        ComUICtrl.CreateAsyncTextureSprite(itemObj, new UnityEngine.Vector3(
            -40,0,-1),
            "CommonBg/YuanBaoChongZhi_1");
        ComUICtrl.CreatText(itemObj.gameObject, new UnityEngine.Vector3(
            -10, 0, -1), "text", edStr.Inst.GetStr("YUAN_BAO") + " X " + yuanBao,
            UnityEngine.Color.yellow, FontSize.MID, SpriteText.Anchor_Pos.Right, SpriteText.Alignment_Type.Left);
        scrollList.AddItem(itemObj);
    }
    protected void AddYinLiangReward(int yinLiang)
    {
        UnityEngine.GameObject itemObj = ComUICtrl.CreateComponent<UIListItemContainer>(
            transform).gameObject;
        var kuang = Goblin.Create(itemObj.transform, "TiaoZhan/SeasionTextBG", UnityEngine.Vector3.forward,
                                      gbd_TiaoZhan.SouYeItem);
        kuang.transform.localScale = new UnityEngine.Vector3(1f, 0.6f, 1f);
        // 图标
        ComUICtrl.CreateAsyncTextureSprite(itemObj, new UnityEngine.Vector3(
            -40, 0, -1),
            "CommonBg/YuanBaoSliver");
        ComUICtrl.CreatText(itemObj.gameObject, new UnityEngine.Vector3(
            -10, 0, -1), "text", edStr.Inst.GetStr("TONG_QIAN") + " X " + yinLiang,
            UnityEngine.Color.yellow, FontSize.MID, SpriteText.Anchor_Pos.Right, SpriteText.Alignment_Type.Left);
        scrollList.AddItem(itemObj);
    }
}
