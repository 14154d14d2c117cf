/*
 * Network requests to the game server. MyWWW wraps Unity's WWW behind iWWW. WebRequestBase builds
 * an encrypted form from the option, method, session, user, version, part and parameters, and
 * starts the POST to a script at ServerURL. It then registers itself with WebRequestManager,
 * exposing its callbacks and wait settings as properties. WebRequest fixes the script to
 * index.php. CheckUpdateVersionRequest instead posts the locally saved version text to
 * UpdateVersion.php.
 */
using UnityEngine;
using System;
using System.Text;
using LitJson;

//=====================================================================
//封装iWWW方便单元测试
public class MyWWW : iWWW
{
	WWW www;
	public MyWWW(string url, WWWForm form)
	{
		www = new WWW(url, form);
	}
	
	public MyWWW(string url, byte[] postData)
	{
		www = new WWW(url, postData);
	}
	
	public string text { get { return www.text; } }
	public string error { get { return www.error; } }
	public string url { get { return www.url; } }
	public bool isDone { get { return www.isDone; } }
};


//=====================================================================
//用于Index.php
public class WebRequestBase : IWebRequest
{
	/// <summary>
	/// The field initializer runs before the constructor body, so the URL is read when each request
	/// is created.
	/// </summary>
	protected string mServUrl = ServerURL.instance.Url;
	

	//index.php的封装
    public WebRequestBase(string scriptName, string optionName, string methodName, Action<JsonData> requestCallback, params string[] paramArr)
    {
		// Script and option names must have no leading or trailing whitespace.
		MyDebug.Assert(scriptName.Trim() == scriptName, "Assert error!");
		MyDebug.Assert(optionName.Trim() == optionName, "Assert error!");
		
		bForceWait = true;
        var form = new WWWForm();
		
		
		// log is null when logging is off, and every append below checks it, so no log text is
		// built in that case.
		var log = MyDebug.EnableLog ? string.Empty : null;
		
        form.AddField("Option", GameEncrypt.encrypt(optionName));
        form.AddField("Method", GameEncrypt.encrypt(methodName));
		if(log != null)
		{
			log += "Option : " + optionName;
			log += " Method : " + methodName;
		}
				
        // SessionId and VerServer are sent only when non-empty and UserID only when non-zero; Part
        // is always sent.
        string sessionId = GameDataMng.UserInfo.SessionId;
        if (!string.IsNullOrEmpty(sessionId))
        {
            form.AddField("SessionId", GameEncrypt.encrypt(sessionId));	
			if(log != null)
			{
				log += " SessionId : ***";
			}
        }

        int userId = GameDataMng.UserInfo.ID;
        if (userId!=0)
        {
            form.AddField("UserID", GameEncrypt.encrypt(userId.ToString()));
			if(log != null)
			{
				log += " UserID : " + userId;
			}
        }
		
		var softVer = GameDataMng.GameInfo.Version;
		if(!string.IsNullOrEmpty(softVer))
		{
            form.AddField("VerServer", GameEncrypt.encrypt(softVer.ToString()));	
			if(log != null)
			{
				log += " VerServer : " + softVer.ToString();
			}
		}
        int partId = ExtDataUp.curGameServer.part;
        form.AddField("Part", GameEncrypt.encrypt(partId.ToString()));

        string paramData = "[";
		// paramArr holds name/value pairs, so it must have an even length because paramArr[i + 1]
		// is read. Only the odd-indexed values are sent, each quoted, inside brackets, and the
		// names are dropped. For {"a","1","b","2"} the result is ["1","2"]; an empty array gives
		// [].
		for(int i=0;i< paramArr.Length;i+=2)
		{
            // Values are not escaped here; callers escape user text with LeaveMessageUI.ProgressInput.
            paramData += "\"" + paramArr[i + 1] + "\"";
			if(i < paramArr.Length - 2)
				paramData +=",";
		}
		paramData +="]";   
		form.AddField("params", GameEncrypt.encrypt(paramData));
		
		if(log != null)
		{
			log += " Part : " + partId.ToString();
			log += " params : " + paramData;
			
			MyDebug.Log("========WebRequest: ====== \n" + log);
		}
		
        // The callback is stored before the request is registered, so the manager receives it
        // fully set up.
        mWWW = new MyWWW(mServUrl + scriptName, form);
        mRequestCallback = requestCallback;

        WebRequestManager.getInstance().addRequest(this);
    }
	
	//如果需要自动计算等待时间
    public float mWaitTime { get; set; }
	public bool bForceWait { get; set; } 

    public iWWW mWWW { get; set; }
    public Action<JsonData> mRequestCallback { get; set; }
	public Action mErrorCallback { get; set; }
    public Action TimeoutCallback { get; set; }
};



//======================================================================
//一般的http请求
public class WebRequest : WebRequestBase
{
	public WebRequest(string optionName, string methodName, Action<JsonData> requestCallback, params string[] paramArr)
		:base("index.php", optionName, methodName, requestCallback, paramArr)
	{
		
	}

    /// <summary>
    /// Joins the elements with commas: {1, 2, 3} gives "1,2,3", and an empty array gives an empty
    /// string.
    /// </summary>
    public static string getArrayString<T>(T[] paramArr)
    {
        string x = string.Empty;
        for (var i = 0; i < paramArr.Length; ++i)
        {
            x += paramArr[i];
            if (i < paramArr.Length - 1)
                x += ",";
        }
        x += string.Empty;
		
		return x;
    }
}




//======================================================================================
//设置和获取客户端版本的封装
public class CheckUpdateVersionRequest : IWebRequest
{
	public static string VersionFileName = "Version.txt";
	
	public CheckUpdateVersionRequest(Action<JsonData> requestCallback)
	{
        // The body is the raw saved version text encoded as bytes, not a form.
        mWWW = new MyWWW(ServerURL.instance.Url + "UpdateVersion.php", Encoding.Default.GetBytes(getOldVersion()));
		mRequestCallback = requestCallback;
		
		bForceWait = true;
		
        WebRequestManager.getInstance().addRequest(this);
	}

    
	public float mWaitTime { get; set; } 
	public bool bForceWait { get; set; }
    public iWWW mWWW { get; set; }
    public Action<JsonData> mRequestCallback { get; set; }
	public Action mErrorCallback { get; set; }
    public Action TimeoutCallback { get; set; }
	
	
	
	
	
	public static string getOldVersion()
	{
		string versionCode = GameSaveLoadMng.loadStringFromFile(VersionFileName); //资源版本
		
		// "0" is sent when no saved version text is loaded.
		return versionCode !=null?versionCode:"0";
	}
}
