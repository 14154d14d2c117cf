/*
 * Shows the player's owned cards in a scroll list, with strengthen and combine actions on each
 * card, filtered by the ShaiXuanQi predicate and ordered by the BiJiaoQi comparison. Start builds
 * the header controls, asks ShaiXuanPaiXu for the rules under this type's name, and then calls
 * SetListItemInfo. SetListItemInfo rebuilds the whole list, and the filter button and the priority
 * toggle both call it again. Both delegates must be set before any rebuild, because
 * SetListItemInfo calls them without a check. List entries are proxies that share at most six
 * cached item implementations.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

public class MainCardSelectMeths : PageBase, IGuiZePage {
	/// <summary>
	/// Filter test run on each owned card; a card for which it returns false is dropped from the
	/// list.
	/// </summary>
	public Predicate<OneCardInfo> ShaiXuanQi { get; set; }
	/// <summary>
	/// Base ordering of the list; the priority toggle may wrap it in another comparison.
	/// </summary>
	public Comparison<OneCardInfo> BiJiaoQi { get; set; }
	
	public int[] DefaultGuize { get { return ShaiXuanPaiXu.defaultDataArr; } }
	
	private UIScrollList scrollList;
	private StateButton usingCardsPriorityButton;

	/// <summary>
	/// Flips the toggle between up and down and saves the new state under the key that Start reads,
	/// so it persists, then rebuilds the list so the new ordering shows at once.
	/// </summary>
	private void OnUsingCardsPriorityButton()
	{
		usingCardsPriorityButton.SetButtonState(usingCardsPriorityButton.getState() == StateButton.STATE_UP ? StateButton.STATE_DOWN : StateButton.STATE_UP);
		UserSetting.getCurUserSetting().SetInt("MainCardSelect_UsingCardsPriorityButton", usingCardsPriorityButton.getState());
		SetListItemInfo();
	}
	
	public override void Start()
	{
		base.Start();

        ComUICtrl.CreatText(gameObject, new Vector3(40, 59, -200f), "Text", edStr.Inst.GetStr("QIANG_HUA_KAZUYOUXIAN"), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Right, 100);
        usingCardsPriorityButton = ComUICtrl.CreateStateButton(gameObject, new Vector3(52, 59, -200f), "CardGroupItem/ListSelect", OnUsingCardsPriorityButton);
        // Restores the saved toggle state; the default is up, which keeps plain BiJiaoQi order.
        usingCardsPriorityButton.SetButtonState(UserSetting.getCurUserSetting().GetInt("MainCardSelect_UsingCardsPriorityButton", StateButton.STATE_UP));

		ComUICtrl.CreatText(gameObject, new Vector3(40, 67, -200f), "WuJiang", edStr.Inst.GetStr("CHOUKA_METHOD_OWNCARDNUM"), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Right, 100);
		SpriteText st = ComUICtrl.CreatText(gameObject, new Vector3(57, 67, -200f), "WuJiangNum", "", Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Right, 100);
		// Shows owned count over capacity, e.g. 12 cards with room for 50 reads "12/50"; it is set
		// only here, not on each rebuild.
		st.Text = GameDataMng.UserInfo.ownCards.Count + "/" + GameDataMng.UserInfo.MaxCardNum;
			
		ComUICtrl.CreateTexButton(gameObject, new Vector3(-43, 64, -200f), delegate {
				DoShaiXuanBtn(SetListItemInfo);
			}, edStr.Inst.GetStr("SHAI_XUAN_PAI_XU"), "CommonBtnUI/red_button", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
        
        float posCenterX = 53;	// 右边
		float posCenterY = BG_Botton_Y / UIManager.ScreenPos2LocalPos;	// 下面
        
        scrollList = CreatScrolList(posCenterX, posCenterY,
            "ScrollList", 133.33f, true, 2f);
        
        // 筛选排序
        ShaiXuanPaiXu.sGetGuiZeQuick(this,
            GetType ().Name);

		// Runs after scrollList is created and after the rule lookup, since the rebuild uses both
		// the list and the delegates.
		SetListItemInfo();
	}
		
	/// <summary>
	/// Opens the filter and sort page for this page's type name, with the list rebuild as its
	/// callback.
	/// </summary>
	private void DoShaiXuanBtn(Action callBack) {
		CreatePage<ShaiXuanPaiXu>(false).init(this,
			GetType ().Name, callBack);
	}
	
	/// <summary>
	/// Combination is refused only for cards whose Grade is 0.
	/// </summary>
	public bool CombinationEnable(int cardID)
	{
		if (GameDataMng.UserInfo.cards[cardID].Grade == 0)
			return false;
		return true;
	}

	public static bool IsLevelMax(int cardID)
	{
		int curLevel = GameDataMng.UserInfo.cards[cardID].Level;
        int levelMax = GameDataMng.UserInfo.cards[cardID].MaxLevel;
        bool isMax = curLevel >= levelMax;
        return isMax;
	}

    public static bool IsSkillLevelMax(int cardID)
    {
        int cardSkillID = GameDataMng.UserInfo.cards[cardID].Skill;
        // A skill id missing from CardSkill counts as maxed, so such a card is judged on its level
        // alone when deciding whether strengthening is offered.
        if (!GameDataMng.GameInfo.CardSkill.ContainsKey(cardSkillID))
        {
            return true;
        }
        int curSkillLevel = GameDataMng.GameInfo.CardSkill[cardSkillID].Level;
        int skillLevelMax = GameDataMng.GameInfo.CardSkillMaxLevel;
        bool isMax = curSkillLevel >= skillLevelMax;
        return isMax;
    }
	
	/// <summary>
	/// 设置显示列表。
	/// </summary>
	public void SetListItemInfo()
	{
		List<int> ownCards = new List<int>(GameDataMng.UserInfo.ownCards);
        MyDebug.Log("当前卡的数量：" + ownCards.Count);
        // Clears the old items before the tip and cards are added again, so each call rebuilds
        // from scratch.
        scrollList.ClearList(true);
        ComUICtrl.CreatListTiShiText(gameObject, edStr.Inst.GetStr("QIANG_HUA_XUAN_ZE_TIP"), scrollList, 0f);
        

		List<OneCardInfo> cardInfoList = ownCards.ConvertAll(x=>GameDataMng.UserInfo.cards[x]);
		cardInfoList.RemoveAll(x=>!ShaiXuanQi(x));
		Comparison<OneCardInfo> bjQi = BiJiaoQi;
		// With the toggle down, cards whose UseStatus is at or above zhuJiang sort first, in
		// status order, and the rest keep BiJiaoQi order. Example: x at zhuJiang and y below it
		// gives a positive compare, which is negated to negative, so x comes first.
		if (usingCardsPriorityButton.getState() != StateButton.STATE_UP) {
			bjQi = delegate (OneCardInfo x, OneCardInfo y) {
				int result;
				if (x.UseStatus < OneCardInfo.CardUseStatues.zhuJiang && y.UseStatus < OneCardInfo.CardUseStatues.zhuJiang)
					result = BiJiaoQi(x, y);
				else if (x.UseStatus >= OneCardInfo.CardUseStatues.zhuJiang && y.UseStatus >= OneCardInfo.CardUseStatues.zhuJiang)
					result = Comparer<int>.Default.Compare((int)x.UseStatus, (int)y.UseStatus);
				else
					result = -Comparer<int>.Default.Compare((int)x.UseStatus, (int)y.UseStatus);
				return result;
			};
		}
		cardInfoList.Sort(bjQi);
		// 添加卡牌
		int maxCacheCount = 6;
		MainCardListItem[] myCardItem = new MainCardListItem[maxCacheCount];
		int index = 0;
		foreach(OneCardInfo tIter in cardInfoList)
	    {
			// Copy used by the click delegates, so each delegate keeps its own card and not the
			// shared loop variable.
			OneCardInfo tIter2 = tIter;
			
		    MainCardListItemProxy newGameObj = MainCardListItemProxy.createItem(tIter, delegate
	        {
	            // Strengthen stays available while either the level or the skill level can still
	            // rise; a tip is shown only when both are maxed.
	            if (IsLevelMax(tIter2.ID) == false || IsSkillLevelMax(tIter2.ID) == false)
	            {
		            PagesRoot.CreatePageAtRoot<ViceCardSelectMeths>().init(ViceCardSelectMeths.CardChangeType.Strengthen, tIter2.ID);
	            }
	            else
	            {
		            string str = edStr.Inst.GetStr("VICECARDSELECT_MAX_LEVEL");
		            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(str, 2.5f);
	            }
	        }, delegate
	        {
		        PagesRoot.CreatePageAtRoot<ViceCardSelectMeths>().init(ViceCardSelectMeths.CardChangeType.Combination, tIter2.ID);
	        }, IsLevelMax(tIter.ID), IsSkillLevelMax(tIter.ID), ComUICtrl.CanCombination(tIter.ID), ref myCardItem[index % maxCacheCount], CombinationEnable(tIter.ID));
            
		    // 添加到缓存
	        if (index < maxCacheCount)
            {
                // Caches the first six implementations; Index is the list count before this add,
                // which is the position the item is about to take.
                myCardItem[index] = newGameObj.GetImplement() as MainCardListItem;
                myCardItem[index].Index = scrollList.Count;
            }

            if (index == 0)
            {
                // The first card gets an empty guide action.
                myCardItem[index].SetGuideAction(delegate (UIButton btn) {
                    
                });
            }

            // 添加卡牌
            scrollList.AddProxyItem(newGameObj);


	        index++;
	    }

		// 刷新缓存
		for (index = 0; index < maxCacheCount && index < cardInfoList.Count; index++)
		{
			((MainCardListItemProxy)scrollList.GetItem(index + 1)).LinktoImp();
		}
        // Scrolls back to the top. The loop just above links up to six cards to their cached
        // implementations, reading position index + 1 because the tip entry comes first.
        scrollList.ScrollListTo(0f);
	}

    public override void OnDestroy()
    {
        base.OnDestroy();
    }
}
