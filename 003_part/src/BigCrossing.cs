/*
 * Defines a protobuf-net record for a crossing entry: ID, name and description.
 */
using ProtoBuf;


[ProtoContract]
public class BigCrossing {
	[ProtoMember (1)]
	public int ID;

	[ProtoMember (2)]
	public string Name;

	[ProtoMember (3)]
	public string Descr;
}
