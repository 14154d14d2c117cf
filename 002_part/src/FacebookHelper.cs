/*
 * Connects the social-network hooks to Facebook. Bind starts the SDK's SNS binding. OnBind, which
 * the SDK flow calls back into, sends the current access token to the server, and the inherited
 * OnBindCallback handles the reply. Unbind logs out locally and then tells the server.
 */
using UnityEngine;
using LitJson;

public class FacebookHelper : SocialNetworkHelper
{
    public override void Init()
    {
        MyDebug.Log("FacebookHelper.Init");
    }

    public override void Bind()
    {
        FbPlatform.bindSNS();
    }

    public override void OnBind(string name)
    {
        MyDebug.Log("FacebookHelper OnBind");
        string access_token = FbPlatform.getAccessToken();
        // The token is read at callback time, so the SDK must already hold a valid session when
        // OnBind runs.
        new WebRequest("sns", "bindFacebook", OnBindCallback, "accessToken", access_token);
    }

    public override void Unbind()
    {
        FbPlatform.logOut();

        // The settings button refreshes only after the server answers, so the local logout comes
        // first regardless of what the server says.
        new WebRequest("sns", "unbind", (JsonData data) =>
        {
            refleshWeiboButton();
        });
    }

    public override void Post(string message)
    {
        FbPlatform.post(message);
    }

    public override void OnPost()
    {
        base.OnPost();
    }
}
