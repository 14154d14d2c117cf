/*
 * Picks the build's target configuration once, in the static constructor, and publishes it through
 * static fields that the rest of the game reads. The configuration id and debug level come from
 * static calls on an Android Java build-settings class, and when those calls throw, the code falls
 * back to built-in values. setGameConfig then passes the id to one private setter. Every setter
 * writes the same fields: third-party type, logo flag, language, platform, store, social network
 * and server Url. Because several setters branch on MyDebug.CurDebugLevel, the debug level has to
 * be set before setGameConfig runs.
 */
using UnityEngine;

public class GameConfig
{
    /// <summary>
    /// These are the ids returned by the Java side's GetTargetMarket. setGameConfig matches them by
    /// value, and any id without a case there, such as 0 or kIPhoneUC (12), reaches the default
    /// branch.
    /// </summary>
    public const int add_game_config_here = 0;
    public const int kWindows = 1;
    public const int kIPhone = 2;
    public const int kAndroid = 4;

    public const int kTheAppsGames = 5;
    public const int kIPhone91 = 6;
    public const int kAndroid91 = 8;
    public const int kAndroidDj = 9;

    public const int kIPhoneFenvevia = 10;
    public const int kAndroidFenvevia = 11;
    public const int kIPhoneUC = 12;
    public const int kAndroidUC = 13;
                    
    public const int kIPhoneML = 14;
    public const int kAndroidML = 15;
    public const int kIPhoneCW = 16;
    public const int kAndroidCW = 17;

    /// <summary>
    /// Stays -1 until setGameConfig runs; afterwards it holds the id passed in, even when that id
    /// matched no case.
    /// </summary>
    public static int curConfig = -1;
    public static string Url = null; //默认连接本地的server目录下的server.exe
    /// <summary>
    /// These fields keep their current values only when an id reaches setGameConfig's default
    /// branch; every matched setter overwrites all of them.
    /// </summary>
    public static ThirdPartyType ThirdParty = ThirdPartyType.None;
    public static LanguageType Language = LanguageType.ZH;

    /// <summary>
    /// Indexes the three-entry suffix array by the enum's numeric value, so (int)Language must be
    /// 0, 1 or 2; anything else throws IndexOutOfRangeException.
    /// </summary>
    public static string LangSubfix { get { return s_LangSubfix[(int)Language]; } }
    private static string[] s_LangSubfix = new string[] { "_sc", "_kr", "_tc" };
	public static bool IsShowThirdPartyLogo = true;
	public static StoreType StoreType = StoreType.None;
    public static PlatformType PlatformType = PlatformType.None;
	public static SocialNetworkType SocialNetwork = SocialNetworkType.None;
    /// <summary>
    /// Filled by getBuildTime as the last step of the static constructor.
    /// </summary>
    public static string BuildTime;
    // local units per pixel of the 640x960 layout (pixels / 4.8), as Goblin cells and texts are scaled
    public const float SpriteTextLocalScal = 0.20833333f;

    /// <summary>
    /// Order matters here: the debug level is stored in MyDebug.CurDebugLevel before setGameConfig
    /// runs, because the market setters compare it with kRelease to choose Url. The first access to
    /// a static field or method of GameConfig runs this constructor; constants do not, because they
    /// are inlined.
    /// </summary>
    static GameConfig()
    {
		int config = GetGameConfigId();
        MyDebug.CurDebugLevel = GetGameDbgLvl();
        Debug.Log("CurDebugLevel:"+MyDebug.CurDebugLevel);
		setGameConfig(config);
        BuildTime = getBuildTime();
    }

    private static int GetGameConfigId()
    {
        // The kWindows start value is replaced at once, so kAndroid (4) is the id returned when
        // the Java call throws, for example where the Java class cannot be reached.
        int game_config = kWindows;
        game_config = kAndroid; // 适配android, 调用java 获取环境，添加这句
        try
        {
            // The bare catch swallows any exception from creating the class or calling its static
            // method, which leaves the fallback id.
            var obj = new AndroidJavaClass("com.lorberen.cardcore.BuildSetting");
            game_config = obj.CallStatic<int>("GetTargetMarket");
        }
        catch
        {
            Debug.Log("no GetBuildSetting");
        }

        return game_config;
    }

    static private string getBuildTime()
    {
        // Placeholder text that becomes BuildTime when the Java call fails.
        string BuildTimeStr = "add_build_time_here";
        try
        {
            var obj = new AndroidJavaClass("com.lorberen.cardcore.BuildSetting");
            BuildTimeStr = obj.CallStatic<string>("GetBuildTime");
        }
        catch
        {
            Debug.Log("no GetBuildSetting getBuildTime");
        }
        return BuildTimeStr;
    }

    static private int GetGameDbgLvl()
    {
        // Debug builds start from kIPhoneFenvevia's value (10), used here as a debug level; any value
        // the Java side returns replaces it.
        int dbg_lvl = Debug.isDebugBuild ? GameConfig.kIPhoneFenvevia : (int)MyDebug.DebugLevel.kNoDebug;
        try
        {
            var obj = new AndroidJavaClass("com.lorberen.cardcore.BuildSetting");
            // Non-debug builds keep kNoDebug only if this call throws.
            dbg_lvl = obj.CallStatic<int>("GetDbg_LVL");
        }
        catch
        {
            Debug.Log("no GetDbgLvl");
        }
        return dbg_lvl;
    }

    private static void ExtraDbgSetting()
    {
    }

    // 根据配置开关选择游戏地址
    public static void setGameConfig(int config)
    {
        curConfig = config;
        MyDebug.Log("Config Id: " + config);
        switch (config)
        {
            case kWindows:
                setWindows();
                break;
            case kIPhone:
                setIPhone();
                break;
            case kAndroid:
                setAndroid();
                break;
            case kTheAppsGames:
                setTheAppsGames();
                break;
            case kIPhone91:
                setIPhone91();
                break;
            case kAndroid91:
                setAndroid91();
                break;
            case kAndroidDj:
                setAndroidDj();
                break;
            case kAndroidFenvevia:
                setAndroidFenvevia();
                break;
            case kIPhoneFenvevia:
                setIPhoneFenvevia();
                break;
            case kAndroidUC:
                setAndroidUC();
                break;
	     case kAndroidML:
		setAndroidML();
		break;
            case kIPhoneML:
                setIPhoneML();
                break;
     case kAndroidCW:
    setAndroidCW();
     break;
            default:
                // No fields change here, so an unmatched id keeps whatever settings were already
                // in place, while curConfig already holds that unmatched id.
                MyDebug.LogError("GameConfig not found");
                break;
        }
    }

    /// <summary>
    /// The plain Android market has no third party and no logo, uses Chinese text, and gets a fixed
    /// Url whatever the debug level.
    /// </summary>
    private static void setAndroid()
    {
        ThirdParty = ThirdPartyType.None;
        IsShowThirdPartyLogo = false;
        Language = LanguageType.ZH;
        PlatformType = PlatformType.None;
        StoreType = StoreType.None;
        SocialNetwork = SocialNetworkType.None;
		Url = "http://203.0.113.10/CardTest/";
    }

    private static void setAndroid91()
    {
        ThirdParty = ThirdPartyType.NetDragon;
        IsShowThirdPartyLogo = false;
        Language = LanguageType.ZH;
        PlatformType = PlatformType.NetDragon;
        StoreType = StoreType.NdStoreAndroid;
        SocialNetwork = SocialNetworkType.SinaWeibo;

		// The Url choice depends on MyDebug.CurDebugLevel, which the static constructor sets just
		// before this runs: levels at or above kRelease select the first address, and lower levels
		// select the second.
		if (MyDebug.CurDebugLevel >= (int)MyDebug.DebugLevel.kRelease)
			Url = "http://203.0.113.10/CardTest/";//测试Server地址
		else
		{
			//网通电信同享的公网地址
			Url = "http://cardserver.example/Card1.2.0/Area1/";
		}
    }

    private static void setIPhone()
    {
        ThirdParty = ThirdPartyType.None;
        IsShowThirdPartyLogo = false;
        Language = LanguageType.ZH;
        PlatformType = PlatformType.None;
        StoreType = StoreType.AppStore;
        SocialNetwork = SocialNetworkType.SinaWeibo;
		Url = "http://203.0.113.10/CardDev/";
    }

    private static void setIPhone91()
    {
        ThirdParty = ThirdPartyType.NetDragon;
        IsShowThirdPartyLogo = false;
        Language = LanguageType.ZH;
        PlatformType = PlatformType.NetDragon;
        StoreType = StoreType.NdStoreIOS;
        SocialNetwork = SocialNetworkType.SinaWeibo;
		
		// This uses the same level test and the same two addresses as setAndroid91; only the store
		// type differs.
		if (MyDebug.CurDebugLevel >= (int)MyDebug.DebugLevel.kRelease)
			Url = "http://203.0.113.10/CardTest/";
		else
			Url = "http://cardserver.example/Card1.2.0/Area1/";
    }

    private static void setWindows()
    {
        ThirdParty = ThirdPartyType.None;
        IsShowThirdPartyLogo = false;
        Language = LanguageType.ZH;
        PlatformType = PlatformType.None;
        StoreType = StoreType.None;
        SocialNetwork = SocialNetworkType.SinaWeibo;
        Url = null;   //默认server.exe本地配置文件配置地址
    }

    private static void setTheAppsGames()
    {
        ThirdParty = ThirdPartyType.TheAppsGames;
        // Only this setter and setAndroidDj turn the third-party logo on, which makes
        // LorberenSplashScreen pick level 1.
        IsShowThirdPartyLogo = true;
        Language = LanguageType.KR;
        PlatformType = PlatformType.None;
        StoreType = StoreType.TStore;
        SocialNetwork = SocialNetworkType.Facebook;

		if (MyDebug.CurDebugLevel >= (int)MyDebug.DebugLevel.kRelease)
			Url = "http://203.0.113.20/Card1.1.0/";
		else
			Url = "http://203.0.113.20/Card1.1.0/";


    }

    private static void setAndroidDj()
    {
        ThirdParty = ThirdPartyType.DownJoy;
        IsShowThirdPartyLogo = true;
        Language = LanguageType.ZH;
        PlatformType = PlatformType.DownJoy;
        StoreType = StoreType.DownJoyStore;
        SocialNetwork = SocialNetworkType.SinaWeibo;

		if (MyDebug.CurDebugLevel >= (int)MyDebug.DebugLevel.kRelease)
			Url = "http://203.0.113.10/CardTest/";
		else
			Url = "http://cardserver.example/Card1.2.0/Area1/";
		
    }

    private static void setAndroidFenvevia()
    {
        ThirdParty = ThirdPartyType.Fenvevia;
        IsShowThirdPartyLogo = false;
        Language = LanguageType.TW;
        PlatformType = PlatformType.Facebook;
        StoreType = StoreType.PritadexStore;
        SocialNetwork = SocialNetworkType.Facebook;

        if (MyDebug.CurDebugLevel >= (int)MyDebug.DebugLevel.kRelease)
            Url = "http://203.0.113.10/CardTest/"; //新服务器目录
		else
			Url = "http://203.0.113.30/Card1.2.0/";
    }

    private static void setIPhoneFenvevia()
    {
        ThirdParty = ThirdPartyType.Fenvevia;
        IsShowThirdPartyLogo = false;
        Language = LanguageType.TW;
        PlatformType = PlatformType.Facebook;
        StoreType = StoreType.FenveviaAppStore;
        SocialNetwork = SocialNetworkType.Facebook;

        if (MyDebug.CurDebugLevel >= (int)MyDebug.DebugLevel.kRelease)
            Url = "http://203.0.113.10/CardTest/";
		else
			Url = "http://203.0.113.30/Card1.2.0/";
    }

    private static void setAndroidUC()
    {
        ThirdParty = ThirdPartyType.UC;
        IsShowThirdPartyLogo = false;
        Language = LanguageType.ZH;
        PlatformType = PlatformType.UC;
        StoreType = StoreType.UCStore;
        SocialNetwork = SocialNetworkType.SinaWeibo;

        // The Area path segment in the lower-level address differs per market: Area1 for the 91
        // and Dj setters, Area2 here, and Area3 for setAndroidCW.
        if (MyDebug.CurDebugLevel >= (int)MyDebug.DebugLevel.kRelease)
            Url = "http://203.0.113.10/CardTest/";
        else
			Url = "http://cardserver.example/Card1.2.0/Area2/";
    }

    private static void setIPhoneML()
    {
	    ThirdParty = ThirdPartyType.None;
	    IsShowThirdPartyLogo = false;
	    Language = LanguageType.ZH;
	    PlatformType = PlatformType.None;
	    StoreType = StoreType.YeepayStore;
	    SocialNetwork = SocialNetworkType.SinaWeibo;
	    // Unlike the other setters, the two ML setters pick the CardDev address at or above
	    // kRelease and CardTest below it.
	    if (MyDebug.CurDebugLevel >= (int)MyDebug.DebugLevel.kRelease)
			Url = "http://203.0.113.10/CardDev/";
	    else
		Url = "http://203.0.113.10/CardTest/";
    }
    private static void setAndroidML()
    {
        ThirdParty = ThirdPartyType.None;
        IsShowThirdPartyLogo = false;
        Language = LanguageType.ZH;
        PlatformType = PlatformType.None;
        // StoreType stays None here, whereas the iPhone variant sets its own store type.
        StoreType = StoreType.None;
        SocialNetwork = SocialNetworkType.SinaWeibo;
        if (MyDebug.CurDebugLevel >= (int)MyDebug.DebugLevel.kRelease)
            Url = "http://203.0.113.10/CardDev/";
        else
            Url = "http://203.0.113.10/CardTest/";
    }

    private static void setAndroidCW()
    {
        ThirdParty = ThirdPartyType.ChangWan;
        IsShowThirdPartyLogo = false;
        Language = LanguageType.ZH;
        PlatformType = PlatformType.ChangWan;
        StoreType = StoreType.ChangWanStore;
        SocialNetwork = SocialNetworkType.SinaWeibo;

        if (MyDebug.CurDebugLevel >= (int)MyDebug.DebugLevel.kRelease)
            Url = "http://203.0.113.10/CardTest/";
        else
            Url = "http://cardserver.example/Card1.2.0/Area3/";
    }
}
