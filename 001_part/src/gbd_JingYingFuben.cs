/*
 * Holds one static nine-grid layout, 629 by 142 around the origin, with points (17,12) and (18,13)
 * inside its 36 by 26 second Rect.
 */
using UnityEngine;

public class gbd_JingYingFuben
{
    public static GB_Goblin_Info talkBG = new GB_Goblin_Info(
        0,
        new GB_CELL_INFO[]
        {
        new GB_CELL_INFO(
        GBE_DrawType.NineGrid,
        new Vector2(17, 12),
        new Vector2(18, 13),
        new Rect(-314, -71, 629, 142),
        new Rect(0, 0, 36, 26),
        new GB_CELL_ANIM_FRAME[]{
            new GB_CELL_ANIM_FRAME(0,"JingYingFuben/talkBG",new Color(1f, 1f, 1f, 1f)),
            }),
        }
    );
}
