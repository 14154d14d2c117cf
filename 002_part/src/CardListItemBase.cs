/*
 * Builds and refreshes a list row for one card. Awake creates the label and value text pairs, the
 * MainOrVice marker and the CombinationPoint sprites once. updateCtrls then fills or blanks them
 * from cardInfo. SetCardIDInfo stores the card and redraws only once m_started is true. Update
 * runs every frame and rewrites only the skill text, taking it either from the card's OrgSkill
 * when bZhaoMuUI is set or from the user's stored copy of the card. Clicking the head opens a
 * CardInfoUI page for the card's ID.
 */
using System;
using UnityEngine;
using GameLogic;

public abstract class CardListItemBase : CardAndUserListItemBase
{
    /// <summary>
    /// The card shown. Both null and an ID equal to OneCardInfo.NoCardID count as empty, and an
    /// empty card blanks the value texts.
    /// </summary>
    public OneCardInfo cardInfo;

    /// <summary>
    /// Marker shown only when the card's ID is in MainMenuMeths.mainCards or viceCards, with a
    /// different texture for each list.
    /// </summary>
    public Goblin MainOrVice;
    public SpriteText zhenYing;
    public SpriteText life;
    public SpriteText Soul;
    public SpriteText attack;
    public SpriteText defence;
    public SpriteText skillName;

    /// <summary>
    /// Skill ID read from the user's copy of the card during Update; it only carries a value
    /// between frames.
    /// </summary>
    int skill_ID;

    /// <summary>
    /// 卡的组合点数
    /// </summary>
    public AsyncTextureSprite[] CombinationPoint = new AsyncTextureSprite[GameDataMng.GameInfo.ComNMax];

    /// <summary>
    /// When true, Update shows the card's OrgSkill name without a level and skips the user-card
    /// lookup. Awake sets it to false, so SetZhaoMuUI only holds if it is called after Awake.
    /// </summary>
    public bool bZhaoMuUI = false;
    protected override string Title
    {
        get
        {
            return IsEmptyCard ? string.Empty : cardInfo.Name;
        }
    }
    protected override string Level
    {
        // The stored level is shown plus one, so a Level of 0 displays as 1.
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
    protected bool IsEmptyCard
    {
        get
        {
            // Every property above checks this first, so a null cardInfo is never dereferenced by
            // them.
            return cardInfo == null || cardInfo.ID == OneCardInfo.NoCardID;
        }
    }
    protected override int Vip
    {
        get { return 0; }
    }
    protected override void Awake()
    {

        base.Awake();
        // Starts with the main-card texture; updateCtrls swaps the texture or hides the marker for
        // each card.
        MainOrVice = Goblin.CreateSimple(transform, new Vector3(21.53075f, -0.2307854f, TEXT_Z), "comm/ZhuJiang");

        zhenYing = ComUICtrl.CreatText(this.gameObject, new Vector3(-31.5f, 0, TEXT_Z), "ZhenYing", string.Empty,Color.white,FontSize.BIG,SpriteText.Anchor_Pos.Lower_Left);
        zhenYing.transform.localScale = scale;
		
        // Each stat is a fixed label that is created here and not stored, plus a stored, empty
        // value text placed Name_Value_Dis to its right. updateCtrls writes only the value texts.
        ComUICtrl.CreatText(this.gameObject, new Vector3(TEXT_X, TEXT_Y + Tex_Y_Dis, TEXT_Z), "HP", edStr.Inst.GetStr("SHENG_MING"),Color.white,FontSize.BIG,SpriteText.Anchor_Pos.Lower_Left).transform.localScale = scale;
        life = ComUICtrl.CreatText(this.gameObject, new Vector3(TEXT_X + Name_Value_Dis, TEXT_Y + Tex_Y_Dis, TEXT_Z), "HP", string.Empty, Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Lower_Left);
        life.transform.localScale = scale;

        ComUICtrl.CreatText(this.gameObject, new Vector3(TEXT_X + Tex_X_Dis, TEXT_Y + Tex_Y_Dis, TEXT_Z), "Soul", edStr.Inst.GetStr("WEI_WANG"),Color.white,FontSize.BIG,SpriteText.Anchor_Pos.Lower_Left).transform.localScale = scale;
        Soul = ComUICtrl.CreatText(this.gameObject, new Vector3(TEXT_X + Tex_X_Dis + Name_Value_Dis, TEXT_Y + Tex_Y_Dis, TEXT_Z), "Soul", string.Empty, Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Lower_Left);
        Soul.transform.localScale = scale;



        ComUICtrl.CreatText(this.gameObject, new Vector3(TEXT_X, TEXT_Y, TEXT_Z), "attack", edStr.Inst.GetStr("GONG_JI"), Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Lower_Left).transform.localScale = scale;
        attack = ComUICtrl.CreatText(this.gameObject, new Vector3(TEXT_X + Name_Value_Dis, TEXT_Y, TEXT_Z), "attack", string.Empty, Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Lower_Left);
        attack.transform.localScale = scale;

        ComUICtrl.CreatText(this.gameObject, new Vector3(TEXT_X + Tex_X_Dis, TEXT_Y, TEXT_Z),"defence", edStr.Inst.GetStr("FANG_YU"),Color.white,FontSize.BIG,SpriteText.Anchor_Pos.Lower_Left).transform.localScale = scale;
        defence = ComUICtrl.CreatText(this.gameObject, new Vector3(TEXT_X + Name_Value_Dis + Tex_X_Dis, TEXT_Y, TEXT_Z), "defence", string.Empty, Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Lower_Left);
        defence.transform.localScale = scale;

        // The skill row sits two Tex_Y_Dis steps up, and its value is written by Update rather
        // than updateCtrls.
        ComUICtrl.CreatText(this.gameObject, new Vector3(TEXT_X, TEXT_Y + Tex_Y_Dis * 2, TEXT_Z), "skillName", edStr.Inst.GetStr("JI_NENG"), Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Lower_Left).transform.localScale = scale;
        skillName = ComUICtrl.CreatText(this.gameObject, new Vector3(TEXT_X + Name_Value_Dis, TEXT_Y + Tex_Y_Dis * 2, TEXT_Z), "skillNameValue", string.Empty, Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Lower_Left);
        skillName.transform.localScale = scale;

        for (int i = 0; i < CombinationPoint.Length; i++)
        {
            // Points run left to right, 2.4 units apart, starting at x = -38. For example, index 3
            // sits at -38 + 7.2 = -30.8.
            Vector3 pos = new Vector3(-38 + i * 2.4F, -46, -10);
            CombinationPoint[i] = ComUICtrl.CreateAsyncTextureSprite(gameObject, pos);
        }
        bZhaoMuUI = false;
    }
    public override void updateCtrls()
    {
        base.updateCtrls();

        if (!IsEmptyCard)
        {
            // mainCards is checked first, so an ID present in both lists gets the main texture.
            if (MainMenuMeths.mainCards.Contains(cardInfo.ID))
            {
                MainOrVice.gameObject.SetActive(true);
                MainOrVice.SetCellTexture("comm/ZhuJiang");
            }
            else if (MainMenuMeths.viceCards.Contains(cardInfo.ID))
            {
                MainOrVice.gameObject.SetActive(true);
                MainOrVice.SetCellTexture("comm/FuJiang");
            }
            else
            {
                MainOrVice.gameObject.SetActive(false);
            }

            zhenYing.Text = ZhenYing.getColorName(cardInfo.ZhengYing);
            life.Text = cardInfo.HP.ToString();
            Soul.Text = edStr.Inst.GetStr("COLOR_ITEMG_TONG_SHUAI_VALUE") + cardInfo.Soul;//统率
            attack.Text = cardInfo.Attack.ToString();
            defence.Text = cardInfo.Defence.ToString();

            // With Grade above 0, every point is reset to the first texture at full scale, and
            // then the first ComN points switch to the second texture. For example, with 5 points
            // and ComN 2, the row shows two second-texture points followed by three first-texture
            // ones.
            if (cardInfo.Grade > 0)
            {
                for (int i = 0; i < CombinationPoint.Length; i++)
                {
                    CombinationPoint[i].setDynamicTexture("CardGroupItem/CombinationNSmall_1");
                    CombinationPoint[i].transform.localScale = new Vector3(1, 1, 1);
                }
                // ComN must lie between 0 and the array length, because the loop below indexes the
                // first ComN points.
                MyDebug.Assert(cardInfo.ComN >= 0 && cardInfo.ComN <= CombinationPoint.Length);
                for (int i = 0; i < cardInfo.ComN; i++)
                {
                    CombinationPoint[i].setDynamicTexture("CardGroupItem/CombinationNSmall_2");
                }
            }
            else
            {
                // With Grade 0 or below, the points are hidden by scaling them to zero rather than
                // by deactivating them.
                for (int i = 0; i < CombinationPoint.Length; i++)
                {
                    CombinationPoint[i].setDynamicTexture("CardGroupItem/CombinationNSmall_1");
                    CombinationPoint[i].transform.localScale = new Vector3(0, 0, 0);
                }
            }
        }
        else
        {
            // An empty card also blanks skillName, and Update skips empty cards, so the skill text
            // stays blank.
            MainOrVice.gameObject.SetActive(false);
            zhenYing.Text = string.Empty;
            life.Text = string.Empty;
            Soul.Text = string.Empty;
            attack.Text = string.Empty;
            defence.Text = string.Empty;
			skillName.Text = string.Empty;
        }


    }

    /// <summary>
    /// Because the skill text is rebuilt every frame, changes to the user's card data or to
    /// bZhaoMuUI appear without a call to updateCtrls.
    /// </summary>
    public void Update()
    {
        if (!IsEmptyCard)
        {
			if (bZhaoMuUI)
			{
				skillName.Text = edStr.Inst.GetStr("COLOR_ITEMG_JI_NENG_VALUE") + 
					GameDataMng.GameInfo.CardSkill[cardInfo.OrgSkill].Name;
			}
			else if (GameDataMng.UserInfo.cards.ContainsKey(cardInfo.ID))
			{
				// The skill comes from the user's stored card with the same ID, not from cardInfo.
				// If the user does not hold that ID, the text keeps its previous value.
				skill_ID = GameDataMng.UserInfo.cards[(cardInfo.ID)].Skill;
				
				// A skill ID that is absent from CardSkill shows the NOTHING string instead of a
				// name and level.
				if (GameDataMng.GameInfo.CardSkill.ContainsKey(skill_ID))
				{
					// The level suffix is a space, the skill's Level, and then the
					// SKILL_LEVEL_JI_SHU string.
					string szLevel = " " + GameDataMng.GameInfo.CardSkill[skill_ID].Level.ToString() + edStr.Inst.GetStr("SKILL_LEVEL_JI_SHU");
					skillName.Text = edStr.Inst.GetStr("COLOR_ITEMG_JI_NENG_VALUE") + GameDataMng.GameInfo.CardSkill[skill_ID].Name + szLevel;
				}
				else
				{
					skillName.Text = edStr.Inst.GetStr("COLOR_ITEMG_JI_NENG_VALUE") + edStr.Inst.GetStr("NOTHING");
				}
			}
        }
    }
    /// <summary>
    /// Before m_started is true, this only stores the card and does not redraw.
    /// </summary>
    public virtual void SetCardIDInfo(OneCardInfo cardInfo)
    {
        this.cardInfo = cardInfo;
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
        // The page receives this row's head handler as its UpdateCardInfoUI callback.
        ui.UpdateCardInfoUI = OnButtonHeadCallback;
    }
    protected override void OnButtonHeadCallback()
    {
        // With no card assigned the click does nothing, but an ID of NoCardID still opens the
        // page.
        if (cardInfo != null)
        {
            createCardInfoUI(cardInfo.ID, CardInfoType.Card);

        }

    }

    public void SetZhaoMuUI(bool bEnable)
    {
        bZhaoMuUI = bEnable;
    }

    public bool GetZhaoMuUI()
    {
        return bZhaoMuUI;
    }
}
