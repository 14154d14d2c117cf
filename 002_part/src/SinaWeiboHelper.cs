/*
 * Connects the social-network hooks to Sina Weibo through a Java WeiboHelper singleton. Init
 * fetches that singleton into a static field, and every other call uses it, so Init must run
 * first. Bind starts authorisation, and the result comes back as a "name;uid" string to OnBind,
 * which follows the configured account and then registers the bind with the server.
 */
using UnityEngine;
using LitJson;

public class SinaWeiboHelper : SocialNetworkHelper
{
    /// <summary>
    /// The secret is passed to SinaWeiboInit, but only the key and redirect URI are forwarded to
    /// the Java init call.
    /// </summary>
    private static readonly string kAppKey = "YOUR_WEIBO_APP_KEY";
    private static readonly string kAppSecret = "YOUR_WEIBO_APP_SECRET";
    private static readonly string kAppRedirectUri = "http://www.studio.example/wpsg/index.html";
    private static readonly long kLorberenUid = 0L;
    private static readonly string kLorberenName = "示例工作室";

    /// <summary>
    /// Null until SinaWeiboInit runs. Every other wrapper calls through it.
    /// </summary>
    private static AndroidJavaObject weiboHelperInstance;

    private static void SinaWeiboInit(string key, string secret, string redirectURI)
    {
        AndroidJavaClass weiboHelperClass = new AndroidJavaClass("com.lorberen.weibo.WeiboHelper");
        weiboHelperInstance = weiboHelperClass.CallStatic<AndroidJavaObject>("getInstance");
        weiboHelperInstance.Call("init", key, redirectURI);
    }

    private static void SinaWeiboLogIn()
    {
        weiboHelperInstance.Call("auth");
    }

    private static void SinaWeiboFollow(long uid, string name)
    {
        weiboHelperInstance.Call("follow", uid, name);
    }

    private static void SinaWeiboLogOut()
    {
        weiboHelperInstance.Call("clearAccessToken");
    }

    private static void SinaWeiboPost(string text)
    {
        weiboHelperInstance.Call("post", text);
    }

    public override void Init()
    {
        MyDebug.Log("SinaWeiboHelper.Init");

        SinaWeiboInit(kAppKey, kAppSecret, kAppRedirectUri);
    }

    public override void Bind()
    {
        SinaWeiboLogIn();
    }

    /// <summary>
    /// Expects "name;uid": for example, "alice;12345" gives name "alice" and uid "12345". Anything
    /// after the second ';' is ignored.
    /// </summary>
    public override void OnBind(string nameAndId)
    {
        MyDebug.Log(nameAndId);
        string[] info = nameAndId.Split(';');
        MyDebug.Log(info.Length);
        // Input with no ';' splits into a single part and is reported as a bind error, with no
        // request sent.
        if (info.Length < 2)
        {
            OnBindError();
            return;
        }
        string name = info[0];
        string uid = info[1];

        // The follow call is made before the server request, whatever the server later answers.
        Follow();
        
        new WebRequest("sns", "bindSinaweibo", OnBindCallback, "name", name, "uid", uid);
    }

    public override void OnBindDidCancel()
    {
        base.OnBindDidCancel();
    }

    public override void OnBindError()
    {
        base.OnBindError();
    }

    public override void Follow()
    {
        SinaWeiboFollow(kLorberenUid, kLorberenName);
    }

    public override void Unbind()
    {
        SinaWeiboLogOut();

        // Clears the local token first and refreshes the settings button only once the server
        // replies.
        new WebRequest("sns", "unbind", (JsonData data) =>
        {
            refleshWeiboButton();
        });
    }

    public override void Post(string text)
    {
        SinaWeiboPost(text);
    }

    public override void OnPost()
    {
        base.OnPost();
    }

    public override void OnPostError()
    {
        base.OnPostError();
    }
}
