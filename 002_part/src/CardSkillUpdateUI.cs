/*
 * Shows one card's skill at its current and next level and lets the player upgrade it with gold or
 * yuanbao. init must be called before Start, since Start reads ThisCardInfo immediately. Start
 * draws the static comparison, the two option buttons, the rate number, the cost texts and an
 * upgrade button with no callback, then calls setUseGold(true) to fill them for the gold option.
 * setUseGold rewrites the texts, enablement and upgrade callback each time the option changes. The
 * server reply reaches skillUpgradeMsgCallback, which on success runs UpdateCallBack and closes
 * the page.
 */
using UnityEngine;
using LitJson;
using System;

public class CardSkillUpdateUI : PageBase
{
    private OneCardInfo ThisCardInfo;
    /// <summary>
    /// Owner's action, run after a successful upgrade and before the page is destroyed.
    /// </summary>
    private System.Action UpdateCallBack;

    public override string BG_Name
    {
        get { return "Help/HelpBG"; }
    }
    public override int BG_Top_Y
    {
        get { return PageBase.MAIN_TOP; }
    }

    /// <summary>
    /// Only stores the card and callback and draws nothing; it has to run before Start.
    /// </summary>
    public void init(OneCardInfo oneCardInfo, System.Action afterUpdateAction)
    {
        ThisCardInfo = oneCardInfo;
        UpdateCallBack = afterUpdateAction;
    }

    public override void Start()
    {
        base.Start();

        // One CardSkill entry supplies the name and level for both halves of the comparison.
        OneSkillInfo currentSkillInfo = GameDataMng.GameInfo.CardSkill[ThisCardInfo.Skill];

        ComUICtrl.CreatText(this.gameObject, new Vector3(-10, 97, -5), "JiNengShengJi", edStr.Inst.GetStr("SHENG_JI_JI_NENG"), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0);

        float tempY = 85f;

        Goblin.Create(this.transform, "CommonBg/biaoti_bg", new Vector3(0, tempY, -1), gbd_CommonBg.biaoti_bg);
        ComUICtrl.CreatText(this.gameObject, new Vector3(0, tempY, -5), "JiNengShengJiHou", edStr.Inst.GetStr("SHENG_JI_QIAN"), Color.yellow, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0);

        Goblin.Create(this.transform, "CommonBg/txt_bg2", new Vector3(0, tempY - 20, -1), gbd_CommonBg.txt_bg2);
        ComUICtrl.CreatText(this.gameObject, new Vector3(-20, tempY - 10, -5), "SkillName", edStr.Inst.GetStr("COMMON_BlUE") + currentSkillInfo.Name, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0);
        ComUICtrl.CreatText(this.gameObject, new Vector3(10, tempY - 10, -5), "SkillLevelValue", "Lv " + currentSkillInfo.Level, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0);
        ComUICtrl.CreatText(this.gameObject, new Vector3(0, tempY - 20, -5), "SkillInfo", currentSkillInfo.Descr, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0);

        // 升级后技能
        tempY = 40f;

        Goblin.Create(this.transform, "CommonBg/biaoti_bg", new Vector3(0, tempY, -1), gbd_CommonBg.biaoti_bg);
        ComUICtrl.CreatText(this.gameObject, new Vector3(0, tempY, -5), "JiNengShengJiHou", edStr.Inst.GetStr("SHENG_JI_HOU"), Color.yellow, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0);

        Goblin.Create(this.transform, "CommonBg/txt_bg2", new Vector3(0, tempY - 20, -1), gbd_CommonBg.txt_bg2);
        ComUICtrl.CreatText(this.gameObject, new Vector3(-20, tempY - 10, -5), "SkillAfterUpdatName", edStr.Inst.GetStr("COMMON_BlUE") + currentSkillInfo.Name, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0);
        // The next level is shown as current + 1. Its description is read from the entry whose id
        // is Skill + 100 (skill 12 reads entry 112), while the name is reused from the current
        // entry.
        ComUICtrl.CreatText(this.gameObject, new Vector3(10, tempY - 10, -5), "SkillAfterUpdatNameValue", "Lv " + (currentSkillInfo.Level + 1), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0);
        ComUICtrl.CreatText(this.gameObject, new Vector3(0, tempY - 20, -5), "SkillAfterUpdateInfo", GameDataMng.GameInfo.CardSkill[ThisCardInfo.Skill + 100].Descr, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0);

        // Each option button switches the display through setUseGold; the two buttons only look
        // like a pair because setUseGold sets both states.
        useGoldBtn = ComUICtrl.CreateStateButton(this.gameObject, new Vector3(-45f, -5f, -5f), "CommonBtnUI/choose", () => { setUseGold(true); }, string.Empty);
        ComUICtrl.CreatText(this.gameObject, useGoldBtn.transform.localPosition + Vector3.right * 20, "UseGold", edStr.Inst.GetStr("SHIYONG_TONGQIAN_SHENGJI"), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0);
        useYuanbaoBtn = ComUICtrl.CreateStateButton(this.gameObject, new Vector3(-45f, -25f, -5f), "CommonBtnUI/choose", () => { setUseGold(false); }, string.Empty);
        ComUICtrl.CreatText(this.gameObject, useYuanbaoBtn.transform.localPosition + Vector3.right * 20, "UseYuanbao", edStr.Inst.GetStr("SHIYONG_YUANBAO_SHENGJI"), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0);


        ComUICtrl.CreatText(this.gameObject, new Vector3(10, -15, -5), "ChengGongLv", edStr.Inst.GetStr("CARDUPDATE_CHENGGONG_LV"), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0);
        ChengGongLv_num = ComUICtrl.CreateNumSprite(this.gameObject, new Vector3(30, -15, -5), "ImageNum/CardSkillUpdateNum", 35);

        Need_text = ComUICtrl.CreatText(this.gameObject, new Vector3(-50, -42, -5), "NeedValue", string.Empty, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0);
        Cur_text = ComUICtrl.CreatText(this.gameObject, new Vector3(10, -42, -5), "CurValue", string.Empty, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0);

        ComUICtrl.CreateImageButton(this.gameObject, new Vector3(30, -66.66f, -5f), "CommonBtnUI/bigbotton", DestroySelf, edStr.Inst.GetStr("FAN_HUI"), SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
        // Created with a null callback and empty text; setUseGold(true) below assigns both before
        // the player can press it.
        shengjiBtn = ComUICtrl.CreateImageButton(this.gameObject, new Vector3(-30, -66.66f, -5f), "CommonBtnUI/bigbotton", null, string.Empty, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);

        setUseGold(true);
    }

    private StateButton useGoldBtn;
    private StateButton useYuanbaoBtn;
    private NumberSprite ChengGongLv_num;
    private SpriteText Need_text, Cur_text;
    private ImageButton shengjiBtn;

    /// <summary>
    /// Looks up the upgrade costs for level current + 1 in SkillUpgrade_data. With b true the gold
    /// option is marked with state 4 and yuanbao with state 1, the rate shows Probably, and the
    /// button is enabled only when NeedGold &lt;= Gold. With b false the states swap, the rate
    /// shows 100, and the button stays enabled but becomes either an upgrade or a recharge action
    /// depending on funds.
    /// </summary>
    private void setUseGold(bool b)
    {
        int updateLevel = GameDataMng.GameInfo.CardSkill[ThisCardInfo.Skill].Level + 1;
        SkillUpgradedataInfo skillUpgradeInfo = GameDataMng.GameInfo.SkillUpgrade_data[updateLevel];
        if (b)
        {
            useGoldBtn.SetButtonState(4, 0);
            useYuanbaoBtn.SetButtonState(1, 0);
            // "b" is appended to the number string given to the sprite; for example, Probably 35
            // becomes "35b".
            ChengGongLv_num.SetNumber(skillUpgradeInfo.Probably + "b");
            bool money_enough = skillUpgradeInfo.NeedGold <= GameDataMng.UserInfo.Gold;
            Need_text.Text = edStr.Inst.GetStr("SUOXU_TONGQIAN") + skillUpgradeInfo.NeedGold;
            // The current amount is tagged white when funds suffice and red when not. For example,
            // NeedGold 500 with Gold 300 shows 300 in red and disables the button.
            Cur_text.Text = edStr.Inst.GetStr("DANGQIAN_TONGQIAN") + (money_enough ? "[#FFFFFFFF]" : "[#FF0000FF]") + GameDataMng.UserInfo.Gold;
            // shengji button 控制
            shengjiBtn.Text = edStr.Inst.GetStr("SHENG_JI");
            shengjiBtn.controlIsEnabled = money_enough;
            // The callback is replaced on every call, so the button only sends the request for the
            // option chosen last.
            shengjiBtn.ButtonCallBack = () =>
                {
                    WebRequestHelper.CardSkillUpgrade(ThisCardInfo.ID, WebRequestHelper.TreasureType.TongQian, skillUpgradeMsgCallback);
                };
        }
        else
        {
            useGoldBtn.SetButtonState(1, 0);
            useYuanbaoBtn.SetButtonState(4, 0);
            ChengGongLv_num.SetNumber("100b");
            bool money_enough = skillUpgradeInfo.NeedYuanBao <= GameDataMng.UserInfo.YuanBao;
            Need_text.Text = edStr.Inst.GetStr("SUOXU_YUANBAO") + skillUpgradeInfo.NeedYuanBao;
            Cur_text.Text = edStr.Inst.GetStr("DANGQIAN_YUANBAO") + (money_enough ? "[#FFFFFFFF]" : "[#FF0000FF]") + GameDataMng.UserInfo.YuanBao;
            // chongzhi button 控制
            shengjiBtn.controlIsEnabled = true;
            // When yuanbao falls short, the same button opens the recharge panel instead of
            // sending an upgrade request.
            if (money_enough)
            {
                shengjiBtn.Text = edStr.Inst.GetStr("SHENG_JI");
                shengjiBtn.ButtonCallBack = () =>
                {
                    WebRequestHelper.CardSkillUpgrade(ThisCardInfo.ID, WebRequestHelper.TreasureType.YuanBao, skillUpgradeMsgCallback);
                };
            }
            else
            {
                shengjiBtn.Text = edStr.Inst.GetStr("CHONG_ZHI");
                shengjiBtn.ButtonCallBack = () =>
                {
                    MainMenuMeths.CreateRechargePanel(false);
                };
            }
        }
    }
    /// <summary>
    /// Branches on the reply's result string. "Failure" shows the TONG_QIAN_BU_ZU_TIP text and
    /// "skillUpgradeFailure" shows the upgrade-lost text; in both cases the page stays open.
    /// "Succeed" shows the success text, runs UpdateCallBack and destroys the page. Any other value
    /// does nothing.
    /// </summary>
    private void skillUpgradeMsgCallback(JsonData msg)
    {
        if ((string)msg["result"] == "Failure")
        {
            CreatePopTip<Tip>(new Vector3(0f, 50f, 0f)).SetData(edStr.Inst.GetStr("TONG_QIAN_BU_ZU_TIP"), 2.5f);
        }
        else if ((string)msg["result"] == "skillUpgradeFailure")
        {
            var tip = edStr.Inst.GetStr("CARD_UPDATE_LOSE");
            CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(tip, 2.5f);
        }
        else if ((string)msg["result"] == "Succeed")
        {
            var tip = edStr.Inst.GetStr("CARD_UPDATE_SUC");
            CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(tip, 2.5f);
            // The owner is notified before the page is destroyed.
            UpdateCallBack();
            Destroy(gameObject);
        }
    }
    /// <summary>
    /// Thin wrappers that select an option through setUseGold.
    /// </summary>
    private void SelectUseGold()
    {
        setUseGold(true);
    }
    private void SelectUseYuanbao()
    {
        setUseGold(false);
    }
}
