/*
 * Plays the recruit animation, then shows the gained cards. Start creates a zhaomuanim whose style
 * is 0 when houseType is at most 1 and 1 otherwise, with a last argument of 1 for at most one card
 * and 3 for more. Update polls until the animation stops, destroys it and clears the field, so
 * PopCard runs once. recuritInfo and houseType must be set before Start.
 */
using System.Collections.Generic;
using UnityEngine;

public class ZhaoMuAnimationUI : PageBase
{
	public override int BG_Top_Y
	{
		get
		{
			return PageBase.MAIN_TOP;
		}
	}

	public System.Action GoToAction;
	public GainCardInfoType gainCardInfoType;
	public RecruitItem.RecuritRet recuritInfo;
	public int houseType;
	private float moveTime = 0.5f;
	private float enlargeScaleTime = 1f;
	private float openCardTime;
	private AsyncTextureSprite[] ZhaoMu_Card = new AsyncTextureSprite[10];
	private int cardNumX;
	private int cardNum = 10;
	private zhaomuanim m_ZhaomuAnim;

	public override void Start()
	{
		base.Start();
		int type = (this.houseType <= 1) ? 0 : 1;
		this.m_ZhaomuAnim = zhaomuanim.Create(base.transform, this.houseType, 0, type, 
		                                      (recuritInfo.Card.Count <= 1) ? 1 : 3);
	}

	protected override void Update()
	{
		base.Update();
		if (this.m_ZhaomuAnim != null && !this.m_ZhaomuAnim.IsAnimPlaying)
		{
			Object.Destroy(this.m_ZhaomuAnim.gameObject);
			this.m_ZhaomuAnim = null;
			this.PopCard();
		}
	}

	private void PopCard()
	{
		List<int> ids = new List<int>();
		foreach (int CardId in recuritInfo.Card.Values)
		{
			ids.Add(CardId);
		}
		GainCardInfoUI gainCardInfoUI = this.CreatePage<GainCardInfoUI>(true);
		System.Action a = null;
		// When HuFu exists, closing the card page can open a second page listing them.
		if (recuritInfo.HuFu != null)
		{
			a = delegate
			{
				GainCardInfoUI gainCardInfoUI2 = this.CreatePage<GainCardInfoUI>(true);
				gainCardInfoUI2.SetData(recuritInfo.HuFu, (System.Action)null);
			};
		}
		gainCardInfoUI.SetData(GainCardInfoType.Card_Ten, ids, a);
	}
}
