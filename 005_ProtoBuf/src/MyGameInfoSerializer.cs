using ProtoBuf.Meta;

public sealed partial class MyGameInfoSerializer : TypeModel
{
    /// <summary>
    /// Fixed list of record types this precompiled model can serialize.
    /// </summary>
    readonly System.Type[] knownTypes;
}
