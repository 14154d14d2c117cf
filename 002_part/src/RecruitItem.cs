/*
 * Represents one recruit option card. Awake builds a Goblin background and parents two buttons, a
 * price text, a title and a description to it. SetData then wires the button callbacks and texts
 * and records whether this is a first recruit. Start2 reads that flag and firstGet to add an
 * optional marker sprite, and creates the free-time text, so both must be set before Start2.
 * RecuritRet carries recruit results: three int-keyed dictionaries plus gold and YuanBao amounts.
 */
using System.Collections.Generic;
using UnityEngine;

public class RecruitItem : UIListItemContainer
{
	/// <summary>
	/// ZhaoMuAnimationUI reads the values of Card as card ids and passes HuFu on to a follow-up
	/// page.
	/// </summary>
	public class RecuritRet
	{
		public Dictionary<int, int> Card;
		public Dictionary<int, int> HuFu;
		public Dictionary<int, int> Item;
		public int Gold;
		public int YuanBao;
		public RecuritRet()
		{
		}
	}

	private Goblin ItemBg;
	private bool isFirstRecurit;
	/// <summary>
	/// Appended to the marker sprite name in Start2; for example, 2 gives "ZhaoMuUI/shoushua_2".
	/// </summary>
	public int firstGet;
	private TexButton leftBtn;
	private TexButton rightBtn;
	private SpriteText rightText;
	private SpriteText freeTime;
	private SpriteText title;
	private SpriteText desc;
	public TexButton LeftBtn
	{
		get
		{
			return this.leftBtn;
		}
	}

	public TexButton RightBtn
	{
		get
		{
			return this.rightBtn;
		}
	}

	public SpriteText RightText
	{
		get
		{
			return this.rightText;
		}
	}

	/// <summary>
	/// Only usable after Start2 has created the text it writes to.
	/// </summary>
	public string FreeTime
	{
		set
		{
			this.freeTime.Text = value;
		}
	}

	public RecruitItem()
	{
	}

	/// <summary>
	/// Needs ItemBg from Awake. Cells 0 and 1 take the two colours, and cell 4 takes the texture;
	/// for example, "x" loads "MainAnimation/x".
	/// </summary>
	public void SetBGData(Color colorBG, Color colorDragon, string bgTexture)
	{
		this.ItemBg.SetCellColor(colorBG, 0, 0);
		this.ItemBg.SetCellColor(colorDragon, 1, 0);
		this.ItemBg.SetCellTexture("MainAnimation/" + bgTexture, 4, 0);
	}

	/// <summary>
	/// The first-recruit flag only takes effect in Start2, so setting it after Start2 adds no
	/// marker.
	/// </summary>
	public void SetData(System.Action left, System.Action right, string title, string desc, bool isFirstRecurit = false)
	{
		this.rightBtn.ButtonCallBack = right;
		this.leftBtn.ButtonCallBack = left;
		this.title.Text = title;
		this.desc.Text = desc;
		this.isFirstRecurit = isFirstRecurit;
	}

	protected override void Awake()
	{
		base.Awake();
		// Every other widget is parented to this background, so they move with it.
		this.ItemBg = Goblin.Create(base.transform, "ZhaoMu_ItemBG", Vector3.zero, gbd_ZhaoMu.ZhaoMu_ItemBG);
		this.rightBtn = ComUICtrl.CreateTexButton
			(this.ItemBg.gameObject, new Vector3(40f, -14f, -5f), null, string.Empty, 
			 "CommonBtnUI/tex_button", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
		// Shares the right button's position and is left-anchored so the price text overlays the
		// button.
		this.rightText = ComUICtrl.CreatText(this.ItemBg.gameObject, new Vector3(40f, -14f, -5f), "yuanbao", 
		                                     string.Empty, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Left, 
		                                     SpriteText.Alignment_Type.Left, 100, 0f);
		this.leftBtn = ComUICtrl.CreateTexButton(this.ItemBg.gameObject, new Vector3(-1.129684f, -14f, -5f), null, 
		                                         string.Empty, "CommonBtnUI/tex_button", SpriteText.Anchor_Pos.Middle_Center, 
		                                         SpriteText.Alignment_Type.Center);
		this.title = ComUICtrl.CreatText(this.ItemBg.gameObject, new Vector3(0f, 18.94031f, -5f), "desctitle", 
		                                 string.Empty, Color.yellow, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, 
		                                 SpriteText.Alignment_Type.Left, 100, 0f);
		this.desc = ComUICtrl.CreatText(this.ItemBg.gameObject, new Vector3(-17f, 12f, -5f), "desc", 
		                                string.Empty, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Upper_Left, 
		                                SpriteText.Alignment_Type.Left, 80, 0f);
	}

	public override void Start2()
	{
		base.Start2();
		// The marker sprite is added only for a first recruit, using firstGet to pick its image.
		if (this.isFirstRecurit)
		{
			Goblin.CreateSimple(base.transform, new Vector3(-39.61518f, -7.368389f, -5f), 
			                    "ZhaoMuUI/shoushua_" + this.firstGet, null, GBE_Anchor.Middle_Center);
		}
		// The text starts with the current CardPumpTimer, formatted; FreeTime can replace it
		// afterwards.
		this.freeTime = ComUICtrl.CreatText(this.ItemBg.gameObject, new Vector3(-42f, -16.77567f, -5f), "Time", 
		                                    ChangeTimeForm.SetTimeInfo((int)GameDataMng.UserInfo.CardPumpTimer), 
		                                    Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, 
		                                    SpriteText.Alignment_Type.Center, 35, -1f);
	}
}
