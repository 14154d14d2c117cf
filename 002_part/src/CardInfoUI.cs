/*
 * Builds a detail page for one of five kinds of item, chosen by cardInfoType and keyed by
 * CardInfo_ID: an owned card, a catalogue card, a treasure scrap, an owned equip or a catalogue
 * equip. Start draws the shared background and titles. It then calls JudgeTheCardType, which
 * resolves ThisCardInfo for the two card kinds and stores the drawing work for the chosen kind in
 * initAction, and Start runs that at once. Only the card kinds go on to draw the biography and
 * skill panels, because treasure and equip kinds leave ThisCardInfo null. The buttons either close
 * the page through DestroySelf or open other pages.
 */
using UnityEngine;
using System.Collections.Generic;
using LitJson;
using System;

public class CardInfoUI : PageBase
{
    /// <summary>
    /// Card data resolved by JudgeTheCardType. Treasure and equip kinds never set it, so it stays
    /// null for them and Start stops after initAction.
    /// </summary>
    private OneCardInfo ThisCardInfo;
    /// <summary>
    /// Key into the table that cardInfoType selects: user cards, card catalogue, treasure scraps,
    /// user equips or equip catalogue. Both fields must be set before Start runs.
    /// </summary>
    public int CardInfo_ID;
    public CardInfoType cardInfoType;

    /// <summary>
    /// Drawing step stored by JudgeTheCardType and invoked once by Start. By then bg and CardObj
    /// exist, and the lambdas rely on both.
    /// </summary>
    private System.Action initAction;

    public override int BG_Top_Y
    {
        get { return PageBase.MAIN_TOP; }
    }

    private GameObject CardObj;
    private OneCardInfo oneCardInfo;
    /// <summary>
    /// Run just before the page destroys itself after the skill-reset confirmation, so the owner
    /// must assign it whenever that path can be reached.
    /// </summary>
    public System.Action UpdateCardInfoUI;

    public override void Start()
    {
        base.Start();

        bg = Goblin.Create(this.transform, "BG", new Vector3(0, 10.56279f), gbd_Help.HelpBG);
        ComUICtrl.CreatText(bg.gameObject, new Vector3(0, 84.77325f, -5f), "KaPaiXiangXi", edStr.Inst.GetStr("KAPAI_XIANGXI"), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 100, 0f);
        ComUICtrl.CreatText(bg.gameObject, new Vector3(0, -56.26223f, -5), "weiWangInfo", edStr.Inst.GetStr("WEI_WANG_SHI_WU_JIANG"), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 113, 0);

        // The page object itself; SetTexture and CreatStar parent their sprites to it.
        CardObj = gameObject;
        // Must come before initAction() because this call is what assigns it.
        JudgeTheCardType();

        initAction();

        // Treasure and equip views end here with only the layout their initAction drew.
        if (ThisCardInfo == null)
        {
            return;
        }

        Goblin CardInfoBg = Goblin.Create(bg.transform, "CardGroupItem/WuJiangLieZhuan", new Vector3(42.5f, 33.87767f, -1f), gbd_CardGroupItem.WuJiangLieZhuan);

        // The description is read from the catalogue entry keyed by OrgCardID, so an owned card
        // and its catalogue original show the same text.
        ComUICtrl.CreatText(CardInfoBg.gameObject, new Vector3(-18.22872f, 29.3f, -5), "CardInfo", GameDataMng.GameInfo.CardAllInfo[ThisCardInfo.OrgCardID].Descr, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 36, 0);

        Goblin JiNengInfoBg = Goblin.Create(bg.transform, "CardGroupItem/JiNengXianXi", new Vector3(42.5f, -29.10431f, -1f), gbd_CardGroupItem.JiNengXianXi);

        // 技能解释
        OneSkillInfo info = null;
        string skillDesc = edStr.Inst.GetStr("NOTHING");
        // Owned cards show their current Skill and catalogue cards use OrgSkill. If the id is not
        // in CardSkill, the localized NOTHING text is kept.
        int skillIndex = ThisCardInfo.Skill;
        if (cardInfoType == CardInfoType.CardOrg)
        {
            skillIndex = ThisCardInfo.OrgSkill;
        }
        if (GameDataMng.GameInfo.CardSkill.TryGetValue(skillIndex, out info))
        {
            skillDesc = info.Descr;
        }
        ComUICtrl.CreatText(JiNengInfoBg.gameObject, new Vector3(-18.22872f, 8, -5), "SkillDesc", skillDesc, Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 36, 0);
    }

    private void CreatBg()
    {
        ComUICtrl.CreatBlackBg(this.gameObject, new Vector3(0, 0, 2), 20, 30, 1.0f, true);
    }

    /// <summary>
    /// Chooses the data source and the deferred layout by kind. An owned card is read from the
    /// user's cards, gets its panel under bg and gets the three-button row. A catalogue card is
    /// converted into a OneCardInfo, gets its panel under the page transform and gets the single
    /// back button. The treasure and equip kinds only capture a table lookup plus their own layout
    /// method.
    /// </summary>
    void JudgeTheCardType()
    {
        switch (cardInfoType)
        {
            case CardInfoType.Card:
                ThisCardInfo = GameDataMng.UserInfo.cards[CardInfo_ID];

                initAction = () =>
                {
                    var card = MyPanelBase.CreatePanel<CardInfoPur>(bg.transform, new Vector3(-19.43685f, -12.01974f, -10f));
                    card.init(ThisCardInfo);
                    CreatButtonInfo_3(ThisCardInfo);
                };
                break;
            case CardInfoType.CardOrg:
                // getOneCardInfo turns the catalogue entry into the same OneCardInfo type as an
                // owned card, so CardInfoPur and the skill panel in Start can render both.
                ThisCardInfo = GameInfoHelp.getOneCardInfo(GameDataMng.GameInfo.CardAllInfo[CardInfo_ID]);

                initAction = () =>
                {
                    var card = MyPanelBase.CreatePanel<CardInfoPur>(transform, new Vector3(-19.53407f, 0f, 1f));
                    card.init(ThisCardInfo, false);
                    CreatButtonInfo();
                };
                break;
            case CardInfoType.Treasure:
                initAction = () =>
                {
                    CreatTreasureInfo(GameDataMng.GameInfo.TreasureScrap[CardInfo_ID]);
                };
                break;
            case CardInfoType.Equip:
                initAction = () =>
                {
                    CreatEquipInfo(GameDataMng.UserInfo.cardEquips[CardInfo_ID]);
                };
                break;
            case CardInfoType.EquipOrg:
                initAction = () =>
                {
                    CreatEquipOrgInfo(GameDataMng.GameInfo.CardEquip[CardInfo_ID]);
                };
                break;
            default:
                MyDebug.Assert(false, "CardInfo error!!");
                break;
        }
    }

    /// <summary>
    /// Draws the picture and frame first, then the name, the back button and the row of scraps.
    /// </summary>
    private void CreatTreasureInfo(OneTreasureScrap oneTreasureScrap)
    {
        CreatTreasureShowCard(oneTreasureScrap);

        ComUICtrl.CreatText(gameObject, new Vector3(39.1f, 80.3f, -5f), "TreasureName", oneTreasureScrap.Name, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 100, 0f);
        CreatButtonInfo();
        CreatTreasureScrapList(oneTreasureScrap);
    }

    /// <summary>
    /// Places one TreasurePartControll per scrap id that getTreasureScrap returns for the
    /// treasure's TID, left to right from x = -49 in steps of 20 at 0.8 scale; three scraps land at
    /// -49, -29 and -9. Scraps the user holds get a yellow name and their owned Amount. Others get
    /// a white name and 0.
    /// </summary>
    private void CreatTreasureScrapList(OneTreasureScrap treasureScrapInfo)
    {
        List<int> ScrapList = GameInfoHelp.getTreasureScrap(treasureScrapInfo.TID);
        float targetPos_x = -49f;

        foreach (int i in ScrapList)
        {
            var treasureScrapBtn = MyPanelBase.CreatePanel<TreasurePartControll>(transform, new Vector3(0.5f, -30f, -5f));

            // Replaces the creation position with the running x for this scrap.
            treasureScrapBtn.transform.localPosition = new Vector3(targetPos_x, -30f, -5f);
            treasureScrapBtn.transform.localScale = Vector3.one * 0.8f;

            if (GameDataMng.UserInfo.treasureScrap.ContainsKey(i))
            {
                treasureScrapBtn.SetTreasureName(GameDataMng.GameInfo.TreasureScrap[i].Name, Color.yellow);
                treasureScrapBtn.SetTreasureTexture(GameDataMng.GameInfo.TreasureScrap[i].Name, GameDataMng.GameInfo.TreasureScrap[i].ID, GameDataMng.GameInfo.TreasureScrap[i].Image);
                treasureScrapBtn.SetTreasureNum(GameDataMng.UserInfo.treasureScrap[i].Amount);
            }
            else
            {
                treasureScrapBtn.SetTreasureName(GameDataMng.GameInfo.TreasureScrap[i].Name, Color.white);
                treasureScrapBtn.SetTreasureTexture(GameDataMng.GameInfo.TreasureScrap[i].Name, GameDataMng.GameInfo.TreasureScrap[i].ID, GameDataMng.GameInfo.TreasureScrap[i].Image);
                treasureScrapBtn.SetTreasureNum(0);
            }
            targetPos_x += 20f;
        }
    }

    /// <summary>
    /// Lays out catalogue equip stats. Type 0 adds an attack row at y -42, Type 1 adds a defense
    /// row at y -49, and any other Type adds neither. Price always sits at the right of the -49
    /// row, and Grade sets how many stars CreatStar draws.
    /// </summary>
    private void CreatEquipOrgInfo(EquipOrgAttr equipOrgAttr)
    {
        ComUICtrl.CreatText(gameObject, new Vector3(-49f, -35f, 0f), "name", edStr.Inst.GetStr("MING_CHENG"), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0);
        ComUICtrl.CreatText(gameObject, new Vector3(-24f, -35f, 0f), "nameValue", equipOrgAttr.Name.ToString(), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0);

        if (equipOrgAttr.Type == 0)
        {
            ComUICtrl.CreatText(gameObject, new Vector3(-49f, -42f, 0f), "gongJiLi", edStr.Inst.GetStr("GONG_JI_LI"), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0);
            ComUICtrl.CreatText(gameObject, new Vector3(-24f, -42f, 0f), "gongJiLiValue", equipOrgAttr.Attack.ToString(), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0);
        }
        else if (equipOrgAttr.Type == 1)
        {
            ComUICtrl.CreatText(gameObject, new Vector3(-49f, -49f, 0f), "fangYuLi", edStr.Inst.GetStr("FANG_YU_LI"), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0);
            ComUICtrl.CreatText(gameObject, new Vector3(-24f, -49f, 0f), "fangYuLiValue", equipOrgAttr.Defense.ToString(), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0);
        }

        ComUICtrl.CreatText(gameObject, new Vector3(14f, -49f, 0f), "Price", edStr.Inst.GetStr("PRICE"), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0);
        ComUICtrl.CreatText(gameObject, new Vector3(39f, -49f, 0f), "PriceValue", equipOrgAttr.Price.ToString(), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0);

        CreatStar(equipOrgAttr.Grade);

        CreatButtonInfo();
    }

    /// <summary>
    /// Same layout as CreatEquipOrgInfo, but for an owned equip: it reads Defence instead of
    /// Defense and draws no stars.
    /// </summary>
    private void CreatEquipInfo(OneEquipInfo oneEquipInfo)
    {
        ComUICtrl.CreatText(gameObject, new Vector3(-49f, -35f, 0f), "name", edStr.Inst.GetStr("MING_CHENG"), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0);
        ComUICtrl.CreatText(gameObject, new Vector3(-24f, -35f, 0f), "nameValue", oneEquipInfo.Name.ToString(), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0);

        if (oneEquipInfo.Type == 0)
        {
            ComUICtrl.CreatText(gameObject, new Vector3(-49f, -42f, 0f), "gongJiLi", edStr.Inst.GetStr("GONG_JI_LI"), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0);
            ComUICtrl.CreatText(gameObject, new Vector3(-24f, -42f, 0f), "gongJiLiValue", oneEquipInfo.Attack.ToString(), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0);
        }
        else if (oneEquipInfo.Type == 1)
        {
            ComUICtrl.CreatText(gameObject, new Vector3(-49f, -49f, 0f), "fangYuLi", edStr.Inst.GetStr("FANG_YU_LI"), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0);
            ComUICtrl.CreatText(gameObject, new Vector3(-24f, -49f, 0f), "fangYuLiValue", oneEquipInfo.Defence.ToString(), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0);
        }

        ComUICtrl.CreatText(gameObject, new Vector3(14f, -49f, 0f), "Price", edStr.Inst.GetStr("PRICE"), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0);
        ComUICtrl.CreatText(gameObject, new Vector3(39f, -49f, 0f), "PriceValue", oneEquipInfo.Price.ToString(), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0);

        CreatButtonInfo();
    }

    /// <summary>
    /// The confirmation text is formatted with the name of the owned card's current Skill, looked
    /// up in CardSkill. Pressing the confirm button refreshes the owner through UpdateCardInfoUI,
    /// then destroys this page.
    /// </summary>
    private void DoBtn_SkillResetCallBack(JsonData msg)
    {
        OneCardInfo card = GameDataMng.UserInfo.cards[CardInfo_ID];
        string tip = string.Format(edStr.Inst.GetStr("CHONG_ZHI_CPOP_TIP"), GameDataMng.GameInfo.CardSkill[card.Skill].Name);
        Action action = () => { UpdateCardInfoUI(); Destroy(gameObject); };
        PopWindowRoot.instance.MsgBox(tip, edStr.Inst.GetStr("QUE_DING"), action);
    }

    /// <summary>
    /// Builds three buttons on bg at y -71.03575: back at x 40, XUN_LIAN at 0 and JUE_XING at -40.
    /// XUN_LIAN closes this page first, then opens ViceCardSelectMeths in Strengthen mode. JUE_XING
    /// opens Combination mode and leaves this page open.
    /// </summary>
    private void CreatButtonInfo_3(OneCardInfo oneCardInfo)
    {
        float _buttonPos = -71.03575f;

        ComUICtrl.CreateTexButton(bg.gameObject, new Vector3(40f, _buttonPos, -5f), DestroySelf, edStr.Inst.GetStr("FAN_HUI"), "CommonBtnUI/tex_button", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
        var xunlianButtonInfo = ComUICtrl.CreateTexButton(bg.gameObject, new Vector3(0f, _buttonPos, -5f), () =>
        {
            DestroySelf();

            var selectMenthsPage = PagesRoot.CreatePageAtRoot<ViceCardSelectMeths>();
            selectMenthsPage.init(ViceCardSelectMeths.CardChangeType.Strengthen, CardInfo_ID);
        }, edStr.Inst.GetStr("XUN_LIAN"), "CommonBtnUI/tex_button", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
        // Enabled only below the cap; for example, Level 10 with MaxLevel 10 disables it.
        xunlianButtonInfo.controlIsEnabled = GameDataMng.UserInfo.cards[CardInfo_ID].Level < GameDataMng.UserInfo.cards[CardInfo_ID].MaxLevel;

        var juexingButton = ComUICtrl.CreateTexButton(bg.gameObject, new Vector3(-40f, _buttonPos, -5f), () =>
        {
            var selectMenthsPage = PagesRoot.CreatePageAtRoot<ViceCardSelectMeths>();
            selectMenthsPage.init(ViceCardSelectMeths.CardChangeType.Combination, oneCardInfo.ID);
        }, edStr.Inst.GetStr("JUE_XING"), "CommonBtnUI/tex_button", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
        // Needs both a Grade above 0 and a true result from CanCombination for the card's ID.
        juexingButton.controlIsEnabled = GameDataMng.UserInfo.cards[CardInfo_ID].Grade > 0 && ComUICtrl.CanCombination(oneCardInfo.ID);
    }

    /// <summary>
    /// Single back button at bottom centre, used by the catalogue card, treasure and equip views.
    /// </summary>
    private void CreatButtonInfo()
    {
        ComUICtrl.CreateImageButton(gameObject, new Vector3(0f, -65.5f, -5f), "CommonBtnUI/botton"
            , () =>
            {
                DestroySelf();
            }, edStr.Inst.GetStr("FAN_HUI"), SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
    }

    /// <summary>
    /// Type 2 selects the "Treasure/" prefix. Frame grade 5 falls to the default branch, which
    /// gives the TeJi frame.
    /// </summary>
    private void CreatTreasureShowCard(OneTreasureScrap oneTreasureScrap)
    {
        SetTexture(2, oneTreasureScrap.Image);
        SetBianKuangTexture(5);
    }

    /// <summary>
    /// Type 3 matches neither prefix branch in SetTexture, so the path is the bare image name.
    /// </summary>
    private void CreatEquipShowCard(OneEquipInfo oneEquipInfo)
    {
        SetTexture(3, oneEquipInfo.Image);
    }

    /// <summary>
    /// Draws num stars left to right from x = -34 in steps of 9 at y 10.5; Grade 3 gives stars at
    /// -34, -25 and -16. Zero or a negative num draws none.
    /// </summary>
    private void CreatStar(int num)
    {
        if (num > 0)
        {
            int tempPos = -34;

            for (int i = 0; i < num; ++i)
            {
                Vector3 starPos = new Vector3(tempPos, 10.5f, -10f);
                Goblin star = Goblin.CreateSimple(CardObj.transform, starPos, "CardGroupItem/Star2");
                tempPos = tempPos + 9;
            }
        }
    }

    #region changeTexture

    /// <summary>
    /// The path prefix depends on CardType: 1 gives "Cards/", 2 gives "Treasure/" and anything else
    /// gives no prefix. The first call creates the sprite under CardObj at 0.75 scale, and later
    /// calls swap its texture, so repeated calls do not stack sprites.
    /// </summary>
    public void SetTexture(int CardType, string cardName)
    {
        string TextureName = string.Empty;
        if (CardType == 1)
        {
            TextureName = "Cards/";
        }
        else if (CardType == 2)
        {
            TextureName = "Treasure/";
        }

        if (mCardTex == null)
        {
            mCardTex = Goblin.CreateSimple(CardObj.transform, new Vector3(0, 43.8f, 4f), TextureName + cardName);
            mCardTex.transform.localScale = new Vector3(0.75f, 0.75f, 1);
        }
        else
        {
            mCardTex.SetCellTexture(TextureName + cardName);
        }
    }

    /// <summary>
    /// Grade 0 maps to PuTong and 1 to YiBan; 2, anything higher and any negative grade map to
    /// TeJi. The sprite is created once and later calls only change its dynamic texture.
    /// </summary>
    void SetBianKuangTexture(int grade)
    {
        string pathBianKuang = "StrengthenResultInfo/";
        string bianKuangColor = string.Empty;

        switch (grade)
        {
            case 0:
                bianKuangColor = "PuTong";
                break;
            case 1:
                bianKuangColor = "YiBan";
                break;
            case 2:
                bianKuangColor = "TeJi";
                break;
            default:
                bianKuangColor = "TeJi";
                break;
        }

        string bianKuangPath = pathBianKuang + bianKuangColor;

        if (mBianKuangTex == null)
        {
            mBianKuangTex = ComUICtrl.CreateAsyncTextureSprite(gameObject, new Vector3(-25f, 37f, -6f), bianKuangPath);
        }
        else
        {
            mBianKuangTex.setDynamicTexture(bianKuangPath);
        }
    }
    #endregion

    public AsyncTextureSprite bingZhong;
    /// <summary>
    /// Background root created in Start. The layout lambdas and CreatButtonInfo_3 parent to it, so
    /// they must run after Start creates it.
    /// </summary>
    private Goblin bg;
    private Goblin mCardTex;
    private AsyncTextureSprite mBianKuangTex;
   
    /// <summary>
    /// Same order as the MsgBox action in DoBtn_SkillResetCallBack: notify the owner first, then
    /// destroy the page.
    /// </summary>
    private void OnSkillResetConfirmed()
    {
        UpdateCardInfoUI();
        Destroy(gameObject);
    }
    private void OnBackClicked()
    {
        DestroySelf();
    }
}
