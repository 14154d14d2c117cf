/*
 * Base page for the friend screens: Start draws two framed counters at the top, and subclasses add
 * a title and fill scrollList. updateTexts rewrites both counters and needs Start to have created
 * their text fields first, so subclasses call base.Start before using it.
 */
using UnityEngine;

public class HaoYouBasePage : PageBase
{
	SpriteText txtHaoyou;
	SpriteText txtZuijiu;

	protected UIScrollList scrollList;

	public override int BG_Top_Y
	{
		get
		{
			return MAIN_TOP;
		}
	}

	public override void Start()
	{
		Goblin.CreateSimple(this.transform, new Vector3(-35, 86.5f, -200f), "MainPageInfo/kuang", null, GBE_Anchor.Middle_Center);
		txtHaoyou = ComUICtrl.CreatText(this.gameObject, new Vector3(-35, 86.5f, -201), "haoyoushu", string.Empty, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100);
		Goblin.CreateSimple(this.transform, new Vector3(35, 86.5f, -200f), "MainPageInfo/kuang", null, GBE_Anchor.Middle_Center);
		txtZuijiu = ComUICtrl.CreatText(this.gameObject, new Vector3(35, 86.5f, -201), "zuijiudu", string.Empty, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100);

		updateTexts();
	}

	protected void createTitle(string title)
	{
		Goblin titleBgObj =	Goblin.CreateSimple(this.transform, new Vector3(0, 95, -200f), "TiaoZhan/tiao_1", null, GBE_Anchor.Middle_Center);
		// The title text is a child of the bar sprite, offset to z -1 and scaled by 1.2 in x and
		// y.
		ComUICtrl.CreatText(titleBgObj.gameObject, new Vector3(0, 0, -1f), "title", title, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100).transform.localScale = new Vector3(1.2f, 1.2f, 1f);
	}

	protected void updateTexts()
	{
		string txt1 = string.Format(edStr.Inst.GetStr("HaoYou_HaoYouShu"), GameDataMng.UserInfo.FriendNum, UserInfoUtils.getMaxFriendNum());
		// The second counter formats ToastAdd against a fixed 100, while the first shows FriendNum
		// against the maximum from getMaxFriendNum.
		string txt2 = string.Format(edStr.Inst.GetStr("HaoYou_ZuiJiuDu"), GameDataMng.UserInfo.ToastAdd, 100);
		txtHaoyou.Text = txt1;
		txtZuijiu.Text = txt2;
	}
}
