/*
 * Builds the list rows for card pages. In Awake, CardAndUserListItemBase lays out a title bar,
 * rank and level texts, a card portrait goblin, a hidden icon and seven star slots. On Start2,
 * updateCtrls fills these from abstract properties that each subclass supplies.
 * CardBaoEntenPageItem and CardBaoItem add a price line on top of their base class, and
 * CardBaoItem adds a selection toggle. CardBaoItemProxy holds a card and its selected flag apart
 * from any row, so a CardBaoItem can be rebound to different proxies. While linked, the proxy
 * pushes selection changes back to its row.
 */
using UnityEngine;
using System;

public abstract class CardAndUserListItemBase : UIListItemContainer
{
    /// <summary>
    /// Shared layout offsets in local units that subclasses combine; for example, the price value
    /// sits at TEXT_X + Name_Value_Dis = -7.
    /// </summary>
    protected static float TEXT_X = -22.0f;
    protected static float TEXT_Y = -11.0f;
    protected static float TEXT_Z = -4.0f;
    protected static float Tex_Y_Dis = -8.0f;
    protected static float Name_Value_Dis = 15.0f;
    private static float HEAD_X = -210;
    /// <summary>
    /// Never assigned here, so it stays 0 and zhenYingLevel is placed at y = -88.
    /// </summary>
    private static float HEAD_Y;

    protected Goblin m_MainGB;
    protected Goblin title;
    protected GameObject goVipMarker;
    protected SpriteText titleName;
    protected SpriteText rank;
    public SpriteText level;
    public AsyncTextureSprite[] stars = new AsyncTextureSprite[7];
    public AsyncTextureSprite PingZhiKuang;
    public AsyncTextureSprite zhenYingLevel;
    protected Goblin[] markerJueXing = new Goblin[4];

    public GoblinButton cardButton;
    protected float VIP_X = -40.52989f;
    protected Vector3 VIP_Pos = new Vector3(-51.87444f, -0.2987785f, -10f);
    protected float Tex_X_Dis = 48.0f + 5.25f;
    protected Vector3 scale = new Vector3(1.2f, 1.2f, 1);

    protected abstract string Title { get; }
    protected virtual string Rank { get { return string.Empty; } }
    protected abstract string Level { get; }
    protected virtual int StarNum { get { return 0; } }
    /// <summary>
    /// Read by updateCtrls on every refresh. Returning OneCardInfo.NoCardID draws an empty frame
    /// instead of a card.
    /// </summary>
    protected abstract int DrawCardOrgId { get; }
    protected abstract int Vip { get; }

    protected override void Awake()
    {

        title = Goblin.CreateSimple(transform, new Vector3(0.0f, -23.31009f, 0), "TiaoZhan/card_bg_1");

        titleName = ComUICtrl.CreatText(title.gameObject, new Vector3(-58, 23.31026f, -1), "Name",
            string.Empty, Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);
        titleName.transform.localScale = scale;

        rank = ComUICtrl.CreatText(title.gameObject, new Vector3(TEXT_X + Tex_X_Dis, 22.97314f, -1), "Rank",
            string.Empty, Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);
        rank.transform.localScale = new Vector3(1.35f, 1.35f, 1.0f);

        level = ComUICtrl.CreatText(gameObject, new Vector3(TEXT_X + Tex_X_Dis, 0, -5), "level",
            string.Empty, Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);
        level.transform.localScale = scale;

        GB_Goblin_Info info = gbd_comm.lv_kuang_0;        
        m_MainGB = Goblin.Create(transform, "comm.CardBase", new Vector3(-42, -28.28299f, 0), info);

        zhenYingLevel = ComUICtrl.CreateAsyncTextureSprite_ScreenPos(gameObject,
            new Vector3(HEAD_X, HEAD_Y - (88), -3), null);
        // Scaled to zero, so this sprite stays invisible unless something rescales it.
        zhenYingLevel.transform.localScale = Vector3.zero;

        // Clicking the portrait routes to OnButtonHeadCallback, which does nothing unless a
        // subclass overrides it.
        cardButton = GoblinButton.Create(m_MainGB, OnButtonHeadCallback);

        for (int i = 0; i < stars.Length; ++i)
        {
            // Stars step 3 units apart starting at x = -60 and are shrunk to 0.75. Whether each
            // one shows is decided later in updateCtrls.
            stars[i] = ComUICtrl.CreateAsyncTextureSprite(gameObject, new Vector3(-45f - 15 + 3 * i, -47.36521f, -4));
            stars[i].transform.localScale = new Vector3(0.75f, 0.75f, 1);


        }


    }

    public override void Start2()
    {
        base.Start2();

        // Texts and textures are first filled here, after Awake has created every control they
        // write to.
        updateCtrls();
    }



    /// <summary>
    /// The left and right buttons share a row at y ≈ -42.45: the left one is centred at x = 0 and
    /// the right one at x = 45.
    /// </summary>
    protected TexButton CreateLeftButton(string btnText, Action callBack)
    {
        TexButton btn = ComUICtrl.CreateTexButton(gameObject,
              new Vector3(-40.0f + 40.0f, -42.45125f, TEXT_Z),
              callBack,
              btnText, "CommonBtnUI/tex_button",
              SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);

        return btn;
    }

    protected TexButton CreateRightButton(string btnText, Action callBack)
    {
        TexButton btn = ComUICtrl.CreateTexButton(gameObject,
                      new Vector3(5.0f + 40.0f, -42.45125f, TEXT_Z),
                      callBack,
                      btnText, "CommonBtnUI/tex_button",
                      SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);

        return btn;
    }

    protected StateButton CreateSelectButton(Action callBack)
    {
        StateButton btn = ComUICtrl.CreateStateButton(gameObject, new Vector3(40.0f - 0.4f + 5.453092f, -44.02335f, TEXT_Z),
                            "CardGroupItem/ListSelect", callBack, string.Empty);
        return btn;
    }

    protected void createVipMarker()
    {
        // Any earlier marker is destroyed first, so calling this again after Vip changes leaves at
        // most one marker.
        if (goVipMarker != null)
        {
            UnityEngine.Object.DestroyImmediate(goVipMarker);
            goVipMarker = null;
        }

        int vip = Vip;
        Vector3 localPosition = VIP_Pos;
        Transform parent = transform;
        Vector3 pos = titleName.transform.localPosition;
        // When vip is above 0, the marker goes at VIP_Pos and the name moves to VIP_X. When vip is
        // 0, no marker is made and the name keeps its current x.
        if (vip > 0)
        {
            goVipMarker = ComUICtrl.createVipMarker(vip, localPosition, parent);
            pos.x = VIP_X;
        }
        titleName.transform.localPosition = pos;

    }

    protected virtual void OnButtonHeadCallback()
    {

    }

    public virtual void updateCtrls()
    {
        titleName.Text = Title;
        rank.Text = Rank;
        // A null Level blanks the line. Otherwise two localized strings prefix the value, with two
        // spaces before it.
        level.Text = (Level == null) ? string.Empty : (edStr.Inst.GetStr("DENG_JI") + edStr.Inst.GetStr("COLOR_ITEMG_DENG_JI_VALUE") + "  " + Level);

        // Empty slot: every frame cell gets comm/kuang_0, cells 0 and 6 lose their textures, and
        // cells 0, 6 and 7 are made transparent.
        if (DrawCardOrgId == OneCardInfo.NoCardID)
        {
            string res = "comm/kuang_0";

            m_MainGB.SetCellTexture(res, 1, 0);
            m_MainGB.SetCellTexture(res, 2, 0);
            m_MainGB.SetCellTexture(res, 3, 0);
            m_MainGB.SetCellTexture(res, 4, 0);
            m_MainGB.SetCellTexture(res, 5, 0);

            m_MainGB.SetCellTexture(null, 0, 0);
            m_MainGB.SetCellTexture(null, 6, 0);
            m_MainGB.SetCellColor(Color.clear, 0, 0);
            m_MainGB.SetCellColor(Color.clear, 6, 0);
            m_MainGB.SetCellColor(Color.clear, 7, 0);
        }
        else
        {
            // Cells 0 and 6 are set back to white because an earlier empty-slot pass may have
            // cleared them. Frame art is clamped to grade 5, as in Card.
            m_MainGB.SetCellColor(Color.white, 0, 0);
            m_MainGB.SetCellColor(Color.white, 6, 0);

            CardOrgAttr attr = GameDataMng.GameInfo.CardAllInfo[DrawCardOrgId];
            string res = "comm/kuang_";
            if (attr.Grade <= 5)
            {
                res += attr.Grade;
            }
            else
            {
                res += 5;
            }
            m_MainGB.SetCellTexture(res, 1, 0);
            m_MainGB.SetCellTexture(res, 2, 0);
            m_MainGB.SetCellTexture(res, 3, 0);
            m_MainGB.SetCellTexture(res, 4, 0);
            m_MainGB.SetCellTexture(res, 5, 0);
            m_MainGB.SetCellColor(Color.clear, 7, 0);
            m_MainGB.SetCellTexture("CardHead/" + attr.Image, 0, 0);
            m_MainGB.SetCellTexture("comm/ico_" + GameDataMng.GameInfo.CardArm[attr.ArmsID].Image, 6, 0);

        }

        for (int i = 0; i < stars.Length; ++i)
        {
            // The first StarNum slots get the star texture and the rest get none; a StarNum above
            // 7 simply fills all seven.
            if (i < StarNum)
            {
                stars[i].setDynamicTexture("CardGroupItem/Star");
            }
            else
            {
                stars[i].setDynamicTexture(null);
            }
        }

    }

    	
}

public class CardBaoEntenPageItem : CardListItemBase
{
    SpriteText priceText;

    protected override void Awake()
    {
        base.Awake();

        priceText = ComUICtrl.CreatText(gameObject,
                      new Vector3(TEXT_X + Name_Value_Dis, -46.0f, TEXT_Z),
                      "PriceV", string.Empty,
                      Color.white, FontSize.MID,
                      SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);
    }

    public override void Start2()
    {
        base.Start2();

        ComUICtrl.CreatText(gameObject,
              new Vector3(TEXT_X, -46.0f, TEXT_Z),
              "PriceT", edStr.Inst.GetStr("JIA_GE"),
              Color.white, FontSize.MID,
              SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);
    }

    public override void updateCtrls()
    {
        base.updateCtrls();
        // cardInfo is set by the base class through SetCardIDInfo. The price is its number
        // followed by a localized suffix.
        priceText.Text = cardInfo.Price.ToString() + edStr.Inst.GetStr("PHOTO_CONDITION_REWARD_GOLD");
    }

    public static void CreateItemFromUserCard(int cardID)
    {
        // Looks the card up in UserInfo.cards by cardID and builds a row for it, returning no
        // reference to the new object.
        GameObject GB = new GameObject("CardItem");

        CardBaoEntenPageItem itemScript = GB.AddComponent<CardBaoEntenPageItem>();
        itemScript.SetCardIDInfo(GameDataMng.UserInfo.cards[cardID]);
    }

    public static CardBaoEntenPageItem createItem(OneCardInfo cardID)
    {
        GameObject GB = new GameObject("CardItem");

        CardBaoEntenPageItem itemScript = GB.AddComponent<CardBaoEntenPageItem>();
        itemScript.SetCardIDInfo(cardID);

        return itemScript;
    }
}

public class CardBaoItem:CardListItemBase
{
    public  StateButton SelectBtn;
    CardBaoItemProxy m_proxy;
	protected override void Awake () 
    {
        base.Awake();
        // Created with no callback; createItem attaches the click handler once the component
        // exists.
        SelectBtn = CreateSelectButton(null);

        priceText = ComUICtrl.CreatText(gameObject,
                      new Vector3(TEXT_X + Name_Value_Dis, -46.0f, TEXT_Z),
                      "PriceV",string.Empty,
                      Color.white, FontSize.MID,
                      SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);               
	}


    public override void Start2()
    {
        base.Start2();

        ComUICtrl.CreatText(gameObject,
              new Vector3(TEXT_X, -46.0f, TEXT_Z),
              "PriceT", edStr.Inst.GetStr("JIA_GE"),
              Color.white, FontSize.MID,
              SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);       
 
      }

    public void SetBaoSelected(bool b)
    {
        // Button state 2 marks the row as selected and state 1 as unselected.
        SelectBtn.SetButtonState(b ? 2:1,0);
    }

    SpriteText priceText;

    public override void updateCtrls()
    {
        base.updateCtrls();
        priceText.Text = cardInfo.Price.ToString() + edStr.Inst.GetStr("TONG_QIAN");
    }

    public static CardBaoItem createItem(OneCardInfo cardID, CardBaoItemProxy cip)
    {
        GameObject GB = new GameObject("CardItem");

        // AddComponent on a new, active GameObject runs Awake immediately, so SelectBtn already
        // exists when the callback is attached below.
        CardBaoItem itemScript = GB.AddComponent<CardBaoItem>();
        itemScript.SetCardIDInfo(cardID);
        itemScript.m_proxy = cip;

        itemScript.SelectBtn.ButtonCallBack = delegate
        {
            // The handler reads m_proxy when clicked, not when built, so a proxy bound later
            // through ApplyCardSetting is used. Only cards whose UseStatus ranks below zhuJiang
            // can be toggled. A row with no proxy, or a card at or above that status, shows a 2.5
            // s tip instead.
            if (itemScript.m_proxy != null && (int)itemScript.m_proxy.cardInfo.UseStatus < (int)OneCardInfo.CardUseStatues.zhuJiang)
            {
                itemScript.m_proxy.BaoSelected = !itemScript.m_proxy.BaoSelected;
            }
            else
            {
                MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(edStr.Inst.GetStr("POPTIP_WU_JIANG_ZAI_KA_ZU_ZHONG"), 2.5f);
            }

        };

        return itemScript;
    }

    /// <summary>
    /// Binds a proxy to this row: it redraws the card, mirrors the proxy's selection onto the
    /// button, then keeps the proxy for later clicks.
    /// </summary>
    public void ApplyCardSetting(CardBaoItemProxy cip)
    {
        SetCardIDInfo(cip.cardInfo);
        SetBaoSelected(cip.BaoSelected);
        m_proxy = cip;
    }
}

/// <summary>
/// Keeps one card's data and selection flag in the list model, independent of which row, if any, is
/// displaying it.
/// </summary>
public class CardBaoItemProxy : UIListObjectProxy
{
    OneCardInfo m_cardInfo;
    public OneCardInfo cardInfo
    {
        get { return m_cardInfo; }
    }
    public bool BaoSelected
    {
        get
        {
            return m_baoSelected;
        }
        set
        {
            m_baoSelected = value;
            // The flag is pushed to the row only while linked. An unlinked proxy just stores it,
            // and OnPrepareItem reapplies it when a row is bound.
            if (CurrentLinked)
            {
                ((CardBaoItem)m_UIListObjImp).SetBaoSelected(m_baoSelected);
            }
        }
    }
    bool m_baoSelected = false;
    public static CardBaoItemProxy createItem(OneCardInfo cardID, ref IUIListObject imp)
    {
        CardBaoItemProxy cip = new CardBaoItemProxy();
        cip.m_cardInfo = cardID;
        cip.m_baoSelected = false;
        // When no row is passed in, a fresh CardBaoItem is built with no proxy and Index -1, and
        // it is returned to the caller through imp.
        if (imp == null)
        {
            imp = CardBaoItem.createItem(cardID,null);
            imp.Index = -1;
        }
        cip.SetImplement(imp);

        return cip;
    }
    /// <summary>
    /// Casts the linked row to CardBaoItem, so this proxy works only with rows of that type.
    /// </summary>
    protected override void OnPrepareItem()
    {
        ((CardBaoItem)m_UIListObjImp).ApplyCardSetting(this);
    }
}
    
