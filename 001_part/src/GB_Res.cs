using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using UnityEngine;

/// <summary>
/// Goblin resources. Inst is the reference-counted texture cache of Goblin and AsyncTextureSprite:
/// CreateTexture takes a reference on a texture by name (loaded through Resources.Load) and gives
/// its id, &gt; 0, or 0 when no such texture exists; ReleaseTexture gives the reference back, and the
/// texture leaves the cache with the last one.
/// The statics are the zlib hooks that SNSCardApp hands to AppActions.Func_ZlibCompress and
/// Func_ZlibUnCompress. Both follow zlib's compress/uncompress: 0 (Z_OK) on success, dest holds the
/// result in its first destLen bytes (a new buffer when the given one is too small).
/// </summary>
public class GB_Res
{
    const int Z_OK = 0;
    const int Z_DATA_ERROR = -3;

    class TextureRef
    {
        public string name;
        public Texture2D texture;
        public int refCnt;
    }

    public static readonly GB_Res Inst = new GB_Res();

    Dictionary<string, int> m_idByName = new Dictionary<string, int>();
    Dictionary<int, TextureRef> m_textures = new Dictionary<int, TextureRef>();
    int m_nextId = 1;

    /// <summary>
    /// A texture a caller means to draw (bWarnIfMissing) is logged when it is missing; the callers
    /// that only ask whether a texture exists pass false.
    /// </summary>
    public int CreateTexture(string texName, bool bWarnIfMissing = true)
    {
        if (string.IsNullOrEmpty(texName))
        {
            return 0;
        }

        int texId;
        if (m_idByName.TryGetValue(texName, out texId))
        {
            ++m_textures[texId].refCnt;
            return texId;
        }

        Texture2D texture = Resources.Load(texName, typeof(Texture2D)) as Texture2D;
        if (texture == null)
        {
            if (bWarnIfMissing)
            {
                Debug.LogWarning("GB_Res: no texture " + texName);
            }
            return 0;
        }

        texId = m_nextId++;
        TextureRef texRef = new TextureRef();
        texRef.name = texName;
        texRef.texture = texture;
        texRef.refCnt = 1;
        m_textures[texId] = texRef;
        m_idByName[texName] = texId;
        return texId;
    }

    public void ReleaseTexture(int texId)
    {
        TextureRef texRef;
        if (!m_textures.TryGetValue(texId, out texRef))
        {
            return;
        }

        if (--texRef.refCnt <= 0)
        {
            m_textures.Remove(texId);
            m_idByName.Remove(texRef.name);
        }
    }

    public Texture2D GetTextureById(int texId)
    {
        TextureRef texRef;
        return m_textures.TryGetValue(texId, out texRef) ? texRef.texture : null;
    }

    /// <summary>
    /// The texture's size in pixels, at (0, 0); a zero rect for an id that holds no texture.
    /// </summary>
    public Rect GetTextureRectById(int texId)
    {
        Texture2D texture = GetTextureById(texId);
        if (texture == null)
        {
            return new Rect(0, 0, 0, 0);
        }
        return new Rect(0, 0, texture.width, texture.height);
    }

    public string GetTextureNameById(int texId)
    {
        TextureRef texRef;
        return m_textures.TryGetValue(texId, out texRef) ? texRef.name : null;
    }

    public static int myZlibCompress(ref byte[] dest, ref int destLen, byte[] src, int srcLen)
    {
        MemoryStream output = new MemoryStream();
        using (ZLibStream zlib = new ZLibStream(output, CompressionLevel.Optimal, true))
        {
            zlib.Write(src, 0, srcLen);
        }
        CopyOut(output, ref dest, ref destLen);
        return Z_OK;
    }

    public static int myZlibUncompress(ref byte[] dest, ref int destLen, byte[] src, int srcLen)
    {
        MemoryStream output = new MemoryStream();
        try
        {
            using (ZLibStream zlib = new ZLibStream(new MemoryStream(src, 0, srcLen), CompressionMode.Decompress))
            {
                zlib.CopyTo(output);
            }
        }
        catch (InvalidDataException)
        {
            destLen = 0;
            return Z_DATA_ERROR;
        }
        CopyOut(output, ref dest, ref destLen);
        return Z_OK;
    }

    static void CopyOut(MemoryStream output, ref byte[] dest, ref int destLen)
    {
        destLen = (int)output.Length;
        if (dest == null || dest.Length < destLen)
        {
            dest = output.ToArray();
        }
        else
        {
            Array.Copy(output.GetBuffer(), dest, destLen);
        }
    }
}
