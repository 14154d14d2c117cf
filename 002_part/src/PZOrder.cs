/// <summary>
/// Z values of the page layers (more negative is nearer the camera): Top over the page, Moving
/// over Top for what moves or is dragged.
/// </summary>
public enum PZOrder
{
    Top = -20,
    Moving = -30,
}
