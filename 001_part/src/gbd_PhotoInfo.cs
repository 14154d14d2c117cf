/// <summary>
/// Holds two static layouts for a bordered panel. Each is a GB_Goblin_Info built from 0f and an
/// ordered array of eleven GB_CELL_INFO cells. Every cell pairs a GBE_DrawType with two Vector2
/// values, two Rects and a one-frame GB_CELL_ANIM_FRAME array that gives frame 0, a sprite path and
/// a tint Color; NineGrid cells carry nonzero Vector2 pairs, while Normal cells carry zeros. No
/// logic runs here: the static initializer builds the arrays once. Both fields are public static
/// and not readonly, so all readers share one instance, and an assignment anywhere replaces it for
/// every later reader.
/// </summary>
public class gbd_PhotoInfo
{
	/// <summary>
	/// Zero-based cells 0 and 10 are NineGrid frames over nearly the same area: cell 0 spans x -313
	/// to 314 and y -147 to 147, and cell 10 sits 2 to 3 units inside it. The two 3-tall lines at y
	/// -74 and -121 bound the TopTextBG cell, which covers y -121 to -71. Cells 7 and 9 have width
	/// -134. Unity's Rect takes xMax as x + width, so they cover x -162 to -28 and 169 to 303,
	/// beside cells 6 and 8 at -302 to -168 and 33 to 167.
	/// </summary>
	public static GB_Goblin_Info CardPhoto_BG = new GB_Goblin_Info(0f, new GB_CELL_INFO[]
	{
		new GB_CELL_INFO(GBE_DrawType.NineGrid, new UnityEngine.Vector2(5f, 5f), new UnityEngine.Vector2(6f, 6f), new UnityEngine.Rect(-313f, -147f, 627f, 294f), new UnityEngine.Rect(0f, 0f, 13f, 12f), new GB_CELL_ANIM_FRAME[]
		{
			new GB_CELL_ANIM_FRAME(0, "comm/bg_Yuan", new UnityEngine.Color(0.023529412f, 0.26666668f, 0.19215687f, 0.4f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new UnityEngine.Vector2(0f, 0f), new UnityEngine.Vector2(0f, 0f), new UnityEngine.Rect(-306f, 109f, 617f, 33f), new UnityEngine.Rect(2f, 2f, 1f, 1f), new GB_CELL_ANIM_FRAME[]
		{
			new GB_CELL_ANIM_FRAME(0, "comm/bg_Fang", new UnityEngine.Color(0.47843137f, 0.23921569f, 0.047058824f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new UnityEngine.Vector2(0f, 0f), new UnityEngine.Vector2(0f, 0f), new UnityEngine.Rect(39f, -56f, 257f, 156f), new UnityEngine.Rect(1f, 1f, 2f, 2f), new GB_CELL_ANIM_FRAME[]
		{
			new GB_CELL_ANIM_FRAME(0, "comm/bg_Fang", new UnityEngine.Color(0f, 0f, 0f, 0.50980395f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new UnityEngine.Vector2(0f, 0f), new UnityEngine.Vector2(0f, 0f), new UnityEngine.Rect(-293f, -74f, 403f, 3f), new UnityEngine.Rect(0f, 0f, 639f, 3f), new GB_CELL_ANIM_FRAME[]
		{
			new GB_CELL_ANIM_FRAME(0, "CommonBtnUI/BaiXian", new UnityEngine.Color(1f, 1f, 1f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new UnityEngine.Vector2(0f, 0f), new UnityEngine.Vector2(0f, 0f), new UnityEngine.Rect(-293f, -121f, 403f, 3f), new UnityEngine.Rect(0f, 0f, 639f, 3f), new GB_CELL_ANIM_FRAME[]
		{
			new GB_CELL_ANIM_FRAME(0, "CommonBtnUI/BaiXian", new UnityEngine.Color(1f, 1f, 1f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new UnityEngine.Vector2(0f, 0f), new UnityEngine.Vector2(0f, 0f), new UnityEngine.Rect(-293f, -121f, 403f, 50f), new UnityEngine.Rect(0f, 34f, 461f, 1f), new GB_CELL_ANIM_FRAME[]
		{
			new GB_CELL_ANIM_FRAME(0, "StrengthenResultInfo/TopTextBG", new UnityEngine.Color(1f, 1f, 1f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new UnityEngine.Vector2(0f, 0f), new UnityEngine.Vector2(0f, 0f), new UnityEngine.Rect(-302f, 111f, 134f, 30f), new UnityEngine.Rect(0f, 0f, 208f, 49f), new GB_CELL_ANIM_FRAME[]
		{
			new GB_CELL_ANIM_FRAME(0, "ChallengeBattleUIInfo/long", new UnityEngine.Color(0f, 0f, 0f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new UnityEngine.Vector2(0f, 0f), new UnityEngine.Vector2(0f, 0f), new UnityEngine.Rect(-28f, 111f, -134f, 30f), new UnityEngine.Rect(0f, 0f, 208f, 49f), new GB_CELL_ANIM_FRAME[]
		{
			new GB_CELL_ANIM_FRAME(0, "ChallengeBattleUIInfo/long", new UnityEngine.Color(0f, 0f, 0f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new UnityEngine.Vector2(0f, 0f), new UnityEngine.Vector2(0f, 0f), new UnityEngine.Rect(33f, 111f, 134f, 30f), new UnityEngine.Rect(0f, 0f, 208f, 49f), new GB_CELL_ANIM_FRAME[]
		{
			new GB_CELL_ANIM_FRAME(0, "ChallengeBattleUIInfo/long", new UnityEngine.Color(0f, 0f, 0f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new UnityEngine.Vector2(0f, 0f), new UnityEngine.Vector2(0f, 0f), new UnityEngine.Rect(303f, 111f, -134f, 30f), new UnityEngine.Rect(0f, 0f, 208f, 49f), new GB_CELL_ANIM_FRAME[]
		{
			new GB_CELL_ANIM_FRAME(0, "ChallengeBattleUIInfo/long", new UnityEngine.Color(0f, 0f, 0f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.NineGrid, new UnityEngine.Vector2(21f, 21f), new UnityEngine.Vector2(22f, 22f), new UnityEngine.Rect(-311f, -144f, 623f, 289f), new UnityEngine.Rect(0f, 0f, 43f, 43f), new GB_CELL_ANIM_FRAME[]
		{
			new GB_CELL_ANIM_FRAME(0, "comm/huakuang_TouMing", new UnityEngine.Color(1f, 1f, 1f, 1f))
		})
	});

	/// <summary>
	/// Uses the same eleven cells as CardPhoto_BG, in the same order, with the same sprites,
	/// Colors, second Rects and x positions, but stretched vertically. The outer frame grows from
	/// 294 to 388 tall (y -194 to 194), 47 more on each side. The top bar and its four end pieces
	/// move up 49, from y 109 to 158. The two lines and the TopTextBG band move down 47, from -74
	/// to -121 and from -121 to -168. The dark panel cell grows from 156 to 256 tall and now spans
	/// y -103 to 153. Each field builds its own arrays, so an edit to one never carries over to the
	/// other.
	/// </summary>
	public static GB_Goblin_Info CardPhoto_BG_KR = new GB_Goblin_Info(0f, new GB_CELL_INFO[]
	{
		new GB_CELL_INFO(GBE_DrawType.NineGrid, new UnityEngine.Vector2(5f, 5f), new UnityEngine.Vector2(6f, 6f), new UnityEngine.Rect(-313f, -194f, 627f, 388f), new UnityEngine.Rect(0f, 0f, 13f, 12f), new GB_CELL_ANIM_FRAME[]
		{
			new GB_CELL_ANIM_FRAME(0, "comm/bg_Yuan", new UnityEngine.Color(0.023529412f, 0.26666668f, 0.19215687f, 0.4f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new UnityEngine.Vector2(0f, 0f), new UnityEngine.Vector2(0f, 0f), new UnityEngine.Rect(-306f, 158f, 617f, 33f), new UnityEngine.Rect(2f, 2f, 1f, 1f), new GB_CELL_ANIM_FRAME[]
		{
			new GB_CELL_ANIM_FRAME(0, "comm/bg_Fang", new UnityEngine.Color(0.47843137f, 0.23921569f, 0.047058824f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new UnityEngine.Vector2(0f, 0f), new UnityEngine.Vector2(0f, 0f), new UnityEngine.Rect(39f, -103f, 257f, 256f), new UnityEngine.Rect(1f, 1f, 2f, 2f), new GB_CELL_ANIM_FRAME[]
		{
			new GB_CELL_ANIM_FRAME(0, "comm/bg_Fang", new UnityEngine.Color(0f, 0f, 0f, 0.50980395f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new UnityEngine.Vector2(0f, 0f), new UnityEngine.Vector2(0f, 0f), new UnityEngine.Rect(-293f, -121f, 403f, 3f), new UnityEngine.Rect(0f, 0f, 639f, 3f), new GB_CELL_ANIM_FRAME[]
		{
			new GB_CELL_ANIM_FRAME(0, "CommonBtnUI/BaiXian", new UnityEngine.Color(1f, 1f, 1f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new UnityEngine.Vector2(0f, 0f), new UnityEngine.Vector2(0f, 0f), new UnityEngine.Rect(-293f, -168f, 403f, 3f), new UnityEngine.Rect(0f, 0f, 639f, 3f), new GB_CELL_ANIM_FRAME[]
		{
			new GB_CELL_ANIM_FRAME(0, "CommonBtnUI/BaiXian", new UnityEngine.Color(1f, 1f, 1f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new UnityEngine.Vector2(0f, 0f), new UnityEngine.Vector2(0f, 0f), new UnityEngine.Rect(-293f, -168f, 403f, 50f), new UnityEngine.Rect(0f, 34f, 461f, 1f), new GB_CELL_ANIM_FRAME[]
		{
			new GB_CELL_ANIM_FRAME(0, "StrengthenResultInfo/TopTextBG", new UnityEngine.Color(1f, 1f, 1f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new UnityEngine.Vector2(0f, 0f), new UnityEngine.Vector2(0f, 0f), new UnityEngine.Rect(-302f, 158f, 134f, 30f), new UnityEngine.Rect(0f, 0f, 208f, 49f), new GB_CELL_ANIM_FRAME[]
		{
			new GB_CELL_ANIM_FRAME(0, "ChallengeBattleUIInfo/long", new UnityEngine.Color(0f, 0f, 0f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new UnityEngine.Vector2(0f, 0f), new UnityEngine.Vector2(0f, 0f), new UnityEngine.Rect(-28f, 158f, -134f, 30f), new UnityEngine.Rect(0f, 0f, 208f, 49f), new GB_CELL_ANIM_FRAME[]
		{
			new GB_CELL_ANIM_FRAME(0, "ChallengeBattleUIInfo/long", new UnityEngine.Color(0f, 0f, 0f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new UnityEngine.Vector2(0f, 0f), new UnityEngine.Vector2(0f, 0f), new UnityEngine.Rect(33f, 158f, 134f, 30f), new UnityEngine.Rect(0f, 0f, 208f, 49f), new GB_CELL_ANIM_FRAME[]
		{
			new GB_CELL_ANIM_FRAME(0, "ChallengeBattleUIInfo/long", new UnityEngine.Color(0f, 0f, 0f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new UnityEngine.Vector2(0f, 0f), new UnityEngine.Vector2(0f, 0f), new UnityEngine.Rect(303f, 158f, -134f, 30f), new UnityEngine.Rect(0f, 0f, 208f, 49f), new GB_CELL_ANIM_FRAME[]
		{
			new GB_CELL_ANIM_FRAME(0, "ChallengeBattleUIInfo/long", new UnityEngine.Color(0f, 0f, 0f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.NineGrid, new UnityEngine.Vector2(21f, 21f), new UnityEngine.Vector2(22f, 22f), new UnityEngine.Rect(-311f, -191f, 623f, 383f), new UnityEngine.Rect(0f, 0f, 43f, 43f), new GB_CELL_ANIM_FRAME[]
		{
			new GB_CELL_ANIM_FRAME(0, "comm/huakuang_TouMing", new UnityEngine.Color(1f, 1f, 1f, 1f))
		})
	});
}
