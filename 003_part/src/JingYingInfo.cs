using System;
using System.Collections.Generic;

[ProtoBuf.ProtoContract]
public class JingYingData
{
    /// <summary>
    /// Tags 1 and 3 are unused here; reusing them would misread older data written with them.
    /// </summary>
    [ProtoBuf.ProtoMember(2)]
    public string Name;

    [ProtoBuf.ProtoMember(4)]
    public string Image;

    /// <summary>
    /// 说明
    /// </summary>
    [ProtoBuf.ProtoMember(5)]
    public string Descr;

    /// <summary>
    /// 通关奖励 Key:道具ID Value:数量 up省略Value值 改为精英试炼等级ID
    /// </summary>
    [ProtoBuf.ProtoMember(6)]
    public Dictionary<int, int> Reward;

    /// <summary>
    /// 每天次数
    /// </summary>
    [ProtoBuf.ProtoMember(7)]
    public int Count;

    /// <summary>
    /// 要求等级
    /// </summary>
    [ProtoBuf.ProtoMember(8)]
    public int NeedLevel;

    /// <summary>
    /// 可挑战楼最大的
    /// </summary>
    [ProtoBuf.ProtoMember(9)]
    public int MaxFloor;
}

[ProtoBuf.ProtoContract]
public class JingYingReward
{

    /// <summary>
    /// 描述
    /// </summary>
    [ProtoBuf.ProtoMember(1)]
    public string Name;
    /// <summary>
    /// 楼层
    /// </summary>
    [ProtoBuf.ProtoMember(2)]
    public int Floor;

    /// <summary>
    /// 名次
    /// </summary>
    [ProtoBuf.ProtoMember(3)]
    public int Rank;

    /// <summary>
    /// 奖励
    /// </summary>
    [ProtoBuf.ProtoMember(4)]
    public bagReward Reward;
}

[ProtoBuf.ProtoContract]
public class BossDayReward
{
    /// <summary>
    /// Tiers run from 1 (top player server-wide) to 5 (every participant); reward lookups depend on
    /// these values.
    /// </summary>
    [ProtoBuf.ProtoMember(1)]
    public int Type;  //1为全服第一名  2 为前10名3.前100名  4.前1000名  5，所有参与玩家

    [ProtoBuf.ProtoMember(2)]
    public int Rank;  //表示的是名字

    [ProtoBuf.ProtoMember(3)]
    public int RewardID;
}

[ProtoBuf.ProtoContract]
public class TipInfo
{
    /// <summary>
    /// The level bounds delimit which players this tip applies to.
    /// </summary>
    [ProtoBuf.ProtoMember(1)]
    public int LevelMin;

    [ProtoBuf.ProtoMember(2)]
    public int LevelMax;

    /// <summary>
    /// 属性类型 
    /// </summary>
    [ProtoBuf.ProtoMember(3)]
    public int ShuxingLeixing;
    /// <summary>
    /// 运算符
    /// </summary>
    [ProtoBuf.ProtoMember(4)]
    public int Yunsuanfu;

    /// <summary>
    /// Operand applied by the Yunsuanfu operator to the ShuxingLeixing attribute.
    /// </summary>
    [ProtoBuf.ProtoMember(5)]
    public int Yunsuanzhi;

    [ProtoBuf.ProtoMember(6)]
    public string ButtonName;

    [ProtoBuf.ProtoMember(7)]
    public string Tip;
}
