/// <summary>
/// Size of the active (big) card picture, in local units.
/// </summary>
public static class CardNewSizeActive
{
    public const int Width = 50;
    public const int Height = 66;
}
