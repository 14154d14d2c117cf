/*
 * Shows a nickname entry page with a logo, a confirm button, a label, a text field and a tip. Each
 * frame it highlights the field red while it has focus. Confirming with an empty field shows a
 * 2.5-second tip; otherwise it starts the in-game UI.
 */
using UnityEngine;

public class SetUpCharacterUIMeths : PageBase
{
    #region Function
    UITextField nickName;

    #endregion

    #region Invoke
    public override void Start()
    {
        base.Start();
        ComUICtrl.CreateAsyncTextureSprite(gameObject, new Vector3(0, 50f, -5), "LoadingUI/logo");
        ComUICtrl.CreateImageButton(gameObject, new Vector3(0, -30, -5) , "CommonBtnUI/botton", EnterMainCity, edStr.Inst.GetStr ("QUE_REN"),SpriteText.Anchor_Pos.Middle,SpriteText.Alignment_Type.Center);
        ComUICtrl.CreateAsyncTextureSprite(gameObject, new Vector3(-25, 10f, -5), "LoadingUI/nickName");
        nickName = ComUICtrl.CreatUITextField(gameObject, new Vector3(21f, 10f, -5), "TextFieldObj");
        ComUICtrl.CreatText(gameObject, new Vector3(-60, 30f, -5), "Tips",edStr.Inst.GetStr ("QUICKENTER_TIPS"), Color.yellow, FontSize.MID, SpriteText.Anchor_Pos.Middle, SpriteText.Alignment_Type.Left, 100, 0);
    }
    /// <summary>
    /// nickName is set in Start, so the null check only covers frames before Start has run.
    /// </summary>
    protected override void Update()
    {
        base.Update();
        if (nickName != null)
        {
            // The colour is assigned only when it changes, which avoids redundant updates each
            // frame.
            Color colorA = UIManager.instance.FocusObject == nickName ? Color.red : Color.white;
            if (nickName.spriteText != null && nickName.spriteText.Color != colorA)
            {
                nickName.spriteText.Color = colorA;
            }
        }
    }
    /// <summary>
    /// An empty field shows the tip and stays on the page. A non-empty, non-null value goes to
    /// MainMenuMeths.Inst.StartInGameUI.
    /// </summary>
    void EnterMainCity()
    {
        if (nickName.Text == string.Empty)
        {
            string tipStr = edStr.Inst.GetStr("ERRORTIPS_SETYOUNICKNAME");
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50), null).SetData(tipStr,2.5f);
        }
        else if (nickName.Text != string.Empty && nickName.Text != null)
        {
            MainMenuMeths.Inst.StartInGameUI();

        }
    }
    #endregion
}
