/*
 * Plain data record of a type code, content text and time.
 */
using System;

public class MsgSystem
{
    public int Type;
    public string Content;
    public int Time;
}
