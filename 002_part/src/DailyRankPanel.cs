/*
 * Builds the daily boss ranking page: a header row with a reward countdown and a return button, a
 * column title row, and a scroll list with one entry per ranked player. Init must run before
 * Start, because Start's builders read the stored DailyRankInfo and Init seeds the countdown from
 * its sendRewardTime. Each list entry looks up its reward rows in game data by stage and rank, and
 * SetRewardInfo and its helpers turn the matching reward bag into one line of text. Update then
 * redraws the countdown every frame once CreateTimeInfo has created its number sprite.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Text;

/// <summary>
/// Data the page is built from; entries of Rank are added to the list in the dictionary's
/// enumeration order, and nothing here sorts them by their Rank value.
/// </summary>
public class DailyRankInfo
{
    public int Stage;          //当天哪层
    public string StartTime;   //开始时间
    public int sendRewardTime; //领取奖励的倒计时
    public Dictionary<int, BossRankItemInfo> Rank;
}

class DailyRankPanel : PageBase
{
    const int RANK_MAX = 10;
    protected string startTime;

    NumberSprite cutdown = null;
    Action fanHuiAction = null;
    DailyRankInfo dailyRankInfo = null;
    UIScrollList scrollList = null;

    /// <summary>
    /// Seeded by Init, and its Seconds value is read every frame by Update to draw the remaining
    /// time.
    /// </summary>
    CountdownTimer sendRewardTime = new CountdownTimer();

    protected float z = -201;

    /// <summary>
    /// Y positions of the rows: index 0 is the time-info header and index 1 the column title row.
    /// </summary>
    protected float[] objPos = new float[] { 80.18024f, 67.46287f, -61.11219f, -73.5f };
    /// <summary>
    /// Column X positions for rank, player name and score; the list entries reuse indices 1 and 2
    /// so names and scores line up under their titles.
    /// </summary>
    protected float[] x_Pos = new float[] { -57f, -23.34368f, 40f };

    private float x_Start = -50;
    private float y_Start = 54;
    private float x_Dis = 33;
    private float y_Dis = 9f;

    Vector3 scale = new Vector3(1.25f, 1.25f, 1);
    public override int BG_Top_Y
    {
        get
        {
            return MAIN_TOP;
        }
    }

    string mainPath = "TiaoZhan/";

    /// <summary>
    /// Must be called before Start, since the builders read dailyRankInfo; fanHuiAction becomes the
    /// handler of the header's return button.
    /// </summary>
    public void Init(DailyRankInfo dailyRankInfo, Action fanHuiAction)
    {
        this.dailyRankInfo = dailyRankInfo;
        this.fanHuiAction = fanHuiAction;
        sendRewardTime.Seconds = dailyRankInfo.sendRewardTime;
    }

    public override void Start()
    {
        base.Start();

        ComUICtrl.CreateTitle(gameObject, z, edStr.Inst.GetStr("MEI_RI_PAI_MING"));

        CreateTimeInfo();

        CreateTitle();

        CreateRank();
    }

    protected override void Update()
    {
        base.Update();
        // Skips frames until CreateTimeInfo has made the sprite; colons in the time string are
        // swapped first, so a string such as 12:30 is passed as 12m30.
        if (cutdown != null)
        {
            cutdown.SetNumber(ResetNumberSprite(ComFunc.GetTimeStr((int)sendRewardTime.Seconds)));
            cutdown.SetFadeInTime(0f);
        }
    }

    protected virtual void CreateTimeInfo()
    {
        // The header sits at objPos[0]; the label and countdown sprite are children of its
        // background image, and the return button is a child of the header itself.
        GameObject timeInfo = CreateObject("TimeInfo", new Vector3(0, objPos[0], z));
        Goblin rankUI = Goblin.CreateSimple(timeInfo.transform, new Vector3(-17.8479f, 0), mainPath + "msg_long", null, GBE_Anchor.MiddleCenter);
        ComUICtrl.CreatText(rankUI.gameObject, new Vector3(-45.14361f, 0, -1f), "TimeLeft",
                edStr.Inst.GetStr("FA_SONG_JIANG_LI_DAO_JI_SHI"), Color.white, FontSize.BIG,
            SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0).transform.localScale = new Vector3(1.33f, 1.33f, 1);
        // Kept in a field so Update can rewrite its digits every frame.
        cutdown = ComUICtrl.CreateNumSprite(rankUI.gameObject, new Vector3(17.72676f, 0), "ImageNum/TiaoZhan", 32, NumberSprite.Align.Center);
        ComUICtrl.CreateTexButton(timeInfo, new Vector3(47.68451f, 0, -1), fanHuiAction, edStr.Inst.GetStr("FAN_HUI"), "CommonBtnUI/tex_button",
                        SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
    }

    void CreateTitle()
    {
        GameObject titile = CreateObject("Label", new Vector3(0, objPos[1], z));
        ComUICtrl.CreatText(titile, new Vector3(x_Pos[0], 0), "Rank",
            edStr.Inst.GetStr("RANK"), Color.white, FontSize.BIG,
            SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0).transform.localScale = scale;
        ComUICtrl.CreatText(titile, new Vector3(x_Pos[1], 0), "PlayerName",
            edStr.Inst.GetStr("WAN_JIA_XIAO_XI"), Color.white, FontSize.BIG,
            SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0).transform.localScale = scale;
        ComUICtrl.CreatText(titile, new Vector3(x_Pos[2], 0), "Exploit",
            edStr.Inst.GetStr("JI_FEN"), Color.white, FontSize.BIG,
            SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0).transform.localScale = scale;
    }

    void CreateRank()
    {
        scrollList = CreatScrolList(63.13893f, BG_Botton_Y/UIManager.ScreenPos2LocalPos, "list", 135, true, 3);

        var rank = dailyRankInfo.Rank;
        // One scroll-list entry is built per dictionary value.
        foreach (var data in rank)
        {
            BossRankItemInfo item = data.Value;
            GameObject uiContainer = (ComUICtrl.CreateComponent<UIListItemContainer>(transform, Vector3.zero)).gameObject;
            string crownTex = string.Empty;
            string bgTex = mainPath + "jiangli_";
            // Any rank of 3 or less gets its own background and a crown image, e.g. rank 2 uses
            // TiaoZhan/jiangli_2 and TiaoZhan/crown_2; rank 7 falls through to TiaoZhan/jiangli_4
            // with no crown.
            if (item.Rank <= 3)
            {
                crownTex = mainPath + "crown_" + item.Rank;
                bgTex += item.Rank;
            }
            else
            {
                bgTex += 4;
            }

            float yPos = 4.884777f;
            Goblin rankUI = Goblin.CreateSimple(uiContainer.transform, Vector3.zero, bgTex, null, GBE_Anchor.MiddleCenter);
       
            if (!string.IsNullOrEmpty(crownTex))
            {
                Goblin.CreateSimple(rankUI.transform, new Vector3(-52.7535f, -0.2108803f, -1), crownTex, null, GBE_Anchor.MiddleCenter);
            }

            string useColor = string.Empty;
            // The current user's own row gets the localized COMMON_YELLOW prefix on its name,
            // score and reward texts; every other row gets an empty prefix.
            if (item.ID.Equals(GameDataMng.UserInfo.ID.ToString()))
            {
                useColor = edStr.Inst.GetStr("COMMON_YELLOW");
            }

            //排名
            NumberSprite rankNumber = ComUICtrl.CreateNumSprite(rankUI.gameObject, new Vector3(-52.87293f, -0.02086258f, -1), "ImageNum/TiaoZhan", 32
               , NumberSprite.Align.Left);
            rankNumber.transform.localScale = new Vector3(0.672f, 0.672f, 1);
            rankNumber.SetNumber(item.Rank.ToString());

            //名称
            ComUICtrl.CreatText(rankUI.gameObject, new Vector3(x_Pos[1], yPos, -1),
                "Name", useColor + item.NickName, Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Left,
                SpriteText.Alignment_Type.Left, 100, 0).transform.localScale = scale;

            //积分
            ComUICtrl.CreatText(rankUI.gameObject, new Vector3(x_Pos[2], yPos, -1),
                "Intergral", useColor + item.Intergral, Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Left,
                SpriteText.Alignment_Type.Left, 100, 0).transform.localScale = scale;

            // Scans every reward row and adds a reward line for each one whose Type equals the
            // page's Stage and whose Rank equals this entry's; with no match the entry has no
            // reward line, and several matches are drawn at the same position.
            foreach (var row in GameDataMng.GameInfo.BossDayRankReward)
            {
                if (row.Value.Type == dailyRankInfo.Stage && row.Value.Rank == item.Rank)
                {
                    //奖励列表
                    string rewardStr = SetRewardInfo(rankUI.gameObject, row.Value.RewardID, item.Intergral != 0, useColor);
                    if (string.IsNullOrEmpty(rewardStr))
                    {
                        rewardStr = edStr.Inst.GetStr("NOTHING");
                    }
                    Vector3 rewardInfoScale;
                    string str1 = edStr.Inst.GetStr("Taofa_JiangLi");
                    // The localized format string is filled with an empty argument, then two
                    // spaces and the reward text are appended.
                    string str2 = string.Format(str1, string.Empty);
                    string str3 = str2 + "  " + rewardStr;
                    rewardInfoScale = scale;
                    ComUICtrl.CreatText(rankUI.gameObject, new Vector3(x_Pos[1], -3.513718f),
                        "JiangLi", str3, Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Left,
                        SpriteText.Alignment_Type.Left, 100, 0).transform.localScale = rewardInfoScale;
                }
            }

            scrollList.AddItem(uiContainer);

        }
    }

    /// <summary>
    /// 将奖励ID转换为奖励的具体信息
    /// </summary>
    string SetRewardInfo(GameObject parent, int rewardID, bool isShowReward, string color)
    {
        // Hidden rewards return an empty string without any lookup.
        if (!isShowReward)
        {
            return string.Empty;
        }
        string rewardInfo = string.Empty;
        bagReward rewardBag = null;
        // Only the first non-empty category is described, checked in the order CShred, Card, Item,
        // YuanBao, Gold; e.g. a bag holding both items and Gold shows only the item. A missing ID,
        // or a bag with none of these, logs an error and returns empty.
        if (GameDataMng.GameInfo.BagReward.TryGetValue(rewardID, out rewardBag))
        {
            if (rewardBag.CShred != null && rewardBag.CShred.Count != 0)
            {
                rewardInfo = SetRewardInfoShred(parent, rewardBag.CShred, isShowReward, color, true);
            }
            else if (rewardBag.Card != null && rewardBag.Card.Count != 0)
            {
                rewardInfo = SetRewardInfoShred(parent, rewardBag.Card, isShowReward, color, false);
            }
            else if (rewardBag.Item != null && rewardBag.Item.Count != 0)
            {
                rewardInfo = SetRewardInfoItem(parent, rewardBag.Item, isShowReward, color);
            }
            else if (rewardBag.YuanBao > 0)
            {
                rewardInfo = SetRewardInfoYuanBao(parent, rewardBag.YuanBao, isShowReward, color);
            }
            else if (rewardBag.Gold > 0)
            {
                rewardInfo = SetRewardInfoYinLiang(parent, rewardBag.Gold, isShowReward, color);
            }
            else
            {
                MyDebug.LogError("Reward bag is empty or reward bag contains wrong reward");
            }
        }
        else
        {
            MyDebug.LogError("Wrong rewardID!");
        }
        return rewardInfo;

    }

    /// <summary>
    /// 返回碎片奖励一句话信息
    /// </summary>
    string SetRewardInfoShred(GameObject parent, Dictionary<int, int> shred, bool isShowReward, string color, bool isHuFu = false)
    {
        // Returns on the first pair enumerated, so only one card is described: prefix, card name,
        // the HU_FU suffix when isHuFu is true, " X " and the count; an empty dictionary yields an
        // empty string.
        foreach (var item in shred)
        {
            CardOrgAttr cardAttr = GameDataMng.GameInfo.CardAllInfo[item.Key];
            string text = string.Empty;
            text = color + cardAttr.Name + (isHuFu ? edStr.Inst.GetStr("HU_FU") : string.Empty) + " X " + item.Value;

            return text;
        }
        return string.Empty;
    }

    /// <summary>
    /// 返回道具奖励一句话信息
    /// </summary>
    string SetRewardInfoItem(GameObject parent, Dictionary<int, int> items, bool isShowReward, string color)
    {
        // Same first-entry rule as the shard helper, using the item's Name from GameInfo.Item.
        foreach (var item in items)
        {
            OneItemInfo itemInfo = GameDataMng.GameInfo.Item[item.Key];
            return color + itemInfo.Name + " X " + item.Value;
        }
        return string.Empty;
    }

    /// <summary>
    /// 返回元宝奖励一句话信息
    /// </summary>
    string SetRewardInfoYuanBao(GameObject parent, int yuanBao, bool isShowReward, string color)
    {
        // E.g. an amount of 500 gives the prefix, the localized YUAN_BAO name, then " X 500".
        return color + edStr.Inst.GetStr("YUAN_BAO") + " X " + yuanBao;
    }

    /// <summary>
    /// 返回银两奖励一句话信息
    /// </summary>
    string SetRewardInfoYinLiang(GameObject parent, int yinLiang, bool isShowReward, string color)
    {
        return color + edStr.Inst.GetStr("TONG_QIAN") + " X " + yinLiang;
    }

    /// <summary>
    /// 在pos处创建子节点
    /// </summary>
    protected GameObject CreateObject(string name, Vector3 pos)
    {
        // Parenting happens before localPosition is set, so pos is measured from the panel's own
        // transform.
        GameObject main = new GameObject(name);

        //父级节点
        main.transform.parent = transform;
        main.transform.localPosition = pos;

        return main;
    }

    protected virtual void CreateBtn()
    {
        // A two-button row at height 0: the left button calls MainMenuMeths.SetBtnMainNeiZheng and
        // the right one destroys this panel.
        GameObject main = CreateObject("BtnObj", new Vector3(0, 0, z));
        ComUICtrl.CreateImageButton(main, new Vector3(-34, 0), "CommonBtnUI/botton", ()=> MainMenuMeths.Inst.SetBtnMainNeiZheng(), edStr.Inst.GetStr("QU_CHUANG_GUAN"),
            SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
        ComUICtrl.CreateImageButton(main, new Vector3(34, 0), "CommonBtnUI/botton", () => DestroySelf(), edStr.Inst.GetStr("FAN_HUI"),
            SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
    }

    /// <summary>
    /// 给数字精灵附一个特殊处理
    /// </summary>
    string ResetNumberSprite(string num)
    {
        StringBuilder sb = new StringBuilder();

        // Copies the string, writing 'm' in place of each ':'; every other character passes
        // through unchanged.
        for (int i = 0; i < num.Length; i++)
        {
            if (num[i] == ':')
            {
                sb.Append('m');
                continue;
            }
            sb.Append(num[i]);
        }
        return sb.ToString();
    }

}
