/// <summary>
/// Select-button states passed to StateButton.SetButtonState(int, int): 1 normal, 2 selected
/// (GiftPageItem writes the same numbers).
/// </summary>
public static class IState
{
    public const int NORMAL = 1;
    public const int SELECTED = 2;
}
