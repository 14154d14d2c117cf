/*
 * Holds two static layouts, a three-piece bar and a nine-grid text background, plus a CI_ constant
 * whose value 0 matches txtbg's single cell.
 */
using UnityEngine;
public class gbd_JingJiu {

	public const int CI_txtbg_bg=0;

	/// <summary>
	/// Three pieces joined along x: 79 wide from -182 to -103, then a 272-wide span from -103 to
	/// 169 whose second Rect is one unit wide at x 80, then a 14-wide end from 169 to 183.
	/// </summary>
	public static GB_Goblin_Info bgtiao = new GB_Goblin_Info(
	0,
	new GB_CELL_INFO[]
	{
		new GB_CELL_INFO(
		GBE_DrawType.Normal,
		new Vector2(0, 0),
		new Vector2(0, 0),
		new Rect(-182, -42, 79, 86),
		new Rect(0, 0, 79, 86),
		new GB_CELL_ANIM_FRAME[]{
			new GB_CELL_ANIM_FRAME(0,"JingJiu/bgtiao",new Color(1f, 1f, 1f, 1f)),
			}),
		new GB_CELL_INFO(
		GBE_DrawType.Normal,
		new Vector2(0, 0),
		new Vector2(0, 0),
		new Rect(-103, -43, 272, 87),
		new Rect(80, 0, 1, 87),
		new GB_CELL_ANIM_FRAME[]{
			new GB_CELL_ANIM_FRAME(0,"JingJiu/bgtiao",new Color(1f, 1f, 1f, 1f)),
			}),
		new GB_CELL_INFO(
		GBE_DrawType.Normal,
		new Vector2(0, 0),
		new Vector2(0, 0),
		new Rect(169, -43, 14, 87),
		new Rect(82, 0, 14, 87),
		new GB_CELL_ANIM_FRAME[]{
			new GB_CELL_ANIM_FRAME(0,"JingJiu/bgtiao",new Color(1f, 1f, 1f, 1f)),
			}),
	});
	public static GB_Goblin_Info txtbg = new GB_Goblin_Info(
	0,
	new GB_CELL_INFO[]
	{
		new GB_CELL_INFO(
		GBE_DrawType.NineGrid,
		new Vector2(30, 24),
		new Vector2(31, 25),
		new Rect(-220, -29, 441, 58),
		new Rect(0, 0, 55, 57),
		new GB_CELL_ANIM_FRAME[]{
			new GB_CELL_ANIM_FRAME(0,"RenWu/talkbg",new Color(1f, 1f, 1f, 1f)),
			}),
	});
}
