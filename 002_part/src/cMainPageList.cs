using UnityEngine;

/// <summary>
/// The home page (first button of the bottom bar): hosts the home content, MainPageMeths.
/// </summary>
public class cMainPageList : PageBase
{
    public override void Start()
    {
        base.Start();
        CreatePanel<MainPageMeths>(transform, Vector3.zero);
    }
}
