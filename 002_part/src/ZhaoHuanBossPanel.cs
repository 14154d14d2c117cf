/*
 * Shows the boss-summon panel, which toggles between two scroll lists over the same set of boss
 * IDs. Start builds the top bar and the list, then collects boss IDs once from the player's
 * treasure scraps through the GameInfo.TreasureScrap table. The toggle button flips index, and
 * SwitchList rebuilds the list. Index 0 shows bosses ordered so that summonable ones come first;
 * any other index shows each boss's kill rewards. Missing table keys are logged and the affected
 * entry is skipped, and the back buttons report TiaoZhanPanel.Home through the callback passed to
 * Init.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

internal class ZhaoHuanBossPanel : PageBase
{
    /// <summary>
    /// Holds the two toggle labels. They are resolved once, when the instance is constructed, so
    /// edStr.Inst must already be usable at that point. The array is indexed by index.
    /// </summary>
    private string[] btnNames = new string[]
    {
        edStr.Inst.GetStr("ZHAO_HUAN_JIANG_LI"),
        edStr.Inst.GetStr("ZHAO_HUAN_LIE_BIAO")
    };

    private float z = -210;
    private UIScrollList scrollList;
    private System.Action<TiaoZhanPanel> selectAction;
    private string mainPath = "TiaoZhan/";
    private TexButton changeBtn;
    private List<int> bossIDList;
    /// <summary>
    /// Selects the list to show: 0 is the summon list and 1 is the reward list. It starts at 0.
    /// </summary>
    private int index;

    public override int BG_Top_Y { get { return MAIN_TOP; } }

    /// <summary>
    /// selectAction is invoked without a null check by the back button and by the summon nodes, so
    /// Init must be called with a non-null action before those are clicked.
    /// </summary>
    public void Init(System.Action<TiaoZhanPanel> selectAction)
    {
        this.selectAction = selectAction;
    }

    public override void Start()
    {
        base.Start();
        // The top bar must be built before SwitchList, because the toggle button label is taken
        // from btnNames[index].
        CreateTopInfo();
        scrollList = CreatScrolList(72.30321f, (BG_Botton_Y / UIManager.ScreenPos2LocalPos), "list", 135, true, 2);

        //TreasureScrapInfo => treasureScrap
        bossIDList = GetBossList();

        SwitchList(index);
    }

    private void CreateTopInfo()
    {
        ComUICtrl.CreateTitle(gameObject, z, edStr.Inst.GetStr("WU_HUN_ZHAO_HUAN"));

        GameObject tipObj = ComUICtrl.CreateObj(gameObject, new Vector3(0, 80, z), "TipObj", false);

        Goblin zhaoHuangInfoBox = Goblin.CreateSimple(tipObj.transform, new Vector3(-36, 0), mainPath + "msg_short", anchor: GBE_Anchor.Center);

        SpriteText tip = ComUICtrl.CreatText(zhaoHuangInfoBox.gameObject, new Vector3(-20.85802f, 0.2414398f, -1), "Tip", edStr.Inst.GetStr("ZHAO_HUAN_TIP"), Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0);
        tip.transform.localScale = new Vector3(1.16f, 1.16f, 1f);

        changeBtn = ComUICtrl.CreateTexButton(tipObj, new Vector3(11.37906f, 0f), ChangeBtnCallback, btnNames[index], "CommonBtnUI/tex_button");
        ComUICtrl.CreateTexButton(tipObj, new Vector3(47.55163f, 0f), () => { selectAction(TiaoZhanPanel.Home); }, edStr.Inst.GetStr("FAN_HUI"), "CommonBtnUI/tex_button");
    }

    private void ChangeBtnCallback()
    {
        // 只有两种面板
        index = (index == 0) ? 1 : 0;

        changeBtn.Text = btnNames[index];

        // Each toggle fully rebuilds the list from bossIDList, clearing the previous rows first.
        SwitchList(index);
    }

    private void SwitchList(int index)
    {
        scrollList.ClearList(true);

        if (index == 0)
        {
            CreateZhaoHuanList();
        }
        else
        {
            CreateRewardList();
        }
    }

    /// <summary>
    /// Maps each scrap the player owns to the boss TID it belongs to and keeps each TID once. For
    /// example, owned scraps 11 and 12 that both map to TID 5 yield [5]. A scrap key missing from
    /// GameInfo.TreasureScrap is logged and skipped.
    /// </summary>
    private List<int> GetBossList()
    {
        List<int> bossIDList = new List<int>();

        //treasureScrap 是背包内要招唤/兑换 的玩意儿
        foreach (KeyValuePair<int, treasureScrapInfo> kv in GameDataMng.UserInfo.treasureScrap)
        {
            try
            {
                //从 treasureScrap 背包内 去 TreasureScrap 找对应的东西 (GameInfo)
                OneTreasureScrap ots = GameDataMng.GameInfo.TreasureScrap[kv.Key];

                if (!bossIDList.Contains(ots.TID))
                {
                    //一堆 ZhaoHuanBoss 物组合成一只 Boss
                    bossIDList.Add(ots.TID);
                }
            }
            catch (System.Collections.Generic.KeyNotFoundException ex)
            {
                MyDebug.LogError(ex.Message);
            }
        }

        return bossIDList;
    }

    private void CreateZhaoHuanList()
    {
        LinkedList<OneBoss> bossLSit = new LinkedList<OneBoss>();

        foreach (int id in bossIDList)
        {
            try
            {
                // flg marks a boss as summonable. It is cleared by the first required scrap that
                // fails the check.
                bool flg = true;

                //通过 Boss 的编号 'id' 去找组成他的几个 碎片/武将 *病创建 该碎片的 List，以方便 遍历
                List<int> treasureScrapIDList = GameInfoHelp.getTreasureScrap(id);

                //通过编号 'id' 去 ZhaoHuanBoss 获得 目标 OneBoss
                OneBoss tOne = GameDataMng.GameInfo.ZhaoHuanBoss[id];

                //treasureScrapIDList 是武将在 TreasureScrap 里面 的ID
                //去图纸库里面 看每一个武将碎片是否存在
                foreach (int treasureScrapID in treasureScrapIDList)
                {
                    //不符合：OneBoss 的等级 高于 玩家等级 + 1
                    //或 玩家没有这个 图纸
                    //或 图纸的数量 为 0
                    if (tOne.Level > GameDataMng.UserInfo.Level + 1 ||
                            !GameDataMng.UserInfo.treasureScrap.ContainsKey(treasureScrapID) ||
                            GameDataMng.UserInfo.treasureScrap[treasureScrapID].Amount <= 0)
                    {
                        // A boss fails if its level exceeds the player's level plus 1 (a level-22
                        // boss fails for a level-20 player, since 21 is the limit), or if any
                        // required scrap is missing or has an Amount of 0 or less. The level test
                        // sits inside the loop, so an empty scrap list leaves flg true.
                        flg = false;
                        break;
                    }
                }

                // Summonable bosses are pushed to the front and the rest appended. Ready bosses
                // therefore end up in reverse order (ready A then ready B gives B, A), while
                // unready bosses keep their order.
                if (flg)
                {
                    //可以兑换的内容： 插在最上面
                    bossLSit.AddFirst(tOne);
                }
                else
                {
                    //不可以： 插在加载最最后
                    bossLSit.AddLast(tOne);
                }
            }
            catch (System.Collections.Generic.KeyNotFoundException e)
            {
                // A boss ID missing from ZhaoHuanBoss is logged and left out of both groups.
                MyDebug.LogError(e.Message);
            }
        }

        // With no bosses at all, a no-item tip goes into the list instead of rows.
        if (bossLSit.Count <= 0)
        {
            ComUICtrl.CreatListNoItemTip(edStr.Inst.GetStr("MEI_YOU_BAO_WU"), scrollList);
            return;
        }
        else
        {
            foreach (OneBoss oneBoss in bossLSit)
            {
                // Copies the loop variable so each deferred action captures its own boss rather
                // than a shared iteration variable.
                OneBoss temp = oneBoss;

                Action action = delegate ()
                {
                    TreasureNode treasureNode = ComUICtrl.CreateComponent<TreasureNode>(transform, new Vector3(0, 0, -5));
                    //添加按钮
                    treasureNode.Init(temp, delegate () { selectAction(TiaoZhanPanel.Tiaozhan); });

                    scrollList.AddItem(treasureNode.gameObject);
                };

                // Nodes are created by the actions handed to addInitAction, not immediately in
                // this loop.
                addInitAction(action);
            }
        }
    }

    /// <summary>
    /// Builds one reward row per boss in bossIDList order. Unlike the summon list, an empty result
    /// adds no placeholder tip.
    /// </summary>
    private void CreateRewardList()
    {
        foreach (int bossID in bossIDList)
        {
            try
            {
                //创建 Boss 奖励的 Item
                CreateRewardNode(GameDataMng.GameInfo.ZhaoHuanBoss[bossID]);
            }
            catch (System.Collections.Generic.KeyNotFoundException ex)
            {
                MyDebug.LogError(ex.Message);
            }
        }
    }

    /// <summary>
    /// Builds a single reward row: a title bar, then one slot per reward laid out left to right
    /// starting at x 0 and spaced deltaX (45) apart, in this order: cards, card shreds, items, gold
    /// and yuanbao. jiangliCount counts the slots actually created and is used to center the row at
    /// the end.
    /// </summary>
    private void CreateRewardNode(OneBoss oneBoss)
    {
        bagReward br = oneBoss.Reward;

        // A null Reward fails this assert. The later field reads would also fail on it.
        MyDebug.Assert(br != null, "Assert error!");

        int jiangliCount = 0;
        Vector3 txt_scale = new Vector3(1.24f, 1.24f, 1);

        //创建 List 的容器
        GameObject itemContainer = ComUICtrl.CreateComponent<UIListItemContainer>(transform, Vector3.zero).gameObject;

        //创建 '奖励物件'
        Goblin tiaozhan0 = Goblin.CreateSimple(itemContainer.transform, new Vector3(0, 21), mainPath + "tiao_0", anchor: GBE_Anchor.Center);
        SpriteText tiaozhan0Title = ComUICtrl.CreatText(tiaozhan0.gameObject, new Vector3(0, 0.2414246f, -1), "Title", edStr.Inst.GetStr("TIAOZHAN_ORANGE") + oneBoss.TName + edStr.Inst.GetStr("COMMON_WHITE") + edStr.Inst.GetStr("JI_SHA_JIANG_LI"), Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100);
        tiaozhan0Title.transform.localScale = txt_scale;

        GameObject returnObj = ComUICtrl.CreateObj(itemContainer, Vector3.zero, "RewardObj", false);

        float imgY = 0, nameY = -17.5f;
        float nodeX = 0, deltaX = 45f;
        //case 1: 武将
        //创建 返回物件的头部 (显示武将)
        if (br.Card != null && br.Card.Count != 0)
        {
            foreach (KeyValuePair<int, int> kv in br.Card)
            {
                CardOrgAttr coa = null;
                // A card ID missing from CardAllInfo is skipped without taking a slot or advancing
                // nodeX.
                if (GameDataMng.GameInfo.CardAllInfo.TryGetValue(kv.Key, out coa))
                {
                    // The shared head info has its texture set right before each Create call, so
                    // each head is created with that card's image.
                    GB_Goblin_Info wujiang_Head = gbd_TiaoZhan.wujiang_Head;
                    wujiang_Head.SetCellTexture("CardHead/" + coa.Image);
                    Goblin head = Goblin.Create(returnObj.transform, coa.Name, new Vector3(nodeX, imgY, -1), wujiang_Head);
                    head.transform.localScale = new Vector3(0.677f, 0.677f, 1f);

                    // Card names are siblings of the head inside returnObj, so they need the
                    // absolute nodeX. Item, gold and yuanbao names are children of their image and
                    // use x 0 instead.
                    SpriteText name = ComUICtrl.CreatText(returnObj.gameObject, new Vector3(nodeX, nameY, -1), "Name", coa.Name, Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100);
                    name.transform.localScale = txt_scale;

                    //jiangliCount ：当前第 N 种武将 因为现实需要贴图
                    jiangliCount++;
                    nodeX += deltaX;
                }
            }
        }

        //case2: 图纸
        if (br.CShred != null && br.CShred.Count != 0)
        {
            foreach (KeyValuePair<int, int> kv in br.CShred)
            {
                CardOrgAttr coa = null;
                // Shreds are resolved through the same CardAllInfo table as cards and shown with
                // the card's head. Only the name differs, with the HU_FU suffix appended.
                if (GameDataMng.GameInfo.CardAllInfo.TryGetValue(kv.Key, out coa))
                {
                    GB_Goblin_Info wujiang_Head = gbd_TiaoZhan.wujiang_Head;
                    wujiang_Head.SetCellTexture("CardHead/" + coa.Image);
                    Goblin head = Goblin.Create(returnObj.transform, coa.Name, new Vector3(nodeX, imgY, -1), wujiang_Head);
                    head.transform.localScale = new Vector3(0.677f, 0.677f, 1f);

                    SpriteText name = ComUICtrl.CreatText(returnObj.gameObject, new Vector3(nodeX, nameY, -1), "Name", coa.Name + edStr.Inst.GetStr("HU_FU"), Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100);
                    name.transform.localScale = txt_scale;

                    jiangliCount++;
                    nodeX += deltaX;
                }
            }
        }

        //case3 道具
        if (br.Item != null && br.Item.Count != 0)
        {
            foreach (KeyValuePair<int, int> kv in br.Item)
            {
                OneItemInfo oii = null;
                // Unknown item IDs are skipped without taking a slot.
                if (GameDataMng.GameInfo.Item.TryGetValue(kv.Key, out oii))
                {
                    Goblin itemimg = Goblin.CreateSimple(returnObj.transform, new Vector3(nodeX, imgY, -1), "DaoJu/" + oii.Image, anchor: GBE_Anchor.Center);

                    SpriteText itemname = ComUICtrl.CreatText(itemimg.gameObject, new Vector3(0, nameY, -1), "Name", oii.Name, Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100);
                    itemname.transform.localScale = txt_scale;

                    jiangliCount++;
                    nodeX += deltaX;
                }
            }
        }

        //case4: 金币
        if (br.Gold > 0)
        {
            Goblin GoldImg = Goblin.CreateSimple(returnObj.transform, new Vector3(nodeX, imgY, -1), "CommonBg/YuanBaoSliver", anchor: GBE_Anchor.Center);

            SpriteText goldname = ComUICtrl.CreatText(GoldImg.gameObject, new Vector3(0, nameY), "Name", edStr.Inst.GetStr("TONG_QIAN") + " X " + br.Gold, Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100);
            goldname.transform.localScale = txt_scale;

            // Gold is followed only by yuanbao, so nodeX is advanced to give yuanbao its own slot.
            jiangliCount++;
            nodeX += deltaX;
        }

        //case5: 元宝
        if (br.YuanBao > 0)
        {
            Goblin YuanBaoImg = Goblin.CreateSimple(returnObj.transform, new Vector3(nodeX, imgY, -1), "CommonBg/YuanBaoChongZhi_1", anchor: GBE_Anchor.Center);

            SpriteText yuanbaoname = ComUICtrl.CreatText(YuanBaoImg.gameObject, new Vector3(0, nameY), "Name", edStr.Inst.GetStr("YUAN_BAO") + " X " + br.YuanBao, Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100);
            yuanbaoname.transform.localScale = txt_scale;

            // Yuanbao is the last slot, so nodeX is not advanced after it.
            jiangliCount++;
        }

        //内容较少时, 向右偏移, 再加载到 List 里面
        returnObj.transform.localPosition = new Vector3(-22.5f * (jiangliCount - 1), 0f);
        scrollList.AddItem(itemContainer);
    }

    private void BackToHome() {

        // Does the same thing as the back button's lambda in CreateTopInfo.
        selectAction(TiaoZhanPanel.Home);
    }
}
