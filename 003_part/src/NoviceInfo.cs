/*
 * Groups two int-keyed tables of newcomer rewards and newcomer conditions for protobuf-net.
 */
using System.Collections.Generic;
using ProtoBuf;

[ProtoContract]
public class NoviceInfo {
	[ProtoMember (1)]
	public Dictionary<int, NoviceReward> Reward;

	[ProtoMember (2)]
	public Dictionary<int, NoviceCondition> Novice;
}
