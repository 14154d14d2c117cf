/*
 * Defines a protobuf-net record for one boss: identity, power, unlock level, points, level, total
 * HP and reward.
 */
using ProtoBuf;


[ProtoContract]
public class OneBoss
{
	[ProtoMember (1)]
	public int TID;

	[ProtoMember (2)]
	public string TName;

	[ProtoMember (3)]
	public string TImage;

	[ProtoMember (4)]
	public int CombatPower;

	[ProtoMember (5)]
	public int UnlockLevel;

		[ProtoMember (8)]
	public int Intergral;

		[ProtoMember(9)]
	public int KillIntergral;

		[ProtoMember (10)]
	public int MainCardID;

		[ProtoMember(11)]
	public int Level;

		[ProtoMember(12)]
	public int HPAll;

		[ProtoMember(13)]
	public bagReward Reward;

    /// <summary>
    /// Integer division gives one star per 20 levels plus one. Levels 0 to 19 give 1 star, level 20
    /// gives 2, and level 45 gives 3.
    /// </summary>
    public int getStarNum()
    {
        return Level / 20 + 1;
    }
}
