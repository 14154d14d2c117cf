/*
 * Fills one talent list cell. Starting from the player's current level in a talent, it reads the
 * next level's row to get the exploit cost, the required player level and up to two prerequisite
 * talents with their levels. From these it builds a colored prerequisite text and a CanUpgrade
 * flag. It then creates the cell's state button, icon and texts. Button state and text contents
 * depend on whether the talent is at level 0, partly levelled or at MaxLevel, and on whether
 * prerequisites and exploit are met. Clicking the cell opens TalentUpdateUI with these values and
 * an action that sends UpSkillByExploit, whose reply goes to UpGradeTalent.
 */
using UnityEngine;
using System.Collections.Generic;
using LitJson;

public class PerTalentItemControll : UIListItemContainer
{
    private StateButton Btn_BG;
    private SpriteText NameText;
    private SpriteText LvUpNeedText;
    private SpriteText RequestExploitText;
    private SpriteText PreRequestText;
    private SpriteText RequestPlayerLevelText;

    /// <summary>
    /// GameInfo.Talent and TalentDetail are read by _talentID with the dictionary indexer, so an ID
    /// missing from either table throws KeyNotFoundException.
    /// </summary>
    public void SetPerTalentInfo(int _talentID)
    {
        int talentLevel = 0;
        int allExploit = 0;
        int allPlayerLevel = 0;
        int talentMaxLevel = GameDataMng.GameInfo.Talent[_talentID].MaxLevel;
        bool CanUpgrade = false;
        string PreRequest = string.Empty;

        string PreColor_1 = string.Empty;
        string PreColor_2 = string.Empty;

        string colorOrgStr = edStr.Inst.GetStr("COMMON_YELLOW");
        string colorGreenTemp = edStr.Inst.GetStr("COMMON_GREEN");
        string colorRedTemp = edStr.Inst.GetStr("FIGHTRESULT_RED");
        // A literal color string, used here where the other colors come from edStr lookups.
        string colorWhiteTemp = "[#FFFFFFFF]";

        int temp;
        // A talent the player has never learned is absent from Talents, so its level is taken as
        // 0.
        if (GameDataMng.UserInfo.Talents.TryGetValue(_talentID, out temp))
        {
            talentLevel = temp;
        }
        else
        {
            talentLevel = 0;
        }
        // Rows are keyed by level number. Below MaxLevel the code reads row talentLevel + 1, the
        // level bought next, so that row must exist.
        Dictionary<int, TalentOrgInfo> _talentList = GameDataMng.GameInfo.TalentDetail[_talentID].TalentInfo;

        // Both non-max branches read the same next-level row. At MaxLevel or above no row is read
        // and the cost is 0. For example, level 2 of a max of 5 reads row 3's NExploit.
        if (talentLevel == 0)
        {
            allExploit = _talentList[talentLevel + 1].NExploit;
        }
        else if (talentLevel > 0 && talentLevel < talentMaxLevel)
        {
            allExploit = _talentList[talentLevel + 1].NExploit;
        }
        else
        {
            allExploit = 0;
        }

        // The same rule applies to the player level required for the next talent level.
        if (talentLevel == 0)
        {
            allPlayerLevel = _talentList[talentLevel + 1].NLevel;
        }
        else if (talentLevel > 0 && talentLevel < talentMaxLevel)
        {
            allPlayerLevel = _talentList[talentLevel + 1].NLevel;
        }
        else
        {
            allPlayerLevel = 0;
        }

        //显示前置需求和解锁信息===========================

        int PreID_1;
        int PreID_2;

        int PreLevel_1;
        int PreLevel_2;

        // Prerequisite slots come from the next-level row. An ID of 0 or less marks an unused
        // slot, and its level is set to 0.
        if (talentLevel < talentMaxLevel)
        {
            PreID_1 = _talentList[talentLevel + 1].NCond1;
            if (PreID_1 > 0)
            {
                PreLevel_1 = _talentList[talentLevel + 1].NCond1Lv;
            }
            else
            {
                PreLevel_1 = 0;
            }

            PreID_2 = _talentList[talentLevel + 1].NCond2;
            if (PreID_2 > 0)
            {
                PreLevel_2 = _talentList[talentLevel + 1].NCond2Lv;
            }
            else
            {
                PreLevel_2 = 0;
            }

            // The color is red when the prerequisite talent is missing or below the needed level,
            // and green otherwise, including for an unused slot. For example, needing talent 7 at
            // level 3 while holding it at level 2 gives red.
            if (PreID_1 > 0
                && !(GameDataMng.UserInfo.Talents.ContainsKey(PreID_1) && GameDataMng.UserInfo.Talents[PreID_1] >= PreLevel_1)
                )
            {
                PreColor_1 = colorRedTemp;
            }
            else
            {
                PreColor_1 = colorGreenTemp;
            }

            if (PreID_2 > 0
                && !(GameDataMng.UserInfo.Talents.ContainsKey(PreID_2) && GameDataMng.UserInfo.Talents[PreID_2] >= PreLevel_2)
               )
            {
                PreColor_2 = colorRedTemp;
            }
            else
            {
                PreColor_2 = colorGreenTemp;
            }
        }
        else
        {
            // At MaxLevel no prerequisites apply. Both IDs become 0, which makes the check below
            // set CanUpgrade true, so the popup value is forced to false separately.
            PreID_1 = 0;
            PreLevel_1 = 0;

            PreID_2 = 0;
            PreLevel_2 = 0;

            PreColor_1 = colorRedTemp;
            PreColor_2 = colorRedTemp;
        }

        // When the first slot is 0, it alone decides the result: CanUpgrade becomes true and the
        // second slot is never checked.
        if (PreID_1 == 0)
        {
            CanUpgrade = true;
            PreRequest += string.Empty;
        }
        else if (PreID_1 > 0 && PreID_2 == 0)
        {
            if (GameDataMng.UserInfo.Talents.ContainsKey(PreID_1)
                && GameDataMng.UserInfo.Talents[PreID_1] >= PreLevel_1)
            {
                CanUpgrade = true;
                PreRequest += string.Empty;
            }
            else
            {
                CanUpgrade = false;
                // An unmet entry is built as color + talent name + required level + the JI string,
                // with the name and the number written directly together.
                PreRequest += PreColor_1 + GameDataMng.GameInfo.Talent[PreID_1].Name + PreLevel_1 + edStr.Inst.GetStr("JI");
            }
        }
        else if (PreID_2 > 0)
        {
            // Both slots are checked here, and CanUpgrade needs both of them met.
            bool met1 = GameDataMng.UserInfo.Talents.ContainsKey(PreID_1)
                && GameDataMng.UserInfo.Talents[PreID_1] >= PreLevel_1;
            bool met2 = GameDataMng.UserInfo.Talents.ContainsKey(PreID_2)
                && GameDataMng.UserInfo.Talents[PreID_2] >= PreLevel_2;
            if (met1 && met2)
            {
                CanUpgrade = true;
                PreRequest += string.Empty;
            }
            else
            {
                CanUpgrade = false;
                if (!met1)
                {
                    PreRequest += PreColor_1 + GameDataMng.GameInfo.Talent[PreID_1].Name + PreLevel_1 + edStr.Inst.GetStr("JI");
                }
                if (!met2)
                {
                    // A space separates the two unmet entries only when the first one was also
                    // unmet, so a single unmet entry never starts with a space.
                    PreRequest += (met1 ? string.Empty : " ") + PreColor_2 + GameDataMng.GameInfo.Talent[PreID_2].Name + PreLevel_2 + edStr.Inst.GetStr("JI");
                }
            }
        }
        //===========================显示前置需求和解锁信息



        //点击天赋升级绑定事件
        Btn_BG = ComUICtrl.CreateStateButton(this.gameObject, new Vector3(0.0f, 0.0f, -3.0f), "TalentInfo/kuang",
            () => {
                // Nothing is sent here. The action is handed to TalentUpdateUI as UpdateAction,
                // and the server reply goes to UpGradeTalent.
                System.Action _sureAction = () =>
                {
                    WebRequestHelper.UpSkillByExploit(_talentID, UpGradeTalent);
                };

                // The popup receives the values computed when this cell was built. The lambda
                // captures locals that never change afterwards, so later changes to player data
                // show only once the cell is filled again.
                TalentUpdateUI control = (TalentUpdateUI)PagesRoot.CreatePage<TalentUpdateUI>(false);
                control.transform.localPosition = new Vector3(0, 0, -350);
                control.UpdateAction = _sureAction;
                control.CurTalentID = _talentID;

                control.PreID_1 = PreID_1;
                control.PreID_2 = PreID_2;

                control.PreLevel_1 = PreLevel_1;
                control.PreLevel_2 = PreLevel_2;
                control.PreRequest = PreRequest;
                // Forced to false at MaxLevel, because that branch leaves both prerequisite IDs at
                // 0 and CanUpgrade true.
                control.CanUpgrade = talentLevel < talentMaxLevel ? CanUpgrade : false;
            }, string.Empty);

        // The icon path is the folder name followed by the talent's Image value from GameInfo.
        Goblin texture = Goblin.CreateSimple(Btn_BG.transform, new Vector3(0.0f, 3.3f, 1.0f),
            "TalentInfo/" + GameDataMng.GameInfo.Talent[_talentID].Image, null, GBE_Anchor.Center);

        // These texts start with default content, and the level branches below overwrite them for
        // each state.
        NameText = ComUICtrl.CreatText(Btn_BG.gameObject, new Vector3(0.0f, 18.88395f, -5.0f), "TalentName", GameDataMng.GameInfo.Talent[_talentID].Name,
            Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0f);
        LvUpNeedText = ComUICtrl.CreatText(Btn_BG.gameObject, new Vector3(0.0f, -12.5f, -5.0f), "LvUpNeed", edStr.Inst.GetStr("TALENT_UPDATE_NEED"), Color.white,
            FontSize.MID, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 40, 0f);
        RequestExploitText = ComUICtrl.CreatText(Btn_BG.gameObject, new Vector3(0.0f, -12.5f, -5.0f), "ExlpoitValue ", allExploit.ToString() + edStr.Inst.GetStr("TALENT_UPDATE_EXPLOIT"),
            Color.white, FontSize.MID, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 100, 0f);
        PreRequestText = ComUICtrl.CreatText(Btn_BG.gameObject, new Vector3(0.0f, -16.0f, -5.0f), "QianZhiValue", PreRequest,
            Color.white, FontSize.MID, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 30, 0f);
        // Gray while Level + 1 is below the required level, green otherwise. For example, player
        // level 9 with 10 required gives 10 < 10 false, so green, while level 8 gives gray.
        RequestPlayerLevelText = ComUICtrl.CreatText(Btn_BG.gameObject, new Vector3(-6.0f, -15.0f, -5.0f), "NeedLvValue ", edStr.Inst.GetStr("TALENT_UPDATE_PLAYERLEVEL") + allPlayerLevel.ToString() + edStr.Inst.GetStr("JI"),
            GameDataMng.UserInfo.Level + 1 < allPlayerLevel ? Color.gray : Color.green, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0f);

        if (talentLevel <= 0) //如果天赋等级为0则显示没有升级.
        {
            // With prerequisites met, the button keeps state 1. With them unmet, it takes state 2
            // and shows a red name, the unlock message and the prerequisite list.
            if (CanUpgrade)
            {
                // When exploit is short, the cost appears in red after the white label, with the
                // prerequisite text (empty when met) below it.
                if (GameDataMng.UserInfo.Exploit < allExploit)
                {
                    this.Btn_BG.SetButtonState(1, 0);

                    this.NameText.Text = colorOrgStr + GameDataMng.GameInfo.Talent[_talentID].Name;
                    this.NameText.Text += colorOrgStr + talentLevel.ToString() + edStr.Inst.GetStr("JI");

                    this.LvUpNeedText.Text = colorWhiteTemp + edStr.Inst.GetStr("TALENT_UPDATE_EXPLOIT") + " " + colorRedTemp + allExploit.ToString();
                    this.RequestExploitText.Text = string.Empty;
                    this.PreRequestText.Text = PreRequest;
                    this.RequestPlayerLevelText.Text = string.Empty;
                }
                else if (GameDataMng.UserInfo.Exploit >= allExploit)
                {
                    // With enough exploit at level 0, only the green can-upgrade message is shown.
                    this.Btn_BG.SetButtonState(1, 0);

                    this.NameText.Text = colorOrgStr + GameDataMng.GameInfo.Talent[_talentID].Name;
                    this.NameText.Text += colorOrgStr + talentLevel.ToString() + edStr.Inst.GetStr("JI");

                    this.LvUpNeedText.Text = string.Empty;
                    this.RequestExploitText.Text = colorGreenTemp + edStr.Inst.GetStr("TALENT_CAN_UPGRADE");
                    this.PreRequestText.Text = string.Empty;
                    this.RequestPlayerLevelText.Text = string.Empty;
                }
                else
                {
                    this.Btn_BG.SetButtonState(1, 0);

                    this.NameText.Text = colorOrgStr + GameDataMng.GameInfo.Talent[_talentID].Name;
                    this.NameText.Text += colorOrgStr + talentLevel.ToString() + edStr.Inst.GetStr("JI");

                    this.LvUpNeedText.Text =edStr.Inst.GetStr("TALENT_UPDATE_NEED");
                    this.RequestExploitText.Text = string.Empty;
                    this.PreRequestText.Text = PreRequest;
                    this.RequestPlayerLevelText.Text = string.Empty;
                }
            }
            else
            {
                this.Btn_BG.SetButtonState(2, 0);

                this.NameText.Text = colorRedTemp + GameDataMng.GameInfo.Talent[_talentID].Name;
                this.NameText.Text += colorRedTemp + talentLevel.ToString() + edStr.Inst.GetStr("JI");

                // Moved to y -10 for the unlock message; the position it was created at is -12.5.
                this.LvUpNeedText.transform.localPosition =new Vector3(0, -10,-5);
                this.LvUpNeedText.Text = edStr.Inst.GetStr("TALENT_UPDATE_OPENLOCK");
                this.RequestExploitText.Text = string.Empty;
                this.PreRequestText.Text = PreRequest;
                this.RequestPlayerLevelText.Text = string.Empty;
            }

        }
        else if (talentLevel > 0 && talentLevel < talentMaxLevel)
        {
            // For a partly levelled talent, the name stays in the normal color and the button
            // stays in state 1 even when prerequisites are unmet.
            if (CanUpgrade)
            {
                if (GameDataMng.UserInfo.Exploit < allExploit)
                {
                    this.Btn_BG.SetButtonState(1, 0);

                    this.NameText.Text = colorOrgStr + GameDataMng.GameInfo.Talent[_talentID].Name;
                    this.NameText.Text += colorOrgStr + talentLevel.ToString() + edStr.Inst.GetStr("JI");

                    this.LvUpNeedText.Text = colorWhiteTemp + edStr.Inst.GetStr("TALENT_UPDATE_EXPLOIT") + " " + colorRedTemp + allExploit.ToString();
                    this.RequestExploitText.Text = string.Empty;
                    this.PreRequestText.Text = PreRequest;
                    this.RequestPlayerLevelText.Text = string.Empty;
                }
                else if (GameDataMng.UserInfo.Exploit >= allExploit)
                {
                    this.Btn_BG.SetButtonState(1, 0);

                    this.NameText.Text = colorOrgStr + GameDataMng.GameInfo.Talent[_talentID].Name;
                    this.NameText.Text += colorOrgStr + talentLevel.ToString() + edStr.Inst.GetStr("JI");

                    // Same layout as the short-exploit case, but the cost is green and the label
                    // is placed at y -12.5.
                    this.LvUpNeedText.Text = colorWhiteTemp + edStr.Inst.GetStr("TALENT_UPDATE_EXPLOIT") + " " + colorGreenTemp + allExploit.ToString();
                    this.LvUpNeedText.transform.localPosition = new Vector3(0, -12.5f, -5);
                    this.RequestExploitText.Text = string.Empty;
                    this.PreRequestText.Text = PreRequest;
                    this.RequestPlayerLevelText.Text = string.Empty;
                }
                else
                {
                    this.Btn_BG.SetButtonState(1, 0);

                    this.NameText.Text = colorOrgStr + GameDataMng.GameInfo.Talent[_talentID].Name;
                    this.NameText.Text += colorOrgStr + talentLevel.ToString() + edStr.Inst.GetStr("JI");

                    this.LvUpNeedText.transform.localPosition = new Vector3(0, -10, -5);
                    this.LvUpNeedText.Text = edStr.Inst.GetStr("TALENT_UPDATE_NEED");
                    this.RequestExploitText.Text = string.Empty;
                    this.PreRequestText.Text = PreRequest;
                    this.RequestPlayerLevelText.Text = string.Empty;
                }
            }
            else
            {
                this.Btn_BG.SetButtonState(1, 0);

                this.NameText.Text = colorOrgStr + GameDataMng.GameInfo.Talent[_talentID].Name;
                this.NameText.Text += colorOrgStr + talentLevel.ToString() + edStr.Inst.GetStr("JI");

                this.LvUpNeedText.transform.localPosition = new Vector3(0, -10, -5);
                this.LvUpNeedText.Text = edStr.Inst.GetStr("TALENT_UPDATE_NEED");
                this.RequestExploitText.Text = string.Empty;
                this.PreRequestText.Text = PreRequest;
                this.RequestPlayerLevelText.Text = string.Empty;
            }
        }
        else
        {
            // At MaxLevel or above, the level is appended to the plain name set at creation, and
            // only the max-level message is shown.
            this.Btn_BG.SetButtonState(1, 0);

            this.NameText.Text += colorOrgStr + talentLevel.ToString() + edStr.Inst.GetStr("JI");

            this.LvUpNeedText.Text = string.Empty;
            this.RequestExploitText.Text = edStr.Inst.GetStr("TALENT_MAX_LEVEL");
            this.PreRequestText.Text = string.Empty;
            this.RequestPlayerLevelText.Text = string.Empty;
        }
    }

    /// <summary>
    /// Reply handler for UpSkillByExploit. It casts the result field to a string: only the exact
    /// value Succeed calls SetBtnTalent, and any other value just logs an error.
    /// </summary>
    private void UpGradeTalent(JsonData msg)
    {
        if ((string)msg["result"] =="Succeed")
        {
            MainMenuMeths.Inst.SetBtnTalent();
        }
        else
        {
            MyDebug.LogError("UpgradeTalentError");
        }
    }
}
