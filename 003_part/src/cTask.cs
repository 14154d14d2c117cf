using System;
using ProtoBuf;

/// <summary>
/// Daily task definition, stored in GameInfo.DailyTask.
/// </summary>
[ProtoContract]
public class cTask {
	[ProtoMember (1)]
	public string Name;

	[ProtoMember (2)]
	public int Number;

	[ProtoMember (3)]
	public int RewardID;

	[ProtoMember (4)]
	public string Image;

	[ProtoMember (5)]
	public int Type;
	/// <summary>
	/// 任务难度
	///Value=1为普通
	///2普通
	///3为困难
	///4为困难
	///0为简单
	/// </summary>
	[ProtoMember (6)]
	public int Difficulty;
}
