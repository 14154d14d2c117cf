/*
 * A list row for one player who can be challenged, with a challenge button. It shows name, level,
 * main card, VIP, prestige, friend count, lootable silver and gainable experience. SetPlayerInfo
 * stores the player and the callbacks, and updateCtrls copies the player fields into the texts
 * created in Awake. Pressing the button either opens the shortage page or sends the challenge
 * request. The reply then leads to an ambush-cooldown tip, the trapped panel or the battle page.
 * Tapping the head requests the player's profile and opens a view page.
 */
using System;
using UnityEngine;
using LitJson;

// 单人挑战条目
public class FightPersonListItem : CardAndUserListItemBase
{
    public SpriteText txtWeiWang;
    public SpriteText txtHaoYou;
    // 可抢夺银两
    public SpriteText txtQiangDuo;
    // 可获得经验
    public SpriteText txtJingYan;
    // 讨伐按钮
    public TexButton taofaBtn;

    /// <summary>
    /// Grab type, passed unchanged to the challenge request.
    /// </summary>
    private string grabTarget;
    // 0 部队指挥 1 头像信息
    private string partID;
    // 点击确定后调用的方法，比如重新刷新列表，或返回讨伐界面
    private Action FightResultConfirm;
    // 更新整个页面的调用方法
    private Action updateAct;
    /// <summary>
    /// Set by SetPlayerInfo; every property override and updateCtrls dereference it, so it must be
    /// set before those are read.
    /// </summary>
    private TaoFaPlayerInfo playerInfo;

    protected override string Title
    {
        get { return playerInfo.NickName; }
    }

    protected override string Level
    {
        // Shown one higher than stored: a stored 9 displays as "10".
        get { return (playerInfo.Level + 1).ToString(); }
    }

    protected override int DrawCardOrgId
    {
        get { return playerInfo.MainCardID; }
    }

    protected override int StarNum
    {
        // The star count is the main card's Grade in CardAllInfo, keyed by MainCardID.
        get { return GameDataMng.GameInfo.CardAllInfo[playerInfo.MainCardID].Grade; }
    }

    protected override int Vip
    {
        get { return playerInfo.Vip; }
    }

    /// <summary>
    /// Only creates the labels and empty value texts; updateCtrls fills the values. Rows sit at
    /// TEXT_Y, TEXT_Y + Tex_Y_Dis and TEXT_Y + 2 * Tex_Y_Dis.
    /// </summary>
    protected override void Awake()
    {
        base.Awake();

        // 威望
        var weiWang = ComUICtrl.CreatText(gameObject, new UnityEngine.Vector3(TEXT_X, TEXT_Y, TEXT_Z), "WeiWang", edStr.Inst.GetStr("WEI_WANG"),
            Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100);
        weiWang.transform.localScale = scale;

        // 威望数
        txtWeiWang = ComUICtrl.CreatText(gameObject,
            new UnityEngine.Vector3(TEXT_X + Name_Value_Dis, TEXT_Y, TEXT_Z), "BuDuiShu", string.Empty,
            Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100);
        txtWeiWang.transform.localScale = scale;

        // 好友数
        var haoyou = ComUICtrl.CreatText(gameObject,
            new UnityEngine.Vector3(TEXT_X + Tex_X_Dis, TEXT_Y, TEXT_Z), "HaoYouShu", edStr.Inst.GetStr("HAO_YOU_SHU"),
            Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100);
        haoyou.transform.localScale = scale;

        // 好友数 数值
        txtHaoYou = ComUICtrl.CreatText(gameObject,
            new UnityEngine.Vector3(TEXT_X + Tex_X_Dis + Name_Value_Dis * 1.5f, TEXT_Y, TEXT_Z), "HaoYouShu", string.Empty,
            Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100);
        txtHaoYou.transform.localScale = scale;

        // 可抢夺银两
        txtQiangDuo = ComUICtrl.CreatText(gameObject,
            new UnityEngine.Vector3(TEXT_X, TEXT_Y + Tex_Y_Dis, TEXT_Z), "qiangduo", string.Empty,
            Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100);
        txtQiangDuo.transform.localScale = scale;

        // 可获得经验
        txtJingYan = ComUICtrl.CreatText(gameObject,
            new UnityEngine.Vector3(TEXT_X, TEXT_Y + Tex_Y_Dis * 2, TEXT_Z), "jingyan", string.Empty,
            Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100);
        txtJingYan.transform.localScale = scale;
    }

    public override void Start2()
    {
        base.Start2();

        // The button is created here, and the guide check below needs its Btn.
        taofaBtn = CreateRightButton(edStr.Inst.GetStr("TAO_FA"), doTaoFaButton);

        // 讨伐按钮
        if (NewGuidePage.isGuiding)
        {
            NewGuidePage.checkGuide(null, NewGuidePage.GuideType.TaoFa_JieShao1, taofaBtn.Btn);
        }
    }

    public override void updateCtrls()
    {
        base.updateCtrls();
        createVipMarker();

        // Silver and experience are inserted into localized format strings, while prestige and
        // friend count are shown bare.
        txtWeiWang.Text = playerInfo.Soul.ToString();
        txtHaoYou.Text = playerInfo.FriendCount.ToString();
        txtQiangDuo.Text = string.Format(edStr.Inst.GetStr("Taofa_KeQiangYinLiang"), playerInfo.Gold);
        txtJingYan.Text = string.Format(edStr.Inst.GetStr("Taofa_KeHuoDeJingYan"), playerInfo.Exp);
    }

    public void SetPlayerInfo(TaoFaPlayerInfo playerInfo, string grabType, string partID, 
        Action FightResultConfirm, Action updateAct = null)
    {
        this.playerInfo = playerInfo;
        this.grabTarget = grabType;
        this.partID = partID;
        this.FightResultConfirm = FightResultConfirm;
        this.updateAct = updateAct;
        // Before the item has started, only the fields are stored; once m_started is set, the
        // controls are refreshed at once.
        if (m_started)
        {
            updateCtrls();
        }
    }

    protected override void OnButtonHeadCallback()
    {
        new WebRequest("userFriends", "getFriendsInfo", LookPlayerInfo, "Params", playerInfo.ID.ToString());
    }

    private void startFightInfoUI(JsonData msg)
    {
        // 处理埋伏冷却
        if (msg.ContainsKey("AmbushCooling"))
        {
            // A reply containing AmbushCooling only shows a tip and starts no battle.
            var tip = MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f));
            tip.SetData(edStr.Inst.GetStr("AMBUSH_COOLING"), 2.5f);
        }
        else
        {
            BattleInfo battleInfo = GameDataMng.JsonToObject<BattleInfo>(msg);
            // Ambush equal to 1 opens the trapped panel; any other value opens the battle page.
            if (battleInfo.Ambush == 1)// 判断是否是强袭
            {
                var trappedPanel = PagesRoot.CreatePage<TrappedPanel>(false);
                // Mathf.Abs shows the gold change as a positive number: an AddGold of -500 shows
                // as 500.
                trappedPanel.SetData(edStr.Inst.GetStr("FIGHTRESULT_XIANJING_TIPS") + edStr.Inst.GetStr("COMMON_YELLOW") +
                                          Mathf.Abs(battleInfo.reward.AddGold));
                trappedPanel.transform.localPosition = new Vector3(0f, 0f, -320f);
                // 心跳，更新
                if (updateAct != null)
                {
                    // updateAct is optional, so it runs only when it was given.
                    updateAct();
                }
            }
            else
            {
                // FightResultConfirm goes to the battle page, to run once the result is confirmed.
                PagesRoot.CreatePage<BattlePage>(false).init(battleInfo, FightResultConfirm,
                    FightFromType.WanJiaZhanDou);
            }
        }
    }

    private void doTaoFaButton()
    {
        // With no fight count left, the shortage page opens with updateAct and no request is sent.
        if (GameDataMng.UserInfo.FightNum <= 0)
        {
            var tilijunling = PagesRoot.CreatePage<TiLiJunLingBuZuPage>(false);
            tilijunling.SetData(TiLiJunLingBuZuPage.FromTyep.taofaling, updateAct);
        }
        else
        {
			WebRequestHelper.TaoFaInfo(playerInfo.ID, grabTarget, partID, startFightInfoUI);
        }
    }

    private void LookPlayerInfo(JsonData msg)
    {
        // Only the result part of the parsed reply is handed to the page.
        LookPlayerInfoMsg lookPlayerMsg = GameDataMng.JsonToObject<LookPlayerInfoMsg>(msg);
        LookPlayerInfoPage lookPlayerinfo = PagesRoot.CreatePage<LookPlayerInfoPage>(false);
        lookPlayerinfo.lookPlayerInfoMsg = lookPlayerMsg.result;
    }

}
