/*
 * Runs the request manager's reply handling without a network: each test queues a request whose
 * WWW already holds a reply encoded by GameServer.Server.Encode, and one update hands that reply
 * on. The field initializers save the AppActions hooks before the constructor body replaces them,
 * and Dispose puts them back. The tests check that updateUserData and deleteUserData messages
 * change GameDataMng.UserInfo, that curReqResult reaches the callback, that ErrOption reaches the
 * error hook instead, and that JsonToObject reads dictionaries with int keys.
 */
using System;
using System.Collections.Generic;
using LitJson;
using Xunit;

public class ServerReplyTests : IDisposable
{
    // A request as WebRequestBase gives it to WebRequestManager, its WWW already done with the reply.
    class DoneWWW : iWWW
    {
        /// <summary>
        /// The encoded reply; error is always null and isDone always true, so the request looks
        /// finished without error.
        /// </summary>
        public string text { get; set; }
        public string error { get { return null; } }
        public string url { get { return "http://127.0.0.1/index.php"; } }
        public bool isDone { get { return true; } }
    }

    class Request : IWebRequest
    {
        public float mWaitTime { get; set; }
        public bool bForceWait { get { return true; } }
        public iWWW mWWW { get; set; }
        public Action<JsonData> mRequestCallback { get; set; }
        public Action mErrorCallback { get; set; }
        public Action TimeoutCallback { get; set; }
    }

    /// <summary>
    /// Static and never cleared, so entries from earlier tests stay; the ErrOption test therefore
    /// reads only the last entry.
    /// </summary>
    static List<JsonData> errors = new List<JsonData>();

    // The hooks SNSCardApp.Awake sets that this path uses, then SNSCardApp.reset(); the game that other tests
    // run in this process gets its own hooks back afterwards.
    readonly AppActions.ZlibFunc savedCompress = AppActions.Func_ZlibCompress, savedUncompress = AppActions.Func_ZlibUnCompress;
    readonly Action savedDeserialize = AppActions.Fun_deserializeGameData;
    readonly Func<int> savedBlockCount = AppActions.Func_GetBlockWebResultCnt;
    readonly Action<JsonData> savedErrorHook = AppActions.Func_onRequestErrOprtion;

    public ServerReplyTests()
    {
        AppActions.Func_ZlibCompress = GB_Res.myZlibCompress;
        AppActions.Func_ZlibUnCompress = GB_Res.myZlibUncompress;
        AppActions.Fun_deserializeGameData = () => GameDataMng.GameInfo = new GameInfo();
        // Zero here; the first test swaps in its own count to hold a reply's actions back.
        AppActions.Func_GetBlockWebResultCnt = () => 0;
        AppActions.Func_onRequestErrOprtion = errors.Add;
        // xUnit builds a new instance for each test, so each test starts from reset game data,
        // request manager and message disposer.
        GameDataMng.reset();
        WebRequestManager.getInstance().reset();
        WebMessageDisposer.getInstance().reset();
    }

    public void Dispose()
    {
        AppActions.Func_ZlibCompress = savedCompress;
        AppActions.Func_ZlibUnCompress = savedUncompress;
        AppActions.Fun_deserializeGameData = savedDeserialize;
        AppActions.Func_GetBlockWebResultCnt = savedBlockCount;
        AppActions.Func_onRequestErrOprtion = savedErrorHook;
    }

    /// <summary>
    /// Only mRequestCallback is set, and the request gets a single update of 0.1; result stays null
    /// unless that callback ran, as with an ErrOption reply.
    /// </summary>
    static JsonData Send(string reply)
    {
        JsonData result = null;
        WebRequestManager.getInstance().addRequest(new Request { mWWW = new DoneWWW { text = GameServer.Server.Encode(reply) }, mRequestCallback = x => result = x });
        WebRequestManager.getInstance().update(0.1f);
        return result;
    }

    [Fact]
    public void PushedUserDataIsSetAndTheCallbackGetsTheResult()
    {
        // The messages are keyed "0" to "2": the dotted path userItem.14 sets key 14 of userItem
        // to 2, NickName is set directly, and the curReqResult object is what the callback
        // receives.
        JsonData result = Send("{\"0\":{\"msgType\":\"updateUserData\",\"path\":\"userItem.14\",\"data\":2},"
            + "\"1\":{\"msgType\":\"updateUserData\",\"path\":\"NickName\",\"data\":\"Liu Bei\"},"
            + "\"2\":{\"msgType\":\"curReqResult\",\"result\":\"Succeed\"}}");

        Assert.Equal(2, GameDataMng.UserInfo.userItem[14]);
        Assert.Equal("Liu Bei", GameDataMng.UserInfo.NickName);
        Assert.Equal("Succeed", (string)result["result"]);

        // deleteUserData removes the key at the path instead of setting it.
        Send("{\"0\":{\"msgType\":\"deleteUserData\",\"path\":\"userItem.14\"},\"1\":{\"msgType\":\"curReqResult\"}}");
        Assert.False(GameDataMng.UserInfo.userItem.ContainsKey(14));

        // A reply's user data reaches the lists made from it even when the next reply comes while its actions wait.
        int blocked = 1;
        // The lambda captures the local, so setting blocked to 0 later releases the wait; the
        // second reply arrives while the count is still 1, and only the explicit disposer update
        // afterwards lets the actions run, after which card 7 is in ownCards.
        AppActions.Func_GetBlockWebResultCnt = () => blocked;
        Send("{\"0\":{\"msgType\":\"updateUserData\",\"path\":\"cards\",\"data\":{\"7\":{\"ID\":7,\"UseStatus\":0}}},\"1\":{\"msgType\":\"curReqResult\"}}");
        Send("{\"0\":{\"msgType\":\"curReqResult\"}}");
        blocked = 0;
        WebMessageDisposer.getInstance().update();
        Assert.Contains(7, GameDataMng.UserInfo.ownCards);
    }

    [Fact]
    public void ErrOptionReachesTheErrorHookNotTheCallback()
    {
        // The reply has no curReqResult, so the callback never runs and result stays null.
        JsonData result = Send("{\"0\":{\"msgType\":\"ErrOption\",\"text\":\"unknown request: foo\"}}");

        Assert.Null(result);
        Assert.Equal("unknown request: foo", (string)errors[errors.Count - 1]["text"]);
    }

    [Fact]
    public void JsonToObjectReadsIntKeyedDictionaries()
    {
        // The keys arrive as the strings "3" and "7".
        JsonData reply = Send("{\"0\":{\"msgType\":\"curReqResult\",\"Chat\":{\"3\":{\"Type\":1,\"NickName\":\"a\",\"Time\":20},"
            + "\"7\":{\"Type\":2,\"NickName\":\"b\",\"Vip\":4,\"Content\":\"hi\",\"Time\":10}}}}");

        ChatContext chat = GameDataMng.JsonToObject<ChatContext>(reply);

        // Assert.Equal compares sequences in order, so the keys must be ints and come back as 3
        // then 7.
        Assert.Equal(new[] { 3, 7 }, chat.Chat.Keys);
        Assert.Equal("hi", chat.Chat[7].Content);
        Assert.Equal(4, chat.Chat[7].Vip);
        Assert.Equal(20, chat.Chat[3].Time);
    }
}
