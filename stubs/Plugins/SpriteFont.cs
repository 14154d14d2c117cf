// Stand-in for EZ GUI's SpriteFont (the game's customised build, with closing and a parameterless
// constructor for the game's dynamic etFont). Its glyph records are the game's own SpriteChar
// (001_part/src/SpriteChar.cs), which Plugins.csproj compiles in for that reason.
using System.Collections.Generic;
using UnityEngine;

public class SpriteFont
{
    public TextAsset fontDef;
    public int pxSize;
    public float charSpacing = 1f;
    public float closing;
    public int lineHeight;
    public int baseHeight;
    public int texWidth;
    public int texHeight;
    public SpriteChar[] chars;
    public Vector2 bleedCompUV;
    public Vector2 bleedCompUVMax;
    // Character code to its index in chars.
    protected Dictionary<int, int> charMap = new Dictionary<int, int>();

    public SpriteFont()
    {
    }

    public SpriteChar GetSpriteChar(char ch)
    {
        int index;
        if (!charMap.TryGetValue(ch, out index))
            return null;
        return chars[index];
    }
}
