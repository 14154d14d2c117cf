/*
 * Draws a label as two SpriteTexts: the main text in the requested colour, and a black copy with
 * the same string, font and layout. The copy is a child of the main text, so moving or scaling
 * through transform or LocalScale carries it along. Text writes both, so they always show the same
 * string.
 */
using UnityEngine;

public class DJText
{
    SpriteText textMain;
    SpriteText textDJ;
    public DJText(GameObject parent, Vector3 localWorldPos, string debugName, string textInfo, Color theColor, FontSize theSize, SpriteText.Anchor_Pos anchor = SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type alignment = SpriteText.Alignment_Type.Left, int textMaxLength = 100, float closing = 0)
    {
        textMain = ComUICtrl.CreatText(parent, localWorldPos, debugName, textInfo, theColor, theSize, anchor, alignment, textMaxLength, closing);

        // As a child of textMain, the copy stays 1/ScreenPos2LocalPos right, 1/ScreenPos2LocalPos
        // down and 0.1 further along z from the main text.
        textDJ = ComUICtrl.CreatText(textMain.gameObject, new Vector3((1f / UIManager.ScreenPos2LocalPos), -1f / UIManager.ScreenPos2LocalPos, 0.1f), debugName, textInfo, Color.black, theSize, anchor, alignment, textMaxLength, closing);
    }
    /// <summary>
    /// 只使用一个字体，不会添加文字效果
    /// </summary>
    /// <param name="text"></param>
    public DJText(SpriteText text)
    {
        textMain = text;
        textDJ = text;
        textDJ.Color = Color.black;
        textDJ.transform.localPosition += new Vector3((1f / UIManager.ScreenPos2LocalPos), 1f / UIManager.ScreenPos2LocalPos, 0.1f);
    }
    public string Text
    {
        set
        {
            textMain.Text = value;
            textDJ.Text = value;
        }
        get
        {
            return textMain.Text;
        }
    }

    public Transform transform { get { return textMain.transform; } }

    public Vector3 LocalScale
    {
        get { return textMain.transform.localScale; }
        set { textMain.transform.localScale = value; }
    }

    public void SetColor(Color color)
    {
        // Only the main text is recoloured; the copy stays black.
        textMain.SetColor(color);
    }


}
