/*
 * Defines three layouts as static GB_Goblin_Info cell arrays: a horizontal strip, an item
 * background and a framed card with a badge. Each cell places a tinted sprite region using a Unity
 * Rect. The CI_ constants name chosen cell indices in ZhaoMu_ItemBG and HuFu and must follow the
 * array order.
 */
using UnityEngine;
public class gbd_ZhaoMu
{
	public const int CI_ZhaoMu_ItemBG_bg = 0;
	/// <summary>
	/// Index 1 is the 615 by 32 band along the top of the item, stretched from a single bg_Fang
	/// pixel.
	/// </summary>
	public const int CI_ZhaoMu_ItemBG_bg_Long = 1;
	/// <summary>
	/// Index 4 skips cells 2 and 3, the frame and the dark panel. It is the 147 by 147
	/// MainAnimation/shouming image, scaled down from a 512 by 512 source.
	/// </summary>
	public const int CI_ZhaoMu_ItemBG_pic = 4;
	/// <summary>
	/// The card art in HuFu: a square 364 source region at x 74, drawn into 164 by 175, so it is
	/// stretched unevenly.
	/// </summary>
	public const int CI_HuFu_Card = 1;
	/// <summary>
	/// The hufu_1 badge, 62 by 40, at (24, 43) in the upper right, shrunk from 200 by 129.
	/// </summary>
	public const int CI_HuFu_HuFu = 2;
	/// <summary>
	/// The pieces meet edge to edge. The left cap covers -319 to -241, the stretched one-pixel
	/// middle covers -241 to 241, and the right cap, with width -78 at x 319, covers 241 to 319.
	/// The huabian ornaments cover -319 to -255 and 255 to 319; the left one again uses a negative
	/// width.
	/// </summary>
	public static GB_Goblin_Info gonggaoBg = new GB_Goblin_Info(0, new GB_CELL_INFO[5]
	{
		new GB_CELL_INFO(GBE_DrawType.Normal, new Vector2(0f, 0f), new Vector2(0f, 0f), new Rect(-319f, -16f, 78f, 31f), new Rect(0f, 0f, 2f, 31f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "CommonBg/gonggaoBg", new Color(1f, 1f, 1f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new Vector2(0f, 0f), new Vector2(0f, 0f), new Rect(-241f, -16f, 482f, 31f), new Rect(2f, 0f, 1f, 31f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "CommonBg/gonggaoBg", new Color(1f, 1f, 1f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new Vector2(0f, 0f), new Vector2(0f, 0f), new Rect(319f, -16f, -78f, 31f), new Rect(0f, 0f, 2f, 31f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "CommonBg/gonggaoBg", new Color(1f, 1f, 1f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new Vector2(0f, 0f), new Vector2(0f, 0f), new Rect(-255f, -17f, -64f, 34f), new Rect(0f, 0f, 64f, 34f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "comm/huabian", new Color(1f, 1f, 1f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new Vector2(0f, 0f), new Vector2(0f, 0f), new Rect(255f, -17f, 64f, 34f), new Rect(0f, 0f, 64f, 34f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "comm/huabian", new Color(1f, 1f, 1f, 1f))
		})
	});

	/// <summary>
	/// Cells 5 to 8 draw ChallengeBattleUIInfo/long tinted black at 135 by 30 along y 77, over the
	/// top band. Cell 5 spans -303 to -168, cell 6 (width -135 at -32) spans -167 to -32, cell 7
	/// spans 33 to 168, and cell 8 (width -135 at 304) spans 169 to 304, forming two mirrored
	/// pairs.
	/// </summary>
	public static GB_Goblin_Info ZhaoMu_ItemBG = new GB_Goblin_Info(0, new GB_CELL_INFO[9]
	{
		new GB_CELL_INFO(GBE_DrawType.NineGrid, new Vector2(5f, 5f), new Vector2(6f, 6f), new Rect(-313f, -112f, 627f, 225f), new Rect(0f, 0f, 13f, 12f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "comm/bg_Yuan", new Color(0.11372549f, 0.24313726f, 0f, 0.4f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new Vector2(0f, 0f), new Vector2(0f, 0f), new Rect(-308f, 75f, 615f, 32f), new Rect(2f, 2f, 1f, 1f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "comm/bg_Fang", new Color(0.3137255f, 0.5137255f, 0.34901962f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.NineGrid, new Vector2(21f, 21f), new Vector2(22f, 22f), new Rect(-311f, -110f, 623f, 221f), new Rect(0f, 0f, 43f, 43f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "comm/huakuang_TouMing", new Color(1f, 1f, 1f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new Vector2(0f, 0f), new Vector2(0f, 0f), new Rect(-87f, -31f, 389f, 93f), new Rect(2f, 2f, 1f, 1f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "comm/bg_Fang", new Color(0f, 0f, 0f, 0.5882353f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new Vector2(0f, 0f), new Vector2(0f, 0f), new Rect(-272f, -66f, 147f, 147f), new Rect(0f, 0f, 512f, 512f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "MainAnimation/shouming", new Color(1f, 1f, 1f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new Vector2(0f, 0f), new Vector2(0f, 0f), new Rect(-303f, 77f, 135f, 30f), new Rect(0f, 0f, 208f, 49f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "ChallengeBattleUIInfo/long", new Color(0f, 0f, 0f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new Vector2(0f, 0f), new Vector2(0f, 0f), new Rect(-32f, 77f, -135f, 30f), new Rect(0f, 0f, 208f, 49f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "ChallengeBattleUIInfo/long", new Color(0f, 0f, 0f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new Vector2(0f, 0f), new Vector2(0f, 0f), new Rect(33f, 77f, 135f, 30f), new Rect(0f, 0f, 208f, 49f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "ChallengeBattleUIInfo/long", new Color(0f, 0f, 0f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new Vector2(0f, 0f), new Vector2(0f, 0f), new Rect(304f, 77f, -135f, 30f), new Rect(0f, 0f, 208f, 49f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "ChallengeBattleUIInfo/long", new Color(0f, 0f, 0f, 1f))
		})
	});

	/// <summary>
	/// The untinted bg_Fang base at (-84, -87) and the card art at (-83, -86) are both 164 by 175,
	/// offset from each other by one unit. The last cell, kuang_1 at its native 199 by 203 from
	/// (-99, -101), encloses both.
	/// </summary>
	public static GB_Goblin_Info HuFu = new GB_Goblin_Info(0, new GB_CELL_INFO[4]
	{
		new GB_CELL_INFO(GBE_DrawType.Normal, new Vector2(0f, 0f), new Vector2(0f, 0f), new Rect(-84f, -87f, 164f, 175f), new Rect(2f, 2f, 1f, 1f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "comm/bg_Fang", new Color(1f, 1f, 1f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new Vector2(0f, 0f), new Vector2(0f, 0f), new Rect(-83f, -86f, 164f, 175f), new Rect(74f, 0f, 364f, 364f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "Cards/lvbu", new Color(1f, 1f, 1f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new Vector2(0f, 0f), new Vector2(0f, 0f), new Rect(24f, 43f, 62f, 40f), new Rect(0f, 0f, 200f, 129f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "ZhaoMuUI/hufu_1", new Color(1f, 1f, 1f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new Vector2(0f, 0f), new Vector2(0f, 0f), new Rect(-99f, -101f, 199f, 203f), new Rect(0f, 0f, 199f, 203f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "ZhaoMuUI/kuang_1", new Color(1f, 1f, 1f, 1f))
		})
	});

}
