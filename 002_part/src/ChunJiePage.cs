/*
 * Supplies the Spring Festival page for ChunJiePageBase: it reports its page type and places three
 * sprites from the base path in CreateBG.
 */
using UnityEngine;

/// <summary>
/// 春节页面
/// </summary>
class ChunJiePage : ChunJiePageBase
{
    protected override EPageType PageType
    {
        get
        {
            return EPageType.Chunjie;
        }
    }

    protected override void CreateBG()
    {
        // The z values 10, -1 and -10 stack the sprites back to front, so the background sits
        // behind both overlays.
        Goblin.CreateSimple(transform, new Vector3(0f, -7.5f, 10f), path + "chunjieBg", null, GBE_Anchor.MiddleCenter);
        Goblin.CreateSimple(transform, new Vector3(0f, 59.375f, -1f), path + "zi1", null, GBE_Anchor.MiddleCenter);
        Goblin.CreateSimple(transform, new Vector3(0f, -28.11324f, -10f), path + "hufujiangchi", null, GBE_Anchor.MiddleCenter);
    }

}
