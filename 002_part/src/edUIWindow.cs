/// <summary>
/// Window ids of the UI panels.
/// </summary>
public static class edUIWindow
{
    public const int PANEL_2_GAMEFRIENDLY = 2;
}
