/*
 * Defines a protobuf-net record for one newcomer condition: a name, a type and a parameter.
 */
using System;
using ProtoBuf;

[ProtoContract]
public class NoviceCondition {
	[ProtoMember (1)]
	public string Name;

	[ProtoMember (2)]
	public int Type;

	[ProtoMember (3)]
	public int Params;
}
