/*
 * Plain data holders for a TaoFa result: per-player fields in a dictionary keyed by int, plus a
 * ShengLiMax value and a bagReward, with no logic.
 */
using System.Collections.Generic;

public class TaoFaPlayerInfo
{
    public int ID;
    public string NickName;
    public int Level;
    public int Soul;
    public int MainCardID;
    public int Fstreak;
    public int FriendCount;
    public int Intergral;
    public int Vip;
    public int Gold;
    public int Exp;

    public TaoFaPlayerInfo()
    {
    }
}

public class TaoFaInfo
{
    public Dictionary<int, TaoFaPlayerInfo> PlayerInfo;
    public int ShengLiMax;
    public bagReward Reward;

    public TaoFaInfo()
    {
    }
}
