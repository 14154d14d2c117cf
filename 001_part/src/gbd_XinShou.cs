/*
 * Defines two box layouts as static GB_Goblin_Info cell arrays, a plain box and the same box with
 * a title bar. Both share identical background, border and picture cells. The titled version
 * inserts five title cells after the background, which moves the border and picture from indices 1
 * and 2 to indices 6 and 7. Each CI_ constant therefore holds only for the layout named in it.
 */
using UnityEngine;
public class gbd_XinShou
{
	public const int CI_BoxWithoutTitle_bg = 0;
	public const int CI_BoxWithoutTitle_border = 1;
	public const int CI_BoxWithoutTitle_pic = 2;
	/// <summary>
	/// Index 0 is the background in both layouts, but every other BoxWithTitle index differs from
	/// its BoxWithoutTitle counterpart, so mixing the two sets selects the wrong cell.
	/// </summary>
	public const int CI_BoxWithTitle_bg = 0;
	public const int CI_BoxWithTitle_TitleBgLeft = 1;
	/// <summary>
	/// Stretches one source column (x 2, width 1) of gonggaoBg across 202 units, joining the end
	/// caps at x -2 and 200.
	/// </summary>
	public const int CI_BoxWithTitle_TitleBgMiddle = 2;
	/// <summary>
	/// Reuses the left cap's 2-pixel source with width -78 at x 278, so it spans 200 to 278.
	/// </summary>
	public const int CI_BoxWithTitle_TitleBgRight = 3;
	public const int CI_BoxWithTitle_DecorRight = 4;
	/// <summary>
	/// Has width -64 at x -16, so it spans -80 to -16, mirroring the right ornament at 214 to 278.
	/// </summary>
	public const int CI_BoxWithTitle_DecorLeft = 5;
	public const int CI_BoxWithTitle_border = 6;
	public const int CI_BoxWithTitle_pic = 7;
	/// <summary>
	/// Cell 2 crops a 212 by 280 region at source (140, 64) from Cards/sunshangxiang and draws it
	/// at the same size.
	/// </summary>
	public static GB_Goblin_Info BoxWithoutTitle = new GB_Goblin_Info(0, new GB_CELL_INFO[3]
	{
		new GB_CELL_INFO(GBE_DrawType.NineGrid, new Vector2(5f, 5f), new Vector2(6f, 6f), new Rect(-314f, -84f, 625f, 290f), new Rect(0f, 0f, 13f, 12f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "comm/bg_Yuan", new Color(0.15294118f, 0.24313726f, 0.25490198f, 0.8235294f))
		}),
		new GB_CELL_INFO(GBE_DrawType.NineGrid, new Vector2(20f, 20f), new Vector2(21f, 21f), new Rect(-309f, -81f, 617f, 283f), new Rect(0f, 0f, 43f, 43f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "CommonBg/tipKuang", new Color(0.3372549f, 0.5921569f, 0.62352943f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new Vector2(0f, 0f), new Vector2(0f, 0f), new Rect(-297f, -67f, 212f, 280f), new Rect(140f, 64f, 212f, 280f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "Cards/sunshangxiang", new Color(1f, 1f, 1f, 1f))
		})
	});

	/// <summary>
	/// Cells 0, 6 and 7 repeat BoxWithoutTitle's three cells value for value. Cells 1 to 5 sit at y
	/// 160 to 194, inside the border, whose top edge is at 202.
	/// </summary>
	public static GB_Goblin_Info BoxWithTitle = new GB_Goblin_Info(0, new GB_CELL_INFO[8]
	{
		new GB_CELL_INFO(GBE_DrawType.NineGrid, new Vector2(5f, 5f), new Vector2(6f, 6f), new Rect(-314f, -84f, 625f, 290f), new Rect(0f, 0f, 13f, 12f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "comm/bg_Yuan", new Color(0.15294118f, 0.24313726f, 0.25490198f, 0.8235294f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new Vector2(0f, 0f), new Vector2(0f, 0f), new Rect(-80f, 161f, 78f, 31f), new Rect(0f, 0f, 2f, 31f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "CommonBg/gonggaoBg", new Color(1f, 1f, 1f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new Vector2(0f, 0f), new Vector2(0f, 0f), new Rect(-2f, 161f, 202f, 31f), new Rect(2f, 0f, 1f, 31f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "CommonBg/gonggaoBg", new Color(1f, 1f, 1f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new Vector2(0f, 0f), new Vector2(0f, 0f), new Rect(278f, 161f, -78f, 31f), new Rect(0f, 0f, 2f, 31f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "CommonBg/gonggaoBg", new Color(1f, 1f, 1f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new Vector2(0f, 0f), new Vector2(0f, 0f), new Rect(214f, 160f, 64f, 34f), new Rect(0f, 0f, 64f, 34f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "comm/huabian", new Color(1f, 1f, 1f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new Vector2(0f, 0f), new Vector2(0f, 0f), new Rect(-16f, 160f, -64f, 34f), new Rect(0f, 0f, 64f, 34f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "comm/huabian", new Color(1f, 1f, 1f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.NineGrid, new Vector2(20f, 20f), new Vector2(21f, 21f), new Rect(-309f, -81f, 617f, 283f), new Rect(0f, 0f, 43f, 43f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "CommonBg/tipKuang", new Color(0.3372549f, 0.5921569f, 0.62352943f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new Vector2(0f, 0f), new Vector2(0f, 0f), new Rect(-297f, -67f, 212f, 280f), new Rect(140f, 64f, 212f, 280f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "Cards/sunshangxiang", new Color(1f, 1f, 1f, 1f))
		})
	});

}
