using System;
using LitJson;

/// <summary>
/// Hooks through which this engine-free part reaches the app; SNSCardApp.Awake fills them.
/// </summary>
public static class AppActions
{
    /// <summary>
    /// Compresses or uncompresses srcLen bytes of src into a new dest; destLen gets its length.
    /// Returns 0 on success.
    /// </summary>
    public delegate int ZlibFunc(ref byte[] dest, ref int destLen, byte[] src, int srcLen);

    public static string TimeOutString;
    public static string NET_MESSAGE_ERR;

    public static Action<object> Fun_Log;
    public static Action<object> Fun_LogError;
    public static Func<string> Fun_GetDataPath;
    public static Func<string> Fun_GetPersistentDataPath;
    public static Action Fun_serializeGameData;
    public static Action Fun_deserializeGameData;
    public static Action Fun_uploadGameInfoBuff;
    public static Action<string> Fun_saveGameInfoBuff;
    public static Action<string> Fun_MsgBox;
    public static Func<float> Func_GetRealtimeSinceStartup;
    public static Func<int> Func_GetBlockWebResultCnt;
    public static Action<JsonData> Func_onMsgBox;
    public static Action<JsonData> Func_onChatNotice;
    public static Action<JsonData> Func_onMaintian;
    public static Action<JsonData> Func_onRequestErrOprtion;
    public static Action Func_ResetGuide;
    public static ZlibFunc Func_ZlibCompress;
    public static ZlibFunc Func_ZlibUnCompress;
}
