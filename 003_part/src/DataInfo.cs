using System;
using System.Collections.Generic;
using ProtoBuf;


#region 道具

/// <summary>
/// 道具类型
/// </summary>
[ProtoContract]
public enum ItemType
{
    /// <summary>
    /// 药剂
    /// </summary>
    YAO_JI = 1,

    /// <summary>
    /// 招募令
    /// </summary>
    ZHAO_MU_LING = 2,
    /// <summary>
    /// 功能
    /// </summary>
    GONG_NENG = 3,

    /// <summary>
    /// 宝箱
    /// </summary>
    BAO_XIANG = 4,

    /// <summary>
    /// VIP礼包
    /// </summary>
    VIP_LI_BAO = 10,

    /// <summary>
    /// VIP福袋
    /// </summary>
    VIP_FU_DAI = 11,
    // the same values as the serializer (005_ProtoBuf) names them
    Type_card_exp = YAO_JI, Type_lieu_Junling = ZHAO_MU_LING, Type_lieu_tili = GONG_NENG, Type_lieu_taofa = BAO_XIANG, Type_exchange_yuanbao = VIP_LI_BAO, Type_exchange_meigui = VIP_FU_DAI,
    一级 = YAO_JI, 二级 = ZHAO_MU_LING, 三级 = GONG_NENG, 四级 = BAO_XIANG, 十级 = VIP_LI_BAO, 十一级 = VIP_FU_DAI,

    TianFu = 12,
    EquipMaterial = 13,
    EquipMaterialRare = 14,
    MoNeng_XiaoHaoDaoJu = 15,
    ZhanLue_XiaoHaoDaoJu = 16,
}


/// <summary>
/// 道具信息
/// </summary>
[ProtoContract]
public class OneItemInfo
{
    /// <summary>
    /// Type is serialized as the ItemType enum value, so the listed numbers, gaps included, must
    /// stay fixed.
    /// </summary>
    [ProtoMember(1)]
    public int ID;

    [ProtoMember(2)]
    public string Name;

    [ProtoMember(3)]
    public ItemType Type;

    [ProtoMember(4)]
    public string Descr;

    [ProtoMember(5)]
    public string Image;

    [ProtoMember(6)]
    public int Price;

    [ProtoMember(7)]
    public int Status;

    [ProtoMember(8)]
    public int GoldPrice;

    [ProtoMember(9)]
    public int Uses;

    [ProtoMember(10)]
    public int Params;

    [ProtoMember(11)]
    public int VipBuyLv;

    /// <summary>
    /// Refers to a reward bundle entry by id.
    /// </summary>
    [ProtoMember(12)]
    public int RewardID;

    /// <summary>
    /// 可以连续使用的道具ID
    /// </summary>
    [ProtoMember(13)]
    public int LianxuUse;
}

#endregion

#region 挑战小boss

/// <summary>
/// 影响角色属性的效果的Buff
/// </summary>
[ProtoContract]
public enum ToastBuffType
{
    /// <summary>
    /// (攻击8%)
    /// </summary>
    ATTACK = 0x1,

    /// <summary>
    /// 武将防御
    /// </summary>
    DEF = 0x2,

    /// <summary>
    /// 武将生命
    /// </summary>
    LIFE = 0x3,
}

/// <summary>
/// 影响玩家属性的Buff
/// </summary>
[ProtoContract]
public class ToastBuffItem
{
    [ProtoMember(1)]
    public int ID;

    [ProtoMember(2)]
    public string Name;

    /// <summary>
    /// 那些属性
    /// </summary>
    [ProtoMember(3)]
    public int Attr;

    /// <summary>
    /// 给那些人
    /// </summary>
    [ProtoMember(4)]
    public int Toast;

    /// <summary>
    /// 效果类型
    /// </summary>
    [ProtoMember(5)]
    public int Type;

    /// <summary>
    /// 比例值
    /// </summary>
    [ProtoMember(6)]
    public int Time;
}
#endregion

#region 日常挑战
/// <summary>
/// Day counts the day in sequence; Type picks the reward family listed above.
/// </summary>
[ProtoContract]
public class DailyReward
{
    /// <summary>
    /// 数字代表的第几天
    /// </summary>
    [ProtoMember(1)]
    public int Day;

    /// <summary>
    /// 类型 1 银币 2 功勋 3 炉石 4 银币+炉石 5 银币招募令 6 功勋招募令
    /// </summary>
    [ProtoMember(2)]
    public int Type;

    /// <summary>
    /// 前端根据奖励ID去取奖励资源
    /// </summary>
    [ProtoMember(3)]
    public int RewardID;
}

#endregion

#region 镖򨑦Info

/// <summary>
/// Not a proto contract, so its values are only used in code.
/// </summary>
[System.Obsolete("没有用到")]
public enum BingFaZhiDingIDType
{
    nv = 1,
    jian = 2,
    gong = 3,
    dao = 4,
    shu = 5,
    yue = 6,
}





/// <summary>
/// 武将上阵
/// </summary>
public enum CardArmType
{
    /// <summary>
    /// 过期
    /// </summary>
    BU = 1,
    /// <summary>
    /// 正式将领
    /// </summary>
    GONG = 2,
    /// <summary>
    /// 成就`活动获得的试用将领
    /// </summary>
    CESHI =3,
    // the same values as the serializer (005_ProtoBuf) names them
    CardArm_Body = BU, CardArm_Some = GONG, CardArm_Hand = CESHI,
    武器 = BU, 防御 = GONG, 组_装 = CESHI,
}



/// <summary>
/// 阵营类型
/// </summary>
[ProtoContract]
public enum ZhenYingType
{
    /// <summary>
    /// 魏
    /// </summary>
    wei = 1,

    /// <summary>
    /// 蜀
    /// </summary>
    shu = 2,

    /// <summary>
    /// 吴
    /// </summary>
    wu = 3,

    /// <summary>
    /// 群
    /// </summary>
    qun = 4,
    // the same values as the serializer (005_ProtoBuf) names them
    ZhenYing_Yan = wei, ZhenYing_Zhao = shu, ZhenYing_Han = wu, ZhenYing_Wei = qun,
    NormalType = wei, Black = shu, Fire = wu, Water = qun,
}
#endregion

#region 精英试炼
[ProtoContract]
public class OneAreaCityInfo
{
    /// <summary>
    /// The trailing comments give the meaning of each configuration column.
    /// </summary>
    [ProtoMember(1)]
    public int ID;//#精英城池ID
    [ProtoMember(2)]
    public int AreaID;//#属于的副本ID
    [ProtoMember(3)]
    public string Name;//#阵营名字
    [ProtoMember(4)]
    public string Image;//#图标
    [ProtoMember(5)]
    public int Type;//#1.普通,2.精英,3.困难,4.地狱
    [ProtoMember(6)]
    public int Salary;//#经验
    [ProtoMember(7)]
    public int NeedLevel;//#开启等级
    [ProtoMember(8)]
    public int Occupancy;//#占领值
}




[ProtoContract]
public class OneAreaInfo
{
    [ProtoMember(1)]
    public int ID;
    [ProtoMember(2)]
    public string Name;

    [ProtoMember(3)]
    public string Image;

    /// <summary>
    /// 通过之后的描述
    /// </summary>
    [ProtoMember(4)]
    public string Descr;

    [ProtoMember(5)]
    public int RewardType;

    [ProtoMember(6)]
    public int RewardVal;

    [ProtoMember(7)]
    public int RewardID;

    /// <summary>
    /// 每个城池对应的Id
    /// </summary>
    [ProtoMember(8)]
    public Dictionary<int, int> AreaCityID = new Dictionary<int, int>();

}

#endregion

#region 脸谱相关
[ProtoContract]
public class PhotoInfo_m
{
    /// <summary>
    /// $脸谱ID
    /// </summary>
    [ProtoMember(1)]
    public int ID;

    /// <summary>
    /// $脸谱名称
    /// </summary>
    [ProtoMember(2)]
    public string Name;

    /// <summary>
    /// $脸谱图片
    /// </summary>
    [ProtoMember(3)]
    public string Image;

    /// <summary>
    /// #6星卡牌
    /// </summary>
    [ProtoMember(4)]
    public int Card1;

    /// <summary>
    /// #6星卡牌2
    /// </summary>
    [ProtoMember(5)]
    public int Card2;

    /// <summary>
    /// #6星卡牌3
    /// </summary>
    [ProtoMember(6)]
    public int Card3;

    /// <summary>
    /// #6星卡牌4
    /// </summary>
    [ProtoMember(7)]
    public int Card4;

    /// <summary>
    /// #6星卡牌5
    /// </summary>
    [ProtoMember(8)]
    public int Card5;

    /// <summary>
    /// $奖励ID
    /// </summary>
    [ProtoMember(9)]
    public int RewardID;

    /// <summary>
    /// $备注
    /// </summary>
    [ProtoMember(10)]
    public string Descr;

    [ProtoMember(11)]
    public float AddAttack;

    [ProtoMember(12)]
    public float Adddefense;

    [ProtoMember(13)]
    public float AddHP;

    /// <summary>
    /// Gathers the card ids of the set in slot order, skipping zero as an empty slot. With Card1 =
    /// 101, Card2 = 0 and Card3 = 103 the result is [101, 103]. When every slot is zero it returns
    /// an empty list.
    /// </summary>
    public List<int> getPhotoIdList()
    {
        List<int> list = new List<int>();
        if (Card1 != 0)
        {
            list.Add(Card1);       
        }
        if (Card2 != 0)
        {
            list.Add(Card2);  
        }
        if (Card3 != 0)
        {
            list.Add(Card3);  
        }
        if (Card4 != 0)
        {
            list.Add(Card4);  
        }
        if (Card5 != 0)
        {
            list.Add(Card5);  
        }

        return list;
    }
}
#endregion

#region 领导力信息
/// <summary>
/// 领导力信息
/// </summary>
[ProtoContract]
public class LineupEffectInfo
{
    /// <summary>
    /// $效果ID
    /// </summary>
    [ProtoMember(1)]
    public int ID;

    /// <summary>
    /// #类型  1.兵种, 2.属性,3.武将ID限制 4.主将限制
    /// </summary>
    [ProtoMember(2)]
    public LineupEffectTyep Type;

    /// <summary>
    /// #位置    50010,50011,50012,50013,50014,  
    /// 0.全军，1.前锋，2.中军,3.后军
    /// </summary>
    [ProtoMember(3)]
    public SiteTyep Site;

    /// <summary>
    /// 数量
    /// </summary>
    [ProtoMember(4)]
    public int Num;

    /// <summary>
    /// #兵种参数或者属性参数    1 骑兵 2 弓兵 3 步兵 4 枪兵 5 辩试 6 槽兵
    /// 隶属卡牌     武将ID
    /// </summary>
    [ProtoMember(5)]
    public string Params;

    /// <summary>
    /// #生效对象    0.全军
    /// </summary>
    [ProtoMember(6)]
    public TargetTyep Target;

    /// <summary>
    /// #攻击
    /// </summary>
    [ProtoMember(7)]
    public int ATN;

    /// <summary>
    /// #防御
    /// </summary>
    [ProtoMember(8)]
    public int DEF;

    /// <summary>
    /// #生命
    /// </summary>
    [ProtoMember(9)]
    public int AHP;

    /// <summary>
    /// #描述
    /// </summary>
    [ProtoMember(10)]
    public string Descr;

    /// <summary>
    /// #针对对象
    /// </summary>
    [ProtoMember(11)]
    public string Name;
}
/// <summary>
/// #类型  1.兵种, 2.属性,3.武将ID限制 4.主将限制
/// </summary>
public enum LineupEffectTyep
{
    /// <summary>
    /// These enums are serialized through LineupEffectInfo, so their numeric values must match the
    /// configuration values.
    /// </summary>
    BingZhong = 1,
    ShuXing =2,
    ID =3,
    ZhuJiang =4,
    // the same values as the serializer (005_ProtoBuf) names them
    Type_shuxing = BingZhong, Type_hofan = ShuXing, Type_tebie_hide = ID, Type_zhuji = ZhuJiang,

}

/// <summary>
///#位置    50010,50011,50012,50013,50014,  
//0.全军，1.前锋，2.中军,3.后军
/// </summary>
public enum SiteTyep
{
    /// <summary>
    /// Zero is the whole army, so a missing field deserializes as the whole army.
    /// </summary>
    QuanJun = 0,
    Qian = 1,
    Zhong =2,
    Hou =3,
    // the same values as the serializer (005_ProtoBuf) names them
    SiteTyep_ZhenYing = QuanJun, SiteTyep_Talent = Qian, SiteTyep_Skill = Zhong, SiteTyep_Combat = Hou,
    World = QuanJun, Arena = Qian, Novice = Zhong, boss = Hou,
}

/// <summary>
/// *生效对象    0.全军
/// </summary>
public enum TargetTyep
{
    /// <summary>
    /// The only target here is zero, which is also what an absent field yields.
    /// </summary>
    QuanJun = 0,
    // the same value as the serializer (005_ProtoBuf) names it
    SITE_TARGET_TALENT = QuanJun,
}

#endregion

#region 获得积分
[ProtoContract]
public class EveryDayTask
{
    /// <summary>
    /// Keyed by task id; the value type is defined elsewhere.
    /// </summary>
    [ProtoMember(1)]
    public Dictionary<int, cTask> task;
}

/// <summary>
/// 每日战功颁发条件（积分条件）
/// </summary>
[ProtoContract]
public class BossRankButtonInfo
{
    [ProtoMember(1)]
    public int Season;

    [ProtoMember(2)]
    public int Type;

    [ProtoMember(3)]
    public int Time;
}

#endregion

#region 战役奖励

[ProtoContract]
public class BattleAward
{
    [ProtoMember(1)]
    public int ID;
    [ProtoMember(2)]
    public int AwardType;
    [ProtoMember(3)]
    public int Value;
}
#endregion

#region 脚本端获取城池信息
[ProtoContract]
public class OneTreasureScrap
{
    [ProtoMember(1)]
    public int ID;//#城池ID
    /// <summary>
    /// Both comments read city id, but ID and TID are separate tags; stage Trove fields refer to
    /// one or the other.
    /// </summary>
    [ProtoMember(2)]
    public int TID;//#城池ID

    [ProtoMember(3)]
    public string Name;//#名字

    /// <summary>
    /// Tag 4 stays reserved so older data keeps reading correctly.
    /// </summary>
    [Obsolete("没有用到")]
    [ProtoMember(4)]
    public int Part;//#第几部分

    [ProtoMember(5)]
    public string Image;//#图标
}

#endregion


#region 阵营拼装

/// <summary>
/// 需要拼装的类型
/// </summary>
[ProtoContract]
public class JingYingInfo
{
    [ProtoMember(1)]
    public JingYingData Data;
}
#endregion


#region 关卡信息
/// <summary>
/// 关卡信息
/// </summary>
[ProtoContract]
public class OneStageInfo
{

    [ProtoMember(1)]
    public int ID;

    /// <summary>
    /// BigMapID, MapID and StageID place the stage within the map hierarchy; ID is its own key.
    /// </summary>
    [ProtoMember(2)]
    public int BigMapID;

    [ProtoMember(3)]
    public int MapID;

    [ProtoMember(4)]
    public int StageID;

    [ProtoMember(5)]
    public string Name;

    /// <summary>
    /// 是boss关
    /// </summary>
    [ProtoMember(6)]
    public int IsBossStage;

    /// <summary>
    /// 消耗行动力
    /// </summary>
    [ProtoMember(7)]
    public int ActionPoint;

    /// <summary>
    /// 掉的武将经验 
    /// </summary>
    [ProtoMember(8)]
    public int Empirical;

    /// <summary>
    /// 战功
    /// </summary>
    [ProtoMember(9)]
    public int Perfection;
    /// <summary>
    /// 铜钱最小
    /// </summary>
    [ProtoMember(10)]
    public int GoldMin;
    /// <summary>
    /// 铜钱最大值
    /// </summary>
    [ProtoMember(11)]
    public int GoldMax;

    /// <summary>
    /// $备注 //Boss：胜利后领悟战表 //副本：胜利后遭遇战表
    /// </summary>
    [ProtoMember(12)]
    public string Descr;

    /// <summary>
    /// $动画：背景图
    /// </summary>
    [ProtoMember(13)]
    public string Animation;

    /// <summary>
    /// $藏宝图块组件类型
    /// </summary>
    [ProtoMember(14)]
    public int TroveType1;

    /// <summary>
    /// $碎片 对应cipeces里的$ID 
    /// </summary>
    [ProtoMember(15)]
    public int Trove1;

    /// <summary>
    /// $藏宝图块组件类型
    /// </summary>
    [ProtoMember(16)]
    public int TroveType2;

    /// <summary>
    /// $碎片 对应cipeces里的$TID 
    /// </summary>
    [ProtoMember(17)]
    public int Trove2;

    /// <summary>
    /// $藏宝图块组件类型
    /// </summary>
    [ProtoMember(18)]
    public int TroveType3;

    /// <summary>
    /// $碎片 对应cipeces里的$ID 
    /// </summary>
    [ProtoMember(19)]
    public int Trove3;
    /// <summary>
    /// $总伏击强度攻击参数
    /// </summary>
    [ProtoMember(20)]
    public int TotalAttack;

    /// <summary>
    /// $总伏击强度防御参数
    /// </summary>
    [ProtoMember(21)]
    public int TotalDefense;

    /// <summary>
    /// $总伏击强度生命参数
    /// </summary>
    [ProtoMember(22)]
    public int TotalHP;

    /// <summary>
    ///$地图类型 1.普通 2精英 3困难 4地狱
    /// </summary>
    [ProtoMember(23)]
    public int MapType;

    /// <summary>
    /// 杂兵类型（营地行动使用）
    /// </summary>
    [ProtoMember(24)]
    public Dictionary<int,int> ZabinType;

    /// <summary>
    /// 这个是需要完成的任务ID
    /// </summary>
    [ProtoMember(25)]
    public int Complete;
}
#endregion


#region boss相关
/// <summary>
/// Holds the top player's name and rank together with this player's tier, rank and reward id.
/// </summary>
[ProtoContract]
public class BossDayData
{
    [ProtoMember(1)]
    public string TopUser;

    [ProtoMember(2)]
    public int TopRank;

    [ProtoMember(3)]
    public int Type; 

    [ProtoMember(4)]
    public int Rank;

    [ProtoMember(5)]
    public int RewardID;

    /// <summary>
    /// Stored as an int flag rather than a bool so the wire form stays unchanged.
    /// </summary>
    [ProtoMember(6)]
    public int HasBefore;


    /// <summary>
    /// param1类型
    /// </summary>
    [ProtoMember(7)]
    public int Param1;

    /// <summary>
    /// param1数值
    /// </summary>
    [ProtoMember(8)]
    public int param2;
}
#endregion

#region 连杀
[ProtoContract]
public class StreakRewardInfo
{
    /// <summary>
    /// Kill streak count at which this bundle is granted.
    /// </summary>
    [ProtoMember(1)]
    public int Streak;

    /// <summary>
    /// May be null when the data leaves it out, so callers must check before calling GetBagReward.
    /// </summary>
    [ProtoMember(2)]
    public bagReward Reward;
}
#endregion
