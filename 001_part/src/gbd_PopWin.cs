/// <summary>
/// Three static popup backgrounds, each a single NineGrid cell with the same sprite path, the same
/// Vector2 pairs and the same 147 by 104 second Rect; only the first Rect's size differs.
/// </summary>
public class gbd_PopWin
{
	/// <summary>
	/// The smallest: 547 by 242, spanning x -273 to 274 and y -121 to 121.
	/// </summary>
	public static GB_Goblin_Info bg_small = new GB_Goblin_Info(0f, new GB_CELL_INFO[]
	{
		new GB_CELL_INFO(GBE_DrawType.NineGrid, new UnityEngine.Vector2(80f, 30f), new UnityEngine.Vector2(67f, 24f), new UnityEngine.Rect(-273f, -121f, 547f, 242f), new UnityEngine.Rect(0f, 0f, 147f, 104f), new GB_CELL_ANIM_FRAME[]
		{
			new GB_CELL_ANIM_FRAME(0, "CommonBg/tankuang", new UnityEngine.Color(1f, 1f, 1f, 1f))
		})
	});

	/// <summary>
	/// Wider and taller than bg_small: 601 by 324, spanning x -300 to 301 and y -162 to 162.
	/// </summary>
	public static GB_Goblin_Info bg = new GB_Goblin_Info(0f, new GB_CELL_INFO[]
	{
		new GB_CELL_INFO(GBE_DrawType.NineGrid, new UnityEngine.Vector2(80f, 30f), new UnityEngine.Vector2(67f, 24f), new UnityEngine.Rect(-300f, -162f, 601f, 324f), new UnityEngine.Rect(0f, 0f, 147f, 104f), new GB_CELL_ANIM_FRAME[]
		{
			new GB_CELL_ANIM_FRAME(0, "CommonBg/tankuang", new UnityEngine.Color(1f, 1f, 1f, 1f))
		})
	});

	/// <summary>
	/// Same width as bg_small but 459 tall, spanning y -229 to 230.
	/// </summary>
	public static GB_Goblin_Info bg_big = new GB_Goblin_Info(0f, new GB_CELL_INFO[]
	{
		new GB_CELL_INFO(GBE_DrawType.NineGrid, new UnityEngine.Vector2(80f, 30f), new UnityEngine.Vector2(67f, 24f), new UnityEngine.Rect(-273f, -229f, 547f, 459f), new UnityEngine.Rect(0f, 0f, 147f, 104f), new GB_CELL_ANIM_FRAME[]
		{
			new GB_CELL_ANIM_FRAME(0, "CommonBg/tankuang", new UnityEngine.Color(1f, 1f, 1f, 1f))
		})
	});
}
