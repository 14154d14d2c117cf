/*
 * Level-up popup. cUpLevel holds old and new caps read from JSON by initWithParam, which must run
 * before Start because Start reads msg at once. Start lists three old -> new rows, builds the
 * reward text for the level just reached and adds a blink button. Pressing it either jumps to the
 * main-screen guide when the new level unlocks a feature, or runs DoBlink. DoBlink chains an
 * optional gift box and a column-unlock panel before destroying the page, and it may open the
 * daily sign-in. The code treats UserInfo.Level + 1 as the level just reached.
 */
using UnityEngine;
using System.Collections.Generic;

using System;


/// <summary>
/// Old and new values for energy cap, column count and friend cap, filled by JsonToObject in
/// initWithParam; the column difference later decides whether the column panel opens.
/// </summary>
public class cUpLevel
{
    public int userOldEnergy;
    public int userNewEneygy;
    public int userOldColumn;
    public int userNewColumn;
    public int userOldMaxFriend;
    public int userNewMaxFriend;
}

public class cUpgradePage : UpgradeBase
{
    cUpLevel msg;

    SpriteText tiLiHuiFuText;
    /// <summary>
    /// Gift id for the new level; it stays -1 unless CreateText finds a positive RewardID, and
    /// DoBlink opens the gift box only when it is above 0.
    /// </summary>
    int liBaoId = -1;

    /// <summary>
    /// Blink button object; DoBlink destroys it before opening a follow-up panel.
    /// </summary>
    GameObject blinkObj;
    override public void Start()
    {
        base.Start();
        SEManager.playSE("Audios/huanhu", false, false, null);

        Goblin.Create(transform, "UpGrade/Kuang_BG", new Vector3(0, -9, 2f), gbd_UpGrade.Kuang_BG);

        UpgradeData tiLiSXZUpgradeData = new UpgradeData(
            edStr.Inst.GetStr("TI_LI_SHANG_XIAN_ZHI"),
            "   " + msg.userOldEnergy, " -> " + edStr.Inst.GetStr("COMMON_GREEN") + msg.userNewEneygy);

        UpgradeData haoYouSXZUpgradeData = new UpgradeData(
            edStr.Inst.GetStr("HAO_YOU_SHANG_XIAN_ZHI"),
            "   " + msg.userOldMaxFriend, " -> " + edStr.Inst.GetStr("COMMON_GREEN") + msg.userNewMaxFriend);

        UpgradeData WuJiangLanWeiShU = new UpgradeData(
            edStr.Inst.GetStr("WU_JIANG_LAN_WEI_SHU"),
            "   " + msg.userOldColumn, " -> " + edStr.Inst.GetStr("COMMON_GREEN") + msg.userNewColumn);

        List<UpgradeData> upgradeDataList = new List<UpgradeData>();
        upgradeDataList.Add(tiLiSXZUpgradeData);
        upgradeDataList.Add(haoYouSXZUpgradeData);
        upgradeDataList.Add(WuJiangLanWeiShU);
        
        SetTextData(upgradeDataList);
        
        SetLvUpObj("UpGrade/lv_up");
        
        // Must run before the button can be pressed, since it sets liBaoId, which DoBlink reads.
        CreateText();

        System.Action blinkCallBack = null;
//身份是少1级
        if (GameDataMng.UserInfo.Level+1 == GameDataMng.GameInfo.OpenFighting || GameDataMng.UserInfo.Level+1 == GameDataMng.GameInfo.ArenaLevel || GameDataMng.UserInfo.Level + 1 == GameDataMng.GameInfo.OpenChibizhizhan)
        {
            blinkCallBack = GoMainMenuGuide;
        }
        else
        {
            blinkCallBack = DoBlink;
        }

        blinkObj = ComUICtrl.CreateBlink(gameObject, blinkCallBack, -79.25f, -100).gameObject;
    }

    /// <summary>
    /// Calls CreateTempDisableInputBtn(1), closes this page and every popup, then returns to the
    /// main screen.
    /// </summary>
    private void GoMainMenuGuide()
    {
        MainMenuMeths.Inst.CreateTempDisableInputBtn(1);
        DestroySelf();

        PopWindowRoot.instance.DestroyAllChildren();

        MainMenuMeths.Inst.SetBtnMainZhuYe();
    }

    void SetTextData(List<UpgradeData> upgradeDataList)
    {
        // All rows share x -19.7 and step down 8 from y 18.5, giving 18.5, 10.5 and 2.5 for the
        // three rows built in Start. Each row joins the label, the old value and the ' -> ' new
        // value with no separator.
        float startPos = -19.7f;
        float vspace = 18.5f;
        int index = 0;

        foreach (var item in upgradeDataList)
        {
            string splitStr = string.Empty;

            ComUICtrl.CreatText(gameObject, new Vector3(startPos, vspace, -2),
                                "upgradeDataListDataItem",
                                item.upTypeStr + splitStr + item.upOrgValue
                             + item.upCurValue,
                                Color.white, FontSize.MID, SpriteText.Anchor_Pos.Left, SpriteText.Alignment_Type.Left);
            vspace += -8;

            index++;
        }
    }

    void DoBlink()
    {
        // Positive when the level-up added columns; the delegates below capture it, so the column
        // panel opens after the gift box closes.
        int anLanDeltaColNum = msg.userNewColumn - msg.userOldColumn;
        // 是否给大礼包奖励
        if (liBaoId > 0) {
            if (blinkObj != null) {
                Destroy(blinkObj);
            }
            cBaoXiang baoXiangPage = MyPanelBase.CreatePanel<cBaoXiang>(transform, new Vector3(0, 0, -37));
            baoXiangPage.SetData (GameDataMng.GameInfo.BagReward [liBaoId], delegate {
                // 判断是否有武将栏升级开启，是就弹出武将栏开启界面，否就销毁
                if (anLanDeltaColNum > 0)
                {
                    WuJiangLanPanel wuJiangLanPage = MyPanelBase.CreatePanel<WuJiangLanPanel>(transform, new Vector3(0, 0, -33));
                    wuJiangLanPage.SetData(delegate
                    {
                        if (gameObject)
                        {
                            Destroy(gameObject);
                        }
                    });
                }
                else
                {
                    if (gameObject)
                    {
                        Destroy(gameObject);
                    }
                }
            });
        } else {
            // 是否开启武将栏
            if (anLanDeltaColNum > 0)
            {
                if (blinkObj != null)
                {
                    Destroy(blinkObj);
                }
                WuJiangLanPanel WuJiangLanPage = MyPanelBase.CreatePanel<WuJiangLanPanel>(transform, new Vector3(0, 0, -33));
                WuJiangLanPage.SetData(delegate
                {
                    if (gameObject)
                    {
                        Destroy(gameObject);
                    }
                });
            }
            else
            {
                // 销毁界面
                if (gameObject)
                {
                    Destroy(gameObject);
                }
            }
        }
		// 如果新手引导正在进行的话，之前回到主界面的话提示框不再弹出了
		if (NewGuidePage.isGuiding) {

			MainMenuMeths.Inst.SetBtnMainZhuYe ();

		} else {
			// 根据玩家等级判断弹哪个签到界面
			if (GameDataMng.UserInfo.Level+1 == 4 && GameDataMng.UserInfo.CurrentTime >= GameDataMng.GameInfo.Activity[10].STime &&
				GameDataMng.UserInfo.CurrentTime <= GameDataMng.GameInfo.Activity[10].ETime)
			{
				// 如果今天还没有签领就会弹出签到界面
				if (GameDataMng.UserInfo.LoginAward == LoginAwardType.NoGetAward) {

					WebRequestHelper.DailyLogin (delegate (LitJson.JsonData msg) {
						MainMenuMeths.Inst.CreateQianDaoPage (msg, MainMenuMeths.Inst.SetBtnMainZhuYe);
					});

				}
			}
		}
    }

    /// <summary>
    /// Returns the first level above curLevel and below UserLevelExpMax.Count whose RewardID is
    /// positive, or 0 when none is found. Example: curLevel 10 with rewards at 12 and 15 returns
    /// 12; calling again with 12 returns 15.
    /// </summary>
    int GetNextReward (int curLevel) {
        int maxlevel = 0;

        for (int i = ++curLevel; i < GameDataMng.GameInfo.UserLevelExpMax.Count; i++)
        {
            if (GameDataMng.GameInfo.UserLevelExpMax [i].RewardID > 0) {
                maxlevel = i;
                break;
            }
        }
        return maxlevel;
    }
    // 更改提示语
    void CreateText()
    {
        #region 大框框部分
        tiLiHuiFuText = ComUICtrl.CreatText(gameObject, new Vector3(0, 29.50634f, -2),
                                     "TI_LI_HE_JUN_LING", string.Empty,
                                     Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle, SpriteText.Alignment_Type.Center);

        // The heading shows the level just reached, Level + 1.
        tiLiHuiFuText.Text = string.Format(edStr.Inst.GetStr("GONG_XI_ZHU_GONG_SHENG_JI"), " " + (GameDataMng.UserInfo.Level+1) + " ")
                           + "\n" + edStr.Inst.GetStr("COMMON_YELLOW") + edStr.Inst.GetStr("TI_LI_HE_JUN_LING");
        
        ComUICtrl.CreatText (gameObject, new Vector3 (0, -10, -2), 
                             "shengJiJiangLi", edStr.Inst.GetStr("SHENG_JI_JIANG_LI"), 
                             Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle, SpriteText.Alignment_Type.Center);
        
        int shengJiTongQian = 0;
        int shengJiYuanBao = 0;
		int levelReward = 0;

        // Gold, yuanbao and RewardID come from the entry keyed by the new level; without such an
        // entry all three stay 0.
        foreach (var item in GameDataMng.GameInfo.UserLevelExpMax)
        {
            if (item.Key == (GameDataMng.UserInfo.Level+1))
            {
                shengJiTongQian = item.Value.Gold;
                shengJiYuanBao = item.Value.YuanBao;
				levelReward = item.Value.RewardID;
                break;
            }
        }

        ComUICtrl.CreatText(gameObject, new Vector3(-4.917008f, -18.5f, -2),
                                 "shengJiTongQian", shengJiTongQian.ToString(),
                                 Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle, SpriteText.Alignment_Type.Center);
        ComUICtrl.CreatText(gameObject, new Vector3(24.613f, -18.5f, -2),
                                    "shengJiYuanBao", shengJiYuanBao.ToString(),
                                    Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle, SpriteText.Alignment_Type.Center);

		SpriteText tex = ComUICtrl.CreatText(gameObject, new Vector3(7.666158f, -37.55017f, -2),
            "huoDe_1", string.Empty,
            Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle, SpriteText.Alignment_Type.Center,58);

		SpriteText tex2 = ComUICtrl.CreatText(gameObject, new Vector3(7.666158f, -57.0169f, -2),
			"huoDe_2", string.Empty,
			Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle, SpriteText.Alignment_Type.Center,58);

        int curLevel = GameDataMng.UserInfo.Level + 1;
        int maxlevel = GetNextReward (curLevel);
        // With a reward at this level, line one congratulates and stores liBaoId for DoBlink, and
        // line two names the next reward level, or the max-level text when there is none.
        if (levelReward > 0) {
            tex.Text = string.Format(edStr.Inst.GetStr ("GONG_XI_NIN_HUO_DE"), (GameDataMng.UserInfo.Level + 1) + "");
			// 第一行 
			liBaoId = levelReward;
            ComUICtrl.CreateAsyncTextureSprite(gameObject,new Vector3(-23.1177f, -42.42917f),"UpGrade/gou");
            // 检查是否会有下一个礼包
            if (maxlevel > 0) {
				tex2.Text = string.Format (edStr.Inst.GetStr ("ZAI_TI_SHENG_HUO_DE"), (maxlevel - curLevel).ToString (), maxlevel.ToString ());
            } else {
				tex2.Text = edStr.Inst.GetStr ("MAN_JI");
            }
		} else {
			// 第二行
			// 检查是否会有下一个礼包
			if (maxlevel > 0) {
				// Without a reward at this level, line one names the next reward level and line
				// two the one after it.
				tex.Text = string.Format (edStr.Inst.GetStr ("ZAI_TI_SHENG_HUO_DE"), (maxlevel - curLevel).ToString (), maxlevel.ToString ());
			} else {
				tex.Text = edStr.Inst.GetStr ("MAN_JI");
			}

			// 第三行
			curLevel = maxlevel;
			// The second search starts from the first reward level found. Example: new level 10
			// with rewards at 12 and 15: line one shows 12 - 10 = 2 and 12, this search finds 15,
			// and line two shows 15 - 10 = 5, counted from the new level rather than from 12.
			maxlevel = GetNextReward (curLevel);
			if (maxlevel > 0) {
				tex2.Text = string.Format (edStr.Inst.GetStr ("ZAI_TI_SHENG_HUO_DE"), (maxlevel - (GameDataMng.UserInfo.Level + 1)).ToString (), maxlevel.ToString ());
			} else {
				tex2.Text = edStr.Inst.GetStr ("MAN_JI");
			}
		}
        #endregion
    }
    void initWithParam(params object[] param)
    {
        // param[0] must be the level-up JsonData; its fields map onto cUpLevel, and Start reads
        // the result.
        msg = GameDataMng.JsonToObject<cUpLevel>(param[0] as LitJson.JsonData);
    }
}
