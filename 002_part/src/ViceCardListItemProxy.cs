/*
 * Stores the data for one material card row and works out its display texts once, at creation. For
 * strengthen (iChangeType 1) it shows the experience the main card would gain and, when
 * isHaveSameCard is true, the skill level-up chance. Any other type shows the combine stat
 * bonuses. createItem binds the proxy to a given implementation or builds a new one. OnPrepareItem
 * pushes the stored data into whichever implementation is linked.
 */
using UnityEngine;
using System;

/// <summary>
/// 副卡使用的 
/// </summary>
public class ViceCardListItemProxy : UIListObjectProxy
{
	private OneCardInfo m_cardInfo;
	
	private bool m_viceSelected;
	
	private Action<ViceCardListItemProxy> m_SelectAction;

    private string QianghuaJingYan;
	
	private string GaiLvTiSheng;
	
	/// <summary>
	/// Returns a factor chosen by the main card's Level + 1: 1, then about 0.8, 0.6, 0.5 and 0.4
	/// for values 2 to 5, and about 0.3 for anything else.
	/// </summary>
	public static double MainCardConstant(int iMainCardId)
	{
		switch(GameDataMng.UserInfo.cards[iMainCardId].Level + 1)
		{
		case 1:
			return 1;
		case 2:
			return 0.8000000119209290;
		case 3:
			return 0.6000000238418579;
		case 4:
			return 0.5;
		case 5:
			return 0.4000000059604645;
		default:
			return 0.3000000119209290;
		}
	}
	
	public static ViceCardListItemProxy createItem(OneCardInfo cardID, Action<ViceCardListItemProxy> selectAction, int iChangeType, int iMainCardId, bool isHaveSameCard, ref IUIListObject imp)
	{
		ViceCardListItemProxy proxy = new ViceCardListItemProxy();
		
		proxy.m_cardInfo = cardID;
		proxy.m_viceSelected = false;
		proxy.m_SelectAction = selectAction;
		
		if(iChangeType == 1)
		{
			if (GameDataMng.UserInfo.cards[iMainCardId].Level != GameDataMng.UserInfo.cards[iMainCardId].MaxLevel)
			{
				// Example: main Level 15 gives a fourth root of 16, which is 2. Vice Level 2, Soul
				// 30 and Grade 1 give 20 + 30 + 60/2 = 80 (integer division). So the result is 40.
				// It is skipped at MaxLevel, which leaves the text null.
				double fGet = (1/Math.Sqrt(Math.Sqrt(GameDataMng.UserInfo.cards[iMainCardId].Level + 1)) * (20 + (cardID.Level + 1) * 10 + cardID.Soul * 2 / (cardID.Grade + 1) * 1));
				
				proxy.QianghuaJingYan = string.Format(edStr.Inst.GetStr("QIANG_HUA_UP_JING_YAN"), (int)Math.Round(fGet));
			}
			
			if(isHaveSameCard)
			{
				int iMainCardSkillId = GameDataMng.UserInfo.cards[iMainCardId].Skill;
				int iMainSkillLevel = 0;
				int iAddRatio = 0;
                if (GameDataMng.GameInfo.CardSkill.ContainsKey(iMainCardSkillId))
                {
                    iMainSkillLevel = GameDataMng.GameInfo.CardSkill[iMainCardSkillId].Level;
                }
					
				// No chance text when the skill id is 0, the skill is at max level, the level has
				// no JinengShengjiGailv entry, or that entry is 0; a skill missing from CardSkill
				// counts as level 0.
				if(iMainCardSkillId != 0 && iMainSkillLevel != GameDataMng.GameInfo.CardSkillMaxLevel && GameDataMng.GameInfo.JinengShengjiGailv.ContainsKey(iMainSkillLevel))
				{
					iAddRatio = GameDataMng.GameInfo.JinengShengjiGailv[iMainSkillLevel];
				}
				
				if(iAddRatio != 0)
				{
					proxy.GaiLvTiSheng = string.Format(edStr.Inst.GetStr("JI_NENG_SHENG_JI_GAI_LV"), iAddRatio);
				}
			}
		}
		else // 必须是合成
		{
			// Each bonus is a tenth of the combined stat, truncated, e.g. AttackAndAdd 455 shows
			// +45.
			proxy.QianghuaJingYan = edStr.Inst.GetStr("COMMON_TIP_COLOR") + edStr.Inst.GetStr("FU_JIA_SHU_XING")
				+ "\n" + edStr.Inst.GetStr("COMMON_WHITE") + edStr.Inst.GetStr("GONG_JI") 
											+ edStr.Inst.GetStr("COMMON_GREEN") + "+" + (int)(cardID.AttackAndAdd *0.1f)
				+ edStr.Inst.GetStr("COMMON_WHITE") + edStr.Inst.GetStr("FANG_YU") 
						+ edStr.Inst.GetStr("COMMON_GREEN") + "+" + (int)(cardID.DefenceAndAdd *0.1f)
				+ edStr.Inst.GetStr("COMMON_WHITE") + edStr.Inst.GetStr("SHENG_MING") 
							+ edStr.Inst.GetStr("COMMON_GREEN") + "+" + (int)(cardID.HPAndAdd *0.1f);
		}

        // A null imp gets a new row, written back through ref so the caller can share it; its
        // Index starts at -1.
        if (imp == null)
        {
            imp = ViceCardListItem.createItem(cardID, selectAction, proxy);
            imp.Index = -1;
        }
        proxy.SetImplement(imp);

        return proxy;
	}

    public OneCardInfo cardInfo
    {
        get { return m_cardInfo; }
    }
	
	public bool ViceSelected
	{
		get { return m_viceSelected; }
		set
		{
			m_viceSelected = value;
			// The state goes to the row only while linked; otherwise OnPrepareItem applies it when
			// the row is bound.
			if(base.CurrentLinked)
				(m_UIListObjImp as ViceCardListItem).SetViceSelected(m_viceSelected);
		}
	}
	
	/// <summary>
	/// Refills the linked row from this proxy, so a shared row shows this card and its selection.
	/// </summary>
	protected override void OnPrepareItem()
	{
		(m_UIListObjImp as ViceCardListItem).ApplyCardSetting(m_cardInfo, m_SelectAction, m_viceSelected, QianghuaJingYan, GaiLvTiSheng, this);
	}
}
