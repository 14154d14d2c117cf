/*
 * Runs the card-awakening screen for one main card and one vice card, showing a preview of the
 * resulting card and sending the combine request. Start reads both cards, works out the extra
 * stats they pass on, and builds the preview, text and buttons; ValueChange and AddValue then fill
 * the preview with before, after and gain values. Confirming slides both cards to the centre, each
 * finished tween raises its own flag, and Update sends the request once both flags are set. The
 * state button turns an item option on or off, buying missing items first if needed, and each
 * change redraws the preview. init must run before Start, because Start reads the card IDs.
 */
using UnityEngine;
using System.Collections.Generic;

public class CombinationInfoUIMeths : PageBase
{
    /// <summary>
    /// Only displayed as the cost text; nothing in this class checks it against the player's gold.
    /// </summary>
    private int combinationGold = 0;
    private int mainCardID = 0;
    private int viceCardID = 0;

   

    private SpriteText OwnGoldValue;
    private SpriteText ExpandGoldValue;
    private SpriteText AddAttackValue;
    private SpriteText AddDefenseValue;
    private SpriteText AddHPValue;
    private SpriteText AddMainCardASysValue;
    private SpriteText AddViceCardAsysValue;
    private SpriteText AddViceCardAsysLevel;
    private SpriteText stLiuHunDanNum;
    private Goblin MainCardTextBG;

    private StrengThenCardItem mainCard;
    private StrengThenCardItem ViceCard;
    /// <summary>
    /// Created on the first ValueChange call and reused afterwards, so toggling the option never
    /// stacks a second preview card.
    /// </summary>
    private StrengThenCardItem_1 combinationCard;

    private TexButton ibConfirm;
    private TexButton ibCancle;
    private StateButton combinationSbt;

    /// <summary>
    /// Whether the item option is on. AddValue uses it to choose between the main card's level and
    /// level 0, and CombinationConfirm uses it to send 1 or 0.
    /// </summary>
    private bool bIsSelected = false;

    /// <summary>
    /// Bonus stats absorbed from both cards, filled by SetCombiantionCardInfo and added onto the
    /// preview values in AddValue.
    /// </summary>
    private int AttackAditional = 0; //吸收属性
    private int DefenceAdditional = 0;
    private int HpAdditional = 0;

    /// <summary>
    /// Gains shown on the preview and passed to the result page on success, recomputed on every
    /// AddValue call.
    /// </summary>
    private int AddAttack = 0; //最后格子的主角卡牌加的属性
    private int AddDefense = 0;
    private int AddHP = 0;

    private float AddMainCardASys;
    private float AddViceCardAsys;

    /// <summary>
    /// Each flag starts at -1 and an iTween completion sets it to 1. Their sum exceeds 0 only when
    /// both are 1, since 1 + -1 = 0.
    /// </summary>
    private int MainCardMoveTag = -1; //两个卡被吸了移走后为1，然后执行合成
    private int ViceCardMoveTag = -1;

    /// <summary>
    /// Set after the request is sent, so later frames with both flags still at 1 do not send it
    /// again.
    /// </summary>
    private bool runOnce = false;

    private int HeChengShuXingJiaCheng;

    public CombinationInfoUIMeths() { }

    public override int BG_Top_Y
    {
        get { return MAIN_TOP; }
    }

    /// <summary>
    /// Stores the cost and the two card IDs; all later lookups index GameDataMng.UserInfo.cards
    /// with these IDs.
    /// </summary>
    public void init(int combinationGold, int mainCardID, int viceCardID)
    {
        this.combinationGold = combinationGold;
        this.mainCardID = mainCardID;
        this.viceCardID = viceCardID;
    }

    public override void Start()
    {
        base.Start();
        // Has to run before ValueChange, because the preview math in AddValue adds the Additional
        // fields this call fills.
        SetCombiantionCardInfo();
        // Resets both flags so that Update cannot start the request before the cards have moved.
        MainCardMoveTag = ViceCardMoveTag = -1;
        ValueChange();
        int iItemNum = 0;
        // If the player has no entry for this item, TryGetValue leaves iItemNum at 0 and the text
        // shows 0 owned.
        GameDataMng.UserInfo.userItem.TryGetValue(7, out iItemNum);
        Vector3 v = new Vector3(0, 27.52298f, -10);        
        Goblin txt_bg1goblin = Goblin.Create(transform, "CommonBg/txt_bg1", v, gbd_CommonBg.txt_bg1);
        txt_bg1goblin.transform.localScale = new Vector3(1.05f, 0.7f, 1);
        Goblin.CreateSimple(this.transform, new Vector3(-45.41518f, 29.27796f, -15), "DaoJu/LiuHunDan");

        OneCardInfo info = GameDataMng.UserInfo.cards[mainCardID];
        int cardGrade = info.Grade;
        // The number of items required depends on the main card's grade, which is used as the
        // index into this table.
        int liuNeedNum = GameDataMng.GameInfo.LiuHunDanShuLiang[cardGrade];
        stLiuHunDanNum = ComUICtrl.CreatText(txt_bg1goblin.gameObject, new Vector3(-28, 0, -5), "mainCardValue", string.Format(edStr.Inst.GetStr("LIU_HUN_DAN"), iItemNum, liuNeedNum), Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Left);
        stLiuHunDanNum.transform.localScale = new Vector3(0.95f, 1.3f, 1);

        // Pressing this button runs SetTabState, which turns the item option on or off.
        combinationSbt = ComUICtrl.CreateStateButton(txt_bg1goblin.gameObject, new Vector3(52, 0, -10),
            "CardGroupItem/ListSelect", () =>
            {
                SetTabState();
            }, string.Empty);
        combinationSbt.transform.localScale = new Vector3(0.95f, 1.3f, 1);
        ComUICtrl.CreatText(combinationSbt.gameObject, new Vector3(0f, 8.854726f), "XuanZe", edStr.Inst.GetStr("XUAN_ZE"), Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Center);

        mainCard = ComUICtrl.CreateComponent<StrengThenCardItem>(this.gameObject.transform, new Vector3(-33.5f, -14.8844f, -10));
        mainCard.SetCardIDInfo(GameDataMng.UserInfo.cards[mainCardID]);
        ViceCard = ComUICtrl.CreateComponent<StrengThenCardItem>(this.gameObject.transform, new Vector3(33.5f, -14.8844f, -10));
        ViceCard.SetCardIDInfo(GameDataMng.UserInfo.cards[viceCardID]);

        AddMainCardASysValue = ComUICtrl.CreatText(mainCard.gameObject, new Vector3(6.798124f, 19.29411f, -10), "AddMainCardASysValue", edStr.Inst.GetStr("COMMON_YELLOW") + edStr.Inst.GetStr("ZHU_SU_CAI"), Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Center);
        AddViceCardAsysValue = ComUICtrl.CreatText(ViceCard.gameObject, new Vector3(6.798124f, 19.29411f, -10), "AddViceCardAsysValue", edStr.Inst.GetStr("COMMON_YELLOW") + edStr.Inst.GetStr("FU_SU_CAI"), Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Center);
        Goblin tiao = Goblin.Create(this.transform, "CommonBg/tiao", new Vector3(0, -46.80288f, 0), gbd_CommonBg.tiao);
        ComUICtrl.CreatText(tiao.gameObject, new Vector3(-50, 0, -5), "LeftGold", edStr.Inst.GetStr("VICECARDSELECT_GOLD_NEED"), Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Left);
        ExpandGoldValue = ComUICtrl.CreatText(tiao.gameObject, new Vector3(-25, 0, -5), "ExpandGoldValue", combinationGold.ToString(), Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Left);
        ComUICtrl.CreatText(tiao.gameObject, new Vector3(10, 0, -5), "ExpandGold", edStr.Inst.GetStr("VICECARDSELECT_SUOCHIJINQIAN"), Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Left);
        OwnGoldValue = ComUICtrl.CreatText(tiao.gameObject, new Vector3(35, 0, -5), "LeftGoldValue", GameDataMng.UserInfo.Gold.ToString(), Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Left);
        // Confirm goes through DoQueDingBtn's max-level check, and Cancel leaves the screen by
        // going back to the strengthen menu.
        ibConfirm = ComUICtrl.CreateTexButton(this.gameObject, new Vector3(-28f, -58.65173f, -5), () => DoQueDingBtn(), edStr.Inst.GetStr("QUE_DING"), "CommonBtnUI/tex_button", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
        ibCancle = ComUICtrl.CreateTexButton(this.gameObject, new Vector3(28f, -58.65173f, -5), () => CombinationCanel(), edStr.Inst.GetStr("QU_XIAO"), "CommonBtnUI/tex_button", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
    }

    #region
    private void SetCombiantionCardInfo()
    {
        // Adding 1 to both sides changes nothing in the comparison, so a card counts as maxed
        // exactly when Level equals MaxLevel.
        int mainCardLv = GameDataMng.UserInfo.cards[mainCardID].Level + 1;
        int mainCardMaxLv = GameDataMng.UserInfo.cards[mainCardID].MaxLevel + 1;
        int viceCardLv = GameDataMng.UserInfo.cards[viceCardID].Level + 1;
        int viceCardMaxLv = GameDataMng.UserInfo.cards[viceCardID].MaxLevel + 1;

        MyDebug.Log("MainCardLevel" + mainCardLv);
        MyDebug.Log("MainCardMaxLevel" + mainCardMaxLv);

        // The config value is a percentage. For example, a ComHighSys of 30 becomes a factor of
        // 0.3 for a maxed main card.
        if (mainCardLv == mainCardMaxLv)
        {
            AddMainCardASys = (float)GameDataMng.GameInfo.ComHighSys * 0.01f;
            HeChengShuXingJiaCheng = GameDataMng.GameInfo.ComHighSys;
        }
        else
        {
            AddMainCardASys = (float)GameDataMng.GameInfo.ComLowSys * 0.01f;
            HeChengShuXingJiaCheng = GameDataMng.GameInfo.ComLowSys;
        }
        if (viceCardLv == viceCardMaxLv)
        {
            AddViceCardAsys = (float)GameDataMng.GameInfo.ComHighSys * 0.01f;
            HeChengShuXingJiaCheng = GameDataMng.GameInfo.ComHighSys;
        }
        else
        {
            AddViceCardAsys = (float)GameDataMng.GameInfo.ComLowSys * 0.01f;
            HeChengShuXingJiaCheng = GameDataMng.GameInfo.ComLowSys;
        }
        MyDebug.Log("AddViceCardAsys" + AddViceCardAsys);
        MyDebug.Log("AddMainCardASys" + AddMainCardASys);

        //直接获取的卡牌INFO属性是已经强化过的属性
        AttackAditional = (int)((float)GameDataMng.UserInfo.cards[mainCardID].Attack * AddMainCardASys) + (int)((float)GameDataMng.UserInfo.cards[viceCardID].Attack * AddViceCardAsys);
        DefenceAdditional = (int)((float)GameDataMng.UserInfo.cards[mainCardID].Defence * AddMainCardASys) + (int)((float)GameDataMng.UserInfo.cards[viceCardID].Defence * AddViceCardAsys);
        HpAdditional = (int)((float)GameDataMng.UserInfo.cards[mainCardID].HP * AddMainCardASys) + (int)((float)GameDataMng.UserInfo.cards[viceCardID].HP * AddViceCardAsys);
    }

    private void DoQueDingBtn()
    {
        //把主牌跟副牌的属性吸取给格子牌
        if (mainCard.IsMaxLevel && ViceCard.IsMaxLevel)
        {
            MoveAnimation();
        }
        else
            PopWindowRoot.instance.MsgBox(edStr.Inst.GetStr("SU_CAI_WEI_MAN_JI"), edStr.Inst.GetStr("QU_XIAO"), null, edStr.Inst.GetStr("QUE_DING"), MoveAnimation);
    }

    private void MoveAnimation()
    {
        // iTween calls the onComplete method by name on the target object, so the strings
        // "MainCardMove" and "ViceCardMove" must match the method names below.
        iTween.MoveTo(mainCard.gameObject, iTween.Hash("x", 0, "time", 1f, "EaseType", "easeInExpo", "onComplete", "MainCardMove", "onCompleteTarget", this.gameObject, "delay", 0.2f));
        iTween.MoveTo(ViceCard.gameObject, iTween.Hash("x", 0, "time", 1f, "EaseType", "easeInExpo", "onComplete", "ViceCardMove", "onCompleteTarget", this.gameObject, "delay", 0.2f));
        // Disables both buttons once the animation starts, so the cards cannot be sent moving
        // again and the screen cannot be left mid-combination.
        ibConfirm.controlIsEnabled = false;
        ibCancle.controlIsEnabled = false;
    }

    void MainCardMove()
    {
        MainCardMoveTag = 1;
    }

    void ViceCardMove()
    {
        ViceCardMoveTag = 1;
    }

    protected override void Update()
    {
        base.Update();

        if (runOnce)
        {
            return;
        }

        // Both tweens must have finished, so the sum is -1 + 1 = 0 while one card is still moving
        // and only 2 afterwards.
        if ((MainCardMoveTag + ViceCardMoveTag) > 0 && !runOnce)
        {
            CombinationConfirm();
            runOnce = true;
        }
    }

    private void CombinationConfirm()
    {
        List<int> mainCardIDList = new List<int>();
        string sPostResult = string.Empty;
        mainCardIDList.Add(mainCardID);
        mainCardIDList.Add(viceCardID);

        // Joins the IDs with commas, main card first, so the request carries "main,vice", e.g. 12
        // and 34 give "12,34".
        for (int i = 0; i < mainCardIDList.Count; i++)
        {
            sPostResult += mainCardIDList[i].ToString();
            if (i < (mainCardIDList.Count - 1))
            {
                sPostResult += ',';
            }
        }

        // The second argument tells the request whether the item option is on: 1 when selected, 0
        // otherwise.
        if (!bIsSelected)
            WebRequestHelper.JueXingCard(sPostResult, 0, CombinationConfirmCallBack);
        else
            WebRequestHelper.JueXingCard(sPostResult, 1, CombinationConfirmCallBack);
    }

    private void CombinationConfirmCallBack(LitJson.JsonData msg)
    {
        // The reply's "result" string picks the branch; any other value is only logged.
        if ((string)msg["result"] == "Succeed")
        {
            List<int> cardIDList = new List<int>();

            cardIDList.Add(mainCardID);
            // Only the main card ID is passed to the result page, together with the gains AddValue
            // last computed. Closing that page leaves this screen and, if a social account is
            // bound, opens the share dialog.
            PagesRoot.CreatePageAtRoot<GainCardInfoUI>().SetData(GainCardInfoType.CombinationCard, cardIDList, AddAttack, AddDefense, AddHP, () =>
            {
                CombinationCanel();

                if (SocialNetworkFactory.getSocialNetworkHelper().IsBind())
                {
                    postWeibo();
                }
            });
        }
        else if ((string)msg["result"] == "Failure")
        {
            // The message's button returns to the strengthen menu through SetBtnMainQiangHua.
            PopWindowRoot.instance.MsgBox(edStr.Inst.GetStr("TONG_QIAN_BU_ZU_TIP"), edStr.Inst.GetStr("QUE_DING"), MainMenuMeths.Inst.SetBtnMainQiangHua);
        }
        else
        {
            MyDebug.Log("CombinationConfirmCallBack Eorr");
        }
    }

    private void CombinationCanel()
    {
        MainMenuMeths.Inst.SetBtnMainQiangHua();
    }
    #endregion

    private void postWeibo()
    {
        OneCardInfo orgCardID = GameDataMng.UserInfo.cards[mainCardID];
        // Cards of grade 1 or lower open no share dialog.
        if (orgCardID.Grade > 1)
        {
            // The text key is chosen from the card's ComN minus one, and the name has its first
            // two characters dropped before being put into the content.
            string weiboContent = edStr.Inst.GetStr("HE_CHENG_" + (orgCardID.ComN - 1)) + orgCardID.Name.Substring(2); //不带卡牌等级
            SocialNetworkHelper.Bonus = SocialNetworkHelper.EBonus.JueXingJiangLi;
            SocialNetworkDialog Dialog = PagesRoot.CreatePage<SocialNetworkDialog>(false);
            Dialog.Tip = string.Format(edStr.Inst.GetStr("WEI_BO_TIP_JIA_TONG_QIAN"), 200);
            Dialog.Content = string.Format(edStr.Inst.GetStr("WEI_BO_CONTENT_JUE_XING"), weiboContent, orgCardID.Name);
        }
    }

    public void SetTabState()
    {
        // Turning the option on may need items first; turning it off always succeeds and only
        // redraws.
        if (!bIsSelected)
        {
            // 计算Buy的个数
            OneCardInfo info = GameDataMng.UserInfo.cards[mainCardID];
            int cardGrade = info.Grade;
            int NeedNum = GameDataMng.GameInfo.LiuHunDanShuLiang[cardGrade];
            int iItemNum = 0;
            OneItemInfo item = GameDataMng.GameInfo.Item[7];
            GameDataMng.UserInfo.userItem.TryGetValue(7, out iItemNum);
            // The shortfall is required minus owned. For example, needing 3 with 1 owned gives
            // BuyNum 2; owning 3 or more gives 0 or less, and the option turns on at once.
            int BuyNum = NeedNum - iItemNum;
            if (BuyNum <= 0)
            {
                combinationSbt.SetButtonState(2);
                bIsSelected = true;
                ValueChange();
            }
            else if (item.Price * BuyNum <= GameDataMng.UserInfo.YuanBao)
            {
                var page = this.CreatePage<cQueRenPage>();
                page.SetData(item, DaojuPageType.Buy, (float reduceYuanValue) =>
                {
                    // After the purchase, the owned count is read again and the item text is
                    // refreshed; the option turns on only if the player now holds at least the
                    // required number.
                    GameDataMng.UserInfo.userItem.TryGetValue(7, out iItemNum);
                    stLiuHunDanNum.Text = string.Format(edStr.Inst.GetStr("LIU_HUN_DAN"), iItemNum, NeedNum);
                    if (iItemNum >= NeedNum)
                    {
                        bIsSelected = true;
                        ValueChange();
                        combinationSbt.SetButtonState(2);
                    }
                }, 0);
                // Sets the purchase page's minimum quantity to the shortfall.
                page.MinNum = BuyNum;
            }
            else
            {
                PopWindowRoot.instance.MsgBox(string.Format(edStr.Inst.GetStr("MOU_DAN_BU_ZU"), BuyNum, item.Name, item.Price * BuyNum), edStr.Inst.GetStr("FAN_HUI"), null,
                    edStr.Inst.GetStr("CHONG_ZHI"), () =>
                    {
                        MainMenuMeths.CreateRechargePanel(false);
                    });
            }                         
        }
        else if (bIsSelected)
        {
            // State 1 shows the button as off, just as state 2 shows it as on in the branches
            // above.
            combinationSbt.SetButtonState(1);
            bIsSelected = false;
            ValueChange();
        }
    }

    public void ValueChange()
    {
        OneCardInfo viceInfo = null;
        if (combinationCard == null)
        {
            combinationCard = ComUICtrl.CreateComponent<StrengThenCardItem_1>(this.gameObject.transform, new Vector3(0, 94.85516f, -10));
        }
        // This is the same catalogue entry that AddValue reads as the result card, so the preview
        // and the computed stats describe the same card.
        viceInfo = GameInfoHelp.getOneCardInfo(GameDataMng.GameInfo.CardAllInfo[GameDataMng.UserInfo.cards[mainCardID].OrgCardID+200]);
        // With the option on, the preview shows the main card's current level; with it off, level
        // 0. Both cases show ComN plus one.
        if (bIsSelected)
        {
            combinationCard.SetCardIDInfo(viceInfo, () =>
            {
                AddValue();
            }, true, GameDataMng.UserInfo.cards[mainCardID].Level, GameDataMng.UserInfo.cards[mainCardID].ComN + 1);
        }
        else
        {
            combinationCard.SetCardIDInfo(viceInfo, () =>
            {
                AddValue();
            }, true, 0, GameDataMng.UserInfo.cards[mainCardID].ComN + 1);
        }
    }

    public void AddValue()
    {
        //主卡信息，没强化过的原来的一个数值
        OneCardInfo mainInfo = GameInfoHelp.getOneCardInfo(GameDataMng.GameInfo.CardAllInfo[GameDataMng.UserInfo.cards[mainCardID].OrgCardID]);

        //主卡合成格子脸信息
        OneCardInfo viceInfo = GameInfoHelp.getOneCardInfo(GameDataMng.GameInfo.CardAllInfo[GameDataMng.UserInfo.cards[mainCardID].OrgCardID + 200]);

        int Level = GameDataMng.UserInfo.cards[mainCardID].Level;


        //主卡格子脸合成后的属性增加值
        float AttackASys = (viceInfo.OrgAttr.AttackAll - viceInfo.OrgAttr.AttackLevel0) / (float)viceInfo.OrgAttr.MaxLevel;
        float DefenceASys = (viceInfo.OrgAttr.DefenceAll - viceInfo.OrgAttr.DefenceLevel0) / (float)viceInfo.OrgAttr.MaxLevel;
        float HPASys = (viceInfo.OrgAttr.HPAll - viceInfo.OrgAttr.HPLevel0) / (float)viceInfo.OrgAttr.MaxLevel;

        //主卡强化前的属性值
        int orgAttackValue = mainInfo.OrgAttr.AttackLevel0 + GameDataMng.UserInfo.cards[mainCardID].ATN;
        int orgDefenceValue = mainInfo.OrgAttr.DefenceLevel0 + GameDataMng.UserInfo.cards[mainCardID].DEF;
        int orgHPValue = mainInfo.OrgAttr.HPLevel0 + GameDataMng.UserInfo.cards[mainCardID].AHP;

        // With the option off, the result card starts again from level 0, so no per-level growth
        // is added.
        if (bIsSelected == false)
        {
            Level = 0;
        }
        //主卡没强化前的属性值+格子脸合成后到达该等级的增加值 = 合成后的属性值
        int newAttackValue = viceInfo.OrgAttr.AttackLevel0 + (int)(AttackASys * Level) + GameDataMng.UserInfo.cards[mainCardID].ATN + AttackAditional;
        int newDefenceValue = viceInfo.OrgAttr.DefenceLevel0 + (int)(DefenceASys * Level) + GameDataMng.UserInfo.cards[mainCardID].DEF + DefenceAdditional;
        int newHPValue = viceInfo.OrgAttr.HPLevel0 + (int)(HPASys * Level) + GameDataMng.UserInfo.cards[mainCardID].AHP + HpAdditional;

        // The gain is after minus before. With the example above and a main base of 80, the before
        // value is 80 + 40 = 120 and the gain is 570.
        AddAttack = newAttackValue - orgAttackValue;
        AddDefense = newDefenceValue - orgDefenceValue;
        AddHP = newHPValue - orgHPValue;


        // The displayed level is one higher than the stored value, matching the +1 used in
        // SetCombiantionCardInfo.
        combinationCard.level.Text = edStr.Inst.GetStr("DENG_JI") + "  " + (Level + 1);
        combinationCard.attack.Text = orgAttackValue + edStr.Inst.GetStr("COMMON_GREEN") + edStr.Inst.GetStr("JIAN_TOU") + newAttackValue + edStr.Inst.GetStr("COMMON_BlUE") + string.Format(edStr.Inst.GetStr("FU_HAO_3"), AddAttack);
        combinationCard.defence.Text = orgDefenceValue + edStr.Inst.GetStr("COMMON_GREEN") + edStr.Inst.GetStr("JIAN_TOU") + newDefenceValue + edStr.Inst.GetStr("COMMON_BlUE") + string.Format(edStr.Inst.GetStr("FU_HAO_3"), AddDefense);
        combinationCard.life.Text = orgHPValue + edStr.Inst.GetStr("COMMON_GREEN") + edStr.Inst.GetStr("JIAN_TOU") + newHPValue + edStr.Inst.GetStr("COMMON_BlUE") + string.Format(edStr.Inst.GetStr("FU_HAO_3"), AddHP);
    }
}
