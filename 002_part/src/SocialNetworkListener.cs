/*
 * Unity component that receives the social-network SDK's messages by method name and forwards each
 * one to the factory's shared helper. Start also initialises that helper, so the GameObject must
 * exist before any bind or post starts. The string arguments are passed on as received, except for
 * the error text, which is dropped.
 */
using UnityEngine;

public class SocialNetworkListener : MonoBehaviour
{
    void Start()
    {
        MyDebug.Log("SocialNetworkListener.Start");
        SocialNetworkFactory.getSocialNetworkHelper().Init();
    }

    void OnBindSNS(string name)
    {
        SocialNetworkFactory.getSocialNetworkHelper().OnBind(name);
    }

    void OnBindSNSDidCancel()
    {
        SocialNetworkFactory.getSocialNetworkHelper().OnBindDidCancel();
    }

    void OnBindSNSError(string name)
    {
        // The error text is not forwarded; OnBindError takes no argument.
        SocialNetworkFactory.getSocialNetworkHelper().OnBindError();
    }

    void OnPost()
    {
        SocialNetworkFactory.getSocialNetworkHelper().OnPost();
    }

    void OnPostError()
    {
        SocialNetworkFactory.getSocialNetworkHelper().OnPostError();
    }
}
