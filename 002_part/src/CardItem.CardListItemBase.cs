/// <summary>
/// Shows one card as a list row: SetCardIDInfo stores the card and looks up its base attributes,
/// and the overridden properties hand title, level, stars, picture id and VIP level from them to
/// the base row. Awake builds the arm text and the quality frame, and Start2 adds the level label.
/// updateCtrls then refreshes the arm text and calls ApplySettings, which picks the frame texture
/// and the single awakening marker to show. SetCardIDInfo must run before updateCtrls or the Title
/// and Vip properties, since those read attr without a null check.
/// </summary>
public class CardListItemBase : CardAndUserListItemBase
{
    protected SpriteText thisLevel;
    protected CardOrgAttr attr;
    protected OneCardInfo cardInfo;
    protected SpriteText tvArm;
    protected float[] Tex_Y = { TEXT_Y + Tex_Y_Dis+8, TEXT_Y + Tex_Y_Dis * 4 + 8+0.333333f, TEXT_Y + Tex_Y_Dis * 3 + 8+0.333333f, TEXT_Y + Tex_Y_Dis * 2 + 8+0.333333f };

    protected override string Title { get { return attr.Name; } }
    protected override string Level { get { return cardInfo == null ? null : cardInfo.Level.ToString(); } }
    protected override int StarNum { get { return cardInfo == null ? 0 : cardInfo.Grade; } }
    protected override int DrawCardOrgId { get { return cardInfo == null ? OneCardInfo.NoCardID : cardInfo.OrgCardID; } }
    protected override int Vip { get { return attr.vipLvl; } }

    /// <summary>
    /// Unity runs Awake inside AddComponent, so in createItem this runs before SetCardIDInfo; it
    /// only builds controls and must not read attr or cardInfo.
    /// </summary>
    protected override void Awake()
    {
        base.Awake();

        tvArm = ComUICtrl.CreatText(gameObject, new Vector3(21, -5, TEXT_Z), "Arm", string.Empty, Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);
        tvArm.transform.localScale = scale;
        ComUICtrl.CreatText(gameObject, new Vector3(TEXT_X, -5, TEXT_Z), "Child", edStr.Inst.GetStr("SHU_XING"), Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left).transform.localScale = scale;        

        // This first frame region is replaced by the 55.6 × 51 region once ApplySettings sets a
        // texture for the card's mark.
        Rect drawRegion = new Rect(0, 0, 60, 50 );

        PingZhiKuang = ComUICtrl.CreateAsyncTextureSprite(gameObject, new Vector3(32, -8.5f, 0),
            "CardGroupItem/Rank", drawRegion);
        PingZhiKuang.transform.localScale = new Vector3(1.0f, 1f, 1);

    }

    public override void Start2()
    {
        base.Start2();
        ComUICtrl.CreatText(gameObject, new Vector3(TEXT_X, -46.0f, TEXT_Z), "levelT", edStr.Inst.GetStr("DENG_JI"), Color.white, FontSize.MID);

    }

    public void SetCardIDInfo(OneCardInfo cardInfo)
    {
        this.cardInfo = cardInfo;
        // attr comes from the game-wide table keyed by the original card id, so upgraded copies of
        // one card share the same attributes; cardInfo must not be null here.
        attr = GameDataMng.GameInfo.CardAllInfo[cardInfo.OrgCardID];
    }

    public static CardListItemBase createItem(OneCardInfo cardID, CardType cardType = CardType.normal)
    {

        GameObject GB = new GameObject("CardItem");

        CardListItemBase itemScript = GB.AddComponent<CardListItemBase>();

        itemScript.SetCardIDInfo(cardID);

        return itemScript;
    }

    protected override void OnButtonHeadCallback()
    {
        MyPanelBase.CreatePopTip<CardInfoForCompose>(new Vector3(0, 50, 0)).setInfo(attr, edStr.Inst.GetStr("ZI_ZHI"));
    }

    public override void updateCtrls()
    {
        base.updateCtrls();
        // The arm name is looked up by key, e.g. ArmsID 3 reads "LEVEL_ARM_T3".
        tvArm.Text = edStr.Inst.GetStr("LEVEL_ARM_T" + attr.ArmsID);
        ApplySettings();
    }

    void ApplySettings()
    {
        if (attr == null) return;
        // Marks 0 to 4 select the Normal, Excellent, rare, epic and Lengend frames; any other mark
        // clears the frame with a null texture.
        if (attr.miMark >= 0 && attr.miMark <= 4)
        {

            Rect drawRegion = new Rect(0, 0, 55+0.6f, 50 + 1);

            switch (attr.miMark)
            {
                case 0:
                    PingZhiKuang.setDynamicTexture("CardGroupItem/Normal", drawRegion);
                    break;
                case 1:
                    PingZhiKuang.setDynamicTexture("CardGroupItem/Excellent", drawRegion);
                    break;
                case 2:
                    PingZhiKuang.setDynamicTexture("CardGroupItem/rare", drawRegion);
                    break;
                case 3:
                    PingZhiKuang.setDynamicTexture("CardGroupItem/epic", drawRegion);
                    break;
                case 4:
                    PingZhiKuang.setDynamicTexture("CardGroupItem/Lengend", drawRegion);
                    break;
            }

        }
        else
        {
            PingZhiKuang.setDynamicTexture(null);
        }
        // All markers are hidden first so that after a change of card only the one for the current
        // level stays visible.
        foreach (Goblin G in markerJueXing)
        {
            if (G != null)
                G.Visible = false;
        }
            // Level n uses slot n-1 and is created once, then reused on later updates; the slots
            // step about 5.5 units left per level, e.g. level 1 sits at x ≈ -16.5 and level 4 at x
            // ≈ -32.9. Level 0 or any other value shows no marker.
            switch (attr.miJueXing)
            {
                case 4:
                if(markerJueXing[3]==null)
                    markerJueXing[3] = Goblin.CreateSimple(transform, new Vector3(-36.9294f+4f, -34.90731f - 8.3f, -5),
                                 GoblinManager.inst.m_CardAppearManager.getMarkerForJueXing(4));

                markerJueXing[3].Visible = true;
                break;
                case 3:
                if (markerJueXing[2] == null)
                    markerJueXing[2] = Goblin.CreateSimple(transform, new Vector3(-31.34161f + 4f, -34.90731f - 8.3f, -5),
                                 GoblinManager.inst.m_CardAppearManager.getMarkerForJueXing(3));

                markerJueXing[2].Visible = true;


                break;
                 
                case 2:
                if (markerJueXing[1] == null)
                    markerJueXing[1] = Goblin.CreateSimple(transform, new Vector3(-25.75383f + 4f, -34.90731f - 8.3f, -5),
                                 GoblinManager.inst.m_CardAppearManager.getMarkerForJueXing(2));

                markerJueXing[1].Visible = true;
                break;
                case 1:
                if (markerJueXing[0] == null)
                    markerJueXing[0] = Goblin.CreateSimple(transform, new Vector3(-20.50954f + 4f, -34.90731f - 8.3f, -5),
                                 GoblinManager.inst.m_CardAppearManager.getMarkerForJueXing(1));

                markerJueXing[0].Visible = true;

                break;  
                case 0: 
                break;
            }

            // The VIP marker is redone on every apply.
            createVipMarker();        		 		
    }
   
    	
}
