/*
 * Modal panel shown to a player without a ranking: a black backdrop, a background image, a score
 * line formatted with 0, a two-line description and two buttons, with all texts and buttons placed
 * at depth z.
 */
using UnityEngine;

public class TianZhanWeiCanJiaPanel : MyPanelBase
{
    float z = -5;
    public override void Start()
    {
        base.Start();
        ComUICtrl.CreatBlackBgFullScreen(gameObject, UnityEngine.Vector3.forward);

        var bg = Goblin.CreateSimple(transform, gbd_HuoDong.HongDong_black_BG, new Rect(), "BG");
        bg.transform.localPosition = new Vector3(-66.39884f, -34.64986f, 0);


        ComUICtrl.CreatText(gameObject, new UnityEngine.Vector3(-50f, 27.86119f, z), "CurIntergal", string.Format(edStr.Inst.GetStr("WODE_JIFEN"), 0), Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Left, width: 100.0f);

        ComUICtrl.CreatText(gameObject, new UnityEngine.Vector3(-52.21741f, 6.671906f, z), "Desc",
        edStr.Inst.GetStr("WEI_PAI_MING_TI_SHI") + '\n' + edStr.Inst.GetStr("WEI_PAI_MING_MIAO_SHU"),
        Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Left, width: 120.0f);

        ComUICtrl.CreateImageButton(gameObject, new UnityEngine.Vector3(-28f, -15.97476f, z), "CommonBtnUI/botton", () =>
        {
            // Switches the main menu to its NeiZheng view but does not close this panel; only the
            // right-hand button closes it.
            MainMenuMeths.Inst.SetBtnMainNeiZheng();
        }, edStr.Inst.GetStr("QU_CHUANG_GUAN"));

        ComUICtrl.CreateImageButton(gameObject, new UnityEngine.Vector3(28f, -15.97476f, z), "CommonBtnUI/botton", DestroySelf, edStr.Inst.GetStr("FAN_HUI"));
    }
}
