/*
 * Defines a protobuf-net record for a rank reward that adds attack, defence and HP bonuses.
 */
using ProtoBuf;
[ProtoContract]
public class FightCityReward {
	[ProtoMember(1)]
	public int ID;

	[ProtoMember(2)]
	public string Name;
	
	[ProtoMember(3)]
	public int AddATN;

	[ProtoMember(4)]
	public int AddDEF;

	[ProtoMember(5)]
	public int AddAHP;
}
