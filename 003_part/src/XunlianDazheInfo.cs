/*
 * Holds a training discount as a protobuf-net record: a Discount factor, a start and end date, and
 * two daily start and end windows.
 */
using ProtoBuf;

[ProtoContract]
public class XunlianDazheInfo {
	[ProtoMember (1)]
	public double Discount;

	[ProtoMember(2)]
	public int StartDate;

	[ProtoMember(3)]
	public int EndDate;

	[ProtoMember(4)]
	public int StartTime1; //单位：每天的分钟数， 10:00要写成 10 * 60 + 0 = 600分钟

	[ProtoMember(5)]
	public int EndTime1;

	[ProtoMember(6)]
	public int StartTime2;

	[ProtoMember(7)]
	public int EndTime2;
}
