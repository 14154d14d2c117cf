/*
 * Holds six ready-built GB_Goblin_Info panel layouts as static fields, each made from an array of
 * GB_CELL_INFO cells. Each cell carries a GBE_DrawType, two Vector2 values, two Rects and one
 * GB_CELL_ANIM_FRAME that names a resource path and a tint. There are no methods, so other code
 * reads the fields directly. Because the fields are static and not readonly, every reader shares
 * one instance, and any reassignment or change to it is seen everywhere. Every field passes 0 as
 * its first constructor argument, and the first Rect of each outermost cell straddles the origin,
 * for example x -315 to 316 in HelpBG.
 */
using UnityEngine;

/// <summary>
/// Every member is a static field, built in textual order by the type initializer on first use. The
/// Rects are Unity Rects (x, y, width, height), so a negative width gives a Rect whose xMax lies
/// left of its x.
/// </summary>
public class gbd_Help
{
    /// <summary>
    /// A single nine-grid cell spanning x -232 to 233 and y -95 to 95. Its two Vector2 points,
    /// (47,24) and (48,25), sit one unit apart inside the 83 by 61 second Rect.
    /// </summary>
    public static GB_Goblin_Info GuideBG_0 = new GB_Goblin_Info(
	0,
	new GB_CELL_INFO[]
	{
		new GB_CELL_INFO(
		GBE_DrawType.NineGrid,
		new Vector2(47, 24),
		new Vector2(48, 25),
		new Rect(-232, -95, 465, 190),
		new Rect(0, 0, 83, 61),
		new GB_CELL_ANIM_FRAME[]{
			new GB_CELL_ANIM_FRAME(0,"Help/help_bg",new Color(1f, 1f, 1f, 1f)),
			}),
	});
	/// <summary>
	/// Uses the same resource, points and second Rect as GuideBG_0 and changes only the height, 124
	/// instead of 190. y moves from -95 to -62 so the cell stays centred: -62 + 124 / 2 = 0.
	/// </summary>
	public static GB_Goblin_Info GuideBG_1 = new GB_Goblin_Info(
	0,
	new GB_CELL_INFO[]
	{
		new GB_CELL_INFO(
		GBE_DrawType.NineGrid,
		new Vector2(47, 24),
		new Vector2(48, 25),
		new Rect(-232, -62, 465, 124),
		new Rect(0, 0, 83, 61),
		new GB_CELL_ANIM_FRAME[]{
			new GB_CELL_ANIM_FRAME(0,"Help/help_bg",new Color(1f, 1f, 1f, 1f)),
			}),
	});


	/// <summary>
	/// Eleven cells: a dark nine-grid base 631 by 858, a full-size tanchukuang_bg_03 cell, and an
	/// orange band from y 388 to 422 holding four 135 by 31 cells at y 390. The second and fourth
	/// of those have width -135, so they run leftwards, from -30 to -165 and from 306 to 171.
	/// Together the four cover -301 to -30 and 35 to 306, with each pair meeting at -166/-165 and
	/// 170/171. Below these come a black fill at alpha 50/255 (about 20%) over y -424 to -297,
	/// 4-tall strips at y 385 and -300, and a closing 625 by 853 nine-grid frame.
	/// </summary>
	public static GB_Goblin_Info HelpBG = new GB_Goblin_Info(
		 0,
		 new GB_CELL_INFO[]
		 {
		new GB_CELL_INFO(
		 GBE_DrawType.NineGrid,
		 new Vector2(6, 6),
		 new Vector2(7, 7),
		 new Rect(-315, -429, 631, 858),
		 new Rect(0, 0, 13, 12),
		 new GB_CELL_ANIM_FRAME[]{
				 new GB_CELL_ANIM_FRAME(0,"comm/bg_Yuan",new Color(2 / 255f, 24 / 255f, 17 / 255f, 255 / 255f)),
			 }),
		 new GB_CELL_INFO(
		 GBE_DrawType.Normal,
		 new Vector2(0, 0),
		 new Vector2(0, 0),
		 new Rect(-308, -424, 618, 849),
		 new Rect(0, 40, 615, 680),
		 new GB_CELL_ANIM_FRAME[]{
				 new GB_CELL_ANIM_FRAME(0,"CommonBg/tanchukuang_bg_03",new Color(1f, 1f, 1f, 1f)),
			 }),
		 new GB_CELL_INFO(
		 GBE_DrawType.Normal,
		 new Vector2(0, 0),
		 new Vector2(0, 0),
		 new Rect(-309, 388, 617, 34),
		 new Rect(2, 2, 1, 1),
		 new GB_CELL_ANIM_FRAME[]{
				 new GB_CELL_ANIM_FRAME(0,"comm/bg_Fang",new Color(166 / 255f, 68 / 255f, 6 / 255f, 1)),
			 }),
		 new GB_CELL_INFO(
		 GBE_DrawType.Normal,
		 new Vector2(0, 0),
		 new Vector2(0, 0),
		 new Rect(-301, 390, 135, 31),
		 new Rect(0, 0, 208, 49),
		 new GB_CELL_ANIM_FRAME[]{
				 new GB_CELL_ANIM_FRAME(0,"ChallengeBattleUIInfo/long",new Color(0 / 255f, 0 / 255f, 0 / 255f, 1)),
			 }),
		 new GB_CELL_INFO(
		 GBE_DrawType.Normal,
		 new Vector2(0, 0),
		 new Vector2(0, 0),
		 new Rect(-30, 390, -135, 31),
		 new Rect(0, 0, 208, 49),
		 new GB_CELL_ANIM_FRAME[]{
				 new GB_CELL_ANIM_FRAME(0,"ChallengeBattleUIInfo/long",new Color(0 / 255f, 0 / 255f, 0 / 255f, 1)),
			 }),
		 new GB_CELL_INFO(
		 GBE_DrawType.Normal,
		 new Vector2(0, 0),
		 new Vector2(0, 0),
		 new Rect(35, 390, 135, 31),
		 new Rect(0, 0, 208, 49),
		 new GB_CELL_ANIM_FRAME[]{
				 new GB_CELL_ANIM_FRAME(0,"ChallengeBattleUIInfo/long",new Color(0 / 255f, 0 / 255f, 0 / 255f, 1)),
			 }),
		 new GB_CELL_INFO(
		 GBE_DrawType.Normal,
		 new Vector2(0, 0),
		 new Vector2(0, 0),
		 new Rect(306, 390, -135, 31),
		 new Rect(0, 0, 208, 49),
		 new GB_CELL_ANIM_FRAME[]{
				 new GB_CELL_ANIM_FRAME(0,"ChallengeBattleUIInfo/long",new Color(0 / 255f, 0 / 255f, 0 / 255f, 1)),
			 }),
		 new GB_CELL_INFO(
		 GBE_DrawType.Normal,
		 new Vector2(0, 0),
		 new Vector2(0, 0),
		 new Rect(-308, -424, 617, 127),
		 new Rect(2, 2, 1, 1),
		 new GB_CELL_ANIM_FRAME[]{
				 new GB_CELL_ANIM_FRAME(0,"comm/bg_Fang",new Color(0 / 255f, 0 / 255f, 0 / 255f, 50 / 255f)),
			 }),
		 new GB_CELL_INFO(
		 GBE_DrawType.Normal,
		 new Vector2(0, 0),
		 new Vector2(0, 0),
		 new Rect(-309, 385, 618, 4),
		 new Rect(5, 0, 615, 4),
		 new GB_CELL_ANIM_FRAME[]{
		new GB_CELL_ANIM_FRAME(0,"CommonBg/tanchukuang_bg_03b",new Color(1f, 1f, 1f, 1f)),
			}),
		 new GB_CELL_INFO(
		 GBE_DrawType.Normal,
		 new Vector2(0, 0),
		 new Vector2(0, 0),
		 new Rect(-309, -300, 618, 4),
		 new Rect(5, 0, 615, 4),
		 new GB_CELL_ANIM_FRAME[]{
		new GB_CELL_ANIM_FRAME(0,"CommonBg/tanchukuang_bg_03b",new Color(1f, 1f, 1f, 1f)),
			}),
		 new GB_CELL_INFO(
		 GBE_DrawType.NineGrid,
		 new Vector2(21, 21),
		 new Vector2(22, 22),
		 new Rect(-312, -425, 625, 853),
		 new Rect(0, 0, 43, 43),
		 new GB_CELL_ANIM_FRAME[]{
		new GB_CELL_ANIM_FRAME(0,"comm/huakuang_TouMing",new Color(1f, 1f, 1f, 1f)),
			}),


		 }
		 );


	/// <summary>
	/// A 631 by 80 variant of HelpBG's top part, spanning y -40 to 40. The orange band runs y -2 to
	/// 32, and the four 135-wide cells sit at y 0 to 31 with the same negative-width pairs as
	/// HelpBG. A 4-tall strip at y -4 to 0 overlaps the band's lowest two units. The
	/// tanchukuang_bg_03 cell keeps HelpBG's second-Rect start (0,40) but is 73 tall instead of
	/// 680. The frame's second Rect is 43 by 22 with points (21,21) and (22,22), the latter on its
	/// far edge.
	/// </summary>
	public static GB_Goblin_Info HelpBG_Top = new GB_Goblin_Info(
		0,
		new GB_CELL_INFO[]
		{
		new GB_CELL_INFO(
		GBE_DrawType.NineGrid,
		new Vector2(6, 6),
		new Vector2(7, 7),
		new Rect(-315, -40, 631, 80),
		new Rect(0, 0, 13, 8),
		new GB_CELL_ANIM_FRAME[]{
				new GB_CELL_ANIM_FRAME(0,"comm/bg_Yuan",new Color(2 / 255f, 24 / 255f, 17 / 255f, 255 / 255f)),
			}),
		new GB_CELL_INFO(
		GBE_DrawType.Normal,
		new Vector2(0, 0),
		new Vector2(0, 0),
		new Rect(-309, -40, 618, 73),
		new Rect(0, 40, 615, 73),
		new GB_CELL_ANIM_FRAME[]{
				new GB_CELL_ANIM_FRAME(0,"CommonBg/tanchukuang_bg_03",new Color(1f, 1f, 1f, 1f)),
			}),
		new GB_CELL_INFO(
		GBE_DrawType.Normal,
		new Vector2(0, 0),
		new Vector2(0, 0),
		new Rect(-309, -2, 617, 34),
		new Rect(2, 2, 1, 1),
		new GB_CELL_ANIM_FRAME[]{
				new GB_CELL_ANIM_FRAME(0,"comm/bg_Fang",new Color(166 / 255f, 68 / 255f, 6 / 255f, 1)),
			}),
		new GB_CELL_INFO(
		GBE_DrawType.Normal,
		new Vector2(0, 0),
		new Vector2(0, 0),
		new Rect(-301, 0, 135, 31),
		new Rect(0, 0, 208, 49),
		new GB_CELL_ANIM_FRAME[]{
				new GB_CELL_ANIM_FRAME(0,"ChallengeBattleUIInfo/long",new Color(0 / 255f, 0 / 255f, 0 / 255f, 1)),
			}),
		new GB_CELL_INFO(
		GBE_DrawType.Normal,
		new Vector2(0, 0),
		new Vector2(0, 0),
		new Rect(-30, 0, -135, 31),
		new Rect(0, 0, 208, 49),
		new GB_CELL_ANIM_FRAME[]{
				new GB_CELL_ANIM_FRAME(0,"ChallengeBattleUIInfo/long",new Color(0 / 255f, 0 / 255f, 0 / 255f, 1)),
			}),
		new GB_CELL_INFO(
		GBE_DrawType.Normal,
		new Vector2(0, 0),
		new Vector2(0, 0),
		new Rect(35, 0, 135, 31),
		new Rect(0, 0, 208, 49),
		new GB_CELL_ANIM_FRAME[]{
				new GB_CELL_ANIM_FRAME(0,"ChallengeBattleUIInfo/long",new Color(0 / 255f, 0 / 255f, 0 / 255f, 1)),
			}),
		new GB_CELL_INFO(
		GBE_DrawType.Normal,
		new Vector2(0, 0),
		new Vector2(0, 0),
		new Rect(306, 0, -135, 31),
		new Rect(0, 0, 208, 49),
		new GB_CELL_ANIM_FRAME[]{
				new GB_CELL_ANIM_FRAME(0,"ChallengeBattleUIInfo/long",new Color(0 / 255f, 0 / 255f, 0 / 255f, 1)),
			}),
		new GB_CELL_INFO(
		GBE_DrawType.Normal,
		new Vector2(0, 0),
		new Vector2(0, 0),
		new Rect(-309, -4, 618, 4),
		new Rect(5, 0, 615, 4),
		new GB_CELL_ANIM_FRAME[]{
				new GB_CELL_ANIM_FRAME(0,"CommonBg/tanchukuang_bg_03b",new Color(1f, 1f, 1f, 1f)),
			}),
		new GB_CELL_INFO(
		GBE_DrawType.NineGrid,
		new Vector2(21, 21),
		new Vector2(22, 22),
		new Rect(-312, -40, 625, 77),
		new Rect(0, 0, 43, 22),
		new GB_CELL_ANIM_FRAME[]{
				new GB_CELL_ANIM_FRAME(0,"comm/huakuang_TouMing",new Color(1f, 1f, 1f, 1f)),
			}),
		}
		 );
	/// <summary>
	/// Four cells around the origin, 615 by 126 (y -63 to 63). The tanchukuang_bg_03 cell's second
	/// Rect starts at y 604, where HelpBG_Top's starts at 40. A black fill at alpha 50/255 follows,
	/// then a 4-tall strip at y 62 near the top edge. The nine-grid frame differs from the others
	/// here: resource huakuang_TouMing_B, points (21,1) and (22,2), and a 43 by 23 second Rect.
	/// </summary>
	public static GB_Goblin_Info HelpBG_Bottom = new GB_Goblin_Info(
		0,
		new GB_CELL_INFO[]
		{
		new GB_CELL_INFO(
		GBE_DrawType.Normal,
		new Vector2(0, 0),
		new Vector2(0, 0),
		new Rect(-307, -63, 615, 126),
		new Rect(0, 604, 615, 126),
		new GB_CELL_ANIM_FRAME[]{
				new GB_CELL_ANIM_FRAME(0,"CommonBg/tanchukuang_bg_03",new Color(1f, 1f, 1f, 1f)),
			}),
		new GB_CELL_INFO(
		GBE_DrawType.Normal,
		new Vector2(0, 0),
		new Vector2(0, 0),
		new Rect(-308, -60, 617, 124),
		new Rect(2, 2, 1, 1),
		new GB_CELL_ANIM_FRAME[]{
				new GB_CELL_ANIM_FRAME(0,"comm/bg_Fang",new Color(0 / 255f, 0 / 255f, 0 / 255f, 50 / 255f)),
			}),
		new GB_CELL_INFO(
		GBE_DrawType.Normal,
		new Vector2(0, 0),
		new Vector2(0, 0),
		new Rect(-309, 62, 618, 4),
		new Rect(5, 0, 615, 4),
		new GB_CELL_ANIM_FRAME[]{
				new GB_CELL_ANIM_FRAME(0,"CommonBg/tanchukuang_bg_03b",new Color(1f, 1f, 1f, 1f)),
			}),
		new GB_CELL_INFO(
		GBE_DrawType.NineGrid,
		new Vector2(21, 1),
		new Vector2(22, 2),
		new Rect(-312, -65, 625, 131),
		new Rect(0, 0, 43, 23),
		new GB_CELL_ANIM_FRAME[]{
				new GB_CELL_ANIM_FRAME(0,"comm/huakuang_TouMing_B",new Color(1f, 1f, 1f, 1f)),
			}),
		}
		 );
	/// <summary>
	/// HelpBG_Top grown to 180 tall (y -90 to 90). Each top-group cell moves up by 50: the band
	/// goes from -2 to 48, the 135-wide cells from 0 to 50 and the strip from -4 to 46. The
	/// tanchukuang_bg_03 cell grows to 173, a second 4-tall strip is added at the bottom edge y
	/// -90, and the frame grows to 177 while keeping the 43 by 22 second Rect.
	/// </summary>
	public static GB_Goblin_Info HelpBG_Top_2 = new GB_Goblin_Info(
		0,
		new GB_CELL_INFO[]
		{
		new GB_CELL_INFO(
		GBE_DrawType.NineGrid,
		new Vector2(6, 6),
		new Vector2(7, 7),
		new Rect(-315, -90, 631,180 ),
		new Rect(0, 0, 13, 8),
		new GB_CELL_ANIM_FRAME[]{
				new GB_CELL_ANIM_FRAME(0,"comm/bg_Yuan",new Color(2 / 255f, 24 / 255f, 17 / 255f, 255 / 255f)),
			}),
		new GB_CELL_INFO(
		GBE_DrawType.Normal,
		new Vector2(0, 0),
		new Vector2(0, 0),
		new Rect(-309, -90, 618, 173),
		new Rect(0, 40, 615, 173),
		new GB_CELL_ANIM_FRAME[]{
				new GB_CELL_ANIM_FRAME(0,"CommonBg/tanchukuang_bg_03",new Color(1f, 1f, 1f, 1f)),
			}),
		new GB_CELL_INFO(
		GBE_DrawType.Normal,
		new Vector2(0, 0),
		new Vector2(0, 0),
		new Rect(-309, 48, 617, 34),
		new Rect(2, 2, 1, 1),
		new GB_CELL_ANIM_FRAME[]{
				new GB_CELL_ANIM_FRAME(0,"comm/bg_Fang",new Color(166 / 255f, 68 / 255f, 6 / 255f, 1)),
			}),
		new GB_CELL_INFO(
		GBE_DrawType.Normal,
		new Vector2(0, 0),
		new Vector2(0, 0),
		new Rect(-301, 50, 135, 31),
		new Rect(0, 0, 208, 49),
		new GB_CELL_ANIM_FRAME[]{
				new GB_CELL_ANIM_FRAME(0,"ChallengeBattleUIInfo/long",new Color(0 / 255f, 0 / 255f, 0 / 255f, 1)),
			}),
		new GB_CELL_INFO(
		GBE_DrawType.Normal,
		new Vector2(0, 0),
		new Vector2(0, 0),
		new Rect(-30, 50, -135, 31),
		new Rect(0, 0, 208, 49),
		new GB_CELL_ANIM_FRAME[]{
				new GB_CELL_ANIM_FRAME(0,"ChallengeBattleUIInfo/long",new Color(0 / 255f, 0 / 255f, 0 / 255f, 1)),
			}),
		new GB_CELL_INFO(
		GBE_DrawType.Normal,
		new Vector2(0, 0),
		new Vector2(0, 0),
		new Rect(35, 50, 135, 31),
		new Rect(0, 0, 208, 49),
		new GB_CELL_ANIM_FRAME[]{
				new GB_CELL_ANIM_FRAME(0,"ChallengeBattleUIInfo/long",new Color(0 / 255f, 0 / 255f, 0 / 255f, 1)),
			}),
		new GB_CELL_INFO(
		GBE_DrawType.Normal,
		new Vector2(0, 0),
		new Vector2(0, 0),
		new Rect(306, 50, -135, 31),
		new Rect(0, 0, 208, 49),
		new GB_CELL_ANIM_FRAME[]{
				new GB_CELL_ANIM_FRAME(0,"ChallengeBattleUIInfo/long",new Color(0 / 255f, 0 / 255f, 0 / 255f, 1)),
			}),
		new GB_CELL_INFO(
		GBE_DrawType.Normal,
		new Vector2(0, 0),
		new Vector2(0, 0),
		new Rect(-309, 46, 618, 4),
		new Rect(5, 0, 615, 4),
		new GB_CELL_ANIM_FRAME[]{
				new GB_CELL_ANIM_FRAME(0,"CommonBg/tanchukuang_bg_03b",new Color(1f, 1f, 1f, 1f)),
			}),
		new GB_CELL_INFO(
		GBE_DrawType.Normal,
		new Vector2(0, 0),
		new Vector2(0, 0),
		new Rect(-309, -90, 618, 4),
		new Rect(5, 0, 615, 4),
		new GB_CELL_ANIM_FRAME[]{
				new GB_CELL_ANIM_FRAME(0,"CommonBg/tanchukuang_bg_03b",new Color(1f, 1f, 1f, 1f)),
			}),
		new GB_CELL_INFO(
		GBE_DrawType.NineGrid,
		new Vector2(21, 21),
		new Vector2(22, 22),
		new Rect(-312, -90, 625, 177),
		new Rect(0, 0, 43, 22),
		new GB_CELL_ANIM_FRAME[]{
				new GB_CELL_ANIM_FRAME(0,"comm/huakuang_TouMing",new Color(1f, 1f, 1f, 1f)),
			}),
		}
		 );
}
