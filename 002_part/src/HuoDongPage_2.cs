/*
 * Builds an activity page. It draws a header and a framed panel, cuts a visible window into the
 * frame and background, and fills a vertical scroll list sized to that window with one
 * ActivityItem_2 per entry in ActivityOpen. The list exists before SetList adds rows, and every
 * opened activity id is registered in MainMenuMeths.activityOpenState. A button at the bottom
 * calls SetBtnMainZhuYe.
 */
using UnityEngine;

class HuoDongPage_2 : PageBase
{
	string mainPath = "JunShiZhuYan/";
	string kuang_Path = "CommonBg/gonggongkuang_2";
	#region 静态成员
	/// <summary>
	/// Start always resets this to false, after the list is built.
	/// </summary>
	public static bool IsJustLogin = false;
	#endregion
	#region 共有成员
	public override int BG_Top_Y
	{
		get
		{
			return MAIN_TOP;
		}
	}
	#endregion
	#region 私有成员
	UIScrollList scrollList;
	SpriteText title;
	#endregion

	public override void Start()
	{
		Goblin.CreateSimple(transform, new Vector3(0, 84.3264f, -30),mainPath + "zi_huodong", null, GBE_Anchor.Middle_Center);
		title = ComUICtrl.CreatText(gameObject, new Vector3(0, 66.42403f, -30), "Title", string.Empty, Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100);
		title.transform.localScale = new Vector3(1.35f, 1.35f, 1f);

		Goblin kuang = Goblin.CreateSimple(transform, new Vector3(0, 4.787628f), kuang_Path, null, GBE_Anchor.Middle_Center);
		ComUICtrl.BlackOnCommon(kuang.gameObject);
		Goblin.CreateSimple(kuang.transform, new Vector3(0, -48.10514f, -30), mainPath + "xian", null, GBE_Anchor.Middle_Center);


		// The window spans x from -100 to 100 and runs from 57.5 above to 45 below the frame's y.
		// With the frame at y 4.79, _y1 is 62.29 and _y2 is -40.21, so the list is 102.5 tall and
		// centred at 11.04.
		Vector2 leftUp = new Vector2(-100, kuang.transform.localPosition.y + 57.5f);
		Vector2 rightBottom = new Vector2(100, kuang.transform.localPosition.y - 45f);

		float _y1 = leftUp.y;
		float _y2 = rightBottom.y;

		ComUICtrl.DigSizeHole(gameObject, kuang_Path, kuang.transform.localPosition + new Vector3(0, 0, -20), new Rect(0, 0, 634, 694), leftUp, rightBottom);
		ComUICtrl.DigSizeHole(gameObject, BG_Name, kuang.transform.localPosition + new Vector3(0, 0, -19), new Rect(0, 0, 640, 960), leftUp, rightBottom);
		// The list width is 640 screen units converted into local units with
		// UIManager.ScreenPos2LocalPos.
		float listLength = 640.0f / UIManager.ScreenPos2LocalPos;
		scrollList = CreatScrolList(new Vector3(0, (_y1 + _y2) / 2, - 5), "ScrollList",
			new Vector2(listLength, (_y1 - _y2)), false, UIScrollList.ORIENTATION.VERTICAL, 4);

		// SetList must run after CreatScrolList, because it adds items to scrollList.
		SetList();
		IsJustLogin = false;
		ComUICtrl.CreateTexButton(kuang.gameObject, new Vector3(0f, -60, -30), delegate { MainMenuMeths.Inst.SetBtnMainZhuYe(); }, edStr.Inst.GetStr("JIN_RU_ZHU_YE"),
			"CommonBtnUI/tex_button", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
	}

	//创建行
	void SetList()
	{
		foreach (var p in GameDataMng.GameInfo.ActivityOpen)
		{
			// Ids not yet tracked are added with false. Existing entries keep their value, so
			// reopening the page does not reset them.
			if (!MainMenuMeths.activityOpenState.ContainsKey(p.Value))
			{
				MainMenuMeths.activityOpenState.Add(p.Value, false);
			}

			ActivityItem_2 item = ComUICtrl.CreateComponent<ActivityItem_2>(transform, Vector3.zero);
			// The item reads activityID when it builds itself. Without this assignment, every row
			// would show activity 1.
			item.activityID = p.Value;
			scrollList.AddItem(item);
		}
	}

    static void mh()
    {
        MainMenuMeths.Inst.SetBtnMainZhuYe();
    }
}
