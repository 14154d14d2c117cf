/*
 * Defines a protobuf-net record for a card weapon entry keyed by CardArmType, with its name and
 * image.
 */
using System;
using ProtoBuf;

[ProtoContract]
public class CardArmInfo {
	[ProtoMember (1)]
	public CardArmType AID;

	[ProtoMember (2), Obsolete ("没有用")]
	public int Type;

	[ProtoMember (3)]
	public string Name;

	[ProtoMember (4)]
	public string Image;
}
