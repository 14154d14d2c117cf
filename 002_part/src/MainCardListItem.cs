/*
 * Builds and configures a card-list row with a train button and an awaken button, and adds a proxy
 * that lets the list reuse one row object for different cards. MainCardListItem.createItem builds
 * a fresh row. ApplyCardSetting reconfigures an existing row, and the proxy calls it from
 * OnPrepareItem with the settings it stored.
 */
using UnityEngine;

public class MainCardListItem : CardListItemBase {	
	TexButton StrengthenBtn;
	TexButton CombinationBtn;
	System.Action<UIButton> guideAction;
	
	protected override void Awake ()
	{
		base.Awake ();
		
		// Both buttons are created in Awake with no callback; their actions are attached later by
		// createItem or ApplyCardSetting.
		StrengthenBtn = CreateRightButton(edStr.Inst.GetStr("XUN_LIAN"),null);
		CombinationBtn = CreateLeftButton(edStr.Inst.GetStr("JUE_XING"), null);
		
	}
	

    public override void Start2()
    {
        base.Start2();
        
        // The guide action runs once, with the train button, and is then cleared, so later Start2
        // calls do not run it again.
        if (guideAction != null)
        {
            guideAction(StrengthenBtn.Btn);
            guideAction = null;
        }
    }


    public void SetGuideAction(System.Action<UIButton> guideAction)
    {
        this.guideAction = guideAction;
    }


    public static MainCardListItem createItem(OneCardInfo cardID, System.Action strengthenAction, System.Action combinationAction, bool isLevelMax,bool isSkillLevelMax, bool enableCombination)
    {
		
		GameObject cardListItemPrefab = new GameObject("CardItem");
        
		// AddComponent runs Awake straight away, so the buttons exist before their callbacks are
		// assigned below.
		MainCardListItem cardListItem = cardListItemPrefab.AddComponent<MainCardListItem>();

        cardListItem.SetCardIDInfo(cardID);

		cardListItem.StrengthenBtn.ButtonCallBack = strengthenAction;
        setStrengthenBtn(isLevelMax, isSkillLevelMax, cardListItem.StrengthenBtn);

		cardListItem.CombinationBtn.ButtonCallBack = combinationAction;
		cardListItem.CombinationBtn.controlIsEnabled = enableCombination;		

		return cardListItem;
	}

    /// <summary>
    /// If both level and skill level are maxed, the train button is disabled. If only the level is
    /// maxed, it becomes a skill-training button. Otherwise it stays a normal train button.
    /// </summary>
    public static void setStrengthenBtn(bool isLevelMax, bool isSkillLevelMax, TexButton btn)
    {
        if (isLevelMax && isSkillLevelMax)
        {
            btn.controlIsEnabled = false;
            btn.Text = edStr.Inst.GetStr("XUN_LIAN");
        }
        else if (isLevelMax)
        {
            btn.controlIsEnabled = true;
            btn.Text = edStr.Inst.GetStr("XUN_LIAN_JI_NENG");
        }
        else
        {
            btn.controlIsEnabled = true;
            btn.Text = edStr.Inst.GetStr("XUN_LIAN");
        }
    }

    public void ApplyCardSetting(OneCardInfo cardID, System.Action strengthenAction, System.Action combinationAction, bool isLevelMax, bool isSkillLevelMax, bool enableCombination,bool bCombinationVisible)
    {
        SetCardIDInfo(cardID);

        StrengthenBtn.ButtonCallBack = strengthenAction;
        setStrengthenBtn(isLevelMax, isSkillLevelMax, StrengthenBtn);

        // A hidden awaken button is disabled and scaled to zero rather than destroyed, so a reused
        // row can show it again by restoring scale 1.
        if (!bCombinationVisible)
        {
            CombinationBtn.controlIsEnabled = false;
            CombinationBtn.transform.localScale = new Vector3(0, 0, 0);
        }
        else
        {
            CombinationBtn.transform.localScale = new Vector3(1, 1, 1);
            CombinationBtn.ButtonCallBack = combinationAction;

            // The assignment sets the enabled state and also gives the value tested by the
            // condition.
            if (!(CombinationBtn.controlIsEnabled = enableCombination))
                if (cardID.Grade < 4)
                    CombinationBtn.Text = edStr.Inst.GetStr("JUE_XING");
                else
                    CombinationBtn.Text = edStr.Inst.GetStr("JUE_XING");
            else
            {
                CombinationBtn.Text = edStr.Inst.GetStr("JUE_XING");
            }
        }

        // Appends the max marker to the level text that SetCardIDInfo has just set.
        if (isLevelMax)
            level.Text += edStr.Inst.GetStr("DENG_JI_MAX");
    }

}

/// <summary>
/// Stores one card's row settings so that a shared MainCardListItem can be reconfigured whenever
/// the list prepares this entry.
/// </summary>
public class MainCardListItemProxy : UIListObjectProxy
{
    private OneCardInfo m_cardInfo = null;
    private System.Action m_strengthenAction = null;
    private System.Action m_combinationAction = null;
    private bool m_IsLevelMax = false;
    private bool m_IsSkillLevelMax = false;
    private bool m_enableCombination = false;
    private bool m_bCombinationVisible = false;

    //设置当前基本信息（）
    public static MainCardListItemProxy createItem(OneCardInfo cardID, System.Action strengthenAction, System.Action combinationAction, bool isLevelMax, bool isSkillLevelMax, bool enableCombination,ref MainCardListItem imp,bool bCombinationEnable)
    {
        MainCardListItemProxy ret = new MainCardListItemProxy();
        // A row is built only when the caller passes none, and the ref hands it back, so later
        // calls can share one implementation object.
        if (imp == null)
        {
            imp = MainCardListItem.createItem(cardID, strengthenAction, combinationAction, isLevelMax, isSkillLevelMax, enableCombination);
        }
        ret.m_cardInfo = cardID;
        ret.m_strengthenAction = strengthenAction;
        ret.m_combinationAction = combinationAction;
        ret.m_IsLevelMax = isLevelMax;
        ret.m_IsSkillLevelMax = isSkillLevelMax;
        ret.m_enableCombination = enableCombination;
        ret.m_bCombinationVisible = bCombinationEnable;
        ret.SetImplement(imp);

        return ret;
    }

    /// <summary>
    /// Reapplies every stored setting, including visibility, so whatever the shared row showed
    /// before is fully overwritten.
    /// </summary>
    protected override void OnPrepareItem()
    {
        ((MainCardListItem)m_UIListObjImp).ApplyCardSetting(m_cardInfo,m_strengthenAction,m_combinationAction,m_IsLevelMax,m_IsSkillLevelMax,m_enableCombination,m_bCombinationVisible);
    }
}
