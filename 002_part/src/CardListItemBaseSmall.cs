/*
 * A compact card row that shows a card's stats either as bonus values computed from cardInfo or as
 * text written by a caller's callback. Awake builds the label and value texts under m_MainGB plus
 * the CombinationPoint sprites. SetCardIDInfo stores the card, the bIsAdd mode, the callback and
 * iComNum, and redraws only once m_started is true. updateCtrls first blanks the value texts and
 * resets the points, then fills them for the chosen mode, so values from a previous card are
 * cleared before each fill.
 */
using System;
using UnityEngine;
using GameLogic;

public abstract class CardListItemBaseSmall : CardAndUserListItemBase
{

    public OneCardInfo cardInfo;

    public SpriteText zhenYing;
    public SpriteText life;
    public SpriteText attack;
    public SpriteText defence;

    public SpriteText stLife;
    public SpriteText stAttack;
    public SpriteText stDefence;

    /// <summary>
    /// False computes the values from cardInfo and lights points from its ComN. True hands the
    /// texts to acUpdateText and lights points from iComNum.
    /// </summary>
    bool bIsAdd;
	/// <summary>
	/// The caller's writer for the value texts in bIsAdd mode. If it is null, the texts stay blank.
	/// </summary>
	System.Action acUpdateText;
	int iComNum;
    /// <summary>
    /// 卡的组合点数
    /// </summary>
    public AsyncTextureSprite[] CombinationPoint = new AsyncTextureSprite[GameDataMng.GameInfo.ComNMax];
	protected override string Title
    {
        get
        {
            return IsEmptyCard ? string.Empty : cardInfo.Name;
        }
    }
    protected override string Level
    {
        get { return IsEmptyCard ? string.Empty : (cardInfo.Level + 1).ToString(); }
    }
    protected override int DrawCardOrgId
    {
        get
        {
            return IsEmptyCard ? OneCardInfo.NoCardID : cardInfo.OrgCardID;
        }
    }
    protected override int StarNum
    {
        get { return IsEmptyCard ? 0 : cardInfo.Grade; }
    }
    protected override int Vip
    {
        get { return 0; }
    }
    protected bool IsEmptyCard
    {
        get
        {
            return cardInfo == null || cardInfo.ID == OneCardInfo.NoCardID;
        }
    }
    protected override void Awake()
    {
        base.Awake();

        // The texts are children of m_MainGB, while CombinationPoint hangs on this object
        // directly.
        zhenYing = ComUICtrl.CreatText(m_MainGB.gameObject, new Vector3(-28f, 12, TEXT_Z), "ZhenYing", string.Empty, Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Lower_Left, SpriteText.Alignment_Type.Left);


        // Here the labels are kept in the st-prefixed fields, while the unprefixed fields hold the
        // values.
        stAttack = ComUICtrl.CreatText(m_MainGB.gameObject, new Vector3(5, -2, TEXT_Z), "attack", edStr.Inst.GetStr("GONG_JI"), Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Lower_Left);
        attack = ComUICtrl.CreatText(m_MainGB.gameObject, new Vector3(15, -2, TEXT_Z), "attack", string.Empty, Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Lower_Left);

        stDefence = ComUICtrl.CreatText(m_MainGB.gameObject, new Vector3(5, -10, TEXT_Z), "defence", edStr.Inst.GetStr("FANG_YU"), Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Lower_Left);
        defence = ComUICtrl.CreatText(m_MainGB.gameObject, new Vector3(15, -10, TEXT_Z), "defence", string.Empty, Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Lower_Left);

        stLife = ComUICtrl.CreatText(m_MainGB.gameObject, new Vector3(5, -18, TEXT_Z), "HP", edStr.Inst.GetStr("SHENG_MING"), Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Lower_Left);
        life = ComUICtrl.CreatText(m_MainGB.gameObject, new Vector3(15, -18, TEXT_Z), "HP", string.Empty, Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Lower_Left);

        for (int i = 0; i < CombinationPoint.Length; i++)
        {
            // Points start at x = -40 and step by 2.4, so index 2 sits at -35.2.
            Vector3 pos = new Vector3(-40 + i * 2.4F, -46.179049f, -10);
            CombinationPoint[i] = ComUICtrl.CreateAsyncTextureSprite(gameObject, pos);
        }
    }
    public override void updateCtrls()
    {
        base.updateCtrls();

        // Everything is reset before the empty check, so an empty card leaves blank texts and all
        // points on the first texture.
        zhenYing.Text = string.Empty;
        life.Text = string.Empty;
        attack.Text = string.Empty;
        defence.Text = string.Empty;
        for (int i = 0; i < CombinationPoint.Length; i++)
        {
            CombinationPoint[i].setDynamicTexture("CardGroupItem/CombinationNSmall_1");
        }
        if (!IsEmptyCard)
        {
            zhenYing.Text = ZhenYing.getColorName(cardInfo.ZhengYing);
            if (!bIsAdd)
            {
                // Each value is the FU_HAO_4 string followed by ComposeAttrAdd percent of the
                // stat, truncated to an int. For example, HP 1255 with ComposeAttrAdd 10 gives
                // 1255 * 10 * 0.01 = 125.5, shown as 125.
                life.Text = edStr.Inst.GetStr("FU_HAO_4") + ((int)(cardInfo.HP * GameDataMng.GameInfo.ComposeAttrAdd*0.01f)).ToString();
                attack.Text = edStr.Inst.GetStr("FU_HAO_4") + ((int)(cardInfo.Attack * GameDataMng.GameInfo.ComposeAttrAdd * 0.01f)).ToString();
                defence.Text = edStr.Inst.GetStr("FU_HAO_4") + ((int)(cardInfo.Defence * GameDataMng.GameInfo.ComposeAttrAdd * 0.01f)).ToString();

                MyDebug.Assert(cardInfo.ComN >= 0 && cardInfo.ComN <= CombinationPoint.Length);
                for (int i = 0; i < cardInfo.ComN; i++)
                {
                    CombinationPoint[i].setDynamicTexture("CardGroupItem/CombinationNSmall_2");
                }
            }
            else
            {
				// With no callback, the texts keep the blanks set above.
				if(acUpdateText!=null)
				{
					acUpdateText();
				}
				
                // iComNum replaces the card's ComN in this mode and must fall within the array
                // length.
                MyDebug.Assert(iComNum >= 0 && iComNum <= CombinationPoint.Length);
                for (int i = 0; i < iComNum; i++)
                {
                    CombinationPoint[i].setDynamicTexture("CardGroupItem/CombinationNSmall_2");
                }
            }

        }

    }

    /// <summary>
    /// All fields are stored before the redraw because updateCtrls reads them.
    /// </summary>
    public virtual void SetCardIDInfo(OneCardInfo cardInfo, Action acUpdateText, bool bIsAdd = false, int iLevel = 0, int iComNum = 0)
    {
        this.cardInfo = cardInfo;
        this.bIsAdd = bIsAdd;
		this.acUpdateText = acUpdateText;
        this.iComNum = iComNum;
        if(m_started)
        {
            updateCtrls();
        }
    }

    protected void createCardInfoUI(int cardID, CardInfoType idType)
    {
        CardInfoUI ui = PagesRoot.CreatePage<CardInfoUI>();
        ui.cardInfoType = idType;
        ui.CardInfo_ID = cardID;
        ui.UpdateCardInfoUI = OnButtonHeadCallback;
    }
    protected override void OnButtonHeadCallback()
    {
        // Expects a card to be assigned before the head is clicked.
        MyDebug.Assert(cardInfo!=null);
        
        createCardInfoUI(cardInfo.ID, CardInfoType.Card);
    }
}
