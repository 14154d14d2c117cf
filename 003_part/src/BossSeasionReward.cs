/*
 * Defines a protobuf-net record for a season reward: a name, a bagReward, a rank and a points
 * value.
 */
using ProtoBuf;

[ProtoContract]
public class BossSeasionReward
{
	[ProtoMember(1)]
	public string Name;

	[ProtoMember(2)]
	public bagReward Reward;

	[ProtoMember(3)]
	public int Rank;

	[ProtoMember(4)]
	public int Intergral;
}
