/// <summary>
/// Holds two fixed layouts as static fields, each a GB_Goblin_Info built from a 0f first argument
/// followed by GB_CELL_INFO cells. Each cell gives a draw type, two Vector2 values, two Rects and
/// one tinted image frame. Kuang_BG pairs a plain image with a NineGrid cell, and card_bg lists
/// eight cells that make a panel with a band along one edge.
/// </summary>
public class gbd_TalentInfo
{

	/// <summary>
	/// Equals the position of the xingjunjiqiao cell in Kuang_BG, which carries the same comment;
	/// the two agree only while that cell stays first.
	/// </summary>
	public const int CI_Kuang_BG_bg = 0;								//边框・・背景

	/// <summary>
	/// Empty, because all data sits in static fields, which C# initializes before any static member
	/// is first read.
	/// </summary>
	public gbd_TalentInfo(){ //构造函数
	}


	/// <summary>
	/// The plain cell's first Rect spans x -62 to 63 and y -60 to 60. The NineGrid cell spans -78
	/// to 78 on both axes, 15 to 18 units past it on every side. Its Vector2 values 26 and 27 sum
	/// to 53, against a second Rect 54 wide.
	/// </summary>
	public static GB_Goblin_Info Kuang_BG = new GB_Goblin_Info(
		0f ,

		new GB_CELL_INFO(		//边框・・背景
			GBE_DrawType.Normal,
			new UnityEngine.Vector2( 0f, 0f),
			new UnityEngine.Vector2( 0f, 0f),
			new UnityEngine.Rect( -62f, -60f, 125f, 120f), 
			new UnityEngine.Rect(  0f, 0f, 125f, 120f),  
			new GB_CELL_ANIM_FRAME( 0, "TalentInfo/xingjunjiqiao", new UnityEngine.Color( 1f, 1f, 1f, 1f))
		),

		new GB_CELL_INFO(		//边框・・背景
			GBE_DrawType.NineGrid,
			new UnityEngine.Vector2( 26f, 26f),
			new UnityEngine.Vector2( 27f, 27f),
			new UnityEngine.Rect( -78f, -78f, 156f, 156f), 
			new UnityEngine.Rect(  0f, 0f, 54f, 54f),  
			new GB_CELL_ANIM_FRAME( 0, "comm/SkillBG", new UnityEngine.Color( 1f, 1f, 1f, 1f))
		)

		);


	/// <summary>
	/// The first cell spans y -264 to 230, and the band cell starts just above it at y 231 and
	/// reaches 265. The four long cells pair by negative width: -302 to -167 with -31 back to -166,
	/// and 34 to 169 with 305 back to 170. The closing NineGrid frame spans -311 to 312 and -268 to
	/// 268, just outside the first cell.
	/// </summary>
	public static GB_Goblin_Info card_bg = new GB_Goblin_Info(
		0f ,

		new GB_CELL_INFO(		//弹出框
			GBE_DrawType.Normal,
			new UnityEngine.Vector2( 0f, 0f),
			new UnityEngine.Vector2( 0f, 0f),
			new UnityEngine.Rect( -309, -264, 619, 494), 
			new UnityEngine.Rect(  0, 234f, 615, 494),  
			new GB_CELL_ANIM_FRAME( 0, "CommonBg/tanchukuang_bg_03", new UnityEngine.Color( 1f, 1f, 1f, 1f))
		),


		new GB_CELL_INFO(		//横排文本背景
			GBE_DrawType.Normal,
			new UnityEngine.Vector2( 0f, 0f),
			new UnityEngine.Vector2( 0f, 0f),
			new UnityEngine.Rect( -306, 231, 616, 34), 
			new UnityEngine.Rect(  2, 2, 1, 1),  
			new GB_CELL_ANIM_FRAME( 0, "comm/bg_Fang", new UnityEngine.Color( 0.6509804f, 0.26666668f, 0.023529412f, 1))
		),


		new GB_CELL_INFO(		//黑色条
			GBE_DrawType.Normal,
			new UnityEngine.Vector2( 0f, 0f),
			new UnityEngine.Vector2( 0f, 0f),
			new UnityEngine.Rect( -308, 232, 616, -2), 
			new UnityEngine.Rect(  5, 0, 615, 2),  
			new GB_CELL_ANIM_FRAME( 0, "CommonBg/tanchukuang_bg_03b", new UnityEngine.Color( 1f, 1f, 1f, 1f))
		),


		new GB_CELL_INFO(		//金色条
			GBE_DrawType.Normal,
			new UnityEngine.Vector2( 0f, 0f),
			new UnityEngine.Vector2( 0f, 0f),
			new UnityEngine.Rect( -302, 233, 135, 30), 
			new UnityEngine.Rect(  0f, 0f, 208, 49),  
			new GB_CELL_ANIM_FRAME( 0, "ChallengeBattleUIInfo/long", new UnityEngine.Color( 0f, 0f, 0f, 1f))
		),


		new GB_CELL_INFO(		//金色条 翻转
			GBE_DrawType.Normal,
			new UnityEngine.Vector2( 0f, 0f),
			new UnityEngine.Vector2( 0f, 0f),
			new UnityEngine.Rect( -31, 233, -135, 30), 
			new UnityEngine.Rect(  0f, 0f, 208, 49),  
			new GB_CELL_ANIM_FRAME( 0, "ChallengeBattleUIInfo/long", new UnityEngine.Color( 0f, 0f, 0f, 1f))
		),

		new GB_CELL_INFO(		//金色条 
			GBE_DrawType.Normal,
			new UnityEngine.Vector2( 0f, 0f),
			new UnityEngine.Vector2( 0f, 0f),
			new UnityEngine.Rect( 34, 233, 135, 30), 
			new UnityEngine.Rect(  0f, 0f, 208, 49),  
			new GB_CELL_ANIM_FRAME( 0, "ChallengeBattleUIInfo/long", new UnityEngine.Color( 0f, 0f, 0f, 1f))
		),


		new GB_CELL_INFO(		//金色条 翻转
			GBE_DrawType.Normal,
			new UnityEngine.Vector2( 0f, 0f),
			new UnityEngine.Vector2( 0f, 0f),
			new UnityEngine.Rect( 305, 233, -135, 30), 
			new UnityEngine.Rect(  0f, 0f, 208, 49),  
			new GB_CELL_ANIM_FRAME( 0, "ChallengeBattleUIInfo/long", new UnityEngine.Color( 0f, 0f, 0f, 1f))
		),


		new GB_CELL_INFO(		//框
			GBE_DrawType.NineGrid,
			new UnityEngine.Vector2( 21f, 21f),
			new UnityEngine.Vector2( 22f, 22f),
			new UnityEngine.Rect( -311, -268, 623, 536), 
			new UnityEngine.Rect(  0, 0, 43, 43),  
			new GB_CELL_ANIM_FRAME( 0, "comm/huakuang_TouMing", new UnityEngine.Color( 1f, 1f, 1f, 1f))
		)

		);


}
