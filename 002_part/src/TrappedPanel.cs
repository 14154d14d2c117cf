/*
 * Shows a dimmed full-screen popup with a title, an image and a description text. SetData must
 * supply the text before Start builds the popup. The left button opens the purchase page for item
 * 34 with no callback; the right button destroys the popup.
 */
using UnityEngine;
using LitJson;
class TrappedPanel : PageBase
{
    string text;
    public TrappedPanel()
    {

    }

    public override void Start()
    {
        base.Start();
        ComUICtrl.CreatBlackBgFullScreen(gameObject, Vector3.zero, 0.8f);
        Goblin trappedBG = Goblin.Create(transform, "TrapBG", new Vector3(0, 7.75f, -1), gbd_CommonBg.tanchukuang_bg_03);

        Goblin tip = Goblin.CreateSimple(trappedBG.transform, new Vector3(0, 19, -1), "MainAnimation/kuibai", new Rect?(), GBE_Anchor.MiddleCenter);
        ComUICtrl.CreatText(trappedBG.gameObject, new Vector3(0, 73.24481f, -1), "Title", edStr.Inst.GetStr("COMMON_TIP_COLOR") + edStr.Inst.GetStr("FIGHTRESULT_XIANJING_OCCUR"), Color.white, FontSize.BIG);
        // Uses whatever text SetData stored; without a call it is null.
        ComUICtrl.CreatText(trappedBG.gameObject, new Vector3(0,-34, -1), "TrapDesc", text, Color.white, FontSize.BIG);

        ComUICtrl.CreateImageButton(trappedBG.gameObject, new Vector3(-34, -54, -1), "CommonBtnUI/botton", LeftBtnAction, 
            edStr.Inst.GetStr("GET_FUBING"),SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
        ComUICtrl.CreateImageButton(trappedBG.gameObject, new Vector3(34, -54, -1), "CommonBtnUI/botton", RightBtnAction, 
            edStr.Inst.GetStr("FAN_HUI"),SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
    }

    public void SetData(string text)
    {
        this.text = text;
    }

    void RightBtnAction()
    {
        GameObject.Destroy(gameObject);
    }

    void LeftBtnAction()
    {
        cQueRenPage cqPage = this.CreatePage<cQueRenPage>(true);
        // The page is created with a null callback and a 0 value, so nothing here reacts after the
        // purchase.
        cqPage.SetData(GameDataMng.GameInfo.Item[34], DaojuPageType.Buy, null, 0);
    }
}
