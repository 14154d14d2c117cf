/*
 * Holds the game's static configuration as a single protobuf-net message. Most members are
 * int-keyed dictionaries of record types such as cards, equipment, bosses, talents, tasks and
 * rewards. The remaining members are scalar tuning values for recovery, draws, composition and
 * feature unlocks. protobuf-net matches members by tag number, so their order in the file has no
 * effect. UsingCardMax is the only member that computes anything; it derives the lineup size from
 * CardUnlock.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

[ProtoContract]
public class GameInfo {
	/// <summary>
	/// Dictionaries without an initializer stay null when the incoming data has no entries for
	/// them, so reading them needs a null check.
	/// </summary>
	[ProtoMember (1)]
	public Dictionary<int, UserLevelExpMax_t> UserLevelExpMax;//用户等级信息模块

	[ProtoMember (2)]
	public Dictionary<int, OneStageInfo> MapInfoList;//关卡信息模块

	[ProtoMember (3)]
	public Dictionary<int,OneTreasureScrap> TreasureScrap;//宝图信息模块（碎片合成模块）
	
	[ProtoMember (4)]
	public Dictionary<int, OneBoss> ZhaoHuanBoss;//Boss配置信息模块

	[ProtoMember (5)]
	public Dictionary<int, OneSkillInfo> CardSkill;//技能培养模块

	[ProtoMember (6)]
	public Dictionary<int, CardOrgAttr> CardAllInfo;//武将信息

	[ProtoMember (7)]
	public Dictionary<int,EquipOrgAttr> CardEquip;//装备,成长,合成,进化,升级属性模块,强化附加属性模块

	[ProtoMember (8)]
	public Dictionary<int,BigCrossing> BigCrossing;//通关奖励信息模块

	[ProtoMember (9)]
	public Dictionary<int,OneAreaInfo> AreaInfo;//城池信息模块

	[ProtoMember (10)]
	public Dictionary<int,OneAreaCityInfo> AreaCityInfo;//助手库模块（市场模块）

	[ProtoMember (11)]
	public Dictionary<int,OneItemInfo> Item;//Item信息模块

	[ProtoMember (12)]
	public Dictionary<int,CardArmInfo> CardArm;//武将装备信息模块

	[ProtoMember (13)]
	public Dictionary<int,PhotoInfo_m> Iiiustrations;//头像属性

	[ProtoMember (14)]
	public Dictionary<int,activity> Activity;

	[ProtoMember (15)]
	public Dictionary<int,bagReward> BagReward;

	[ProtoMember (16)]
	public Dictionary<int,int> LearnSkill;//学习技能所需要的金额

	[ProtoMember (17)]
	public Dictionary<int,TalentType> Talent;//人物基础属性

	[ProtoMember (18)]
	public Dictionary<int,TalentInfo_M> TalentDetail;//人物基础属性详解

	[ProtoMember (19)]
	public Dictionary<int,BattleAward> ArenaPrizePool;//（显影战报）竞技场奖励奖池

	[ProtoMember (20)]
	public Dictionary<int,FightCityReward> Official;//战斗地图的战斗官衔奖池

	[ProtoMember(21)]
	public Dictionary<int, int> SkillUpgrade_item;

	[ProtoMember(22)]
	public Dictionary<int, SkillUpgradedataInfo> SkillUpgrade_data;

	[ProtoMember(23)]
	public Dictionary<int, ToastBuffItem> ToastBuff; 

	[ProtoMember (25)]
	public int EnergyReply;//军令恢复

	[ProtoMember (26)]
	public int BpReply;// 体力恢复时间  再现开放

	[ProtoMember (27)]
	public int AttackNumReply;//助战挑战次数恢复

	[ProtoMember (28)]
	public Dictionary<int, cTask> DailyTask;//每日任务

	[ProtoMember (29)]
	public int TaskDailyYuanbao;

	[ProtoMember (30), Obsolete("没用到")]
	public int AwardLiQuan;//立拳白送钻数额

	[ProtoMember (31)]
	public int TalentLindao;

	[ProtoMember (32)]
	public int TalentFangHu;

	/// <summary>
	/// The Obsolete mark only flags uses in code. The field still carries tag 33, so incoming data
	/// still fills it.
	/// </summary>
	[ProtoMember (33), Obsolete("活动6的系数(合成强化金钱减半的系数)，见XunlianDazheInfo")]
	public double Activity6;

	/// <summary>
	/// Without a ProtoMember attribute, protobuf-net skips this field, so after deserialization it
	/// keeps its default of 0.
	/// </summary>
	[Obsolete("活动7的系数(合成强化金钱减半的系数)，见XunlianDazheInfo")]
	public double Activity7;

	[ProtoMember (35)]
	public Dictionary<int, int> ActivityOpen;//开放活动

	[ProtoMember (36)]
	public int OpenFighting;//开放官衔

	/// <summary>
	/// StrengthenN and StrengthenGold are floats, unlike the integer tuning values around them.
	/// </summary>
	[ProtoMember (37), Obsolete("没用到")]
	public float StrengthenN;//强化几房随机1~几 

	[ProtoMember (38)]
	public float StrengthenGold;//强化金钱调用 

	[ProtoMember (39)]
	public int CombinationGold;//合成金钱调用

	[ProtoMember (40)]
	public int PumpingIntimacy;//抽灵气好感度
	
	[ProtoMember (41)]
	public int PumpingYuanBao_50;//50 VIPLEVEL

	[ProtoMember (42)]
	public int PumpingWuHun_50;//50 VIPLEVEL

	[ProtoMember (43)]
	public int PumpingYuanBao_300;// 300 VIPLEVEL

	[ProtoMember (44)]
	public int PumpingWuHun_300;// 300 VIPLEVEL

	[ProtoMember (45)]
	public int PumpingTen;// 抽十次折扣 口 字

	[ProtoMember (46)]
	public int PumpingShowFirstID;// 展示

	[ProtoMember (47)]
	public int PumpingShowLastID;// 展示

	[ProtoMember (48)]
	public int ArenaLevel;// 战场折扣折扣等级限制

	[ProtoMember (49)]
	public int ArenaYuanBao;// 战场折扣钻

	[ProtoMember (50)]
	public int ComNMax;// 合成汲取最高概率

	[ProtoMember (51)]
	public int ComSys;// 合成汲取比例

	[ProtoMember (52)]
	public int ComLowSys;// 合成汲取比例

	[ProtoMember (53)]
	public int ComHighSys;// 合成汲取比例

	[ProtoMember (54)]
	public int AddSkillUpProTalentID; 

	[ProtoMember (55)]
	public int ReduceJunLingTimeTalentID;

	[ProtoMember (56)]
	public int ReduceTiLiTimeTalentID;

	[ProtoMember (57)]
	public int chanllengFriendInvite;//挑战主动好友超出时限后回复好友有几次免费时间

	[ProtoMember (58)]
	public int chanllengeAttactNumUsed;//第一次迫工挑战次数消耗

	[ProtoMember (59)]
	public int TalentCaolian;

	[ProtoMember(60)]
	public int CoolingCost;// 冷却消耗

	[ProtoMember (61)]
	public int ComposeAttrAdd;//合成后属性提升

	[ProtoMember(62)]
	public int PumpingMaxNum; // 挑战中合成最高提升N级

	/// <summary>
	/// This is a single nested message rather than a dictionary, and it is null when the data does
	/// not include it.
	/// </summary>
	[ProtoMember(63)]
	public OneBossSeason BossSeasonData;  //赛季信息

	/// <summary>
	/// Maps an outer int key to an inner int-keyed table of BossSeasionReward entries.
	/// BossIntergralReward uses the same two-level shape.
	/// </summary>
	[ProtoMember(64)]
	public Dictionary<int,Dictionary<int,BossSeasionReward>> BossRankReward;  //组队模式下赛季奖励

	[ProtoMember(65)]
	public Dictionary<int, Dictionary<int, BossSeasionReward>> BossIntergralReward;//组队模式下赛季积分奖励
	
	/// <summary>
	/// A lone BossSeasionReward rather than a table, so only one entry can be carried.
	/// </summary>
	[ProtoMember(66)]
	public BossSeasionReward BossAssignRankReward;//组队模式下赛季排名区间


	[Obsolete("没有用到")]
	[ProtoMember(67)]
	public Dictionary<int, int> qq;    //v589 已弃用

	/// <summary>
	/// UsingCardMax counts the entries here. The number of keys, not the values stored, sets the
	/// lineup size.
	/// </summary>
	[ProtoMember(68)]
	public Dictionary<int,int> CardUnlock;  //key 代表必须要达成的Vip等级  Value代表解锁的数量

	[ProtoMember(69)]
	public Dictionary<int, LineupEffectInfo> LineupEffect;

	[ProtoMember(70)]
	public Dictionary<int, Dictionary<int,int>> LineupEffectCard;

	[ProtoMember(71)]
	public int CardSkillMaxLevel;   //武将升级最高等级

	[ProtoMember(72)]
	public int Notice;//已读新公告

	[ProtoMember(73)]
	public int OpenXunLianLevel;   //开启训练Boss功能的玩家等级
	
	/// <summary>
	/// Tag 99 sits apart from the numbered ranges around it. Any new member needs a tag not already
	/// used in this class.
	/// </summary>
	[ProtoMember (99)]
	public string Version; //游戏版本号

	/// <summary>
	/// Nests three int-keyed levels down to OneStageInfo. The initializer means this dictionary,
	/// like the other initialized ones, is never null on a newly constructed instance.
	/// </summary>
	[ProtoMember(100)]
	public Dictionary<int, Dictionary<int, Dictionary<int, OneStageInfo>>> AllMapInfo = new Dictionary<int, Dictionary<int, Dictionary<int, OneStageInfo>>>();//关卡模块

	[ProtoMember (101)]
	public Dictionary<int,string> CardID2ImageName = new Dictionary<int,string>();//主键为CardID，Value为卡牌图片文件名。

	[ProtoMember (102)]
	public Dictionary<int,int> LiuHunDanShuLiang = new Dictionary<int,int>();//白色（大）和白色（小）的数量。分别对应这两个ID

	/// <summary>
	/// Tag 106 is declared ahead of 104 and 105. protobuf-net reads by tag, so the declaration
	/// order does not matter, but changing a tag would misread data that was already written.
	/// </summary>
	[ProtoMember (106)]
	public Dictionary<int, StreakBuffItem> StreakBuff;

	[ProtoMember (104)]
	public Dictionary<int,string> DownloadUrls = new Dictionary<int,string>();

	[ProtoMember (105)]
	public Dictionary<int, int> JinengShengjiGailv = new Dictionary<int,int>();

	[ProtoMember (107)]
	public Dictionary<int, VipInfo> VipInfoList = new Dictionary<int, VipInfo>();

	[ProtoMember (108)]
	public Dictionary<int, BossDayReward> BossDayRankReward;
	
    [ProtoMember (200)]
    public Dictionary<int, NoviceInfo> TaskNovice;//新手战斗不自动

    [ProtoMember(201)]
    public JingYingData Fuben;

	[ProtoMember(202)]
	public int PerfectCrossRecovery;//战役恢复次数增加几次

	[ProtoMember(203)]
	public int TaskMaxNum;//每日任务领取次数

	[ProtoMember(204)]
	public Dictionary<int, NoviceGift> NovicePacks;//新手礼包

	[ProtoMember(205)]
	public Dictionary<int, string> NoticeTips;

	[ProtoMember(206)]
	public int BossGroupLevel;

	#region 体力  JunLing
	/// <summary>
	/// FightNumReply uses tag 307 even though it is declared before tags 300 to 304.
	/// </summary>
	[ProtoMember (307)]
	public int FightNumReply;
	#endregion

	/// <summary>
	/// This nested message is null when absent, so discount checks must handle a missing
	/// XunlianDazheInfo.
	/// </summary>
	[ProtoMember(300)]
	public XunlianDazheInfo XunlianDazheInfo; //训练折扣信息

	/// <summary>
	/// This is the only table keyed by string instead of int.
	/// </summary>
	[ProtoMember(301)]
	public Dictionary<string, string> ZhaomuDesc = new Dictionary<string, string>();//摇摇乐Desc

	[ProtoMember(303)]
	public int TaofaHuifuMax;

	[ProtoMember(304)]
	public int TiaozhanHuifuMax;

	[ProtoMember (302)]
	public Dictionary<int, TipInfo> TipInfoList = new Dictionary<int, TipInfo>();

	[ProtoMember (400)]
	public int OpenChibizhizhan;

	/// <summary>
	/// Returns the number of CardUnlock entries, or 1 when the dictionary is null. Three entries
	/// give 3, but an empty dictionary gives 0, not 1.
	/// </summary>
	public int UsingCardMax{
		get { return (CardUnlock != null) ? CardUnlock.Count : 1 ; }
	}//上阵卡牌数量限制

}
