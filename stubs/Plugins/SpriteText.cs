// Stand-in for EZ GUI's SpriteText (the game's customised build, with boundary, LineClosing and
// SetFont(string)) and Rect3D. Nothing is drawn; the text is laid out in lines as EZ GUI wraps it
// (at maxWidth, in units of characterSize: a full-width glyph is one characterSize wide, others
// half), which gives DisplayString (without [#RRGGBB] colour tags), boundary and TotalWidth.
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using UnityEngine;

public struct Rect3D
{
    public Vector3 topLeft;
    public Vector3 topRight;
    public Vector3 bottomLeft;

    public Rect3D(Vector3 tl, Vector3 tr, Vector3 bl)
    {
        topLeft = tl;
        topRight = tr;
        bottomLeft = bl;
    }
}

public class SpriteText : MonoBehaviour
{
    public enum Anchor_Pos
    {
        Upper_Left,
        Upper_Center,
        Upper_Right,
        Middle_Left,
        Middle_Center,
        Middle_Right,
        Lower_Left,
        Lower_Center,
        Lower_Right,
        // Other spellings the game's files use for the same places.
        Up_Left = Upper_Left, Top_Left = Upper_Left, Top_Left_Pivot = Upper_Left,
        Top_Center = Upper_Center, Top_Center_Pivot = Upper_Center,
        Left = Middle_Left, Left_Center = Middle_Left,
        Middle = Middle_Center, Mid_Center = Middle_Center, Middle_Centre = Middle_Center,
        Right = Middle_Right,
        Bot_Left = Lower_Left, Bottom_Left = Lower_Left,
        Bottom_Right = Lower_Right,
        // A count badge set at an icon's lower right corner, right-aligned (PhotoListItemBaowu).
        Padding = Lower_Right
    }

    public enum Alignment_Type
    {
        Left,
        Center,
        Right,
        // Lines aligned as the anchor's column is (left, centre or right).
        CountToAnchor,
        LEFT = Left,
        CENTRE = Center, Middle = Center
    }

    static readonly Regex colorTag = new Regex(@"\[#[0-9A-Fa-f]{6}([0-9A-Fa-f]{2})?\]");

    public string text = "";
    public float maxWidth;
    public float characterSize = 1f;
    public float lineSpacing = 1.1f;
    public float LineClosing;
    public Color color = Color.white;
    public Anchor_Pos anchor = Anchor_Pos.Upper_Left;
    public Alignment_Type alignment = Alignment_Type.Left;
    public string fontName;
    protected Rect3D m_clippingRect;
    protected bool m_hidden;

    public string Text
    {
        get { return text; }
        set { text = value ?? ""; }
    }

    public Color Color
    {
        get { return color; }
        set { color = value; }
    }

    public Anchor_Pos Anchor
    {
        get { return anchor; }
        set { anchor = value; }
    }

    public Rect3D ClippingRect
    {
        get { return m_clippingRect; }
        set { m_clippingRect = value; }
    }

    public void SetColor(Color c)
    {
        color = c;
    }

    public void SetFont(string name)
    {
        fontName = name;
    }

    public void Hide(bool tf)
    {
        m_hidden = tf;
        MeshRenderer meshRenderer = GetComponent<MeshRenderer>();
        if (meshRenderer != null)
            meshRenderer.enabled = !tf;
    }

    // No mesh is built, so deleting it leaves the text unshown.
    public void Delete()
    {
        Hide(true);
    }

    float CharWidth(char c)
    {
        float w = c >= 0x2E80 ? characterSize : characterSize * 0.5f;
        return w - LineClosing;
    }

    // The text as shown: colour tags removed, wrapped at maxWidth (at a space when the line has
    // one, else at the glyph that does not fit), lines joined with '\n'.
    public string DisplayString
    {
        get
        {
            List<string> lines = new List<string>();
            foreach (string paragraph in colorTag.Replace(text, "").Split('\n'))
            {
                StringBuilder line = new StringBuilder();
                float lineWidth = 0;
                foreach (char c in paragraph)
                {
                    float w = CharWidth(c);
                    if (maxWidth > 0 && line.Length > 0 && lineWidth + w > maxWidth)
                    {
                        string full = line.ToString();
                        int space = full.LastIndexOf(' ');
                        string rest = space > 0 && c < 0x2E80 ? full.Substring(space + 1) : "";
                        lines.Add(full.Substring(0, full.Length - rest.Length).TrimEnd(' '));
                        line.Clear().Append(rest);
                        lineWidth = 0;
                        foreach (char r in rest)
                            lineWidth += CharWidth(r);
                    }
                    line.Append(c);
                    lineWidth += w;
                }
                lines.Add(line.ToString());
            }
            return string.Join("\n", lines);
        }
    }

    public float TotalWidth
    {
        get { return boundary.x; }
    }

    // Width of the widest line and height of all lines, in local units.
    public Vector2 boundary
    {
        get
        {
            string[] lines = DisplayString.Split('\n');
            float widest = 0;
            foreach (string line in lines)
            {
                float w = 0;
                foreach (char c in line)
                    w += CharWidth(c);
                widest = Mathf.Max(widest, w);
            }
            if (lines.Length == 1 && lines[0].Length == 0)
                return Vector2.zero;
            return new Vector2(widest, characterSize + (lines.Length - 1) * characterSize * lineSpacing);
        }
    }
}
