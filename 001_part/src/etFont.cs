/*
 * Renders glyphs on demand into one shared 512x512 texture through a native font plugin, and
 * registers each one as a SpriteChar so the inherited SpriteFont lookup can draw it. CreateInst
 * picks a font path and per-font offset table by platform, starts the plugin, builds the singleton
 * and preloads common characters. EnsureChar places each new glyph in the next cell of a
 * row-by-row packing cursor. When the texture or the chars array is full, it recycles a cell whose
 * reference count is zero or below, recounting references from the SpriteText components under the
 * root once if none is free.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Runtime.InteropServices;

// etFont - attempt at an intelligent font class for UI

public class etFont : SpriteFont
{
	/// <summary>
	/// Per-character correction factors: the two x values are fractions of the glyph's advance, and
	/// y is a fraction of the configured font size.
	/// </summary>
	class OffsetFix
	{
		public float x_Scale_Left;
		public float x_Scalse_Right;
		public float y_Scale;

		/// <summary>
		/// Chains to the (x, y) form, so every factor is zero and such an entry changes nothing in
		/// EnsureChar.
		/// </summary>
		public OffsetFix() : this(0, 0) { }
		public OffsetFix(float x_Left, float x_Right, float y)
		{
			x_Scale_Left = x_Left;
			x_Scalse_Right = x_Right;
			y_Scale = y;
		}
		/// <summary>
		/// The single x value is used for both the left and the right factor.
		/// </summary>
		public OffsetFix(float x, float y) : this(x, x, y) { }
		public OffsetFix(Vector2 vec) : this(vec.x, vec.y) { }
	}

	/// <summary>
	/// Font file name, pixel size, letter spacing and a table of per-character offset fixes, chosen
	/// by file name in Add_Offset.
	/// </summary>
	class etHardConfig
	{
		public string fontFileName;
		public int fontSize;
		public ushort fixChar;
		public short yoffset;
		/// <summary>
		/// Keyed by character code; Dictionary.Add throws on a duplicate key, so new entries must
		/// not overlap the ranges or the explicit codes already added.
		/// </summary>
		public Dictionary<ushort, OffsetFix> dic = new Dictionary<ushort, OffsetFix>();
		public float closing;//字距

		public etHardConfig(string fileName,int size,float closing = 0)
		{
			this.fontFileName = fileName;
            this.fontSize = size;
			this.yoffset = 0;
			this.closing = closing;

			Add_Offset();
		}

		/// <summary>
		/// A file name that matches neither branch leaves the table empty, so EnsureChar applies no
		/// per-character fix.
		/// </summary>
		void Add_Offset()
		{
			if (fontFileName.Equals("DroidSansFallback.ttf"))
			{
				fixChar = (ushort)48143;

				dic.Add((ushort)215, new OffsetFix(0.1f, 0, 0));
				dic.Add((ushort)8242, new OffsetFix(0.1f, 0, 0));
				dic.Add((ushort)8216, new OffsetFix(0.1f, 0, 0));
				dic.Add((ushort)8217, new OffsetFix(0.1f, 0, 0));
				dic.Add((ushort)8220, new OffsetFix(0.1f, 0, 0));
				dic.Add((ushort)8221, new OffsetFix(0.15f, 0, 0));
				dic.Add((ushort)8230, new OffsetFix(0.1f, 0, 0));
				dic.Add((ushort)12289, new OffsetFix(0.1f, 0, 0));
				dic.Add((ushort)12290, new OffsetFix(0.1f, 0, 0));
				dic.Add((ushort)12298, new OffsetFix(0.1f, 0, 0));
				dic.Add((ushort)12299, new OffsetFix(0.1f, 0, 0));
				dic.Add((ushort)12302, new OffsetFix(0.1f, 0, 0));
				dic.Add((ushort)12303, new OffsetFix(0.1f, 0, 0));
				dic.Add((ushort)12304, new OffsetFix(0.1f, 0, 0));
				dic.Add((ushort)12305, new OffsetFix(0.1f, 0, 0));
				dic.Add((ushort)65281, new OffsetFix(0.1f, 0, 0));
				dic.Add((ushort)65288, new OffsetFix(0.1f, 0, 0));
				dic.Add((ushort)65289, new OffsetFix(0.1f, 0, 0));
				dic.Add((ushort)65292, new OffsetFix(0.1f, 0, 0));
				dic.Add((ushort)65306, new OffsetFix(0.1f, 0, 0));
				dic.Add((ushort)65307, new OffsetFix(0.1f, 0, 0));
				dic.Add((ushort)65311, new OffsetFix(0.1f, 0, 0));				
			}
			else if (fontFileName.Equals("STHeiti-Medium.ttc"))
			{
				fixChar = (ushort)70;

				dic.Add((ushort)8216, new OffsetFix(0.1f, 0f, 0f));
				dic.Add((ushort)8217, new OffsetFix(0.1f, 0f, 0f));
				dic.Add((ushort)8220, new OffsetFix(0.1f, 0.03f, 0f));
				dic.Add((ushort)8221, new OffsetFix(0.1f, 0, 0));
				dic.Add((ushort)8230, new OffsetFix(0.1f, 0, 0));
				dic.Add((ushort)12289, new OffsetFix(0.1f, 0, 0));
				dic.Add((ushort)12290, new OffsetFix(0.1f, 0, 0));
				dic.Add((ushort)12298, new OffsetFix(0.1f, 0, 0));
				dic.Add((ushort)12299, new OffsetFix(0.1f, 0, 0));
				dic.Add((ushort)12302, new OffsetFix(0.1f, 0, 0));
				dic.Add((ushort)12303, new OffsetFix(0.1f, 0, 0));
				dic.Add((ushort)12304, new OffsetFix(0.1f, 0, 0));
				dic.Add((ushort)12305, new OffsetFix(0.1f, 0, 0));
				dic.Add((ushort)65281, new OffsetFix(0.1f, 0, 0));
				dic.Add((ushort)65288, new OffsetFix(0.1f, 0, 0));
				dic.Add((ushort)65289, new OffsetFix(0.1f, 0, 0));
				dic.Add((ushort)65292, new OffsetFix(0.1f, 0, 0));
				dic.Add((ushort)65306, new OffsetFix(0.1f, 0, 0));
				dic.Add((ushort)65307, new OffsetFix(0.1f, 0, 0));
				dic.Add((ushort)65311, new OffsetFix(0.1f, 0, 0));

				// The two-argument constructor gives zero x factors and y = 0.09524, so these
				// characters are only shifted down: with size 21, the shift is (short)(21 *
				// 0.09524) = 2 px.
				for (int i = (int)'0'; i <= (int)'9'; i++)
					dic.Add((ushort)i, new OffsetFix(0, 0.09524f));

				for (int i = (int)'A'; i <= (int)'Z'; i++)
					dic.Add((ushort)i, new OffsetFix(0, 0.09524f));

				for (int i = (int)'a'; i <= (int)'z'; i++)
					dic.Add((ushort)i, new OffsetFix(0, 0.09524f));

				for (int i = (int)'!'; i <= (int)'/'; i++)
					dic.Add((ushort)i, new OffsetFix(0, 0.09524f));
				for (int i = (int)':'; i <= (int)'@'; i++)
					dic.Add((ushort)i, new OffsetFix(0, 0.09524f));
				// These entries are all zero and have no effect, but they still claim their keys
				// in the table.
				for (int i = (int)'['; i <= (int)'`'; i++)
					dic.Add((ushort)i, new OffsetFix());

			}
		}

	}


    /// <summary>
    /// The native calls go in the order init, create, then draw; font id 0 is the only font created
    /// and used.
    /// </summary>
    [DllImport("etFontPlugin")]
    static extern void ET_FontInit(string fontFileName, string fileKR);

    [DllImport("etFontPlugin")]
    static extern void ET_FontRelease();

    [DllImport("etFontPlugin")]
    static extern int ET_FontCreate(int FontId, int style, int fontSize, int glTexName, int texW, int texH);

    [DllImport("etFontPlugin")]
    static extern int ET_FontGetiParam(int FontId, int paramId);

    /// <summary>
    /// Fills etGlyph with the position, size and metrics of the drawn glyph; EnsureChar treats a
    /// return of 0 as success.
    /// </summary>
    [DllImport("etFontPlugin")]
    static extern int ET_FontDrawChar(int FontId, ref etGlyphInfoWrapper etGlyph);

		
	Texture2D	m_fontTex;
	Material	m_fontMat;
	/// <summary>
	/// Packing cursor in texel coordinates: x moves along the current row, and y jumps to the next
	/// row when the row is full.
	/// </summary>
	int m_curX;
	int m_curY;
	
	/// <summary>
	/// Cell side length (pxSize + 2) and the gap between cells; a cell can be reused only if its
	/// stored width is at least etCellSize.
	/// </summary>
	int etCellSize;
	int etCellPad;

	/// <summary>
	/// Root whose SpriteText children, inactive ones included, are scanned to find which characters
	/// are still shown.
	/// </summary>
	Component m_rootCompoent;

    public static etFont s_Inst = null;

    etHardConfig m_HardConfig = null;

    public Texture2D FontTexture
    {
        get
        {
            return m_fontTex;
        }
    }

    public Material FontMaterial
    {
        get
        {
            return m_fontMat;
        }
    }

    public static etFont Inst
    {
        get
        {
            return s_Inst;
        }
    }

    /// <summary>
    /// Preloaded by CreateInst and always counted as in use by ReRefCountCharMap, so these glyphs
    /// keep their reference counts.
    /// </summary>
    static string etCommChars = "!\"#$%&\'()*+,-./0123456789:;?";

    /// <summary>
    /// Returns the existing singleton unchanged; on a platform not listed below it returns null and
    /// never starts the plugin.
    /// </summary>
    public static etFont CreateInst(Component root)
    {
        if (s_Inst == null)
        {
			etHardConfig droidHardConfig = new etHardConfig("DroidSansFallback.ttf", 21, 0);
			etHardConfig chineseHardConfig = new etHardConfig("STHeiti-Medium.ttc", 21, -1.3f);
			etHardConfig hardConfig;

            string fn;
            string fn_KRfont = null;
			if (Application.platform == RuntimePlatform.WindowsEditor ||
                Application.platform == RuntimePlatform.WindowsPlayer||
                Application.platform == RuntimePlatform.OSXEditor)
            {
               	hardConfig = chineseHardConfig;
				fn = Application.dataPath + "/../ExtResource/" + hardConfig.fontFileName;
                if (hardConfig == chineseHardConfig)
                {
                    fn_KRfont = Application.dataPath + "/../ExtResource/AppleGothic.ttf";
                }
            }
            else if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
				hardConfig = chineseHardConfig;
				fn = "/System/Library/Fonts/Cache/" + hardConfig.fontFileName;
				fn_KRfont = "/System/Library/Fonts/Cache/AppleGothic.ttf";
            }
            else if (Application.platform == RuntimePlatform.Android)
            {
				hardConfig = droidHardConfig;
				fn = "/system/fonts/"+hardConfig.fontFileName;
            }
            else // unsupported platform !
				return null;

            // RGB565 without mipmaps; the plugin draws into this texture's native handle, so its
            // size must match the texW and texH passed to ET_FontCreate.
            Texture2D m_dynLuminTex = new Texture2D(512, 512, TextureFormat.RGB565, false);
            m_dynLuminTex.filterMode = FilterMode.Bilinear;
            m_dynLuminTex.wrapMode = TextureWrapMode.Clamp;

			ET_FontInit(fn,fn_KRfont);
			int texid = m_dynLuminTex.GetNativeTexturePtr().ToInt32();
			ET_FontCreate(0, 0, hardConfig.fontSize, texid, m_dynLuminTex.width, m_dynLuminTex.height);
			GL.IssuePluginEvent(123);
            
			// s_Inst is set before the preload loop because EnsureChar reads s_Inst.m_HardConfig
			// rather than its own field.
			s_Inst = new etFont();
            s_Inst.fontDef =null;
			s_Inst.pxSize = hardConfig.fontSize;
			s_Inst.charSpacing = 1f;
			s_Inst.closing = hardConfig.closing;
			
            // Line height and base height come from plugin parameters 0 and 1 of font 0, after
            // ET_FontCreate.
            s_Inst.lineHeight = ET_FontGetiParam(0, 0);
			s_Inst.baseHeight = ET_FontGetiParam(0, 1);

			s_Inst.texWidth = m_dynLuminTex.width;
			s_Inst.texHeight = m_dynLuminTex.height;
			// Fixed capacity; once 900 slots are used, new glyphs can only take recycled cells.
			s_Inst.chars = new SpriteChar[900];

			s_Inst.m_HardConfig = hardConfig;
            s_Inst.etCellSize = s_Inst.pxSize + 2;
            s_Inst.etCellPad = 1;

            s_Inst.bleedCompUV = new Vector2(0.0f / m_dynLuminTex.width, 0.0f / m_dynLuminTex.height);
            s_Inst.bleedCompUVMax = s_Inst.bleedCompUV * -2.0f;

            s_Inst.m_fontTex = m_dynLuminTex;
            s_Inst.m_rootCompoent = root;
            s_Inst.m_fontMat = new Material(Shader.Find("Custom/etFont"));
		    s_Inst.m_fontMat.mainTexture = m_dynLuminTex;

            //预加载一些常用的字符
            foreach (char ch in etCommChars)
            {
                s_Inst.EnsureChar(ch);
            }
        }

        return s_Inst;
    }

    public static void ReleaseInst()
    {
        // Only a font made on a platform CreateInst names has a plugin to release.
        if (s_Inst != null)
            ET_FontRelease();

        s_Inst = null;
    }

    // reRef,归并引用计数
    protected bool ReRefCountCharMap()
    {
        // Marks each character that is preloaded or shown by any SpriteText as in use. In-use
        // characters climb to a count of at most 100, starting at 1 if they were negative. Unused
        // characters drop to 0, then fall by one per call down to -100.
        HashSet<char> fineCharMap = new HashSet<char>();

        foreach (char ch in etCommChars)
        {
            fineCharMap.Add(ch);
        }

        SpriteText[] copees =  m_rootCompoent.GetComponentsInChildren<SpriteText>(true);
        foreach (SpriteText copy in copees)
        {
            foreach (char ch in copy.DisplayString)
            {
                fineCharMap.Add(ch);
            }
        }

        foreach (SpriteChar ch in this.chars)
        {
            // Slots are filled in order, so the first null slot ends the used part of the array.
            if (ch == null)
                break;

            if (fineCharMap.Contains((char)ch.id))
            {
                if (ch.refCnt < 0)
                    ch.refCnt = 1; // 引用次数保证大于1且在一定范围内
                else if (ch.refCnt < 100)
                    ++ch.refCnt;
            }
            else
            {
                if (ch.refCnt > 0)
                    ch.refCnt = 0;  // 表示字各项已释放，但可以考虑重用图片空间
                else
                {
                    if (ch.refCnt > -100)
                        --ch.refCnt; // 字库已重用与否保证为小于0的负数，方便以后区分
                }
            }
        }

        return true;
    }

    public bool EnsureChar(char charId)
    {
        // A glyph that is already loaded is only marked as in use again.
        if (GetSpriteChar(charId) != null)
		{
			GetSpriteChar(charId).refCnt = 1;

			return true; // is already exists.
		}

        // search in dll ,do the scract/dilitaion
        etGlyphInfoWrapper info = new etGlyphInfoWrapper();
        info.charId = charId;
        SpriteChar eschar = null;
        // A new glyph takes the slot after the mapped entries; a recycled glyph keeps the slot of
        // the cell it replaces.
        int charIndex = charMap.Count;

        // Wraps to the next row before placing a cell. For example, with a cell of 23 and a gap of
        // 1, x = 490 wraps because 490 + 24 >= 512.
        if (m_curX + etCellSize + etCellPad >= texWidth)
        {
            m_curY += etCellSize + etCellPad;
            m_curX = 0;
        }

        if (charIndex < this.chars.Length && m_curY + etCellSize + etCellPad < texHeight)//是否可以从空白地方开始放纹理
        {												//可以从空白部分开始
            eschar = this.chars[charIndex];
            if (eschar == null)
            {
                eschar = new SpriteChar();
                this.chars[charIndex] = eschar;
            }
            eschar.cellW = (byte)etCellSize;
            info.x = (short)(eschar.pixX = (short)m_curX);
            info.y = (short)(eschar.pixY = (short)m_curY);
        }
        else // pick garbage index cell
        {
            // Scans for a free cell at most twice: once as it is, and once after the reference
            // counts are rebuilt.
            bool reref = false;
            while (true)
            {
                foreach (SpriteChar ch in this.chars)
                {
                    // A cell with a stored width below etCellSize, such as a narrowed cell of a
                    // code below 128, can never hold a new glyph.
                    if (ch != null && ch.refCnt <= 0 && ch.cellW >= etCellSize)
                    {
                        eschar = ch;
                        break;
                    }
                }

                if (eschar == null && !reref) // found nothing, reref and try again
                {
                    ReRefCountCharMap();
                    reref = true;
                }
                else
                    break;
            }

            if (eschar != null)  // FIND ONE
            {
                // The old character is removed from charMap, so lookups for it now miss and it
                // will be redrawn on demand.
                if (eschar.id > 0)
                    charMap.Remove(eschar.id);

                charIndex = System.Array.IndexOf<SpriteChar>(this.chars, eschar);

                eschar.id = 0;
                info.x = eschar.pixX;
                info.y = eschar.pixY;
            }
        }

        if (eschar == null)
        {
            Debug.LogError("No space for Char" + charId);
            return false;
        }

        if (ET_FontDrawChar(0, ref info) == 0)
        {
			// These two codes are given zero height, so their UV rect has no height.
			if(info.charId == 32 || info.charId == 0x3000)
			{
				info.h = 0;
			}

			//特别修复某些字体在某个字的时候排序问题，这里是用于兼容中英混合字体表
			OffsetFix fix = null;
			if (m_HardConfig.dic.TryGetValue(info.charId, out fix))
			{
				// The y fix is added in pixels before the config's own yoffset is subtracted.
				info.yoffset = (short)(info.yoffset + (s_Inst.m_HardConfig.fontSize * fix.y_Scale));

				if (fix.x_Scale_Left > 0 || fix.x_Scalse_Right > 0)
				{
					// For example, with xadvance 20 and a left factor of 0.1, a positive offset
					// becomes 2, and an offset of -1 becomes 1.
					if (info.xoffset > 0)
						info.xoffset = (short)(info.xadvance * fix.x_Scale_Left);
					else
						info.xoffset = (short)(info.xoffset + (info.xadvance * fix.x_Scale_Left));

					// The right trim applies only when the advance is wider than offset plus
					// width; the advance is then shrunk to end at the trimmed glyph.
					if (info.xadvance - info.xoffset - info.w > 0)
					{
						info.w = (short)(info.w - info.xadvance * fix.x_Scalse_Right);
						info.xadvance = (short)(info.xoffset + info.w);
					}
				}
			}
			info.yoffset -= s_Inst.m_HardConfig.yoffset;
			eschar.refCnt = 1;
            eschar.id = charId;
            // UVs are normalized texel coordinates. For example, a glyph at x = 48 with w = 15 on
            // a 512-wide texture spans U 0.09375 to about 0.123.
            float sU = (float)info.x / this.texWidth;
            float sV = (float)info.y / this.texHeight;
            float eU = (float)info.w / this.texWidth;
            float eV = (float)info.h / this.texHeight;
            eschar.UVs.x = sU + this.bleedCompUV.x;
            eschar.UVs.y = sV + this.bleedCompUV.y;
            eschar.UVs.xMax = sU + eU + this.bleedCompUV.x;
            eschar.UVs.yMax = sV + eV + this.bleedCompUV.y;
            eschar.xOffset = info.xoffset;
            // The sign is flipped here; SpriteChar.yOffset is the negative of the plugin's offset.
            eschar.yOffset = -info.yoffset;
            eschar.xAdvance = info.xadvance;

            // Sends a numbered event to the native plugin after the glyph is drawn, as CreateInst
            // does after ET_FontCreate.
            GL.IssuePluginEvent(124);

			// undecorated char
			if (eschar.id < 128)
			{
				// For codes below 128, the cell shrinks to the glyph width, so the cursor packs
				// narrow characters tighter.
				eschar.cellW = (byte)info.w;
			}

            // The cursor advances even for a recycled cell, which uses up fresh space that this
            // glyph does not occupy.
            m_curX += eschar.cellW + 1;
            
			// Add throws if charId is already mapped; the early return above keeps a loaded
			// character from reaching this line.
			charMap.Add((int)charId, charIndex);

            return true;
        }

        return false;
    }
}
