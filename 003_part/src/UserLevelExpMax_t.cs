/*
 * Defines a protobuf-net record for one user level's experience cap, gold, YuanBao and reward ID.
 */
using ProtoBuf;

[ProtoContract]
public class UserLevelExpMax_t {
	[ProtoMember (1)]
	public int UserLevel;

	[ProtoMember (2)]
	public int ExpMax; //升级下一级所需经验

	[ProtoMember (3)]
	public int Gold;

	[ProtoMember (4)]
	public int YuanBao;

	[ProtoMember (5)]
	public int RewardID;
};
