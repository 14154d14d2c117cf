/*
 * Defines a protobuf-net record for one talent entry, stored by GameInfo.Talent under int keys. It
 * carries type codes, a property value, display text and image, a maximum level and a tab type.
 */
using System;
using ProtoBuf;

[ProtoContract]
public class TalentType {
	[ProtoMember (1)]
	public int ID;

	[ProtoMember (2)]
	public int MType;

	[ProtoMember (3)]
	public int Type;

	[ProtoMember (4)]
	public int Propety;

	[ProtoMember (5)]
	public string Name;

	[ProtoMember (6)]
	public string Image;

	[ProtoMember (7)]
	public string Descr;

	[ProtoMember (8)]
	public int MaxLevel;

	[ProtoMember (9)]
	public int FType;

	[ProtoMember (10)]
	public int TabType;
}
