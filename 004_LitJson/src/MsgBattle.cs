/// <summary>
/// A battle inbox entry; Time orders the inbox, newest first.
/// </summary>
public class MsgBattle
{
    public int Type;
    public string Content;
    public int Time;
}
