/*
 * Wraps a native Android platform helper class behind static C# calls for SDK setup, login,
 * logout, payment and reading the login token and member id. Each private method builds a new
 * AndroidJavaClass for the same Java class and calls the static Java method of the same name. Each
 * public method forwards to one private method without changing its arguments.
 */
using UnityEngine;

public class DjPlatform
{
	private static void djInitSDK(string merchantId, string appId, string serverSeqNum, string appKey)
    {
        // A fresh AndroidJavaClass is created on every call. No handle is kept between calls.
        AndroidJavaClass jo = new AndroidJavaClass("com.lorberen.platform.DownJoyHelper");
        jo.CallStatic("djInitSDK", merchantId, appId, serverSeqNum, appKey);
    }
    
    private static void djLogin()
    {
        AndroidJavaClass jo = new AndroidJavaClass("com.lorberen.platform.DownJoyHelper");
        jo.CallStatic("djLogin");
    }
    
	private static void djLogout()
    {
        AndroidJavaClass jo = new AndroidJavaClass("com.lorberen.platform.DownJoyHelper");
        jo.CallStatic("djLogout");
    }
    
    private static void djPay(float money, string productName, string orderId)
    {
        AndroidJavaClass jo = new AndroidJavaClass("com.lorberen.platform.DownJoyHelper");
        jo.CallStatic("djPay", money, productName, orderId);
    }
    
    private static string djGetToken()
    {
        AndroidJavaClass jo = new AndroidJavaClass("com.lorberen.platform.DownJoyHelper");
        // Returns whatever string the Java side reports. Callers send it to the game server
        // unchanged.
        return jo.CallStatic<string>("djGetToken");
    }
    
    private static string djGetMid()
    {
        AndroidJavaClass jo = new AndroidJavaClass("com.lorberen.platform.DownJoyHelper");
        return jo.CallStatic<string>("djGetMid");
    }

    public static void initSDK()
    {
        // Uses fixed merchant, app and key strings and server sequence number "1". Changing them
        // here changes every SDK initialisation.
        djInitSDK("YOUR_MERCHANT_ID", "YOUR_APP_ID", "1", "YOUR_APP_KEY");
    }
    
    public static void login()
    {
        djLogin();
    }
    
    public static void logout()
    {
        djLogout();
    }
    
    public static void pay(float money, string productName, string orderId)
    {
        djPay(money, productName, orderId);
    }
    
    public static string getToken()
    {
        return djGetToken();
    }
    
    public static string getMid()
    {
        return djGetMid();
    }
}
