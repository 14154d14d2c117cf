/// <summary>
/// Three static layouts: bg_tip, a 258 by 31 fill with a line on its top and bottom edges; bg_BG,
/// two stacked nine-grid cells; and bg_Msg, one nine-grid cell the same 633 by 249 size as bg_BG's
/// first cell.
/// </summary>
public class gbd_Msg
{
	/// <summary>
	/// 0 indexes bg_BG's first cell, the tinted comm/bg_Yuan nine-grid, not the
	/// comm/huakuang_TouMing frame at index 1.
	/// </summary>
	public const int CI_bg_BG_bg = 0;

	/// <summary>
	/// The two BaiXian lines sit at y -15 and 15, which are the bottom and top of the fill, whose
	/// first Rect runs from -15 to 16.
	/// </summary>
	public static GB_Goblin_Info bg_tip = new GB_Goblin_Info(0f, new GB_CELL_INFO[]
	{
		new GB_CELL_INFO(
			GBE_DrawType.Normal,
			new UnityEngine.Vector2(0f, 0f),
			new UnityEngine.Vector2(0f, 0f),
			new UnityEngine.Rect(-129f, -15f, 258f, 31f),
			new UnityEngine.Rect(0f, 2f, 4f, 1f),
			new GB_CELL_ANIM_FRAME[]
			{
				new GB_CELL_ANIM_FRAME(0, "comm/bg_Fang", new UnityEngine.Color(0f, 0f, 0f, 0.3137255f))
			}),
		new GB_CELL_INFO(
			GBE_DrawType.Normal,
			new UnityEngine.Vector2(0f, 0f),
			new UnityEngine.Vector2(0f, 0f),
			new UnityEngine.Rect(-129f, -15f, 258f, 1f),
			new UnityEngine.Rect(0f, 1f, 639f, 2f),
			new GB_CELL_ANIM_FRAME[]
			{
				new GB_CELL_ANIM_FRAME(0, "CommonBtnUI/BaiXian", new UnityEngine.Color(1f, 1f, 1f, 1f))
			}),
		new GB_CELL_INFO(
			GBE_DrawType.Normal,
			new UnityEngine.Vector2(0f, 0f),
			new UnityEngine.Vector2(0f, 0f),
			new UnityEngine.Rect(-129f, 15f, 258f, 1f),
			new UnityEngine.Rect(0f, 0f, 639f, 2f),
			new GB_CELL_ANIM_FRAME[]
			{
				new GB_CELL_ANIM_FRAME(0, "CommonBtnUI/BaiXian", new UnityEngine.Color(1f, 1f, 1f, 1f))
			})
	});

	/// <summary>
	/// The frame cell is inset by 4 from the fill on every side: x -312 versus -316 with width 625
	/// versus 633, and y -120 versus -124 with height 241 versus 249.
	/// </summary>
	public static GB_Goblin_Info bg_BG = new GB_Goblin_Info(0f, new GB_CELL_INFO[]
	{
		new GB_CELL_INFO(
			GBE_DrawType.NineGrid,
			new UnityEngine.Vector2(6f, 6f),
			new UnityEngine.Vector2(7f, 7f),
			new UnityEngine.Rect(-316f, -124f, 633f, 249f),
			new UnityEngine.Rect(0f, 0f, 13f, 12f),
			new GB_CELL_ANIM_FRAME[]
			{
				new GB_CELL_ANIM_FRAME(0, "comm/bg_Yuan", new UnityEngine.Color(0.31764707f, 0.07058824f, 0f, 0.5019608f))
			}),
		new GB_CELL_INFO(
			GBE_DrawType.NineGrid,
			new UnityEngine.Vector2(21f, 21f),
			new UnityEngine.Vector2(22f, 22f),
			new UnityEngine.Rect(-312f, -120f, 625f, 241f),
			new UnityEngine.Rect(0f, 0f, 43f, 43f),
			new GB_CELL_ANIM_FRAME[]
			{
				new GB_CELL_ANIM_FRAME(0, "comm/huakuang_TouMing", new UnityEngine.Color(1f, 1f, 1f, 1f))
			})
	});

	/// <summary>
	/// The vectors (24, 24) and (25, 25) add up to 49, the size of the 49 by 49 second Rect.
	/// </summary>
	public static GB_Goblin_Info bg_Msg = new GB_Goblin_Info(0f, new GB_CELL_INFO[]
	{
		new GB_CELL_INFO(
			GBE_DrawType.NineGrid,
			new UnityEngine.Vector2(24f, 24f),
			new UnityEngine.Vector2(25f, 25f),
			new UnityEngine.Rect(-316f, -124f, 633f, 249f),
			new UnityEngine.Rect(0f, 0f, 49f, 49f),
			new GB_CELL_ANIM_FRAME[]
			{
				new GB_CELL_ANIM_FRAME(0, "Msg/msg_Green", new UnityEngine.Color(1f, 1f, 1f, 1f))
			})
	});
}
