/*
 * A modal error popup drawn over a darkened background, with a text line and buttons chosen by
 * errorType. Simple shows one confirm button that only closes the popup. Complex and Remove show a
 * cancel button that closes it and a confirm button that first sends a web request and then
 * closes. The request differs by type. errorType and ErrorTextInfo must be set before Start runs,
 * because that is when the layout is built.
 */
using UnityEngine;

public class ErrorTipsUIMeths :PageBase{

    public enum ErrorTipType
    {
        Simple,
        Complex,
        Remove,
    }

    public ErrorTipType errorType;
    public static string error_Tip = string.Empty;

    public string ErrorTextInfo = string.Empty;
    private SpriteText Error_text;

    public override void Start()
    {
        base.Start();
        ComUICtrl.CreatBlackBg(gameObject, new Vector3(0, 0, 5), 20, 30, 1, true);
        Goblin.Create(transform, "PopWin/bg",Vector3.zero,gbd_PopWin.bg);
        Error_text = ComUICtrl.CreatText(gameObject, new Vector3(-40, 30, -5), "error_Tip", error_Tip, Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 80);
        // This overwrites the static error_Tip passed at creation, so the shown text is
        // ErrorTextInfo.
        Error_text.Text = ErrorTextInfo;
        CreatButtonInfo();
       
    }
    /// <summary>
    /// Called by the confirm button. Destroy follows the request immediately, so the popup does not
    /// wait for the reply.
    /// </summary>
    void CloseLoadingTipsPage()
    {
        if(errorType == ErrorTipType.Simple)
        {
            Destroy(this.gameObject);
        }
        else if(errorType == ErrorTipType.Complex)
        {
            new WebRequest("arena", "arenaAddBP", SetSpirit,
                new string[] { "Params", string.Empty });
            Destroy(this.gameObject);
        }
        else if (errorType == ErrorTipType.Remove)
        {
            new WebRequest("coolingTime", string.Empty,RemoveCDCallBack,
                new string[] { "params", "arena" });
            Destroy(this.gameObject);
        }
    }
    void RemoveCDCallBack(LitJson.JsonData msg)
    {

    }
    void SetSpirit(LitJson.JsonData msg)
    {        
    }
    void Close()
    {
        Destroy(this.gameObject);
    }
    /// <summary>
    /// Buttons are placed at x = 0 for a single button, or at x = -25 and x = 25 for a pair. A type
    /// outside the three enum values gets no buttons and cannot be closed from here.
    /// </summary>
    void CreatButtonInfo()
    {
        if(errorType == ErrorTipType.Simple)
        {
            ComUICtrl.CreateImageButton(gameObject, new Vector3(0, -40, -5), "CommonBtnUI/bigbotton", CloseLoadingTipsPage, edStr.Inst.GetStr("QUE_DING"), SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
        }
        else if(errorType == ErrorTipType.Complex || errorType == ErrorTipType.Remove)
        {
            ComUICtrl.CreateImageButton(gameObject, new Vector3(-25, -40, -5), "CommonBtnUI/bigbotton", Close, edStr.Inst.GetStr("QU_XIAO"), SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
            ComUICtrl.CreateImageButton(gameObject, new Vector3(25, -40, -5), "CommonBtnUI/bigbotton", CloseLoadingTipsPage, edStr.Inst.GetStr("QUE_DING"), SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
        }      
    }
}
