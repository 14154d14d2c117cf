using System.Runtime.InteropServices;

/// <summary>
/// One glyph as the native etFontPlugin draws it (ET_FontDrawChar): the char, its cell in the font
/// atlas (x, y set by etFont, w, h by the plugin) and its placement metrics, in pixels.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct etGlyphInfoWrapper
{
    public ushort charId;
    public short x;
    public short y;
    public short w;
    public short h;
    public short xoffset;
    public short yoffset;
    public short xadvance;
}
