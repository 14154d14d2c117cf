/*
 * Holds the text for the update and download screens, mostly one entry per language. Each private
 * array has three entries. Its public getter casts GameConfig.Language to an int and indexes the
 * array on every read, so the text follows a language change without reloading. A language value
 * outside 0–2 throws IndexOutOfRangeException.
 */
using UnityEngine;

public class ConstString
{
    //着重显示
    public static string TaoFaLing = "讨伐令：\n{0}";

    public static string CW_CHANGWANPINGTAI = "畅玩平台";//"Token" 原畅玩登录
    public static string UC_YONGHUZHONGXIN = "用户中心";//"Uid"原91登录

    /// <summary>
    /// Array order must match the integer values of GameConfig.Language, since the getter uses that
    /// value directly as the index.
    /// </summary>
    private static string[] _CHECK_UPDATING = new string[] { "同步资源中...", "데이터 동기화 중...", "同步資源中..." };
    public static string CHECK_UPDATING { get { return _CHECK_UPDATING[(int)GameConfig.Language]; } }

    private static string[] _DOWNLOAD_DELTA = new string[] { "正在下载补丁...", "패치 다운로드 중...", "正在下載補丁..." };
    public static string DOWNLOAD_DELTA { get { return _DOWNLOAD_DELTA[(int)GameConfig.Language]; } }

    private static string[] _DOWNLOAD_FULL = new string[] { "正在下载精美武将包...", "정교한 장수 가방 다운로드 중...", "正在下載精美武將包..." };
    public static string DOWNLOAD_FULL { get { return _DOWNLOAD_FULL[(int)GameConfig.Language]; } }
    private static string[] _DOWNLOAD_ERROR = new string[] { "正在连接服务器...", "서버 연결 중...", "正在連接伺服器..." };
    public static string DOWNLOAD_ERROR { get { return _DOWNLOAD_ERROR[(int)GameConfig.Language]; } }

    private static string[] _WANG_LUO_WEI_LIAN_JIE = new string[] { "主公，您的网络未连接，请确认后重试。", "인터넷에 연결되지 않았습니다. 확인 후, 다시 시도하세요.", "主公，您的網路未連接，請確認後重試。" };
    public static string WANG_LUO_WEI_LIAN_JIE { get { return _WANG_LUO_WEI_LIAN_JIE[(int)GameConfig.Language]; } }

    private static string[] _WANG_LUO_CUO_WU = new string[] { "主公，您的网络错误或存储空间不足，请确认之后重试。", "네트워크 오류 또는 저장공간이 부족합니다. 확인 후, 다시 시도하세요.", "主公，您的網路錯誤或存儲空間不足，請確認之後重試。" };
    public static string WANG_LUO_CUO_WU { get { return _WANG_LUO_CUO_WU[(int)GameConfig.Language]; } }

    private static string[] _CHONG_SHI = new string[] { "重试", "다시시도", "重試" };
    public static string CHONG_SHI { get { return _CHONG_SHI[(int)GameConfig.Language]; } }
    /// <summary>
    /// {0} is a string.Format placeholder; all three slots hold the same text, so every language
    /// shows it unchanged.
    /// </summary>
    private static string[] _DOWNLOAD_CONFIRM = new string[] { "发现有数据更新{0}，是否立刻下载？", "发现有数据更新{0}，是否立刻下载？", "发现有数据更新{0}，是否立刻下载？" };
    public static string DOWNLOAD_CONFIRM { get { return _DOWNLOAD_CONFIRM[(int)GameConfig.Language]; } }

    private static string[] _XIA_ZAI = new string[] { "下载", "下载", "下载" };
    public static string XIA_ZAI { get { return _XIA_ZAI[(int)GameConfig.Language]; } }
    private static string[] _TUI_CHU = new string[] { "退出", "退出", "退出" };
    public static string TUI_CHU { get { return _TUI_CHU[(int)GameConfig.Language]; } }
}
