/// <summary>
/// The design resolution the layouts are written for (640 x 960).
/// </summary>
public enum MagicNumber
{
    INT_640 = MyPanelBase.MAIN_WIDTH,
    INT_960 = MyPanelBase.MAIN_HEIGHT,
}
