/*
 * Builds the single PlatformHelper on first request, choosing the subclass from
 * GameConfig.PlatformType, and returns that same object on every later call.
 */
using UnityEngine;

public class PlatformFactory
{
    /// <summary>
    /// This stays null until the first successful match.
    /// </summary>
    private static PlatformHelper platformHelper;

    public static PlatformHelper getPlatformHelper()
    {
        if (platformHelper == null)
        {
            switch (GameConfig.PlatformType)
            {
                case PlatformType.NetDragon:
                    platformHelper = new NdPlatformHelper();
                    break;
                case PlatformType.DownJoy:
                    platformHelper = new DjPlatformHelper();
                    break;
                case PlatformType.None:
                    platformHelper = new MyPlatformHelper();
                    break;
                case PlatformType.Facebook:
                    platformHelper = new FbPlatformHelper();
                    break;
                case PlatformType.UC:
                    platformHelper = new UCPlatformHelper();
                    break;
                case PlatformType.ChangWan:
                	platformHelper = new CWPlatformHelper();
                	break;
                // An unmatched type leaves the field null, so this call returns null and each
                // later call logs the error again.
                default:
                    MyDebug.LogError("GameConfig.PlatformType not found");
                    break;
            }
        }

        return platformHelper;
    }
}
