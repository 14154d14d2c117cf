/*
 * Saves and loads GameDataMng.GameInfo, and moves the save file to and from the server. serialize
 * writes GameInfo through MyGameInfoSerializer, encrypts the bytes and writes them to a cache
 * file. deserialize reverses this, and uses a fresh GameInfo if the file is missing or any step
 * throws. For the server, uploadGameInfoBuff and saveGameInfoBuff convert between that file and
 * Base64 text of encrypted, zlib-compressed bytes. The file name includes the current server part,
 * so each part keeps its own save.
 */
using System;
using System.IO;
using UnityEngine;
using LitJson;
using ProtoBuf;

public class SerializeGameData
{
    public static void serialize()
    {
        try
        {
            MemoryStream memStream = new MemoryStream();
            MyGameInfoSerializer serializer = new MyGameInfoSerializer();
            serializer.Serialize(memStream, GameDataMng.GameInfo);
            // The file holds the whole serialized buffer encrypted but not compressed;
            // saveGameInfoBuff writes the same format.
            GameSaveLoadMng.saveBytesToFile(GameEncrypt.encrypt(memStream.ToArray()), getGameDataCacheName());
            MyDebug.Log("Save GameDataBuf: " + memStream.Length);
        }
        catch (Exception e)
        {
            // On failure the error is only logged and the file is not written.
            MyDebug.Log("Save GameData Error : " + e.Message);
        }
    }

    public static void deserialize()
    {
        try
        {
            byte[] gameDataBytes = GameSaveLoadMng.loadBytesFromFile(getGameDataCacheName());
            // No file for this server part yet, so play starts from an empty GameInfo.
            if (gameDataBytes == null)
            {
                GameDataMng.GameInfo = new GameInfo();
                return;
            }

            MemoryStream memStream = new MemoryStream(GameEncrypt.decrypt(gameDataBytes));
            MyGameInfoSerializer serializer = new MyGameInfoSerializer();
            GameDataMng.GameInfo = serializer.Deserialize(memStream, null, typeof(GameInfo)) as GameInfo;
            MyDebug.Log("Load GameDataBuf: " + memStream.Length);
        }
        catch (Exception e)
        {
            MyDebug.LogError("GameData File Not Exist." + e.Message + e.StackTrace);
            GameDataMng.GameInfo = new GameInfo();
        }
    }

    public static void uploadGameInfoBuff()
    {
        byte[] src = GameSaveLoadMng.loadBytesFromFile(SerializeGameData.getGameDataCacheName());
        src = GameEncrypt.decrypt(src);
        byte[] dest = new byte[0];
        int destLen = 0;
        // A non-zero return means failure. On success, dest and destLen come back by ref, and only
        // the first destLen bytes are encrypted.
        if (0 != AppActions.Func_ZlibCompress(ref dest, ref destLen, src, src.Length))
        {
            MyDebug.Log("zlib Error");
            return;
        }
        src = GameEncrypt.encrypt(dest, 0, destLen);
        string uploadStr = Convert.ToBase64String(src);
        WebRequestHelper.UploadGameInfo(uploadStr, getPlatFormName(), (msg) =>
        {
            MyDebug.Log("########### upload game data buf ##### : " + uploadStr.Length);
        });
    }

    public static void saveGameInfoBuff(string str)
    {
        MyDebug.Log("download game data buf : " + str.Length);
        byte[] src = Convert.FromBase64String(str);
        src = GameEncrypt.decrypt(src);
        byte[] dest = new byte[0];
        int destLen = 0;
        if (0 != AppActions.Func_ZlibUnCompress(ref dest, ref destLen, src, src.Length))
        {
            MyDebug.Log("zlib Error");
            return;
        }
        // The decompressed bytes are encrypted again before writing, so the file matches what
        // serialize writes and deserialize reads.
        src = GameEncrypt.encrypt(dest, 0, destLen);
        GameSaveLoadMng.saveBytesToFile(src, SerializeGameData.getGameDataCacheName());
    }


    public static string getGameDataCacheName()
    {
        // For example, part 3 gives GameSaveLoadMng.GameDataCache followed by "3".
        string gameServerPart = ExtDataUp.curGameServer.part.ToString();
        string gameDataCacheName = GameSaveLoadMng.GameDataCache + gameServerPart;

        return gameDataCacheName;
    }

    /// <summary>
    /// The platform label sent along with the uploaded save.
    /// </summary>
    public static string getPlatFormName()
    {
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            return "IOS";
        }
        else if (Application.platform == RuntimePlatform.Android)
        {
            return "Android";
        }
        else
        {
            return "PC";
        }
    }
}
