/*
 * Holds two fixed layouts as static GB_Goblin_Info objects, built once when the class is first
 * initialised: a framed panel and a two-part level-up banner. Each layout is an ordered array of
 * GB_CELL_INFO entries. Each entry pairs a draw type, two vectors, a placement Rect and a source
 * Rect with a single frame that names a sprite path and a tint colour. The integer constants
 * record positions in these arrays, so the constants and the cell order must be changed together.
 */
using UnityEngine;
/// <summary>
/// Has only constants and static fields, so nothing here is per instance. Every reader shares the
/// same arrays, and replacing an element changes the layout for all of them.
/// </summary>
public class gbd_UpGrade
{
	/// <summary>
	/// Index 5 of lv_up is the StrengthenResultInfo/txt_sheng cell, the left half of the caption,
	/// spanning x -140 to 0.
	/// </summary>
	public const int CI_lv_up_txt_0 = 5;
	/// <summary>
	/// Index 6 is the txt_ji cell beside it, from x 0 to 140. Adding or removing cells before these
	/// in lv_up shifts both positions.
	/// </summary>
	public const int CI_lv_up_txt_1 = 6;
	/// <summary>
	/// A 21-cell panel in which every Rect is Unity's (x, y, width, height). The first cell
	/// stretches a single pixel of comm/bg_Fang (source 2,2,1,1) to 423 by 508, and the nine-grid
	/// SkillBG frame around it is 437 by 522. Thin kuang_2 and kuang_1 strips form rules,
	/// translucent black bg_Fang cells form panels, and the BaiXian lines shrink a 639-wide source
	/// to 251. The two UpGrade/long cells mirror each other: x -277 with width 159 spans -277 to
	/// -118, and x 278 with width -159 spans 119 to 278.
	/// </summary>
	public static GB_Goblin_Info Kuang_BG = new GB_Goblin_Info(0, new GB_CELL_INFO[21]
	{
		new GB_CELL_INFO(GBE_DrawType.Normal, new Vector2(0f, 0f), new Vector2(0f, 0f), new Rect(-212f, -287f, 423f, 508f), new Rect(2f, 2f, 1f, 1f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "comm/bg_Fang", new Color(0.49411765f, 0.4392157f, 0.3137255f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.NineGrid, new Vector2(26f, 26f), new Vector2(27f, 27f), new Rect(-218f, -295f, 437f, 522f), new Rect(0f, 0f, 54f, 54f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "UpGrade/SkillBG", new Color(1f, 1f, 1f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new Vector2(0f, 0f), new Vector2(0f, 0f), new Rect(-210f, 20f, 421f, 6f), new Rect(1f, 0f, 12f, 6f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "UpGrade/kuang_2", new Color(1f, 1f, 1f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new Vector2(0f, 0f), new Vector2(0f, 0f), new Rect(-190f, 219f, 380f, 6f), new Rect(0f, 0f, 14f, 6f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "UpGrade/kuang_2", new Color(1f, 1f, 1f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new Vector2(0f, 0f), new Vector2(0f, 0f), new Rect(-190f, -293f, 380f, 6f), new Rect(0f, 0f, 14f, 6f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "UpGrade/kuang_2", new Color(1f, 1f, 1f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new Vector2(0f, 0f), new Vector2(0f, 0f), new Rect(-216f, 45f, 7f, 180f), new Rect(0f, 0f, 7f, 6f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "UpGrade/kuang_1", new Color(1f, 1f, 1f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new Vector2(0f, 0f), new Vector2(0f, 0f), new Rect(210f, 45f, 7f, 180f), new Rect(0f, 0f, 7f, 6f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "UpGrade/kuang_1", new Color(1f, 1f, 1f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new Vector2(0f, 0f), new Vector2(0f, 0f), new Rect(-148f, 39f, 303f, 108f), new Rect(0f, 2f, 5f, 1f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "comm/bg_Fang", new Color(0f, 0f, 0f, 0.15686275f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new Vector2(0f, 0f), new Vector2(0f, 0f), new Rect(-123f, -19f, 227f, 28f), new Rect(0f, 2f, 5f, 1f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "comm/bg_Fang", new Color(0f, 0f, 0f, 0.19607843f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new Vector2(0f, 0f), new Vector2(0f, 0f), new Rect(-185f, -174f, 369f, 72f), new Rect(2f, 2f, 1f, 1f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "comm/bg_Fang", new Color(0f, 0f, 0f, 0.19607843f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new Vector2(0f, 0f), new Vector2(0f, 0f), new Rect(-187f, -268f, 369f, 72f), new Rect(2f, 2f, 1f, 1f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "comm/bg_Fang", new Color(0f, 0f, 0f, 0.19607843f))
		}),
		new GB_CELL_INFO(GBE_DrawType.NineGrid, new Vector2(6f, 6f), new Vector2(7f, 7f), new Rect(-189f, -178f, 377f, 80f), new Rect(0f, 0f, 14f, 14f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "NewTreasureSelectUI/TreasurePart_Kuang_1", new Color(1f, 1f, 1f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.NineGrid, new Vector2(6f, 6f), new Vector2(7f, 7f), new Rect(-189f, -272f, 377f, 80f), new Rect(0f, 0f, 14f, 14f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "NewTreasureSelectUI/TreasurePart_Kuang_1", new Color(1f, 1f, 1f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new Vector2(0f, 0f), new Vector2(0f, 0f), new Rect(-182f, -176f, 75f, 74f), new Rect(0f, 0f, 75f, 74f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "comm/libao2", new Color(1f, 1f, 1f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new Vector2(0f, 0f), new Vector2(0f, 0f), new Rect(-182f, -270f, 77f, 73f), new Rect(0f, 0f, 77f, 73f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "comm/libao1", new Color(1f, 1f, 1f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new Vector2(0f, 0f), new Vector2(0f, 0f), new Rect(-95f, -69f, 44f, 44f), new Rect(0f, 0f, 135f, 135f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "CommonBg/YuanBaoSliver", new Color(1f, 1f, 1f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new Vector2(0f, 0f), new Vector2(0f, 0f), new Rect(48f, -69f, 44f, 44f), new Rect(0f, 0f, 135f, 135f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "CommonBg/YuanBaoChongZhi_1", new Color(1f, 1f, 1f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new Vector2(0f, 0f), new Vector2(0f, 0f), new Rect(-132f, 111f, 251f, 1f), new Rect(0f, 0f, 639f, 1f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "CommonBtnUI/BaiXian", new Color(1f, 1f, 1f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new Vector2(0f, 0f), new Vector2(0f, 0f), new Rect(-132f, 73f, 251f, 1f), new Rect(0f, 0f, 639f, 1f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "CommonBtnUI/BaiXian", new Color(1f, 1f, 1f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new Vector2(0f, 0f), new Vector2(0f, 0f), new Rect(-277f, -283f, 159f, 578f), new Rect(0f, 0f, 159f, 578f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "UpGrade/long", new Color(1f, 1f, 1f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new Vector2(0f, 0f), new Vector2(0f, 0f), new Rect(278f, -283f, -159f, 578f), new Rect(0f, 0f, 159f, 578f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "UpGrade/long", new Color(1f, 1f, 1f, 1f))
		})
	});

	/// <summary>
	/// A seven-cell banner built mostly from StrengthenResultInfo/TopTextBG. Cells 0 and 1 draw the
	/// full 461 by 31 image at y 67 to 98 and, with height -31, at -98 to -67. Cells 2 and 3
	/// stretch a two-pixel row taken at source y 32 to 612 by 67, one above y 0 and one below it,
	/// so vertically the four pieces cover -98 to 98. Cells 0 and 1 are the only Normal cells here
	/// with non-zero vectors. Cell 4 shows the title at its native 551 by 94, and cells 5 and 6
	/// scale 78-wide sources up to 140 by 150.
	/// </summary>
	public static GB_Goblin_Info lv_up = new GB_Goblin_Info(0, new GB_CELL_INFO[7]
	{
		new GB_CELL_INFO(GBE_DrawType.Normal, new Vector2(0f, 33f), new Vector2(0f, 34f), new Rect(-230f, 67f, 461f, 31f), new Rect(0f, 0f, 461f, 31f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "StrengthenResultInfo/TopTextBG", new Color(1f, 1f, 1f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new Vector2(0f, 33f), new Vector2(0f, 34f), new Rect(-230f, -67f, 461f, -31f), new Rect(0f, 0f, 461f, 31f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "StrengthenResultInfo/TopTextBG", new Color(1f, 1f, 1f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new Vector2(0f, 0f), new Vector2(0f, 0f), new Rect(-306f, 0f, 612f, 67f), new Rect(0f, 32f, 461f, 2f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "StrengthenResultInfo/TopTextBG", new Color(1f, 1f, 1f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new Vector2(0f, 0f), new Vector2(0f, 0f), new Rect(-306f, 0f, 612f, -67f), new Rect(0f, 32f, 461f, 2f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "StrengthenResultInfo/TopTextBG", new Color(1f, 1f, 1f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new Vector2(0f, 0f), new Vector2(0f, 0f), new Rect(-275f, -47f, 551f, 94f), new Rect(0f, 0f, 551f, 94f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "GainCardInfo/Title_GainCard_2", new Color(1f, 1f, 1f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new Vector2(0f, 0f), new Vector2(0f, 0f), new Rect(-140f, -75f, 140f, 150f), new Rect(0f, 0f, 78f, 88f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "StrengthenResultInfo/txt_sheng", new Color(1f, 1f, 1f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new Vector2(0f, 0f), new Vector2(0f, 0f), new Rect(0f, -75f, 140f, 150f), new Rect(0f, 0f, 78f, 89f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "StrengthenResultInfo/txt_ji", new Color(1f, 1f, 1f, 1f))
		})
	});

}
