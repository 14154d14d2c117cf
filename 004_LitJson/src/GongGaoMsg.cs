/// <summary>
/// A system notice for the ticker (UserInfo.SysNotice, SystemNotice pushes); Type 2 is shown in
/// the challenge colour, Type 1 notices are kept locally.
/// </summary>
public class GongGaoMsg
{
    public int Type;
    public string Text;
}
