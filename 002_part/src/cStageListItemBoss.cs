/*
 * Builds a boss row in a stage list. SetBoss only stores a closure, and Start2 runs it unguarded,
 * so SetBoss must come first. Start2 then assigns the stage data, boss card ID, callbacks and map
 * numbers, draws the card art, stat texts and fight button, and finally adds the tinted background
 * and blinking title images. The fight button sends a boss attack request for the stored ID. The
 * reply opens a battle page from the window page, passing fightingEndAction on.
 */
using UnityEngine;
using System;

public class cStageListItemBoss : UIListItemContainer
{
    /// <summary>
    /// Holds all setup deferred from SetBoss until Start2 invokes it.
    /// </summary>
    private System.Action startAction;

    OneStageCrossingInfo crossingInfo;

    System.Action fightingEndAction;

    PageBase doStageWindow;

    private int bigMpaID;
    private int midMapID;

    int ID;

    /// <summary>
    /// Index into CardAllInfo; supplies both the card art and the name shown in the title.
    /// </summary>
    int BossMainCardID;

    OneStageInfo oneStageInfo;

    public override void Start2()
    {
        base.Start2();

        // Runs before CreatBg, so the card and texts exist before the background; their layering
        // follows z values, with the background at 0, the card at -1 and -2, and the texts at -3
        // and below.
        startAction();

        CreatBg();

        PlayTextAnimation();
    }

    void CreatBg()
    {
        var bg = Goblin.Create(transform, "RenWu/taksbg_2", new Vector3(0, 0, 0), gbd_RenWu.taksbg);
        // Cells 0, 1 and 3 are tinted with differing alpha; cell 2 is not tinted here.
        bg.SetCellColor(new Color(75 / 255f, 3 / 255f, 0, 102 / 255f), 0, 0);
        bg.SetCellColor(new Color(110 / 255f, 14 / 255f, 0, 255 / 255f), 1, 0);
        bg.SetCellColor(new Color(0, 0, 0, 150 / 255f), 3, 0);
    }

    public void SetBoss(OneStageInfo oneStageInfo, int ID, int bossMainCardId, System.Action fightingEndAction, PageBase doStageWindow, int bigMapID, int midMapID)
    {
            // The ID parameter is captured here and only stored into the field by Init.
            startAction = () =>
            {
                this.oneStageInfo = oneStageInfo;
                BossMainCardID = bossMainCardId;
                this.fightingEndAction = fightingEndAction;
                this.doStageWindow = doStageWindow;
                this.bigMpaID = bigMapID;
                this.midMapID = midMapID;
                CreatTheCard();
                Init(ID);
            };
    }

    void PlayTextAnimation()
    {
        // Shifts all four images right, placing them at x 15, 28, 41 and 54.
        const int leftOffset = 8;

        // The y position is 20 above this item's own origin, since the text is parented to
        // this item.
        float upY = 20;
        Goblin boss_txt_1 = Goblin.CreateSimple(transform, new Vector3(7 + leftOffset, upY, -6), "RenWu/boss_txt_1");
        Goblin boss_txt_2 = Goblin.CreateSimple(transform, new Vector3(20 + leftOffset, upY, -6), "RenWu/boss_txt_2");
        Goblin boss_txt_3 = Goblin.CreateSimple(transform, new Vector3(33 + leftOffset, upY, -6), "RenWu/boss_txt_3");
        Goblin boss_txt_4 = Goblin.CreateSimple(transform, new Vector3(46 + leftOffset, upY, -6), "RenWu/boss_txt_4");

        // Start at 204/255 grey, then tween to white over 0.1 seconds after a 0.1 second delay,
        // looping.
        boss_txt_1.SetCellColor(new Color(204 / 255f, 204 / 255f, 204 / 255f), 0, 0);
        boss_txt_2.SetCellColor(new Color(204 / 255f, 204 / 255f, 204 / 255f), 0, 0);
        boss_txt_3.SetCellColor(new Color(204 / 255f, 204 / 255f, 204 / 255f), 0, 0);
        boss_txt_4.SetCellColor(new Color(204 / 255f, 204 / 255f, 204 / 255f), 0, 0);

        iTween.ColorTo(boss_txt_1.gameObject, iTween.Hash("r", 1, "g", 1, "b", 1, "time", 0.1, "EaseType", "easeOutCirc", "Delay", 0.1f, "LoopType", "loop"));
        iTween.ColorTo(boss_txt_2.gameObject, iTween.Hash("r", 1, "g", 1, "b", 1, "time", 0.1, "EaseType", "easeOutCirc", "Delay", 0.1f, "LoopType", "loop"));
        iTween.ColorTo(boss_txt_3.gameObject, iTween.Hash("r", 1, "g", 1, "b", 1, "time", 0.1, "EaseType", "easeOutCirc", "Delay", 0.1f, "LoopType", "loop"));
        iTween.ColorTo(boss_txt_4.gameObject, iTween.Hash("r", 1, "g", 1, "b", 1, "time", 0.1, "EaseType", "easeOutCirc", "Delay", 0.1f, "LoopType", "loop"));
    }

    void Init(int ID)
    {
        ComUICtrl.CreatText(gameObject, new Vector3(26, 8f, -3), "TotalAttackName", edStr.Inst.GetStr("GONG_JI_LI"), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0f);
		// Stat rows sit at y 8, -2 and -12, with labels at x 26 and values at x 41.
		ComUICtrl.CreatText(gameObject, new Vector3(41f, 8f, -3), "TotalAttack", oneStageInfo.TotalAttack.ToString(), Color.green, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0f);

		ComUICtrl.CreatText(gameObject, new Vector3(26f, -2f, -3), "TotalDefenseName", edStr.Inst.GetStr("FANG_YU_LI"), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0f);
		ComUICtrl.CreatText(gameObject, new Vector3(41, -2f, -3), "TotalDefense", oneStageInfo.TotalDefense.ToString(), Color.green, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0f);

		ComUICtrl.CreatText(gameObject, new Vector3(26f, -12f, -3), "TotalHPName", edStr.Inst.GetStr("SHENG_MING_ZHI"), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0f);
		ComUICtrl.CreatText(gameObject, new Vector3(41, -12f, -3), "TotalHP", oneStageInfo.TotalHP.ToString(), Color.green, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0f);

        // The title uses the boss card's name rather than the stage name.
        ComUICtrl.CreatText(gameObject, new Vector3(0, 32, -3), "bossStageName", edStr.Inst.GetStr("GUAN_KA") + bigMpaID.ToString() + "-" + midMapID.ToString() + "-" + oneStageInfo.StageID.ToString() + "  " + GameDataMng.GameInfo.CardAllInfo[BossMainCardID].Name, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 100, 0f);

        SpriteText boundary = ComUICtrl.CreatText(gameObject, new Vector3(-58, -25.62497f, -4), "info", GameDataMng.GameInfo.MapInfoList[ID].Descr, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 80, 0f);

        // The backing panel's height comes from the description's measured height, scaled by
        // ScreenPos2LocalPos.
        Goblin boss_bg = Goblin.CreateSimple(transform,gbd_RenWu.boss_txt_bg, new Rect(0, 0, 399, boundary.boundary.y * UIManager.ScreenPos2LocalPos), "RenWu/boss_txt_bg");
        boss_bg.SetCellColor(new Color(0, 0, 0, 0.6f), 0, 0);
        // Placed half the text's height below the text origin and one unit behind it in z.
        boss_bg.transform.localPosition = new Vector3(-60, boundary.transform.localPosition.y - (boundary.boundary.y / 2), boundary.transform.localPosition.z + 1);

        // Stored before CreatBossBtn, because the button's enabled state and DoAttackButoon both
        // read it.
        this.ID = ID;
        CreatBossBtn();
    }


    void CreatTheCard()
    {
        // The same card image is used twice: once as a half-transparent backdrop at 0.58 scale,
        // once as an async sprite clipped to 512 by 300.
        Goblin bossName_Bg=Goblin.CreateSimple(transform,new Vector3(0, -3.2f, -1),"Cards/"+GameInfoHelp.getOneCardInfo(GameDataMng.GameInfo.CardAllInfo[BossMainCardID]).Image);
        bossName_Bg.transform.localScale = Vector3.one * 0.58f;
        bossName_Bg.SetCellColor(new Color(1, 1, 1, 0.5f), 0, 0);
        AsyncTextureSprite cardSprite = ComUICtrl.CreateAsyncTextureSprite(gameObject, new Vector3(-29.87f, -3.2f, -2), "Cards/"+GameInfoHelp.getOneCardInfo(GameDataMng.GameInfo.CardAllInfo[BossMainCardID]).Image,new Rect(0,0,512,300));
        cardSprite.transform.localScale = Vector3.one;
    }

    void CreatBossBtn()
    {
        // Written when the button is built during Start2, not when it is pressed.
        UserSetting.getCurUserSetting().SetInt("PastStageID", oneStageInfo.ID, GameDataMng.GameInfo.Version);

        TexButton startFightButton;

        startFightButton = ComUICtrl.CreateTexButton(gameObject, new Vector3(41, -26, -2), DoAttackButoon, edStr.Inst.GetStr("ZHAN_DOU"), "CommonBtnUI/tex_button", SpriteText.Anchor_Pos.Middle_Center,
          SpriteText.Alignment_Type.Center);

        // The button stays visible but is disabled when the stage is not crossing-enabled.
        startFightButton.controlIsEnabled = GameDataMng.UserInfo.isStageCrossingEnable(ID);

    }

    void DoAttackButoon()
    {
        WebRequestHelper.AttackBoss(ID, startFightInfoUI);
    }

    void startFightInfoUI(LitJson.JsonData msg)
    {
        // Only the reply's "Fighting" member is converted into the battle data.
        BattleInfo battleInfo = GameDataMng.JsonToObject<BattleInfo>(msg["Fighting"]);

        doStageWindow.CreatePage<BattlePage>(true).init(battleInfo, fightingEndAction, FightFromType.ChuangGuanBoss);
    }
}
