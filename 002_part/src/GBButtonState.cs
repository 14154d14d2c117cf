/// <summary>
/// States passed to TexStateButton.SetButtonState(int); the number is the texture suffix, so
/// Disable_2 shows the "_2" texture of a tab that cannot be clicked.
/// </summary>
public static class GBButtonState
{
    public const int Normal = 1;
    public const int Disable_2 = 2;
}
