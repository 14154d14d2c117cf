/// <summary>
/// One static layout, Treasure, of three cells centered on the origin, plus constants giving two of
/// their positions.
/// </summary>
public class gbd_NewTreasureSelectUI
{
	/// <summary>
	/// 1 is the index of the 128 by 128 Treasure/taishicihun cell, which sits between the card
	/// background at 0 and the frame at 2.
	/// </summary>
	public const int CI_Treasure_Treasure = 1;

	/// <summary>
	/// 2 is the index of the comm/SkillBG nine-grid, whose first Rect (-78, -78, 156, 156) extends
	/// 8 to the left of and 7 to the right of the 141-wide card background.
	/// </summary>
	public const int CI_Treasure_Treasure_Kuang_BG = 2;

	public static GB_Goblin_Info Treasure = new GB_Goblin_Info(0f, new GB_CELL_INFO[]
	{
		new GB_CELL_INFO(
			GBE_DrawType.Normal,
			new UnityEngine.Vector2(0f, 0f),
			new UnityEngine.Vector2(0f, 0f),
			new UnityEngine.Rect(-70f, -71f, 141f, 141f),
			new UnityEngine.Rect(0f, 0f, 141f, 141f),
			new GB_CELL_ANIM_FRAME[]
			{
				new GB_CELL_ANIM_FRAME(0, "NewTreasureSelectUI/cardBg", new UnityEngine.Color(1f, 1f, 1f, 1f))
			}),
		new GB_CELL_INFO(
			GBE_DrawType.Normal,
			new UnityEngine.Vector2(0f, 0f),
			new UnityEngine.Vector2(0f, 0f),
			new UnityEngine.Rect(-64f, -64f, 128f, 128f),
			new UnityEngine.Rect(0f, 0f, 128f, 128f),
			new GB_CELL_ANIM_FRAME[]
			{
				new GB_CELL_ANIM_FRAME(0, "Treasure/taishicihun", new UnityEngine.Color(1f, 1f, 1f, 1f))
			}),
		new GB_CELL_INFO(
			GBE_DrawType.NineGrid,
			new UnityEngine.Vector2(26f, 26f),
			new UnityEngine.Vector2(27f, 27f),
			new UnityEngine.Rect(-78f, -78f, 156f, 156f),
			new UnityEngine.Rect(0f, 0f, 54f, 54f),
			new GB_CELL_ANIM_FRAME[]
			{
				new GB_CELL_ANIM_FRAME(0, "comm/SkillBG", new UnityEngine.Color(1f, 1f, 1f, 1f))
			})
	});
}
