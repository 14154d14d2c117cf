/// <summary>
/// Static layout data for five panels: a nine-cell framed panel, a single opaque rectangle, a
/// tinted NineGrid box, a framed box with a horizontal strip, and a NineGrid icon. The int
/// constants are small values that fall inside the cell arrays they are named after. No code ties
/// the constants to those arrays, so if cells are reordered or removed, the constants keep their
/// old numbers. Every field is public static and not readonly, so readers share one instance each.
/// </summary>
public class gbd_RenWu
{
	/// <summary>
	/// Taken as a zero-based position in taksbg, 0 is the translucent NineGrid base cell drawn with
	/// comm/bg_Yuan.
	/// </summary>
	public const int CI_taksbg_bg = 0;

	/// <summary>
	/// Position 1 in taksbg is the 600 by 30 top bar drawn with comm/bg_Fang in an opaque tint.
	/// </summary>
	public const int CI_taksbg_bg_Long = 1;

	/// <summary>
	/// The value is 3, not 2. Position 3 is the fourth cell, a 390 by 59 comm/bg_Fang rectangle
	/// whose Color has alpha 0. Position 2 is the 278 by 149 cell with alpha about 0.59.
	/// </summary>
	public const int CI_taksbg_bg_2 = 3;

	/// <summary>
	/// boss_txt_bg has a single cell, so 0 is its only valid position.
	/// </summary>
	public const int CI_boss_txt_bg_bg = 0;

	/// <summary>
	/// The first cell spans x -315 to 316 and y -174 to 175, and the closing RenWu/taksbg NineGrid
	/// cell sits about 3 units inside it. The two 193-wide lines at y 16 and -35 lie within the
	/// dark cell at x 29 to 307, y -83 to 66. The end pieces at x -285 (width 134) and 286 (width
	/// -134) cover -285 to -151 and 152 to 286, since xMax is x + width, and they sit on the top
	/// bar at y 137 to 167.
	/// </summary>
	public static GB_Goblin_Info taksbg = new GB_Goblin_Info(0f, new GB_CELL_INFO[]
	{
		new GB_CELL_INFO(GBE_DrawType.NineGrid, new UnityEngine.Vector2(5f, 5f), new UnityEngine.Vector2(6f, 6f), new UnityEngine.Rect(-315f, -174f, 631f, 349f), new UnityEngine.Rect(0f, 0f, 13f, 12f), new GB_CELL_ANIM_FRAME[]
		{
			new GB_CELL_ANIM_FRAME(0, "comm/bg_Yuan", new UnityEngine.Color(0.023529412f, 0.26666668f, 0.19215687f, 0.4f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new UnityEngine.Vector2(0f, 0f), new UnityEngine.Vector2(0f, 0f), new UnityEngine.Rect(-299f, 137f, 600f, 30f), new UnityEngine.Rect(2f, 2f, 1f, 1f), new GB_CELL_ANIM_FRAME[]
		{
			new GB_CELL_ANIM_FRAME(0, "comm/bg_Fang", new UnityEngine.Color(0.39215687f, 0.2509804f, 0.12941177f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new UnityEngine.Vector2(0f, 0f), new UnityEngine.Vector2(0f, 0f), new UnityEngine.Rect(29f, -83f, 278f, 149f), new UnityEngine.Rect(0f, 1f, 4f, 2f), new GB_CELL_ANIM_FRAME[]
		{
			new GB_CELL_ANIM_FRAME(0, "comm/bg_Fang", new UnityEngine.Color(0f, 0f, 0f, 0.5882353f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new UnityEngine.Vector2(0f, 0f), new UnityEngine.Vector2(0f, 0f), new UnityEngine.Rect(-292f, -154f, 390f, 59f), new UnityEngine.Rect(0f, 1f, 4f, 2f), new GB_CELL_ANIM_FRAME[]
		{
			new GB_CELL_ANIM_FRAME(0, "comm/bg_Fang", new UnityEngine.Color(0f, 0f, 0f, 0f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new UnityEngine.Vector2(0f, 0f), new UnityEngine.Vector2(0f, 0f), new UnityEngine.Rect(99f, 16f, 193f, 2f), new UnityEngine.Rect(0f, 0f, 639f, 1f), new GB_CELL_ANIM_FRAME[]
		{
			new GB_CELL_ANIM_FRAME(0, "CommonBtnUI/BaiXian", new UnityEngine.Color(1f, 1f, 1f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new UnityEngine.Vector2(0f, 0f), new UnityEngine.Vector2(0f, 0f), new UnityEngine.Rect(99f, -35f, 193f, 2f), new UnityEngine.Rect(0f, 0f, 639f, 1f), new GB_CELL_ANIM_FRAME[]
		{
			new GB_CELL_ANIM_FRAME(0, "CommonBtnUI/BaiXian", new UnityEngine.Color(1f, 1f, 1f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new UnityEngine.Vector2(0f, 0f), new UnityEngine.Vector2(0f, 0f), new UnityEngine.Rect(-285f, 138f, 134f, 30f), new UnityEngine.Rect(0f, 0f, 208f, 49f), new GB_CELL_ANIM_FRAME[]
		{
			new GB_CELL_ANIM_FRAME(0, "ChallengeBattleUIInfo/long", new UnityEngine.Color(0f, 0f, 0f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new UnityEngine.Vector2(0f, 0f), new UnityEngine.Vector2(0f, 0f), new UnityEngine.Rect(286f, 138f, -134f, 30f), new UnityEngine.Rect(0f, 0f, 208f, 49f), new GB_CELL_ANIM_FRAME[]
		{
			new GB_CELL_ANIM_FRAME(0, "ChallengeBattleUIInfo/long", new UnityEngine.Color(0f, 0f, 0f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.NineGrid, new UnityEngine.Vector2(27f, 39f), new UnityEngine.Vector2(28f, 40f), new UnityEngine.Rect(-312f, -171f, 625f, 344f), new UnityEngine.Rect(0f, 0f, 55f, 66f), new GB_CELL_ANIM_FRAME[]
		{
			new GB_CELL_ANIM_FRAME(0, "RenWu/taksbg", new UnityEngine.Color(1f, 1f, 1f, 1f))
		})
	});

	/// <summary>
	/// A single opaque black Normal cell, 399 by 63, spanning x -199 to 200 and y -31 to 32.
	/// </summary>
	public static GB_Goblin_Info boss_txt_bg = new GB_Goblin_Info(0f, new GB_CELL_INFO[]
	{
		new GB_CELL_INFO(GBE_DrawType.Normal, new UnityEngine.Vector2(0f, 0f), new UnityEngine.Vector2(0f, 0f), new UnityEngine.Rect(-199f, -31f, 399f, 63f), new UnityEngine.Rect(0f, 1f, 4f, 2f), new GB_CELL_ANIM_FRAME[]
		{
			new GB_CELL_ANIM_FRAME(0, "comm/bg_Fang", new UnityEngine.Color(0f, 0f, 0f, 1f))
		})
	});

	/// <summary>
	/// A NineGrid box of 346 by 243 built from a 55 by 57 second Rect and tinted black at alpha
	/// 0.5019608, about half.
	/// </summary>
	public static GB_Goblin_Info talkbg = new GB_Goblin_Info(0f, new GB_CELL_INFO[]
	{
		new GB_CELL_INFO(GBE_DrawType.NineGrid, new UnityEngine.Vector2(29f, 24f), new UnityEngine.Vector2(30f, 25f), new UnityEngine.Rect(-173f, -121f, 346f, 243f), new UnityEngine.Rect(0f, 0f, 55f, 57f), new GB_CELL_ANIM_FRAME[]
		{
			new GB_CELL_ANIM_FRAME(0, "RenWu/talkbg", new UnityEngine.Color(0f, 0f, 0f, 0.5019608f))
		})
	});

	/// <summary>
	/// A frame of 546 by 509 spanning y -254 to 255. The 12-tall strip at y -70 runs the frame's
	/// full width, x -273 to 273.
	/// </summary>
	public static GB_Goblin_Info baoxiang = new GB_Goblin_Info(0f, new GB_CELL_INFO[]
	{
		new GB_CELL_INFO(GBE_DrawType.NineGrid, new UnityEngine.Vector2(31f, 30f), new UnityEngine.Vector2(32f, 31f), new UnityEngine.Rect(-273f, -254f, 546f, 509f), new UnityEngine.Rect(0f, 0f, 66f, 64f), new GB_CELL_ANIM_FRAME[]
		{
			new GB_CELL_ANIM_FRAME(0, "RenWu/baoxiangkuang", new UnityEngine.Color(1f, 1f, 1f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new UnityEngine.Vector2(0f, 0f), new UnityEngine.Vector2(0f, 0f), new UnityEngine.Rect(-273f, -70f, 546f, 12f), new UnityEngine.Rect(0f, 0f, 633f, 12f), new GB_CELL_ANIM_FRAME[]
		{
			new GB_CELL_ANIM_FRAME(0, "GainCardInfo/MidBG_Treasure_Up", new UnityEngine.Color(1f, 1f, 1f, 1f))
		})
	});

	/// <summary>
	/// Both Rects are 118 wide and only the heights differ, 10 against 60. The Vector2 x values are
	/// 0.
	/// </summary>
	public static GB_Goblin_Info ico_zhanchang = new GB_Goblin_Info(0f, new GB_CELL_INFO[]
	{
		new GB_CELL_INFO(GBE_DrawType.NineGrid, new UnityEngine.Vector2(0f, 5f), new UnityEngine.Vector2(0f, 4f), new UnityEngine.Rect(-59f, -30f, 118f, 60f), new UnityEngine.Rect(0f, 0f, 118f, 10f), new GB_CELL_ANIM_FRAME[]
		{
			new GB_CELL_ANIM_FRAME(0, "RenWu/ico_zhanchang", new UnityEngine.Color(1f, 1f, 1f, 1f))
		})
	});
}
