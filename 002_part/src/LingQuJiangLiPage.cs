/*
 * Full-screen reward overlay: a dimmed 640×960 background button with a texture on top. A tap, or
 * one second passing, fires the button's combined callback. That callback runs DestroySelf first
 * and then the action given to init.
 */
using System;
using System.Linq;
using UnityEngine;

public class LingQuJiangLiPage : PageBase
{
	Action lingQuAction;

	public override int BG_Top_Y
	{
		get
		{
			return 0;
		}
	}

	public override int BG_Botton_Y
	{
		get
		{
			return 0;
		}
	}

	public void init(Action lingQuAction)
	{
		this.lingQuAction = lingQuAction;
	}
	
	float age = 0;

	UIButton bgBtn;
	public override void Start()
	{
		base.Start();

		float width = 640 / UIManager.ScreenPos2LocalPos;
		float height = 960 / UIManager.ScreenPos2LocalPos;
		bgBtn = ComUICtrl.CreateBGButton(gameObject, new Rect(-width / 2f, height / 2f, width, height)
			, this.DestroySelf + lingQuAction);
		ComUICtrl.CreatBlackNoBottomAndTop(gameObject, 0.8f);	

		lingQuTex = ComUICtrl.CreateAsyncTextureSprite(gameObject, Vector3.zero, "TiaoZhan/LingquBtn_1");
	}

	AsyncTextureSprite lingQuTex;

	protected override void Update()
	{
		base.Update();

		// Scale is age + 1, capped at 5, so the texture grows from 1 toward 2 before the page
		// auto-closes.
		lingQuTex.transform.localScale = Vector3.one * Mathf.Min(5f, age + 1f);

		age += Time.deltaTime;

		if (age > 1)
		{
			bgBtn.ButtonCallBack();
		}

	}
}
