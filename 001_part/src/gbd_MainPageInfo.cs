/// <summary>
/// Two static layouts, Blue_BG and theMsg, each paired with a constant that gives the index of its
/// first cell.
/// </summary>
public class gbd_MainPageInfo
{
	/// <summary>
	/// 0 is the index of Blue_BG's only cell.
	/// </summary>
	public const int CI_Blue_BG_bg = 0;
	/// <summary>
	/// 0 selects theMsg's first cell, the tinted comm/bg_Fang fill; reordering theMsg's cells would
	/// make it point at a different one.
	/// </summary>
	public const int CI_theMsg_bg = 0;
	public static GB_Goblin_Info Blue_BG = new GB_Goblin_Info(0f, new GB_CELL_INFO[]
	{
		new GB_CELL_INFO(
			GBE_DrawType.Normal,
			new UnityEngine.Vector2(0f, 0f),
			new UnityEngine.Vector2(0f, 0f),
			new UnityEngine.Rect(-128f, -128f, 256f, 256f),
			new UnityEngine.Rect(2f, 2f, 1f, 1f),
			new GB_CELL_ANIM_FRAME[]
			{
				new GB_CELL_ANIM_FRAME(0, "comm/bg_Fang", new UnityEngine.Color(0.023529412f, 0.26666668f, 0.19215687f, 0.5019608f))
			})
	});

	/// <summary>
	/// The second cell is Normal yet carries the vectors (22, 22) and (23, 23), which add up to 45,
	/// the height of its 1 by 45 second Rect at x 22.
	/// </summary>
	public static GB_Goblin_Info theMsg = new GB_Goblin_Info(0f, new GB_CELL_INFO[]
	{
		new GB_CELL_INFO(
			GBE_DrawType.Normal,
			new UnityEngine.Vector2(0f, 0f),
			new UnityEngine.Vector2(0f, 0f),
			new UnityEngine.Rect(-320f, -24f, 640f, 48f),
			new UnityEngine.Rect(2f, 2f, 1f, 1f),
			new GB_CELL_ANIM_FRAME[]
			{
				new GB_CELL_ANIM_FRAME(0, "comm/bg_Fang", new UnityEngine.Color(0.5372549f, 0.16078432f, 0.11372549f, 0.8627451f))
			}),
		new GB_CELL_INFO(
			GBE_DrawType.Normal,
			new UnityEngine.Vector2(22f, 22f),
			new UnityEngine.Vector2(23f, 23f),
			new UnityEngine.Rect(-320f, -23f, 640f, 46f),
			new UnityEngine.Rect(22f, 0f, 1f, 45f),
			new GB_CELL_ANIM_FRAME[]
			{
				new GB_CELL_ANIM_FRAME(0, "comm/huakuang_TouMing_2", new UnityEngine.Color(1f, 1f, 1f, 1f))
			})
	});
}
