/// <summary>
/// System-wide layout constants.
/// </summary>
public static class systemConst
{
    /// <summary>
    /// Digit spacing of money amounts drawn with ImageNum/LevelNum (the spacing the other LevelNum
    /// numbers use).
    /// </summary>
    public const int MAX_MONEY_BIT_AMOUNT = 37;
}
