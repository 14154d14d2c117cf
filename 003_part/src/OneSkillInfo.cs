/*
 * Holds one skill's data as a protobuf contract; the ProtoMember numbers 1 to 9 identify each
 * field in serialized data, so changing a number stops existing data from loading into that field.
 */
using System;


/// <summary>
/// 技能信息
/// </summary>
[ProtoBuf.ProtoContract]
public class OneSkillInfo
{
    [ProtoBuf.ProtoMember(1)]
    public int Level;

    [ProtoBuf.ProtoMember(2)]
    public string Name;

    [ProtoBuf.ProtoMember(3)]
    public string Image;

    [ProtoBuf.ProtoMember(4)]
    public string Descr;

    [ProtoBuf.ProtoMember(5)]
    public int Object;

    [ProtoBuf.ProtoMember(6)]
    public int Target;

    /// <summary>
    /// 伤害类型
    /// </summary>
    [ProtoBuf.ProtoMember(7)]
    public int TG3;

    /// <summary>
    /// 基础值
    /// </summary>
    [ProtoBuf.ProtoMember(8)]
    public int TG4;

    /// <summary>
    /// 加成系数
    /// </summary>
    [ProtoBuf.ProtoMember(9)]
    public int TG5;
}
