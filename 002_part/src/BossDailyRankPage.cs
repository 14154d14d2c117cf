/*
 * Builds the daily boss ranking screens and the reward popup from server JSON. BossDailyRankPage
 * takes a message in SetData. Its Start then lays out a title, a header row, one row per ranked
 * player with that row's reward, a start-time line with a countdown, and buttons. Update refreshes
 * the countdown sprite each frame once it exists. YesterdayRankPage reuses that layout but
 * overrides the name, time and button parts, and BossDailyRewardPanel shows one player's score,
 * rank and reward bag, or a no-entry message when the reward id is 0.
 */
using UnityEngine;
using System.Text;
using System.Linq;
using System.Collections.Generic;
using System;

/// <summary>
/// SetData has to be called before Start runs, because CreateName, CreateRank and CreateTimeInfo
/// read stage, playersData and startTime. The virtual Create methods are the hooks that
/// YesterdayRankPage replaces.
/// </summary>
public class BossDailyRankPage : PageBase {

    #region MyRegion
    private const int RANK_MAX = 10; 
    /// <summary>
    /// Ranked rows keyed by an int from the server's Rank object; row placement uses each value's
    /// Rank field, not this key.
    /// </summary>
    private Dictionary<int, BossRankItemInfo>  playersData;
    protected int stage;
    protected string startTime;
    private NumberSprite cutdown;
    /// <summary>
    /// Its Seconds value, set from the message, is read every frame in Update to draw the reward
    /// countdown.
    /// </summary>
    private CountdownTimer sendRewardTime = new CountdownTimer();
    /// <summary>
    /// Depth offset shared by the created labels, header and rows; the background pieces in Start
    /// use their own depths.
    /// </summary>
    protected float z = -5;
    /// <summary>
    /// Column grid: header and row cells sit at x_Start + x_Dis * n, giving x = -50, -17, 16 and 49
    /// for rank, name, score and reward.
    /// </summary>
    private float x_Start = -50;
    /// <summary>
    /// Row grid: a player with Rank r is placed at y_Start - r * y_Dis, so rank 1 lands at 45 and
    /// rank 10 at -36 inside the PlayInfo container.
    /// </summary>
    private float y_Start = 54;
    private float x_Dis = 33f;
    private float y_Dis = 9;
    /// <summary>
    /// Vertical positions of the four blocks, by index: 0 header row, 1 ranking rows, 2 time info,
    /// 3 buttons.
    /// </summary>
    protected float[] objPos = new float[] { 57.22783f, 3.231537f, -61.11219f,-73.5f };

    /// <summary>
    /// Reads Rank, Stage, StartTime and sendRewardTime from the message; a missing key or a value
    /// of another JSON type fails here rather than later during layout.
    /// </summary>
    public void SetData(LitJson.JsonData msg) {  
        playersData = GameDataMng.JsonToObject<Dictionary<int, BossRankItemInfo>>(msg["Rank"]);
        stage = (int)msg["Stage"];
        startTime = (string)msg["StartTime"];
        sendRewardTime.Seconds = (int)msg["sendRewardTime"];
    }
    /// <summary>
    /// Builds the whole page once; CreateTimeInfo assigns cutdown, so until it has run Update draws
    /// no countdown.
    /// </summary>
    public override void Start() {
        base.Start();
        ComUICtrl.CreatBlackBg(gameObject, new Vector3(0, 7.263958f, - 1), 19, 13.68f, 0.5f);
        Goblin.Create(transform, "BG", new Vector3(0, -7.377853f), gbd_CommonBg.tanchukuang_bg_06); 
        CreateName();
        CreateTitle();
        CreateRank();
        CreateTimeInfo();
        CreateBtn();
    }
    #endregion
    #region UI
    /// <summary>
    /// Heading text: the tip colour prefix, the localized title, then the stage in brackets, looked
    /// up as SHU_ZI_ followed by stage (stage 2 uses key SHU_ZI_2) and passed through the JIE
    /// format string.
    /// </summary>
    protected virtual void CreateName() {
        ComUICtrl.CreatText(gameObject, new Vector3(0, 66, z), "JieDuan", edStr.Inst.GetStr("COMMON_TIP_COLOR") + edStr.Inst.GetStr("MEI_RI_PAI_MING") +"("+string.Format(edStr.Inst.GetStr("JIE"),edStr.Inst.GetStr("SHU_ZI_"+stage))+")");
    }
    protected override void Update() {
        base.Update();
        // cutdown stays null on pages whose CreateTimeInfo does not create it, such as
        // YesterdayRankPage, so this check keeps Update from touching it there.
        if(cutdown!=null)
        {
            // The seconds are turned into a time string, and every ':' is swapped for 'm' before
            // the sprite number is set.
            cutdown.SetNumber(ResetNumberSprite(ComFunc.GetTimeStr((int)sendRewardTime.Seconds)));
        }
    } 
    /// <summary>
    /// Header row under the title, using the same four column x positions as the ranking rows so
    /// headings line up with their cells.
    /// </summary>
    private void CreateTitle() { 
        GameObject titleObj = CreateObject("Label", new Vector3(0, objPos[0],z));
        ComUICtrl.CreatText(titleObj, new Vector3(x_Start, 0), "Rank", edStr.Inst.GetStr("COMMON_TIP_COLOR") + edStr.Inst.GetStr("RANK"));
        ComUICtrl.CreatText(titleObj, new Vector3(x_Start + x_Dis, 0), "PlayerName", edStr.Inst.GetStr("COMMON_TIP_COLOR") + edStr.Inst.GetStr("WAN_JIA_XIAO_XI"));
        ComUICtrl.CreatText(titleObj, new Vector3(x_Start + x_Dis * 2, 0), "Exploit", edStr.Inst.GetStr("COMMON_TIP_COLOR") + edStr.Inst.GetStr("JI_FEN"));
        ComUICtrl.CreatText(titleObj, new Vector3(x_Start + x_Dis * 3, 0), "Reward", edStr.Inst.GetStr("COMMON_TIP_COLOR") + edStr.Inst.GetStr("PHOTO_CONDITION_REWARD"));
    }
    /// <summary>
    /// Creates one child per entry in playersData; each row's vertical slot comes from its Rank, so
    /// rows appear in rank order whatever order the dictionary enumerates in.
    /// </summary>
    private void CreateRank() { 
        GameObject rankObj = CreateObject("PlayInfo", new Vector3(0, objPos[1]));
        foreach(var item in playersData) {  
            BossRankItemInfo value = item.Value;
            GameObject rankTemp = new GameObject("ItemTemp");
            rankTemp.transform.parent = rankObj.transform;
            rankTemp.transform.localPosition = new Vector3(0, y_Start - value.Rank * y_Dis, z);
            // An empty prefix leaves the default text colour; only the current user's own row gets
            // the yellow prefix.
            string color = string.Empty;
            // IDs in the rank data are strings, so the user's numeric ID is converted before
            // comparing.
            if(value.ID.Equals(GameDataMng.UserInfo.ID.ToString())) {
                color = edStr.Inst.GetStr("COMMON_YELLOW");
            }
            // Ranks 1 to 3 get a medal sprite scaled to 0.7 in the rank column; these sprites do
            // not take the highlight colour, which only the text cells use.
            if(value.Rank == 1) {  
                Goblin rank = Goblin.CreateSimple(rankTemp.transform, new Vector3(0, 0) + new Vector3(x_Start, 0), "ChallengeBattleUIInfo/First");
                rank.transform.localScale = new Vector3(0.7f, 0.7f, 1);
                
            } else if(value.Rank == 2) {
                Goblin rank = Goblin.CreateSimple(rankTemp.transform, new Vector3(0, 0) + new Vector3(x_Start, 0), "ChallengeBattleUIInfo/Second");
                rank.transform.localScale = new Vector3(0.7f, 0.7f, 1);
            } else if(value.Rank == 3) {
                Goblin rank = Goblin.CreateSimple(rankTemp.transform, new Vector3(0, 0) + new Vector3(x_Start, 0), "ChallengeBattleUIInfo/Third");
                rank.transform.localScale = new Vector3(0.7f, 0.7f, 1);
            } else {
                // Any other rank is drawn as plain text with the highlight prefix.
                ComUICtrl.CreatText(rankTemp, new Vector3(0, 0) + new Vector3(x_Start, 0), "Rank", color + value.Rank);
            }
            ComUICtrl.CreatText(rankTemp, new Vector3(0, 0) + new Vector3(x_Start + x_Dis, 0), "Name", color + value.NickName);
            ComUICtrl.CreatText(rankTemp, new Vector3(0, 0) + new Vector3(x_Start + x_Dis * 2, 0), "Intergral", color + value.Intergral);
            MyDebug.Assert(GameDataMng.GameInfo.BossDayRankReward != null, "Assert error!");
            // Scans every configured daily reward and shows the one whose Type matches this page's
            // stage and whose Rank matches the row; a row with no match gets no reward cell, and
            // more than one match adds more cells.
            foreach(var i in GameDataMng.GameInfo.BossDayRankReward) {
                if(i.Value.Type==stage && i.Value.Rank == value.Rank) {//通关伤害为 0 排名中会有 1-10 
                    // The third argument is true when the player's score is 0, which makes the
                    // reward cell show the NOTHING text instead of the reward.
                    SetRewardInfo(rankTemp, i.Value.RewardID, value.Intergral == 0, color);
                }
            }
            
        }
    }

    /// <summary>
    /// Chooses one reward kind in a fixed order: card shreds, then items, then YuanBao above 0,
    /// then Gold above 0; the first that applies is drawn. An unknown rewardID or a bag with none
    /// of these only logs an error and leaves the cell empty.
    /// </summary>
    private void SetRewardInfo(GameObject parent, int rewardID, bool isShowReward, string color) {
        bagReward rewardBag = null;
        if(GameDataMng.GameInfo.BagReward.TryGetValue(rewardID, out rewardBag)) {
            if(rewardBag.CShred != null) {
                SetRewardInfoShred(parent, rewardBag.CShred, isShowReward, color);
            } else if(rewardBag.Item != null) { 
                SetRewardInfoItem(parent, rewardBag.Item, isShowReward, color);
            } else if(rewardBag.YuanBao > 0) { 
                SetRewardInfoYuanBao(parent, rewardBag.YuanBao, isShowReward, color);
            } else if(rewardBag.Gold > 0) { 
                SetRewardInfoYinLiang(parent, rewardBag.Gold, isShowReward, color);
            } else {
                MyDebug.LogError("Reward bag is empty or reward bag contains wrong reward");
            }
        } else {
            MyDebug.LogError("Wrong rewardID!");
        }
    }

    /// <summary>
    /// Writes one text per shred entry into the reward column: card name, the HU_FU string and the
    /// count after 'x', or the NOTHING text when isShowReward is true. The entry key is used as the
    /// card id.
    /// </summary>
    private void SetRewardInfoShred(GameObject parent, Dictionary<int, int> shred, bool isShowReward, string color) {
        foreach(var item in shred) {
            CardOrgAttr shredInfo = GameDataMng.GameInfo.CardAllInfo[item.Key]; 
            ComUICtrl.CreatText(parent, new Vector3(0, 0) + new Vector3(x_Start + x_Dis * 3, 0), "Reward", color + (isShowReward?edStr.Inst.GetStr("NOTHING"):(shredInfo.Name + edStr.Inst.GetStr("HU_FU") + "x" + item.Value)));
        }
    }

    /// <summary>
    /// Same as the shred case but names the item from the Item table, so an entry with count 3
    /// yields the item name followed by x3.
    /// </summary>
    private void SetRewardInfoItem(GameObject parent, Dictionary<int, int> item, bool isShowReward, string color) {
        foreach(var i in item) {
            OneItemInfo itemInfo = GameDataMng.GameInfo.Item[i.Key];
            ComUICtrl.CreatText(parent, new Vector3(0, 0) + new Vector3(x_Start + x_Dis * 3, 0), "Reward", color + (isShowReward ? edStr.Inst.GetStr("NOTHING") : (itemInfo.Name + "x" + i.Value)));
        }
    }

    /// <summary>
    /// Single text for a YuanBao amount; the Gold version below differs only in its localized
    /// label.
    /// </summary>
    private void SetRewardInfoYuanBao(GameObject parent, int yuanBao, bool isShowReward, string color) {
        ComUICtrl.CreatText(parent, new Vector3(0, 0) + new Vector3(x_Start + x_Dis * 3, 0), "Reward", color + (isShowReward ? edStr.Inst.GetStr("NOTHING") : (edStr.Inst.GetStr("YUAN_BAO") + "x" + yuanBao)));
    }

    private void SetRewardInfoYinLiang(GameObject parent, int yinLiang, bool isShowReward, string color) {
        ComUICtrl.CreatText(parent, new Vector3(0, 0) + new Vector3(x_Start + x_Dis * 3, 0), "Reward", color + (isShowReward ? edStr.Inst.GetStr("NOTHING") : (edStr.Inst.GetStr("TONG_QIAN") + "x" + yinLiang)));
    }
    
    /// <summary>
    /// Time block: the start time inserted into the FEN_PEI_DUI_SHOU_SHI_JIAN format, a
    /// left-anchored caption, and the right-aligned number sprite that Update keeps refreshing.
    /// </summary>
    protected virtual void CreateTimeInfo() {
        GameObject timeInfo = CreateObject("TimeInfo", new Vector3(0, objPos[2]));
        ComUICtrl.CreatText(timeInfo, new Vector3(0, 16.69274f, z),
            "TimeStart", string.Format(edStr.Inst.GetStr("FEN_PEI_DUI_SHOU_SHI_JIAN"),startTime));
        ComUICtrl.CreatText(timeInfo, new Vector3(-35.90697f, 4.07135f, z), "TimeLeft", edStr.Inst.GetStr("FA_SONG_JIANG_LI_DAO_JI_SHI"),
            Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Left);
        // Assigning cutdown here is what switches on the per-frame countdown update.
        cutdown = ComUICtrl.CreateNumSprite(timeInfo, new Vector3(49, 4.07135f, z), "ImageNum/Number_09", 27, NumberSprite.Align.Right);
    } 

    /// <summary>
    /// Makes an empty child of this page at a local position, used as the container for each block.
    /// </summary>
    protected GameObject CreateObject(string name, Vector3 pos) {
        GameObject rankObj = new GameObject(name);
        rankObj.transform.parent = this.transform;
        rankObj.transform.localPosition = pos;
        return rankObj;
    }
    
    protected virtual void CreateBtn() {
        // Two buttons 68 units apart: the left one calls SetBtnMainNeiZheng, the right one closes
        // this page with DestroySelf.
        GameObject timeInfo = CreateObject("BtnObj", new Vector3(0, objPos[3], z));
        ComUICtrl.CreateImageButton(timeInfo, new Vector3(-34, 0), "CommonBtnUI/botton", () => {   
            MainMenuMeths.Inst.SetBtnMainNeiZheng();
        } , edStr.Inst.GetStr("QU_CHUANG_GUAN"));
        ComUICtrl.CreateImageButton(timeInfo, new Vector3(34, 0), "CommonBtnUI/botton", DestroySelf, edStr.Inst.GetStr("FAN_HUI"));
    }
    /// <summary>
    /// Replaces each ':' with 'm' and copies every other character, so "05:30" becomes "05m30"; an
    /// empty string yields an empty string.
    /// </summary>
    private string ResetNumberSprite(string num){
        StringBuilder sb=new StringBuilder();
        for (int i = 0; i < num.Length; i++) {  
            if(num[i]==':') {
                sb.Append('m');
                continue;
            }
            sb.Append(num[i]);
        }
        return sb.ToString();
    }
    #endregion
}
/// <summary>
/// Gets its data through the inherited SetData; it keeps the header and rows and replaces the name,
/// time block and button.
/// </summary>
public class YesterdayRankPage : BossDailyRankPage {  
    /// <summary>
    /// Single centred button that requests BossEveryDayRank from BossSeasonRank and, when the reply
    /// arrives, opens a new BossDailyRankPage filled with it; the button itself does not close this
    /// page.
    /// </summary>
    protected override void CreateBtn() { 
        GameObject timeInfo = CreateObject("BtnObj", new Vector3(0, objPos[3], z));
        ComUICtrl.CreateImageButton(timeInfo, new Vector3(0,0), "CommonBtnUI/botton", () => {
            new WebRequest("BossSeasonRank", "BossEveryDayRank", (LitJson.JsonData msg) => {
                PagesRoot.CreatePage<BossDailyRankPage>(true).SetData(msg); 
            }, string.Empty, string.Empty);
        } , edStr.Inst.GetStr("DA_KAI_XIN_PAI_MING"));
    }
    protected override void CreateName() {
        ComUICtrl.CreatText(gameObject, new Vector3(0, 66, z), "JieDuan", edStr.Inst.GetStr("COMMON_TIP_COLOR") + edStr.Inst.GetStr("LI_SHI_PAI_MING")+"("+ string.Format(edStr.Inst.GetStr("JIE"), edStr.Inst.GetStr("SHU_ZI_" + stage)) + ")");
    }
    /// <summary>
    /// Shows the start time like the base page, then a red label scaled by 1.17 where the countdown
    /// would be; cutdown is never set, so the inherited Update skips the countdown.
    /// </summary>
    protected override void CreateTimeInfo() {
        GameObject timeInfo = CreateObject("TimeInfo", new Vector3(0, objPos[2]));
        ComUICtrl.CreatText(timeInfo, new Vector3(0, 16.69274f, z),
            "TimeStart", string.Format(edStr.Inst.GetStr("FEN_PEI_DUI_SHOU_SHI_JIAN"), startTime));
        ComUICtrl.CreatText(timeInfo, new Vector3(0, 3.019791f, z), "HasRewarded", edStr.Inst.GetStr("YI_LING_JIANG"),new Color(0.8156863f,0,0))
            .transform.localScale=new Vector3(1.17f,1.17f,1);
    }
}
/// <summary>
/// Popup with one player's result; SetData must run before Start, because Start branches on
/// rewardID and reads intergral, rank and title.
/// </summary>
public class BossDailyRewardPanel : MyPanelBase {
    private int intergral;
    private int rank;
    private int rewardID;
    private Action checkRank;
    private Goblin bg;
    private string title;
    /// <summary>
    /// RewardID arrives as a string and is parsed to int, so a non-numeric value throws here;
    /// Intergral and Rank are read as JSON ints.
    /// </summary>
    public void SetData(LitJson.JsonData msg, Action checkRank, string title) {
        intergral = (int)msg["Intergral"];
        rank = (int)msg["Rank"];
        rewardID = int.Parse((string)msg["RewardID"]);
        this.checkRank = checkRank;
        this.title = title;
    }
    public override void Start() {
        base.Start();
        ComUICtrl.CreatBlackBgFullScreen(gameObject, Vector3.zero, 0.2f);
        bg = Goblin.Create(transform, "BG", new Vector3(0, 20.73499f, -1), gbd_TiaoZhan.tanchukuang);
        //title
        ComUICtrl.CreatText(bg.gameObject, new Vector3(0, 16.7f, -1), "Title",
            title);
        // rewardID 0 marks a player with no reward: three explanatory lines are shown and no
        // reward bag is looked up.
        if(rewardID == 0) {
            ComUICtrl.CreatText(bg.gameObject, new Vector3(-50, -3.311698f, -1), "Desc",
               edStr.Inst.GetStr("ZUO_TIAN_WEI_TIAO_ZHAN"), Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Left);
            ComUICtrl.CreatText(bg.gameObject, new Vector3(-50, -24.92443f, -1), "Tip",
              edStr.Inst.GetStr("XIAO_TI_SHI"), Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Left);
            ComUICtrl.CreatText(bg.gameObject, new Vector3(-50, -35.20792f, -1), "TipContext",
               edStr.Inst.GetStr("WEI_PAI_MING_MIAO_SHU"), Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Left);
 
        } else {
            //client info
            ComUICtrl.CreatText(bg.gameObject, new Vector3(-50, -1.498932f, -1), "Rank",
                string.Format(edStr.Inst.GetStr("YESTERDAY_REWARD"), intergral, rank), Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Left);

            //reward info
            SetRewardInfo();
        }
        // With rewardID 0 the button pops a tip carrying the ZUO_TIAN_WEI_TIAO_ZHAN text with 2.5
        // as its second argument; otherwise it requests the daily rank, converts the reply to
        // DailyRankInfo and opens DailyRankPanel with SetBtnMainZhuYe as its callback.
        ComUICtrl.CreateImageButton(bg.gameObject, new Vector3(0, -57.60776f, -1), "CommonBtnUI/botton", () => { 
            if(rewardID == 0) {
                Tip tip = CreatePopTip<Tip>(new Vector3(0, 50, 0));
                tip.SetData(edStr.Inst.GetStr("ZUO_TIAN_WEI_TIAO_ZHAN"), 2.5f);
            } else {
                WebRequestHelper.DailyRank((LitJson.JsonData msg) => {
                    DailyRankInfo rankInfo = GameDataMng.JsonToObject<DailyRankInfo>(msg);
                    PagesRoot.CreatePageAtRoot<DailyRankPanel>().Init(rankInfo, MainMenuMeths.Inst.SetBtnMainZhuYe);
                });
            }
        } , edStr.Inst.GetStr("CHA_KAN_PAI_MING"));
    }

    /// <summary>
    /// Same selection order as the page's version, but draws a large icon, count and name on the
    /// popup background instead of one text cell.
    /// </summary>
    private void SetRewardInfo() {
        bagReward rewardBag = null;
        if(GameDataMng.GameInfo.BagReward.TryGetValue(rewardID, out rewardBag)) {
            if(rewardBag.CShred != null) {
                SetRewardInfoShred(rewardBag.CShred);
            } else if(rewardBag.Item != null) {
                SetRewardInfoItem(rewardBag.Item);
            } else if(rewardBag.YuanBao > 0) {
                SetRewardInfoYuanBao(rewardBag.YuanBao);
            } else if(rewardBag.Gold > 0) {
                SetRewardInfoYinLiang(rewardBag.Gold);
            } else {
                MyDebug.LogError("Reward bag is empty or reward bag contains wrong reward");
            }
        } else {
            MyDebug.LogError("Wrong rewardID!");
        }
    }
    
    /// <summary>
    /// For each shred entry draws a card picture from Cards/ plus the card's Image, its name and
    /// HU_FU label, the count as x followed by the number, and a row of stars.
    /// </summary>
    private void SetRewardInfoShred(Dictionary<int, int> shred) {
        
        foreach(var item in shred) {
            Goblin card = Goblin.Create(bg.transform, "Picture", new Vector3(-31.72688f, -25.58725f,-1), gbd_TiaoZhan.wujiang);
            card.transform.localScale = new Vector3(0.8f, 0.8f, 1);
            SpriteText name = ComUICtrl.CreatText(bg.gameObject, new Vector3(12.2579f, -14f, -1), "Name",
                string.Empty, Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Right);
            NumberSprite num = ComUICtrl.CreateNumSprite(bg.gameObject, new Vector3(-16.25688f, -36.80351f, -2), "ImageNum/LevelNum", 37);
            CardOrgAttr shredInfo = GameDataMng.GameInfo.CardAllInfo[item.Key];
            card.SetCellTexture("Cards/" + shredInfo.Image, 0, 0);
            name.Text = edStr.Inst.GetStr("COMMON_YELLOW") + shredInfo.Name + "   "+ edStr.Inst.GetStr("COMMON_WHITE") + edStr.Inst.GetStr("HU_FU");
            num.SetNumber("x" + item.Value);

            //星星
            float x = -4.224671f;
            for(int i = 0; i < shredInfo.Grade; i++) {
                Goblin.CreateSimple(bg.transform, new Vector3(x, -23, -1), "comm/Star2");
                x += 10;
            }
        }
    }

    /// <summary>
    /// Each item entry gets its icon from DaoJu/ plus the item Image, a count sprite such as x5,
    /// and the yellow-prefixed item name.
    /// </summary>
    private void SetRewardInfoItem(Dictionary<int, int> item) {
        foreach(var i in item) {
            OneItemInfo itemInfo = GameDataMng.GameInfo.Item[i.Key];
            Goblin.CreateSimple(bg.transform, new Vector3(-31.72688f, -25.58725f, -1), "DaoJu/" + itemInfo.Image);
            //数量
            NumberSprite num = ComUICtrl.CreateNumSprite(bg.gameObject, new Vector3(-16.25688f, -36.80351f, -2), "ImageNum/LevelNum", 37);
            num.SetNumber("x" + i.Value);
            ComUICtrl.CreatText(bg.gameObject, new Vector3(-12.48982f, -4.577154f, -1), "DaoJuReward",
                edStr.Inst.GetStr("COMMON_YELLOW") + itemInfo.Name, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Left);
        }
    }

    /// <summary>
    /// YuanBao and Gold use the same icon path at scale 1.55 and a right-aligned count; only the
    /// localized label differs.
    /// </summary>
    private void SetRewardInfoYuanBao(int yuanBao) {
        Goblin obj = Goblin.CreateSimple(bg.transform, new Vector3(-26.8727f, -25.58725f, -1), "CommonBg/YuanBaoChongZhi_1");
        obj.transform.localScale = new Vector3(1.550762f, 1.550762f, 1);
        NumberSprite num = ComUICtrl.CreateNumSprite(bg.gameObject, new Vector3(4.730354f, -36.80351f, -2), "ImageNum/LevelNum", 37, NumberSprite.Align.Right);
        num.SetNumber("x" + yuanBao);
        ComUICtrl.CreatText(bg.gameObject, new Vector3(-12.48982f, -4.577154f, -1), "DaoJuReward",
            edStr.Inst.GetStr("COMMON_YELLOW") + edStr.Inst.GetStr("YUAN_BAO"), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Left);
    }

    /// <summary>
    /// Gold counterpart of SetRewardInfoYuanBao, labelled with the TONG_QIAN string.
    /// </summary>
    private void SetRewardInfoYinLiang(int yinLiang) {
        Goblin obj = Goblin.CreateSimple(bg.transform, new Vector3(-26.8727f, -25.58725f, -1), "CommonBg/YuanBaoChongZhi_1");
        obj.transform.localScale = new Vector3(1.550762f, 1.550762f, 1);
        NumberSprite num = ComUICtrl.CreateNumSprite(bg.gameObject, new Vector3(4.730354f, -36.80351f, -2), "ImageNum/LevelNum", 37, NumberSprite.Align.Right);
        num.SetNumber("x" + yinLiang);
        ComUICtrl.CreatText(bg.gameObject, new Vector3(-12.48982f, -4.577154f, -1), "DaoJuReward",
            edStr.Inst.GetStr("COMMON_YELLOW") + edStr.Inst.GetStr("TONG_QIAN"), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Left);
    }
    
    /// <summary>
    /// Holds the same two-way branch as the button handler created in Start.
    /// </summary>
    private void OnBtn() {
        if(rewardID == 0) {
            Tip tip = CreatePopTip<Tip>(new Vector3(0, 50, 0));
            tip.SetData(edStr.Inst.GetStr("ZUO_TIAN_WEI_TIAO_ZHAN"), 2.5f);
        } else {
            WebRequestHelper.DailyRank((LitJson.JsonData msg) => {
                DailyRankInfo rankInfo = GameDataMng.JsonToObject<DailyRankInfo>(msg);
                PagesRoot.CreatePageAtRoot<DailyRankPanel>().Init(rankInfo, MainMenuMeths.Inst.SetBtnMainZhuYe);
            });
        }
    }
}
