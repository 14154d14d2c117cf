/*
 * Defines a protobuf-net record for a newcomer reward card, with attack, defense and HP held as
 * strings.
 */
using ProtoBuf;

[ProtoContract]
public class NoviceReward {
	[ProtoMember (1)]
	public int CardID;

	[ProtoMember (2)]
	public string Attack;

	[ProtoMember (3)]
	public string Defense;

	[ProtoMember (4)]
	public string HP;

	[ProtoMember (5)]
	public int ShowType;
}
