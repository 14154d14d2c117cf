/*
 * Lists the cards that may replace the formation card being changed, filters and sorts them by the
 * active rules, and applies the player's pick. Awake creates the scroll list. Start snapshots the
 * saved and edited formations for the header, loads the filter and sort rules, and fills the list.
 * CreatListItem rebuilds the list from getCardsIDList at start and again as the callback after the
 * filter page closes. Picking an item writes the swap into MainMenuMeths and opens the
 * confirmation page.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class cCardGroupListChangePage : PageBase , IGuiZePage
{
	public override int BG_Top_Y{get{return MAIN_TOP;}}

	/// <summary>
	/// Saved formation from user data, main IDs then vice IDs; the header compares it with
	/// newCards, the edited formation from MainMenuMeths.
	/// </summary>
	List<int> oldCards;
	List<int> newCards;

	public System.Predicate<OneCardInfo> ShaiXuanQi {get;set;}
	public System.Comparison<OneCardInfo> BiJiaoQi {get;set;}
	public int[] DefaultGuize {get{return ShaiXuanPaiXu.defaultDataArr;}}

	/// <summary>
	/// Candidates are the other formation cards plus every unused card. Main cards join only when a
	/// card is being changed. The changed card itself is removed at the end, so it is not offered
	/// as its own replacement.
	/// </summary>
	List<int> getCardsIDList()
	{
		List<int> tmp = new List<int>();
		int usingCardsID = MainMenuMeths.getChangeUsingCardsID();
		if (usingCardsID != OneCardInfo.NoCardID)
		{
			tmp.AddRange(MainMenuMeths.mainCards);
		}
		foreach(int id in MainMenuMeths.viceCards)
		{
			if (id != usingCardsID && id != OneCardInfo.NoCardID)
			{
				tmp.Add(id);
			}
		}
		tmp.AddRange(MainMenuMeths.notUsingCards);
		// OrgCardIDs of each occupied formation slot except the one being changed, used by the
		// filter below.
		List<int> orgIDs = new List<int>();
		foreach(int id in MainMenuMeths.mainCards)
		{
			if (id != usingCardsID && id != OneCardInfo.NoCardID)
			{
				orgIDs.Add(GameDataMng.UserInfo.cards[id].OrgCardID);
			}
		}
		foreach(int id in MainMenuMeths.viceCards)
		{
			if (id != usingCardsID && id != OneCardInfo.NoCardID)
			{
				orgIDs.Add(GameDataMng.UserInfo.cards[id].OrgCardID);
			}
		}
		// Drops any candidate that shares an OrgCardID with another formation card, unless the
		// candidate is itself a vice card or a main card.
		tmp.RemoveAll((int cardID) => {
			return orgIDs.Contains(GameDataMng.UserInfo.cards[cardID].OrgCardID) && !MainMenuMeths.viceCards.Contains(cardID) && !MainMenuMeths.mainCards.Contains(cardID);
		});
		tmp.Remove(usingCardsID);
		return tmp;
	}

	public UIScrollList scrollList;
	protected void Awake()
	{
		scrollList = CreatScrolList(new Vector3(0, -13.4f, 0), "ScrollList", new Vector2(133.33f, 137.13f), true);
	}

	void DoShaiXuanBtn(Action callBack)
	{
		CreatePage<ShaiXuanPaiXu>().init(this, GetType().Name, callBack);
	}

	public override void Start ()
	{
		base.Start ();
		oldCards = new List<int>();
		oldCards.AddRange(GameDataMng.UserInfo.mainCards);
		oldCards.AddRange(GameDataMng.UserInfo.viceCards);
		newCards = new List<int>();
		newCards.AddRange(MainMenuMeths.mainCards);
		newCards.AddRange(MainMenuMeths.viceCards);

		ShaiXuanPaiXu.sGetGuiZeQuick(this, GetType().Name);
		CreatListItem();

		ComUICtrl.CreateImageButton(gameObject, new Vector3(45.6f, 66, -205), "CommonBtnUI/bigbotton", DoFanHuiBtn, edStr.Inst.GetStr("FAN_HUI") ,SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
		CreatHeadInfo();
		ComUICtrl.CreateImageButton(gameObject, new Vector3(-45.6f, 66, -205), "CommonBtnUI/bigbotton", ()=>DoShaiXuanBtn(CreatListItem), edStr.Inst.GetStr("SHAI_XUAN_PAI_XU") ,SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
	}

	void DoFanHuiBtn()
	{
		MainMenuMeths.Inst.SetBtnCardGroup();
	}

	void CreatHeadInfo()
	{
		var head = ComUICtrl.CreateComponent<cCardGroupListText>(transform, new Vector3(0, 0, 0));
		head.SetCompList(oldCards, newCards);
	}

	void CreatListItem()
	{
		List<int> cardsID = getCardsIDList();
		List<OneCardInfo> cardsInfo = cardsID.ConvertAll((x) => GameDataMng.UserInfo.cards[x]);
		// ShaiXuanQi and BiJiaoQi are invoked here, so both must already be set when Start first
		// calls this.
		cardsInfo.RemoveAll(x => !ShaiXuanQi(x));
		cardsInfo.Sort(BiJiaoQi);
		scrollList.ClearList(true);
		foreach (var item in cardsInfo)
		{
			// Copying into a per-iteration local gives each deferred closure its own card instead
			// of a shared loop variable.
			var tempItemInfo = item;
			Action temp = () => {
				ChangeCardItem tempItem = ChangeCardItem.createItem(tempItemInfo, ()=>DoSelectedItem(tempItemInfo));
				scrollList.AddItem(tempItem);
			};
			// Items are not built here; each one is queued with addInitAction, so the list fills
			// after this method returns.
			addInitAction(temp);
		}
	}

	void DoSelectedItem(OneCardInfo cardInfo)
	{
		int sumSoul = 0;
		foreach(var cardID in MainMenuMeths.mainCards)
		{
			sumSoul += GameDataMng.UserInfo.cards[cardID].Soul;
		}
		foreach(var cardID in MainMenuMeths.viceCards)
		{
			if (cardID > 0)
			{
				sumSoul += GameDataMng.UserInfo.cards[cardID].Soul;
			}
		}
		// Writes the chosen card ID into the edited formation, then opens the confirmation page
		// with the analysis of the resulting grid.
		MainMenuMeths.changeUsingCards(cardInfo.ID);

		CreatePage<cCardGroupAffirmPage>(true).SetData(FormationPage.FenXiZhenXing(EditUsingCardsPage.GetGridsInfo()));
	}
}
