using UnityEngine;

public class SpriteChar
{
    public int id;
    public Rect UVs;
    public float xOffset;
    public float yOffset;
    public float xAdvance;
    public short pixX, pixY;
    public byte charW;
    /// <summary>
    /// Pixel width reserved in the atlas. A cell is recycled only at etCellSize or wider.
    /// </summary>
    public byte cellW;   // used for dynamic font
    /// <summary>
    /// Above 0 the glyph is in use; 0 or below its cell may be reused.
    /// </summary>
    public short refCnt;  // reference count
}
