/*
 * Holds one shared GB_Goblin_Info, SkillBG, built on first access to gbd_DaoJU. It has a Normal
 * cell from comm/bg_Fang2, tinted dark grey, followed by a NineGrid cell from comm/SkillBG at full
 * white.
 */
using UnityEngine;

/// <summary>
/// Each colour channel is a byte over 255f, so 55/255f gives about 0.216. The NineGrid cell's first
/// Rect spans -76 to 76, a little wider than the Normal cell's -71 to 69.
/// </summary>
public class gbd_DaoJU
{
	//底框
	static public GB_Goblin_Info SkillBG = new GB_Goblin_Info(
		0,
		new GB_CELL_INFO[]{
		new GB_CELL_INFO(GBE_DrawType.Normal,new Vector2(2,2), new Vector2(3,3), new Rect(-71,-70,140,140), new Rect(2,2,1,1),new GB_CELL_ANIM_FRAME[]{
		new GB_CELL_ANIM_FRAME(0,"comm/bg_Fang2",new Color(55/255f,59/255f,58/255f,255/255f)),
		}),

		new GB_CELL_INFO(GBE_DrawType.NineGrid,new Vector2(26,26), new Vector2(27,27), new Rect(-76,-76,152,152), new Rect(0,0,54,54),new GB_CELL_ANIM_FRAME[]{
		new GB_CELL_ANIM_FRAME(0,"comm/SkillBG",new Color(255/255f,255/255f,255/255f,255/255f)),
		}),
		});
}
