/*
 * Holds a set of fixed UI background and frame layouts, each a public static GB_Goblin_Info built
 * once at type initialization from a leading 0f and a list of GB_CELL_INFO cells. Every cell gives
 * a draw type (Normal or NineGrid), two Vector2 values, a destination Rect placed around the
 * preset's origin, a source Rect, and one GB_CELL_ANIM_FRAME with index 0, a sprite path and a
 * tint Color. Every Normal cell passes zero for both Vector2 values; only NineGrid cells set them.
 * The fields are not readonly, so reassigning one changes what every later reader gets, and each
 * CI_ constant equals a cell's position in its preset's list.
 */
using UnityEngine;
/// <summary>
/// UI通用背景框架
/// </summary>
public class gbd_CommonBg{
	/// <summary>
	/// Title strip centred on the origin. Three bg_Fang cells tinted black at alpha 122/255 (about
	/// 0.48) run edge to edge from x -174 to -96, -96 to 97 and 97 to 175, all over y -16 to 14.
	/// The two huabian cells are 34 tall (y -17 to 17) and sit at the ends: the right one covers
	/// 111 to 175, and the left one is given as x -110 with width -64, so x plus width is -174, the
	/// strip's left edge.
	/// </summary>
	public static GB_Goblin_Info biaoti_bg = new GB_Goblin_Info(0f,
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-174f,-16f,78f,30f),new Rect(0f,1f,1f,1f),
			new GB_CELL_ANIM_FRAME(0,"comm/bg_Fang",new Color(0f/255f,0f/255f,0f/255f,122f/255f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-96f,-16f,193f,30f),new Rect(1f,1f,1f,1f),
			new GB_CELL_ANIM_FRAME(0,"comm/bg_Fang",new Color(0f/255f,0f/255f,0f/255f,122f/255f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(97f,-16f,78f,30f),new Rect(3f,1f,2f,1f),
			new GB_CELL_ANIM_FRAME(0,"comm/bg_Fang",new Color(0f/255f,0f/255f,0f/255f,122f/255f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-110f,-17f,-64f,34f),new Rect(0f,0f,64f,34f),
			new GB_CELL_ANIM_FRAME(0,"comm/huabian",new Color(1f,1f,1f,1f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(111f,-17f,64f,34f),new Rect(0f,0f,64f,34f),
			new GB_CELL_ANIM_FRAME(0,"comm/huabian",new Color(1f,1f,1f,1f))
		)
	);

	/// <summary>
	/// Zero-based position of the bg_Yuan NineGrid cell, first in tanchukuang_bg_03's list.
	/// </summary>
	public const int CI_tanchukuang_bg_03_shadow = 0;
	/// <summary>
	/// Position of the full-panel CommonBg/tanchukuang_bg_03 cell, second in the list.
	/// </summary>
	public const int CI_tanchukuang_bg_03_bg = 1;
	/// <summary>
	/// Position of the huakuang_TouMing NineGrid cell, the last of nine (indexes 0 to 8). Inserting
	/// a cell ahead of it, as tanchukuang_bg_06 does with its extra separator, moves it to 9, so
	/// this value has to change with the list.
	/// </summary>
	public const int CI_tanchukuang_bg_03_border = 8;
	/// <summary>
	/// Tall dialog frame of nine cells. The bg_Yuan cell spans x -315 to 316 and y -362 to 373, a
	/// little beyond the panel (-308 to 309, -356 to 367) and the border (-312 to 313, -356 to
	/// 372). The title band has the largest y values: a bg_Fang bar at 332 to 366, four black long
	/// cells at 335 to 366, and a 4-unit tanchukuang_bg_03b strip at 329 to 333 under the bar. The
	/// long cells pair up: -301 to -166 with x -29 and width -135 (reaching -164), and 36 to 171
	/// with x 307 and width -135 (reaching 172).
	/// </summary>
	public static GB_Goblin_Info tanchukuang_bg_03 = new GB_Goblin_Info(0f,
		new GB_CELL_INFO(GBE_DrawType.NineGrid,new Vector2(6,6),new Vector2(7,7),new Rect(-315f,-362f,631f,735f),new Rect(0f,0f,13f,12f),
			new GB_CELL_ANIM_FRAME(0,"comm/bg_Yuan",new Color(2f/255f,24f/255f,17f/255f,128f/255f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-308f,-356f,617f,723f),new Rect(0f,0f,617f,734f),
			new GB_CELL_ANIM_FRAME(0,"CommonBg/tanchukuang_bg_03",new Color(1f,1f,1f,1f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-309f,332f,616f,34f),new Rect(2f,2f,1f,1f),
			new GB_CELL_ANIM_FRAME(0,"comm/bg_Fang",new Color(166f/255f,68f/255f,6f/255f,255f/255f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-301f,335f,135f,31f),new Rect(0,0f,208f,49f),
			new GB_CELL_ANIM_FRAME(0,"ChallengeBattleUIInfo/long",new Color(0f/255f,0f/255f,0f/255f,255f/255f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-29f,335f,-135f,31f),new Rect(0,0f,208f,49f),
			new GB_CELL_ANIM_FRAME(0,"ChallengeBattleUIInfo/long",new Color(0f/255f,0f/255f,0f/255f,255f/255f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(36f,335f,135f,31f),new Rect(0,0f,208f,49f),
			new GB_CELL_ANIM_FRAME(0,"ChallengeBattleUIInfo/long",new Color(0f/255f,0f/255f,0f/255f,255f/255f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(307f,335f,-135f,31f),new Rect(0,0f,208f,49f),
			new GB_CELL_ANIM_FRAME(0,"ChallengeBattleUIInfo/long",new Color(0f/255f,0f/255f,0f/255f,255f/255f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-309f,329f,618f,4f),new Rect(5f,0f,615f,4f),
			new GB_CELL_ANIM_FRAME(0,"CommonBg/tanchukuang_bg_03b",new Color(1f,1f,1f,1f))
		),
		new GB_CELL_INFO(GBE_DrawType.NineGrid,new Vector2(21f,21f),new Vector2(22f,22f),new Rect(-312,-356,625,728),new Rect(0f,0f,43f,43f),
			new GB_CELL_ANIM_FRAME(0,"comm/huakuang_TouMing",new Color(1f,1f,1f,1f))
		)
	);

	/// <summary>
	/// Shorter dialog frame of eleven cells: shadow over y -314 to 315, panel -304 to 273, border
	/// -310 to 309. The panel reads the tanchukuang_bg_03 sprite from source row 156 rather than
	/// row 0, and the title cells sit about 63 units lower than in tanchukuang_bg_03. A separator
	/// at y -179 to -175 marks the bottom section, and a black overlay at alpha 50/255 fills -304
	/// up to exactly -179 (-304 + 125). It has no CI_ constants; its border is at index 10.
	/// </summary>
	public static GB_Goblin_Info tanchukuang_bg_01 = new GB_Goblin_Info(0f,
		new GB_CELL_INFO(GBE_DrawType.NineGrid,new Vector2(6,6),new Vector2(7,7),new Rect(-315f,-314f,631f,629f),new Rect(0f,0f,13f,12f),
			new GB_CELL_ANIM_FRAME(0,"comm/bg_Yuan",new Color(2f/255f,24f/255f,17f/255f,128f/255f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-308f,-304f,617f,577f),new Rect(0f,156f,616f,572f),
			new GB_CELL_ANIM_FRAME(0,"CommonBg/tanchukuang_bg_03",new Color(1f,1f,1f,1f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-309f,269f,617f,34f),new Rect(2f,2f,1f,1f),
			new GB_CELL_ANIM_FRAME(0,"comm/bg_Fang",new Color(166f/255f,68f/255f,6f/255f,255f/255f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-309f,-179f,618f,4f),new Rect(5f,0,615f,4f),
			new GB_CELL_ANIM_FRAME(0,"CommonBg/tanchukuang_bg_03b",new Color(1f,1f,1f,1f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-308f,-304f,617f,125f),new Rect(2f,2f,1f,1f),
			new GB_CELL_ANIM_FRAME(0,"comm/bg_Fang",new Color(0f,0f,0f,50f/255f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-301f,271f,135f,31f),new Rect(0,0f,208f,49f),
			new GB_CELL_ANIM_FRAME(0,"ChallengeBattleUIInfo/long",new Color(0f/255f,0f/255f,0f/255f,255f/255f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-30f,271f,-135f,31f),new Rect(0,0f,208f,49f),
			new GB_CELL_ANIM_FRAME(0,"ChallengeBattleUIInfo/long",new Color(0f/255f,0f/255f,0f/255f,255f/255f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(35f,271f,135f,31f),new Rect(0,0f,208f,49f),
			new GB_CELL_ANIM_FRAME(0,"ChallengeBattleUIInfo/long",new Color(0f/255f,0f/255f,0f/255f,255f/255f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(307f,271f,-135f,31f),new Rect(0,0f,208f,49f),
			new GB_CELL_ANIM_FRAME(0,"ChallengeBattleUIInfo/long",new Color(0f/255f,0f/255f,0f/255f,255f/255f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-309f,266f,618f,4f),new Rect(5f,0,615f,4f),
			new GB_CELL_ANIM_FRAME(0,"CommonBg/tanchukuang_bg_03b",new Color(1f,1f,1f,1f))
		),
		new GB_CELL_INFO(GBE_DrawType.NineGrid,new Vector2(21f,21f),new Vector2(22f,22f),new Rect(-312f,-310,625,619),new Rect(0f,0f,43f,43f),
			new GB_CELL_ANIM_FRAME(0,"comm/huakuang_TouMing",new Color(1f,1f,1f,1f))
		)
	);
	/// <summary>
	/// Frame of 540 by 717 made from five horizontal slices of one sprite, all over x -270 to 270.
	/// From the top the destination ranges are 276 to 359, 132 to 276, 98 to 132, -175 to 98 and
	/// -358 to -175; heights 83+144+34+273+183 = 717, and each slice begins where the one below
	/// ends. The fixed slices copy source rows at their own heights (0 to 83, 86 to 120, 122 to
	/// 305), while the 144 and 273 unit fillers take one-row strips at rows 84 and 121. Changing a
	/// height means moving its neighbours' y values to keep the slices touching.
	/// </summary>
	public static GB_Goblin_Info lv_kuang_540x717_0 = new GB_Goblin_Info(0f,
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-270f,276f,540f,83f),new Rect(0f,0f,540f,83f),
			new GB_CELL_ANIM_FRAME(0,"CommonBg/lv_kuang_540x717_0",new Color(1f,1f,1f,1f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-270f,132f,540f,144f),new Rect(0f,84f,540f,1f),
			new GB_CELL_ANIM_FRAME(0,"CommonBg/lv_kuang_540x717_0",new Color(1f,1f,1f,1f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-270f,98f,540f,34f),new Rect(0f,86f,540f,34f),
			new GB_CELL_ANIM_FRAME(0,"CommonBg/lv_kuang_540x717_0",new Color(1f,1f,1f,1f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-270f,-175f,540f,273f),new Rect(0f,121f,540f,1f),
			new GB_CELL_ANIM_FRAME(0,"CommonBg/lv_kuang_540x717_0",new Color(1f,1f,1f,1f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-270f,-358f,540f,183f),new Rect(0f,122f,540f,183f),
			new GB_CELL_ANIM_FRAME(0,"CommonBg/lv_kuang_540x717_0",new Color(1f,1f,1f,1f))
		)
	);
	/// <summary>
	/// Same five-slice geometry as lv_kuang_540x717_0, cell for cell; only the sprite path differs,
	/// so a size edit to one of the _0 to _3 presets must be copied to the other three.
	/// </summary>
	public static GB_Goblin_Info lv_kuang_540x717_1 = new GB_Goblin_Info(0f,
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-270f,276f,540f,83f),new Rect(0f,0f,540f,83f),
			new GB_CELL_ANIM_FRAME(0,"CommonBg/lv_kuang_540x717_1",new Color(1f,1f,1f,1f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-270f,132f,540f,144f),new Rect(0f,84f,540f,1f),
			new GB_CELL_ANIM_FRAME(0,"CommonBg/lv_kuang_540x717_1",new Color(1f,1f,1f,1f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-270f,98f,540f,34f),new Rect(0f,86f,540f,34f),
			new GB_CELL_ANIM_FRAME(0,"CommonBg/lv_kuang_540x717_1",new Color(1f,1f,1f,1f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-270f,-175f,540f,273f),new Rect(0f,121f,540f,1f),
			new GB_CELL_ANIM_FRAME(0,"CommonBg/lv_kuang_540x717_1",new Color(1f,1f,1f,1f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-270f,-358f,540f,183f),new Rect(0f,122f,540f,183f),
			new GB_CELL_ANIM_FRAME(0,"CommonBg/lv_kuang_540x717_1",new Color(1f,1f,1f,1f))
		)
	);
	/// <summary>
	/// Third copy of the 540 by 717 slice layout, reading CommonBg/lv_kuang_540x717_2; its slices
	/// still stack from y -358 to 359.
	/// </summary>
	public static GB_Goblin_Info lv_kuang_540x717_2 = new GB_Goblin_Info(0f,
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-270f,276f,540f,83f),new Rect(0f,0f,540f,83f),
			new GB_CELL_ANIM_FRAME(0,"CommonBg/lv_kuang_540x717_2",new Color(1f,1f,1f,1f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-270f,132f,540f,144f),new Rect(0f,84f,540f,1f),
			new GB_CELL_ANIM_FRAME(0,"CommonBg/lv_kuang_540x717_2",new Color(1f,1f,1f,1f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-270f,98f,540f,34f),new Rect(0f,86f,540f,34f),
			new GB_CELL_ANIM_FRAME(0,"CommonBg/lv_kuang_540x717_2",new Color(1f,1f,1f,1f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-270f,-175f,540f,273f),new Rect(0f,121f,540f,1f),
			new GB_CELL_ANIM_FRAME(0,"CommonBg/lv_kuang_540x717_2",new Color(1f,1f,1f,1f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-270f,-358f,540f,183f),new Rect(0f,122f,540f,183f),
			new GB_CELL_ANIM_FRAME(0,"CommonBg/lv_kuang_540x717_2",new Color(1f,1f,1f,1f))
		)
	);
	/// <summary>
	/// Fourth copy of the 540 by 717 slice layout, reading CommonBg/lv_kuang_540x717_3 with the
	/// same source rows and destination ranges.
	/// </summary>
	public static GB_Goblin_Info lv_kuang_540x717_3 = new GB_Goblin_Info(0f,
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-270f,276f,540f,83f),new Rect(0f,0f,540f,83f),
			new GB_CELL_ANIM_FRAME(0,"CommonBg/lv_kuang_540x717_3",new Color(1f,1f,1f,1f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-270f,132f,540f,144f),new Rect(0f,84f,540f,1f),
			new GB_CELL_ANIM_FRAME(0,"CommonBg/lv_kuang_540x717_3",new Color(1f,1f,1f,1f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-270f,98f,540f,34f),new Rect(0f,86f,540f,34f),
			new GB_CELL_ANIM_FRAME(0,"CommonBg/lv_kuang_540x717_3",new Color(1f,1f,1f,1f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-270f,-175f,540f,273f),new Rect(0f,121f,540f,1f),
			new GB_CELL_ANIM_FRAME(0,"CommonBg/lv_kuang_540x717_3",new Color(1f,1f,1f,1f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-270f,-358f,540f,183f),new Rect(0f,122f,540f,183f),
			new GB_CELL_ANIM_FRAME(0,"CommonBg/lv_kuang_540x717_3",new Color(1f,1f,1f,1f))
		)
	);
	/// <summary>
	/// Ornamented 540 by 717 frame. Its NineGrid base covers x -268 to 269 and y -358 to 359 from a
	/// 537 by 217 source; the Vector2 values have zero x parts and the width equals the source's,
	/// so only the height differs. Ornaments follow: a 408x600 hua2 pair drawn 52 by 196 from a 43
	/// by 165 source over y -179 to 17 (left -263 to -211; right x 264 with width -52, reaching
	/// 212), then hua1 at -267 to -203, y 191 to 294, and hua2 at -202 to -99, y 293 to 358.
	/// </summary>
	public static GB_Goblin_Info lv_kuang_540x717_4 = new GB_Goblin_Info(0f,
		new GB_CELL_INFO(GBE_DrawType.NineGrid,new Vector2(0f,32f),new Vector2(0f,33f),new Rect(-268f,-358f,537f,717f),new Rect(0f,0f,537f,217f),
			new GB_CELL_ANIM_FRAME(0,"CommonBg/lv_kuang_540x717_4",new Color(1f,1f,1f,1f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-263f,-179f,52f,196f),new Rect(0f,0,43f,165f),
			new GB_CELL_ANIM_FRAME(0,"CommonBg/lv_kuang_408x600_5_hua2",new Color(1f,1f,1f,1f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(264f,-179f,-52f,196f),new Rect(0f,0,43f,165f),
			new GB_CELL_ANIM_FRAME(0,"CommonBg/lv_kuang_408x600_5_hua2",new Color(1f,1f,1f,1f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-267f,191f,64f,103f),new Rect(0f,0,64f,103f),
			new GB_CELL_ANIM_FRAME(0,"CommonBg/lv_kuang_540x717_4_hua1",new Color(1f,1f,1f,1f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-202f,293f,103f,65f),new Rect(0f,0,103f,65f),
			new GB_CELL_ANIM_FRAME(0,"CommonBg/lv_kuang_540x717_4_hua2",new Color(1f,1f,1f,1f))
		)
	);
	/// <summary>
	/// Identical to lv_kuang_540x717_4 except that the NineGrid base reads
	/// CommonBg/lv_kuang_540x717_5; the four ornament cells keep the same sprites and places.
	/// </summary>
	public static GB_Goblin_Info lv_kuang_540x717_5 = new GB_Goblin_Info(0f,
		new GB_CELL_INFO(GBE_DrawType.NineGrid,new Vector2(0f,32f),new Vector2(0f,33f),new Rect(-268f,-358f,537f,717f),new Rect(0f,0f,537f,217f),
			new GB_CELL_ANIM_FRAME(0,"CommonBg/lv_kuang_540x717_5",new Color(1f,1f,1f,1f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-263f,-179f,52f,196f),new Rect(0f,0,43f,165f),
			new GB_CELL_ANIM_FRAME(0,"CommonBg/lv_kuang_408x600_5_hua2",new Color(1f,1f,1f,1f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(264f,-179f,-52f,196f),new Rect(0f,0,43f,165f),
			new GB_CELL_ANIM_FRAME(0,"CommonBg/lv_kuang_408x600_5_hua2",new Color(1f,1f,1f,1f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-267f,191f,64f,103f),new Rect(0f,0,64f,103f),
			new GB_CELL_ANIM_FRAME(0,"CommonBg/lv_kuang_540x717_4_hua1",new Color(1f,1f,1f,1f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-202f,293f,103f,65f),new Rect(0f,0,103f,65f),
			new GB_CELL_ANIM_FRAME(0,"CommonBg/lv_kuang_540x717_4_hua2",new Color(1f,1f,1f,1f))
		)
	);
	/// <summary>
	/// Item frame of 172 by 208 from five slices of one sprite over x -86 to 86. From the top: 79
	/// to 104 (source rows 0 to 25), 29 to 79 filled from a 2-row strip at row 26, 23 to 29 (rows
	/// 28 to 34), -99 to 23 filled from a 2-row strip at row 35, and -104 to -99 (rows 38 to 43).
	/// Heights 25+50+6+122+5 = 208, with no gaps between slices.
	/// </summary>
	public static GB_Goblin_Info kuang_172x208_Item = new GB_Goblin_Info(0f,
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-86f,79f,172f,25f),new Rect(0f,0f,172f,25f),
			new GB_CELL_ANIM_FRAME(0,"CommonBg/kuang_172x208_Item",new Color(1f,1f,1f,1f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-86f,29f,172f,50f),new Rect(0f,26f,172f,2f),
			new GB_CELL_ANIM_FRAME(0,"CommonBg/kuang_172x208_Item",new Color(1f,1f,1f,1f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-86f,23f,172f,6f),new Rect(0f,28f,172f,6f),
			new GB_CELL_ANIM_FRAME(0,"CommonBg/kuang_172x208_Item",new Color(1f,1f,1f,1f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-86f,-99f,172f,122f),new Rect(0f,35f,172f,2f),
			new GB_CELL_ANIM_FRAME(0,"CommonBg/kuang_172x208_Item",new Color(1f,1f,1f,1f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-86f,-104f,172f,5f),new Rect(0f,38f,172f,5f),
			new GB_CELL_ANIM_FRAME(0,"CommonBg/kuang_172x208_Item",new Color(1f,1f,1f,1f))
		)
	);
	/// <summary>
	/// Position of the Treasure/zhangliaohun icon cell: index 1, after the item_bg NineGrid at 0
	/// and before the five frame slices at 2 to 6.
	/// </summary>
	public const int CI_kuang_106x128_Item_item = 1;
	/// <summary>
	/// Item slot of 106 by 128. The item_bg NineGrid covers x -50 to 49 and y -60 to 61, the icon
	/// is drawn 96 by 96 at -48 to 48 from a 128 by 128 source, and five
	/// CommonBg/kuang_106x128_Item slices come after both in the list. Those slices stack over y
	/// -64 to 64 (17+25+4+77+5 = 128) and x -53 to 53, with the 25 and 77 unit fillers cut from
	/// one-row strips at rows 18 and 25.
	/// </summary>
	public static GB_Goblin_Info kuang_106x128_Item = new GB_Goblin_Info(0f,
		new GB_CELL_INFO(GBE_DrawType.NineGrid,new Vector2(14,14),new Vector2(15,17),new Rect(-50f,-60,99,121),new Rect(0f,0f,30f,29f),
			new GB_CELL_ANIM_FRAME(0,"RenWu/item_bg",new Color(1f,1f,1f,1f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-48f,-48f,96,96),new Rect(0f,0,128,128),
			new GB_CELL_ANIM_FRAME(0,"Treasure/zhangliaohun",new Color(1f,1f,1f,1f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-53f,47f,106f,17f),new Rect(0f,0f,106f,17f),
			new GB_CELL_ANIM_FRAME(0,"CommonBg/kuang_106x128_Item",new Color(1f,1f,1f,1f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-53f,22f,106f,25f),new Rect(0f,18f,106f,1f),
			new GB_CELL_ANIM_FRAME(0,"CommonBg/kuang_106x128_Item",new Color(1f,1f,1f,1f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-53f,18f,106f,4f),new Rect(0f,19f,106f,4f),
			new GB_CELL_ANIM_FRAME(0,"CommonBg/kuang_106x128_Item",new Color(1f,1f,1f,1f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-53f,-59f,106f,77f),new Rect(0f,25f,106f,1f),
			new GB_CELL_ANIM_FRAME(0,"CommonBg/kuang_106x128_Item",new Color(1f,1f,1f,1f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-53f,-64f,106f,5f),new Rect(0f,27f,106f,5f),
			new GB_CELL_ANIM_FRAME(0,"CommonBg/kuang_106x128_Item",new Color(1f,1f,1f,1f))
		)
	);
	/// <summary>
	/// Position of chose_BG's only cell.
	/// </summary>
	public const int CI_chose_BG_bg = 0;
	/// <summary>
	/// Single bg_Fang panel at x -319 to 321 and y -165 to 166, tinted 101/255, 132/255, 98/255 at
	/// alpha 144/255, about 0.56.
	/// </summary>
	public static GB_Goblin_Info chose_BG = new GB_Goblin_Info(0f,
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-319f,-165f,640,331),new Rect(2f,3f,1f,4f),
			new GB_CELL_ANIM_FRAME(0,"comm/bg_Fang",new Color(101f/255f,132f/255f,98f/255f,144f/255f))
		)
	);

	/// <summary>
	/// Dialog frame of eleven cells, 485 tall in its shadow (y -242 to 243). The panel maps source
	/// rows 250 to 721 of tanchukuang_bg_03 onto y -234 to 237 at the same 471 height. Title cells:
	/// bar 200 to 234, long cells 202 to 233, separator 197 to 201. A black overlay at alpha 50/255
	/// fills -234 to -72, and a second separator at -73 to -69 straddles the overlay's top edge.
	/// The border spans -312 to 313 and -238 to 240.
	/// </summary>
	public static GB_Goblin_Info tanchukuang_bg_02 = new GB_Goblin_Info(0f,
		new GB_CELL_INFO(GBE_DrawType.NineGrid,new Vector2(6,6),new Vector2(7,7),new Rect(-315f,-242f,631f,485f),new Rect(0f,0f,13f,12f),
			new GB_CELL_ANIM_FRAME(0,"comm/bg_Yuan",new Color(2f/255f,24f/255f,17f/255f,128f/255f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-308f,-234f,616f,471f),new Rect(0f,250f,615f,471f),
			new GB_CELL_ANIM_FRAME(0,"CommonBg/tanchukuang_bg_03",new Color(1f,1f,1f,1f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-309f,200f,617f,34f),new Rect(1f,1f,1f,1f),
			new GB_CELL_ANIM_FRAME(0,"comm/bg_Fang",new Color(166f/255f,68f/255f,6f/255f,255f/255f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-308f,-234f,617f,162f),new Rect(1f,1f,1f,1f),
			new GB_CELL_ANIM_FRAME(0,"comm/bg_Fang",new Color(0f,0f,0f,50f/255f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-309f,-73f,618f,4f),new Rect(5f,0,615f,4f),
			new GB_CELL_ANIM_FRAME(0,"CommonBg/tanchukuang_bg_03b",new Color(1f,1f,1f,1f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-301f,202f,135f,31f),new Rect(0,0f,208f,49f),
			new GB_CELL_ANIM_FRAME(0,"ChallengeBattleUIInfo/long",new Color(0f/255f,0f/255f,0f/255f,255f/255f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-30f,202f,-135f,31f),new Rect(0,0f,208f,49f),
			new GB_CELL_ANIM_FRAME(0,"ChallengeBattleUIInfo/long",new Color(0f/255f,0f/255f,0f/255f,255f/255f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(35f,202f,135f,31f),new Rect(0,0f,208f,49f),
			new GB_CELL_ANIM_FRAME(0,"ChallengeBattleUIInfo/long",new Color(0f/255f,0f/255f,0f/255f,255f/255f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(307f,202f,-135f,31f),new Rect(0,0f,208f,49f),
			new GB_CELL_ANIM_FRAME(0,"ChallengeBattleUIInfo/long",new Color(0f/255f,0f/255f,0f/255f,255f/255f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-309f,197f,618f,4f),new Rect(5f,0,615f,4f),
			new GB_CELL_ANIM_FRAME(0,"CommonBg/tanchukuang_bg_03b",new Color(1f,1f,1f,1f))
		),
		new GB_CELL_INFO(GBE_DrawType.NineGrid,new Vector2(21f,21f),new Vector2(22f,22f),new Rect(-312f,-238f,625f,478f),new Rect(0f,0f,43f,43f),
			new GB_CELL_ANIM_FRAME(0,"comm/huakuang_TouMing",new Color(1f,1f,1f,1f))
		)
	);

	/// <summary>
	/// Opaque black bar 650 by 30 (x -325 to 325, y -15 to 15) from three bg_Fang cells: ends of 95
	/// at -325 to -230 and 230 to 325 around a 460 middle. The middle samples source (2,2,1,1),
	/// while the ends sample 3-wide strips starting at source x 0 and x 2.
	/// </summary>
	public static GB_Goblin_Info tiao = new GB_Goblin_Info(0f,
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0,0f),new Rect(-325f,-15f,95f,30),new Rect(0f,2f,3f,1f),
			new GB_CELL_ANIM_FRAME(0,"comm/bg_Fang",new Color(0f/255f,0f/255f, 0f/255f, 255f/255f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0,0f),new Rect(-230f,-15f,460f,30),new Rect(2f,2f,1f,1f),
			new GB_CELL_ANIM_FRAME(0,"comm/bg_Fang",new Color(0f/255f,0f/255f, 0f/255f, 255f/255f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0,0f),new Rect(230f,-15f,95f,30),new Rect(2f,2f,3f,1f),
			new GB_CELL_ANIM_FRAME(0,"comm/bg_Fang",new Color(0f/255f,0f/255f, 0f/255f, 255f/255f))
		)
	);

	/// <summary>
	/// One black bg_Fang panel at alpha 115/255, about 0.45, over x -301 to 301 and y -109 to 109.
	/// </summary>
	public static GB_Goblin_Info txt_bg1 = new GB_Goblin_Info(0f,
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-301f,-109f,602f,218f),new Rect(2f,2f,1f,1f),
			new GB_CELL_ANIM_FRAME(0,"comm/bg_Fang",new Color(0f,0f,0f,115f/255f))
		)
	);
	/// <summary>
	/// Text panel: a black fill at alpha 115/255 over x -302 to 303 and y -64 to 65, then a
	/// huakuang_TouMing NineGrid border one unit inside it on each side (x -301 to 302, y -63 to
	/// 64).
	/// </summary>
	public static GB_Goblin_Info txt_bg2 = new GB_Goblin_Info(0f,
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-302f,-64f,605f,129f),new Rect(2f,2f,1f,1f),
			new GB_CELL_ANIM_FRAME(0,"comm/bg_Fang",new Color(0f,0f,0f,115f/255f))
		),
		new GB_CELL_INFO(GBE_DrawType.NineGrid,new Vector2(21,21),new Vector2(22,22),new Rect(-301,-63,603,127),new Rect(0f,0f,43f,43f),
			new GB_CELL_ANIM_FRAME(0,"comm/huakuang_TouMing",new Color(1f,1f,1f,1f))
		)
	);
	/// <summary>
	/// Same two cells as txt_bg2 but 31 units taller, added only at the top: fill over y -64 to 96,
	/// border -63 to 95, so the panel is not centred vertically on the origin.
	/// </summary>
	public static GB_Goblin_Info txt_bg3 = new GB_Goblin_Info(0f,
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-302f,-64f,605f,160f),new Rect(2f,2f,1f,1f),
			new GB_CELL_ANIM_FRAME(0,"comm/bg_Fang",new Color(0f,0f,0f,115f/255f))
		),
		new GB_CELL_INFO(GBE_DrawType.NineGrid,new Vector2(21,21),new Vector2(22,22),new Rect(-301,-63,603,158),new Rect(0f,0f,43f,43f),
			new GB_CELL_ANIM_FRAME(0,"comm/huakuang_TouMing",new Color(1f,1f,1f,1f))
		)
	);
	/// <summary>
	/// Frame of 408 by 600 from five slices of one sprite over x -204 to 204. From the top: 216 to
	/// 300, 78 to 216, 42 to 78, -92 to 42 and -300 to -92; 84+138+36+134+208 = 600. The fixed
	/// slices use source rows 0 to 84, 86 to 122 and 125 to 333, and the 138 and 134 unit fillers
	/// come from one-row strips at rows 85 and 122.
	/// </summary>
	public static GB_Goblin_Info lv_kuang_408x600_0 = new GB_Goblin_Info(0f,
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-204f,216f,408f,84f),new Rect(0f,0f,408f,84f),
			new GB_CELL_ANIM_FRAME(0,"CommonBg/lv_kuang_408x600_0",new Color(1f,1f,1f,1f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-204f,78f,408f,138f),new Rect(0f,85f,408f,1f),
			new GB_CELL_ANIM_FRAME(0,"CommonBg/lv_kuang_408x600_0",new Color(1f,1f,1f,1f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-204f,42f,408f,36f),new Rect(0f,86f,408f,36f),
			new GB_CELL_ANIM_FRAME(0,"CommonBg/lv_kuang_408x600_0",new Color(1f,1f,1f,1f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-204f,-92f,408f,134f),new Rect(0f,122f,408f,1f),
			new GB_CELL_ANIM_FRAME(0,"CommonBg/lv_kuang_408x600_0",new Color(1f,1f,1f,1f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-204f,-300f,408f,208f),new Rect(0f,125f,408f,208f),
			new GB_CELL_ANIM_FRAME(0,"CommonBg/lv_kuang_408x600_0",new Color(1f,1f,1f,1f))
		)
	);
	/// <summary>
	/// Same slice geometry as lv_kuang_408x600_0, reading CommonBg/lv_kuang_408x600_1; size edits
	/// must go to all four of the _0 to _3 presets to keep them matching.
	/// </summary>
	public static GB_Goblin_Info lv_kuang_408x600_1 = new GB_Goblin_Info(0f,
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-204f,216f,408f,84f),new Rect(0f,0f,408f,84f),
			new GB_CELL_ANIM_FRAME(0,"CommonBg/lv_kuang_408x600_1",new Color(1f,1f,1f,1f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-204f,78f,408f,138f),new Rect(0f,85f,408f,1f),
			new GB_CELL_ANIM_FRAME(0,"CommonBg/lv_kuang_408x600_1",new Color(1f,1f,1f,1f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-204f,42f,408f,36f),new Rect(0f,86f,408f,36f),
			new GB_CELL_ANIM_FRAME(0,"CommonBg/lv_kuang_408x600_1",new Color(1f,1f,1f,1f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-204f,-92f,408f,134f),new Rect(0f,122f,408f,1f),
			new GB_CELL_ANIM_FRAME(0,"CommonBg/lv_kuang_408x600_1",new Color(1f,1f,1f,1f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-204f,-300f,408f,208f),new Rect(0f,125f,408f,208f),
			new GB_CELL_ANIM_FRAME(0,"CommonBg/lv_kuang_408x600_1",new Color(1f,1f,1f,1f))
		)
	);
	/// <summary>
	/// Copy of the 408 by 600 slice layout for CommonBg/lv_kuang_408x600_2; the stack still runs
	/// from y -300 to 300.
	/// </summary>
	public static GB_Goblin_Info lv_kuang_408x600_2 = new GB_Goblin_Info(0f,
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-204f,216f,408f,84f),new Rect(0f,0f,408f,84f),
			new GB_CELL_ANIM_FRAME(0,"CommonBg/lv_kuang_408x600_2",new Color(1f,1f,1f,1f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-204f,78f,408f,138f),new Rect(0f,85f,408f,1f),
			new GB_CELL_ANIM_FRAME(0,"CommonBg/lv_kuang_408x600_2",new Color(1f,1f,1f,1f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-204f,42f,408f,36f),new Rect(0f,86f,408f,36f),
			new GB_CELL_ANIM_FRAME(0,"CommonBg/lv_kuang_408x600_2",new Color(1f,1f,1f,1f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-204f,-92f,408f,134f),new Rect(0f,122f,408f,1f),
			new GB_CELL_ANIM_FRAME(0,"CommonBg/lv_kuang_408x600_2",new Color(1f,1f,1f,1f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-204f,-300f,408f,208f),new Rect(0f,125f,408f,208f),
			new GB_CELL_ANIM_FRAME(0,"CommonBg/lv_kuang_408x600_2",new Color(1f,1f,1f,1f))
		)
	);
	/// <summary>
	/// Copy of the 408 by 600 slice layout for CommonBg/lv_kuang_408x600_3, with the same source
	/// rows and destination ranges.
	/// </summary>
	public static GB_Goblin_Info lv_kuang_408x600_3 = new GB_Goblin_Info(0f,
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-204f,216f,408f,84f),new Rect(0f,0f,408f,84f),
			new GB_CELL_ANIM_FRAME(0,"CommonBg/lv_kuang_408x600_3",new Color(1f,1f,1f,1f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-204f,78f,408f,138f),new Rect(0f,85f,408f,1f),
			new GB_CELL_ANIM_FRAME(0,"CommonBg/lv_kuang_408x600_3",new Color(1f,1f,1f,1f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-204f,42f,408f,36f),new Rect(0f,86f,408f,36f),
			new GB_CELL_ANIM_FRAME(0,"CommonBg/lv_kuang_408x600_3",new Color(1f,1f,1f,1f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-204f,-92f,408f,134f),new Rect(0f,122f,408f,1f),
			new GB_CELL_ANIM_FRAME(0,"CommonBg/lv_kuang_408x600_3",new Color(1f,1f,1f,1f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-204f,-300f,408f,208f),new Rect(0f,125f,408f,208f),
			new GB_CELL_ANIM_FRAME(0,"CommonBg/lv_kuang_408x600_3",new Color(1f,1f,1f,1f))
		)
	);
	/// <summary>
	/// Ornamented 408 by 600 frame. The NineGrid base covers x -204 to 204 and y -300 to 300 from a
	/// 408 by 239 source, with zero x parts in its Vector2 values and a width equal to the
	/// source's, so only the height differs. The ornaments keep their source sizes: hua1 56 by 87
	/// at -202 to -146, y 161 to 248; a hua2 pair 43 by 165 over y -94 to 71 (left -200 to -157,
	/// right x 195 with width -43, reaching 152); hua3 88 by 56 at -152 to -64, y 239 to 295.
	/// </summary>
	public static GB_Goblin_Info lv_kuang_408x600_4 = new GB_Goblin_Info(0f,
		new GB_CELL_INFO(GBE_DrawType.NineGrid,new Vector2(0f,28f),new Vector2(0f,29f),new Rect(-204f,-300f,408f,600f),new Rect(0f,0f,408f,239f),
			new GB_CELL_ANIM_FRAME(0,"CommonBg/lv_kuang_408x600_4",new Color(1f,1f,1f,1f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-202f,161f,56f,87f),new Rect(0f,0,56f,87f),
			new GB_CELL_ANIM_FRAME(0,"CommonBg/lv_kuang_408x600_5_hua1",new Color(1f,1f,1f,1f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-200f,-94f,43f,165f),new Rect(0f,0,43f,165f),
			new GB_CELL_ANIM_FRAME(0,"CommonBg/lv_kuang_408x600_5_hua2",new Color(1f,1f,1f,1f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(195f,-94f,-43f,165f),new Rect(0f,0,43f,165f),
			new GB_CELL_ANIM_FRAME(0,"CommonBg/lv_kuang_408x600_5_hua2",new Color(1f,1f,1f,1f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-152f,239f,88f,56f),new Rect(0f,0,88f,56f),
			new GB_CELL_ANIM_FRAME(0,"CommonBg/lv_kuang_408x600_5_hua3",new Color(1f,1f,1f,1f))
		)
	);
	/// <summary>
	/// Argument for argument the same as lv_kuang_408x600_4, base sprite path included, so an edit
	/// to either preset has to be repeated in the other to keep them equal.
	/// </summary>
	public static GB_Goblin_Info lv_kuang_408x600_5 = new GB_Goblin_Info(0f,
		new GB_CELL_INFO(GBE_DrawType.NineGrid,new Vector2(0f,28f),new Vector2(0f,29f),new Rect(-204f,-300f,408f,600f),new Rect(0f,0f,408f,239f),
			new GB_CELL_ANIM_FRAME(0,"CommonBg/lv_kuang_408x600_4",new Color(1f,1f,1f,1f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-202f,161f,56f,87f),new Rect(0f,0,56f,87f),
			new GB_CELL_ANIM_FRAME(0,"CommonBg/lv_kuang_408x600_5_hua1",new Color(1f,1f,1f,1f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-200f,-94f,43f,165f),new Rect(0f,0,43f,165f),
			new GB_CELL_ANIM_FRAME(0,"CommonBg/lv_kuang_408x600_5_hua2",new Color(1f,1f,1f,1f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(195f,-94f,-43f,165f),new Rect(0f,0,43f,165f),
			new GB_CELL_ANIM_FRAME(0,"CommonBg/lv_kuang_408x600_5_hua2",new Color(1f,1f,1f,1f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-152f,239f,88f,56f),new Rect(0f,0,88f,56f),
			new GB_CELL_ANIM_FRAME(0,"CommonBg/lv_kuang_408x600_5_hua3",new Color(1f,1f,1f,1f))
		)
	);

	/// <summary>
	/// Tip box from one NineGrid cell that draws the 33 by 34 CommonBg/tipKuang_2 source over x
	/// -289 to 291 and y -20 to 20, an area of 580 by 40.
	/// </summary>
	public static GB_Goblin_Info tipKuang = new GB_Goblin_Info(0f,
		new GB_CELL_INFO(GBE_DrawType.NineGrid,new Vector2(16f,16f),new Vector2(17f,17f),new Rect(-289f,-20f,580f,40f),new Rect(0f,0f,33f,34f),
			new GB_CELL_ANIM_FRAME(0,"CommonBg/tipKuang_2",new Color(1f,1f,1f,1f))
		)
	);
	/// <summary>
	/// Small black text panel at alpha 115/255 over x -144 to 144 and y -75 to 75, 288 by 150.
	/// </summary>
	public static GB_Goblin_Info txt_bg = new GB_Goblin_Info(0f,
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-144f,-75f,288f,150f),new Rect(2f,2f,1f,1f),
			new GB_CELL_ANIM_FRAME(0,"comm/bg_Fang",new Color(0f,0f,0f,115f/255f))
		)
	);

	/// <summary>
	/// Two NineGrid cells: a bg_Yuan backing tinted 6/255, 68/255, 49/255 at alpha 128/255 over x
	/// -316 to 317 and y -84 to 84, and a huakuang_TouMing border inset to x -312 to 313 and y -79
	/// to 81.
	/// </summary>
	public static GB_Goblin_Info txtbg = new GB_Goblin_Info(0f,
			new GB_CELL_INFO(GBE_DrawType.NineGrid, new Vector2(6,6),new Vector2(7,7), new Rect(-316f, -84f, 633f, 168f), new Rect(0f, 0, 13, 12),
				new GB_CELL_ANIM_FRAME(0, "comm/bg_Yuan", new Color(6f/255f, 68f/255f, 49f/255f, 128f/255f))
			),
			new GB_CELL_INFO(GBE_DrawType.NineGrid, new Vector2(21f,21f),new Vector2(22f,22f),new Rect(-312f, -79f, 625f, 160f), new Rect(0f, 0f, 43, 43),
				new GB_CELL_ANIM_FRAME(0, "comm/huakuang_TouMing", new Color(1f, 1f, 1f, 1f))
			)
	);

	/// <summary>
	/// Same cell order, shadow, panel, title band and border as tanchukuang_bg_02. Only the lower
	/// section differs: the black overlay is inset to x -298 to 299, covers y -90 to 140 at alpha
	/// 90/255, and the lower separator sits at y -100 to -96, six units below the overlay's bottom.
	/// </summary>
	public static GB_Goblin_Info tanchukuang_bg_04 = new GB_Goblin_Info(0f,
		new GB_CELL_INFO(GBE_DrawType.NineGrid,new Vector2(6,6),new Vector2(7,7),new Rect(-315f,-242f,631f,485f),new Rect(0f,0f,13f,12f),
			new GB_CELL_ANIM_FRAME(0,"comm/bg_Yuan",new Color(2f/255f,24f/255f,17f/255f,128f/255f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-308f,-234f,616f,471f),new Rect(0f,250f,615f,471f),
			new GB_CELL_ANIM_FRAME(0,"CommonBg/tanchukuang_bg_03",new Color(1f,1f,1f,1f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-309f,200f,617f,34f),new Rect(1f,1f,1f,1f),
			new GB_CELL_ANIM_FRAME(0,"comm/bg_Fang",new Color(166f/255f,68f/255f,6f/255f,255f/255f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-298f,-90f,597f,230f),new Rect(1f,1f,1f,1f),
			new GB_CELL_ANIM_FRAME(0,"comm/bg_Fang",new Color(0f,0f,0f,90f/255f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-309f,-100f,618f,4f),new Rect(5f,0,615f,4f),
			new GB_CELL_ANIM_FRAME(0,"CommonBg/tanchukuang_bg_03b",new Color(1f,1f,1f,1f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-301f,202f,135f,31f),new Rect(0,0f,208f,49f),
			new GB_CELL_ANIM_FRAME(0,"ChallengeBattleUIInfo/long",new Color(0f/255f,0f/255f,0f/255f,255f/255f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-30f,202f,-135f,31f),new Rect(0,0f,208f,49f),
			new GB_CELL_ANIM_FRAME(0,"ChallengeBattleUIInfo/long",new Color(0f/255f,0f/255f,0f/255f,255f/255f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(35f,202f,135f,31f),new Rect(0,0f,208f,49f),
			new GB_CELL_ANIM_FRAME(0,"ChallengeBattleUIInfo/long",new Color(0f/255f,0f/255f,0f/255f,255f/255f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(307f,202f,-135f,31f),new Rect(0,0f,208f,49f),
			new GB_CELL_ANIM_FRAME(0,"ChallengeBattleUIInfo/long",new Color(0f/255f,0f/255f,0f/255f,255f/255f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-309f,197f,618f,4f),new Rect(5f,0,615f,4f),
			new GB_CELL_ANIM_FRAME(0,"CommonBg/tanchukuang_bg_03b",new Color(1f,1f,1f,1f))
		),
		new GB_CELL_INFO(GBE_DrawType.NineGrid,new Vector2(21f,21f),new Vector2(22f,22f),new Rect(-312f,-238f,625f,478f),new Rect(0f,0f,43f,43f),
			new GB_CELL_ANIM_FRAME(0,"comm/huakuang_TouMing",new Color(1f,1f,1f,1f))
		)
	);

	/// <summary>
	/// Dialog frame of five cells with no title cells, 585 tall in its shadow (y -292 to 293). The
	/// panel maps source rows 150 to 721 of tanchukuang_bg_03 onto y -284 to 287, an overlay at
	/// alpha 90/255 covers x -298 to 299 and y -140 to 190, a separator sits below it at -150 to
	/// -146, and the border spans -312 to 313 and -288 to 290 at index 4.
	/// </summary>
	public static GB_Goblin_Info tanchukuang_bg_05 = new GB_Goblin_Info(0f,
		new GB_CELL_INFO(GBE_DrawType.NineGrid,new Vector2(6,6),new Vector2(7,7),new Rect(-315f,-292f,631f,585f),new Rect(0f,0f,13f,12f),
			new GB_CELL_ANIM_FRAME(0,"comm/bg_Yuan",new Color(2f/255f,24f/255f,17f/255f,128f/255f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-308f,-284f,616f,571f),new Rect(0f,150f,615f,571f),
			new GB_CELL_ANIM_FRAME(0,"CommonBg/tanchukuang_bg_03",new Color(1f,1f,1f,1f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-298f,-140f,597f,330f),new Rect(1f,1f,1f,1f),
			new GB_CELL_ANIM_FRAME(0,"comm/bg_Fang",new Color(0f,0f,0f,90f/255f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-309f,-150f,618f,4f),new Rect(5f,0,615f,4f),
			new GB_CELL_ANIM_FRAME(0,"CommonBg/tanchukuang_bg_03b",new Color(1f,1f,1f,1f))
		),
		new GB_CELL_INFO(GBE_DrawType.NineGrid,new Vector2(21f,21f),new Vector2(22f,22f),new Rect(-312f,-288f,625f,578f),new Rect(0f,0f,43f,43f),
			new GB_CELL_ANIM_FRAME(0,"comm/huakuang_TouMing",new Color(1f,1f,1f,1f))
		)
	);
	/// <summary>
	/// Text panel that uses the CommonBg/tanchukuang_bg_03 sprite as its fill, tinted 61/255,
	/// 98/255, 80/255 at full alpha and drawn 640 by 129 (x -320 to 320, y -64 to 65) from a 603 by
	/// 129 source, so only the width differs. The huakuang_TouMing border lies two units inside the
	/// fill except on the right, where both end at 320.
	/// </summary>
	public static GB_Goblin_Info txt_bg4 = new GB_Goblin_Info(0f,
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-320f,-64f,640f,129f),new Rect(0f,0f,603f,129f),
			new GB_CELL_ANIM_FRAME(0,"CommonBg/tanchukuang_bg_03",new Color(61f/255f,98f/255f,80f/255f,1f))
		),
		new GB_CELL_INFO(GBE_DrawType.NineGrid,new Vector2(21,21),new Vector2(22,22),new Rect(-318,-62,638,125),new Rect(0f,0f,43f,43f),
			new GB_CELL_ANIM_FRAME(0,"comm/huakuang_TouMing",new Color(1f,1f,1f,1f))
		)
	);

	/// <summary>
	/// Variant of biaoti_bg laid out rightward from the origin instead of centred: the strip cells
	/// cover x 0 to 78, 78 to 181 and 181 to 259 over y 1 to 31, with the middle cut from 193 to
	/// 103 wide. The huabian cells span y 0 to 34; the left one is x 64 with width -64, so x plus
	/// width is 0, and the right one covers 195 to 259.
	/// </summary>
	public static GB_Goblin_Info biaoti_bg2 = new GB_Goblin_Info(0f,
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(0f,1f,78f,30f),new Rect(0f,1f,1f,1f),
			new GB_CELL_ANIM_FRAME(0,"comm/bg_Fang",new Color(0f/255f,0f/255f,0f/255f,122f/255f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(78f,1f,103f,30f),new Rect(1f,1f,1f,1f),
			new GB_CELL_ANIM_FRAME(0,"comm/bg_Fang",new Color(0f/255f,0f/255f,0f/255f,122f/255f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(181f,1f,78f,30f),new Rect(3f,1f,2f,1f),
			new GB_CELL_ANIM_FRAME(0,"comm/bg_Fang",new Color(0f/255f,0f/255f,0f/255f,122f/255f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(64f,0f,-64f,34f),new Rect(0f,0f,64f,34f),
			new GB_CELL_ANIM_FRAME(0,"comm/huabian",new Color(1f,1f,1f,1f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(195f,0f,64f,34f),new Rect(0f,0f,64f,34f),
			new GB_CELL_ANIM_FRAME(0,"comm/huabian",new Color(1f,1f,1f,1f))
		)
	);

	/// <summary>
	/// Index of tanchukuang_bg_06's bg_Yuan shadow cell, as in tanchukuang_bg_03.
	/// </summary>
	public const int CI_tanchukuang_bg_06_shadow = 0;
	/// <summary>
	/// Index of the full-panel CommonBg/tanchukuang_bg_03 cell.
	/// </summary>
	public const int CI_tanchukuang_bg_06_bg = 1;
	/// <summary>
	/// 9 rather than 8 because a second tanchukuang_bg_03b separator occupies index 8, moving the
	/// huakuang_TouMing NineGrid to tenth place.
	/// </summary>
	public const int CI_tanchukuang_bg_06_border = 9;
	/// <summary>
	/// Cells 0 to 7 repeat tanchukuang_bg_03 exactly; one more separator strip, at y -206 to -202
	/// across x -309 to 309, comes before the border, with no overlay cell under it as
	/// tanchukuang_bg_01 and _02 have.
	/// </summary>
	public static GB_Goblin_Info tanchukuang_bg_06 = new GB_Goblin_Info(0f,
		new GB_CELL_INFO(GBE_DrawType.NineGrid,new Vector2(6,6),new Vector2(7,7),new Rect(-315f,-362f,631f,735f),new Rect(0f,0f,13f,12f),
			new GB_CELL_ANIM_FRAME(0,"comm/bg_Yuan",new Color(2f/255f,24f/255f,17f/255f,128f/255f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-308f,-356f,617f,723f),new Rect(0f,0f,617f,734f),
			new GB_CELL_ANIM_FRAME(0,"CommonBg/tanchukuang_bg_03",new Color(1f,1f,1f,1f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-309f,332f,616f,34f),new Rect(2f,2f,1f,1f),
			new GB_CELL_ANIM_FRAME(0,"comm/bg_Fang",new Color(166f/255f,68f/255f,6f/255f,255f/255f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-301f,335f,135f,31f),new Rect(0,0f,208f,49f),
			new GB_CELL_ANIM_FRAME(0,"ChallengeBattleUIInfo/long",new Color(0f/255f,0f/255f,0f/255f,255f/255f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-29f,335f,-135f,31f),new Rect(0,0f,208f,49f),
			new GB_CELL_ANIM_FRAME(0,"ChallengeBattleUIInfo/long",new Color(0f/255f,0f/255f,0f/255f,255f/255f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(36f,335f,135f,31f),new Rect(0,0f,208f,49f),
			new GB_CELL_ANIM_FRAME(0,"ChallengeBattleUIInfo/long",new Color(0f/255f,0f/255f,0f/255f,255f/255f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(307f,335f,-135f,31f),new Rect(0,0f,208f,49f),
			new GB_CELL_ANIM_FRAME(0,"ChallengeBattleUIInfo/long",new Color(0f/255f,0f/255f,0f/255f,255f/255f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-309f,329f,618f,4f),new Rect(5f,0,615f,4f),
			new GB_CELL_ANIM_FRAME(0,"CommonBg/tanchukuang_bg_03b",new Color(1f,1f,1f,1f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0f,0f),new Rect(-309f,-206f,618f,4f),new Rect(5f,0,615f,4f),
			new GB_CELL_ANIM_FRAME(0,"CommonBg/tanchukuang_bg_03b",new Color(1f,1f,1f,1f))
		),
		new GB_CELL_INFO(GBE_DrawType.NineGrid,new Vector2(21f,21f),new Vector2(22f,22f),new Rect(-312,-356,625,728),new Rect(0f,0f,43f,43f),
			new GB_CELL_ANIM_FRAME(0,"comm/huakuang_TouMing",new Color(1f,1f,1f,1f))
		)
	);
	/// <summary>
	/// Short bar 150 by 30 from two bg_Fang cells meeting at x 0 (-75 to 0 and 0 to 75, y -15 to
	/// 15), black at alpha 50/255, about 0.2. It uses the same two source strips as tiao's end
	/// cells and has no middle cell.
	/// </summary>
	public static GB_Goblin_Info tiao_2 = new GB_Goblin_Info(0f,
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0,0f),new Rect(-75f,-15f,75f,30),new Rect(0f,2f,3f,1f),
			new GB_CELL_ANIM_FRAME(0,"comm/bg_Fang",new Color(0f/255f,0f/255f, 0f/255f, 50f/255f))
		),
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0f,0f),new Vector2(0,0f),new Rect(0f,-15f,75f,30),new Rect(2f,2f,3f,1f),
			new GB_CELL_ANIM_FRAME(0,"comm/bg_Fang",new Color(0f/255f,0f/255f, 0f/255f, 50f/255f))
		)
	);
	/// <summary>
	/// Hint box from one NineGrid cell: the 173 by 95 CommonBg/tishi source is drawn over x -320 to
	/// 320 and y -47 to 48, so the height stays 95 while the width becomes 640.
	/// </summary>
	public static GB_Goblin_Info XiaoTiShi = new GB_Goblin_Info(0f,
		new GB_CELL_INFO(GBE_DrawType.NineGrid,new Vector2(125f,40f),new Vector2(124f,40f),new Rect(-320,-47,640,95),new Rect(0f,0f,173f,95f),
			new GB_CELL_ANIM_FRAME(0,"CommonBg/tishi",new Color(1f,1f,1f,1f))
		)
	);
	/// <summary>
	/// Large frame from one NineGrid cell over x -317 to 317 and y -401 to 401 (634 by 802), from a
	/// 634 by 138 source. As with the ornamented lv_kuang bases, its Vector2 values have zero x
	/// parts and the width matches the source, so only the height differs.
	/// </summary>
	public static GB_Goblin_Info gonggongkuang_1 = new GB_Goblin_Info(0f,
		new GB_CELL_INFO(GBE_DrawType.NineGrid,new Vector2(0f,60f),new Vector2(0f,59f),new Rect(-317,-401,634,802),new Rect(0f,0f,634,138),
			new GB_CELL_ANIM_FRAME(0,"CommonBg/gonggongkuang",new Color(1f,1f,1f,1f))
		)
	);
}
