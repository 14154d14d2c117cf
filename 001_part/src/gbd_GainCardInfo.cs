/*
 * Collects four shared GB_Goblin_Info layouts, each built once on first access to
 * gbd_GainCardInfo: TopBG_Treasure, Title_GainCard, HuoDe and MidBG_Treasure. Every cell carries
 * one animation frame that names a texture path, with 255/255f on all four colour channels.
 * MidBG_Treasure takes two strips from one texture; their second Rects start at y 0 and y 15, and
 * their first Rects place them at y 49 and y -101. Four integer constants give index values that
 * line up with HuoDe's cells.
 */
using UnityEngine;

/// <summary>
/// In TopBG_Treasure, three gonggaoBg cells join end to end. A 78-wide cap covers -183 to -105 and
/// a 211-wide middle covers -105 to 106. The third cell starts at x 184 with width -78, so x plus
/// width is 106, meeting the middle's right edge. The two huabian cells pair the same way: -119
/// with width -64 reaches -183, and 120 with width 64 reaches 184.
/// </summary>
public class gbd_GainCardInfo
{
	/// <summary>
	/// CI_HuoDe_txt_0 to CI_HuoDe_txt_3 hold 0 to 3. These match the array indices of HuoDe's four
	/// cells, which the existing comments label left, left-middle, right-middle and right.
	/// </summary>
	public const int CI_HuoDe_txt_0 = 0;
	public const int CI_HuoDe_txt_1 = 1;
	public const int CI_HuoDe_txt_2 = 2;
	public const int CI_HuoDe_txt_3 = 3;

	//宝箱特有

	static public GB_Goblin_Info TopBG_Treasure = new GB_Goblin_Info(
		0,
		new GB_CELL_INFO[]{
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0,0), new Vector2(0,0), new Rect(-183,-16,78,31), new Rect(0,0,2,31),new GB_CELL_ANIM_FRAME[]{
		new GB_CELL_ANIM_FRAME(0,"CommonBg/gonggaoBg",new Color(255/255f,255/255f,255/255f,255/255f)),
		}),

		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0,0), new Vector2(0,0), new Rect(-105,-16,211,31), new Rect(2,0,1,31),new GB_CELL_ANIM_FRAME[]{
		new GB_CELL_ANIM_FRAME(0,"CommonBg/gonggaoBg",new Color(255/255f,255/255f,255/255f,255/255f)),
		}),

		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0,0), new Vector2(0,0), new Rect(184,-16,-78,31), new Rect(0,0,2,31),new GB_CELL_ANIM_FRAME[]{
		new GB_CELL_ANIM_FRAME(0,"CommonBg/gonggaoBg",new Color(255/255f,255/255f,255/255f,255/255f)),
		}),

		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0,0), new Vector2(0,0), new Rect(-119,-17,-64,34), new Rect(0,0,64,34),new GB_CELL_ANIM_FRAME[]{
		new GB_CELL_ANIM_FRAME(0,"comm/huabian",new Color(255/255f,255/255f,255/255f,255/255f)),
		}),


		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0,0), new Vector2(0,0), new Rect(120,-17,64,34), new Rect(0,0,64,34),new GB_CELL_ANIM_FRAME[]{
		new GB_CELL_ANIM_FRAME(0,"comm/huabian",new Color(255/255f,255/255f,255/255f,255/255f)),
		}),
		});


	//宝箱特有
	static public GB_Goblin_Info Title_GainCard = new GB_Goblin_Info(
		0,
		new GB_CELL_INFO[]{
		new GB_CELL_INFO(GBE_DrawType.NineGrid,new Vector2(0,33), new Vector2(0,34), new Rect(-230,-60,461,121), new Rect(0,0,461,47),new GB_CELL_ANIM_FRAME[]{
		new GB_CELL_ANIM_FRAME(0,"StrengthenResultInfo/TopTextBG",new Color(255/255f,255/255f,255/255f,255/255f)),
		}),

		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0,0), new Vector2(0,0), new Rect(-275,-61,551,94), new Rect(0,0,551,94),new GB_CELL_ANIM_FRAME[]{
		new GB_CELL_ANIM_FRAME(0,"GainCardInfo/Title_GainCard_2",new Color(255/255f,255/255f,255/255f,255/255f)),
		}),
		});

	   /// <summary>
	   /// Four 78 by 87 cells sit side by side, and each has a second Rect of the same 78 by 87
	   /// size. Their left edges fall at -148, -73, -1 and 71, so the first cell ends at -70 and
	   /// the second at 5 and 77. Neighbours therefore overlap by 3, 6 and 6 units.
	   /// </summary>
	   static public GB_Goblin_Info HuoDe = new GB_Goblin_Info(
		0,
		new GB_CELL_INFO[]{//左
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0,0), new Vector2(0,0), new Rect(-148,-43,78,87), new Rect(0,0,78,87),new GB_CELL_ANIM_FRAME[]{
		new GB_CELL_ANIM_FRAME(0,"GainCardInfo/txt_huo",new Color(255/255f,255/255f,255/255f,255/255f)),
		}),
		//左中
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0,0), new Vector2(0,0), new Rect(-73,-43,78,87), new Rect(0,0,78,87),new GB_CELL_ANIM_FRAME[]{
		new GB_CELL_ANIM_FRAME(0,"GainCardInfo/txt_de",new Color(255/255f,255/255f,255/255f,255/255f)),
		}),
		
		//右中
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0,0), new Vector2(0,0), new Rect(-1,-43,78,87), new Rect(0,0,78,87),new GB_CELL_ANIM_FRAME[]{
		new GB_CELL_ANIM_FRAME(0,"GainCardInfo/txt_wu",new Color(255/255f,255/255f,255/255f,255/255f)),
		}),

		//右
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0,0), new Vector2(0,0), new Rect(71,-43,78,87), new Rect(0,0,78,87),new GB_CELL_ANIM_FRAME[]{
		new GB_CELL_ANIM_FRAME(0,"GainCardInfo/txt_jiang",new Color(255/255f,255/255f,255/255f,255/255f)),
		}),
		});

	//宝箱特有
	static public GB_Goblin_Info MidBG_Treasure = new GB_Goblin_Info(
		0,
		new GB_CELL_INFO[]{
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0,0), new Vector2(0,0), new Rect(-318,49,634,12), new Rect(0,0,634,12),new GB_CELL_ANIM_FRAME[]{
		new GB_CELL_ANIM_FRAME(0,"GainCardInfo/MidBG_Treasure",new Color(255/255f,255/255f,255/255f,255/255f)),
		}),

		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0,0), new Vector2(0,0), new Rect(-317,-101,634,7), new Rect(0,15,634,7),new GB_CELL_ANIM_FRAME[]{
		new GB_CELL_ANIM_FRAME(0,"GainCardInfo/MidBG_Treasure",new Color(255/255f,255/255f,255/255f,255/255f)),
		}),
		});
}
