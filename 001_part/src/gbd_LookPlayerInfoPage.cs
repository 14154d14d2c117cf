/// <summary>
/// Holds three static layouts, each a GB_Goblin_Info built from an array of GB_CELL_INFO cells.
/// Every cell has a draw type, two Vector2 values, two Rects and one frame, numbered 0, that names
/// a texture path and a tint Color. The fields are built once when the type is initialized and are
/// shared by every reader. Because they are public and not readonly, assigning a new value to one
/// changes it for all callers. playerbg and playerbg_2 share most of their cells, and playerbg_3 is
/// a single nine-grid cell. The largest first Rects sit around the origin: (-316, -434, 633, 869),
/// for example, spans x -316 to 317 and y -434 to 435.
/// </summary>
public class gbd_LookPlayerInfoPage
{
	/// <summary>
	/// Seventeen cells, beginning with a comm/bg_Yuan nine-grid whose alpha is 0.5019608 (128/255)
	/// and ending with a comm/huakuang_TouMing nine-grid. In between are two tanchukuang_bg_03
	/// cells at y 240 and -425 and thin tanchukuang_bg_03b strips at y 238, -316 and 389. Two of
	/// the four ChallengeBattleUIInfo/long cells have width -135, and a Unity Rect's xMax is x +
	/// width. So (-30, 394, -135, 31) runs from -30 down to -165, matching (-301, 394, 135, 31),
	/// which covers -301 to -166. The comm/huabian pair does the same with widths -49 and 49.
	/// </summary>
	public static GB_Goblin_Info playerbg = new GB_Goblin_Info(0f, new GB_CELL_INFO[]
	{
		new GB_CELL_INFO(
			GBE_DrawType.NineGrid,
			new UnityEngine.Vector2(6f, 6f),
			new UnityEngine.Vector2(7f, 7f),
			new UnityEngine.Rect(-316f, -434f, 633f, 869f),
			new UnityEngine.Rect(0f, 0f, 13f, 12f),
			new GB_CELL_ANIM_FRAME[]
			{
				new GB_CELL_ANIM_FRAME(0, "comm/bg_Yuan", new UnityEngine.Color(0.007843138f, 0.09411765f, 0.06666667f, 0.5019608f))
			}),
		new GB_CELL_INFO(
			GBE_DrawType.Normal,
			new UnityEngine.Vector2(0f, 0f),
			new UnityEngine.Vector2(0f, 0f),
			new UnityEngine.Rect(-310f, 240f, 619f, 151f),
			new UnityEngine.Rect(0f, 0f, 615f, 185f),
			new GB_CELL_ANIM_FRAME[]
			{
				new GB_CELL_ANIM_FRAME(0, "CommonBg/tanchukuang_bg_03", new UnityEngine.Color(1f, 1f, 1f, 1f))
			}),
		new GB_CELL_INFO(
			GBE_DrawType.Normal,
			new UnityEngine.Vector2(0f, 0f),
			new UnityEngine.Vector2(0f, 0f),
			new UnityEngine.Rect(-306f, -425f, 615f, 110f),
			new UnityEngine.Rect(0f, 618f, 615f, 110f),
			new GB_CELL_ANIM_FRAME[]
			{
				new GB_CELL_ANIM_FRAME(0, "CommonBg/tanchukuang_bg_03", new UnityEngine.Color(1f, 1f, 1f, 1f))
			}),
		new GB_CELL_INFO(
			GBE_DrawType.Normal,
			new UnityEngine.Vector2(0f, 0f),
			new UnityEngine.Vector2(0f, 0f),
			new UnityEngine.Rect(-309f, 392f, 617f, 34f),
			new UnityEngine.Rect(2f, 2f, 1f, 1f),
			new GB_CELL_ANIM_FRAME[]
			{
				new GB_CELL_ANIM_FRAME(0, "comm/bg_Fang", new UnityEngine.Color(0.24313726f, 0.26666668f, 0.3372549f, 1f))
			}),
		new GB_CELL_INFO(
			GBE_DrawType.Normal,
			new UnityEngine.Vector2(0f, 0f),
			new UnityEngine.Vector2(0f, 0f),
			new UnityEngine.Rect(-309f, 238f, 618f, 4f),
			new UnityEngine.Rect(5f, 0f, 615f, 4f),
			new GB_CELL_ANIM_FRAME[]
			{
				new GB_CELL_ANIM_FRAME(0, "CommonBg/tanchukuang_bg_03b", new UnityEngine.Color(1f, 1f, 1f, 1f))
			}),
		new GB_CELL_INFO(
			GBE_DrawType.Normal,
			new UnityEngine.Vector2(0f, 0f),
			new UnityEngine.Vector2(0f, 0f),
			new UnityEngine.Rect(-310f, -316f, 618f, 4f),
			new UnityEngine.Rect(5f, 0f, 615f, 4f),
			new GB_CELL_ANIM_FRAME[]
			{
				new GB_CELL_ANIM_FRAME(0, "CommonBg/tanchukuang_bg_03b", new UnityEngine.Color(1f, 1f, 1f, 1f))
			}),
		new GB_CELL_INFO(
			GBE_DrawType.Normal,
			new UnityEngine.Vector2(0f, 0f),
			new UnityEngine.Vector2(0f, 0f),
			new UnityEngine.Rect(64f, 326f, 233f, 68f),
			new UnityEngine.Rect(0f, 0f, 233f, 68f),
			new GB_CELL_ANIM_FRAME[]
			{
				new GB_CELL_ANIM_FRAME(0, "ChallengeBattleUIInfo/txt_02", new UnityEngine.Color(1f, 1f, 1f, 1f))
			}),
		new GB_CELL_INFO(
			GBE_DrawType.Normal,
			new UnityEngine.Vector2(0f, 0f),
			new UnityEngine.Vector2(0f, 0f),
			new UnityEngine.Rect(-262f, 354f, 288f, 29f),
			new UnityEngine.Rect(0f, 2f, 5f, 1f),
			new GB_CELL_ANIM_FRAME[]
			{
				new GB_CELL_ANIM_FRAME(0, "comm/bg_Fang", new UnityEngine.Color(0f, 0f, 0f, 0.3137255f))
			}),
		new GB_CELL_INFO(
			GBE_DrawType.Normal,
			new UnityEngine.Vector2(0f, 0f),
			new UnityEngine.Vector2(0f, 0f),
			new UnityEngine.Rect(-235f, 352f, -49f, 27f),
			new UnityEngine.Rect(0f, 0f, 64f, 34f),
			new GB_CELL_ANIM_FRAME[]
			{
				new GB_CELL_ANIM_FRAME(0, "comm/huabian", new UnityEngine.Color(1f, 1f, 1f, 1f))
			}),
		new GB_CELL_INFO(
			GBE_DrawType.Normal,
			new UnityEngine.Vector2(0f, 0f),
			new UnityEngine.Vector2(0f, 0f),
			new UnityEngine.Rect(-1f, 355f, 49f, 27f),
			new UnityEngine.Rect(0f, 0f, 64f, 34f),
			new GB_CELL_ANIM_FRAME[]
			{
				new GB_CELL_ANIM_FRAME(0, "comm/huabian", new UnityEngine.Color(1f, 1f, 1f, 1f))
			}),
		new GB_CELL_INFO(
			GBE_DrawType.Normal,
			new UnityEngine.Vector2(0f, 0f),
			new UnityEngine.Vector2(0f, 0f),
			new UnityEngine.Rect(-301f, 394f, 135f, 31f),
			new UnityEngine.Rect(0f, 0f, 208f, 49f),
			new GB_CELL_ANIM_FRAME[]
			{
				new GB_CELL_ANIM_FRAME(0, "ChallengeBattleUIInfo/long", new UnityEngine.Color(0f, 0f, 0f, 1f))
			}),
		new GB_CELL_INFO(
			GBE_DrawType.Normal,
			new UnityEngine.Vector2(0f, 0f),
			new UnityEngine.Vector2(0f, 0f),
			new UnityEngine.Rect(-30f, 394f, -135f, 31f),
			new UnityEngine.Rect(0f, 0f, 208f, 49f),
			new GB_CELL_ANIM_FRAME[]
			{
				new GB_CELL_ANIM_FRAME(0, "ChallengeBattleUIInfo/long", new UnityEngine.Color(0f, 0f, 0f, 1f))
			}),
		new GB_CELL_INFO(
			GBE_DrawType.Normal,
			new UnityEngine.Vector2(0f, 0f),
			new UnityEngine.Vector2(0f, 0f),
			new UnityEngine.Rect(35f, 394f, 135f, 31f),
			new UnityEngine.Rect(0f, 0f, 208f, 49f),
			new GB_CELL_ANIM_FRAME[]
			{
				new GB_CELL_ANIM_FRAME(0, "ChallengeBattleUIInfo/long", new UnityEngine.Color(0f, 0f, 0f, 1f))
			}),
		new GB_CELL_INFO(
			GBE_DrawType.Normal,
			new UnityEngine.Vector2(0f, 0f),
			new UnityEngine.Vector2(0f, 0f),
			new UnityEngine.Rect(306f, 394f, -135f, 31f),
			new UnityEngine.Rect(0f, 0f, 208f, 49f),
			new GB_CELL_ANIM_FRAME[]
			{
				new GB_CELL_ANIM_FRAME(0, "ChallengeBattleUIInfo/long", new UnityEngine.Color(0f, 0f, 0f, 1f))
			}),
		new GB_CELL_INFO(
			GBE_DrawType.Normal,
			new UnityEngine.Vector2(0f, 0f),
			new UnityEngine.Vector2(0f, 0f),
			new UnityEngine.Rect(-266f, 354f, 287f, 1f),
			new UnityEngine.Rect(0f, 0f, 639f, 1f),
			new GB_CELL_ANIM_FRAME[]
			{
				new GB_CELL_ANIM_FRAME(0, "CommonBtnUI/BaiXian", new UnityEngine.Color(1f, 1f, 1f, 1f))
			}),
		new GB_CELL_INFO(
			GBE_DrawType.Normal,
			new UnityEngine.Vector2(0f, 0f),
			new UnityEngine.Vector2(0f, 0f),
			new UnityEngine.Rect(-309f, 389f, 618f, 4f),
			new UnityEngine.Rect(5f, 0f, 615f, 4f),
			new GB_CELL_ANIM_FRAME[]
			{
				new GB_CELL_ANIM_FRAME(0, "CommonBg/tanchukuang_bg_03b", new UnityEngine.Color(1f, 1f, 1f, 1f))
			}),
		new GB_CELL_INFO(
			GBE_DrawType.NineGrid,
			new UnityEngine.Vector2(21f, 21f),
			new UnityEngine.Vector2(22f, 22f),
			new UnityEngine.Rect(-312f, -430f, 625f, 862f),
			new UnityEngine.Rect(0f, 0f, 43f, 43f),
			new GB_CELL_ANIM_FRAME[]
			{
				new GB_CELL_ANIM_FRAME(0, "comm/huakuang_TouMing", new UnityEngine.Color(1f, 1f, 1f, 1f))
			})
	});

	/// <summary>
	/// Thirteen cells. It has the same set as playerbg, plus a first comm/bg_Fang cell in opaque
	/// black spanning x -310 to 310 and y -400 to 400. It leaves out the txt_02 cell, the strip at
	/// (-262, 354), both comm/huabian cells and the BaiXian line. Its lower tanchukuang_bg_03 cell
	/// starts at x -309 with width 617, not -306 with 615. Cell positions therefore differ from
	/// playerbg: the extra first cell shifts the shared cells by one, and each removal shifts the
	/// later ones again.
	/// </summary>
	public static GB_Goblin_Info playerbg_2 = new GB_Goblin_Info(0f, new GB_CELL_INFO[]
	{
		new GB_CELL_INFO(
			GBE_DrawType.Normal,
			new UnityEngine.Vector2(0f, 0f),
			new UnityEngine.Vector2(0f, 0f),
			new UnityEngine.Rect(-310f, -400f, 620f, 800f),
			new UnityEngine.Rect(2f, 2f, 1f, 1f),
			new GB_CELL_ANIM_FRAME[]
			{
				new GB_CELL_ANIM_FRAME(0, "comm/bg_Fang", new UnityEngine.Color(0f, 0f, 0f, 1f))
			}),
		new GB_CELL_INFO(
			GBE_DrawType.NineGrid,
			new UnityEngine.Vector2(6f, 6f),
			new UnityEngine.Vector2(7f, 7f),
			new UnityEngine.Rect(-316f, -434f, 633f, 869f),
			new UnityEngine.Rect(0f, 0f, 13f, 12f),
			new GB_CELL_ANIM_FRAME[]
			{
				new GB_CELL_ANIM_FRAME(0, "comm/bg_Yuan", new UnityEngine.Color(0.007843138f, 0.09411765f, 0.06666667f, 0.5019608f))
			}),
		new GB_CELL_INFO(
			GBE_DrawType.Normal,
			new UnityEngine.Vector2(0f, 0f),
			new UnityEngine.Vector2(0f, 0f),
			new UnityEngine.Rect(-310f, 240f, 619f, 151f),
			new UnityEngine.Rect(0f, 0f, 615f, 185f),
			new GB_CELL_ANIM_FRAME[]
			{
				new GB_CELL_ANIM_FRAME(0, "CommonBg/tanchukuang_bg_03", new UnityEngine.Color(1f, 1f, 1f, 1f))
			}),
		new GB_CELL_INFO(
			GBE_DrawType.Normal,
			new UnityEngine.Vector2(0f, 0f),
			new UnityEngine.Vector2(0f, 0f),
			new UnityEngine.Rect(-309f, -425f, 617f, 110f),
			new UnityEngine.Rect(0f, 618f, 615f, 110f),
			new GB_CELL_ANIM_FRAME[]
			{
				new GB_CELL_ANIM_FRAME(0, "CommonBg/tanchukuang_bg_03", new UnityEngine.Color(1f, 1f, 1f, 1f))
			}),
		new GB_CELL_INFO(
			GBE_DrawType.Normal,
			new UnityEngine.Vector2(0f, 0f),
			new UnityEngine.Vector2(0f, 0f),
			new UnityEngine.Rect(-309f, 392f, 617f, 34f),
			new UnityEngine.Rect(2f, 2f, 1f, 1f),
			new GB_CELL_ANIM_FRAME[]
			{
				new GB_CELL_ANIM_FRAME(0, "comm/bg_Fang", new UnityEngine.Color(0.24313726f, 0.26666668f, 0.3372549f, 1f))
			}),
		new GB_CELL_INFO(
			GBE_DrawType.Normal,
			new UnityEngine.Vector2(0f, 0f),
			new UnityEngine.Vector2(0f, 0f),
			new UnityEngine.Rect(-309f, 238f, 618f, 4f),
			new UnityEngine.Rect(5f, 0f, 615f, 4f),
			new GB_CELL_ANIM_FRAME[]
			{
				new GB_CELL_ANIM_FRAME(0, "CommonBg/tanchukuang_bg_03b", new UnityEngine.Color(1f, 1f, 1f, 1f))
			}),
		new GB_CELL_INFO(
			GBE_DrawType.Normal,
			new UnityEngine.Vector2(0f, 0f),
			new UnityEngine.Vector2(0f, 0f),
			new UnityEngine.Rect(-310f, -316f, 618f, 4f),
			new UnityEngine.Rect(5f, 0f, 615f, 4f),
			new GB_CELL_ANIM_FRAME[]
			{
				new GB_CELL_ANIM_FRAME(0, "CommonBg/tanchukuang_bg_03b", new UnityEngine.Color(1f, 1f, 1f, 1f))
			}),
		new GB_CELL_INFO(
			GBE_DrawType.Normal,
			new UnityEngine.Vector2(0f, 0f),
			new UnityEngine.Vector2(0f, 0f),
			new UnityEngine.Rect(-301f, 394f, 135f, 31f),
			new UnityEngine.Rect(0f, 0f, 208f, 49f),
			new GB_CELL_ANIM_FRAME[]
			{
				new GB_CELL_ANIM_FRAME(0, "ChallengeBattleUIInfo/long", new UnityEngine.Color(0f, 0f, 0f, 1f))
			}),
		new GB_CELL_INFO(
			GBE_DrawType.Normal,
			new UnityEngine.Vector2(0f, 0f),
			new UnityEngine.Vector2(0f, 0f),
			new UnityEngine.Rect(-30f, 394f, -135f, 31f),
			new UnityEngine.Rect(0f, 0f, 208f, 49f),
			new GB_CELL_ANIM_FRAME[]
			{
				new GB_CELL_ANIM_FRAME(0, "ChallengeBattleUIInfo/long", new UnityEngine.Color(0f, 0f, 0f, 1f))
			}),
		new GB_CELL_INFO(
			GBE_DrawType.Normal,
			new UnityEngine.Vector2(0f, 0f),
			new UnityEngine.Vector2(0f, 0f),
			new UnityEngine.Rect(35f, 394f, 135f, 31f),
			new UnityEngine.Rect(0f, 0f, 208f, 49f),
			new GB_CELL_ANIM_FRAME[]
			{
				new GB_CELL_ANIM_FRAME(0, "ChallengeBattleUIInfo/long", new UnityEngine.Color(0f, 0f, 0f, 1f))
			}),
		new GB_CELL_INFO(
			GBE_DrawType.Normal,
			new UnityEngine.Vector2(0f, 0f),
			new UnityEngine.Vector2(0f, 0f),
			new UnityEngine.Rect(306f, 394f, -135f, 31f),
			new UnityEngine.Rect(0f, 0f, 208f, 49f),
			new GB_CELL_ANIM_FRAME[]
			{
				new GB_CELL_ANIM_FRAME(0, "ChallengeBattleUIInfo/long", new UnityEngine.Color(0f, 0f, 0f, 1f))
			}),
		new GB_CELL_INFO(
			GBE_DrawType.Normal,
			new UnityEngine.Vector2(0f, 0f),
			new UnityEngine.Vector2(0f, 0f),
			new UnityEngine.Rect(-309f, 389f, 618f, 4f),
			new UnityEngine.Rect(5f, 0f, 615f, 4f),
			new GB_CELL_ANIM_FRAME[]
			{
				new GB_CELL_ANIM_FRAME(0, "CommonBg/tanchukuang_bg_03b", new UnityEngine.Color(1f, 1f, 1f, 1f))
			}),
		new GB_CELL_INFO(
			GBE_DrawType.NineGrid,
			new UnityEngine.Vector2(21f, 21f),
			new UnityEngine.Vector2(22f, 22f),
			new UnityEngine.Rect(-312f, -430f, 625f, 862f),
			new UnityEngine.Rect(0f, 0f, 43f, 43f),
			new GB_CELL_ANIM_FRAME[]
			{
				new GB_CELL_ANIM_FRAME(0, "comm/huakuang_TouMing", new UnityEngine.Color(1f, 1f, 1f, 1f))
			})
	});

	/// <summary>
	/// A single nine-grid cell made from a 635 by 325 texture. Its Vector2 pair is (0, 228) and (0,
	/// 230); the x values of 0 show that only the vertical extent is split.
	/// </summary>
	public static GB_Goblin_Info playerbg_3 = new GB_Goblin_Info(0f, new GB_CELL_INFO[]
	{
		new GB_CELL_INFO(
			GBE_DrawType.NineGrid,
			new UnityEngine.Vector2(0f, 228f),
			new UnityEngine.Vector2(0f, 230f),
			new UnityEngine.Rect(-319f, -403f, 638f, 806f),
			new UnityEngine.Rect(0f, 0f, 635f, 325f),
			new GB_CELL_ANIM_FRAME[]
			{
				new GB_CELL_ANIM_FRAME(0, "CommonBg/info_kuang", new UnityEngine.Color(1f, 1f, 1f, 1f))
			})
	});
}
