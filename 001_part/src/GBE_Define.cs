/// <summary>
/// How a GB_CELL_INFO is drawn: one quad, or a nine-grid whose borders keep their pixel size.
/// </summary>
public enum GBE_DrawType
{
    Normal,
    NineGrid,
}

/// <summary>
/// The common cells GBHelpler.CreateCommCell builds.
/// </summary>
public enum GBE_ComCellId
{
    Cell_TextBG1,
    Cell_TextBG2,
}

/// <summary>
/// Pivot of Goblin.CreateSimple (see Goblin.CalculateRect). The callers spell the same pivot in
/// several ways; each other spelling is an alias of the member it means.
/// </summary>
public enum GBE_Anchor
{
    MiddleCenter,
    MiddleLeft,
    MiddleRight,
    TopCenter,
    TopLeft,
    TopRight,
    BottomCenter,

    Center = MiddleCenter,
    Middle = MiddleCenter,
    Middle_Center = MiddleCenter,
    MIDDLE_CENTER = MiddleCenter,
    MidCenter = MiddleCenter,
    Mid_Center = MiddleCenter,
    Anchor_Center = MiddleCenter,
    Left = MiddleLeft,
    Left_Center = MiddleLeft,
    Right = MiddleRight,
    Right_Center = MiddleRight,
    Top = TopCenter,
    Up = TopCenter,
    TOP_CENTER = TopCenter,
    UpperCenter = TopCenter,
    Upper_Center = TopCenter,
}
