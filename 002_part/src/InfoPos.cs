/// <summary>
/// Rows of the strengthen page: y_1 the upper row of vice cards, y the lower one.
/// </summary>
public static class InfoPos
{
    public const float y_1 = 29.43318f;
    public const float y = 2.518524f;
}
