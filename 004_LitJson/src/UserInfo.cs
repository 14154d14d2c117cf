/*
 * Holds one player's state as delivered by the server and exposes derived values computed on the
 * client. Many properties do not keep their own data: they forward to static storage in
 * GameDataMng, and capacity properties add a VIP bonus looked up through getVipInfo. Regenerating
 * resources (Energy, AttackNum, FightNum) are derived from a stored base count plus the UTC time
 * elapsed since a stored timestamp, capped at their maximum. Map-unlock queries walk
 * GameDataMng.GameInfo map tables against userCrossing. UserSetting is a per-user, per-part
 * key/value store persisted as encrypted XML, cached statically, and dropped when the user ID or
 * part number changes.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Text;


public class UserInfo
{    
    public string SessionId;//游戏session id
    public int ID;//角色ID
    public string NickName;//角色名（昵称）
    public int Level;//等级
    public int Exp;//阅历
    public int Intimacy;//亲密度
    public int Prestige;//声望
    public Dictionary<int, int> LineupTriggered; //阵法是否可用; int 阵法ID  0：可用（阵法的待机状态） 1：已用
    public Dictionary<int, int> userCardShred;//角色武将碎片

    public string InviteCode;//邀请码，随机生成，游戏内唯一
    public int BindNum;     //绑定次数，3次后可继续抽卡
    public int IsBinding;     //是否绑定（领取奖励），0：未领取，1：已领取
    public int ActivityLoginNum;//可领取聚贤礼状态; 天数
    public int FriendNum; //好友人数
    public int BossGroup; //所属Boss讨伐排行榜小组
    public int ChatFree; //世界喊话免费剩余次数
    public int ShareNum; //是否首测分享次数（暂不使用）
    public int IsShare; //是否首测分享（暂不使用）

    public OneStageInfo UserBossMap; //Boss地图相关信息，等级足够或无主关卡时更新

	/// <summary>
	/// Reads and writes GameDataMng.ServerTimer directly, so every UserInfo instance sees the same
	/// value.
	/// </summary>
	public int CurrentTime{ get{ return GameDataMng.ServerTimer.TotalSeconds; } set{ GameDataMng.ServerTimer.TotalSeconds = value; } }
    private int currentTime;

    public CurrentFuBen CurrentFuBenData; //(暂不用)天涯路上等副本战斗临时数据
    public UserFuBen UserFuBenData;//天涯路上 界面信息
    public RewardFubenData RewardFubenData;//封妖塔界面信息

    public int BossDayAward;//Boss跳战日常奖励"falg"：0 还未领取， 1 已领取
    public int BossSeasonAward;//Boss赛季奖励"flag"：0 还未领取， 1 已领取
    public int Vip;
    public int FirstRecharge; //是否首冲
    public int FirstPump1; //首次抽卡标志位，0：不可抽卡，1：可抽1次
    public int FirstPump2; //首次抽卡标志位，0：不可抽卡，1：可抽1次
    public int FirstPump3; //首次抽卡标志位，0：不可抽卡，1：可抽1次
    public int NoviceRound; ///新手祈天使剩余次数
    public int MaxCardNum
    {
        get
        {
            // The getter adds the VIP bonus to the stored base, but the setter stores only the
            // base. With a VIP WujiangMaxAddend of 20, setting 100 then reading gives 120.
            int num = GameDataMng.MaxCardNum + getVipInfo().WujiangMaxAddend;
            return num;
        }
        set { GameDataMng.MaxCardNum = value; }
    }

    private int _MsgSystem;
    //上次取得时间不变更
    public int MsgSystem
    {
        get
        {
            return _MsgSystem;
        }
        set
        {
            _MsgSystem = value;
            // Only positive values reach GameDataMng.MsgSysTemNew; zero or negative values change
            // the local field only, so the last positive value stays there.
            if (value > 0)
            {
                GameDataMng.MsgSysTemNew = value;
            }
        }
    }

    private int _MsgPlayer;
    //上次取得时间不变更
    public int MsgPlayer
    {
        get
        {
            return _MsgPlayer;
        }
        set
        {
            _MsgPlayer = value;
            // Same rule as MsgSystem: only a positive value is copied into
            // GameDataMng.MsgPlayerNew.
            if (value > 0)
            {
                GameDataMng.MsgPlayerNew = value;
            }
        }
    }

    private int _MsgGift;
    //上次取得时间不变更
    public int MsgGift
    {
        get
        {
            return _MsgGift;
        }
        set
        {
            _MsgGift = value;
            // Only a positive value is copied into GameDataMng.MsgGiftNew1.
            if (value > 0)
            {
                GameDataMng.MsgGiftNew1 = value;
            }
        }
    }

    private int _MsgBattle;
    //上次取得时间不变更
    public int MsgBattle
    {
        get
        {
            return _MsgBattle;
        }
        set
        {
            _MsgBattle = value;
            // Only a positive value is copied into GameDataMng.MsgBattleNew.
            if (value > 0)
            {
                GameDataMng.MsgBattleNew = value;
            }
        }
    }

    //本地存储，独立函数模块
    public MainPageMsg_MsgBattle MsgBattles
    {
        get
        {
            // Created on first access and kept in GameDataMng, so later reads from any UserInfo
            // return the same store.
            if (GameDataMng.MsgBattles == null)
            {
                GameDataMng.MsgBattles = new MainPageMsg_MsgBattle(10, "MsgBattles.txt");
            }
            return GameDataMng.MsgBattles;
        }
    }

    public MainPageMsg_MsgSystem MsgSystems
    {
        get
        {
            if (GameDataMng.MsgSystems == null)
            {
                // Lazily created once and shared through GameDataMng, like MsgBattles.
                GameDataMng.MsgSystems = new MainPageMsg_MsgSystem(20, "MsgSystems.txt");
            }
            return GameDataMng.MsgSystems;
        }
    }

    public MainPageMsg_MsgPlayer MsgPlayers
    {
        get
        {
            if (GameDataMng.MsgPlayers == null)
            {
                // Lazily created once and shared through GameDataMng, like MsgBattles.
                GameDataMng.MsgPlayers = new MainPageMsg_MsgPlayer(50, "MsgPlayers.txt");
            }
            return GameDataMng.MsgPlayers;
        }
    }

    public MainPageMsg_MsgGift MsgGifts
    {
        get
        {
            if (GameDataMng.MsgGifts == null)
            {
                // Unlike the other message stores, this one is constructed with a null file name.
                GameDataMng.MsgGifts = new MainPageMsg_MsgGift(50, null);
            }
            return GameDataMng.MsgGifts;
        }
    }

    public StreakUpdateTime StreakAdd;//连击获得的物品个数，以及更新时间
    public int Pstreak;    //连击数
    public int MsgInvite;    //添加好友数量
    public int ToastAdd;
    public Dictionary<int, int> treasureComposed;
    public Dictionary<int, int> areaReward;

    public int BP;
    public int BPNextUpdateTimer;

    public int BPMax
    {
        get
        {
            // The stored base plus the VIP TiaozhanMaxAddend; the setter writes only the base.
            int BPMax_ = GameDataMng.BPMax + getVipInfo().TiaozhanMaxAddend;
            return BPMax_;
            
        }
        set { GameDataMng.BPMax = value; }
    }

    [Obsolete("不再使用")]
    public int EnergyLastUpdateTime;
    [Obsolete("不使用")]
    public int AttackNumLastUpdateTime;

    public int Energy //客户端是本地计算
    {
        get 
        {
            // Elapsed seconds since the last stored update. A negative span (clock set back) is
            // clamped to zero so the count never drops below the stored base.
            double tDif = (DateTime.UtcNow - GameDataMng.EnergyLastUpdateTimer).TotalSeconds;
            if (tDif < 0)
                tDif = 0;
            // Fractional points regained. For example, 750 s elapsed at 300 s per point gives 2.5;
            // with a base of 5 that is 7.5, truncated to 7 and then capped at EnergyMax.
            double energyDif = tDif / GameInfoHelp.getOneEnergyReplyTime();
            double energyTmp = GameDataMng.Energy + energyDif;
            return Math.Min((int)energyTmp, EnergyMax);
        }
        // Stores only the base count. Unless EnergyNextUpdateTimer is also set, time already
        // elapsed since the old timestamp is added on top of the new base.
        set { GameDataMng.Energy = value; }
    }

            
    public int EnergyMax
    {
        get { 
            // The stored base plus the VIP TiliMaxAddend; the setter writes only the base.
            int EnergyMax_ = GameDataMng.EnergyMax + getVipInfo().TiliMaxAddend; 
            return EnergyMax_;
        }
        set { GameDataMng.EnergyMax = value; }
    }
    public int EnergyNextUpdateTimer
    {
        get
        {
            if (Energy < EnergyMax)
            {
                int recoverTime = (int)GameInfoHelp.getOneEnergyReplyTime();
                // Seconds left until the next point: the cast applies to TotalSeconds before the
                // modulo. With 300 s per point and 750 s elapsed, 750 % 300 = 150, so 150 is
                // returned.
                return recoverTime - (int)(DateTime.UtcNow - GameDataMng.EnergyLastUpdateTimer).TotalSeconds % recoverTime;
            }
            else
            {
                return -1;//就是没有energyMax
            }
        }
        // Back-dates the timestamp so that the getter returns the given value right away. For
        // value 120 and 300 s per point, the timestamp is set 180 s in the past, and the getter
        // then returns 300 - 180 = 120.
        set { GameDataMng.EnergyLastUpdateTimer = DateTime.UtcNow.AddSeconds(value - GameInfoHelp.getOneEnergyReplyTime()); }
    }

    public int AttackNum //客户端是本地计算
    {
        get
        {
            // Same scheme as Energy, using AttackNumLastUpdateTimer and the attack replenish
            // interval; the elapsed span is not clamped at zero here.
            double attackNumDif =(DateTime.UtcNow - GameDataMng.AttackNumLastUpdateTimer).TotalSeconds / GameInfoHelp.getOneAttackNumReplyTime();
            double attackNumTmp = GameDataMng.AttackNum + attackNumDif;
            // Truncated to whole points and capped at AttackNumMax, which includes the VIP
            // JunlingMaxAddend.
            return Math.Min((int)attackNumTmp, AttackNumMax);
        }
        set { GameDataMng.AttackNum = value; }
    }

    public int AttackNumMax
    {
        get { int num = GameDataMng.AttackNumMax + getVipInfo().JunlingMaxAddend;
        return num;}
        set { GameDataMng.AttackNumMax = value; }
    }
    public int AttackNumNextUpdateTimer
    {
        get
        {
            if (AttackNum < AttackNumMax)
            {
                int recoverTime = (int)GameInfoHelp.getOneAttackNumReplyTime();
				var temp = ((DateTime.UtcNow - GameDataMng.AttackNumLastUpdateTimer).TotalSeconds );
                // Remaining seconds until the next point, computed as in EnergyNextUpdateTimer; -1
                // is returned once the count is at its maximum.
                return recoverTime - (int)temp % recoverTime;
            }
            else
            {
                return -1;//就是没有AttackNumMax
            }
        }
        // Back-dates AttackNumLastUpdateTimer so that the getter immediately yields the given
        // value, as in EnergyNextUpdateTimer.
        set { GameDataMng.AttackNumLastUpdateTimer = DateTime.UtcNow.AddSeconds(value - GameInfoHelp.getOneAttackNumReplyTime()); }
    }

	[Obsolete("不再使用")]
	public int Soul;
	public int WuHun;//武魂
	public int Exploit;


    public int UpdateCnt
    {
        get
        {
            return _updateCnt;
        }
    }
    /// <summary>
    /// Bumps a change counter that readers compare through CheckValueChanged. When it reaches
    /// Int32.MaxValue it wraps to Int32.MinValue, so the increment never overflows.
    /// </summary>
    public void MarkVauleChanged()
    {
        _updateCnt++;
        if (_updateCnt == Int32.MaxValue)
            _updateCnt = Int32.MinValue;
    }
    /// <summary>
    /// The caller keeps its own snapshot of the counter. The method returns true and refreshes the
    /// snapshot once per change, so repeated calls with no MarkVauleChanged in between return
    /// false. A snapshot starting at 0 sees false until the first mark.
    /// </summary>
    public bool CheckValueChanged(ref int oval)
    {
        if (oval != _updateCnt)
        {
            oval = _updateCnt;
            return true;
        }
        else
            return false;
    }

    public float BattleTimer // 战斗等待时间，走local time
    {
        get
        {
            // The timer value lives in GameDataMng.BattleTimer, shared by every instance.
            return GameDataMng.BattleTimer.Seconds;
        }
        set
        {
            GameDataMng.BattleTimer.Seconds=value;
        }
    }

    public float LastReflashTimer // 战报刷新计时器，走local time
    {
        get
        {
            return GameDataMng.LastReflashTimer.Seconds;
        }
        set
        {
            GameDataMng.LastReflashTimer.Seconds=value;
        }
    }

    public float ArenaRewardTimer // 竞技场奖励等待时间，走local time
    {
        get
        {
            return GameDataMng.ArenaRewardTimer.Seconds;
        }
        set
        {
            GameDataMng.ArenaRewardTimer.Seconds=value;
        }
    }
    
    public Dictionary<int, int> Talents;
    public int Point;
    public int Gold;
    public int YuanBao;
    public int PumpingNum;

    public int RegisterTime; //"注册时间"
    public int LastLoginTime; //"最后登录时间" 
    public int LastActionTime; //"最后活跃时间"
    public int taskNum;

    public List<int> notUsingCards = new List<int>();
    public List<int> mainCards = new List<int>();
    public List<int> viceCards = new List<int>();
    public List<int> ownCards = new List<int>();

    [Obsolete("不再使用")]
    public int SoulTotal
    {
        get
        {
            return Soul + TSoul;
        }
    }

    public int WeiWang
    {
        get
        {
            // Adds up Soul over the main cards and the vice cards. Every ID in mainCards must be a
            // key of cards or the indexer throws; vice slots holding OneCardInfo.NoCardID are
            // skipped.
            int point = 0;
            int cur = 0;
            foreach (int i in mainCards)
            {
                cur = i;
                point += cards[cur].Soul;
            }
            foreach (int k in viceCards)
            {
                cur = k;
                if (OneCardInfo.NoCardID != cur) point += cards[cur].Soul;
            }

            return point;
        }
    }
    [Obsolete("不再使用")]
    public int TSoul;
    public Dictionary<int, OneEquipInfo> cardEquips;
    public Dictionary<int, OneCardInfo> cards;
    public Dictionary<int, OneStageCrossingInfo> userCrossing;

    public List<int> AttackEquip = new List<int>();
    public List<int> DefenseEquip= new List<int>();
    public List<int> OwnEquip= new List<int>();

    public List<int> Talent_JunShi = new List<int>();
    public List<int> Talent_NeiZheng = new List<int>();
    public List<int> Talent_KeJi = new List<int>();
    public List<int> Talent_AddAttack = new List<int>();
    public List<int> Talent_AddDefense = new List<int>();
    public List<int> Talent_AddLife = new List<int>();
    public List<int> Talent_AddAll = new List<int>();
    public List<int> Talent_Own = new List<int>();

    public ToastUpdateTime Toast;
    public Dictionary<int, int> treasures;
    public Dictionary<int, treasureScrapInfo> treasureScrap;
    public Dictionary<int, int> userItem;
    public Dictionary<int, smallCityInfo> citys;

    public int ArenaRank;  //"竞技场等级"    

    public int AddBPNum;
    public Dictionary<int, FriendInfo> friendsList;
    public Dictionary<int, FriendsInviteInfo> friendsWaitingList;
    public Dictionary<int, FriendDynamicInfo> dynamic;
    public Dictionary<int, int> userHasBeenCards;
    public Dictionary<int, int> Guide;

    public Dictionary<int, int> illCompleted;

    public Dictionary<int, int> Formation;
    public int LoginTimes; //连续签到卡片使用 ，对1取余获得当前可签到的位置
    public LoginAwardType LoginAward;
    public int LoginAllTimes;

    public int TaskDailyAward;
    public int ToastNum;
    public int hasToast;
    public int NoviceCurrentPacks;
    public int Recharge; //是否累计充值
    public int AFwin;
    public int ALoginAllTimes;
    public int ActiveNW; //新武将活动状态
    public int ActiveLW; //联盟武将活动状态
    public Dictionary<int, GongGaoMsg> SysNotice;
    public BossInfo bossData;
    public int TaskAchieve;
    public int ApiID;
    public string Email;
    public int Verification;
    public int TaofaHuifu;
    public int TiaozhanHuifu;
    public int PIntimacyNum;
    public int PYuanBao50Num;
    public int PYuanBao200Num;
    public int DailyRank;
    public int BossRank;
    public int BossIntergral;
    public int AccRecharge; //累计充值

    public float CardPumpTimer
    {
        get
        {
            return GameDataMng.CardPumpTimer.Seconds;
        }
        set
        {
            GameDataMng.CardPumpTimer.Seconds = value;
        }
    }

    public float NoviceLessTimes
    {
        get
        {
            // Forwards to GameDataMng.noviceTime, like the other timer properties.
            return GameDataMng.noviceTime.Seconds;
        }
        set
        {
            GameDataMng.noviceTime.Seconds = value;
        }
    }

    public float TodayCountdownTimer
    {
        get
        {
            return GameDataMng.TodayCountdownTimer.Seconds;
        }
        set
        {
            GameDataMng.TodayCountdownTimer.Seconds = value;
        }
    }

    public float PIntimacyCTime
    {
        get { return GameDataMng.PIntimacyCTime.Seconds; }
        set { GameDataMng.PIntimacyCTime.Seconds = value; }
    }
    public float PYuanBao50CTime
    {
        get { return GameDataMng.PYuanBao50CTime.Seconds; }
        set { GameDataMng.PYuanBao50CTime.Seconds = value; }
    }
    public float PYuanBao200CTime
    {
        get { return GameDataMng.PYuanBao200CTime.Seconds; }
        set { GameDataMng.PYuanBao200CTime.Seconds = value; }
    }





    public int CurUsingCardCnt
    {
        get
        {
            // Walks CardUnlock in enumeration order and keeps the key of the last entry whose
            // required level is at most Level + 1, stopping at the first entry above it. With
            // CardUnlock {1:1, 2:5, 3:10} and Level 5, the level checked is 6, so the result is 2.
            int curLevel = Level + 1;
            int num = 1;
            foreach (KeyValuePair<int, int> i in GameDataMng.GameInfo.CardUnlock)
            {
                if (curLevel < i.Value)
                {
                    break;
                }
                num = i.Key;
            }
            VipInfo vipInfo = getVipInfo();
            // The VIP WujiangLanweiAddend acts as a floor. In the example above, an addend of 3
            // raises the result from 2 to 3.
            if (num < vipInfo.WujiangLanweiAddend) num = vipInfo.WujiangLanweiAddend;
            return num;
        }
    }

    public int FightNum //客户端是本地计算
    {
        get
        {
            // Same regeneration scheme as Energy. GameDataMng.FightNumNextUpdateTimer is the
            // reference timestamp here, playing the role EnergyLastUpdateTimer plays for Energy.
            double fightNumDif = (DateTime.UtcNow - GameDataMng.FightNumNextUpdateTimer).TotalSeconds / GameInfoHelp.getOneFightNumReplyTime();
            double fightNumTmp = GameDataMng.FightNum + fightNumDif;
            return Math.Min((int)fightNumTmp, FightNumMax);
        }
        set { GameDataMng.FightNum = value; }
    }

    public int FightNumMax
    {
        get
        {
            int num = GameDataMng.FightNumMax + getVipInfo().TaofaMaxAddend;
            return num;
        }
        set { GameDataMng.FightNumMax = value; }
    }

    public int FightNumNextUpdateTimer
    {
        get
        {
            if (FightNum < FightNumMax)
            {
                int recoverTime = (int)GameInfoHelp.getOneFightNumReplyTime();
                // Remaining seconds until the next point, measured from the same
                // FightNumNextUpdateTimer timestamp; -1 when full.
                return recoverTime - (int)(DateTime.UtcNow - GameDataMng.FightNumNextUpdateTimer).TotalSeconds % recoverTime;
            }
            else
            {
                return -1;
            }
        }
        // Back-dates the timestamp so that the getter immediately returns the given value.
        set { GameDataMng.FightNumNextUpdateTimer = DateTime.UtcNow.AddSeconds(value - GameInfoHelp.getOneFightNumReplyTime()); }
    }

    public List<GongGaoMsg> SysNoticeList = new List<GongGaoMsg>();
    public void GetSysNoticeList()
    {
        // Moves every entry out of SysNotice into a fresh list, leaving the dictionary empty. If
        // SysNotice is null, SysNoticeList is still replaced with an empty list.
        List<GongGaoMsg> tmpList = new List<GongGaoMsg>();
        if (SysNotice !=null)
        {
            // Keys are copied first because removing from a dictionary while enumerating its Keys
            // throws.
            List<int> keys = new List<int>(SysNotice.Keys);
            for (int i = 0; i < keys.Count; i++)
            {
                tmpList.Add(SysNotice[keys[i]]);
                SysNotice.Remove(keys[i]);
            }
        }
        
        SysNoticeList = tmpList;
    }
    //服务器提问战斗结束会移除
    public void RemoveOneMsg(int cnt)
    {
        // An index past the end is ignored rather than removed.
        if (cnt > SysNoticeList.Count - 1) return;
        SysNoticeList.Remove(SysNoticeList[cnt]);
    }

    void WriteSysToLocal(string fileName)
    {
        // Keeps at most the newest 10 notices of Type 1 and saves their texts as a JSON array
        // under fileName in the current UserSetting.
        if (SysNoticeList == null || SysNoticeList.Count == 0) return;
        int cur = 0;
        int limit = 10;
        List<string> sysList = new List<string>();
        // Walks from the end of the list, newest first, so index-based removal does not skip
        // entries. For 12 Type 1 notices, the first ten met are saved (newest first) and the two
        // oldest are removed. Other types are neither removed nor written.
        for (int i = SysNoticeList.Count - 1; i >= 0; i--)
        {
            if (SysNoticeList[i].Type == 1)
            {
                cur++;
                if (cur > limit)
                {
                    SysNoticeList.Remove(SysNoticeList[i]);
                    // Holding the count at the limit makes every later Type 1 notice hit the
                    // removal branch as well.
                    cur--;
                }
                else 
                { 
                    sysList.Add(SysNoticeList[i].Text);
                }
            }
        }
        UserSetting.getCurUserSetting().setAttr(fileName, LitJson.JsonMapper.ToJson(sysList.ToArray()));
    }

    public Dictionary<int, PendingOrder> PendingOrderList;

    int _updateCnt = 0;


    public Dictionary<int, Dictionary<int, OneStageCrossingInfo>> crossingInfo = new Dictionary<int, Dictionary<int, OneStageCrossingInfo>>();
    public Dictionary<int, OneStageCrossingInfo> getMapCrossingInfo(int MapID)
    {
        Dictionary<int, OneStageCrossingInfo> ret;
        // Returns null when no crossing data exists for the map.
        if (crossingInfo.TryGetValue(MapID, out ret))
            return ret;
        else
            return null;
    }

    public OneStageCrossingInfo getStageCrossingInfo(int MapID, int StageID)
    {
        Dictionary<int, OneStageCrossingInfo> p = getMapCrossingInfo(MapID);

        if (p != null)
        {
            OneStageCrossingInfo ret;
            if (p.TryGetValue(StageID, out ret))
                return ret;
        }
        return null;
    }

    public bool isStageCrossingEnable(int stageIndex)
    {
        // The stage must exist in MapInfoList. Stage 1 and below, stages already in userCrossing,
        // and stages whose previous stage has Complete of at least 100 are open.
        if (GameDataMng.GameInfo.MapInfoList.ContainsKey(stageIndex))
        {
            if (stageIndex <= 1 || userCrossing.ContainsKey(stageIndex) || 
                (userCrossing.ContainsKey(stageIndex-1) && userCrossing[stageIndex - 1].Complete >= 100))
            {
                // A boss stage that already has progress (Complete > 0) is reported as closed even
                // though it is unlocked. For example, a boss stage with Complete 50 returns false.
                if (GameDataMng.GameInfo.MapInfoList[stageIndex].IsBossStage!=0 &&
                    userCrossing.ContainsKey(stageIndex) && userCrossing[stageIndex].Complete>0)
                {
                    return false;
                }
                return true;
            }
        }
        return false;
    }
    private static T getFirstItem<T>(IEnumerable<T> x)
    {
        // Returns the first element the enumeration yields. On an empty sequence it logs an error
        // and returns default(T), and for a KeyValuePair that default has a null Value.
        IEnumerator<T> enumerator = x.GetEnumerator();
        if (enumerator.MoveNext())
        {
            return enumerator.Current;
		} else {
			MyDebug.LogError("x is empty! ");
			return default(T);
		}
    }
    //获取一个Region里的stage 是否开启
    public bool isMidMapCrossing(int BigMapID, int MidMapID)
    {
        // Only BigMapID is checked here; an absent MidMapID makes the indexer below throw
        // KeyNotFoundException.
        if (!GameDataMng.GameInfo.AllMapInfo.ContainsKey(BigMapID))
            return false;
        Dictionary<int, OneStageInfo> smallMapsInfo = GameDataMng.GameInfo.AllMapInfo[BigMapID][MidMapID];

        // The mid map counts as open when its first enumerated stage passes isStageCrossingEnable.
        OneStageInfo stage = getFirstItem(smallMapsInfo).Value;
        return isStageCrossingEnable(stage.ID);
    }

    public bool isBigMapCrossing(int bigMapID)
    {
        // Checked here because getFirstStage indexes AllMapInfo without a check.
        if (!GameDataMng.GameInfo.AllMapInfo.ContainsKey(bigMapID))
            return false;

        OneStageInfo stage = getFirstStage(bigMapID);
        return isStageCrossingEnable(stage.ID);
    }

    public OneStageInfo getFirstStage(int bigMapID)
    {
        // Takes the first mid map and then its first stage, both in dictionary enumeration order.
        Dictionary<int, Dictionary<int, OneStageInfo>> midMapsInfo = GameDataMng.GameInfo.AllMapInfo[bigMapID];
        Dictionary<int, OneStageInfo> smallMapsInfo = getFirstItem(midMapsInfo).Value;        
        OneStageInfo stage = getFirstItem(smallMapsInfo).Value;
        return stage;
    }

    public List<int> getOwnTreasure()
    {
        List<int> Alltreasure = new List<int>();
        foreach (KeyValuePair<int, treasureScrapInfo> k in treasureScrap)
        {
            if (k.Value.Amount > 0)
            {
                // Several scraps can belong to the same treasure, so each TID is added once.
                // Scraps with an Amount of zero or less are ignored.
                if (Alltreasure.Contains(GameDataMng.GameInfo.TreasureScrap[k.Key].TID)) continue;
                Alltreasure.Add(GameDataMng.GameInfo.TreasureScrap[k.Key].TID);
            }
        }
        return Alltreasure;
    }

    public VipInfo getVipInfo()
    {
        // Every max-value property calls this method, so Vip must be a key of VipInfoList, or the
        // indexer throws after the assertion.
        MyDebug.Assert(GameDataMng.GameInfo.VipInfoList.ContainsKey(Vip), "Assert error!");
        VipInfo vip = GameDataMng.GameInfo.VipInfoList[Vip];
        return vip;
    }

    public int IsBindFacebook;
    public int IsNeedRate;
    public int IsBindSNS;
    public string SNSName;


    public int EnableTiliBuman;
    public int EnableJunlingBuman;
}

public class PendingOrder
{
    public string ProductId;//商品编号
    public string OrderId;//订单编号
    public int StoreType;//wandoujia、uc、app_store、4399、lePas、oppo、tencent等等。
    public double Delay;//秒
    public PendingOrder() { }
}

public class MsgPlayer
{
    public int SenderID;
    public string Name;
    public int Vip;
    public string Content;
    public int Time;
   

    public MsgPlayer() { }
}

public class RewardFubenData
{
    public int FloorBest;           //玩家个人通过的最好层数
    public int ServerFloorBest; //服务器该玩家最好层数
    public string ServerFloorName;  //服务器该玩家用户名
    public Dictionary<int, int> FloorReward;
    /*reward status
    0    未完成
    1    已经完成，但是没有领取
    2    已领取*/

    public RewardFubenData() { }
}
/// <summary>
/// XmlSerializer needs the public fields and the public parameterless constructor to rebuild items
/// when loading.
/// </summary>
[Serializable]
public class SettingItem
{
    public string key;
    public string version;
    public string val;
    public SettingItem()
    {
    }
    public SettingItem(string key,string val,string version)
    {
        this.key = key;
        this.version = version;
        this.val = val;
    }
}
public class UserSetting
{
    private SettingItem[] allUserSettings = new SettingItem[0];
    private string lastSaveString = null;

    public void setAttr(string key, string val,string version="")
    {
        // An entry with the same key, version and value already exists, so nothing changes and no
        // save happens.
        SettingItem si=System.Array.Find(allUserSettings, x => x != null && x.key == key && x.version==version && x.val == val);
        if (si == null)
        {
            SettingItem newsa = new SettingItem(key,val,version);
            // Replacement matches on key alone, so a new version of a key overwrites the entry
            // stored under an older version.
            int index = System.Array.FindIndex(allUserSettings, x => x != null && x.key == key);
            if(index>=0)
            {
                allUserSettings[index] = newsa;
            }
            else
            {
                // Not found: the array is grown by one, copied, and the new item is appended at
                // the end.
                SettingItem[] newArray = new SettingItem[allUserSettings.Length + 1];
                System.Array.Copy(allUserSettings, newArray, allUserSettings.Length);
                newArray[allUserSettings.Length] = newsa;
                allUserSettings = newArray;
            }
            saveFile();
        }
    }
    public string getAttr(string key, string version="")
    {
        // Lookup needs both key and version to match; null is returned when none does.
        SettingItem si = System.Array.Find(allUserSettings, x => x != null && x.key == key && x.version == version);
        return si != null ? si.val : null;
    }
    public int GetInt(string key, int defVal, string version = "")
    {
        string ret = getAttr(key,version);
        if (ret != null)
        {
            // Convert.ToInt32 throws FormatException if the stored text is not a number.
            return Convert.ToInt32(ret);
        }
        return defVal;
    }
    public void SetInt(string key, int val, string version = "")
    {
        setAttr(key, val.ToString(),version);
    }
    public void saveFile()
    {
        XmlSerializer serializer = new XmlSerializer(typeof(SettingItem[]));
        StringBuilder ms = new StringBuilder();
        // The whole array is serialized on each save.
        serializer.Serialize(new StringWriter(ms), allUserSettings);

        string saveString = ms.ToString();
        // The file is encrypted and written only when the XML differs from the last saved or
        // loaded text, which avoids rewriting unchanged settings.
        if (saveString != lastSaveString)
        {
            
            GameSaveLoadMng.saveStringToFile(GameEncrypt.encrypt(saveString), getUserSettingPath());
            lastSaveString = saveString;
        }
    }

    static UserSetting curUserSetting = null;
    static string userID = string.Empty;
    static int partNo = 0;
    public static void setUserID(string id)
    {
        // Dropping the cache makes the next getCurUserSetting load from the path of the new user.
        if (userID != id)
            curUserSetting = null;
        userID = id;
    }
    public static void setPartNo(int PartNo)
    {
        // A new part number also changes the file path, so the cache is dropped.
        if (PartNo != partNo)
            curUserSetting = null;
        partNo = PartNo;
    }
    private static string getUserSettingPath()
    {
        // The path is UserSettingPath followed by userID, an underscore and partNo, e.g. user
        // "abc" with part 0 ends in "abc_0".
        string path = string.Format("{0}{1}_{2}",GameSaveLoadMng.UserSettingPath, userID, partNo);
        return path;
    }

    static UserSetting EmptySetting = new UserSetting();
    public static UserSetting getCurUserSetting()
    {
        if (curUserSetting != null)
            return curUserSetting;

        if (string.IsNullOrEmpty(userID))
        {

            // Without a user ID, a shared instance that is never cached is returned, so nothing is
            // loaded from disk.
            return EmptySetting;
        }

        // Cached before loading, so if reading, decrypting or parsing fails, the empty instance
        // stays cached and the error is only logged.
        curUserSetting = new UserSetting();

        try
        {
            string saveString = GameSaveLoadMng.loadStringFromFile(getUserSettingPath());
            saveString = GameEncrypt.decrypt(saveString);
            XmlSerializer serializer = new XmlSerializer(typeof(SettingItem[]));
            XmlReaderSettings readerSettings = new XmlReaderSettings();
            // DTDs are rejected and no external resources are resolved while parsing the decrypted
            // XML.
            readerSettings.DtdProcessing = DtdProcessing.Prohibit;
            readerSettings.XmlResolver = null;
            curUserSetting.allUserSettings = (SettingItem[])serializer.Deserialize(XmlReader.Create(new StringReader(saveString), readerSettings));

            // Remembering the loaded text lets saveFile skip the write until something actually
            // changes.
            curUserSetting.lastSaveString = saveString;
        }
        catch (Exception e)
        {
            MyDebug.LogError(e.ToString());
        }
        return curUserSetting;
    }
}

public class smallCityInfo
{
	public int PentAll;
	public int Ambush;
}
