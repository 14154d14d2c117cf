/// <summary>
/// Height of the info strip of the strengthen page, in local units.
/// </summary>
public static class InfoSize
{
    public const int Height = 40;
}
