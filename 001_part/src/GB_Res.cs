using System;
using System.IO;
using System.IO.Compression;

/// <summary>
/// Goblin resources: the zlib hooks that SNSCardApp hands to AppActions.Func_ZlibCompress and
/// Func_ZlibUnCompress. Both follow zlib's compress/uncompress: 0 (Z_OK) on success, dest holds the
/// result in its first destLen bytes (a new buffer when the given one is too small).
/// </summary>
public class GB_Res
{
    const int Z_OK = 0;
    const int Z_DATA_ERROR = -3;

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
