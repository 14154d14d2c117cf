/*
 * Defines a protobuf-net record for one reward grant: a type, a value and a count.
 */
using System;
using ProtoBuf;

[ProtoContract]
public class bagRewardGet
{
	[ProtoMember (1)]
	public bagRewardGetType bagRewardGetType;

	[ProtoMember (2), Obsolete]
	public int bagObjValue;

	[ProtoMember (3)]
	public int bagObjNum;

	/// <summary>
	/// The empty constructor lets protobuf-net create instances before filling their fields.
	/// </summary>
	public bagRewardGet ()
	{
	}

	/// <summary>
	/// When bagObjNum is omitted, it defaults to 1.
	/// </summary>
	public bagRewardGet (bagRewardGetType getType, int bagObjValue, int bagObjNum = 1)
	{
		bagRewardGetType = getType;
		this.bagObjValue = bagObjValue;
		this.bagObjNum = bagObjNum;
	}
}
