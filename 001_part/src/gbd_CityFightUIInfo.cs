/// <summary>
/// Holds one static, shared description of two stacked nine-grid cells: a semi-transparent
/// green-tinted background and, listed after it, a frame texture drawn at full white.
/// </summary>
public class gbd_CityFightUIInfo
{
    /// <summary>
    /// Each cell has a single animation frame at index 0. The second rectangle is inset 5 units on
    /// every side of the first: -201 + 5 = -196, and 402 - 10 = 392.
    /// </summary>
    public static GB_Goblin_Info kuang = new GB_Goblin_Info(
	0f,	 new GB_CELL_INFO[] {		new GB_CELL_INFO(
			GBE_DrawType.NineGrid,
			new UnityEngine.Vector2(6f, 6f),
			new UnityEngine.Vector2(7f, 7f),
			new UnityEngine.Rect(-201f, -61f, 402f, 122f),
			new UnityEngine.Rect(0f, 0f, 13f, 12f),
			 new GB_CELL_ANIM_FRAME[] {				new GB_CELL_ANIM_FRAME(
				0, 
				@""+"comm/bg_Yuan", 
				new UnityEngine.Color(0.023529412f, 0.26666668f, 0.19215687f, 0.5137255f)
				)}), 		new GB_CELL_INFO(
			GBE_DrawType.NineGrid,
			new UnityEngine.Vector2(21f, 21f),
			new UnityEngine.Vector2(22f, 22f),
			new UnityEngine.Rect(-196f, -56f, 392f, 112f),
			new UnityEngine.Rect(0f, 0f, 43f, 43f),
			 new GB_CELL_ANIM_FRAME[] {				new GB_CELL_ANIM_FRAME(
				0, 
				@""+"comm/huakuang_TouMing", 
				new UnityEngine.Color(1f, 1f, 1f, 1f)
				)})});
}
