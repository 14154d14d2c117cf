/*
 * A list item that, on Start2, adds one centred close button whose press returns the main menu to
 * its home page.
 */
using UnityEngine;

public class CloseBtnItem : UIListItemContainer{
    public override void Start2()
    {
        base.Start2();
        CreatCloseBtn();
    }

    private void CreatCloseBtn()
    {
        ComUICtrl.CreateImageButton(gameObject, new Vector3(0.0f, 0.0f, -2f), "CommonBtnUI/bigbotton", DoCloseBtn, edStr.Inst.GetStr("GUAN_BI"), SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
    }

    private void DoCloseBtn()
    {
        MainMenuMeths.Inst.SetBtnMainZhuYe();
    }

}
