/*
 * Defines a protobuf-net record for one activity: its texts, int-keyed reward strings and card
 * IDs, and start and end times.
 */
using ProtoBuf;
using System.Collections.Generic;

[ProtoContract]
public class activity
{
	[ProtoMember (1)]
	public int ID;

	[ProtoMember (2)]
	public string Name;

	[ProtoMember (3)]
	public string Descr;

	[ProtoMember (4)]
	public string Guide;

	[ProtoMember (5)]
	public Dictionary<int,string> Reward;

	[ProtoMember (6)]
	public Dictionary<int,int> CardID;

	[ProtoMember (7)]
	public int STime;

	[ProtoMember (8)]
	public int ETime;
}
