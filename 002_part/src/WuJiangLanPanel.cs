/*
 * Shows a popup announcing a newly unlocked slot over a half-dimmed screen. It holds a spinning
 * glow, a panel, a silhouette image growing from 0.2 to 0.5 scale and a caption, with two buttons
 * beneath. The left button prepares the edit group, opens the card-editing page, clears the
 * pop-window root and then runs the callback from SetData. The right button only runs the
 * callback. renWuBaoXiangNeiRong is the plain entry record that NeiRongObj fills here and that
 * cBaoXiang queues.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

public class WuJiangLanPanel : MyPanelBase
{
    GameObject showPrentObj;
    Action action;

    public override void Start()
    {
        base.Start();
        ComUICtrl.CreatBlackBgFullScreen(gameObject, new Vector3(0, 0, 5), 0.5f);
        CreateNeiRong(NeiRongObj());
    }

    public void SetData(Action action)
    {
        this.action = action;
    }

    renWuBaoXiangNeiRong NeiRongObj()
    {
        renWuBaoXiangNeiRong neiRong = new renWuBaoXiangNeiRong()
        {
            texturePath = "Cards/wujiangjianying",
            name = edStr.Inst.GetStr("JIE_SUO_XIN_WU_JIANG_LAN"),
            count = string.Empty,
            type = baoXiaoNeiRongType.wuJiangLan,
        };
        return neiRong;
    }

    void CreateNeiRong(renWuBaoXiangNeiRong neiRong)
    {
        SEManager.playSE("Audios/huode");
        // Groups the glow, image and caption under one child, keeping them apart from the
        // background and buttons, which are parented to the panel itself.
        showPrentObj = new GameObject("showPrentObj");
        showPrentObj.transform.parent = transform;
        showPrentObj.transform.localPosition = new Vector3(0, 0, 0);

        Goblin guang = Goblin.CreateSimple(showPrentObj.transform, new Vector3(0, 2.25f, -17), "GainCardInfo/guang", null, GBE_Anchor.MiddleCenter);
        guang.transform.localScale = Vector3.one * 3.6f;
        guang.transform.localRotation = new Quaternion(30, 0, 0, 0);
        iTween.PunchScale(guang.gameObject, new Vector3(10, 10, 0), 3);
        // Spins the glow a full turn every 3 s at constant speed, repeating for as long as the
        // object exists.
        iTween.RotateAdd(guang.gameObject, iTween.Hash("z", 360, "time", 3, "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.loop));

        // 背景
        Goblin.Create(transform, "Msg/bg_tip", new Vector3(0, -20, -18), gbd_Msg.bg_tip);

        AsyncTextureSprite tex = ComUICtrl.CreateAsyncTextureSprite(showPrentObj, new Vector3(0, 6, -25), neiRong.texturePath);
        tex.transform.localScale = Vector3.one * 0.2f;
        iTween.ScaleTo(tex.gameObject, new Vector3(0.5f, 0.5f, 1), 1.5f);

        //名称
        ComUICtrl.CreatText(showPrentObj, new Vector3(0, -20, -25), "name", neiRong.name + "  " + neiRong.count, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100);

        ComUICtrl.CreateTexButton(gameObject, new Vector3(-21, -38, -27), jk, edStr.Inst.GetStr("LI_JI_BIAN_DUI"), "CommonBtnUI/tex_button", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
        ComUICtrl.CreateTexButton(gameObject, new Vector3(21, -38, -27), jl, edStr.Inst.GetStr("SHAO_HOU_BIAN_DUI"), "CommonBtnUI/tex_button", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
    }

    void jk()
    {
        // Edit-group setup comes before the editing page is created, and the pop windows are
        // cleared before the callback runs.
        MainMenuMeths.InitEditGroup();
        PagesRoot.CreatePageAtRoot<EditUsingCardsPage>();
        PopWindowRoot.instance.DestroyAllChildren();
        if (action != null)
            action();
    }

    void jl()
    {
        if (action != null)
            action();
    }

}

public class renWuBaoXiangNeiRong
{
    public string texturePath { get; set; }
    public string name { get; set; }
    public string count { get; set; }
    public baoXiaoNeiRongType type { get; set; }
}
