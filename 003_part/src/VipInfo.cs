using ProtoBuf;

/// <summary>
/// One VIP tier; the *Addend fields are added on top of the base limits.
/// </summary>
[ProtoContract]
public class VipInfo {
	[ProtoMember (1)]
	public int Level;

	[ProtoMember (2)]
	public int Class;//职业称呼id

	[ProtoMember (3)]
	public int Rmb;

	[ProtoMember (4)]
	public int IsShowVIP;

	/// <summary>
	/// Float on the wire; changing it to int would break decoding of existing data.
	/// </summary>
	[ProtoMember (5)]
	public float HorseSpeed;

	[ProtoMember (6)]
	public int TiliMaxAddend;//体力上限

	[ProtoMember (7)]
	public int JunlingMaxAddend;//军令上限

	[ProtoMember (8)]
	public int TaofaMaxAddend;//讨伐上限

	[ProtoMember (9)]
	public int TiaozhanMaxAddend;//挑战上限

	[ProtoMember (10)]
	public int WujiangMaxAddend; //武将上限

	[ProtoMember (11)]
	public int HaoyouMaxAddend;//好友上限

	[ProtoMember (12)]
	public int TiliHuifuMaxAddend;//体力 回复速度 上限增加

	[ProtoMember (13)]
	public int JunlingHuifuMaxAddend;// 军令 回复速度 上限增加

	[ProtoMember (14)]
	public int TaofaHuifuMaxAddend;//讨伐 回复速度 上限增加

	[ProtoMember (15)]
	public int TiaozhanHuifuMaxAddend;//挑战 回复速度 上限增加

	[ProtoMember (16)]
	public float TiaozhanCdTimeAddend;//挑战cd时间减少

	[ProtoMember (17)]
	public int EnableYijianJingjiu;//开放单挑剩余次数一键结算

	[ProtoMember (18)]
	public int YuanbaoForYijianJingjiu;//一键竞技结算的费用单价

	[ProtoMember (19)]
	public int EnableDalaba;//开放挑战pk快捷功能

	[ProtoMember (20)]
	public int EnableRuchiRuzui;//开放阵检查如痴如醉

	[ProtoMember (21)]
	public int WujiangLanweiAddend;//武将栏位增加

	/// <summary>
	/// Kept as a string, so the consumer has to parse the multiplier text, such as 1.2 for VIP5.
	/// </summary>
	[ProtoMember(22)]
	public string Bonus;  //金币加成   vip5 1.2计算
}
