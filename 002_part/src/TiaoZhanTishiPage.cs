/*
 * Shows a boss encounter prompt: a sound, a dimmed background, the boss card image, a
 * number-sprite effect, and text with the boss level, name and full HP. init must run before
 * Start, since Start reads bossInfo and the cancel button calls cacelCallback. The fight button
 * plays a sound and sends a killBoss request, and the reply switches the main menu through
 * SetBtnTiaozhan. The cancel button destroys the page and then calls the callback, and the fight
 * button is also handed to the new-player guide check.
 */
using UnityEngine;
using System;

public class TiaoZhanTishiPage : PageBase
{
    int stageID;
    BossInfo bossInfo;
    Action cacelCallback;

    public void init(int stageID, BossInfo bossInfo, Action cacelCallback)
    {
        this.stageID = stageID;
        this.bossInfo = bossInfo;
        this.cacelCallback = cacelCallback;
    }

    public override void Start()
    {
        base.Start();

        //创建音效
        SEManager.playSE("Audios/boss", false);

        //创建背景
        ComUICtrl.CreatBlackBgFullScreen(gameObject, Vector3.forward * 1, 0.5f);

        //创建头像
        Goblin.CreateSimple(transform, new Vector3(0, 20.97692f, -5), "Cards/" + bossInfo.image, null, GBE_Anchor.MiddleCenter);

        //创建变身特效
        NumberSprite action = ComUICtrl.CreateNumSprite(gameObject, new Vector3(15, 15, -10), "TiaoZhan", 90
            , NumberSprite.Align.Center);
        // Shows a fixed string from the TiaoZhan number-sprite set instead of digits.
        action.SetNumber("mjcxl");

        //创建黑条+文矗
        Goblin texDi = Goblin.CreateSimple(transform, gbd_CommonBg.txt_bg1, new Rect(-320, -60, 640, 120), "BlackCover", null);
        texDi.transform.localPosition = new Vector3(0, -20, -10);
        // Half-transparent black strip behind the three text lines that follow.
        texDi.SetCellColor(new Color(0, 0, 0, 0.5f), 0, 0);
        ComUICtrl.CreatText(gameObject, new Vector3(-50, -10, -15), "Name", edStr.Inst.GetStr("DENG_JI") + bossInfo.level + "        " + bossInfo.name, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Upper_Left,
            SpriteText.Alignment_Type.Left, 100, 0);
        ComUICtrl.CreatText(gameObject, new Vector3(-50, -18, -15), "hp", edStr.Inst.GetStr("TIAOZHAN_ZONGXUELIANG") + bossInfo.hpFull, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Upper_Left,
            SpriteText.Alignment_Type.Left, 100, 0);
        ComUICtrl.CreatText(gameObject, new Vector3(-50, -26, -15), "info", edStr.Inst.GetStr("TIAOZHAN_JUEZHAN"), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Upper_Left,
            SpriteText.Alignment_Type.Left, 100, 0);

        //创建按钮
        ImageButton btnYes = ComUICtrl.CreateImageButton(gameObject, new Vector3(-30, -50, -5), "TiaoZhan/sha", delegate
        {
            SEManager.playSE("Audios/sha", false);
            // The page stays open while the request is pending, and the menu switch happens only
            // in the reply callback.
            WebRequestHelper.killBoss(delegate(LitJson.JsonData msg)
            {
                MainMenuMeths.Inst.SetBtnTiaozhan();
            });

        }, string.Empty, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);

        ComUICtrl.CreateImageButton(gameObject, new Vector3(30, -50, -5), "TiaoZhan/che", delegate
        {
            // Destroys the page first, then invokes cacelCallback with no null check, so init must
            // be given a non-null callback.
            DestroySelf();
            cacelCallback();
        }, string.Empty, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);

        //挑战页面弹出后有引导
        NewGuidePage.checkGuide(this, NewGuidePage.GuideType.TiaoZhan_DiJiangChuXian, btnYes);
    }
}
