/*
 * Wraps an ImageButton with a label. If a texture named "BtnTexture/" + the label text can be
 * created, the label is a Goblin showing it; otherwise it is a DJText with the text. isGoblin
 * records which kind; Text, SetGray and SetCommon branch on it, and the other members forward to
 * the button.
 */
using UnityEngine;

public class TexButton
{
    private ImageButton btn;
    private Goblin btnText;
    private DJText djText;

    private string texPath = "BtnTexture/";
    private bool isGoblin = true;
    public TexButton(GameObject parent, Vector3 localWorldPos, System.Action method, string btnText, SpriteText.Anchor_Pos anchor = SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type align = SpriteText.Alignment_Type.Center, string textureName = "CommonBtnUI/tex_botton")
    {
        btn = ComUICtrl.CreateImageButton(parent, localWorldPos, textureName, method, string.Empty, anchor, align);

        // The test itself creates the texture through GB_Res; an id above zero counts as present.
        if (GB_Res.Inst.CreateTexture(texPath + btnText, false) > 0)
        {
            this.btnText = Goblin.CreateSimple(btn.transform, Vector3.back, texPath + btnText);
        }
        else
        {
            isGoblin = false;
            this.djText = ComUICtrl.CreateTextDJ(btn.gameObject, new Vector3(0f, 0.485199f, -1f), "BtnText", btnText, Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left);
            // The text label is a child of the button, scaled 1.5 on x and y, so it follows the
            // button.
            djText.transform.localScale = new Vector3(1.5f, 1.5f, 1f);

        }
    }

    public ImageButton Btn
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
            if (isGoblin)
            {
                // Image labels keep no string, so the getter returns empty for them.
                return string.Empty;
            }
            return djText.Text;
        }
        set
        {
            if (isGoblin)
            {
                // For image labels the value is a texture name under BtnTexture/, not displayed
                // text.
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

    /// <summary>
    /// Grays the button shader and whichever label exists; SetCommon restores the default shader
    /// and white text.
    /// </summary>
    public void SetGray()
    {
        btn.SetGray();
        if (btnText)
        {
            btnText.SetGray();
        }
        if (djText != null)
        {
            djText.SetColor(Color.gray);
        }
    }

    public void SetCommon()
    {
        btn.SetCommon();
        if (btnText)
        {
            btnText.SetCommon();
        }
        if (djText != null)
        {
            djText.SetColor(Color.white);
        }
    }

}
