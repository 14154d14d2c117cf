/*
 * Defines one equipment item's base definition as a protobuf-net record: type, grade, attack and
 * defense values, price, description and level cap.
 */
using System;
using ProtoBuf;

//原:Equipment
[ProtoContract]
public class EquipOrgAttr {
	[ProtoMember (1)]
	public int ID;

	[ProtoMember (2)]
	public string Name;

	[ProtoMember (3)]
	public string Image;

	[ProtoMember (4)]
	public int Type;

	[ProtoMember (5)]
	public int Grade;

	[ProtoMember (6)]
	public int Attack;

	[ProtoMember (7)]
	public int AttackAll;

	[ProtoMember (8)]
	public int Defense;

	[ProtoMember (9)]
	public int DefenseAll;

	[ProtoMember (10)]
	public int Price;

	[ProtoMember (11)]
	public string Desc;
	
	[ProtoMember (12)]
	public int _MaxLevel;

	/// <summary>
	/// Reads _MaxLevel as is but stores the assigned value minus one, so assigning 40 leaves 39.
	/// Deserialized data fills _MaxLevel directly.
	/// </summary>
	public int LevelMax {
		get { return _MaxLevel; }
		set { _MaxLevel = value - 1; }
	}

	[ProtoMember (13)]
	public int PropertyLevel;
}
