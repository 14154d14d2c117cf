using UnityEngine;

/// <summary>
/// The site the game is shown in: the player's screen area, in pixels.
/// </summary>
public static class WebCtrl
{
    public class Site
    {
        public float Width { get { return Screen.width; } }
        public float Height { get { return Screen.height; } }
    }

    public static readonly Site site = new Site();
}
