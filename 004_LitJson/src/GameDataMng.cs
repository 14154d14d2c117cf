/*
 * Keeps the game's shared state in static fields: configuration in GameInfo, the player in
 * UserInfo, counters, countdown timers and message lists. The static constructor stamps three
 * update times with now and calls loadGameDataFromFile, which runs the deserialize callback and
 * then updateGameInfo. reset starts a fresh session and then calls updateGameInfo and
 * updateUserInfo, which turn raw lists into lookup tables and derived collections. Both do nothing
 * while GameInfo is null.
 */
using LitJson;
using System;
using System.Collections;
using System.Collections.Generic;

public class GameDataMng
{
    public static UserInfo                  UserInfo;
    public static GameInfo                  GameInfo;
    public static ServerTimer               ServerTimer;

    public static int Energy;
    public static int EnergyMax;
    public static DateTime EnergyLastUpdateTimer;
    public static int AttackNum;
    public static DateTime AttackNumLastUpdateTimer;
    public static int FightNum;
    public static DateTime FightNumNextUpdateTimer;
    public static int MaxCardNum;
    public static int BPMax;
    public static int AttackNumMax;
    public static int FightNumMax;
    
    /// <summary>
    /// These stay null until reset creates them, so ToastUpdateTime and other readers of Seconds
    /// need reset to have run first.
    /// </summary>
    public static CountdownTimer TodayCountdownTimer;
    public static CountdownTimer LastReflashTimer;
    public static CountdownTimer BattleTimer;
    public static CountdownTimer ArenaRewardTimer;
    public static CountdownTimer CardPumpTimer;
    public static CountdownTimer PIntimacyCTime;
    public static CountdownTimer PYuanBao50CTime;
    public static CountdownTimer PYuanBao200CTime;
    public static CountdownTimer bossTime;
    public static CountdownTimer ToastTime;
    public static CountdownTimer noviceTime;
    public static CountdownTimer StreakTime;
    public static MainPageMsg_MsgBattle MsgBattles = null;
    public static MainPageMsg_MsgSystem MsgSystems = null;
    public static MainPageMsg_MsgPlayer MsgPlayers = null;
    public static MainPageMsg_MsgGift MsgGifts = null;
    public static int MsgSysTemNew=0;
    public static int MsgPlayerNew=0;
    public static int MsgGiftNew1=0;
    public static int MsgBattleNew=0;
    public static bool isLoadGameDataFromFile=false;
    
    public static AlarmerBase Alarmer = null;
    
    /// <summary>
    /// Runs once, before the first use of any member; UserInfo is still null here, so only
    /// GameInfo's tables are built.
    /// </summary>
    static GameDataMng()
    {
        ServerTimer = new ServerTimer();
        EnergyLastUpdateTimer = DateTime.UtcNow;
        AttackNumLastUpdateTimer = DateTime.UtcNow;
        FightNumNextUpdateTimer = DateTime.UtcNow;
        
        loadGameDataFromFile();
    }
    
    /// <summary>
    /// Starts a fresh session: a new UserInfo, zeroed counters with timestamps at now, new timers
    /// that read 0 seconds until set, and cleared messages. EnergyMax and the other max fields,
    /// GameInfo and isLoadGameDataFromFile keep their values.
    /// </summary>
    public static void reset()
    {
        UserInfo = new UserInfo();
        
        Energy = 0;
        EnergyLastUpdateTimer = DateTime.UtcNow;
        AttackNum = 0;
        AttackNumLastUpdateTimer = DateTime.UtcNow;
        FightNum = 0;
        FightNumNextUpdateTimer = DateTime.UtcNow;
        
        LastReflashTimer = new CountdownTimer();
        BattleTimer = new CountdownTimer();
        ArenaRewardTimer = new CountdownTimer();
        CardPumpTimer = new CountdownTimer();
        PIntimacyCTime = new CountdownTimer();
        PYuanBao50CTime = new CountdownTimer();
        PYuanBao200CTime = new CountdownTimer();
        bossTime = new CountdownTimer();
        ToastTime = new CountdownTimer ();
        StreakTime = new CountdownTimer ();
        TodayCountdownTimer = new CountdownTimer ();
        noviceTime = new CountdownTimer ();
        
        MsgBattles = null;
        MsgSystems = null;
        MsgPlayers = null;
        MsgGifts = null;
        MsgSysTemNew=0;
        MsgPlayerNew=0;
        MsgGiftNew1 = 0;
        MsgBattleNew = 0;

        updateGameInfo();
        updateUserInfo();
    }
    
    //从文件读取所有游戏数据(GameInfo数据)
    public static void loadGameDataFromFile()
    {
        // GameInfo is expected to be filled by this callback; if it stays null, the rebuild below
        // returns at once.
        AppActions.Fun_deserializeGameData.Invoke ();
        updateGameInfo();
    }
    
    public static void Update(float deltaTime)
    {
    }

    
    /// <summary>
    /// Passes true for missingMemberError to the overload below.
    /// </summary>
    public static T JsonToObject<T>(JsonData token) where T : new()
    {
      
        return JsonToObject<T>(token, true);
    }

    /// <summary>
    /// Converts by writing the node back to JSON text and mapping it with JsonMapper. A node of
    /// type None gives default(T) for a value type and new T() for a reference type, since default
    /// is null there.
    /// </summary>
    public static T JsonToObject<T>(JsonData token, bool missingMemberError) where T : new()
    {
        if (token.GetJsonType() != JsonType.None)
        {
            if (token.GetJsonType() == JsonType.Object) {
                // Removed in place, so the caller's JsonData no longer holds msgType afterwards.
                if(((IDictionary)token).Contains("msgType"))
                    ((IDictionary)token).Remove("msgType");
            }
            return JsonMapper.ToObject<T>(token.ToJson());
        }
        else
        {
            return default(T) != null ? default(T) : new T();
        }
    }
    
    /// <summary>
    /// Rebuilds two lookups from GameInfo's flat lists: AllMapInfo nests each stage by BigMapID,
    /// then MapID, then StageID, and CardID2ImageName maps card ID to Image. Fresh dictionaries are
    /// made on each call. Example: a stage with BigMapID 2, MapID 5 and StageID 3 is stored at
    /// AllMapInfo[2][5][3].
    /// </summary>
    public static void updateGameInfo() 
    {
        if (GameInfo == null)
            return;
        
        GameInfo.AllMapInfo = new Dictionary<int, Dictionary<int, Dictionary<int, OneStageInfo>>>();
        GameInfo.CardID2ImageName = new Dictionary<int, string>();
        
        GameInfo.AllMapInfo.Clear();
        if (GameInfo.MapInfoList != null) 
        {
            foreach (KeyValuePair<int, OneStageInfo> pair in GameInfo.MapInfoList) 
            {
                int bigMapID = pair.Value.BigMapID;
                int midMapID = pair.Value.MapID;
                int stageID = pair.Value.StageID;
                if (!GameInfo.AllMapInfo.ContainsKey (bigMapID)) {
                    GameInfo.AllMapInfo [bigMapID] = new Dictionary<int, Dictionary<int, OneStageInfo>> ();
                }
                if (!GameInfo.AllMapInfo [bigMapID].ContainsKey (midMapID)) {
                    GameInfo.AllMapInfo [bigMapID].Add (midMapID, new Dictionary<int, OneStageInfo> ());
                }
                // Indexer assignment lets a later stage with the same three IDs replace an earlier
                // one instead of throwing.
                GameInfo.AllMapInfo [bigMapID] [midMapID] [stageID] = pair.Value;
            }
        }



        if (GameInfo.CardAllInfo != null) {
            foreach (KeyValuePair<int, CardOrgAttr> pair in GameInfo.CardAllInfo) {
                GameInfo.CardID2ImageName[pair.Value.ID] = pair.Value.Image;
            }
        }
    }

    /// <summary>
    /// Regenerates UserInfo's derived collections from its raw data and GameInfo, then calls
    /// MarkVauleChanged once all are rebuilt. UserInfo must be non-null, and nothing happens when
    /// GameInfo is null.
    /// </summary>
    public static void updateUserInfo() 
    {
        if (GameInfo == null)
            return;

        MyDebug.Assert(UserInfo != null, "Assert error!");
        UserInfo.mainCards.Clear();
        UserInfo.viceCards.Clear();
        UserInfo.ownCards.Clear();
        UserInfo.notUsingCards.Clear();
        UserInfo.OwnEquip.Clear ();
        UserInfo.AttackEquip.Clear ();
        UserInfo.DefenseEquip.Clear ();
        UserInfo.Talent_JunShi.Clear ();
        UserInfo.Talent_KeJi.Clear ();
        UserInfo.Talent_NeiZheng.Clear ();
        UserInfo.Talent_Own.Clear();

        updateUserCards();
        updateUserEquipments ();
        // Every talent defined in GameInfo goes into one tab list by TabType 1, 2 or 3; other
        // TabType values join none, and Talent_Own stays empty here.
        if (GameInfo.Talent != null) {
            foreach(KeyValuePair<int, TalentType> kv in GameInfo.Talent)
            {
                if(kv.Value.TabType == 1)
                {
                    UserInfo.Talent_JunShi.Add(kv.Key);
                }
                if(kv.Value.TabType == 2)
                {
                    UserInfo.Talent_NeiZheng.Add(kv.Key);
                }
                if(kv.Value.TabType == 3)
                {
                    UserInfo.Talent_KeJi.Add(kv.Key);
                }
            }
        }
        
        // Groups crossing records by the stage's MapID, then StageID. Each MapInfoID must be a key
        // of GameInfo.MapInfoList, since the indexer throws otherwise, and a later record for the
        // same pair replaces an earlier one.
        UserInfo.crossingInfo.Clear ();
        if (UserInfo.userCrossing != null) {
            foreach (var pair in UserInfo.userCrossing) {
                OneStageInfo stage = GameInfo.MapInfoList [pair.Value.MapInfoID];
                int bigMapID = stage.MapID;
                int stageID = stage.StageID;
                if (!UserInfo.crossingInfo.ContainsKey (bigMapID)) {
                    UserInfo.crossingInfo.Add (bigMapID, new Dictionary<int, OneStageCrossingInfo> ());
                }
                UserInfo.crossingInfo [bigMapID] [stageID] = pair.Value;
            }
        }

        if (UserInfo.SysNotice != null) 
        {
            if(UserInfo.SysNotice.Count != 0) 
            {
                UserInfo.GetSysNoticeList ();
            }
        }

        UserInfo.MarkVauleChanged();
    }
    
    /// <summary>
    /// Every equipment key goes into OwnEquip, and also into AttackEquip for Type 1 or DefenseEquip
    /// for Type 2; other types are only owned.
    /// </summary>
    private static void updateUserEquipments()
    {
        if (UserInfo.cardEquips == null)
            return;
        foreach(KeyValuePair<int, OneEquipInfo> pair in UserInfo.cardEquips)
        {
            UserInfo.OwnEquip.Add(pair.Key);
            if(pair.Value.Type == 1)
            {
                UserInfo.AttackEquip.Add(pair.Key);
            }else if(pair.Value.Type == 2)
            {
                UserInfo.DefenseEquip.Add(pair.Key);
            }
        }
    }
    
    /// <summary>
    /// Sorts UserInfo.cards by UseStatus: 0 goes to notUsingCards, zhuJiang goes to mainCards, and
    /// any other status of 1 or more writes the card into viceCards at index UseStatus-2. Example:
    /// with UsingCardMax 5, viceCards holds 4 NoCardID placeholders, status 3 fills slot 1, and
    /// only statuses 2 to 5 fit.
    /// </summary>
    private static void updateUserCards()
    {
        if (UserInfo.cards == null)
            return;
        
        for (int i = 0; i < GameInfo.UsingCardMax-1; ++i)
        {
            UserInfo.viceCards.Add(OneCardInfo.NoCardID);
        }
        
        //处理玩家所有拥有的卡牌, 包括主将
        foreach (KeyValuePair<int, OneCardInfo> pair in UserInfo.cards)
        {
            //UseStatus为-1 表示该卡牌不属于该玩家
            if ((int)pair.Value.UseStatus >= 0)
            {
                //UseStatus为>=1 表示该卡牌是被使用的卡牌, 但不一定是主将
                if ((int)pair.Value.UseStatus >= 1)
                {
                    //UseStatus = 1 这张牌是主将,  /= 1 这张牌是副将
                    //记录该卡是主将还是副将
                    if (pair.Value.UseStatus == OneCardInfo.CardUseStatues.zhuJiang){
                        UserInfo.mainCards.Add(pair.Key);
                    }else{
                        // Stores the card's ID field, while the other lists store the dictionary
                        // key.
                        UserInfo.viceCards[(int)pair.Value.UseStatus-1-1] = pair.Value.ID;
                    }
                }
                else
                {// 该卡是未使用的卡牌
                    UserInfo.notUsingCards.Add(pair.Key);
                }
                
                //记录拥有的卡牌
                UserInfo.ownCards.Add(pair.Key);
            }
        }
    }
}
