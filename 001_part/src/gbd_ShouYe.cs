/// <summary>
/// A single static input-panel layout of four cells, built once and shared by every reader of
/// InputBg.
/// </summary>
public class gbd_ShouYe
{
	/// <summary>
	/// The Normal cells have first and second Rects of equal size (474 by 196, and 230 by 80). The
	/// NineGrid cell spans x -240 to 241 and y -100 to 101, reaching 2 to 5 units past the first
	/// cell on each side. The two inputTip cells share x -240 and are each 80 tall, at y -2 and
	/// -78, so they overlap by 4.
	/// </summary>
	public static GB_Goblin_Info InputBg = new GB_Goblin_Info(0f, new GB_CELL_INFO[]
	{
		new GB_CELL_INFO(GBE_DrawType.Normal, new UnityEngine.Vector2(0f, 0f), new UnityEngine.Vector2(0f, 0f), new UnityEngine.Rect(-238f, -98f, 474f, 196f), new UnityEngine.Rect(0f, 0f, 474f, 196f), new GB_CELL_ANIM_FRAME[]
		{
			new GB_CELL_ANIM_FRAME(0, "ShouYe/inputBg", new UnityEngine.Color(1f, 1f, 1f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.NineGrid, new UnityEngine.Vector2(27f, 27f), new UnityEngine.Vector2(28f, 28f), new UnityEngine.Rect(-240f, -100f, 481f, 201f), new UnityEngine.Rect(0f, 0f, 54f, 54f), new GB_CELL_ANIM_FRAME[]
		{
			new GB_CELL_ANIM_FRAME(0, "comm/SkillBG", new UnityEngine.Color(1f, 1f, 1f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new UnityEngine.Vector2(0f, 0f), new UnityEngine.Vector2(0f, 0f), new UnityEngine.Rect(-240f, -2f, 230f, 80f), new UnityEngine.Rect(0f, 0f, 230f, 80f), new GB_CELL_ANIM_FRAME[]
		{
			new GB_CELL_ANIM_FRAME(0, "ShouYe/inputTip", new UnityEngine.Color(1f, 1f, 1f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new UnityEngine.Vector2(0f, 0f), new UnityEngine.Vector2(0f, 0f), new UnityEngine.Rect(-240f, -78f, 230f, 80f), new UnityEngine.Rect(0f, 0f, 230f, 80f), new GB_CELL_ANIM_FRAME[]
		{
			new GB_CELL_ANIM_FRAME(0, "ShouYe/inputTip", new UnityEngine.Color(1f, 1f, 1f, 1f))
		})
	});
}
