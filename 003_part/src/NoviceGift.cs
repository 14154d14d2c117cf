/*
 * Defines a protobuf-net record pairing a Time value with a bagReward.
 */
using ProtoBuf;

[ProtoContract]
public class NoviceGift {
	[ProtoMember (1)]
	public int Time;

	[ProtoMember (2)]
	public bagReward Reward;
};
