using System;
using System.Text;

/// <summary>
/// The encoding of request fields, server replies and the local caches: the bytes are XORed with a
/// repeating key; a string is encrypted as its UTF-8 bytes and carried as Base64. The game server
/// uses the same class.
/// </summary>
public static class GameEncrypt
{
    static readonly byte[] key = Encoding.UTF8.GetBytes("SNSCardApp");

    public static byte[] encrypt(byte[] data)
    {
        return encrypt(data, 0, data.Length);
    }

    public static byte[] encrypt(byte[] data, int offset, int length)
    {
        byte[] result = new byte[length];
        for (int i = 0; i < length; ++i)
            result[i] = (byte)(data[offset + i] ^ key[i % key.Length]);
        return result;
    }

    public static byte[] decrypt(byte[] data)
    {
        return encrypt(data);
    }

    public static string encrypt(string text)
    {
        return Convert.ToBase64String(encrypt(Encoding.UTF8.GetBytes(text)));
    }

    // A missing cache file comes as null and decrypts to null.
    public static string decrypt(string text)
    {
        if (text == null)
            return null;
        return Encoding.UTF8.GetString(decrypt(Convert.FromBase64String(text)));
    }
}
