/*
 * Defines a protobuf-net record for one skill upgrade level: its probability and its gold and
 * YuanBao costs.
 */
using ProtoBuf;
[ProtoContract]
public class SkillUpgradedataInfo {
	[ProtoMember(1)]
	public int Level;

	[ProtoMember(2)]
	public int Probably;

	[ProtoMember(3)]
	public int NeedGold;

	[ProtoMember(4)]
	public int NeedYuanBao;
}
