/*
 * Defines a protobuf-net record for a streak buff: ID, name, attribute value and time.
 */
using ProtoBuf;

[ProtoContract]
public class StreakBuffItem
{
	[ProtoMember (1)]
	public int ID;

	[ProtoMember (2)]
	public string Name;

	[ProtoMember (3)]
	public int Attr;

	[ProtoMember (4)]
	public int Time;

}
