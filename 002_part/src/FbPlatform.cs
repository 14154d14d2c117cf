using UnityEngine;


/// <summary>
/// Facebook平台.
/// </summary>
public class FbPlatform
{

    /// <summary>
    /// 认证登陆.
    /// </summary>
    public static void login()
    {
    }

    /// <summary>
    /// 退出帐号.
    /// </summary>
    public static void logOut()
    {
    }

    /// <summary>
    /// This stub always returns an empty string.
    /// </summary>
    public static string getAccessToken()
    {
        string str = string.Empty;
        return str;
    }

    /// <summary>
    /// The bind methods and post are empty, so calling them has no effect.
    /// </summary>
    public static void bind()
    {
    }

    public static void bindSNS()
    {
    }
    /// <summary>
    /// 自动发帖.
    /// </summary>
    /// <param name="message">帖子内容</param>
    public static void post(string message)
    {
    }
}
