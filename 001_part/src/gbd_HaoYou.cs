/*
 * Builds one shared GB_Goblin_Info, bg, from nine cells in array order, created on first access to
 * gbd_HaoYou. In order, they are a translucent dark NineGrid base, a panel texture, a band tinted
 * 166/68/6, and a translucent black content area. After these come two four-unit-tall divider
 * lines, two ChallengeBattleUIInfo/long cells tinted black, and the NineGrid frame under the
 * existing comment.
 */
using UnityEngine;

/// <summary>
/// Both comm/bg_Fang cells share the same 1 by 1 second Rect, so only their first Rect and tint set
/// them apart. One is a 617 by 34 band starting at y 153; the other is a 592 by 212 area at alpha
/// 130/255f.
/// </summary>
public class gbd_HaoYou
{
	/// <summary>
	/// The two long cells mirror each other. The first starts at x -302 with width 135, reaching
	/// -167. The second starts at 306 with width -135, so x plus width is 171, giving a matching
	/// 135-wide span on the right. The upper divider covers y 151 to 155, so it overlaps the lower
	/// edge of the band at 153.
	/// </summary>
	static public GB_Goblin_Info bg = new GB_Goblin_Info(
		0,
		new GB_CELL_INFO[]{
		new GB_CELL_INFO(GBE_DrawType.NineGrid,new Vector2(6,6), new Vector2(7,7), new Rect(-315,-194,631,389), new Rect(0,0,13,12),new GB_CELL_ANIM_FRAME[]{
		new GB_CELL_ANIM_FRAME(0,"comm/bg_Yuan",new Color(2/255f,24/255f,17/255f,128/255f)),
		}),

		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0,0), new Vector2(0,0), new Rect(-308,-189,616,378), new Rect(0,250,615,471),new GB_CELL_ANIM_FRAME[]{
		new GB_CELL_ANIM_FRAME(0,"CommonBg/tanchukuang_bg_03",new Color(255/255f,255/255f,255/255f,255/255f)),
		}),

		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0,0), new Vector2(0,0), new Rect(-309,153,617,34), new Rect(2,2,1,1),new GB_CELL_ANIM_FRAME[]{
		new GB_CELL_ANIM_FRAME(0,"comm/bg_Fang",new Color(166/255f,68/255f,6/255f,255/255f)),
		}),

		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0,0), new Vector2(0,0), new Rect(-298,-74,592,212), new Rect(2,2,1,1),new GB_CELL_ANIM_FRAME[]{
		new GB_CELL_ANIM_FRAME(0,"comm/bg_Fang",new Color(0/255f,0/255f,0/255f,130/255f)),
		}),

		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0,0), new Vector2(0,0), new Rect(-309,-89,618,4), new Rect(5,0,615,4),new GB_CELL_ANIM_FRAME[]{
		new GB_CELL_ANIM_FRAME(0,"CommonBg/tanchukuang_bg_03b",new Color(255/255f,255/255f,255/255f,255/255f)),
		}),

		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0,0), new Vector2(0,0), new Rect(-309,151,618,4), new Rect(5,0,615,4),new GB_CELL_ANIM_FRAME[]{
		new GB_CELL_ANIM_FRAME(0,"CommonBg/tanchukuang_bg_03b",new Color(255/255f,255/255f,255/255f,255/255f)),
		}),

		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0,0), new Vector2(0,0), new Rect(-302,155,135,31), new Rect(0,0,208,49),new GB_CELL_ANIM_FRAME[]{
		new GB_CELL_ANIM_FRAME(0,"ChallengeBattleUIInfo/long",new Color(0/255f,0/255f,0/255f,255/255f)),
		}),

		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(0,0), new Vector2(0,0), new Rect(306,155,-135,31), new Rect(0,0,208,49),new GB_CELL_ANIM_FRAME[]{
		new GB_CELL_ANIM_FRAME(0,"ChallengeBattleUIInfo/long",new Color(0/255f,0/255f,0/255f,255/255f)),
		}),

		
     	//蒙版
		new GB_CELL_INFO(GBE_DrawType.NineGrid,new Vector2(21,21), new Vector2(22,22), new Rect(-312,-186,625,378), new Rect(0,0,43,43),new GB_CELL_ANIM_FRAME[]{
		new GB_CELL_ANIM_FRAME(0,"comm/huakuang_TouMing",new Color(255/255f,255/255f,255/255f,255/255f)),
		}),
		});
}
