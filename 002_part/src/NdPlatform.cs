/*
 * Every method here does nothing. Actions return at once, isLogined returns false, checkUpdate
 * returns true, and the id, session and nickname getters return empty strings. Callers such as
 * NdPlatformHelper and NdStoreHelper therefore receive these fixed values.
 */
using UnityEngine;

public class NdPlatform
{
	public static void setAppId()
	{
	}
	
	public static void setAppKey()
	{
	}
	
	public static void login()
	{
	}
	
	public static void debugMode()
	{
	}
	
	public static void setScreenOrientation()
	{
	}
	
	public static void logout()
	{
	}
	
	public static bool isLogined()
	{
        return false;
	}
	
	public static void enter91()
	{
	}
	
	public static void enterBBS()
	{
	}
	
	public static bool checkUpdate()
	{
		return true;
	}
	
	public static string getPlayerID()
	{
        return string.Empty;
	}
	
	public static string getSession()
	{
        return string.Empty;
	}
	
	public static string getNickname()
	{
        return string.Empty;
	}
	
	public static void switchAccount()
	{
	}
	
	/// <summary>
	/// Returns without doing anything, so NdStoreHelper.Buy triggers no payment and no callback
	/// through this class.
	/// </summary>
	public static void uniPay(string cooOrderSerial, string productId, string productName, double productPrice, double productOriginalPrice, int productCount, string payDescription)
	{
	}
}
