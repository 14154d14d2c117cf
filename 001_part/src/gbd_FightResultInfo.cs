/*
 * Provides one shared GB_Goblin_Info, result: a single white-tinted NineGrid cell from
 * FightResultInfo/Suc, spanning x -273 to 274 and y -359 to 360.
 */
using UnityEngine;

public class gbd_FightResultInfo
{
	static public GB_Goblin_Info result = new GB_Goblin_Info(
		0,
		new GB_CELL_INFO[]{
		new GB_CELL_INFO(GBE_DrawType.NineGrid,new Vector2(0,28), new Vector2(0,27), new Rect(-273,-359,547,719), new Rect(0,0,547,100),new GB_CELL_ANIM_FRAME[]{
		new GB_CELL_ANIM_FRAME(0,"FightResultInfo/Suc",new Color(255/255f,255/255f,255/255f,255/255f)),
		}),
		});  
}
