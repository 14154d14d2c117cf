/*
 * Two singletons carry server replies from the network into game state. WebRequestManager holds
 * pending IWebRequest objects, and its update, given the frame time, ages them. Each call handles
 * at most one error, timeout or finished download, and finished ones go to
 * WebMessageDisposer.dispose. dispose decrypts, decompresses and parses the body into numbered
 * JSON entries and turns each into a queued action: a registered handler chosen by msgType, the
 * request's own callback for curReqResult, and a final user-info refresh. The queue runs whenever
 * Func_GetBlockWebResultCnt reports zero or less, either as actions are added or on
 * WebMessageDisposer.update.
 */
using System;
using System.Collections.Generic;


public class WebRequestManager : IWaitting {
    /// <summary>
    /// Seconds a request may wait before handleTimeout runs; the TimeOut setter changes it, reset
    /// sets it to 30, and a full user-data reload sets it to 10.
    /// </summary>
    private int mTimeOut = 20;//20秒超时
    /// <summary>
    /// Pending requests in the order added; index 0 is the one getWaitTime reports on.
    /// </summary>
    private List<IWebRequest> mAllRequest = new List<IWebRequest>();

    public int TimeOut
    {
        set { this.mTimeOut = value; }
        get { return this.mTimeOut; }
    }

    static WebRequestManager mIns = null;

    /// <summary>
    /// The instance is created on the first call, with no locking.
    /// </summary>
    public static WebRequestManager getInstance()
    {
        if (mIns == null)
        {
            mIns = new WebRequestManager();
        }

        return mIns;
    }

    /// <summary>
    /// Drops all pending requests without calling their callbacks and sets the timeout to 30
    /// seconds; dispose calls this after any failure.
    /// </summary>
    public void reset()
    {
        mAllRequest.Clear();
        mTimeOut = 30;
    }

    public void addRequest(IWebRequest r)
    {
        mAllRequest.Add(r);
    }

    /// <summary>
    /// Returns null when nothing is pending or the head request does not force waiting; otherwise
    /// it returns the head's accumulated wait in seconds, e.g. 3.5 after frames of 1.5 and 2.0.
    /// </summary>
    public float? getWaitTime()
    {
        if (mAllRequest.Count <= 0 || !mAllRequest[0].bForceWait)
            return null;

        return mAllRequest[0].mWaitTime;
    }

	//请求更新
	public void update(float deltaTime) {
        // The loop stops after the first request it acts on, because each branch removes that
        // request, and continuing a foreach over the changed list would throw. Requests after it
        // are not aged in that call.
        foreach (IWebRequest i in mAllRequest) {
			i.mWaitTime += deltaTime;
			
			// Checks run in the order error, timeout, completion, so a request that errored is
			// reported as an error even if it also finished.
			if (!string.IsNullOrEmpty(i.mWWW.error)) {
                handleError(i);
                break;
			}
			
			if (i.mWaitTime > this.mTimeOut) {
                handleTimeout(i);
                break;
			}
			
			if (i.mWWW.isDone) {
                // dispose runs before removal; if dispose throws, its catch has already cleared
                // the whole list, and the exception leaves update.
                WebMessageDisposer.getInstance().dispose(i);
				// remove server data
				mAllRequest.Remove (i);
				break;
			}
		}
	}

	/// <summary>
	/// Resets the guide, shows the network error text with the URL appended, and logs the error. It
	/// removes the request before calling its error callback, so the callback sees it gone.
	/// </summary>
	void handleError(IWebRequest i)
	{
        AppActions.Func_ResetGuide.Invoke();
		string s = AppActions.NET_MESSAGE_ERR;
        s += i.mWWW.url;
		AppActions.Fun_MsgBox.Invoke(s);

		MyDebug.Log("WWW error : " + i.mWWW.error);
        
		mAllRequest.Remove(i);
		if (i.mErrorCallback != null)
            i.mErrorCallback();
	}

    /// <summary>
    /// Same steps as handleError, but ends by calling TimeoutCallback instead of the error
    /// callback.
    /// </summary>
    void handleTimeout(IWebRequest i)
    {
        AppActions.Func_ResetGuide.Invoke();
        string s = AppActions.NET_MESSAGE_ERR;
        s += i.mWWW.url;
		AppActions.Fun_MsgBox.Invoke(s);

        MyDebug.Log("timeout: " + i.mWWW);
		mAllRequest.Remove(i);
		if (i.TimeoutCallback != null)
            i.TimeoutCallback();
    }
}


public class WebMessageDisposer
{
    /// <summary>
    /// Maps an entry's msgType to its handler; it is filled only by reset.
    /// </summary>
    Dictionary<string, Action<LitJson.JsonData>> mReqestMsgMap = new Dictionary<string, Action<LitJson.JsonData>>();
    /// <summary>
    /// FIFO of deferred actions, run by doResultActions only while results are not blocked.
    /// </summary>
    LinkedList<Action> mResultActionList = new LinkedList<Action>();

    /// <summary>
    /// Non-public constructor; the static mIns field builds the instance when the type is
    /// initialized.
    /// </summary>
    WebMessageDisposer()
    {
        reset();
    }

    /// <summary>
    /// A duplicate msgType is logged, and Dictionary.Add then throws ArgumentException.
    /// </summary>
    private void registerRequetMsg(string msgType, Action<LitJson.JsonData> action)
    {
        if (mReqestMsgMap.ContainsKey(msgType))
        {
            MyDebug.LogError("registerRequetMsg() : msgType = " + msgType);
        }

        mReqestMsgMap.Add(msgType, action);
    }

    /// <summary>
    /// Clears handlers and any queued actions, then re-registers the fixed set, so actions still
    /// waiting from an earlier reply are discarded.
    /// </summary>
    public void reset()
    {
        mReqestMsgMap.Clear();
        mResultActionList.Clear();

        registerRequetMsg("updateGameData", onUpdateGameData);
        registerRequetMsg("updateUserData", onUpdateUserData);
        registerRequetMsg("deleteUserData", onDeleteUserData);

        registerRequetMsg("addBattleMsg",   onAddBattleMsg);
        registerRequetMsg("addSystemMsg",   onAddSystemMsg);
        registerRequetMsg("addPlayerMsg",   onAddPlayerMsg);
        registerRequetMsg("addGiftMsg",     onAddGiftMsg);

        registerRequetMsg("SystemNotice",   onSystemNotice);
        registerRequetMsg("ChatNotice",     AppActions.Func_onChatNotice);
        registerRequetMsg("ErrOption",      AppActions.Func_onRequestErrOprtion);
        registerRequetMsg("msgBox",         AppActions.Func_onMsgBox);
        registerRequetMsg("Maintian",       AppActions.Func_onMaintian);
    }

    public void update()
    {
        doResultActions();
    }

    /// <summary>
    /// Runs actions front to back until the queue empties or the block counter rises above zero; an
    /// action that raises the counter stops the loop, and the rest wait for a later update or
    /// addResultAction. Each action is removed before it runs, so an action that throws is not
    /// retried.
    /// </summary>
    void doResultActions()
    {
        while (mResultActionList.Count > 0 && AppActions.Func_GetBlockWebResultCnt() <= 0)
        {
            Action act = mResultActionList.First.Value;
            mResultActionList.RemoveFirst();
            act();
        }
    }
        
    /// <summary>
    /// Appends and then drains at once, so when nothing blocks, the action runs before
    /// addResultAction returns, in the order added.
    /// </summary>
    void addResultAction(Action action)
    {
        mResultActionList.AddLast(action);
        doResultActions();
    }

    /// <summary>
    /// Decrypts with GameEncrypt, Base64-decodes, then zlib-decompresses into destinationBytes. A
    /// nonzero return from Func_ZlibUnCompress means failure and yields null; otherwise only the
    /// first destLength bytes are decoded as UTF-8.
    /// </summary>
    private string convertMsg(string msg)
    {
        byte[] byteSource = System.Convert.FromBase64String(GameEncrypt.decrypt(msg));
        byte[] destinationBytes = null;
        int destLength = 0;
        if (0 != AppActions.Func_ZlibUnCompress(ref destinationBytes, ref destLength, byteSource, byteSource.Length))
        {
            MyDebug.Log("zlib uncompress failed " + byteSource.Length);
            return null;
        }
        return System.Text.Encoding.UTF8.GetString(destinationBytes, 0, destLength);
    }

    /// <summary>
    /// The parsed reply is a JSON object whose entries are keyed "0", "1" up to msg.Count - 1, each
    /// with a msgType field. Any failure (empty body, decoding, parsing or an unknown type) is
    /// logged, the request manager is reset, an error box is shown and the exception is rethrown.
    /// </summary>
    public void dispose(IWebRequest webRequest)
    {
        string msgText = null;
        try
        {
            MyDebug.Assert(!string.IsNullOrEmpty(webRequest.mWWW.text.Trim()), "webRequest return empty !");
            msgText = convertMsg(webRequest.mWWW.text);
            if (MyDebug.EnableLog)
            {
                MyDebug.Log("======== Message Decryted ======\n" + msgText + "\n================================\n");
            }
            LitJson.JsonData msg = LitJson.JsonMapper.ToObject(msgText);

            // The flag is cleared when no earlier reply's actions wait in the queue, and set by any
            // updateUserData entry. The deferred updateUserInfo calls consume it once.
            if (mResultActionList.Count == 0) isUserInfoUpdated = false;
            // Record whether the Energy or AttackNum user data changed, so the matching recovery
            // alarms are refreshed after the loop.
            bool isTiliUpdated = false;
            bool isJunlingUpdated = false;

            for (int i = 0; i < msg.Count; ++i)
            {
                LitJson.JsonData oneResult = msg[i.ToString()];
                string msgType = (string)oneResult["msgType"];

                // curReqResult carries the answer to this request; it is dropped when the request
                // has no callback.
                if ("curReqResult" == msgType)
                {
                    if (webRequest.mRequestCallback != null)
                    {
                        // Example: for entries updateUserData then curReqResult with nothing
                        // blocking, the first entry sets the flag and its handler runs at once.
                        // This action then refreshes user info once and clears the flag before the
                        // callback reads it.
                        addResultAction(delegate()
                            {
                                updateUserInfo();
                                if (MyDebug.EnableLog)
                                {
                                    MyDebug.Log("user callback: updateUserInfo");
                                    MyDebug.Log("====== Message ======Type: " + msgType + "\nJson: " + oneResult.ToJson() + "\n==========================\n");
                                }
                                webRequest.mRequestCallback(oneResult);
                            });
                    }
                }
                else
                {
                    if ("updateUserData" == msgType)
                    {
                        // Set while parsing, before the queued handler applies the data. An empty
                        // path replaces the whole user record, so both Energy and AttackNum count
                        // as changed.
                        isUserInfoUpdated = true;
                        string path = (string)oneResult["path"];
                        if (path == "Energy" || path == "") isTiliUpdated = true;
                        if (path == "AttackNum" || path == "") isJunlingUpdated = true;
                    }

                    // oneResult and msgType are declared inside the loop, so each deferred handler
                    // captures its own entry.
                    if (mReqestMsgMap.ContainsKey(msgType))
                    {
                        addResultAction(delegate ()
                            {
                                // msgBox entries apply any pending user-info refresh before the
                                // box handler runs.
                                if ("msgBox" == msgType)
                                {
                                    MyDebug.Log("msgBox: updateUserInfo");
                                    updateUserInfo();
                                }

                                if (MyDebug.EnableLog)
                                {
                                    MyDebug.Log("====== Message2 ======Type: " + msgType + "\nJson: " + oneResult.ToJson() + "\n==========================\n");
                                }
                                mReqestMsgMap[msgType](oneResult);
                            });
                    }
                    else
                    {
                        if (MyDebug.EnableLog)
                            MyDebug.Log("====== Message3 ======Type: " + msgType + "\nJson: " + oneResult.ToJson() + "\n==========================\n");

                        // An unregistered type aborts the rest of the reply; earlier entries may
                        // already have run or may stay in the queue.
                        throw new Exception(" unknow msg type: " + msgType + "\n");
                    }
                }
            }
            // Queued after all entries so that user-data changes in this reply are refreshed even
            // when there is no curReqResult callback.
            addResultAction(delegate ()
                {
                    MyDebug.Log("end: updateUserInfo");
                    updateUserInfo();
                });

            // These run right after queueing, so when results are blocked, they run before the
            // deferred handlers apply this reply's data.
            updateAlarmerWhenTiliUpdated(isTiliUpdated);
            updateAlarmerWhenJunlingUpdated(isJunlingUpdated);
        }
        catch (Exception e)
        {
            // Picks what to log: the WWW error if any, else the raw body when decoding produced
            // nothing, else the decoded text.
            if (webRequest.mWWW.error != null)
            {
                MyDebug.LogError("WWW.error: " + webRequest.mWWW.error);
            }
            else
            {
                if (string.IsNullOrEmpty(msgText))
                    MyDebug.LogError("Json err text : " + webRequest.mWWW.text);
                else
                    MyDebug.LogError("Json err : " + msgText);
            }
            MyDebug.LogError("StackTrace: \n" + e.Message + e.StackTrace);
            // Clears every pending request, not just this one, before rethrowing.
            WebRequestManager.getInstance().reset();
            AppActions.Fun_MsgBox(AppActions.NET_MESSAGE_ERR);
            throw;
        }
    }

    /// <summary>
    /// A positive time from GameInfoHelp schedules the "Junling" alarm with that time; zero or less
    /// cancels it. Nothing happens when no Alarmer is set.
    /// </summary>
    private static void updateAlarmerWhenJunlingUpdated(bool isJunlingUpdated)
    {
        if (isJunlingUpdated && GameDataMng.Alarmer != null)
        {
            int time = GameInfoHelp.getJunlingRecoverTime();
            if (time > 0)
            {
                GameDataMng.Alarmer.alarm("Junling", time);
            }
            else
            {
                GameDataMng.Alarmer.cancel("Junling");
            }
        }
    }

    /// <summary>
    /// Same as the Junling case, but for the "Tili" alarm, using getTiliRecoverTime.
    /// </summary>
    private static void updateAlarmerWhenTiliUpdated(bool isTiliUpdated)
    {
        if (isTiliUpdated && GameDataMng.Alarmer != null)
        {
            int time = GameInfoHelp.getTiliRecoverTime();
            if (time > 0)
            {
                GameDataMng.Alarmer.alarm("Tili", time);
            }
            else
            {
                GameDataMng.Alarmer.cancel("Tili");
            }
        }
    }

    /// <summary>
    /// Shared between dispose and the deferred actions; true means a GameDataMng.updateUserInfo
    /// call is still owed for received user data.
    /// </summary>
    bool isUserInfoUpdated = false;

    /// <summary>
    /// Refreshes at most once per setting of the flag: the first queued caller refreshes and clears
    /// it, and later callers do nothing.
    /// </summary>
    void updateUserInfo()
    {
        if (isUserInfoUpdated)
        {
            GameDataMng.updateUserInfo();
            isUserInfoUpdated = false;
        }
    }

    /// <summary>
    /// For type "json", patches GameInfo at path, where an empty path starts from a new GameInfo so
    /// the data replaces everything. It then refreshes, serializes and uploads the buffer. Any
    /// other type treats data as a serialized string to save and deserialize.
    /// </summary>
    static void onUpdateGameData(LitJson.JsonData msg)
    {
        if ((string)msg["type"]=="json")
        {
            string path = (string)msg["path"];
            if (path.Length == 0)
            {
                GameDataMng.GameInfo = new GameInfo();
            }
            LitJson.JsonMapper.etSetObjectValue(GameDataMng.GameInfo, path, msg["data"]);
            GameDataMng.updateGameInfo();
            AppActions.Fun_serializeGameData();
            AppActions.Fun_uploadGameInfoBuff();
        }
        else
        {
            AppActions.Fun_saveGameInfoBuff((string)msg["data"]);
            AppActions.Fun_deserializeGameData();
        }
    }

    /// <summary>
    /// An empty path replaces UserInfo with a fresh object before writing data and shortens the
    /// request timeout to 10 seconds. The refresh is not done here; it comes from updateUserInfo
    /// through the flag set in dispose.
    /// </summary>
    static void onUpdateUserData(LitJson.JsonData msg)
    {
        string path = (string)msg["path"];
        if (path.Length == 0)
        {
            GameDataMng.UserInfo = new UserInfo();
            WebRequestManager.getInstance().TimeOut = 10;
        }
        LitJson.JsonMapper.etSetObjectValue(GameDataMng.UserInfo, path, msg["data"]);
    }

    static void onAddBattleMsg(LitJson.JsonData msg)
    {
        GameDataMng.UserInfo.MsgBattles.addNewMsg(msg["data"]);
    }

    static void onAddSystemMsg(LitJson.JsonData msg)
    {
        GameDataMng.UserInfo.MsgSystems.addNewMsg(msg["data"]);
    }

    static void onAddPlayerMsg(LitJson.JsonData msg)
    {
        GameDataMng.UserInfo.MsgPlayers.addNewMsg(msg["data"]);
    }

    /// <summary>
    /// Gift messages are merged without being saved to user settings.
    /// </summary>
    static void onAddGiftMsg(LitJson.JsonData msg)
    {
        GameDataMng.UserInfo.MsgGifts.addNewMsg(msg["data"], false);
    }

    /// <summary>
    /// Writes null at the given path and refreshes user info at once, without using the
    /// isUserInfoUpdated flag.
    /// </summary>
    static void onDeleteUserData(LitJson.JsonData msg)
    {
        LitJson.JsonMapper.etSetObjectValue(GameDataMng.UserInfo, (string)msg["path"], null);
        GameDataMng.updateUserInfo();
    }

    /// <summary>
    /// Passes the notice data along with the current realtime since startup.
    /// </summary>
    static void onSystemNotice(LitJson.JsonData msg)
    {
        SystemNoticeMng.getInstance().addNotice(msg["data"],
            AppActions.Func_GetRealtimeSinceStartup());
    }

    static void onChatNotice(LitJson.JsonData msg)
    {
        SystemNoticeMng.getInstance().addNotice(msg["data"],
            AppActions.Func_GetRealtimeSinceStartup());
    }

    static void onDefaultCurReqResult(LitJson.JsonData msg)
    {
    }

    public static WebMessageDisposer getInstance()
    {
        return mIns;
    }

    /// <summary>
    /// Created when the type is initialized, so getInstance returns this object without building
    /// one.
    /// </summary>
    static WebMessageDisposer mIns = new WebMessageDisposer();
}
