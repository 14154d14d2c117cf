/// <summary>
/// Two static layouts: a row of six equal-size Normal cells that each show one sprite, and a pair
/// of NineGrid cells that share one sprite. The two int constants are plain numbers that fall
/// inside the six-cell array. Reordering that array does not update them.
/// </summary>
public class gbd_StrengthenResultInfo
{
	/// <summary>
	/// Taken as a zero-based position in up, 2 is the third cell, StrengthenResultInfo/txt_jing. It
	/// is the first cell drawn from a StrengthenResultInfo sprite rather than a GainCardInfo one.
	/// </summary>
	public const int CI_up_3 = 2;

	/// <summary>
	/// Position 3 is the fourth cell, StrengthenResultInfo/txt_yan at x -5.
	/// </summary>
	public const int CI_up_4 = 3;

	/// <summary>
	/// All six cells are 78 by 87 at y -43. Their x values step by 67 and then 66 (-204, -137, -71,
	/// -5, 61, 127), so neighbours overlap by 11 or 12 and the row spans x -204 to 205.
	/// </summary>
	public static GB_Goblin_Info up = new GB_Goblin_Info(0f, new GB_CELL_INFO[]
	{
		new GB_CELL_INFO(GBE_DrawType.Normal, new UnityEngine.Vector2(0f, 0f), new UnityEngine.Vector2(0f, 0f), new UnityEngine.Rect(-204f, -43f, 78f, 87f), new UnityEngine.Rect(0f, 0f, 78f, 87f), new GB_CELL_ANIM_FRAME[]
		{
			new GB_CELL_ANIM_FRAME(0, "GainCardInfo/txt_wu", new UnityEngine.Color(1f, 1f, 1f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new UnityEngine.Vector2(0f, 0f), new UnityEngine.Vector2(0f, 0f), new UnityEngine.Rect(-137f, -43f, 78f, 87f), new UnityEngine.Rect(0f, 0f, 78f, 87f), new GB_CELL_ANIM_FRAME[]
		{
			new GB_CELL_ANIM_FRAME(0, "GainCardInfo/txt_jiang", new UnityEngine.Color(1f, 1f, 1f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new UnityEngine.Vector2(0f, 0f), new UnityEngine.Vector2(0f, 0f), new UnityEngine.Rect(-71f, -43f, 78f, 87f), new UnityEngine.Rect(0f, 0f, 78f, 87f), new GB_CELL_ANIM_FRAME[]
		{
			new GB_CELL_ANIM_FRAME(0, "StrengthenResultInfo/txt_jing", new UnityEngine.Color(1f, 1f, 1f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new UnityEngine.Vector2(0f, 0f), new UnityEngine.Vector2(0f, 0f), new UnityEngine.Rect(-5f, -43f, 78f, 87f), new UnityEngine.Rect(0f, 0f, 78f, 87f), new GB_CELL_ANIM_FRAME[]
		{
			new GB_CELL_ANIM_FRAME(0, "StrengthenResultInfo/txt_yan", new UnityEngine.Color(1f, 1f, 1f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new UnityEngine.Vector2(0f, 0f), new UnityEngine.Vector2(0f, 0f), new UnityEngine.Rect(61f, -43f, 78f, 87f), new UnityEngine.Rect(0f, 0f, 78f, 87f), new GB_CELL_ANIM_FRAME[]
		{
			new GB_CELL_ANIM_FRAME(0, "StrengthenResultInfo/txt_ti", new UnityEngine.Color(1f, 1f, 1f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new UnityEngine.Vector2(0f, 0f), new UnityEngine.Vector2(0f, 0f), new UnityEngine.Rect(127f, -43f, 78f, 87f), new UnityEngine.Rect(0f, 0f, 78f, 87f), new GB_CELL_ANIM_FRAME[]
		{
			new GB_CELL_ANIM_FRAME(0, "StrengthenResultInfo/txt_sheng", new UnityEngine.Color(1f, 1f, 1f, 1f))
		})
	});

	/// <summary>
	/// The first cell spans x -117 to 1. The second has x 118 and width -118, and since xMax is x +
	/// width, it covers 0 to 118 and meets the first near x 0. Both cells are 478 tall, spanning y
	/// -239 to 239.
	/// </summary>
	public static GB_Goblin_Info textBG = new GB_Goblin_Info(0f, new GB_CELL_INFO[]
	{
		new GB_CELL_INFO(GBE_DrawType.NineGrid, new UnityEngine.Vector2(9f, 51f), new UnityEngine.Vector2(10f, 52f), new UnityEngine.Rect(-117f, -239f, 118f, 478f), new UnityEngine.Rect(0f, 0f, 12f, 56f), new GB_CELL_ANIM_FRAME[]
		{
			new GB_CELL_ANIM_FRAME(0, "StrengthenResultInfo/textBG", new UnityEngine.Color(1f, 1f, 1f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.NineGrid, new UnityEngine.Vector2(9f, 51f), new UnityEngine.Vector2(10f, 52f), new UnityEngine.Rect(118f, -239f, -118f, 478f), new UnityEngine.Rect(0f, 0f, 12f, 56f), new GB_CELL_ANIM_FRAME[]
		{
			new GB_CELL_ANIM_FRAME(0, "StrengthenResultInfo/textBG", new UnityEngine.Color(1f, 1f, 1f, 1f))
		})
	});
}
