/*
 * Four matching classes each keep a capped, newest-first list of one message type, loaded from the
 * current user's settings under a file-name key. addNewMsg converts each indexed entry of a JSON
 * object and appends it. It then sorts by Time descending, trims to maxCnt and, unless told not
 * to, writes the list back as JSON through Save.
 */
using System.Collections.Generic;
using System;
using LitJson;

public class MainPageMsg_MsgBattle
{
	private string fileName;
	private int maxCnt = 0;
	public List<MsgBattle> msgList = new List<MsgBattle>();

	/// <summary>
	/// Loads the saved list at once from the current UserSetting, using fileName as the key; a
	/// non-null result replaces the initial empty list.
	/// </summary>
	public MainPageMsg_MsgBattle(int maxCnt, string filename = null)
	{
		this.maxCnt = maxCnt;
		this.fileName = filename;

		string js = UserSetting.getCurUserSetting().getAttr(fileName, "");
		if (null != js)
			msgList = JsonMapper.ToObject<List<MsgBattle>>(js);
    }

	public void addNewMsg(JsonData msg, bool save = true)
	{
        // Entries are read by the string keys "0" through Count - 1, so msg must be an object
        // keyed by index, not a JSON array.
        for (int i = 0; i < msg.Count; ++i)
        {
            MsgBattle mb = GameDataMng.JsonToObject<MsgBattle>(msg[i.ToString()]);
            msgList.Add(mb);
        }

        // An ascending sort by Time followed by Reverse gives newest first; for example, Times 5,
        // 9, 7 become 9, 7, 5. Equal Times have no guaranteed order.
        msgList.Sort((MsgBattle x, MsgBattle y) => x.Time.CompareTo(y.Time));
        msgList.Reverse();

        // Keeps only the first maxCnt items, so the oldest are dropped; with maxCnt 2, the list
        // above keeps 9 and 7 and removes 5.
        if (msgList.Count > maxCnt) {
            msgList.RemoveRange(maxCnt, msgList.Count - maxCnt);
        }

        if (save)
            this.Save();
    }

    /// <summary>
    /// Without a fileName nothing is written, so that list lives only in memory.
    /// </summary>
    public void Save()
    {
        if (null != fileName) {
			UserSetting.getCurUserSetting().setAttr(fileName, JsonMapper.ToJson(msgList), "");
        }
	}
};


/// <summary>
/// Same load, merge, trim and save behaviour as MainPageMsg_MsgBattle, for MsgSystem items.
/// </summary>
public class MainPageMsg_MsgSystem
{
	private string fileName;
	private int maxCnt = 0;
	public List<MsgSystem> msgList = new List<MsgSystem>();

	public MainPageMsg_MsgSystem(int maxCnt, string filename = null)
	{
		this.maxCnt = maxCnt;
		this.fileName = filename;

		string js = UserSetting.getCurUserSetting().getAttr(fileName, "");
		if (null != js)
			msgList = JsonMapper.ToObject<List<MsgSystem>>(js);
    }

	public void addNewMsg(JsonData msg, bool save = true)
	{
        for (int i = 0; i < msg.Count; ++i)
        {
            MsgSystem mb = GameDataMng.JsonToObject<MsgSystem>(msg[i.ToString()]);
            msgList.Add(mb);
        }

        msgList.Sort((MsgSystem x, MsgSystem y) => x.Time.CompareTo(y.Time));
        msgList.Reverse();

        if (msgList.Count > maxCnt) {
            msgList.RemoveRange(maxCnt, msgList.Count - maxCnt);
        }

		if (save)
			this.Save();
    }

    public void Save()
    {
        if (null != fileName) {
			UserSetting.getCurUserSetting().setAttr(fileName, JsonMapper.ToJson(msgList), "");
        }
	}
};

/// <summary>
/// Same behaviour as MainPageMsg_MsgBattle, for MsgPlayer items.
/// </summary>
public class MainPageMsg_MsgPlayer
{
	private string fileName;
	private int maxCnt = 0;
	public List<MsgPlayer> msgList = new List<MsgPlayer>();

	public MainPageMsg_MsgPlayer(int maxCnt, string filename = null)
	{
		this.maxCnt = maxCnt;
		this.fileName = filename;

		string js = UserSetting.getCurUserSetting().getAttr(fileName, "");
		if (null != js)
			msgList = JsonMapper.ToObject<List<MsgPlayer>>(js);
    }

	public void addNewMsg(JsonData msg, bool save = true)
	{
        for (int i = 0; i < msg.Count; ++i)
        {
            MsgPlayer mb = GameDataMng.JsonToObject<MsgPlayer>(msg[i.ToString()]);
            msgList.Add(mb);
        }

        msgList.Sort((MsgPlayer x, MsgPlayer y) => x.Time.CompareTo(y.Time));
        msgList.Reverse();

        if (msgList.Count > maxCnt) {
            msgList.RemoveRange(maxCnt, msgList.Count - maxCnt);
        }

		if (save)
			this.Save();
    }

    public void Save()
    {
        if (null != fileName) {
			UserSetting.getCurUserSetting().setAttr(fileName, JsonMapper.ToJson(msgList), "");
        }
	}
};

/// <summary>
/// Same behaviour as MainPageMsg_MsgBattle, for MsgGift items.
/// </summary>
public class MainPageMsg_MsgGift
{
	private string fileName;
	private int maxCnt = 0;
	public List<MsgGift> msgList = new List<MsgGift>();

	public MainPageMsg_MsgGift(int maxCnt, string filename = null)
	{
		this.maxCnt = maxCnt;
		this.fileName = filename;

		string js = UserSetting.getCurUserSetting().getAttr(fileName, "");
		if (null != js)
			msgList = JsonMapper.ToObject<List<MsgGift>>(js);
    }

	public void addNewMsg(JsonData msg, bool save = true)
	{
        for (int i = 0; i < msg.Count; ++i)
        {
            MsgGift mb = GameDataMng.JsonToObject<MsgGift>(msg[i.ToString()]);
            msgList.Add(mb);
        }

        msgList.Sort((MsgGift x, MsgGift y) => x.Time.CompareTo(y.Time));
        msgList.Reverse();

        if (msgList.Count > maxCnt) {
            msgList.RemoveRange(maxCnt, msgList.Count - maxCnt);
        }

		if (save)
			this.Save();
    }

    public void Save()
    {
        if (null != fileName) {
			UserSetting.getCurUserSetting().setAttr(fileName, JsonMapper.ToJson(msgList), "");
        }
	}
};
