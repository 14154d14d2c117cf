using System;
using System.Collections.Generic;

[ProtoBuf.ProtoContract]
public class TalentOrgInfo
{
    /// <summary>
    /// 数值 几级就有多少数值
    /// </summary>
    [ProtoBuf.ProtoMember(1)]
    public float Value;

    /// <summary>
    /// 升级到下一级需要的角色等级
    /// </summary>
    [ProtoBuf.ProtoMember(2)]
    public int NLevel;

    /// <summary>
    /// 需要的功勋
    /// </summary>
    [ProtoBuf.ProtoMember(3)]
    public int NExploit;

    /// <summary>
    /// 需要条件1 (-1, 1.0)类型 柳园0 是内政
    /// </summary>
    [ProtoBuf.ProtoMember(4)]
    public int NCond1;

    /// <summary>
    /// 需要条件1的等级
    /// </summary>
    [ProtoBuf.ProtoMember(5)]
    public int NCond1Lv;

    /// <summary>
    /// 需要条件2 (-1, 1.0)类型 柳园0 是内政
    /// </summary>
    [ProtoBuf.ProtoMember(6)]
    public int NCond2;

    /// <summary>
    /// 需要条件2的等级
    /// </summary>
    [ProtoBuf.ProtoMember(7)]
    public int NCond2Lv;

    /// <summary>
    /// 升级需要的铜钱 #为单为多
    /// </summary>
    [ProtoBuf.ProtoMember(8)]
    public int NGold;

    /// <summary>
    /// 升级的道具要求 #为单为多
    /// </summary>
    [ProtoBuf.ProtoMember(9)]
    public int NItem;

    /// <summary>
    /// Scales the float value by 100 and rounds, so 0.125 gives 13 and 1.5 gives 150. Math.Round
    /// uses banker's rounding, so an exact .5 rounds to the even neighbour.
    /// </summary>
    public int intValue
    {
        get
        {
            // Rounding instead of truncating keeps float error from turning, say, 0.29 into 28.
            return (int)Math.Round(Value*100f);
        }
    }

    /// <summary>
    /// 升级的道具要求 #为单为多
    /// </summary>
    [ProtoBuf.ProtoMember(10)]
    public int NRank;
}


[ProtoBuf.ProtoContract]
public class TalentInfo_M
{
    /// <summary>
    /// Keyed by talent level; each entry holds the cost of going up from that level.
    /// </summary>
    [ProtoBuf.ProtoMember(1)]
    public Dictionary<int,TalentOrgInfo> TalentInfo;
}
