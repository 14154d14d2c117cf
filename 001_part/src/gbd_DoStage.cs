/*
 * Defines three shared GB_Goblin_Info values, built once on first access to gbd_DoStage. Each is
 * an array of GB_CELL_INFO cells, and every cell has one animation frame that names a texture path
 * under DoStage, RenWu or comm, plus a tint. Nothing here draws them or needs calls in any order.
 */
using UnityEngine;

public class gbd_DoStage
{
	//对话框
	static public GB_Goblin_Info talk_bg = new GB_Goblin_Info(
		0,
		new GB_CELL_INFO[]{
		new GB_CELL_INFO(GBE_DrawType.NineGrid,new Vector2(81,36), new Vector2(82,37), new Rect(-320,-86,640,172), new Rect(0,0,152,73),new GB_CELL_ANIM_FRAME[]{
		new GB_CELL_ANIM_FRAME(0,"DoStage/talk_bg",new Color(255/255f,255/255f,255/255f,255/255f)),
		}),
		});

	/// <summary>
	/// Its tint has alpha 128/255f, about 0.5, where talk_bg uses the full 255. Its first Rect
	/// spans x -126 to 127 and y -59 to 59.
	/// </summary>
	static public GB_Goblin_Info talkbg = new GB_Goblin_Info(
		0,
		new GB_CELL_INFO[]{
		new GB_CELL_INFO(GBE_DrawType.NineGrid,new Vector2(30,24), new Vector2(31,25), new Rect(-126,-59,253,118), new Rect(0,0,55,57),new GB_CELL_ANIM_FRAME[]{
		new GB_CELL_ANIM_FRAME(0,"RenWu/talkbg",new Color(149/255f,154/255f,120/255f,128/255f)),
		}),
		});

	/// <summary>
	/// Two cells stack here: a 640 by 46 Normal cell tinted black at 130/255f alpha, about 0.51,
	/// and a NineGrid cell set just inside it. The inner cell spans x -317 to 318 and y -20 to 20,
	/// against the outer -320 to 320 and -23 to 23.
	/// </summary>
	static public GB_Goblin_Info topkuang = new GB_Goblin_Info(
		0,
		new GB_CELL_INFO[]{
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0,0), new Vector2(0,0), new Rect(-320,-23,640,46), new Rect(0,2,4,1),new GB_CELL_ANIM_FRAME[]{
		new GB_CELL_ANIM_FRAME(0,"comm/bg_Fang2",new Color(0/255f,0/255f,0/255f,130/255f)),
		}),

		new GB_CELL_INFO(GBE_DrawType.NineGrid,new Vector2(21,21), new Vector2(22,22), new Rect(-317,-20,635,40), new Rect(0,0,43,43),new GB_CELL_ANIM_FRAME[]{
		new GB_CELL_ANIM_FRAME(0,"comm/huakuang_TouMing",new Color(255/255f,255/255f,255/255f,255/255f)),
		}),
		});
}
