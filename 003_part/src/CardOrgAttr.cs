/*
 * Defines one card's base definition as a protobuf-net record, covering level-zero and total
 * attack, defence and HP, price, camp, skill, weapon and recycling values. GameInfo.CardAllInfo
 * stores these records under int keys.
 */
using System;
using ProtoBuf;


[ProtoContract]
public class CardOrgAttr {
	/// <summary>
	/// This is a constant, so protobuf-net never writes it, and nothing in this class checks Grade
	/// against it.
	/// </summary>
	public const int MaxGrade = 7;

	[ProtoMember (1)]
	public int ID;

	[ProtoMember (2)]
	public string Name;

	[ProtoMember (3)]
	public string Image;

	[ProtoMember (4)]
	public int Grade;

	[ProtoMember (5), Obsolete ("没有用到")]
	public int BP;

	[ProtoMember (6)]
	public int Price;

	[ProtoMember (7)]
	public int AttackLevel0;

	[ProtoMember (8)]
	public int AttackAll;

	[ProtoMember (9)]
	public int DefenceLevel0;

	[ProtoMember (10)]
	public int DefenceAll;

	[ProtoMember (11)]
	public int HPLevel0;

	[ProtoMember (12)]
	public int HPAll;



	[ProtoMember (13)]
	public string CardName;

	[ProtoMember (14)]
	public  ZhenYingType ZhengYing;

	[ProtoMember (15)]
	public int IsSpecialCard;

	[ProtoMember (16)]
	public int _MaxLevel;

	/// <summary>
	/// Wraps _MaxLevel, which is the value protobuf-net actually stores. Reading returns the field
	/// unchanged, but assigning stores one less: setting MaxLevel to 60 makes both MaxLevel and
	/// _MaxLevel read 59. Deserialized data goes straight into _MaxLevel and bypasses this setter.
	/// </summary>
	public int MaxLevel {
		get { return _MaxLevel; }
		set { _MaxLevel = value - 1; }
	}

	[ProtoMember (17)]
	public int StrengthenExpCoefficient;

	[ProtoMember (18)]
	public string Descr;

	[ProtoMember (19)]
	public int ArmsID;//武器id

		[ProtoMember (20)]
	public int Soul;//卡牌之魂

		[ProtoMember (21)]
	public string ImageBg;
	//卡牌战斗背景

		[ProtoMember (22)]
	public int Face;    //头像

		[ProtoMember (23)]
	public string Sound; //开场声音

		[ProtoMember (24)]
	public int LearnSkillNeedGold;

		[ProtoMember (25)]
	public int OrgSkill;

		[ProtoMember (26)]
	public int CShred;   //用于回收卡牌时返回的碎片数量

		[ProtoMember (27)]
	public int CShredMaxNum;  //用于回收碎片时能得到碎片数量的限制。
	
};
