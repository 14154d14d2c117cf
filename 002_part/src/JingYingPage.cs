/*
 * Builds the elite dungeon page as one vertical list of stacked sections. The sections are: the
 * player's and server's best floors, the dungeon description with an enter button, a picture
 * header, the current lead card with a change button, a second picture, and a horizontal carousel
 * of floor rewards. Start creates totalList first, since each Create method adds its section to
 * it, and the call order sets the section order. The carousel index curItem is shared by Update,
 * the arrow buttons and SetBtnState. Update snaps the carousel to the nearest item whenever it is
 * idle, the arrows step curItem by one, and SetBtnState greys out an arrow at either end.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LitJson;

/// <summary>
/// 精英副本页面
/// </summary>
class JingYingPage : PageBase
{
    /// <summary>
    /// 列表：存储使用的大列表
    /// </summary>
    UIScrollList totalList = null;

    /// <summary>
    /// 副本奖励列表
    /// </summary>
    UIScrollList scrollList = null;

    /// <summary>
    /// 主卡数据显示对象
    /// </summary>
    Goblin mainCard;

    /// <summary>
    /// 当前的楼层奖励项
    /// </summary>
    int curItem = 0;

    // the card part shows the lead card (mainCards[0]), whose slot is 0
    int index = 0;

    /// <summary>
    /// 主卡描述对象
    /// </summary>
    GameObject descrObj; 

    /// <summary>
    /// 判断是否是点击按键造成的移动
    /// </summary>
    bool moveByButton = false;

    /// <summary>
    /// 向左翻页按钮
    /// </summary>
    StateButton leftBtn;

    /// <summary>
    /// 向右翻页按钮
    /// </summary>
    StateButton rightBtn;

    /// <summary>
    /// 背景顶部相对屏幕顶部的偏移
    /// </summary>
    public override int BG_Top_Y
    {
        get
        {
            return MAIN_TOP;
        }
    }

    /// <summary>
    /// 设置大列表的背景图像名
    /// </summary>
    public override string BG_Name
    {
        get
        {
            return "CommonBg/fuBenBG";
        }
    }

    /// <summary>
    /// 第一帧调用函数
    /// </summary>
    public override void Start()
    {
        base.Start();

        //创建总列表
        totalList = ComUICtrl.CreatScrolList(gameObject, new Vector3(0, 8.53f, 0), "ToTalList", new Vector2(133, 180f), false, UIScrollList.ORIENTATION.VERTICAL, 3f);

        // The title part reads FloorBest and the server fields from RewardFubenData, so that data
        // has to be loaded before this page starts.
        MyDebug.Assert(GameDataMng.UserInfo.RewardFubenData != null);

        //创建标题
        CreateTitlePart();

        //创建副本描述
        CreateDescrPart();

        //创建标题List
        CreatePicNode("GainCardInfo/MidBG_Treasure_Up");

        //创建主卡描述
        CreateMainCardPart();

        //创建描述
        CreatePicNode("JingYingFuBen/jiangli");

        //创建列表
        CreateScrollList();
    }

    /// <summary>
    /// 创建标题部分
    /// </summary>
    private void CreateTitlePart()
    {
        //创建主界面项集合
        UIListItemContainer itemContainer = ComUICtrl.CreateComponent<UIListItemContainer>();

        //添加背景图
        Goblin.CreateSimple(itemContainer.transform, 
            new Vector3(0f, -1.172985f, 0f), "JingYingFuben/fubenbg", null, GBE_Anchor.Center);

        //创建自己的最好成绩文字
        SpriteText text = 
            ComUICtrl.CreatText(itemContainer.gameObject, new Vector3(-9.79f, 19.22977f, -5f), "MyBestScore",
                                String.Format("[#f9af21]我的最好成绩：[#ffffff]{0}层", GameDataMng.UserInfo.RewardFubenData.FloorBest),
            Color.white,
            FontSize.BIG, SpriteText.Anchor_Pos.Right, SpriteText.Alignment_Type.Left);

        text.transform.localScale = new Vector3(1.114721f, 1.114721f, 1f);

        //创建全服的最好成绩的文字
        text =
            ComUICtrl.CreatText(itemContainer.gameObject, new Vector3(-9.79f, 13.22046f, -5f), "AllBestScore",
                                String.Format("[#f9af21]全服最好成绩：[#ffffff]{0}层      {1}",
                                              GameDataMng.UserInfo.RewardFubenData.ServerFloorBest,
                                              GameDataMng.UserInfo.RewardFubenData.ServerFloorName),
            Color.white,
            FontSize.BIG, SpriteText.Anchor_Pos.Right, SpriteText.Alignment_Type.Left);

        text.transform.localScale = new Vector3(1.114721f, 1.114721f, 1f);

        //添加项到总列表
        totalList.AddItem(itemContainer.gameObject);
    }

    /// <summary>
    /// 创建副本描述
    /// </summary>
    private void CreateDescrPart()
    {
        //创建主界面项集合
        UIListItemContainer itemContainer = ComUICtrl.CreateComponent<UIListItemContainer>();

        //创建文字
        ComUICtrl.CreatText(itemContainer.gameObject, 
            new Vector3(-47.45f, 0f, -10f), 
            "Descr",
            GameDataMng.GameInfo.Fuben.Descr,
            Color.white,
            FontSize.BIG, SpriteText.Anchor_Pos.Middle, SpriteText.Alignment_Type.Left);

        //创建按键
        ComUICtrl.CreateImageButton(itemContainer.gameObject, 
            new Vector3(41.752f, 0, -10f), 
            "CommonBtnUI/botton",
            EnterEliteCopyCallBack,
            "进入副本");

        //添加项到总列表
        totalList.AddItem(itemContainer.gameObject);
    }

    /// <summary>
    /// 创建主卡描述图
    /// </summary>
    private void CreateMainCardPart()
    {
        //创建主界面项集合
        UIListItemContainer itemContainer = ComUICtrl.CreateComponent<UIListItemContainer>();
        //添加背景图
        CreateMainCardInfo(itemContainer.transform, GameDataMng.UserInfo.mainCards[0]);
        //创建更换卡牌按键
        ComUICtrl.CreateImageButton(itemContainer.gameObject,
                                    new Vector3(41.752f, -14.75502f, 0f),
                                    "CommonBtnUI/botton",
                                    () =>
                                        {
                                            // The slot of the shown card is written to
                                            // MainMenuMeths.changeUsingCardsIndex before the
                                            // card-group change page is created.
                                            MainMenuMeths.changeUsingCardsIndex = index;
                                            cCardGroupListChangePage page =
                                                PagesRoot.CreatePage<cCardGroupListChangePage>(false);
                                        },
                                    "更换武将");
        //添加项到总列表
        totalList.AddItem(itemContainer.gameObject);


    }

    /// <summary>
    /// 创建主卡信息
    /// </summary>
    /// <param name="parent"></param>
    /// <param name="cardID"></param>
    private void CreateMainCardInfo(Transform parent, int cardID)
    {
        // Reads the card from UserInfo.cards by the given ID. A missing ID raises
        // KeyNotFoundException, which the catch turns into a log entry. Because the lookup comes
        // first, a missing ID draws nothing.
        try
        {
            //读取主卡的信息
            OneCardInfo cardInfo = GameDataMng.UserInfo.cards[cardID];

            //创建背景图
            if (mainCard == null)
            {
                // The frame sprite is created only on the first call and reused afterwards; later
                // calls only swap its portrait texture.
                mainCard = Goblin.Create(parent, "MainCard", new Vector3(-41.52081f, 0f, 0f), gbd_comm.lv_kuang_0_pur);
            }

            //显示头像
            mainCard.SetCellTexture("CardHead/" + cardInfo.Image, 0, 0);

            //已有描述对象时先销毁
            if (descrObj)
            {
                // The old description texts are destroyed and rebuilt, so a repeated call for
                // another card does not leave the previous card's texts stacked underneath.
                GameObject.Destroy(descrObj);
            }

            //创建描述图
            descrObj = new GameObject("DescrObj");
            descrObj.transform.parent = parent;
            descrObj.transform.localPosition = Vector3.zero;

            //创建缩放的大小
            Vector3 scale = new Vector3(1.134142f, 1.134142f, 1f);

            //显示说明文字
            ComUICtrl.CreatText(descrObj, 
                new Vector3(0, 21.11466f), 
                "MainCardText", "[#ffd200]出阵武将", Color.white,
                FontSize.BIG, SpriteText.Anchor_Pos.Middle, SpriteText.Alignment_Type.Left).transform.localScale = scale;

            //显示信息
            float centerX = -20;
            float posY = 13;
            ComUICtrl.CreatText(descrObj, 
                new Vector3(centerX, posY), "Name", 
                cardInfo.Name, Color.white,
                FontSize.BIG, SpriteText.Anchor_Pos.Right, SpriteText.Alignment_Type.Left).transform.localScale = scale;

            // Rows step down by 8 from y 13: name at 13, stars at 5, attack at -3, defence at -11
            // and HP at -19.
            posY -= 8;
            //显示等级
            float deltaX = 6.7f;
            for (int i = 0; i < cardInfo.Grade; ++i)
            {
                // Stars sit 6.7 apart, starting 3 to the right of centerX. With centerX at -20
                // they land at -17, -10.3, -3.6 and so on.
                Goblin.CreateSimple(descrObj.transform, new Vector3(centerX + deltaX*i + 3f, posY), "comm/Star2_1", null).transform.localScale =
                    new Vector3(1f, 1f, 1f);
            }

            posY -= 8;
            //显示信息
            ComUICtrl.CreatText(descrObj, 
                new Vector3(centerX, posY), "Attack", 
                edStr.Inst.GetStr("GONG_JI") + " " + cardInfo.AttackAndAdd, Color.white,
                FontSize.BIG, SpriteText.Anchor_Pos.Right, SpriteText.Alignment_Type.Left).transform.localScale = scale;

            posY -= 8;
            //显示信息
            ComUICtrl.CreatText(descrObj, 
                new Vector3(centerX, posY), "Defense", 
                edStr.Inst.GetStr("FANG_YU") + " " + cardInfo.DefenceAndAdd, Color.white,
                FontSize.BIG, SpriteText.Anchor_Pos.Right, SpriteText.Alignment_Type.Left).transform.localScale = scale;

            posY -= 8;
            //显示信息
            ComUICtrl.CreatText(descrObj, 
                new Vector3(centerX, posY), "HP", 
                edStr.Inst.GetStr("SHENG_MING") + " " + cardInfo.HPAndAdd, Color.white,
                FontSize.BIG, SpriteText.Anchor_Pos.Right, SpriteText.Alignment_Type.Left).transform.localScale = scale;

        }
        catch (KeyNotFoundException)
        {
            MyDebug.LogError("Player do not hold such ID card : " + cardID);
        }

    }

    /// <summary>
    /// 创建只有图片的展示节点
    /// </summary>
    /// <param name="path"></param>
    private void CreatePicNode(string path)
    {
        //创建主界面项集合
        UIListItemContainer itemContainer = ComUICtrl.CreateComponent<UIListItemContainer>();
        //添加背景图
        Goblin.CreateSimple(itemContainer.transform,
                            Vector3.zero, path, null, GBE_Anchor.Center);
        //添加项到总列表
        totalList.AddItem(itemContainer.gameObject);
    }

    /// <summary>
    /// 创建层数奖励列表
    /// </summary>
    private void CreateScrollList()
    {
        //创建主界面项集合
        UIListItemContainer itemContainer = ComUICtrl.CreateComponent<UIListItemContainer>();

        // The reward carousel is nested inside one item of totalList, so it scrolls horizontally
        // within the vertically scrolling page list.
        scrollList = ComUICtrl.CreatScrolList(
            itemContainer.gameObject,
            new Vector3(0f, 0f, -1f),
            "RewardList",
            new Vector2(114,130f), 
            false,
            UIScrollList.ORIENTATION.HORIZONTAL,
            0);

        MyDebug.Assert(GameDataMng.GameInfo.Fuben != null);

        //添加所有能够奖励的层数
        foreach(var one in GameDataMng.GameInfo.Fuben.Reward)
        {
            //添加一个项
            FloorRewardNode node = ComUICtrl.CreateComponent<FloorRewardNode>(transform, Vector3.zero);
            // OneReward must be set here, before the node's Start2 builds its visuals from it.
            // Each entry of Fuben.Reward becomes one node, in the enumeration order of
            // Fuben.Reward.
            node.OneReward = one;
            scrollList.AddItem(node.gameObject);
        }

        //立即将当前显示的项移动到范例显示的位置
        scrollList.ScrollToItem(curItem, 0);

        //创建按键
        CreateBtns(scrollList.gameObject);

        //将这部分添加到总列表
        totalList.AddItem(itemContainer.gameObject);

    }

    /// <summary>
    /// Runs every frame. Only when the carousel is idle (not auto-scrolling, not being dragged, not
    /// marked as moved) does it recompute curItem, re-snap the list and refresh the arrows, so the
    /// snap repeats on each idle frame.
    /// </summary>
    protected override void Update()
    {
        base.Update();
        //判断当前列表是否已经停止滑动
        if(!scrollList.AutoScrolling && !scrollList.IsScrolling
            && !scrollList.ListMoved)
        {
            //检查是否是四舍五入到0.5
            float pos = scrollList.ScrollPosition * (scrollList.Count - 1);
            // Converts the normalised scroll position into a fractional item index, then rounds
            // it. With 5 items and ScrollPosition 0.6, pos is 2.4 and curItem stays 2; at 0.7, pos
            // is 2.8 and curItem becomes 3. A fraction of exactly 0.5 rounds down because the test
            // is strictly greater.
            curItem = (int)pos;
            float delta = pos - curItem;
            if (delta > 0.5f)
            {
                curItem += 1;
            }

            //移动列表
            scrollList.ScrollToItem(curItem, 0.5f);

            //禁止滑动解锁
            moveByButton = false;

            //检查位置是否已经到达边界，置换按键状态
            SetBtnState();
        }
    }

    private void EnterEliteCopyCallBack()
    {
        // If dungeon data is already held, the dungeon page opens at once. Otherwise a WebRequest
        // for ActivityFuben / showFubenData is built, and the page opens in its response callback.
        if (null != GameDataMng.UserInfo.CurrentFuBenData)
        {
            PagesRoot.CreatePageAtRoot<FuBenPage>();
            return;
        }
        WebRequest msgBox = new WebRequest("ActivityFuben",
                                           "showFubenData",
                                           (LitJson.JsonData msg) =>
                                               {
                                                   PagesRoot.CreatePageAtRoot<FuBenPage>();
                                               },
                                           string.Empty,
                                           string.Empty
            );

    }

    /// <summary>
    /// 创建翻页按键
    /// </summary>
    private void CreateBtns(GameObject parent)
    {
        //产生向左和向右的翻页的按键
        leftBtn = ComUICtrl.CreateStateButton(parent, new Vector3(-62.45442f, 0f, -45f), "NoviceTask/jiantouleft", null);
        rightBtn = ComUICtrl.CreateStateButton(parent, new Vector3(62.45442f, 0f, -45f), "NoviceTask/jiantouright", null);

        //向左翻
        leftBtn.ButtonCallBack = () =>
        {
            // curItem is changed before the scroll so that both the list and SetBtnState see the
            // new index. SetBtnState disables the left arrow once curItem is 0, and the right
            // arrow at Count - 1.
            scrollList.ScrollToItem(--curItem, 1f);

            //检查位置是否已经到达边界，置换按键状态
            SetBtnState();
        };

        //向右翻
        rightBtn.ButtonCallBack = () =>
        {
            scrollList.ScrollToItem(++curItem, 1f);

            //检查位置是否已经到达边界，置换按键状态
            SetBtnState();
        };

        //检查位置是否已经到达边界，置换按键状态
        SetBtnState();
    }

    /// <summary>
    /// 设置当前按钮的状态
    /// </summary>
    private void SetBtnState()
    {
        //根据当前的数值确定是否可以点击
        bool isAble = curItem > 0;
        // The left arrow is clickable only above item 0. It gets button state 1 when clickable and
        // 2 when not.
        leftBtn.controlIsEnabled = isAble;
        if (isAble)
        {
            leftBtn.SetButtonState(1, 0);
        }
        else
        {
            leftBtn.SetButtonState(2, 0);
        }

        //根据当前的数值确定是否可以点击
        isAble = curItem < scrollList.Count - 1 ;
        // The right arrow is clickable only below the last index. With one reward or none, curItem
        // < Count - 1 is false and both arrows end up disabled.
        rightBtn.controlIsEnabled = isAble;
        if (isAble)
        {
            rightBtn.SetButtonState(1, 0);
        }
        else
        {
            rightBtn.SetButtonState(2, 0);
        }
    }
}
