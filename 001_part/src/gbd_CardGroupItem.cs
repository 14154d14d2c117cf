/*
 * Defines three shared static GB_Goblin_Info layouts, built once when the class is first used;
 * each cell entry pairs a draw type, two Vector2 values, two rectangles and one animation frame
 * naming a texture path and tint.
 */
using UnityEngine;

public class gbd_CardGroupItem
{
/// <summary>
/// This entry and the next each hold one NineGrid cell with an opaque white tint, and each cell's
/// two Vector2 values differ by one in the second component.
/// </summary>
public static GB_Goblin_Info JiNengXianXi = new GB_Goblin_Info(0,
new GB_CELL_INFO[]{new GB_CELL_INFO(GBE_DrawType.NineGrid,new Vector2(0,52),new Vector2(0,53),new Rect(-92,-94,185,189),new Rect(0,0,185,54),new GB_CELL_ANIM_FRAME [] {new GB_CELL_ANIM_FRAME(0,"CardGroupItem/JiNengXianXi",new Color(1,1,1,1)),}),
});
public static GB_Goblin_Info WuJiangLieZhuan = new GB_Goblin_Info(0,
new GB_CELL_INFO[]{new GB_CELL_INFO(GBE_DrawType.NineGrid,new Vector2(0,47),new Vector2(0,48),new Rect(-92,-197,185,394),new Rect(0,0,185,49),new GB_CELL_ANIM_FRAME [] {new GB_CELL_ANIM_FRAME(0,"CardGroupItem/WuJiangLieZhuan",new Color(1,1,1,1)),}),
});
/// <summary>
/// The second cell's rectangle sits 4 units inside the first on every side: -316+4 gives -312 and
/// 633-8 gives 625.
/// </summary>
public static GB_Goblin_Info CardGroupItemBG = new GB_Goblin_Info(0,
new GB_CELL_INFO[]{new GB_CELL_INFO(GBE_DrawType.NineGrid,new Vector2(6,6),new Vector2(7,7),new Rect(-316,-124,633,249),new Rect(0,0,13,12),new GB_CELL_ANIM_FRAME [] {new GB_CELL_ANIM_FRAME(0,"comm/bg_Yuan",new Color(0.023529412f,0.26666668f,0.19215687f,0.4f)),}),
new GB_CELL_INFO(GBE_DrawType.NineGrid,new Vector2(21,21),new Vector2(22,22),new Rect(-312,-120,625,241),new Rect(0,0,43,43),new GB_CELL_ANIM_FRAME [] {new GB_CELL_ANIM_FRAME(0,"comm/huakuang_TouMing",new Color(1,1,1,1)),}),
new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0,0),new Vector2(0,0),new Rect(-94,78,142,30),new Rect(0,2,5,1),new GB_CELL_ANIM_FRAME [] {new GB_CELL_ANIM_FRAME(0,"comm/bg_Fang",new Color(0,0,0,0.39215687f)),}),
new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0,0),new Vector2(0,0),new Rect(-114,-36,414,107),new Rect(2,2,1,1),new GB_CELL_ANIM_FRAME [] {new GB_CELL_ANIM_FRAME(0,"comm/bg_Fang",new Color(0,0,0,0.39215687f)),}),
});
}
