/*
 * Builds two talent pages on PageBase. TalentInfoUI shows a top bar with arena rank, BP and
 * exploit, two category tabs, and a list of talent items for the category held in
 * MainMenuMeths.talentType. Each tab writes that static field and calls SetTabState, which resets
 * all tabs, highlights one and rebuilds the list under ListGo. TalentUpdateUI is a popup for one
 * talent: callers set CurTalentID, CanUpgrade, the prerequisite fields, PreRequest and
 * UpdateAction before Start runs, because Start reads them once to lay out effects and
 * requirements and to gate the upgrade button. OnUpgradeBtn rechecks some requirements and then
 * either runs UpdateAction and closes, or shows a tip naming what is missing.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// Page that lists the player's talents for one category at a time and lets the player switch
/// category with tabs.
/// </summary>
public class TalentInfoUI : PageBase
{
    /// <summary>
    /// Keeps the BP number sprite so the callback given to TiLiJunLingBuZuPage can redraw it after
    /// BP changes.
    /// </summary>
    NumberSprite SpriteNum;
    TexStateButton Btn_SheShi;
    TexStateButton Btn_ZhenYing;
    StateButton Btn_ZhenXing;

    //当前列表显示
    GameObject ListGo;
    SpriteText Text_Exploit;
    SpriteText Text_ExploitValue;


    /// <summary>
    /// Fixed value 449 overriding the PageBase property.
    /// </summary>
    public override int BG_Top_Y
    {
        get
        {
            return 449;
        }
    }

    Goblin atsTalentBg;
    /// <summary>
    /// Tab buttons in the order CreatTalentSortLabel adds them: index 0 is Btn_SheShi (JunShi),
    /// index 1 is Btn_ZhenYing (NeiZheng).
    /// </summary>
    List<TexStateButton> TabBtn = new List<TexStateButton>();

    /// <summary>
    /// Local positions under ListGo, indexed by a talent's FType: index 0 is one top slot at y 62,
    /// indices 1 to 4 form a row at y -0.97 and 5 to 8 a row at y -49.2, with x stepping 32 from
    /// -48 to 48. An FType outside 0 to 8 throws IndexOutOfRangeException.
    /// </summary>
    Vector3[] ItemPos_1 = new Vector3[]
    {
        new Vector3(0f,62f,-5f),
        new Vector3(-48f,-0.97f,-5f),new Vector3(-16f,-0.97f,-5f),new Vector3(16f,-0.97f,-5f),new Vector3(48f,-0.97f,-5f),
        new Vector3(-48f,-49.2f,-5f),new Vector3(-16f,-49.2f,-5f),new Vector3(16f,-49.2f,-5f),new Vector3(48f,-49.2f,-5f),
    };

    /// <summary>
    /// Order matters: atsTalentBg must exist before the text and tab helpers parent to it, and
    /// ListGo must exist before SetTabState fills it, so the page opens on whatever category
    /// talentType already holds.
    /// </summary>
    public override void Start()
    {
        base.Start();
        CreateTopInfo();
        atsTalentBg = Goblin.Create(this.transform, "CommonBg/tanchukuang_bg_03", new Vector3(0f, 0.3886659f, 1f), gbd_CommonBg.tanchukuang_bg_03);
        CreatTalentTextInfo();
        CreatTalentSortLabel();

        ListGo = new GameObject();
        ListGo.name = "ListGo";
        ListGo.transform.parent = atsTalentBg.transform;
        // ListGo sits 24 up inside the background, and item positions are relative to it, so the
        // top slot at y 62 lands at y 86 in background space.
        ListGo.transform.localPosition = new Vector3(0, 24, 0);
        SetTabState();
    }

    /// <summary>
    /// Reads rank, BP and exploit from GameDataMng.UserInfo once; only the BP sprite is kept in a
    /// field, so rank and exploit stay as drawn until the page is rebuilt.
    /// </summary>
    void CreateTopInfo()
    {
        Goblin backGround = Goblin.CreateSimple(this.transform, new Vector3(0, 87.72421f, -203), "ChallengeBattleUIInfo/Top_BG");
        ComUICtrl.CreateTextDJ(backGround.gameObject, new Vector3(-12.414767f, 3.868805f, -1.000000f), "Rank",
                               GameDataMng.UserInfo.ArenaRank.ToString()).transform.localScale = new Vector3(1.25f, 1.25f, 1f);
        SpriteNum = ComUICtrl.CreateNumSprite(backGround.gameObject, new Vector3(48.14143f, 3.85611f, -1f), "ImageNum/ChallengeBattlleNum", 20, NumberSprite.Align.Center);
        SpriteNum.SetNumber(GameDataMng.UserInfo.BP.ToString());
        SpriteNum.SetNumColor(Color.red);
        ComUICtrl.CreateTextDJ(backGround.gameObject, new Vector3(-12.414767f, -5.405083f, -1f), "gongxun",
                               GameDataMng.UserInfo.Exploit.ToString()).transform.localScale = new Vector3(1.25f, 1.25f, 1f);
        CreatButtonInfo(backGround.gameObject);
    }

    /// <summary>
    /// Adds the BP button to the top bar. When BP is already at or above BPMax it shows a 2.5
    /// second tip formatted with BPMax; otherwise it opens TiLiJunLingBuZuPage, whose callback
    /// redraws SpriteNum from the current BP.
    /// </summary>
    void CreatButtonInfo(GameObject parent)
    {
        ImageButton button = ComUICtrl.CreateImageButton(parent, new Vector3(33.5947f, 2.043213f, -1f), "CommonBtnUI/bg_xian", delegate ()
        {
            if (GameDataMng.UserInfo.BP >= GameDataMng.UserInfo.BPMax)
            {
                MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(string.Format(edStr.Inst.GetStr("JING_JI_CHANG_MAX_BP"), GameDataMng.UserInfo.BPMax), 2.5f);
            }
            else
            {
                TiLiJunLingBuZuPage page = this.CreatePage<TiLiJunLingBuZuPage>(false);

                page.SetData(TiLiJunLingBuZuPage.FromTyep.junLingZhuangBuZu, delegate ()
                {
                    SpriteNum.SetNumber(GameDataMng.UserInfo.BP.ToString());
                });
            }
        });
        // The button is stretched 0.4 by 2.5, and its label is scaled 2.5 by 0.4, so the product
        // is 1 on both axes and the text keeps its normal proportions.
        button.transform.localScale = new Vector3(0.4f, 2.5f, 1f);
        button.Text = edStr.Inst.GetStr("USE_CHALLENGE_TOOL");
        button.spriteText.transform.localScale = new Vector3(2.5f, 0.4f, 1f);
        button.spriteText.transform.localPosition = new Vector3(0, -2.8f, -1f);
        button.GetTexture().transform.localPosition = new Vector3(0, -4, 0f);
        button.GetTexture().transform.localScale = new Vector3(0.93f, 0.45f, 1f);
        
    }

    /// <summary>
    /// Joins the user's main then vice card ids, and MainMenuMeths' main then vice lists in the
    /// same order, and hands both lists to a new cCardGroupListText at the page origin.
    /// </summary>
    void CreatTotalTextInfo() //全部技能信息
    {
        List<int> cardIDList = new List<int>();
        cardIDList.AddRange(GameDataMng.UserInfo.mainCards);
        cardIDList.AddRange(GameDataMng.UserInfo.viceCards);

        List<int> compList = new List<int>();
        compList.AddRange(MainMenuMeths.mainCards);
        compList.AddRange(MainMenuMeths.viceCards);

        cCardGroupListText cardGroupList = ComUICtrl.CreateComponent<cCardGroupListText>(base.transform, Vector3.zero);
        (cardGroupList as cCardGroupListText).SetCompList(cardIDList, compList);
    }

    void CreatTalentTextInfo()  //技能文字介绍
    {
        ComUICtrl.CreatText(atsTalentBg.gameObject, new Vector3(0, 73, -5), "ExploitChange", edStr.Inst.GetStr("TALENT_UPDATE_EXPLOIT_CHANGE"), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
    }

    /// <summary>
    /// Rebuilds the item list: old children of ListGo are destroyed, then one item is made per id.
    /// FType 0 gets a PreSheShiItemControll, any other FType a PerTalentItemControll, and each is
    /// placed at ItemPos_1[FType]. An empty list leaves ListGo empty.
    /// </summary>
    void CreatTalentListInfo(List<int> _TalentList) //创建英雄技能列表
    {
        // Destroy only takes effect at the end of the frame, so walking the children while
        // destroying them does not disturb the loop, and old and new items exist together until
        // then.
        foreach (Transform trans in ListGo.transform)
        {
            GameObject.Destroy(trans.gameObject);
        }

        for (int i = 0; i < _TalentList.Count; i++)
        {
            if (GameDataMng.GameInfo.Talent[_TalentList[i]].FType == 0)
            {
                PreSheShiItemControll talentItem = ComUICtrl.CreateComponent<PreSheShiItemControll>(ListGo.transform, Vector3.zero);
                talentItem.transform.localPosition = ItemPos_1[GameDataMng.GameInfo.Talent[_TalentList[i]].FType];
                talentItem.SetPreSheShiTalentInfo(_TalentList[i]);
            }
            else
            {
                PerTalentItemControll talentItem = ComUICtrl.CreateComponent<PerTalentItemControll>(ListGo.transform, Vector3.zero);
                talentItem.transform.localPosition = ItemPos_1[GameDataMng.GameInfo.Talent[_TalentList[i]].FType];
                talentItem.SetPerTalentInfo(_TalentList[i]);
            }
        }
    }

    /// <summary>
    /// Creates the two tabs at x -24 and 24 on y 57, each setting the static talentType before
    /// calling SetTabState, plus a return button that calls
    /// MainMenuMeths.Inst.SetBtnChallengeBattle.
    /// </summary>
    void CreatTalentSortLabel()//技能分类标签
    {
        int posY = 57;
        Btn_SheShi = ComUICtrl.CreateTexStateButton(this.atsTalentBg.gameObject, new Vector3(-24, posY, -5), "CommonBtnUI/tex_button", () =>
        {
            MainMenuMeths.talentType = MainMenuMeths.TalentType.JunShi;
            SetTabState();
        }, edStr.Inst.GetStr("TALENT_JUNSHI"));
        Btn_ZhenYing = ComUICtrl.CreateTexStateButton(this.atsTalentBg.gameObject, new Vector3(24, posY, -5), "CommonBtnUI/tex_button", () =>
        {
            MainMenuMeths.talentType = MainMenuMeths.TalentType.NeiZheng;
            SetTabState();
        }, edStr.Inst.GetStr("TALENT_NEIZHENG"));

        TexButton button = ComUICtrl.CreateTexButton(this.gameObject, new Vector3(0f, -58.42889f, -1f), delegate
        {
            MainMenuMeths.Inst.SetBtnChallengeBattle();
        }, edStr.Inst.GetStr("FAN_HUI"), "CommonBtnUI/red_button");


        // TabBtn is filled only after both buttons exist, so InitTabState before this point would
        // find it empty.
        TabBtn.Add(Btn_SheShi);
        TabBtn.Add(Btn_ZhenYing);
    }

    /// <summary>
    /// Puts every tab into state 1 so that only the one SetTabState picks afterwards is in state 5.
    /// </summary>
    void InitTabState()
    {
        foreach (TexStateButton item in TabBtn)
        {
            item.SetButtonState(1);
        }
    }

    /// <summary>
    /// Resets the tabs, then sets the tab for talentType to state 5 and rebuilds the list from the
    /// matching UserInfo talent list. The default case changes nothing, leaving every tab in state
    /// 1 and the old list shown.
    /// </summary>
    void SetTabState()
    {
        InitTabState();
        switch (MainMenuMeths.talentType)
        {
            case MainMenuMeths.TalentType.JunShi:
            Btn_SheShi.SetButtonState(5);
            CreatTalentListInfo(GameDataMng.UserInfo.Talent_JunShi);
                break;
            case MainMenuMeths.TalentType.NeiZheng:
            Btn_ZhenYing.SetButtonState(5);
            CreatTalentListInfo(GameDataMng.UserInfo.Talent_NeiZheng);
                break;
            case MainMenuMeths.TalentType.KeJi:
            TabBtn[2].SetButtonState(5);
            CreatTalentListInfo(GameDataMng.UserInfo.Talent_KeJi);
                break;
            default:
                break;
        }
    }
}

/// <summary>
/// Popup showing one talent's current and next effect, the requirements for the next level and an
/// upgrade button.
/// </summary>
public class TalentUpdateUI : PageBase
{
    /// <summary>
    /// Run by OnUpgradeBtn once its checks pass; it is called directly, so it must be assigned
    /// before the button can be pressed.
    /// </summary>
    public System.Action UpdateAction;
    /// <summary>
    /// Key into GameInfo.Talent and GameInfo.TalentDetail; it must be set before Start runs.
    /// </summary>
    public int CurTalentID;
    int talentLevel;
    int talentMaxLevel;
    int talentNeedLevel;
    int talentNeedExploit;
    int curTalentEffectValue;
    int nextTalentEffectValue;
    /// <summary>
    /// Prerequisite talent id and required level; an id of 0 or less means no prerequisite. They
    /// are read only by OnUpgradeBtn to build the failure message.
    /// </summary>
    public int PreID_1;
    public int PreLevel_1;
    public int PreID_2;
    public int PreLevel_2;
    /// <summary>
    /// ANDed into the upgrade button's enabled state in Start and required again by OnUpgradeBtn.
    /// </summary>
    public bool CanUpgrade;
    public int talentNeedGold;
    public int talentNeedItemID;
    public string ItemName;
    public string ItemNum;
    /// <summary>
    /// When not null or empty, shown as an extra prerequisite line under the requirements.
    /// </summary>
    public string PreRequest = string.Empty;

    SpriteText CurEffectTitle;
    SpriteText CurEffectValue;
    SpriteText NextEffectTitle;
    SpriteText NextEffectValue;
    /// <summary>
    /// When the talent is at level 0 the next-effect block is moved to CurEffectPos to fill the
    /// empty current slot.
    /// </summary>
    Vector3 CurEffectPos = new Vector3(-27.7f, 42.65f, -5);
    Vector3 NextEffectPos = new Vector3(-27.7f, 23.45f, -5);
    public override int BG_Top_Y
    {
        get { return 0; }
    }
    public override int BG_Botton_Y
    {
        get { return 0; }
    }

    /// <summary>
    /// A talent missing from UserInfo.Talents counts as level 0 with effect 0. Otherwise the
    /// current effect comes from TalentInfo[level]. Below max, the next level's need level, exploit
    /// and effect come from TalentInfo[level + 1]; at max all three are 0. For example, level 2 of
    /// max 5 reads entries 2 and 3.
    /// </summary>
    public override void Start()
    {
        base.Start();
        talentMaxLevel = GameDataMng.GameInfo.Talent[CurTalentID].MaxLevel;
        Dictionary<int, TalentOrgInfo> talentOrgInfoList = GameDataMng.GameInfo.TalentDetail[CurTalentID].TalentInfo;


        if (!GameDataMng.UserInfo.Talents.TryGetValue(CurTalentID, out talentLevel))
        {
            talentLevel = 0;
            curTalentEffectValue = 0;
        }
        else
        {
            // TalentInfo must have an entry for every level the user owns; entry 0 is never read.
            curTalentEffectValue = talentOrgInfoList[talentLevel].intValue;
        }

        if (talentLevel < talentMaxLevel)
        {
            TalentOrgInfo OrgInfo = talentOrgInfoList[talentLevel + 1];
            talentNeedLevel = OrgInfo.NLevel;
            talentNeedExploit = OrgInfo.NExploit;
            nextTalentEffectValue = OrgInfo.intValue;
        }
        else
        {
            talentNeedLevel = 0;
            talentNeedExploit = 0;
            nextTalentEffectValue = 0;
        }

        ComUICtrl.CreatBlackBgFullScreen(this.gameObject, VectorHelper.WhereZ(15));
        Goblin.Create(this.transform, "GainCardInfo/TopBG_Treasure", new Vector3(0, 49, 0), gbd_GainCardInfo.TopBG_Treasure);
        Goblin.Create(this.transform, "GainCardInfo/TopBG_Treasure", new Vector3(0, 2.3f, 0), gbd_GainCardInfo.TopBG_Treasure);

        Goblin kuang_bg = Goblin.Create(this.transform, "NewTreasureSelectUI/Treasure_Kuang_BG", new Vector3(-47, 26, -6), gbd_TalentInfo.Kuang_BG);

        Goblin.Create(this.transform, "CommonBg/tanchukuang_bg_01", new Vector3(0, 0, 7), gbd_CommonBg.tanchukuang_bg_01);

        Goblin miaoshu = Goblin.Create(this.transform, "CommonBg/txt_bg1", new Vector3(0, -19.0f, 6.0f), gbd_CommonBg.txt_bg1);
        miaoshu.transform.localScale = Vector3.one * 0.73f;

        Goblin bg_xian = Goblin.CreateSimple(this.transform, new Vector3(17.60f, 26, 6), "CommonBtnUI/BaiXian");
        bg_xian.transform.localScale = Vector3.one * 0.730f;

        // Suffix added to the name line only when the talent is at max level.
        string _bitchText = string.Empty;
        if (talentLevel == talentMaxLevel)
        {
            _bitchText = edStr.Inst.GetStr("ZUIGOJI");
        }

        ComUICtrl.CreatText(this.gameObject, new Vector3(0, 59.5f, -5), "BiaoTiName", edStr.Inst.GetStr("YAN_JIU"), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left);
        ComUICtrl.CreatText(this.gameObject, new Vector3(0, 49, -5), "Name", GameDataMng.GameInfo.Talent[CurTalentID].Name + " " +
                                                                talentLevel + edStr.Inst.GetStr("JI") + _bitchText, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left);

        string image = "TalentInfo/";
        kuang_bg.SetCellTexture(image + GameDataMng.GameInfo.Talent[CurTalentID].Image);

        // Both effect blocks are first drawn with the current/next titles; the branch at the end
        // of Start then overwrites them by level.
        CurEffectTitle = ComUICtrl.CreatText(this.gameObject, CurEffectPos, "CurTalentEffect", string.Empty, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left);
        CurEffectTitle.Text = edStr.Inst.GetStr("COMMON_YELLOW") + edStr.Inst.GetStr("TALENT_UPDATE_CUREFFECT");
        CurEffectValue = ComUICtrl.CreatText(CurEffectTitle.gameObject, new Vector3(0, -5, -5),
            "CurTalentEffectValue", InsertValueInToDescr(GameDataMng.GameInfo.Talent[CurTalentID].Descr, curTalentEffectValue),
            Color.white, FontSize.MID, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 90);

        NextEffectTitle = ComUICtrl.CreatText(this.gameObject, NextEffectPos, "NextTalentEffect", string.Empty, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left);
        NextEffectTitle.Text = edStr.Inst.GetStr("COMMON_YELLOW") + edStr.Inst.GetStr("TALENT_UPDATE_NEXTEFFECT");
        NextEffectValue = ComUICtrl.CreatText(NextEffectTitle.gameObject, new Vector3(0, -5, -5),
           "NextTalentEffectValue", InsertValueInToDescr(GameDataMng.GameInfo.Talent[CurTalentID].Descr, nextTalentEffectValue),
           Color.white, FontSize.MID, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 90);

        TexButton upgradeButton = ComUICtrl.CreateTexButton(this.gameObject, new Vector3(-25, -51, -5), OnUpgradeBtn, edStr.Inst.GetStr("TALENT_UPGRADE"), "CommonBtnUI/red_button");
        TexButton backButton = ComUICtrl.CreateTexButton(this.gameObject, new Vector3(25, -51, -5), DestroySelf, edStr.Inst.GetStr("FAN_HUI"), "CommonBtnUI/red_button");
        // The button stays enabled only if CanUpgrade is true and the level rule holds: need level
        // of 0 or less, or Level + 1 at least the need. With need 10, Level 9 passes and Level 8
        // fails. Exploit is not part of this check; OnUpgradeBtn tests it.
        upgradeButton.controlIsEnabled &= CanUpgrade;
        upgradeButton.controlIsEnabled &= (talentNeedLevel <= 0 || GameDataMng.UserInfo.Level + 1 >= talentNeedLevel) ? true : false;
        ComUICtrl.CreatText(this.gameObject, new Vector3(0, 2.3f, -5), "updateNeed", edStr.Inst.GetStr("TALENT_UPDATE_NEED"), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left);
        // Requirement lines appear only below max level; ty starts at -10 and drops 8 per shown
        // line, giving rows at -10, -18 and -26.
        if (talentLevel < talentMaxLevel)
        {
            float tx = -37f;
            float ty = -10f;
            float space = 8f;
            // The needed value uses the first color tag when current exploit is enough and the
            // other when not, then switches to the white tag for the current value in parentheses.
            ComUICtrl.CreatText(this.gameObject, new Vector3(tx, ty, -5), "GongXun",
                edStr.Inst.GetStr("SUO_XU_GONG_XUN") + edStr.Inst.GetStr("MAO_HAO") + ((GameDataMng.UserInfo.Exploit >= talentNeedExploit) ? "[#2AFF00FF]" : "[#F63501FF]") + talentNeedExploit +
                "[#FFFFFFFF](" + edStr.Inst.GetStr("DANG_QIAN") + edStr.Inst.GetStr("MAO_HAO") + GameDataMng.UserInfo.Exploit + ")", Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);
            ty -= space;

            // Required arena rank for the next level; a smaller rank number meets it, so with
            // cRank 100 rank 50 passes and rank 150 fails. A value of 0 or less means no rank
            // requirement and no line.
            int cRank = talentOrgInfoList[talentLevel + 1].NRank;
            if (cRank > 0)
            {
                ComUICtrl.CreatText(this.gameObject, new Vector3(tx, ty, -5), "PaiMing",
                    edStr.Inst.GetStr("TALENT_UPDATE_BOSSRANK") + edStr.Inst.GetStr("MAO_HAO") + ((GameDataMng.UserInfo.ArenaRank <= cRank) ? "[#2AFF00FF]" : "[#F63501FF]") + cRank +
                    "[#FFFFFFFF](" + edStr.Inst.GetStr("DANG_QIAN") + edStr.Inst.GetStr("MAO_HAO") + GameDataMng.UserInfo.ArenaRank + ")", Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);
                ty -= space;
            }

            // The rank rule only gates the button below max level, since cRank is read only there.
            upgradeButton.controlIsEnabled &= (cRank <= 0 || GameDataMng.UserInfo.ArenaRank <= cRank) ? true : false;

            if (!string.IsNullOrEmpty(PreRequest))
            {
                ComUICtrl.CreatText(this.gameObject, new Vector3(tx, ty, -5), "QianZhiValue",
                    edStr.Inst.GetStr("QIAN_ZHI_TIAO_JIAN") + edStr.Inst.GetStr("MAO_HAO") + PreRequest, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);
                ty -= space;
            }

        }

        // Level 0 is tested first, so it wins even if max level is also 0: the current block is
        // blanked and the next block moves up with the upgrade-effect title. At max only the
        // current effect is shown, with the TALENT_CURRENT title; otherwise both are shown.
        if (talentLevel == 0)
        {
            CurEffectTitle.Text = string.Empty;
            CurEffectValue.Text = string.Empty;
            NextEffectTitle.transform.localPosition = CurEffectPos;
            NextEffectTitle.Text = edStr.Inst.GetStr("COMMON_YELLOW") + edStr.Inst.GetStr("TALENT_UPDATE_UPGRADEEFFECT");
            NextEffectValue.Text = InsertValueInToDescr(GameDataMng.GameInfo.Talent[CurTalentID].Descr, nextTalentEffectValue);
        }
        else if (talentLevel == talentMaxLevel)
        {
            CurEffectTitle.Text = edStr.Inst.GetStr("COMMON_YELLOW") + edStr.Inst.GetStr("TALENT_CURRENT");
            CurEffectValue.Text = InsertValueInToDescr(GameDataMng.GameInfo.Talent[CurTalentID].Descr, curTalentEffectValue);
            NextEffectTitle.Text = string.Empty;
            NextEffectValue.Text = string.Empty;
        }
        else
        {
            CurEffectTitle.Text = edStr.Inst.GetStr("COMMON_YELLOW") + edStr.Inst.GetStr("TALENT_UPDATE_CUREFFECT");
            CurEffectValue.Text = InsertValueInToDescr(GameDataMng.GameInfo.Talent[CurTalentID].Descr, curTalentEffectValue);
            NextEffectTitle.Text = edStr.Inst.GetStr("COMMON_YELLOW") + edStr.Inst.GetStr("TALENT_UPDATE_NEXTEFFECT");
            NextEffectValue.Text = InsertValueInToDescr(GameDataMng.GameInfo.Talent[CurTalentID].Descr, nextTalentEffectValue);
        }
    }

    protected override void Update()
    {
        base.Update();
    }

    /// <summary>
    /// Replaces every "{value}" in the description with the integer, so "+{value} attack" with 15
    /// becomes "+15 attack"; a description without the placeholder comes back unchanged.
    /// </summary>
    string InsertValueInToDescr(string Descr, int value) //插入属性到技能描述
    {
        string str = string.Empty;
        str = Descr.Replace("{value}", value.ToString());
        return str;
    }


    /// <summary>
    /// Rechecks exploit, the Level + 1 rule and CanUpgrade, but not rank or prerequisites. On
    /// success it runs UpdateAction, shows a tip and destroys the popup. Otherwise it builds a
    /// message from the level, exploit and prerequisite parts joined by commas and ends it with
    /// "。".
    /// </summary>
    void OnUpgradeBtn()
    {
        if (GameDataMng.UserInfo.Exploit >= talentNeedExploit &&
            GameDataMng.UserInfo.Level + 1 >= talentNeedLevel && CanUpgrade)
        {
            UpdateAction();

            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(edStr.Inst.GetStr("UPGRADE_SUCCESS"), 2.5f);
            GameObject.Destroy(this.gameObject);
        }
        else
        {
            string str = string.Empty;
            if (GameDataMng.UserInfo.Level + 1 < talentNeedLevel)
            {
                str += edStr.Inst.GetStr("UPGRADE_TALENT_PLAYERLEVEL_NOTENOUGH");
            }
            if (GameDataMng.UserInfo.Exploit < talentNeedExploit)
            {
                if (str == string.Empty)
                {
                    str += edStr.Inst.GetStr("UPGRADE_TALENT_EXPLOIT_NOTENOUGH");
                }
                else
                {
                    str += "," + edStr.Inst.GetStr("UPGRADE_TALENT_EXPLOIT_NOTENOUGH");
                }
            }

            bool isPreTalentNot = false;
            // A prerequisite is unmet when the user lacks that talent or holds it below the
            // required level.
            if (PreID_1 > 0)
            {
                if (!GameDataMng.UserInfo.Talents.ContainsKey(PreID_1) || GameDataMng.UserInfo.Talents[PreID_1] < PreLevel_1)
                {
                    isPreTalentNot = true;
                    if (str == string.Empty)
                    {
                        str += edStr.Inst.GetStr("UPGRADE_TALENT_PREREQUISITE_NOTENOUGH") + "(" + GameDataMng.GameInfo.Talent[PreID_1].Name + edStr.Inst
                        .GetStr("UPGRADE_TALENT_PREREQUISITE_NEED") + PreLevel_1 + edStr.Inst.GetStr("JI");
                    }
                    else
                    {
                        str += "," + edStr.Inst.GetStr("UPGRADE_TALENT_PREREQUISITE_NOTENOUGH") + "(" + GameDataMng.GameInfo.Talent[PreID_1].Name + edStr.Inst
                        .GetStr("UPGRADE_TALENT_PREREQUISITE_NEED") + PreLevel_1 + edStr.Inst.GetStr("JI");
                    }

                }
            }

            if (PreID_2 > 0)
            {
                if (!GameDataMng.UserInfo.Talents.ContainsKey(PreID_2) || GameDataMng.UserInfo.Talents[PreID_2] < PreLevel_2)
                {
                    isPreTalentNot = true;
                    if (str == string.Empty)
                    {
                        str += edStr.Inst.GetStr("UPGRADE_TALENT_PREREQUISITE_NOTENOUGH") + "(" + GameDataMng.GameInfo.Talent[PreID_2].Name + edStr.Inst
                        .GetStr("UPGRADE_TALENT_PREREQUISITE_NEED") + PreLevel_2 + edStr.Inst.GetStr("JI");
                    }
                    else
                    {
                        str += "," + GameDataMng.GameInfo.Talent[PreID_2].Name + edStr.Inst
                        .GetStr("UPGRADE_TALENT_PREREQUISITE_NEED") + PreLevel_2 + edStr.Inst.GetStr("JI");
                    }

                }
            }

            // The prerequisite parts open a "(" but share one closing ")", so with both unmet and
            // nothing before them the tip reads prefix(NameA need 3 JI,NameB need 2 JI)。
            if (isPreTalentNot)
            {
                str += ")";
            }

            str += "。";
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(str, 2.5f);
        }
    }
}
