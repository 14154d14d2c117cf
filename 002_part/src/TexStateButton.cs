/*
 * Uses the same label choice as TexButton (an image from "BtnTexture/" + text, or a DJText
 * fallback), but around a StateButton. Its texture state is picked by number through
 * SetButtonState, and the other members forward to the button.
 */
using UnityEngine;
public class TexStateButton
{
    private StateButton btn;
    private Goblin btnText;
    private DJText djText;

    private string texPath = "BtnTexture/";
    private bool isGoblin = true;
    // the states of the StateButton inside: "_1" normal, "_4" off, "_5" chosen
    public const int STATE_NORMAL = 1;
    public const int STATE_SELECT = 5;
    /// <summary>
    /// BTN_STATE repeats the normal value 1 and adds 4, the state the note above calls off.
    /// </summary>
    public static class BTN_STATE { public const int NORMAL = 1, CANT_CLICK = 4; }
    public TexStateButton(GameObject parent, Vector3 localWorldPos, string textureName, System.Action method, string btnText)
    {
        btn = ComUICtrl.CreateStateButton(parent, localWorldPos, textureName, method, string.Empty);

        // The test creates the texture in GB_Res; only a positive id selects the image label.
        if (GB_Res.Inst.CreateTexture(texPath + btnText, false) > 0)
        {
            this.btnText = Goblin.CreateSimple(btn.transform, Vector3.back, texPath + btnText);
        }
        else
        {
            isGoblin = false;
            // The text label is a child of the button at z -1, scaled 1.5 on x and y, as in
            // TexButton.
            this.djText = ComUICtrl.CreateTextDJ(btn.gameObject, new Vector3(0f, 0.485199f, -1f), "BtnText", btnText, Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left);
            djText.transform.localScale = new Vector3(1.5f, 1.5f, 1f);

        }
    }

    public StateButton Btn
    {
        get
        {
            return btn;
        }
    }

    public System.Action ButtonCallBack
    {
        get
        {
            return btn.ButtonCallBack;
        }
        set
        {
            btn.ButtonCallBack = value;
        }
    }

    public bool controlIsEnabled
    {
        get
        {
            return btn.controlIsEnabled;
        }
        set
        {
            btn.controlIsEnabled = value;
        }
    }

    public Goblin BtnText
    {
        get
        {
            return btnText;
        }
    }

    public DJText spriteText
    {
        get
        {
            return djText;
        }
    }

    public string Text
    {
        get
        {
            // An image label keeps no string, so the getter returns empty and the setter treats
            // the value as a texture name under BtnTexture/.
            if (isGoblin)
            {
                return string.Empty;
            }
            return djText.Text;
        }
        set
        {
            if (isGoblin)
            {
                btnText.SetCellTexture(texPath + value, 0, 0);
            }
            else
            {
                djText.Text = value;
            }
        }
    }

    public Transform transform
    {
        get
        {
            return btn.transform;
        }
    }

    public GameObject gameObject
    {
        get
        {
            return btn.gameObject;
        }
    }

    public void SetButtonState(int cnt)
    {
        // The second argument is always 0 here; callers choose only the state number.
        btn.SetButtonState(cnt, 0);
    }

}
