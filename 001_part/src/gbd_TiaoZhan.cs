/// <summary>
/// Defines eleven static layouts as GB_Goblin_Info fields, each a list of GB_CELL_INFO cells with a
/// draw type, two Vector2 values, two Rects and one tinted image frame. Many cells repeat a
/// neighbour's image with the first Rect's width or height negated and its x or y moved to the
/// opposite side. wujiang and wujiang_Head share eight identical frame cells and differ in their
/// card cell and in wujiang's extra translucent band. The CI_ constants match the list position of
/// named cells.
/// </summary>
public class gbd_TiaoZhan
{
	
	/// <summary>
	/// Equals the position of the card cell in wujiang; it stays right only while that cell is
	/// listed first.
	/// </summary>
	public const int CI_wujiang_Cards = 0;								//卡牌
	/// <summary>
	/// Position 0 in SuiPianObj, the trea_bg cell.
	/// </summary>
	public const int CI_SuiPianObj_trea_bg = 0;								//话碎片
	/// <summary>
	/// Position 1 in SuiPianObj, the cell whose first Rect is 120 by 120, larger than the 98 by 97
	/// cell at position 0.
	/// </summary>
	public const int CI_SuiPianObj_Treasure = 1;								//宝物碎片
	/// <summary>
	/// Position 0 in wujiang_Head; it shares the value 0 with CI_wujiang_Cards because both sets
	/// list their card cell first.
	/// </summary>
	public const int CI_wujiang_Head_Cards = 0;								//卡牌

	/// <summary>
	/// Empty; every layout is a static field and needs no instance.
	/// </summary>
	public gbd_TiaoZhan(){ //构造函数
	}


	/// <summary>
	/// Ten cells around a card spanning x -82 to 82. The left long bar runs from x -98 to -75
	/// (width 23), and the right one from 98 back to 75 (width -23). The unflipped bars run from y
	/// -1 to 99, the flipped ones from y 1 to -99. The short bars repeat this at x ±76 with widths
	/// ±77 and y ±74 with heights ±25, so they also end at ±99.
	/// </summary>
	public static GB_Goblin_Info wujiang = new GB_Goblin_Info(
		0f ,

		new GB_CELL_INFO(		//卡牌
			GBE_DrawType.Normal,
			new UnityEngine.Vector2( 0f, 0f),
			new UnityEngine.Vector2( 0f, 0f),
			new UnityEngine.Rect( -82f, -87f, 164f, 175f), 
			new UnityEngine.Rect(  74f, 0f, 364f, 364f),  
			new GB_CELL_ANIM_FRAME( 0, "Cards/guanyu4", new UnityEngine.Color( 1f, 1f, 1f, 1f))
		),


		new GB_CELL_INFO(		//上方 金属/卡牌名称背景
			GBE_DrawType.Normal,
			new UnityEngine.Vector2( 0f, 0f),
			new UnityEngine.Vector2( 0f, 0f),
			new UnityEngine.Rect( -82, -81, 164, 38), 
			new UnityEngine.Rect(  2, 2, 1, 1),  
			new GB_CELL_ANIM_FRAME( 0, "comm/bg_Fang", new UnityEngine.Color( 0f, 0f, 0f, 0.3529412f))
		),


		new GB_CELL_INFO(		//左长条背景
			GBE_DrawType.Normal,
			new UnityEngine.Vector2( 0f, 0f),
			new UnityEngine.Vector2( 0f, 0f),
			new UnityEngine.Rect( -98, -1, 23, 100), 
			new UnityEngine.Rect(  0f, 0f, 23, 100),  
			new GB_CELL_ANIM_FRAME( 0, "TiaoZhan/hecheng_kuang_0", new UnityEngine.Color( 1f, 1f, 1f, 1f))
		),


		new GB_CELL_INFO(		//上方短条背景 左
			GBE_DrawType.Normal,
			new UnityEngine.Vector2( 0f, 0f),
			new UnityEngine.Vector2( 0f, 0f),
			new UnityEngine.Rect( -76, 74, 77, 25), 
			new UnityEngine.Rect(  0f, 0f, 77, 25),  
			new GB_CELL_ANIM_FRAME( 0, "TiaoZhan/hecheng_kuang_1", new UnityEngine.Color( 1f, 1f, 1f, 1f))
		),


		new GB_CELL_INFO(		//上方短条背景 右
			GBE_DrawType.Normal,
			new UnityEngine.Vector2( 0f, 0f),
			new UnityEngine.Vector2( 0f, 0f),
			new UnityEngine.Rect( 76, 74, -77, 25), 
			new UnityEngine.Rect(  0f, 0f, 77, 25),  
			new GB_CELL_ANIM_FRAME( 0, "TiaoZhan/hecheng_kuang_1", new UnityEngine.Color( 1f, 1f, 1f, 1.0f))
		),


		new GB_CELL_INFO(		//右长条背景
			GBE_DrawType.Normal,
			new UnityEngine.Vector2( 0f, 0f),
			new UnityEngine.Vector2( 0f, 0f),
			new UnityEngine.Rect( 98, -1, -23, 100), 
			new UnityEngine.Rect(  0f, 0f, 23, 100),  
			new GB_CELL_ANIM_FRAME( 0, "TiaoZhan/hecheng_kuang_0", new UnityEngine.Color( 1f, 1f, 1f, 1f))
		),


		new GB_CELL_INFO(		//左长条翻转背景
			GBE_DrawType.Normal,
			new UnityEngine.Vector2( 0f, 0f),
			new UnityEngine.Vector2( 0f, 0f),
			new UnityEngine.Rect( -98, 1, 23, -100), 
			new UnityEngine.Rect(  0, 0, 23, 100),  
			new GB_CELL_ANIM_FRAME( 0, "TiaoZhan/hecheng_kuang_0", new UnityEngine.Color( 1f, 1f, 1f, 1f))
		),


		new GB_CELL_INFO(		//右长条翻转
			GBE_DrawType.Normal,
			new UnityEngine.Vector2( 0f, 0f),
			new UnityEngine.Vector2( 0f, 0f),
			new UnityEngine.Rect( 98, 1, -23, -100), 
			new UnityEngine.Rect(  0f, 0f, 23, 100),  
			new GB_CELL_ANIM_FRAME( 0, "TiaoZhan/hecheng_kuang_0", new UnityEngine.Color( 1f, 1f, 1f, 1f))
		),


		new GB_CELL_INFO(		//下方短条背景 左
			GBE_DrawType.Normal,
			new UnityEngine.Vector2( 0f, 0f),
			new UnityEngine.Vector2( 0f, 0f),
			new UnityEngine.Rect( -76, -74, 77, -25), 
			new UnityEngine.Rect(  0f, 0f, 77, 25),  
			new GB_CELL_ANIM_FRAME( 0, "TiaoZhan/hecheng_kuang_1", new UnityEngine.Color( 1f, 1f, 1f, 1f))
		),

		new GB_CELL_INFO(		//下方短条背景 右
			GBE_DrawType.Normal,
			new UnityEngine.Vector2( 0f, 0f),
			new UnityEngine.Vector2( 0f, 0f),
			new UnityEngine.Rect( 76, -74, -77, -25), 
			new UnityEngine.Rect(  0f, 0f, 77, 25),  
			new GB_CELL_ANIM_FRAME( 0, "TiaoZhan/hecheng_kuang_1", new UnityEngine.Color( 1f, 1f, 1f, 1.0f))
		)


		);

	/// <summary>
	/// The tishi image spans x -320 to -235. The same image then starts at -235 and stretches to
	/// 320 from a second Rect only 1 wide at x 79. The NineGrid frame starts at -235, but at 549 by
	/// 89 it ends 6 units short in x and sits 3 units inside in y.
	/// </summary>
	public static GB_Goblin_Info tishi = new GB_Goblin_Info(
		0f ,

		new GB_CELL_INFO(		//标记
			GBE_DrawType.Normal,
			new UnityEngine.Vector2( 0f, 0f),
			new UnityEngine.Vector2( 0f, 0f),
			new UnityEngine.Rect( -320, -47, 85, 95), 
			new UnityEngine.Rect(  0f, 0f, 85, 95),  
			new GB_CELL_ANIM_FRAME( 0, "CommonBg/tishi", new UnityEngine.Color( 1f, 1f, 1f, 1f))
		),

		new GB_CELL_INFO(		//拉长的金色条
			GBE_DrawType.Normal,
			new UnityEngine.Vector2( 0f, 0f),
			new UnityEngine.Vector2( 0f, 0f),
			new UnityEngine.Rect( -235, -47, 555, 95), 
			new UnityEngine.Rect(  79, 0f, 1, 95),  
			new GB_CELL_ANIM_FRAME( 0, "CommonBg/tishi", new UnityEngine.Color( 1f, 1f, 1f, 1f))
		),


		new GB_CELL_INFO(		//拉长的金色条 框
			GBE_DrawType.NineGrid,
			new UnityEngine.Vector2( 21f, 21f),
			new UnityEngine.Vector2( 22f, 22f),
			new UnityEngine.Rect( -235, -44, 549, 89), 
			new UnityEngine.Rect(  0f, 0f, 43, 43),  
			new GB_CELL_ANIM_FRAME( 0, "comm/huakuang_TouMing", new UnityEngine.Color( 1f, 1f, 1f, 1f))
		)

		);

	/// <summary>
	/// The background spans x -49 to 49 but y -56 to 41, so it is not centered on y. The second
	/// cell spans -60 to 60 on both axes from a 128 by 128 second Rect.
	/// </summary>
	public static GB_Goblin_Info SuiPianObj = new GB_Goblin_Info(
		0f ,

		new GB_CELL_INFO(		//碎片背景
			GBE_DrawType.Normal,
			new UnityEngine.Vector2( 0f, 0f),
			new UnityEngine.Vector2( 0f, 0f),
			new UnityEngine.Rect( -49, -56, 98, 97), 
			new UnityEngine.Rect(  0, 0, 98, 97),  
			new GB_CELL_ANIM_FRAME( 0, "TiaoZhan/trea_bg", new UnityEngine.Color( 1f, 1f, 1f, 1f))
		),


		new GB_CELL_INFO(		//四环八卦
			GBE_DrawType.Normal,
			new UnityEngine.Vector2( 0f, 0f),
			new UnityEngine.Vector2( 0f, 0f),
			new UnityEngine.Rect( -60f, -60f, 120f, 120f), 
			new UnityEngine.Rect(  0f, 0f, 128f, 128f),  
			new GB_CELL_ANIM_FRAME( 0, "Treasure/taishicihun", new UnityEngine.Color( 1f, 1f, 1f, 1f))
		)

		);


	/// <summary>
	/// A black fill at alpha about 0.35 spans x -246 to 247 and y -64 to 64. The NineGrid frame
	/// sits 3 units inside it on every side, and its Vector2 values 21 and 22 sum to the 43 of its
	/// second Rect.
	/// </summary>
	public static GB_Goblin_Info txt_bg = new GB_Goblin_Info(
		0f ,

		new GB_CELL_INFO(		//文本背景 左 1
			GBE_DrawType.Normal,
			new UnityEngine.Vector2( 0f, 0f),
			new UnityEngine.Vector2( 0f, 0f),
			new UnityEngine.Rect( -246f, -64f, 493, 128), 
			new UnityEngine.Rect(  1f, 1f, 2, 2),  
			new GB_CELL_ANIM_FRAME( 0, "comm/bg_Fang", new UnityEngine.Color( 0f, 0f, 0f, 0.34901962f))
		),

		new GB_CELL_INFO(		//文本背景 框
			GBE_DrawType.NineGrid,
			new UnityEngine.Vector2( 21f, 21f),
			new UnityEngine.Vector2( 22f, 22f),
			new UnityEngine.Rect( -243, -61, 487, 122), 
			new UnityEngine.Rect(  0f, 0f, 43, 43),  
			new GB_CELL_ANIM_FRAME( 0, "comm/huakuang_TouMing", new UnityEngine.Color( 1f, 1f, 1f, 1f))
		)

		);


	/// <summary>
	/// The NineGrid cell has 0 in x of both Vector2 values and 46, 47 in y; it spans x -247 to 247
	/// and y -267 to 268. The huabian pair runs from x -173 to -237 and from 176 to 240, both from
	/// y 233 with height -34. The kuang_Long pair runs from x 159 to 241 and from -160 to -242,
	/// both over y -257 to -76.
	/// </summary>
	public static GB_Goblin_Info kuang = new GB_Goblin_Info(
		0f ,

		new GB_CELL_INFO(		//文本背景
			GBE_DrawType.NineGrid,
			new UnityEngine.Vector2( 0, 46),
			new UnityEngine.Vector2( 0f, 47),
			new UnityEngine.Rect( -247, -267, 494, 535), 
			new UnityEngine.Rect(  0f, 0f, 494, 82),  
			new GB_CELL_ANIM_FRAME( 0, "TiaoZhan/kuang", new UnityEngine.Color( 1f, 1f, 1f, 1f))
		),

		new GB_CELL_INFO(		//文本背景 上左 1
			GBE_DrawType.Normal,
			new UnityEngine.Vector2( 0f, 0f),
			new UnityEngine.Vector2( 0f, 0f),
			new UnityEngine.Rect( -173, 233, -64, -34), 
			new UnityEngine.Rect(  0f, 0f, 64, 34),  
			new GB_CELL_ANIM_FRAME( 0, "comm/huabian", new UnityEngine.Color( 1f, 1f, 1f, 1f))
		),

		new GB_CELL_INFO(		//文本背景 上右
			GBE_DrawType.Normal,
			new UnityEngine.Vector2( 0f, 0f),
			new UnityEngine.Vector2( 0f, 0f),
			new UnityEngine.Rect( 176, 233, 64, -34), 
			new UnityEngine.Rect(  0f, 0f, 64, 34),  
			new GB_CELL_ANIM_FRAME( 0, "comm/huabian", new UnityEngine.Color( 1f, 1f, 1f, 1f))
		),

		new GB_CELL_INFO(		//了
			GBE_DrawType.Normal,
			new UnityEngine.Vector2( 0f, 0f),
			new UnityEngine.Vector2( 0f, 0f),
			new UnityEngine.Rect( 159, -257, 82, 181), 
			new UnityEngine.Rect(  0f, 0f, 82, 181),  
			new GB_CELL_ANIM_FRAME( 0, "TiaoZhan/kuang_Long", new UnityEngine.Color( 1f, 1f, 1f, 1f))
		),

		new GB_CELL_INFO(		//了
			GBE_DrawType.Normal,
			new UnityEngine.Vector2( 0f, 0f),
			new UnityEngine.Vector2( 0f, 0f),
			new UnityEngine.Rect( -160, -257, -82, 181), 
			new UnityEngine.Rect(  0f, 0f, 82, 181),  
			new GB_CELL_ANIM_FRAME( 0, "TiaoZhan/kuang_Long", new UnityEngine.Color( 1f, 1f, 1f, 1f))
		)

		);



	/// <summary>
	/// One NineGrid cell spanning x -308 to 308 and y -119 to 120, with Vector2 values 10 and 11
	/// summing to the 21 of the second Rect.
	/// </summary>
	public static GB_Goblin_Info SouYeWuJiang = new GB_Goblin_Info(
		0f ,

		new GB_CELL_INFO(		//提示文本背景
			GBE_DrawType.NineGrid,
			new UnityEngine.Vector2( 10f, 10f),
			new UnityEngine.Vector2( 11f, 11f),
			new UnityEngine.Rect( -308, -119, 616, 239), 
			new UnityEngine.Rect(  0, 0, 21, 21),  
			new GB_CELL_ANIM_FRAME( 0, "TiaoZhan/jifenBG", new UnityEngine.Color( 1f, 1f, 1f, 1f))
		)

		);


	/// <summary>
	/// Same image and grid values as SouYeWuJiang, but 9 units shorter, spanning y -115 to 115.
	/// </summary>
	public static GB_Goblin_Info SouYeItem = new GB_Goblin_Info(
		0f ,

		new GB_CELL_INFO(		//提示文本背景
			GBE_DrawType.NineGrid,
			new UnityEngine.Vector2( 10f, 10f),
			new UnityEngine.Vector2( 11f, 11f),
			new UnityEngine.Rect( -308, -115, 616, 230), 
			new UnityEngine.Rect(  0, 0, 21, 21),  
			new GB_CELL_ANIM_FRAME( 0, "TiaoZhan/jifenBG", new UnityEngine.Color( 1f, 1f, 1f, 1f))
		)

		);

	/// <summary>
	/// A comm/bg_Yuan fill at alpha about 0.5 spans x -319 to 319 and y -116 to 117. The
	/// huakuang_TouMing frame sits 2 units inside it on every side: -317 to 317 and -114 to 115.
	/// </summary>
	public static GB_Goblin_Info SeasionTextBG = new GB_Goblin_Info( //赛季的文本背景 框
		0f,
	
		new GB_CELL_INFO(
			GBE_DrawType.NineGrid,
			new UnityEngine.Vector2( 6, 6),
			new UnityEngine.Vector2( 7, 7),
			new UnityEngine.Rect( -319, -116, 638, 233), 
			new UnityEngine.Rect(  0f, 0f, 13, 12),  
			new GB_CELL_ANIM_FRAME( 0, "comm/bg_Yuan", new UnityEngine.Color( 0.31764707f, 0.20392157f, 0.19607843f, 0.5019608f))
		),
	
		new GB_CELL_INFO(
			GBE_DrawType.NineGrid,
			new UnityEngine.Vector2( 21f, 21f),
			new UnityEngine.Vector2( 22f, 22f),
			new UnityEngine.Rect( -317, -114, 634, 229), 
			new UnityEngine.Rect(  0f, 0f, 43, 43),  
			new GB_CELL_ANIM_FRAME( 0, "comm/huakuang_TouMing", new UnityEngine.Color( 1f, 1f, 1f, 1f))
		)
	);

	/// <summary>
	/// An opaque tinted fill spans x -210 to 211 and y -155 to 154. A black fill at alpha about 0.2
	/// covers only x -133 to 140 and y -105 to 91. The SkillBG frame reaches 9 to 10 units past the
	/// first fill: -219 to 220 and -164 to 164.
	/// </summary>
	public static GB_Goblin_Info bossJiFen = new GB_Goblin_Info(
		0f ,

		new GB_CELL_INFO(		//提示文本背景
			GBE_DrawType.Normal,
			new UnityEngine.Vector2( 0f, 0f),
			new UnityEngine.Vector2( 0f, 0f),
			new UnityEngine.Rect( -210, -155, 421, 309), 
			new UnityEngine.Rect(  2, 2, 1, 1),  
			new GB_CELL_ANIM_FRAME( 0, "comm/bg_Fang", new UnityEngine.Color( 0.49411765f, 0.4392157f, 0.3137255f, 1))
		),


		new GB_CELL_INFO(		//提示文本背景
			GBE_DrawType.Normal,
			new UnityEngine.Vector2( 0f, 0f),
			new UnityEngine.Vector2( 0f, 0f),
			new UnityEngine.Rect( -133, -105, 273, 196), 
			new UnityEngine.Rect(  0, 2, 5, 1),  
			new GB_CELL_ANIM_FRAME( 0, "comm/bg_Fang", new UnityEngine.Color( 0f, 0f, 0f, 0.19607843f))
		),


		new GB_CELL_INFO(		//框
			GBE_DrawType.NineGrid,
			new UnityEngine.Vector2( 26f, 26f),
			new UnityEngine.Vector2( 27f, 27f),
			new UnityEngine.Rect( -219, -164, 439, 328), 
			new UnityEngine.Rect(  0f, 0f, 54f, 54f),  
			new GB_CELL_ANIM_FRAME( 0, "comm/SkillBG", new UnityEngine.Color( 1f, 1f, 1f, 1f))
		)

		);

	/// <summary>
	/// Repeats wujiang's eight frame cells value for value, without the translucent band. The card
	/// cell is 174 high instead of 175, and its second Rect is 165 by 165 at the origin rather than
	/// 364 by 364 at x 74. An edit to the frame in either set does not carry over to the other.
	/// </summary>
	public static GB_Goblin_Info wujiang_Head = new GB_Goblin_Info(
		0f,
	
		new GB_CELL_INFO(		//卡牌
			GBE_DrawType.Normal,
			new UnityEngine.Vector2( 0f, 0f),
			new UnityEngine.Vector2( 0f, 0f),
			new UnityEngine.Rect( -82f, -87f, 164f, 174f), 
			new UnityEngine.Rect(  0f, 0f, 165, 165),  
			new GB_CELL_ANIM_FRAME( 0, "CardHead/liuye", new UnityEngine.Color( 1f, 1f, 1f, 1f))
		),
	
	
		new GB_CELL_INFO(		//左长条背景
			GBE_DrawType.Normal,
			new UnityEngine.Vector2( 0f, 0f),
			new UnityEngine.Vector2( 0f, 0f),
			new UnityEngine.Rect( -98, -1, 23, 100), 
			new UnityEngine.Rect(  0f, 0f, 23, 100),  
			new GB_CELL_ANIM_FRAME( 0, "TiaoZhan/hecheng_kuang_0", new UnityEngine.Color( 1f, 1f, 1f, 1f))
		),
	
		
		new GB_CELL_INFO(		//上方短条背景 左
			GBE_DrawType.Normal,
			new UnityEngine.Vector2( 0f, 0f),
			new UnityEngine.Vector2( 0f, 0f),
			new UnityEngine.Rect( -76, 74, 77, 25), 
			new UnityEngine.Rect(  0f, 0f, 77, 25),  
			new GB_CELL_ANIM_FRAME( 0, "TiaoZhan/hecheng_kuang_1", new UnityEngine.Color( 1f, 1f, 1f, 1f))
		),
	
		
		new GB_CELL_INFO(		//上方短条背景 右
			GBE_DrawType.Normal,
			new UnityEngine.Vector2( 0f, 0f),
			new UnityEngine.Vector2( 0f, 0f),
			new UnityEngine.Rect( 76, 74, -77, 25), 
			new UnityEngine.Rect(  0f, 0f, 77, 25),  
			new GB_CELL_ANIM_FRAME( 0, "TiaoZhan/hecheng_kuang_1", new UnityEngine.Color( 1f, 1f, 1f, 1.0f))
		),
	
		
		new GB_CELL_INFO(		//右长条背景
			GBE_DrawType.Normal,
			new UnityEngine.Vector2( 0f, 0f),
			new UnityEngine.Vector2( 0f, 0f),
			new UnityEngine.Rect( 98, -1, -23, 100), 
			new UnityEngine.Rect(  0f, 0f, 23, 100),  
			new GB_CELL_ANIM_FRAME( 0, "TiaoZhan/hecheng_kuang_0", new UnityEngine.Color( 1f, 1f, 1f, 1f))
		),
	
		
		new GB_CELL_INFO(		//左长条翻转背景
			GBE_DrawType.Normal,
			new UnityEngine.Vector2( 0f, 0f),
			new UnityEngine.Vector2( 0f, 0f),
			new UnityEngine.Rect( -98, 1, 23, -100), 
			new UnityEngine.Rect(  0, 0, 23, 100),  
			new GB_CELL_ANIM_FRAME( 0, "TiaoZhan/hecheng_kuang_0", new UnityEngine.Color( 1f, 1f, 1f, 1f))
		),
	
		
		new GB_CELL_INFO(		//右长条翻转
			GBE_DrawType.Normal,
			new UnityEngine.Vector2( 0f, 0f),
			new UnityEngine.Vector2( 0f, 0f),
			new UnityEngine.Rect( 98, 1, -23, -100), 
			new UnityEngine.Rect(  0f, 0f, 23, 100),  
			new GB_CELL_ANIM_FRAME( 0, "TiaoZhan/hecheng_kuang_0", new UnityEngine.Color( 1f, 1f, 1f, 1f))
		),
	
		
		new GB_CELL_INFO(		//下方短条背景 左
			GBE_DrawType.Normal,
			new UnityEngine.Vector2( 0f, 0f),
			new UnityEngine.Vector2( 0f, 0f),
			new UnityEngine.Rect( -76, -74, 77, -25), 
			new UnityEngine.Rect(  0f, 0f, 77, 25),  
			new GB_CELL_ANIM_FRAME( 0, "TiaoZhan/hecheng_kuang_1", new UnityEngine.Color( 1f, 1f, 1f, 1f))
		),
	
		new GB_CELL_INFO(		//下方短条背景 右
			GBE_DrawType.Normal,
			new UnityEngine.Vector2( 0f, 0f),
			new UnityEngine.Vector2( 0f, 0f),
			new UnityEngine.Rect( 76, -74, -77, -25), 
			new UnityEngine.Rect(  0f, 0f, 77, 25),  
			new GB_CELL_ANIM_FRAME( 0, "TiaoZhan/hecheng_kuang_1", new UnityEngine.Color( 1f, 1f, 1f, 1.0f))
		)
	
	
		);

	/// <summary>
	/// A dark opaque fill spans x -289 to 292 and y -309 to 57, inside the tanchukuang image at
	/// -320 to 320 and -354 to 151. The tanchukuang2 cell spans y 83 to 355, past that image's 151.
	/// The last cell stretches 560 units from a second Rect 181 wide.
	/// </summary>
	public static GB_Goblin_Info tanchukuang = new GB_Goblin_Info(
		0f ,

		new GB_CELL_INFO(   //横排文本背景
			GBE_DrawType.Normal,
			new UnityEngine.Vector2( 0f, 0f),
			new UnityEngine.Vector2( 0f, 0f),
			new UnityEngine.Rect(-289,-309,581,366),
			new UnityEngine.Rect(2,2,1,1),
			new GB_CELL_ANIM_FRAME( 0, "comm/bg_Fang", new UnityEngine.Color( 0.15686275f, 0.10980392f, 0.05882353f, 1))
		),

		new GB_CELL_INFO(		//弹出框
			GBE_DrawType.Normal,
			new UnityEngine.Vector2( 0f, 0f),
			new UnityEngine.Vector2( 0f, 0f),
			new UnityEngine.Rect( -320, -354, 640, 505), 
			new UnityEngine.Rect(0f, 0f, 640, 505),  
			new GB_CELL_ANIM_FRAME( 0, "TiaoZhan/tanchukuang", new UnityEngine.Color( 1f, 1f, 1f, 1f))
		),


		new GB_CELL_INFO(		
			GBE_DrawType.Normal,
			new UnityEngine.Vector2( 0f, 0f),
			new UnityEngine.Vector2( 0f, 0f),
			new UnityEngine.Rect( -175, 83, 371, 272), 
			new UnityEngine.Rect(  0, 0, 371, 272),  
			new GB_CELL_ANIM_FRAME( 0, "TiaoZhan/tanchukuang2", new UnityEngine.Color( 1f, 1f, 1f, 1f))
		),


		new GB_CELL_INFO(		//金色条
			GBE_DrawType.Normal,
			new UnityEngine.Vector2( 0f, 0f),
			new UnityEngine.Vector2( 0f, 0f),
			new UnityEngine.Rect( -280, -240, 560, 15), 
			new UnityEngine.Rect(  2, 34, 181, 15),  
			new GB_CELL_ANIM_FRAME( 0, "CardGroupItem/WuJiangLieZhuan", new UnityEngine.Color( 1f, 1f, 1f, 1f))
		)

		);


}
