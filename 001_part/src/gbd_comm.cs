/// <summary>
/// Builds a catalogue of sprite layouts as public static GB_Goblin_Info fields, each created once
/// during the class's static initialisation from an array of GB_CELL_INFO cells. Each cell holds a
/// GBE_DrawType (Normal or NineGrid), two Vector2 values, two UnityEngine.Rect values (called the
/// first and second Rect below) and one or more GB_CELL_ANIM_FRAME entries, each pairing a number,
/// a sprite path and a tint. The integer constants match, by name and value, positions in the cell
/// array of a same-named layout, restarting at 0 for each layout. Inserting, removing or reordering
/// cells therefore shifts those indices. Several layouts copy the same sprite paths and strip
/// geometry, so changing one shared sprite's pixel layout touches many fields.
/// </summary>
public class gbd_comm
{
	#region 数值定义	
	/// <summary>
	/// Cell indices for lv_kuang_0, whose array holds 8 cells. Index 0 is the card image, 1 to 5
	/// are the five "comm/kuang_0" cells, 6 is the "comm/ico_BuBing" icon and 7 is the two-entry
	/// overlay. These are const, so their values are copied into every compiled caller. Changing a
	/// value or the cell order therefore means rebuilding the callers as well as editing the array
	/// to match.
	/// </summary>
	public const int CI_lv_kuang_0_card = 0;
	public const int CI_lv_kuang_0_kuang0 = 1;
	public const int CI_lv_kuang_0_kuang1 = 2;
	public const int CI_lv_kuang_0_kuang2 = 3;
	public const int CI_lv_kuang_0_kuang3 = 4;
	public const int CI_lv_kuang_0_kuang4 = 5;
	public const int CI_lv_kuang_0_bingZhong = 6;
	/// <summary>
	/// This is the only lv_kuang_0 cell with two frame entries. The entry tagged 0 tints
	/// "comm/white" black at alpha 100/255 (about 0.39), and the entry tagged 1 tints it white at
	/// alpha 0. The two entries differ only in colour.
	/// </summary>
	public const int CI_lv_kuang_0_blackEff = 7;
	/// <summary>
	/// Cell indices for CardBase's 9 cells, 0 to 8 in array order. The constant named txtBG points
	/// at index 8, the translucent "comm/white" panel. The "comm/txtbg" sprite sits at index 0,
	/// named bg here, so check the array rather than the suffix. Copy_CardBase keeps the same
	/// order, which is why its group carries the same values.
	/// </summary>
	public const int CI_CardBase_bg = 0;
	public const int CI_CardBase_card = 1;
	public const int CI_CardBase_kuang0 = 2;
	public const int CI_CardBase_kuang1 = 3;
	public const int CI_CardBase_kuang2 = 4;
	public const int CI_CardBase_kuang3 = 5;
	public const int CI_CardBase_kuang4 = 6;
	public const int CI_CardBase_bingZhong = 7;
	public const int CI_CardBase_txtBG = 8;
	/// <summary>
	/// Indices of MainBtn's six buttons, in left-to-right order by first-Rect x (-306 up to 214).
	/// The index follows array position only, and several suffixes do not match the cell's sprite:
	/// index 1 holds "MainBtn/NeiZheng_*" and index 3 holds "MainBtn/DuanZao_*". Go by the array,
	/// not the name, when changing a button.
	/// </summary>
	public const int CI_MainBtn_zhuye = 0;
	public const int CI_MainBtn_renwu = 1;
	public const int CI_MainBtn_tiaozhan = 2;
	public const int CI_MainBtn_xunlian = 3;
	public const int CI_MainBtn_richang = 4;
	public const int CI_MainBtn_caidan = 5;
	/// <summary>
	/// Indices of blackAround's four shading pieces, in the same order as its array. The up/down
	/// and Left/Right pairs each need the matching geometry kept together.
	/// </summary>
	public const int CI_blackAround_up = 0;
	public const int CI_blackAround_down = 1;
	public const int CI_blackAround_Left = 2;
	public const int CI_blackAround_Right = 3;
	/// <summary>
	/// tanchukuang_bg1, tanchukuang_bg2 and tcHelpBG share one 4-cell order: 0 is the
	/// "comm/help_bg" image, 1 the tinted "comm/white" band, 2 the "comm/tanchukuang" NineGrid
	/// frame and 3 the "comm/Line2" strip. Their three constant groups therefore carry identical
	/// values. tanchukuang_bg3, which has only two cells, gets none.
	/// </summary>
	public const int CI_tanchukuang_bg1_bg = 0;
	public const int CI_tanchukuang_bg1_dark = 1;
	public const int CI_tanchukuang_bg1_kuang = 2;
	public const int CI_tanchukuang_bg1_Line = 3;
	public const int CI_tanchukuang_bg2_bg = 0;
	public const int CI_tanchukuang_bg2_dark = 1;
	public const int CI_tanchukuang_bg2_kuang = 2;
	public const int CI_tanchukuang_bg2_Line = 3;
	public const int CI_tcHelpBG_bg = 0;
	public const int CI_tcHelpBG_dark = 1;
	public const int CI_tcHelpBG_kuang = 2;
	public const int CI_tcHelpBG_Line = 3;
	/// <summary>
	/// Equal to the CI_CardBase_* values because Copy_CardBase lists its 9 cells in the same order.
	/// Reordering either layout leaves the other group unchanged.
	/// </summary>
	public const int CI_Copy_CardBase_bg = 0;
	public const int CI_Copy_CardBase_card = 1;
	public const int CI_Copy_CardBase_kuang0 = 2;
	public const int CI_Copy_CardBase_kuang1 = 3;
	public const int CI_Copy_CardBase_kuang2 = 4;
	public const int CI_Copy_CardBase_kuang3 = 5;
	public const int CI_Copy_CardBase_kuang4 = 6;
	public const int CI_Copy_CardBase_bingZhong = 7;
	public const int CI_Copy_CardBase_txtBG = 8;
	/// <summary>
	/// lv_kuang_0_pur is lv_kuang_0 without its last two cells, so these six values equal
	/// CI_lv_kuang_0_card through CI_lv_kuang_0_kuang4. There is no icon or overlay index for it.
	/// </summary>
	public const int CI_lv_kuang_0_pur_card = 0;
	public const int CI_lv_kuang_0_pur_kuang0 = 1;
	public const int CI_lv_kuang_0_pur_kuang1 = 2;
	public const int CI_lv_kuang_0_pur_kuang2 = 3;
	public const int CI_lv_kuang_0_pur_kuang3 = 4;
	public const int CI_lv_kuang_0_pur_kuang4 = 5;
	/// <summary>
	/// CardBase_Empty has a single cell, its NineGrid background, at index 0.
	/// </summary>
	public const int CI_CardBase_Empty_bg = 0;
	/// <summary>
	/// Zi has two cells: 0 is the larger "comm/CombinationN_1" cell and 1 is the "comm/z_P_1" cell,
	/// whose first Rect lies inside cell 0's.
	/// </summary>
	public const int CI_Zi_bg = 0;
	public const int CI_Zi_zi = 1;
	/// <summary>
	/// ShredBase's only cell, its half-width NineGrid background, sits at index 0.
	/// </summary>
	public const int CI_ShredBase_bg = 0;
	/// <summary>
	/// Card_Lv_4 through Card_Lv_1 each have 5 cells but name only the first two. Both share the
	/// first Rect (-73,-144,144,311) and the second Rect (164,11,144,311). In Card_Lv_4, index 0
	/// uses "comm/hecheng_nv" and index 1 uses "comm/liubei4". In Card_Lv_3, Card_Lv_2 and
	/// Card_Lv_1, both indices use "comm/liubei4". Indices 2 to 4, the three frame pieces, have no
	/// constants.
	/// </summary>
	public const int CI_Card_Lv_4_cardBg = 0;
	public const int CI_Card_Lv_4_card = 1;
	public const int CI_Card_Lv_3_cardBg = 0;
	public const int CI_Card_Lv_3_card = 1;
	/// <summary>
	/// Only this group spells the first index CardBg. Its values are the same as the other Card_Lv
	/// groups.
	/// </summary>
	public const int CI_Card_Lv_2_CardBg = 0;
	public const int CI_Card_Lv_2_card = 1;
	public const int CI_Card_Lv_1_cardBg = 0;
	public const int CI_Card_Lv_1_card = 1;
	/// <summary>
	/// Card_Lv_0 has a single image cell, so its "comm/empty" image is index 0 and its three frame
	/// pieces follow at 1 to 3 without constants.
	/// </summary>
	public const int CI_Card_Lv_0_card = 0;
	/// <summary>
	/// lv_kuang_0_pur_empty's index 0 is a "comm/bg_Fang" shade cell with no constant. Its five
	/// "comm/kuang_0" strips therefore start at 1, the same values as CI_lv_kuang_0_kuang0 to
	/// kuang4.
	/// </summary>
	public const int CI_lv_kuang_0_pur_empty_kuang0 = 1;
	public const int CI_lv_kuang_0_pur_empty_kuang1 = 2;
	public const int CI_lv_kuang_0_pur_empty_kuang2 = 3;
	public const int CI_lv_kuang_0_pur_empty_kuang3 = 4;
	public const int CI_lv_kuang_0_pur_empty_kuang4 = 5;
	#endregion 数值定义
	
	#region 资源定义
	/// <summary>
	/// Horizontal rule made from one sprite, "comm/Line1", in five pieces at height 10 (y -5 to 5).
	/// Their first Rects tile x from -320 to 320 with widths 13, 287, 40, 286 and 14. The end and
	/// centre pieces have second Rects of the same widths (13, 40, 14). The two long pieces
	/// reference bands only 1 and 2 wide (x 13 to 14 and 55 to 57). Keep each x equal to the
	/// previous x plus its width, e.g. -307 + 287 = -20, or the pieces stop meeting end to end.
	/// </summary>
	public static GB_Goblin_Info CardList_Up = new GB_Goblin_Info(0, new GB_CELL_INFO[]
		{
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(-320,-5,13,10),new UnityEngine.Rect(0,0,13,10),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"comm/Line1",new UnityEngine.Color(1,1,1,1))}),
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(-307,-5,287,10),new UnityEngine.Rect(13,0,1,10),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"comm/Line1",new UnityEngine.Color(1,1,1,1))}),
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(-20,-5,40,10),new UnityEngine.Rect(15,0,40,10),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"comm/Line1",new UnityEngine.Color(1,1,1,1))}),
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(20,-5,286,10),new UnityEngine.Rect(55,0,2,10),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"comm/Line1",new UnityEngine.Color(1,1,1,1))}),
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(306,-5,14,10),new UnityEngine.Rect(57,0,14,10),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"comm/Line1",new UnityEngine.Color(1,1,1,1))}),
		});
	
	/// <summary>
	/// The same "comm/Line1" rule without the 40-wide centre piece. The end pieces keep
	/// CardList_Up's rects, and one piece at x -307 with width 613 reaches 306 using only the
	/// 1-wide band at x 13. The total is 13 + 613 + 14 = 640, the same as CardList_Up.
	/// </summary>
	public static GB_Goblin_Info CardList_Down = new GB_Goblin_Info(0, new GB_CELL_INFO[]
		{
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(-320,-5,13,10),new UnityEngine.Rect(0,0,13,10),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"comm/Line1",new UnityEngine.Color(1,1,1,1))}),
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(-307,-5,613,10),new UnityEngine.Rect(13,0,1,10),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"comm/Line1",new UnityEngine.Color(1,1,1,1))}),
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(306,-5,14,10),new UnityEngine.Rect(57,0,14,10),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"comm/Line1",new UnityEngine.Color(1,1,1,1))}),
		});
	
	/// <summary>
	/// Card frame of 8 cells around the origin: a 165x200 card image, five "comm/kuang_0" pieces
	/// 176 wide from x -88, an icon at the top left and a 171x206 overlay. The kuang_0 pieces
	/// reference second-Rect bands y 0-28, 28-30, 30-41, 41-43 and 43-52. The two 2-high bands get
	/// the tall first Rects, 47 and 117 high. Their first Rects run y 77 to 105, 30 to 77, 19 to
	/// 30, -98 to 19 and -104 to -95, so the last overlaps the one above it by 3.
	/// </summary>
	public static GB_Goblin_Info lv_kuang_0 = new GB_Goblin_Info(0, new GB_CELL_INFO[]
		{
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(-82,-100,165,200),new UnityEngine.Rect(0,0,165,200),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"CardHead/xiahoudun4",new UnityEngine.Color(1,1,1,1))}),
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(-88,77,176,28),new UnityEngine.Rect(0,0,176,28),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"comm/kuang_0",new UnityEngine.Color(1,1,1,1))}),
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(-88,30,176,47),new UnityEngine.Rect(0,28,176,2),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"comm/kuang_0",new UnityEngine.Color(1,1,1,1))}),
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(-88,19,176,11),new UnityEngine.Rect(0,30,176,11),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"comm/kuang_0",new UnityEngine.Color(1,1,1,1))}),
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(-88,-98,176,117),new UnityEngine.Rect(0,41,176,2),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"comm/kuang_0",new UnityEngine.Color(1,1,1,1))}),
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(-88,-104,176,9),new UnityEngine.Rect(0,43,176,9),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"comm/kuang_0",new UnityEngine.Color(1,1,1,1))}),
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(-82,61,40,41),new UnityEngine.Rect(0,0,40,41),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"comm/ico_BuBing",new UnityEngine.Color(1,1,1,1))}),
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(-87,-103,171,206),new UnityEngine.Rect(1,1,2,2),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"comm/white",new UnityEngine.Color(0,0,0,100f/255)),new GB_CELL_ANIM_FRAME(1,"comm/white",new UnityEngine.Color(1,1,1,0))}),
		});
	
	/// <summary>
	/// Seven "comm/Star" cells, each 30x30 over y -15 to 15, placed at x 0, 24, 48 and so on up to
	/// 144. The step (24) is smaller than the width (30), so neighbours overlap by 6 and the row
	/// spans x 0 to 174. The row starts at the origin rather than centring on it.
	/// </summary>
	public static GB_Goblin_Info Stars = new GB_Goblin_Info(0, new GB_CELL_INFO[]
		{
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(0,-15,30,30),new UnityEngine.Rect(0,0,30,30),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"comm/Star",new UnityEngine.Color(1,1,1,1))}),
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(24,-15,30,30),new UnityEngine.Rect(0,0,30,30),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"comm/Star",new UnityEngine.Color(1,1,1,1))}),
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(48,-15,30,30),new UnityEngine.Rect(0,0,30,30),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"comm/Star",new UnityEngine.Color(1,1,1,1))}),
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(72,-15,30,30),new UnityEngine.Rect(0,0,30,30),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"comm/Star",new UnityEngine.Color(1,1,1,1))}),
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(96,-15,30,30),new UnityEngine.Rect(0,0,30,30),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"comm/Star",new UnityEngine.Color(1,1,1,1))}),
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(120,-15,30,30),new UnityEngine.Rect(0,0,30,30),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"comm/Star",new UnityEngine.Color(1,1,1,1))}),
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(144,-15,30,30),new UnityEngine.Rect(0,0,30,30),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"comm/Star",new UnityEngine.Color(1,1,1,1))}),
		});
	
	/// <summary>
	/// Wide card panel. A "comm/txtbg" NineGrid background spans x -318 to 319 and y -126 to 127.
	/// The card image and five "comm/kuang_0" pieces sit on the left (x -296, 172 wide), followed
	/// by the icon and a black panel at alpha 100/255 over x -113 to 301. Its kuang_0 bands are y
	/// 0-26, 27-29, 28-39, 39-41 and 41-48. Copy_CardBase's second band starts at 26 instead of 27,
	/// and the two layouts also differ in card sprite and icon position.
	/// </summary>
	public static GB_Goblin_Info CardBase = new GB_Goblin_Info(0, new GB_CELL_INFO[]
		{
			new GB_CELL_INFO(GBE_DrawType.NineGrid,new UnityEngine.Vector2(31,31),new UnityEngine.Vector2(32,32),new UnityEngine.Rect(-318,-126,637,253),new UnityEngine.Rect(0,0,66,66),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"comm/txtbg",new UnityEngine.Color(1,1,1,1))}),
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(-293,-98,165,200),new UnityEngine.Rect(0,0,165,200),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"CardHead/chengpu4",new UnityEngine.Color(1,1,1,1))}),
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(-296,80,172,26),new UnityEngine.Rect(0,0,172,26),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"comm/kuang_0",new UnityEngine.Color(1,1,1,1))}),
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(-296,33,172,47),new UnityEngine.Rect(0,27,172,2),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"comm/kuang_0",new UnityEngine.Color(1,1,1,1))}),
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(-296,22,172,11),new UnityEngine.Rect(0,28,172,11),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"comm/kuang_0",new UnityEngine.Color(1,1,1,1))}),
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(-296,-95,172,117),new UnityEngine.Rect(0,39,172,2),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"comm/kuang_0",new UnityEngine.Color(1,1,1,1))}),
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(-296,-101,172,7),new UnityEngine.Rect(0,41,172,7),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"comm/kuang_0",new UnityEngine.Color(1,1,1,1))}),
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(-289,55,40,41),new UnityEngine.Rect(0,0,40,41),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"comm/ico_BuBing",new UnityEngine.Color(1,1,1,1))}),
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(-113,-34,414,107),new UnityEngine.Rect(0,0,3,3),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"comm/white",new UnityEngine.Color(0f,0,0,100f/255))}),
		});
	
	/// <summary>
	/// Six 92x89 buttons in one row over y -478 to -389. Each has two frame entries, tagged 0 and
	/// 2, whose sprite paths end in _1 and _4. Positions step by 100 in x except between the third
	/// and fourth buttons, which step by 120. That leaves a 28 gap there instead of 8: -106 + 92 =
	/// -14, and the next button starts at 14.
	/// </summary>
	public static GB_Goblin_Info MainBtn = new GB_Goblin_Info(0, new GB_CELL_INFO[]
		{
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(-306,-478,92,89),new UnityEngine.Rect(0,0,92,89),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"MainBtn/ZhuYe_1",new UnityEngine.Color(1,1,1,1)),new GB_CELL_ANIM_FRAME(2,"MainBtn/ZhuYe_4",new UnityEngine.Color(1,1,1,1))}),
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(-206,-478,92,89),new UnityEngine.Rect(0,0,92,89),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"MainBtn/NeiZheng_1",new UnityEngine.Color(1,1,1,1)),new GB_CELL_ANIM_FRAME(2,"MainBtn/NeiZheng_4",new UnityEngine.Color(1,1,1,1))}),
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(-106,-478,92,89),new UnityEngine.Rect(0,0,92,89),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"MainBtn/ZhanYi_1",new UnityEngine.Color(1,1,1,1)),new GB_CELL_ANIM_FRAME(2,"MainBtn/ZhanYi_4",new UnityEngine.Color(1,1,1,1))}),
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(14,-478,92,89),new UnityEngine.Rect(0,0,92,89),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"MainBtn/DuanZao_1",new UnityEngine.Color(1,1,1,1)),new GB_CELL_ANIM_FRAME(2,"MainBtn/DuanZao_4",new UnityEngine.Color(1,1,1,1))}),
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(114,-478,92,89),new UnityEngine.Rect(0,0,92,89),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"MainBtn/DuiLie_1",new UnityEngine.Color(1,1,1,1)),new GB_CELL_ANIM_FRAME(2,"MainBtn/DuiLie_4",new UnityEngine.Color(1,1,1,1))}),
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(214,-478,92,89),new UnityEngine.Rect(0,0,92,89),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"MainBtn/CaiDan_1",new UnityEngine.Color(1,1,1,1)),new GB_CELL_ANIM_FRAME(2,"MainBtn/CaiDan_4",new UnityEngine.Color(1,1,1,1))}),
		});
	
	/// <summary>
	/// Four black pieces at alpha 100/255, all referencing a 3x3 region of "comm/white", arranged
	/// to leave a 48x48 open square at the origin. The up piece covers y 24 to 924 and the down
	/// piece y -924 to -24, both over x -24 to 24. Left covers x -924 to -24 and Right x 24 to 924,
	/// both over y -924 to 876. Moving any 24 changes one edge of the hole, so all four pieces must
	/// change together to keep meeting.
	/// </summary>
	public static GB_Goblin_Info blackAround = new GB_Goblin_Info(0, new GB_CELL_INFO[]
		{
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(-24,24,48,900),new UnityEngine.Rect(0,0,3,3),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"comm/white",new UnityEngine.Color(0f,0,0,100f/255))}),
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(-24,-924,48,900),new UnityEngine.Rect(0,0,3,3),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"comm/white",new UnityEngine.Color(0f,0,0,100f/255))}),
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(-924,-924,900,1800),new UnityEngine.Rect(0,0,3,3),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"comm/white",new UnityEngine.Color(0f,0,0,100f/255))}),
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(24,-924,900,1800),new UnityEngine.Rect(0,0,3,3),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"comm/white",new UnityEngine.Color(0f,0,0,100f/255))}),
		});
	
	/// <summary>
	/// Single NineGrid cell of "comm/txtbg", laid out 200x200 from (-97,-98) with a 65x65 second
	/// Rect. In every NineGrid cell here except kuang, the second Vector2 is the first plus one on
	/// each axis, here (31,31) and (32,32). Every Normal cell passes (0,0) twice.
	/// </summary>
	public static GB_Goblin_Info TextBG0 = new GB_Goblin_Info(0, new GB_CELL_INFO[]
		{
			new GB_CELL_INFO(GBE_DrawType.NineGrid,new UnityEngine.Vector2(31,31),new UnityEngine.Vector2(32,32),new UnityEngine.Rect(-97,-98,200,200),new UnityEngine.Rect(0,0,65,65),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"comm/txtbg",new UnityEngine.Color(1,1,1,1))}),
		});
	
	/// <summary>
	/// NineGrid of "comm/SkillBG" with a 53x53 second Rect and Vector2s (26,25) and (27,26), laid
	/// out 154x154 from (-74,-78).
	/// </summary>
	public static GB_Goblin_Info TextBG1 = new GB_Goblin_Info(0, new GB_CELL_INFO[]
		{
			new GB_CELL_INFO(GBE_DrawType.NineGrid,new UnityEngine.Vector2(26,25),new UnityEngine.Vector2(27,26),new UnityEngine.Rect(-74,-78,154,154),new UnityEngine.Rect(0,0,53,53),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"comm/SkillBG",new UnityEngine.Color(1,1,1,1))}),
		});
	
	/// <summary>
	/// NineGrid of "comm/txt_bg", a different path from "comm/txtbg". It has a 7x7 second Rect with
	/// (4,4) and (5,5), laid out 108x108 from (-58,-49).
	/// </summary>
	public static GB_Goblin_Info TextBG3 = new GB_Goblin_Info(0, new GB_CELL_INFO[]
		{
			new GB_CELL_INFO(GBE_DrawType.NineGrid,new UnityEngine.Vector2(4,4),new UnityEngine.Vector2(5,5),new UnityEngine.Rect(-58,-49,108,108),new UnityEngine.Rect(0,0,7,7),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"comm/txt_bg",new UnityEngine.Color(1,1,1,1))}),
		});
	
	/// <summary>
	/// NineGrid of "comm/npctxtbg" with a 162x162 second Rect and Vector2s (80,80) and (81,81),
	/// laid out 262x262 from (-140,-137).
	/// </summary>
	public static GB_Goblin_Info TextBG4 = new GB_Goblin_Info(0, new GB_CELL_INFO[]
		{
			new GB_CELL_INFO(GBE_DrawType.NineGrid,new UnityEngine.Vector2(80,80),new UnityEngine.Vector2(81,81),new UnityEngine.Rect(-140,-137,262,262),new UnityEngine.Rect(0,0,162,162),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"comm/npctxtbg",new UnityEngine.Color(1,1,1,1))}),
		});
	
	/// <summary>
	/// Two-cell dialog background: "comm/help_bg" over x -308 to 308 and y -362 to 338, then the
	/// "comm/tanchukuang" NineGrid frame over x -318 to 319 and y -376 to 376. Unlike the three
	/// dialog layouts below, it has no tinted band, no Line2 strip and no index constants.
	/// </summary>
	public static GB_Goblin_Info tanchukuang_bg3 = new GB_Goblin_Info(0, new GB_CELL_INFO[]
		{
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(-308,-362,616,700),new UnityEngine.Rect(0,0,512,512),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"comm/help_bg",new UnityEngine.Color(1,1,1,1))}),
			new GB_CELL_INFO(GBE_DrawType.NineGrid,new UnityEngine.Vector2(286,47),new UnityEngine.Vector2(287,48),new UnityEngine.Rect(-318,-376,637,752),new UnityEngine.Rect(0,0,575,85),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"comm/tanchukuang",new UnityEngine.Color(1,1,1,1))}),
		});
	
	/// <summary>
	/// Dialog background in four cells. "comm/help_bg" covers y -307 to 273. A "comm/white" band
	/// tinted (0, 21/255, 0) at alpha 180/255 covers y -305 to -177, starting 2 above the image's
	/// bottom. The frame covers y -317 to 318, 10 past the image's bottom and 10 to 11 past each
	/// side. A 2-high "comm/Line2" strip at y -177 sits on the band's top edge. When resizing, keep
	/// the line's y equal to the band's y + 128 (-305 + 128 = -177).
	/// </summary>
	public static GB_Goblin_Info tanchukuang_bg1 = new GB_Goblin_Info(0, new GB_CELL_INFO[]
		{
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(-308,-307,616,580),new UnityEngine.Rect(0,0,512,512),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"comm/help_bg",new UnityEngine.Color(1,1,1,1))}),
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(-308,-305,616,128),new UnityEngine.Rect(0,0,3,3),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"comm/white",new UnityEngine.Color(0f,21f/255,0,180f/255))}),
			new GB_CELL_INFO(GBE_DrawType.NineGrid,new UnityEngine.Vector2(286,47),new UnityEngine.Vector2(287,48),new UnityEngine.Rect(-318,-317,637,635),new UnityEngine.Rect(0,0,575,85),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"comm/tanchukuang",new UnityEngine.Color(1,1,1,1))}),
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(-308,-177,614,2),new UnityEngine.Rect(0,0,7,1),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"comm/Line2",new UnityEngine.Color(1,1,1,1))}),
		});
	
	/// <summary>
	/// Shorter copy of the same four cells. The image covers y -235 to 215 with a 512x400 second
	/// Rect instead of 512x512. The band covers -233 to -105, the frame -245 to 246, and the line
	/// starts at -105, again the band's y + 128.
	/// </summary>
	public static GB_Goblin_Info tanchukuang_bg2 = new GB_Goblin_Info(0, new GB_CELL_INFO[]
		{
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(-308,-235,616,450),new UnityEngine.Rect(0,0,512,400),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"comm/help_bg",new UnityEngine.Color(1,1,1,1))}),
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(-308,-233,616,128),new UnityEngine.Rect(0,0,3,3),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"comm/white",new UnityEngine.Color(0f,21f/255,0,180f/255))}),
			new GB_CELL_INFO(GBE_DrawType.NineGrid,new UnityEngine.Vector2(286,47),new UnityEngine.Vector2(287,48),new UnityEngine.Rect(-318,-245,637,491),new UnityEngine.Rect(0,0,575,85),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"comm/tanchukuang",new UnityEngine.Color(1,1,1,1))}),
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(-308,-105,614,2),new UnityEngine.Rect(0,0,7,1),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"comm/Line2",new UnityEngine.Color(1,1,1,1))}),
		});
	
	/// <summary>
	/// Tallest copy of the same four cells: the image covers y -422 to 388, the band -420 to -292
	/// and the frame -432 to 432, and the line starts at -292 (-420 + 128).
	/// </summary>
	public static GB_Goblin_Info tcHelpBG = new GB_Goblin_Info(0, new GB_CELL_INFO[]
		{
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(-308,-422,616,810),new UnityEngine.Rect(0,0,512,512),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"comm/help_bg",new UnityEngine.Color(1,1,1,1))}),
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(-308,-420,616,128),new UnityEngine.Rect(0,0,3,3),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"comm/white",new UnityEngine.Color(0f,21f/255,0,180f/255))}),
			new GB_CELL_INFO(GBE_DrawType.NineGrid,new UnityEngine.Vector2(286,47),new UnityEngine.Vector2(287,48),new UnityEngine.Rect(-318,-432,637,864),new UnityEngine.Rect(0,0,575,85),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"comm/tanchukuang",new UnityEngine.Color(1,1,1,1))}),
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(-308,-292,614,2),new UnityEngine.Rect(0,0,7,1),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"comm/Line2",new UnityEngine.Color(1,1,1,1))}),
		});
	
	/// <summary>
	/// Eight-piece frame from two sprites. Each piece has a partner with the same second Rect and a
	/// first Rect with x and width, or y and height, negated. For example, (-98,-1,23,100) and
	/// (98,-1,-23,100) reach x -98 to -75 and 98 to 75. The side pieces cover y -1 to 99 and 1 to
	/// -99, and the top and bottom pieces y 74 to 99 and -74 to -99. The frame spans x -98 to 98
	/// and y -99 to 99, with pieces overlapping by 2 across each axis.
	/// </summary>
	public static GB_Goblin_Info hecheng_kuang = new GB_Goblin_Info(0, new GB_CELL_INFO[]
		{
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(-98,-1,23,100),new UnityEngine.Rect(0,0,23,100),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"TiaoZhan/hecheng_kuang_0",new UnityEngine.Color(1,1,1,1))}),
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(-76,74,77,25),new UnityEngine.Rect(0,0,77,25),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"TiaoZhan/hecheng_kuang_1",new UnityEngine.Color(1,1,1,1))}),
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(76,74,-77,25),new UnityEngine.Rect(0,0,77,25),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"TiaoZhan/hecheng_kuang_1",new UnityEngine.Color(1,1,1,1))}),
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(98,-1,-23,100),new UnityEngine.Rect(0,0,23,100),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"TiaoZhan/hecheng_kuang_0",new UnityEngine.Color(1,1,1,1))}),
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(-98,1,23,-100),new UnityEngine.Rect(0,0,23,100),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"TiaoZhan/hecheng_kuang_0",new UnityEngine.Color(1,1,1,1))}),
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(98,1,-23,-100),new UnityEngine.Rect(0,0,23,100),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"TiaoZhan/hecheng_kuang_0",new UnityEngine.Color(1,1,1,1))}),
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(-76,-74,77,-25),new UnityEngine.Rect(0,0,77,25),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"TiaoZhan/hecheng_kuang_1",new UnityEngine.Color(1,1,1,1))}),
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(76,-74,-77,-25),new UnityEngine.Rect(0,0,77,25),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"TiaoZhan/hecheng_kuang_1",new UnityEngine.Color(1,1,1,1))}),
		});
	
	/// <summary>
	/// Tall frame built from "TiaoZhan/kuang_0" and "TiaoZhan/kuang_1". The left column references
	/// second-Rect bands y 0-72, 72-74 and 74-266, laid out at y 193 to 265, -73 to 197 and -264 to
	/// -72. The right column repeats those bands with x 246 and width -73. Only the top-left cell
	/// is a NineGrid wider than its second Rect (x -245 to 175), overlapping the top-right cell (x
	/// 173 to 246) by 2. The "kuang_1" piece fills the bottom between the columns.
	/// </summary>
	public static GB_Goblin_Info kuang_0 = new GB_Goblin_Info(0, new GB_CELL_INFO[]
		{
			new GB_CELL_INFO(GBE_DrawType.NineGrid,new UnityEngine.Vector2(66,6),new UnityEngine.Vector2(67,7),new UnityEngine.Rect(-245,193,420,72),new UnityEngine.Rect(0,0,73,72),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"TiaoZhan/kuang_0",new UnityEngine.Color(1,1,1,1))}),
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(-245,-73,73,270),new UnityEngine.Rect(0,72,73,2),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"TiaoZhan/kuang_0",new UnityEngine.Color(1,1,1,1))}),
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(-245,-264,73,192),new UnityEngine.Rect(0,74,73,192),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"TiaoZhan/kuang_0",new UnityEngine.Color(1,1,1,1))}),
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(-173,-264,348,38),new UnityEngine.Rect(0,0,348,38),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"TiaoZhan/kuang_1",new UnityEngine.Color(1,1,1,1))}),
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(246,-264,-73,192),new UnityEngine.Rect(0,74,73,192),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"TiaoZhan/kuang_0",new UnityEngine.Color(1,1,1,1))}),
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(246,193,-73,72),new UnityEngine.Rect(0,0,73,72),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"TiaoZhan/kuang_0",new UnityEngine.Color(1,1,1,1))}),
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(246,-72,-73,270),new UnityEngine.Rect(0,72,73,2),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"TiaoZhan/kuang_0",new UnityEngine.Color(1,1,1,1))}),
		});
	
	/// <summary>
	/// Banner strip from "zgq/gonggaoBg". A 78-wide left end uses the 2-wide band at x 0, and a
	/// 482-wide middle uses the 1-wide band at x 2. The right end, at x 319 with width -78, reuses
	/// the left band. Two "zgq/huabian" ornaments fill the outer 64 units of each end, at x -255
	/// with width -64 and x 255 with width 64. The total span is x -319 to 319.
	/// </summary>
	public static GB_Goblin_Info gonggaoBg = new GB_Goblin_Info(0, new GB_CELL_INFO[]
		{
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(-319,-16,78,31),new UnityEngine.Rect(0,0,2,31),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"zgq/gonggaoBg",new UnityEngine.Color(1,1,1,1))}),
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(-241,-16,482,31),new UnityEngine.Rect(2,0,1,31),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"zgq/gonggaoBg",new UnityEngine.Color(1,1,1,1))}),
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(319,-16,-78,31),new UnityEngine.Rect(0,0,2,31),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"zgq/gonggaoBg",new UnityEngine.Color(1,1,1,1))}),
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(-255,-17,-64,34),new UnityEngine.Rect(0,0,64,34),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"zgq/huabian",new UnityEngine.Color(1,1,1,1))}),
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(255,-17,64,34),new UnityEngine.Rect(0,0,64,34),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"zgq/huabian",new UnityEngine.Color(1,1,1,1))}),
		});
	
	/// <summary>
	/// The same nine cells as CardBase with three differences: a "CardHead/head" card image, the
	/// icon at (-290,64) instead of (-289,55), and the second kuang_0 band at y 26. That band start
	/// makes the bands contiguous: 0-26, 26-28, 28-39, 39-41 and 41-48.
	/// </summary>
	public static GB_Goblin_Info Copy_CardBase = new GB_Goblin_Info(0, new GB_CELL_INFO[]
		{
			new GB_CELL_INFO(GBE_DrawType.NineGrid,new UnityEngine.Vector2(31,31),new UnityEngine.Vector2(32,32),new UnityEngine.Rect(-318,-126,637,253),new UnityEngine.Rect(0,0,66,66),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"comm/txtbg",new UnityEngine.Color(1,1,1,1))}),
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(-293,-98,165,200),new UnityEngine.Rect(0,0,165,200),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"CardHead/head",new UnityEngine.Color(1,1,1,1))}),
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(-296,80,172,26),new UnityEngine.Rect(0,0,172,26),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"comm/kuang_0",new UnityEngine.Color(1,1,1,1))}),
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(-296,33,172,47),new UnityEngine.Rect(0,26,172,2),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"comm/kuang_0",new UnityEngine.Color(1,1,1,1))}),
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(-296,22,172,11),new UnityEngine.Rect(0,28,172,11),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"comm/kuang_0",new UnityEngine.Color(1,1,1,1))}),
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(-296,-95,172,117),new UnityEngine.Rect(0,39,172,2),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"comm/kuang_0",new UnityEngine.Color(1,1,1,1))}),
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(-296,-101,172,7),new UnityEngine.Rect(0,41,172,7),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"comm/kuang_0",new UnityEngine.Color(1,1,1,1))}),
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(-290,64,40,41),new UnityEngine.Rect(0,0,40,41),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"comm/ico_BuBing",new UnityEngine.Color(1,1,1,1))}),
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(-113,-34,414,107),new UnityEngine.Rect(0,0,3,3),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"comm/white",new UnityEngine.Color(0f,0,0,100f/255))}),
		});
	
	/// <summary>
	/// One "MainPageInfo/mainbtnbg" cell laid out 640x215 from (-320,-107). Its second Rect is only
	/// 3 wide and 214 high, so only a 3-wide column of the sprite is referenced.
	/// </summary>
	public static GB_Goblin_Info MainBtnBG = new GB_Goblin_Info(0, new GB_CELL_INFO[]
		{
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(-320,-107,640,215),new UnityEngine.Rect(0,0,3,214),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"MainPageInfo/mainbtnbg",new UnityEngine.Color(1,1,1,1))}),
		});
	
	/// <summary>
	/// The first six cells of lv_kuang_0 with identical values, minus the icon and overlay. These
	/// are separate literals, so strip edits in lv_kuang_0 must be repeated here and in
	/// lv_kuang_0_pur_empty.
	/// </summary>
	public static GB_Goblin_Info lv_kuang_0_pur = new GB_Goblin_Info(0, new GB_CELL_INFO[]
		{
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(-82,-100,165,200),new UnityEngine.Rect(0,0,165,200),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"CardHead/xiahoudun4",new UnityEngine.Color(1,1,1,1))}),
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(-88,77,176,28),new UnityEngine.Rect(0,0,176,28),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"comm/kuang_0",new UnityEngine.Color(1,1,1,1))}),
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(-88,30,176,47),new UnityEngine.Rect(0,28,176,2),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"comm/kuang_0",new UnityEngine.Color(1,1,1,1))}),
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(-88,19,176,11),new UnityEngine.Rect(0,30,176,11),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"comm/kuang_0",new UnityEngine.Color(1,1,1,1))}),
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(-88,-98,176,117),new UnityEngine.Rect(0,41,176,2),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"comm/kuang_0",new UnityEngine.Color(1,1,1,1))}),
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(-88,-104,176,9),new UnityEngine.Rect(0,43,176,9),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"comm/kuang_0",new UnityEngine.Color(1,1,1,1))}),
		});
	
	/// <summary>
	/// Two "CardGroupItem/btnNote" marks on either side of the origin. One covers x -68 to -54, and
	/// the other, via width -14, x 68 to 54. Both cover y -9 to 10.
	/// </summary>
	public static GB_Goblin_Info BtnNote = new GB_Goblin_Info(0, new GB_CELL_INFO[]
		{
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(-68,-9,14,19),new UnityEngine.Rect(0,0,14,19),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"CardGroupItem/btnNote",new UnityEngine.Color(1,1,1,1))}),
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(68,-9,-14,19),new UnityEngine.Rect(0,0,14,19),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"CardGroupItem/btnNote",new UnityEngine.Color(1,1,1,1))}),
		});
	
	/// <summary>
	/// A 6-high "comm/huabian_2" line over x -277 to 278 (y -8 to -2), referencing a 4x6 second
	/// Rect. Directly below it is a black strip at alpha 150/255 over x -320 to 320 (y -17 to -8),
	/// referencing a 1x1 region of "comm/bg_Fang". Two "comm/huabian" ornaments fill x 256 to 320
	/// and, via width -64, -256 to -320.
	/// </summary>
	public static GB_Goblin_Info HuaBian_2 = new GB_Goblin_Info(0, new GB_CELL_INFO[]
		{
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(-277,-8,555,6),new UnityEngine.Rect(0,0,4,6),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"comm/huabian_2",new UnityEngine.Color(1,1,1,1))}),
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(-320,-17,640,9),new UnityEngine.Rect(2,2,1,1),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"comm/bg_Fang",new UnityEngine.Color(0f,0,0,150f/255))}),
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(256,-17,64,34),new UnityEngine.Rect(0,0,64,34),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"comm/huabian",new UnityEngine.Color(1,1,1,1))}),
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(-256,-17,-64,34),new UnityEngine.Rect(0,0,64,34),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"comm/huabian",new UnityEngine.Color(1,1,1,1))}),
		});
	
	/// <summary>
	/// Just CardBase's "comm/txtbg" NineGrid background with identical values, without the other
	/// eight cells.
	/// </summary>
	public static GB_Goblin_Info CardBase_Empty = new GB_Goblin_Info(0, new GB_CELL_INFO[]
		{
			new GB_CELL_INFO(GBE_DrawType.NineGrid,new UnityEngine.Vector2(31,31),new UnityEngine.Vector2(32,32),new UnityEngine.Rect(-318,-126,637,253),new UnityEngine.Rect(0,0,66,66),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"comm/txtbg",new UnityEngine.Color(1,1,1,1))}),
		});
	
	/// <summary>
	/// "comm/CombinationN_1" covers x -22 to 22 and y -40 to 41. "comm/z_P_1" covers x -13 to 13
	/// and y -35 to -9, so the second cell lies entirely within the lower half of the first.
	/// </summary>
	public static GB_Goblin_Info Zi = new GB_Goblin_Info(0, new GB_CELL_INFO[]
		{
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(-22,-40,44,81),new UnityEngine.Rect(0,0,44,81),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"comm/CombinationN_1",new UnityEngine.Color(1,1,1,1))}),
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(-13,-35,26,26),new UnityEngine.Rect(0,0,26,26),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"comm/z_P_1",new UnityEngine.Color(1,1,1,1))}),
		});
	
	/// <summary>
	/// The CardBase_Empty background at half width: 318 wide from x -159 to 159, instead of 637
	/// wide from -318. The height, second Rect and NineGrid values are the same.
	/// </summary>
	public static GB_Goblin_Info ShredBase = new GB_Goblin_Info(0, new GB_CELL_INFO[]
		{
			new GB_CELL_INFO(GBE_DrawType.NineGrid,new UnityEngine.Vector2(31,31),new UnityEngine.Vector2(32,32),new UnityEngine.Rect(-159,-126,318,253),new UnityEngine.Rect(0,0,66,66),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"comm/txtbg",new UnityEngine.Color(1,1,1,1))}),
		});
	
	/// <summary>
	/// Tall card: two 144x311 image cells on identical rects, then three "comm/card_lv_4" pieces at
	/// x -75 to 75. Their first Rects tile y -172 to -142, -142 to 131 and 131 to 172. Their
	/// second-Rect bands are y 46-76, 42-44 and 0-41, so rows 41-42 and 44-46 are never referenced.
	/// </summary>
	public static GB_Goblin_Info Card_Lv_4 = new GB_Goblin_Info(0, new GB_CELL_INFO[]
		{
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(-73,-144,144,311),new UnityEngine.Rect(164,11,144,311),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"comm/hecheng_nv",new UnityEngine.Color(1,1,1,1))}),
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(-73,-144,144,311),new UnityEngine.Rect(164,11,144,311),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"comm/liubei4",new UnityEngine.Color(1,1,1,1))}),
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(-75,131,150,41),new UnityEngine.Rect(0,0,150,41),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"comm/card_lv_4",new UnityEngine.Color(1,1,1,1))}),
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(-75,-142,150,273),new UnityEngine.Rect(0,42,150,2),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"comm/card_lv_4",new UnityEngine.Color(1,1,1,1))}),
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(-75,-172,150,30),new UnityEngine.Rect(0,46,150,30),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"comm/card_lv_4",new UnityEngine.Color(1,1,1,1))}),
		});
	
	/// <summary>
	/// The same image rects as Card_Lv_4, but both image cells use "comm/liubei4". The frame pieces
	/// come from "comm/card_lv_3" with contiguous bands y 0-6, 6-10 and 10-58, laid out at y 166 to
	/// 172, -124 to 166 and -172 to -124. Card_Lv_2 and Card_Lv_1 copy this layout exactly except
	/// for the frame sprite path.
	/// </summary>
	public static GB_Goblin_Info Card_Lv_3 = new GB_Goblin_Info(0, new GB_CELL_INFO[]
		{
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(-73,-144,144,311),new UnityEngine.Rect(164,11,144,311),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"comm/liubei4",new UnityEngine.Color(1,1,1,1))}),
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(-73,-144,144,311),new UnityEngine.Rect(164,11,144,311),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"comm/liubei4",new UnityEngine.Color(1,1,1,1))}),
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(-75,166,150,6),new UnityEngine.Rect(0,0,150,6),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"comm/card_lv_3",new UnityEngine.Color(1,1,1,1))}),
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(-75,-124,150,290),new UnityEngine.Rect(0,6,150,4),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"comm/card_lv_3",new UnityEngine.Color(1,1,1,1))}),
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(-75,-172,150,48),new UnityEngine.Rect(0,10,150,48),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"comm/card_lv_3",new UnityEngine.Color(1,1,1,1))}),
		});
	
	/// <summary>
	/// Card_Lv_3 with the frame pieces taken from "comm/card_lv_2".
	/// </summary>
	public static GB_Goblin_Info Card_Lv_2 = new GB_Goblin_Info(0, new GB_CELL_INFO[]
		{
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(-73,-144,144,311),new UnityEngine.Rect(164,11,144,311),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"comm/liubei4",new UnityEngine.Color(1,1,1,1))}),
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(-73,-144,144,311),new UnityEngine.Rect(164,11,144,311),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"comm/liubei4",new UnityEngine.Color(1,1,1,1))}),
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(-75,166,150,6),new UnityEngine.Rect(0,0,150,6),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"comm/card_lv_2",new UnityEngine.Color(1,1,1,1))}),
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(-75,-124,150,290),new UnityEngine.Rect(0,6,150,4),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"comm/card_lv_2",new UnityEngine.Color(1,1,1,1))}),
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(-75,-172,150,48),new UnityEngine.Rect(0,10,150,48),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"comm/card_lv_2",new UnityEngine.Color(1,1,1,1))}),
		});
	
	/// <summary>
	/// Card_Lv_3 with the frame pieces taken from "comm/card_lv_1". Card_Lv_0 repeats these three
	/// frame cells.
	/// </summary>
	public static GB_Goblin_Info Card_Lv_1 = new GB_Goblin_Info(0, new GB_CELL_INFO[]
		{
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(-73,-144,144,311),new UnityEngine.Rect(164,11,144,311),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"comm/liubei4",new UnityEngine.Color(1,1,1,1))}),
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(-73,-144,144,311),new UnityEngine.Rect(164,11,144,311),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"comm/liubei4",new UnityEngine.Color(1,1,1,1))}),
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(-75,166,150,6),new UnityEngine.Rect(0,0,150,6),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"comm/card_lv_1",new UnityEngine.Color(1,1,1,1))}),
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(-75,-124,150,290),new UnityEngine.Rect(0,6,150,4),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"comm/card_lv_1",new UnityEngine.Color(1,1,1,1))}),
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(-75,-172,150,48),new UnityEngine.Rect(0,10,150,48),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"comm/card_lv_1",new UnityEngine.Color(1,1,1,1))}),
		});
	
	/// <summary>
	/// Four cells: a single "comm/empty" image, 143x315 over x -73 to 70 and y -144 to 171,
	/// followed by Card_Lv_1's three frame pieces. The image's second Rect starts at (0,0) rather
	/// than the (164,11) used by the other Card_Lv images.
	/// </summary>
	public static GB_Goblin_Info Card_Lv_0 = new GB_Goblin_Info(0, new GB_CELL_INFO[]
		{
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(-73,-144,143,315),new UnityEngine.Rect(0,0,143,315),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"comm/empty",new UnityEngine.Color(1,1,1,1))}),
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(-75,166,150,6),new UnityEngine.Rect(0,0,150,6),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"comm/card_lv_1",new UnityEngine.Color(1,1,1,1))}),
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(-75,-124,150,290),new UnityEngine.Rect(0,6,150,4),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"comm/card_lv_1",new UnityEngine.Color(1,1,1,1))}),
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(-75,-172,150,48),new UnityEngine.Rect(0,10,150,48),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"comm/card_lv_1",new UnityEngine.Color(1,1,1,1))}),
		});
	
	/// <summary>
	/// Single 8x8 NineGrid cell of "comm/bg_fang5", anchored at the origin (x 0 to 8, y 0 to 8) and
	/// the same size as its second Rect. It is the only NineGrid cell whose second Vector2 (3,3) is
	/// smaller than its first (4,4).
	/// </summary>
	public static GB_Goblin_Info kuang = new GB_Goblin_Info(0, new GB_CELL_INFO[]
		{
			new GB_CELL_INFO(GBE_DrawType.NineGrid,new UnityEngine.Vector2(4,4),new UnityEngine.Vector2(3,3),new UnityEngine.Rect(0,0,8,8),new UnityEngine.Rect(0,0,8,8),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"comm/bg_fang5",new UnityEngine.Color(1,1,1,1))}),
		});
	
	/// <summary>
	/// lv_kuang_0_pur with the card image replaced by a black shade at alpha 150/255. The shade is
	/// a 172x204 first Rect from (-86,-101) that references the 1x1 region at (2,2) of
	/// "comm/bg_Fang", the same region HuaBian_2's strip uses. The five kuang_0 strips repeat
	/// lv_kuang_0's values exactly.
	/// </summary>
	public static GB_Goblin_Info lv_kuang_0_pur_empty = new GB_Goblin_Info(0, new GB_CELL_INFO[]
		{
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(-86,-101,172,204),new UnityEngine.Rect(2,2,1,1),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"comm/bg_Fang",new UnityEngine.Color(0f,0,0,150f/255))}),
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(-88,77,176,28),new UnityEngine.Rect(0,0,176,28),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"comm/kuang_0",new UnityEngine.Color(1,1,1,1))}),
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(-88,30,176,47),new UnityEngine.Rect(0,28,176,2),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"comm/kuang_0",new UnityEngine.Color(1,1,1,1))}),
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(-88,19,176,11),new UnityEngine.Rect(0,30,176,11),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"comm/kuang_0",new UnityEngine.Color(1,1,1,1))}),
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(-88,-98,176,117),new UnityEngine.Rect(0,41,176,2),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"comm/kuang_0",new UnityEngine.Color(1,1,1,1))}),
			new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0,0),new UnityEngine.Vector2(0,0),new UnityEngine.Rect(-88,-104,176,9),new UnityEngine.Rect(0,43,176,9),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,"comm/kuang_0",new UnityEngine.Color(1,1,1,1))}),
		});
	#endregion 资源定义
}
