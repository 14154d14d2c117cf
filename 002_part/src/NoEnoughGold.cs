/*
 * Modal notice panel with a message and two buttons on a sprite background. SetData must run
 * before Start, because Start builds nothing while info is null. A null button callback is swapped
 * for one that destroys the panel, so either button can close it.
 */
using UnityEngine;
using System;

class NoEnoughGold : MyPanelBase {
	GB_Goblin_Info info;
	System.Action leftCallBack;
	System.Action rightCallBack;
	string notice;
	string leftText;
	string rightText;
	
	public override void Start ()
	{
		base.Start ();
		// Returning early leaves the panel empty, with no background or buttons.
		if (info == null) {
			return;
		}
		ComUICtrl.CreatBlackBg(gameObject, new Vector3(0, 0, 0), 20f, 30f, 0.5f
		                       , true);		
		Goblin goblin = Goblin.Create(transform, "bg", new Vector3(0, 0, -1), info);
		
		ComUICtrl.CreatText(goblin.gameObject, new Vector3(-23.15723f , 30.14118f, -1)
		                    , "Notice", notice, Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Up_Left, SpriteText.Alignment_Type.Left, 85);
		
		ComUICtrl.CreateTexButton(goblin.gameObject, new Vector3(3, -4, -1), leftCallBack
		                          , leftText, "CommonBtnUI/tex_button", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
		
		ComUICtrl.CreateTexButton(goblin.gameObject, new Vector3(42, -4, -1), rightCallBack
		                          , rightText, "CommonBtnUI/tex_button", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
	}
	
	public void SetData (GB_Goblin_Info info, string noticeStr, System.Action leftCallBack
	                     , System.Action rightCallBack, string leftText = "", string rightText = "") {
		this.info = info;
		this.notice = noticeStr;
		// When the caller gives no action, the button only closes the panel.
		this.leftCallBack = leftCallBack == null ? new System.Action (
			delegate {Destroy();}) : leftCallBack;
		this.rightCallBack = rightCallBack == null ? new System.Action (
			delegate {Destroy();}) : rightCallBack;
		// Labels default to empty strings when SetData is called without them.
		this.leftText = leftText;
		this.rightText = rightText;
	}
	
	protected override void Update ()
	{
		base.Update ();
	}
	
	/// <summary>
	/// Removes the whole panel object, together with everything Start built under it.
	/// </summary>
	void Destroy () {
		GameObject.Destroy(gameObject);
	}
}
