/*
 * A popup page that shows your relationship with a player and a friendship point value. Start
 * builds the background, a half-transparent full-screen black cover and a confirm button that
 * destroys the popup. SetData then adds two text lines, so it can be called separately from Start.
 * Both background offsets are zero.
 */
using UnityEngine;

public class MyFriendItemTipWin : PageBase
{
    public override int BG_Top_Y
    {
        get
        {
            return 0;
        }
    }

    public override int BG_Botton_Y
    {
        get
        {
            return 0;
        }
    }

    public override void Start()
    {
        base.Start(); 

        Goblin.Create(transform, "PopWin/bg", Vector3.zero, gbd_PopWin.bg);
        ComUICtrl.CreatBlackBgFullScreen(gameObject, new Vector3(0f, 0f, 0f), 0.5f);
        ComUICtrl.CreateImageButton(gameObject, new Vector3(0f, -20.5f, -2f), "CommonBtnUI/bigbotton", () => Destroy(gameObject), edStr.Inst.GetStr("QUE_DING"), SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
    }

    public void SetData(string playerName, string guanXi, int youQingDian, Color theColor)
    {        
        float PosY = 22f;
        float PosZ = -1f;
        // Maps five Color values to color tags; note that cyan maps to "[#996600]". Any other
        // color leaves guanXiColor as it was. On a new popup that is null, and null concatenates
        // as an empty string, so guanXi keeps the default white.
        if (theColor == Color.green)
        {
            guanXiColor = "[#009933]";
        }
        else if (theColor == Color.blue)
        {
            guanXiColor = "[#0099FF]";
        }
        else if (theColor == Color.cyan)
        {
            guanXiColor = "[#996600]";
        }
        else if (theColor == Color.yellow)
        {
            guanXiColor = "[#ffff00]";
        }
        else if (theColor == Color.red)
        {
            guanXiColor = "[#ff0000]";
        }

        ComUICtrl.CreatText(gameObject, new Vector3(0, PosY, PosZ), "guanxi",
            string.Format(edStr.Inst.GetStr("JING_JIU_WIN_1"), playerName, guanXiColor + guanXi), Color.white,
            FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 100);
        // The points line sits below the relationship line, at y 14.8 against 22, and the value is
        // shown in red.
        float posY = 14.8f;
        ComUICtrl.CreatText(gameObject, new Vector3(0, posY, PosZ), "youqingdian", edStr.Inst.GetStr("JING_JIU_WIN_3") + " [#ff0000]" + youQingDian.ToString(), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 100);
    }

    string guanXiColor;

    void tw()
    {
        Destroy(gameObject);
    }
}
