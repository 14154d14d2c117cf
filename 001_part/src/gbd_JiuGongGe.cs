/*
 * Holds two static single-cell layouts and a CI_ constant whose value 0 matches each layout's only
 * cell.
 */
using UnityEngine;
public class gbd_JiuGongGe
{

    //CI:CELL_INFO
    public const int CI_JiuGongGe_Pos_bg = 0;

/// <summary>
/// Written on one line: a 132 by 21 comm/bg_Fang strip with a dark tint at alpha 88/255 (about 35%)
/// and a 5 by 1 second Rect.
/// </summary>
public static GB_Goblin_Info PlayerNameBG = new GB_Goblin_Info(
0, new GB_CELL_INFO[] { new GB_CELL_INFO(GBE_DrawType.Normal, new Vector2(0, 0), new Vector2(0, 0), new Rect(-66, -10, 132, 21), new Rect(0, 2, 5, 1), new GB_CELL_ANIM_FRAME[] { new GB_CELL_ANIM_FRAME(0, "comm/bg_Fang", new Color(38 / 255f, 29 / 255f, 17 / 255f, 88 / 255f)), }), });
	/// <summary>
	/// The only cell is centred on the origin, and its first and second Rects are the same size,
	/// 160 by 94.
	/// </summary>
	public static GB_Goblin_Info JiuGongGe_Pos = new GB_Goblin_Info(
	0,
	new GB_CELL_INFO[]
	{
		new GB_CELL_INFO(
		GBE_DrawType.Normal,
		new Vector2(0, 0),
		new Vector2(0, 0),
		new Rect(-80, -47, 160, 94),
		new Rect(0, 0, 160, 94),
		new GB_CELL_ANIM_FRAME[]{
			new GB_CELL_ANIM_FRAME(0,"JiuGongGe/JiuGongGe_PosSelect",new Color(1f, 1f, 1f, 1f)),
			}),
	});
}
