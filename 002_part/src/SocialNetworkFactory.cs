/*
 * Builds the single SocialNetworkHelper on first request, choosing the subclass from
 * GameConfig.SocialNetwork. The None case uses the base class, whose Bind, Post and Unbind do
 * nothing. An unmatched value logs an error and returns null, and the next call tries again.
 */
using UnityEngine;

public class SocialNetworkFactory
{
    private static SocialNetworkHelper socialNetworkHelper;

    public static SocialNetworkHelper getSocialNetworkHelper()
    {
        if (socialNetworkHelper == null)
        {
            switch (GameConfig.SocialNetwork)
            {
                case SocialNetworkType.SinaWeibo:
                    socialNetworkHelper = new SinaWeiboHelper();
                    break;
                case SocialNetworkType.Facebook:
                    socialNetworkHelper = new FacebookHelper();
                    break;
                case SocialNetworkType.None:
                    socialNetworkHelper = new SocialNetworkHelper();
                    break;
                default:
                    MyDebug.LogError("GameConfig.SocialNetwork not found");
                    break;
            }
        }
        return socialNetworkHelper;
    }
}
