/// <summary>
/// Texture paths of the common buttons, for ComUICtrl.CreateStateButton and the like.
/// </summary>
public static class CommonBtnType
{
    public const string blue3 = "CommonBtnUI/blue3";
}
