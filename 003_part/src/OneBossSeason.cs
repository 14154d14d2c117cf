/*
 * Defines a protobuf-net record for one boss season: its number, texts, featured card, two rank
 * buttons, bonus tables, drop table and map image.
 */
using System.Collections.Generic;
using ProtoBuf;

[ProtoContract]
public class OneBossSeason
{
	[ProtoMember(1)]
	public int Season;

	[ProtoMember(2)]
	public string Name;

	[ProtoMember(3)]
	public int CardID;

	[ProtoMember(4)]
	public string Title;

	[ProtoMember(5)]
	public string Descr;

	[ProtoMember(6)]
	public string Dates;

	[ProtoMember(7)]
	public BossRankButtonInfo Rank1;

	[ProtoMember(8)]
	public BossRankButtonInfo Rank2;

	/// <summary>
	/// Two int-keyed levels that end in float values; DropCard instead uses string outer keys and
	/// int inner values.
	/// </summary>
	[ProtoMember(9)]
	public Dictionary<int, Dictionary<int, float>> AdditionCard;

    [ProtoMember(10)]  //活动Boss掉落卡牌概率
    public Dictionary<string, Dictionary<int, int>> DropCard;

    [ProtoMember(11)]  //Boss赛季地图图片
    public string MapImage;
}
