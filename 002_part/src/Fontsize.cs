/// <summary>
/// Names four font sizes, BIG, MID, SML and BTN, with values 0 to 3.
/// </summary>
public enum FontSize
{
    BIG,

    MID,

    SML,

    BTN,
}
