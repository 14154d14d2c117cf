/*
 * Describes a reward bundle as a protobuf contract and flattens it into a list of bagRewardGet
 * entries, each tagged with a bagRewardGetType. GetBagReward emits an entry for each positive
 * scalar amount and one for each pair in the Card, Item and CShred dictionaries. A zero or
 * negative scalar, or a null dictionary, adds nothing to the list.
 */
using System;
using System.Collections.Generic;

[ProtoBuf.ProtoContract]
public enum bagRewardGetType : int
{
    AttackNumMax =0,    //+行动力上限打架次数
    Cardid = 1,      //+卡片订单
    EnergyMax=2,    //+精力上限 用不到
    Exploit =3,  //+功勋
    Gold =4,    //+银币
    Intimacy =5,    //+亲密度
    Item =6, //+道具
    MaxCardNum=7,     //+角色上限
    Soulid=8,    //+将魂
    [Obsolete("没用到")]
    TypeId=9,    //+只是去其他东西的参数 
    WuHun=10,    
    YuanBao=11,      //元宝
    CShred=12//卡魂碎片
}

/// <summary>
/// 给玩家爆的有什么东西
/// </summary>
[ProtoBuf.ProtoContract]
public class bagReward
{
    [ProtoBuf.ProtoMember(1)]
    public string Name;


    [ProtoBuf.ProtoMember(2)]
    public int Type;

    /// <summary>
    /// 这个是没有用的，因为界面上不会碰到这些东西
    /// </summary>
    [ProtoBuf.ProtoMember(3)]
    public int TypeId;

    [ProtoBuf.ProtoMember(4)]
    public int Gold;  

    [ProtoBuf.ProtoMember(5)]
    public int YuanBao;

    [ProtoBuf.ProtoMember(6)]
    public int WuHun;

    [ProtoBuf.ProtoMember(7)]
    public int Intimacy;

    [ProtoBuf.ProtoMember(8)]
    public int Exploit;

    /// <summary>
    /// 道具 Key代表ID Value代表了数量
    /// </summary>
    [ProtoBuf.ProtoMember(9)]
    public Dictionary<int, int> Item;

    /// <summary>
    /// 卡片 Key代表ID Value代表了数量
    /// </summary>
    [ProtoBuf.ProtoMember(10)]
    public Dictionary<int, int> Card;

    [ProtoBuf.ProtoMember(11)]
    public int Soul;

    [ProtoBuf.ProtoMember(12)]
    public int Exp;

    [ProtoBuf.ProtoMember(13)]
    public int EnergyMax;

    [ProtoBuf.ProtoMember(14)]
    public int AttackNumMax;

    [ProtoBuf.ProtoMember(15)]
    public int MaxCardNum;

    /// <summary>
    /// 卡魂碎片   Key代表Carid Value代表了数量
    /// </summary>
    [ProtoBuf.ProtoMember(16)]
    public Dictionary<int, int> CShred;

    /// <summary>
    /// For scalar kinds the amount is passed as the second argument with a count of 1. For
    /// dictionary kinds the key (the ID) is passed second and the value (the count) third. Example:
    /// Gold = 500 and Item = {101: 3} give (Gold, 500, 1) and (Item, 101, 3).
    /// </summary>
    public List<bagRewardGet> GetBagReward()
    {
        List<bagRewardGet> list = new List<bagRewardGet>();

        // The check is > 0, so a field left at its default of 0 after deserializing adds no entry.
        if (AttackNumMax > 0)
        {
            list.Add(new bagRewardGet(bagRewardGetType.AttackNumMax, AttackNumMax, 1));
        }

        if (Card != null)
        {
            // Each pair becomes its own entry even when its count is zero or negative, because
            // only the dictionary itself is checked against null.
            foreach (var n in Card)
            {
                list.Add(new bagRewardGet(bagRewardGetType.Cardid, n.Key, n.Value));
            }
        }

        if (Exploit > 0)
        {
            list.Add(new bagRewardGet(bagRewardGetType.Exploit, Exploit, 1));
        }

        if (Gold > 0)
        {
            list.Add(new bagRewardGet(bagRewardGetType.Gold, Gold, 1));
        }

        if (Intimacy > 0)
        {
            list.Add(new bagRewardGet(bagRewardGetType.Intimacy, Intimacy, 1));
        }

        if (Item != null)
        {
            foreach (var n in Item)
            {
                list.Add(new bagRewardGet(bagRewardGetType.Item, n.Key, n.Value));
            }
        }

        if (Soul > 0)
        {
            list.Add(new bagRewardGet(bagRewardGetType.Soulid, Soul, 1));
        }

        if (WuHun > 0)
        {
            list.Add(new bagRewardGet(bagRewardGetType.WuHun, WuHun, 1));
        }

        if (YuanBao > 0)
        {
            list.Add(new bagRewardGet(bagRewardGetType.YuanBao, YuanBao, 1));
        }

        if (CShred != null)
        {
            foreach (var n in CShred)
            {
                list.Add(new bagRewardGet(bagRewardGetType.CShred, n.Key, n.Value));
            }
        }

        // When nothing qualifies, the result is an empty list, not null.
        return list;
    }
}
