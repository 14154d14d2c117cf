/*
 * Fills one talent list item. SetPreSheShiTalentInfo finds the player's current level of a talent
 * and reads the next level's requirements from GameDataMng.GameInfo.TalentDetail. It then builds a
 * background sprite with texts, an icon and an upgrade button as children. The button's state
 * depends on the player's shown level against the required level and on gold against the cost.
 * Pressing it disables it and sends a "userTalent" WebRequest with the talent id; UpGradeTalent
 * receives the reply and shows a tip. Each call creates a fresh set of children.
 */
using System.Text;

public class PreSheShiItemControll : UIListItemContainer
{
    private AsyncTextureSprite BG;

    /// <summary>
    /// Required player level for the next talent level. It is assigned only when a next-level entry
    /// exists; otherwise it keeps its previous value, 0 on a fresh item, which selects the MAN_JI
    /// branch below.
    /// </summary>
    private int talentNeedLevel;

    private SpriteText PreRequestText;

    private SpriteText RequestExploitText;

    private SpriteText RequestItemlText;

    private ImageButton Btn_BG;

    private SpriteText Btn_BGText;

    private SpriteText CurTalentEffect;

    private TalentType talentType;

    private ImageButton Btn_UpgradeTalent;

    /// <summary>
    /// Every requirement value starts at 0 or empty, so a talent with no next-level entry keeps
    /// those defaults in the texts and button logic.
    /// </summary>
    public void SetPreSheShiTalentInfo(int _talentID)
    {
        int curLevel = 0;
        int needItemId = 0;
        string itemText = string.Empty;
        string itemCountText = string.Empty;
        int needGold = 0;
        int cond1Id = 0;
        int cond1Level = 0;
        int cond2Id = 0;
        int cond2Level = 0;
        string preRequestText = string.Empty;
        int ownedLevel = 0;
        // A talent the player has never learned counts as level 0.
        if (!GameDataMng.UserInfo.Talents.TryGetValue(_talentID, out ownedLevel)) {
            curLevel = 0;
        } else {
            curLevel = ownedLevel;
        }
        // Requirements are read from the entry at curLevel + 1. For example, owned level 2 reads
        // entry 3, and an unlearned talent reads entry 1.
        if (GameDataMng.GameInfo.TalentDetail[_talentID].TalentInfo.ContainsKey((curLevel + 1))) {
            needGold = GameDataMng.GameInfo.TalentDetail[_talentID].TalentInfo[(curLevel + 1)].NGold;
            needItemId = GameDataMng.GameInfo.TalentDetail[_talentID].TalentInfo[(curLevel + 1)].NItem;
            this.talentNeedLevel = GameDataMng.GameInfo.TalentDetail[_talentID].TalentInfo[(curLevel + 1)].NLevel;
            // With no required item (id 0 or less), the item line shows the player's current gold
            // instead. Otherwise it shows the item's name with a fixed count of "1".
            if (needItemId <= 0) {
                itemCountText = string.Empty;
                itemText = new StringBuilder().Append(edStr.Inst.GetStr("TALENT_CUR_GOLD")).Append(":  ").Append(GameDataMng.UserInfo.Gold).ToString();
            } else {
                itemCountText = "1";
                itemText = new StringBuilder().Append(GameDataMng.GameInfo.Item[needItemId].Name).Append(":  ").Append(itemCountText).ToString();
            }
            cond1Id = GameDataMng.GameInfo.TalentDetail[_talentID].TalentInfo[(curLevel + 1)].NCond1;
            // The condition level is read only for a positive condition id, so a missing condition
            // leaves its level at 0.
            if (cond1Id <= 0) {
                cond1Level = 0;
            } else {
                cond1Level = GameDataMng.GameInfo.TalentDetail[_talentID].TalentInfo[(curLevel + 1)].NCond1Lv;
            }
            cond2Id = GameDataMng.GameInfo.TalentDetail[_talentID].TalentInfo[(curLevel + 1)].NCond2;
            if (cond2Id <= 0) {
                cond2Level = 0;
            } else {
                cond2Level = GameDataMng.GameInfo.TalentDetail[_talentID].TalentInfo[(curLevel + 1)].NCond2Lv;
            }
            // Prerequisite text is added only when the player lacks the condition talent entirely.
            // Owning it at any level adds nothing here. Both conditions are appended straight onto
            // one string as name, level and the JI string.
            if (cond1Id > 0 && !GameDataMng.UserInfo.Talents.ContainsKey(cond1Id) && cond1Level > 0) {
                preRequestText = new StringBuilder().Append(preRequestText).Append(GameDataMng.GameInfo.Talent[cond1Id].Name).Append(cond1Level).Append(edStr.Inst.GetStr("JI")).ToString();
            }
            if (cond2Id > 0 && !GameDataMng.UserInfo.Talents.ContainsKey(cond2Id) && cond2Level > 0) {
                preRequestText = new StringBuilder().Append(preRequestText).Append(GameDataMng.GameInfo.Talent[cond2Id].Name).Append(cond2Level).Append(edStr.Inst.GetStr("JI")).ToString();
            }
        }
        this.BG = ComUICtrl.CreateAsyncTextureSprite(base.gameObject, new UnityEngine.Vector3(0f, 0f, 1f), "TalentInfo/kuang", default(System.Nullable<UnityEngine.Rect>));
        this.Btn_BG = ComUICtrl.CreateImageButton(this.BG.gameObject, new UnityEngine.Vector3(45f, -10.9f, -3f), "CommonBtnUI/botton", null, string.Empty, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
        // The button disables itself before sending the request. Nothing in this class enables it
        // again except a new SetPreSheShiTalentInfo call.
        this.Btn_BG.ButtonCallBack = delegate {
                    this.Btn_BG.controlIsEnabled = false;
                    // The request carries the talent id after the "paramas" key. The LitJson reply
                    // is passed to UpGradeTalent.
                    new WebRequest("userTalent", string.Empty, new System.Action<LitJson.JsonData>(this.UpGradeTalent), new string[] {
                            "paramas",
                            _talentID.ToString()});
                    return;
                };
        this.Btn_BGText = ComUICtrl.CreatText(this.Btn_BG.gameObject, new UnityEngine.Vector3(0f, 4f, -5f), "Btn_BGText", string.Empty, UnityEngine.Color.white, FontSize.MID, SpriteText.Anchor_Pos.Upper_Center, SpriteText.Alignment_Type.Center, 40, 0f);
        this.RequestExploitText = ComUICtrl.CreatText(this.BG.gameObject, new UnityEngine.Vector3(-21f, -6f, -5f), "Gold ", new StringBuilder().Append(edStr.Inst.GetStr("TALENT_NEED_GOLD")).Append(":  ").Append(needGold).ToString(), (GameDataMng.UserInfo.Exploit >= needGold) ? UnityEngine.Color.white : UnityEngine.Color.white, FontSize.MID, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 100, 0f);
        this.RequestItemlText = ComUICtrl.CreatText(this.BG.gameObject, new UnityEngine.Vector3(-21f, -12f, -5f), "Item", itemText, (((GameDataMng.UserInfo.Level + 1) >= needItemId) ? UnityEngine.Color.white : UnityEngine.Color.white), FontSize.MID, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 100, 0f);
        // Compares the shown level (stored Level + 1) with the required level. For example, stored
        // 9 shows as 10 and meets a requirement of 10.
        if ((GameDataMng.UserInfo.Level + 1) >= this.talentNeedLevel) {
            if (this.talentNeedLevel != 0) {
                this.Btn_BGText.transform.localPosition = new UnityEngine.Vector3(0f, 2f, -5f);
                this.Btn_BGText.Text = edStr.Inst.GetStr("TALENT_UPDATE_JIANSHE");
                // Gold must strictly exceed the cost to enable the button. With cost 500 and gold
                // 500, the button stays disabled and the cost text turns red.
                if (needGold >= GameDataMng.UserInfo.Gold) {
                    this.Btn_BG.controlIsEnabled = false;
                    this.RequestExploitText.SetColor(UnityEngine.Color.red);
                } else {
                    this.Btn_BG.controlIsEnabled = true;
                }
            } else {
                // A needed level of 0 takes this branch, which disables the button and shows the
                // MAN_JI string.
                this.Btn_BGText.transform.localPosition = new UnityEngine.Vector3(0f, 2f, -5f);
                this.Btn_BGText.Text = edStr.Inst.GetStr("MAN_JI");
                this.Btn_BG.controlIsEnabled = false;
            }
        } else {
            // When the level is too low, the button text moves up to y 4. An extra line at y -2.5,
            // scaled to 0.9, then states the needed level in parentheses.
            this.Btn_BGText.transform.localPosition = new UnityEngine.Vector3(0f, 4f, -5f);
            this.Btn_BGText.Text = edStr.Inst.GetStr("TALENT_UPDATE_JIANSHE");
            SpriteText needLevelText = ComUICtrl.CreatText(this.Btn_BG.gameObject, new UnityEngine.Vector3(0f, -2.5f, -5f), "Btn_BGText", new StringBuilder().Append("(").Append(edStr.Inst.GetStr("TALENT_NEED_LEVEL")).Append(this.talentNeedLevel).Append(")").ToString(), UnityEngine.Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 40, 0f);
            needLevelText.transform.localScale = (UnityEngine.Vector3.one * 0.9f);
            this.Btn_BG.controlIsEnabled = false;
        }
        // The talent icon path is "TalentInfo/" plus the talent's Image value.
        ComUICtrl.CreateAsyncTextureSprite(this.BG.gameObject, new UnityEngine.Vector3(-44.65f, -2.8f, -5f), new StringBuilder().Append("TalentInfo/").Append(GameDataMng.GameInfo.Talent[_talentID].Image).ToString(), default(System.Nullable<UnityEngine.Rect>));
        ComUICtrl.CreatText(this.BG.gameObject, new UnityEngine.Vector3(0f, 19f, -5f), "TalentName", new StringBuilder().Append("[#D1B785FF]").Append(GameDataMng.GameInfo.Talent[_talentID].Name).Append(edStr.Inst.GetStr("SHE_SHI")).ToString(), UnityEngine.Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0f);
        ComUICtrl.CreatText(this.BG.gameObject, new UnityEngine.Vector3(0f, -30f, -5f), "TalentName2", new StringBuilder().Append("[#D1B785FF]").Append(GameDataMng.GameInfo.Talent[_talentID].Name).Append(edStr.Inst.GetStr("JI_SHU")).ToString(), UnityEngine.Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0f);
        ComUICtrl.CreatText(this.BG.gameObject, new UnityEngine.Vector3(0f, 12.3f, -5f), "LvValue", new StringBuilder().Append(GameDataMng.GameInfo.Talent[_talentID].Name).Append(edStr.Inst.GetStr("DENG_JI")).Append(" ").Append(curLevel).ToString(), UnityEngine.Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0f);
        ComUICtrl.CreatText(this.BG.gameObject, new UnityEngine.Vector3(-25f, 7.5f, -5f), "Descr", GameDataMng.GameInfo.Talent[_talentID].Descr, UnityEngine.Color.white, FontSize.MID, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 85, 0f);
        return;
    }

    /// <summary>
    /// Reads the "result" field of the reply. "Succeed" shows the SHENG_JI tip. "Failure" shows the
    /// TONG_QIAN_BU_ZU_TIP tip and then calls SetBtnTalent. Any other value only logs an error.
    /// Each tip appears at y 50 for 2.5 seconds.
    /// </summary>
    private void UpGradeTalent(LitJson.JsonData msg)
    {
        if (msg["result"].ToString() != "Succeed") {
            if (msg["result"].ToString() != "Failure") {
                MyDebug.LogError("UpgradeTalentError");
            } else {
                MyPanelBase.CreatePopTip<Tip>(new UnityEngine.Vector3(0f, 50f, 0f), null).SetData(edStr.Inst.GetStr("TONG_QIAN_BU_ZU_TIP"), 2.5f);
                MainMenuMeths.Inst.SetBtnTalent();
            }
        } else {
            MyPanelBase.CreatePopTip<Tip>(new UnityEngine.Vector3(0f, 50f, 0f), null).SetData(edStr.Inst.GetStr("SHENG_JI"), 2.5f);
        }
        return;
    }

    /// <summary>
    /// Calls MainMenuMeths.Inst.SetBtnTalent, the same call UpGradeTalent makes on "Failure".
    /// </summary>
    private void SetBtnTalentCallBack()
    {
        MainMenuMeths.Inst.SetBtnTalent();
        return;
    }
}
