/// <summary>
/// Z depths: more negative is nearer the camera, so PopWindow at -800 draws over Guide at -500.
/// </summary>
public static class GameDepth
{
    public const float BG_Base = 20;

    public const float ScrollList = -50f;

    public const float PlayerInfoBG = -190;

    public const float PlayerInfo = -200;

    /// <summary>
    /// 主城界面底层按钮的深度
    /// </summary>
    public const float MainBtnBG = -290;

    /// <summary>
    /// 主城界面底层按钮的深度
    /// </summary>
    public const float MainBtn = -300;

    /// <summary>
    /// 奖励界面
    /// </summary>
    public const float Reward = -400;

    /// <summary>
    /// 教程箭头
    /// </summary>
    public const float Guide = -500f;

    public const float PopWindow = -800f;
}
