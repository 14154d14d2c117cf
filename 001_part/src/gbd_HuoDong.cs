/*
 * Defines static GB_Goblin_Info layouts: a large nine-grid panel, a half-alpha talk box, a
 * five-piece button strip and an item background, plus two CI_ constants. There are no methods, so
 * callers read the fields directly and share one instance of each.
 */
using UnityEngine;
public class gbd_HuoDong {

//CI:CELL_INFO
	public const int CI_talk_bg_bg=0;
	/// <summary>
	/// 2 is the position of ClickMoreInfo_btn's 134-wide centre cell in its array, whereas talk_bg
	/// has only the cell at 0.
	/// </summary>
	public const int CI_ClickMoreInfo_btn_btn=2;

	public static GB_Goblin_Info HongDong_black_BG = new GB_Goblin_Info(
	0,
	new GB_CELL_INFO[]
	{
		new GB_CELL_INFO(
		GBE_DrawType.NineGrid,
		new Vector2(31, 30),
		new Vector2(32, 32),
		new Rect(-310, -260, 621, 520),
		new Rect(0, 0, 63, 87),
		new GB_CELL_ANIM_FRAME[]{
			new GB_CELL_ANIM_FRAME(0,"CommonBg/HongDong_black_BG",new Color(1f, 1f, 1f, 1f)),
			}),
	});
	/// <summary>
	/// The tint alpha 0.5019608 is 128/255, so RenWu/talkbg is tinted black at half alpha. txtbg in
	/// gbd_JingJiu uses the same nine-grid numbers without the tint.
	/// </summary>
	public static GB_Goblin_Info talk_bg = new GB_Goblin_Info(
	0,
	new GB_CELL_INFO[]
	{
		new GB_CELL_INFO(
		GBE_DrawType.NineGrid,
		new Vector2(30, 24),
		new Vector2(31, 25),
		new Rect(-227, -45, 455, 90),
		new Rect(0, 0, 55, 57),
		new GB_CELL_ANIM_FRAME[]{
			new GB_CELL_ANIM_FRAME(0,"RenWu/talkbg",new Color(0f, 0f, 0f, 0.5019608f)),
			}),
	});
	/// <summary>
	/// Five cells placed symmetrically across x -266 to 266. The 2-wide end pieces mirror each
	/// other; the right one has width -2, so it runs from 266 back to 264. Between them sit two
	/// 197-wide spans whose second Rect is a single unit-wide column at x 3, and a 134-wide centre
	/// taken from x 5.
	/// </summary>
	public static GB_Goblin_Info ClickMoreInfo_btn = new GB_Goblin_Info(
	0,
	new GB_CELL_INFO[]
	{
		new GB_CELL_INFO(
		GBE_DrawType.Normal,
		new Vector2(0, 0),
		new Vector2(0, 0),
		new Rect(-266, -11, 2, 23),
		new Rect(0, 0, 2, 23),
		new GB_CELL_ANIM_FRAME[]{
			new GB_CELL_ANIM_FRAME(0,"HuoDong/ClickMoreInfo_btn",new Color(1f, 1f, 1f, 1f)),
			}),
		new GB_CELL_INFO(
		GBE_DrawType.Normal,
		new Vector2(0, 0),
		new Vector2(0, 0),
		new Rect(-264, -11, 197, 23),
		new Rect(3, 0, 1, 23),
		new GB_CELL_ANIM_FRAME[]{
			new GB_CELL_ANIM_FRAME(0,"HuoDong/ClickMoreInfo_btn",new Color(1f, 1f, 1f, 1f)),
			}),
		new GB_CELL_INFO(
		GBE_DrawType.Normal,
		new Vector2(0, 0),
		new Vector2(0, 0),
		new Rect(-67, -11, 134, 23),
		new Rect(5, 0, 134, 23),
		new GB_CELL_ANIM_FRAME[]{
			new GB_CELL_ANIM_FRAME(0,"HuoDong/ClickMoreInfo_btn",new Color(1f, 1f, 1f, 1f)),
			}),
		new GB_CELL_INFO(
		GBE_DrawType.Normal,
		new Vector2(0, 0),
		new Vector2(0, 0),
		new Rect(67, -11, 197, 23),
		new Rect(3, 0, 1, 23),
		new GB_CELL_ANIM_FRAME[]{
			new GB_CELL_ANIM_FRAME(0,"HuoDong/ClickMoreInfo_btn",new Color(1f, 1f, 1f, 1f)),
			}),
		new GB_CELL_INFO(
		GBE_DrawType.Normal,
		new Vector2(0, 0),
		new Vector2(0, 0),
		new Rect(266, -11, -2, 23),
		new Rect(0, 0, 2, 23),
		new GB_CELL_ANIM_FRAME[]{
			new GB_CELL_ANIM_FRAME(0,"HuoDong/ClickMoreInfo_btn",new Color(1f, 1f, 1f, 1f)),
			}),
	});
	/// <summary>
	/// A 619 by 112 fill at alpha 77/255 (about 30%) sits under a nine-grid frame two units larger
	/// on every side, 623 by 116.
	/// </summary>
	public static GB_Goblin_Info HuoDongItem = new GB_Goblin_Info(
	0,
	new GB_CELL_INFO[]
	{
		new GB_CELL_INFO(
		GBE_DrawType.Normal,
		new Vector2(0, 0),
		new Vector2(0, 0),
		new Rect(-309, -56, 619, 112),
		new Rect(2, 2, 1, 1),
		new GB_CELL_ANIM_FRAME[]{
			new GB_CELL_ANIM_FRAME(0,"comm/bg_Fang",new Color(70/255f,62/255f,105/255f,77/255f)),
			}),
		new GB_CELL_INFO(
		GBE_DrawType.NineGrid,
		new Vector2(26, 26),
		new Vector2(27, 27),
		new Rect(-311, -58, 623, 116),
		new Rect(0, 0, 54, 54),
		new GB_CELL_ANIM_FRAME[]{
			new GB_CELL_ANIM_FRAME(0,"comm/SkillBG",new Color(1f, 1f, 1f, 1f)),
			}),
	});
}
