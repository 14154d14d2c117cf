using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 武将强化主界面
/// </summary>
public class StrengthenInfoMeths : PageBase
{
	#region 静态技术条中慰问卡牌坐标
	private const float y_1 = 29.43318f;
	private const float y_2 = 2.518524f;
	// Confirm/cancel buttons: drop below the info strip, and half the spacing between them.
	private const float BtnDis = -40f;
	private const int BtnInteval = 5;

	private static Vector3[] ViceCardPos =
   {
	   new Vector3(-50,29.43318f,-5),
	   new Vector3(-25,29.43318f,-5),
	   new Vector3(0,29.43318f,-5),
	   new Vector3(25,29.43318f,-5),
	   new Vector3(50,29.43318f,-5),
	   new Vector3(-50,2.518524f,-5),
	   new Vector3(-25,2.518524f,-5),
	   new Vector3(0,2.518524f,-5),
	   new Vector3(25,2.518524f,-5),
	   new Vector3(50,2.518524f,-5)
   };
	#endregion

	#region 变量/属性

	// 提肺丹数量
	private int iItemNum = 0;

	// 提飞弹数量UI
	private SpriteText setTuFeiDanNum;

	// 强化需要的银两
	private int strengthenGold;

	// 强化主卡ID
	private int mainCardID;

	// 是否强化至满级
	private bool isLevelMax;

	// 强化副卡列表
	private List<int> viceCardIDs;

	// 强化主卡背景
	public override int BG_Top_Y
	{
		get { return (int)MAIN_TOP; }
	}

	/// <summary>
	/// 点击取消按钮
	/// </summary>
	private TexButton QuXiaoBtn;

	/// <summary>
	/// 点击强化按钮
	/// </summary>
	private TexButton QueRenBtn;

	/// <summary>
	/// 翻倍强化按钮
	/// </summary>
	private ImageButton DoubleQianhuaBtn;

	/// <summary>
	/// 老等级信息
	/// </summary>
	private SpriteText stOldLevelText = null;

	/// <summary>
	/// 新等级信息
	/// </summary>
	private SpriteText stNewLevelText = null;

    /// <summary>
    /// 翻倍新等级信息
    /// </summary>
    private SpriteText stDoubleNewLevelText = null;

    /// <summary>
    /// 翻倍现有等级信息
    /// </summary>
    private SpriteText stDoubleOldLevelText = null;

    /// <summary>
    /// 拥有金额
    /// </summary>
    private SpriteText holdGold = null;

    /// <summary>
    /// 箭头-强化一次
    /// </summary>
    private Goblin atsArrowheadOld = null;

    /// <summary>
    /// 箭头-强化两次
    /// </summary>
    private Goblin atsArrowheadNew = null;
    /// <summary>
    /// 翻倍强化按钮
    /// </summary>
    private StateButton doubleStrengSbt;

    /// <summary>
    /// 是否选择翻倍强化
    /// </summary>
    private bool bIsSelected = false;

    /// <summary>
    /// 强化主卡的 攻击，防御，生命，技能经验（卡牌图）
    /// </summary>
    private int CardoldAtt, CardoldDef, CardoldHp, CardoldSkillLv;

    /// <summary>
    /// 强化卡牌图
    /// </summary>
    private NoBtnCardItem strengthenMainCard;

    /// <summary>
    /// 强化卡牌列表
    /// </summary>
    private List<GameObject> QiangHuaCardList = new List<GameObject>();

    private Vector3 scale = new Vector3(1, 1, 1);
    private float timeRate = 0.8f;          //一个cube从出生位置到位移结束整个过程大约执行相隔次数(第5个基本结束)
    private float timeOffest = 0.06f;           //每个cube开始之间相隔次数
    private float waittingTime = 0f;
    #endregion

    #region 方法

    public void init(int strengthenGold, int mainCardID, List<int> viceCardIDs)
    {
        this.strengthenGold = strengthenGold;
        this.mainCardID = mainCardID;
        this.isLevelMax = MainCardSelectMeths.IsLevelMax(mainCardID);
        this.viceCardIDs = viceCardIDs;
        this.bIsSelected = false;
    }
	#endregion
	
	#region UI默认配置


	public override void Start()
	{
		base.Start();

        if (!this.isLevelMax)
        {
            GameDataMng.UserInfo.userItem.TryGetValue(ItemID.ID_ITEM_TUFEIDAN, out iItemNum);

            Goblin InfoBg = Goblin.Create(transform, gbd_CommonBg.txt_bg1.AssetPath, new Vector3(0, (2 * InfoPos.y_1 - InfoPos.y - InfoSize.Height / 2), ((int)PZOrder.Top) - 1), gbd_CommonBg.txt_bg1);
            InfoBg.transform.localScale = new Vector3(1.05f, 0.7f, 1.0f);

            Goblin.CreateSimple(transform, new Vector3(-45, (3 * InfoPos.y_1 - InfoPos.y - InfoSize.Height / 2), -15), DaojuInfoConfig.TuFeiDanPic);

            this.setTuFeiDanNum = ComUICtrl.CreatText(InfoBg.gameObject, new Vector3(-28, 0, -5),"TuFeiDanDesc",
                string.Format(edStr.Inst.GetStr("CONSUME_YUANBAO_DOUBLE_STRENG_ITEM"), this.iItemNum,this.viceCardIDs.Count), Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Left);
            setTuFeiDanNum.transform.localScale = new Vector3(1 / 1.05f, 1 / 0.7f, 1);

            this.doubleStrengSbt = ComUICtrl.CreateStateButton(gameObject, new Vector3(49.32058f, (3 * InfoPos.y_1 - InfoPos.y - InfoSize.Height / 2), -15), gbk_ListSelect.SelectUp.AssetPath, () =>
            {
                SetTabState();
            });

            // 强化等级信息
            stOldLevelText = ComUICtrl.CreatText(gameObject, new Vector3(-22f, 1.5f * InfoPos.y_1 - InfoPos.y - InfoSize.Height / 2, -10),
                "OldLevel", edStr.Inst.GetStr("QIANG_HUA_YU_LAN"), Color.yellow, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Left);
            stOldLevelText.transform.localScale = scale;

            stNewLevelText = ComUICtrl.CreatText(gameObject, new Vector3(22f, 1.5f * InfoPos.y_1 - InfoPos.y - InfoSize.Height / 2, -10),
                "NewLevel", string.Empty, Color.yellow, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Left);
            stNewLevelText.transform.localScale = scale;

            atsArrowheadOld = Goblin.CreateSimple(transform, new Vector3(9.4f, 1.5f * InfoPos.y_1 - InfoPos.y - InfoSize.Height / 2, -5), gbk_StrengthenResultInfo.jiantou_Double);

            stDoubleOldLevelText = ComUICtrl.CreatText(gameObject, new Vector3(-22f, 1.25f * InfoPos.y_1 - InfoPos.y - InfoSize.Height / 2, -10),
                "DoubleOldLevel", edStr.Inst.GetStr("SHUANG_BEI_QIANG_HUA"), Color.gray, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Left);
            stDoubleOldLevelText.transform.localScale = scale;

            stDoubleNewLevelText = ComUICtrl.CreatText(gameObject, new Vector3(22f, 1.25f * InfoPos.y_1 - InfoPos.y - InfoSize.Height / 2, -10),
                "DoubleNewLevel", string.Empty, Color.gray, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Left);
            stDoubleNewLevelText.transform.localScale = scale;

            atsArrowheadNew = Goblin.CreateSimple(transform, new Vector3(9.4f, 1.25f * InfoPos.y_1 - InfoPos.y - InfoSize.Height / 2, -5), gbk_StrengthenResultInfo.jiantou_Double);
            atsArrowheadNew.SetCellColor(Color.gray);
        }

        // 显示拥有金额
        Goblin holdM = Goblin.Create(this.transform, gbd_CommonBg.tiao.AssetPath, new Vector3(0, -InfoSize.Height, 0), gbd_CommonBg.tiao);
		ComUICtrl.CreatText(holdM.gameObject, new Vector3(0, 0, -5), "OwnGold", edStr.Inst.GetStr("VICECARDSELECT_SUOCHIJINQIAN"),
			Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Left);
		holdGold = ComUICtrl.CreatText(holdM.gameObject, new Vector3(30, 0, -5), "OwnGoldValue", GameDataMng.UserInfo.Gold.ToString(),
			Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Left);

		ComUICtrl.CreatText(holdM.gameObject, new Vector3(-50, 0, -5), "ExpandGold", edStr.Inst.GetStr("VICECARDSELECT_QIANGHUASUOXU"),
			Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Left);
		ComUICtrl.CreatText(holdM.gameObject, new Vector3(-20, 0, -5), "ExpandGoldValue", this.strengthenGold.ToString(),
			Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Left);

		// 是否含有至尊竹简或钦差竹简提示
		foreach (int cardID in viceCardIDs)
		{
			if (GameDataMng.UserInfo.cards[cardID].Grade >= 2)
			{
                SpriteText tiShi = ComUICtrl.CreatText(gameObject, new Vector3(1.5f, -12.93793f, -15), "TiShi", edStr.Inst.GetStr("VICECARDSELECT_TISHI_GAOPINZHIKA"),
                     Color.red, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Center);
                tiShi.gameObject.AddComponent<BlinkSprite>();
                break;
			}
		}

		// 取消/确认 按钮
		string str1 = edStr.Inst.GetStr("QUE_DING");
		this.QueRenBtn = ComUICtrl.CreateTexButton(this.gameObject, new Vector3(-2*BtnInteval-40f, BtnDis+InfoPos.y-InfoSize.Height / 2, -5),
			() =>
			{
                if (doubleStrengSbt != null)
                    doubleStrengSbt.controlIsEnabled = false;
                if (bIsSelected)
                    DoStrengthenConfirm(true);
                else
				    DoStrengthenConfirm();

            }, str1, gbk_CommonBtnUI.tex_button.AssetPath, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
		NewGuidePage.checkGuide(this, NewGuidePage.GuideType.QiangHua_YuLan_AnNiu, this.QueRenBtn.Btn, null);

		string str2 = edStr.Inst.GetStr("QU_XIAO");
		this.QuXiaoBtn = ComUICtrl.CreateTexButton(this.gameObject, 
			new Vector3(2 * BtnInteval + 40f , BtnDis + InfoPos.y - InfoSize.Height / 2, -5),
			MainMenuMeths.Inst.SetBtnMainQiangHua, str2,gbk_CommonBtnUI.tex_button.AssetPath,SpriteText.Anchor_Pos.Middle_Center,SpriteText.Alignment_Type.Center);

		// 显示武将基本信息
		SetListItemInfo_vice(viceCardIDs);

        // 武将强化主卡背景（卡图，加载时发光效果）
        strengthenMainCard = ComUICtrl.CreateComponent<NoBtnCardItem>(transform,
            new Vector3(0, (InfoPos.y + CardNewSizeActive.Height / 2 + 15 - InfoSize.Height), ((int)PZOrder.Top) - 1));
        strengthenMainCard.SetCardIDInfo(GameDataMng.UserInfo.cards[mainCardID]);
        //增加了如果技能满级，不显示的方法

        //判断附属卡是否和主卡技能类别相同
        int skill = GameDataMng.UserInfo.cards[mainCardID].Skill;
        int skillLv = 0;
        if (GameDataMng.GameInfo.CardSkill.ContainsKey(skill))
        {
            skillLv = GameDataMng.GameInfo.CardSkill[skill].Level;
        }
        if ((skill != 0) && (skillLv != GameDataMng.GameInfo.CardSkillMaxLevel))
        {
            SpriteText skillShengjiShuoming = ComUICtrl.CreatText(strengthenMainCard.gameObject, new Vector3(25 + CardNewSizeActive.Width / 4, -1 * (CardNewSizeActive.Height / 2 - 3), ((int)PZOrder.Moving) - 1),
                "jiNengShengJiShuoMing", "", Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Left);
            skillShengjiShuoming.transform.localScale = scale;

            int upSkillLevelChance = 0;
            if (GameDataMng.GameInfo.JinengShengjiGailv.ContainsKey(skillLv))
            {
                upSkillLevelChance = GameDataMng.GameInfo.JinengShengjiGailv[skillLv];
            }
            int nSameSkill = 0;
            foreach (int cardID in viceCardIDs)
            {
                if (ViceCardSelectMeths.IsSameSkill(GameDataMng.UserInfo.cards[cardID].Skill, GameDataMng.UserInfo.cards[mainCardID].Skill))
                {
                    nSameSkill++;
                }
            }
            upSkillLevelChance = upSkillLevelChance * nSameSkill;
            if (upSkillLevelChance != 0)
            {
                skillShengjiShuoming.Text = (edStr.Inst.GetStr("COMMON_YELLOW") + string.Format(edStr.Inst.GetStr("ZHU_CA_JI_NENG_SHENG_JI_SHUO_MING"), (upSkillLevelChance > 100) ? 100 : upSkillLevelChance, skillLv + 1));
            }
        }
	}

    public void SetTabState()
    {
        if (!bIsSelected)
        {
            //更新图标状态
            int nCharge = viceCardIDs.Count - iItemNum;
            var dbItemJson = GameDataMng.GameInfo.Item[ItemID.ID_ITEM_TUFEIDAN];
            Action isEnough = () =>
            {
                //设置按钮状态
                doubleStrengSbt.SetButtonState(BtnState.AnNiu.AN_NIU_CHANG_BEI, 0);
                stOldLevelText.Color = Color.gray;
                stNewLevelText.Color = Color.gray;
                atsArrowheadOld.SetCellColor(Color.gray);
                stDoubleOldLevelText.Color = Color.yellow;
                stDoubleNewLevelText.Color = Color.yellow;
                atsArrowheadNew.SetCellColor(Color.yellow);
                bIsSelected = true;

            };
            if (nCharge <= 0)
            {
                isEnough();
            }
            else
            {
                if (dbItemJson.GoldPrice * (nCharge) + strengthenGold <= GameDataMng.UserInfo.Gold)
                {
                    cQueRenPage qrp = CreatePage<cQueRenPage>();
                    qrp.SetData(dbItemJson, DaojuPageType.Buy, (x) =>
                    {
                        GameDataMng.UserInfo.userItem.TryGetValue(ItemID.ID_ITEM_TUFEIDAN, out iItemNum);
                        setTuFeiDanNum.Text = string.Format(edStr.Inst.GetStr("CONSUME_YUANBAO_DOUBLE_STRENG_ITEM"), iItemNum, viceCardIDs.Count);
                        holdGold.Text = GameDataMng.UserInfo.Gold.ToString();
                        if (iItemNum >= viceCardIDs.Count)
                        {
                            isEnough();
                        }
                    });
                    qrp.MinNum = nCharge;
                    qrp.MaxNum = (GameDataMng.UserInfo.Gold - strengthenGold) / dbItemJson.GoldPrice;
                }
                else
                {
                    PopWindowRoot.instance.MsgBox(string.Format(edStr.Inst.GetStr("YIN_LIANG_BU_ZU"), nCharge, dbItemJson.Name, dbItemJson.GoldPrice * nCharge), edStr.Inst.GetStr("QUE_DING"), (Action)null);
                }
            }
        }
        else if (bIsSelected)
        {
            //更新状态
            doubleStrengSbt.SetButtonState(BtnState.AnNiu.AN_NIU_CHANG_ZHENG, 0);
            stOldLevelText.Color = Color.yellow;
            stNewLevelText.Color = Color.yellow;
            atsArrowheadOld.SetCellColor(Color.yellow);
            stDoubleOldLevelText.Color = Color.gray;
            stDoubleNewLevelText.Color = Color.gray;
            atsArrowheadNew.SetCellColor(Color.gray);
            bIsSelected = false;
        }
    }

    /// <summary>
    /// 显示技能条所有武将基本信息
    /// </summary>
    public void SetListItemInfo_vice(List<int> _cardID)
    {
        //格子中显示卡片头像缩略
        double totalExp = 0;
        int talentID = 0;
        int talentLeveValue = 0;
        if (GameDataMng.UserInfo.Talents.TryGetValue(GameDataMng.GameInfo.TalentCaolian, out talentID))
        {
            TalentInfo_M talent_table;
            TalentOrgInfo info;
            if (GameDataMng.GameInfo.TalentDetail.TryGetValue(GameDataMng.GameInfo.TalentCaolian, out talent_table) &&
                talent_table.TalentInfo.TryGetValue(talentID, out info))
            {
                talentLeveValue = info.intValue;
            }
        }

        string strAddExp;//强化提升预估增加经验值
        if (talentLeveValue == 0)
            strAddExp = string.Empty;
        else
            strAddExp = edStr.Inst.GetStr("COMMON_GREEN") + string.Format(edStr.Inst.GetStr("CAO_LIAN_JI_JI"), talentLeveValue);

        for (int i = 0; i < _cardID.Count; ++i)
        {
            var card = MyPanelBase.CreatePanel<Card>(transform, ViceCardPos[i]);
            var info = GameDataMng.UserInfo.cards[_cardID[i]];
            card.SetCardInfo(info, CardType.small);
            //卡牌名显示
            ComUICtrl.CreatText(card.gameObject, new Vector3(0, -16f, -10),
                "CardName", info.Name, Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Center);
            QiangHuaCardList.Add(card.gameObject);
            totalExp += System.Math.Round((1 / System.Math.Sqrt(System.Math.Sqrt(GameDataMng.UserInfo.cards[mainCardID].Level + 1)) * (20 + (info.Level + 1) * 10 + info.Soul * 2 / (info.Grade + 1))));
        }


        //计算强化后的新等级
        double addExpNormal = totalExp * (1 + talentLeveValue / 100.0f);
        int newExpNormal = (int)System.Math.Round((double)GameDataMng.UserInfo.cards[mainCardID].Exp + addExpNormal);
        MyDebug.Log(addExpNormal);
        int newLevelNormal = newExpNormal / 100 + 1;
        int newPecentNormal = newExpNormal % 100;
        if (newLevelNormal > GameDataMng.UserInfo.cards[mainCardID].MaxLevel + 1)
        {
            newLevelNormal = GameDataMng.UserInfo.cards[mainCardID].MaxLevel + 1;
            newPecentNormal = 0;
        }

        // 设置强化新等级信息 
        if (stNewLevelText != null)
        {
            stNewLevelText.Text = edStr.Inst.GetStr("DENG_JI") + newLevelNormal + edStr.Inst.GetStr("LEFT_BRAKET") + newPecentNormal + edStr.Inst.GetStr("PERCENT") + edStr.Inst.GetStr("RIGHT_BRAKET") + strAddExp;
        }

        //计算翻倍强化后的新等级
        double addExpDouble = totalExp * (2 + talentLeveValue / 100.0f);
        int newExpDouble = (int)System.Math.Round((double)GameDataMng.UserInfo.cards[mainCardID].Exp + addExpDouble);
        MyDebug.Log(addExpDouble);
        int newLevelDouble = newExpDouble / 100 + 1;
        int newPecentDouble = newExpDouble % 100;
        if (newLevelDouble > GameDataMng.UserInfo.cards[mainCardID].MaxLevel + 1)
        {
            newLevelDouble = GameDataMng.UserInfo.cards[mainCardID].MaxLevel + 1;
            newPecentDouble = 0;
        }

        //设置翻倍强化新等级信息， 
        if (stDoubleNewLevelText != null)
        {
            stDoubleNewLevelText.Text = edStr.Inst.GetStr("DENG_JI") + newLevelDouble + edStr.Inst.GetStr("LEFT_BRAKET") + newPecentDouble + edStr.Inst.GetStr("PERCENT") + edStr.Inst.GetStr("RIGHT_BRAKET") + strAddExp;
        }
    }


    /// <summary>
    /// 确认强化：武将牌依次移入强化主卡区域，最后一张到达后执行强化
    /// </summary>
    private void DoStrengthenConfirm(bool bIsDouble = false)
    {
        //QiangHuaCardList.Count是武将个数
        for (int i = 0; i < QiangHuaCardList.Count; i++)
        {
            if (i == QiangHuaCardList.Count - 1)
            {
                string strName = string.Empty;
                if (!bIsDouble)
                    strName = "DoQueRenBtn";
                else
                    strName = "DoQueRenBtn_Double";
                iTween.MoveTo(QiangHuaCardList[i].gameObject, iTween.Hash("position", strengthenMainCard.transform.position + new Vector3(-46f, -28.28299f, 15), "time", timeRate - timeOffest * i, "EaseType", "easeInOutSine", "onComplete", strName, "onCompleteTarget", gameObject, "delay", waittingTime));
            }
            else
            {
                iTween.MoveTo(QiangHuaCardList[i].gameObject, iTween.Hash("position", strengthenMainCard.transform.position + new Vector3(-46f, -28.28299f, 15), "time", timeRate - timeOffest * i, "EaseType", "easeInOutSine", "onComplete", "strengthenMainCardCreatWihteEff", "onCompleteTarget", gameObject, "delay", waittingTime));
            }
            waittingTime += (timeRate - 0.2f - timeOffest * i);
        }

        //隐藏按钮
        QueRenBtn.Btn.controlIsEnabled = false;
        QuXiaoBtn.Btn.controlIsEnabled = false;
    }

    /// <summary>
    /// 强化之后强化主卡的发白效果
    /// </summary>
    private void strengthenMainCardCreatWihteEff()
    {
        if (QiangHuaCardList.Count > 0)
        {
            GameObject strengthenMainCardWhite = new GameObject("WhiteEffectObj");                                      //卡牌背景发白效果对象
            strengthenMainCardWhite.AddComponent<ScreenWhiteEffect>().SetData(strengthenMainCardWhite.gameObject, 0.2f, 34.2f, 41.23f, Vector3.zero, true, 0f, 0.5f);     //添加发白效果
            strengthenMainCardWhite.transform.parent = strengthenMainCard.transform;
            strengthenMainCardWhite.transform.localPosition = new Vector3(-46, -28.28299f, -10);
        }
    }


    /// <summary>
    /// 确定强化按钮按下 白光消失后触发事件
    /// </summary>
    private void DoQueRenBtn()
    {
        strengthenMainCardCreatWihteEff();
        StrengthenConfirm();
    }

        /// <summary>
    /// 确定强化按钮按下翻倍触发事件
    /// </summary>
    private void DoQueRenBtn_Double()
    {
        strengthenMainCardCreatWihteEff();
        StrengthenConfirm(true);
    }

    /// <summary>
    /// 确定强化按钮按下 白光消失后触发事件(真正强化的部位)
    /// </summary>
    private void StrengthenConfirm(bool bIsDouble = false)
    {
        List<int> cardIDList = new List<int>();
        cardIDList.Add(mainCardID);
        cardIDList.AddRange(viceCardIDs);

        string strCardIdList = string.Empty;
        for (int i = 0; i < cardIDList.Count; i++)
        {
            strCardIdList += cardIDList[i].ToString();
            if (i < cardIDList.Count - 1)
            {
                strCardIdList += ',';
            }
        }

        if (!MainCardSelectMeths.IsLevelMax(mainCardID) || !MainCardSelectMeths.IsSkillLevelMax(mainCardID))
        {
            if (!bIsDouble)
                WebRequestHelper.StrengthenWujiangInfo(strCardIdList, 0, StrengthenMsgCallBack);
            else
            {
                MyDebug.Log("dbg----------------------------------------double: " + strCardIdList);
                WebRequestHelper.StrengthenWujiangInfo(strCardIdList, 1, StrengthenMsgCallBack);
            }

            CardoldAtt = GameDataMng.UserInfo.cards[mainCardID].Attack;
            CardoldDef = GameDataMng.UserInfo.cards[mainCardID].Defence;
            CardoldHp = GameDataMng.UserInfo.cards[mainCardID].HP;
            if (GameDataMng.GameInfo.CardSkill.ContainsKey(GameDataMng.UserInfo.cards[mainCardID].Skill))
            {
                CardoldSkillLv = GameDataMng.GameInfo.CardSkill[GameDataMng.UserInfo.cards[mainCardID].Skill].Level;
            }
        }
        else
        {
            string txt = edStr.Inst.GetStr("ERRORTIPS_STRENGTHEN_LEVELMAX");
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(txt, 2.5f);
        }
    }

    /// <summary>
    /// 强化前端表现，收到强化结果后的回调
    /// </summary>
    private void StrengthenMsgCallBack(LitJson.JsonData msg)
    {
        if ((string)msg["result"] == "Succeed")
        {
            StrengthenResultMsg strengthenResultInfo = GameDataMng.JsonToObject<StrengthenResultMsg>(msg);
            PagesRoot.CreatePageAtRoot<StrengthenResultMeths>().init(mainCardID, strengthenResultInfo, CardoldAtt, CardoldDef, CardoldHp, CardoldSkillLv);  //跳转到卡牌强化结果界面
        }
        else if ((string)msg["result"] == "Failure")//强化失败回调（比如钱不够，则提示不足返回强化页面）
        {
            PopWindowRoot.instance.MsgBox(edStr.Inst.GetStr("TONG_QIAN_BU_ZU_TIP"), edStr.Inst.GetStr("QUE_DING"), MainMenuMeths.Inst.SetBtnMainQiangHua);
        }        
        else
        {
            MyDebug.Log("StrengthenMsgCallBack Eorr");
        }
    }
    #endregion

    #region 功能函数

    /// <summary>
    /// 切换翻倍强化状态
    /// </summary>
    private void adf()
    {
         SetTabState();
    }

    private void adg()
    {
        if (doubleStrengSbt != null)
            doubleStrengSbt.controlIsEnabled = false;
        if(bIsSelected)
             DoStrengthenConfirm(true);
        else
            DoStrengthenConfirm();
    }

    #endregion
}
