/*
 * Field-only record of one gift message; Time is the sort key in MainPageMsg_MsgGift.
 */
using System;

public class MsgGift
{
    public int ID;
    public int Type;
    public string Name;
    public int Vip;
    public string Content;
    public int Params;
    public int Time;
}
