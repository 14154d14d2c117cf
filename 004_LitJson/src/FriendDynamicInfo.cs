/*
 * Plain field-only record of one friend entry: ID, name, type, parameter, time and VIP level.
 */
using System;

public class FriendDynamicInfo
{
	public int         FriendID;
	public string      Name;
	public string      Type;
	public int         Params;
	public int			Time;
	public int			Vip;
}
