using LitJson;

/// <summary>
/// Keeps the last login in the save folder (file GameSaveLoadMng.LoginHistory, encrypted JSON).
/// </summary>
public class LoginHistory
{
    static LoginHistory mIns = null;

    public static LoginHistory Instance()
    {
        if (mIns == null)
        {
            mIns = new LoginHistory();
        }
        return mIns;
    }

    /// <summary>
    /// Never null: with no saved login the fields are empty.
    /// </summary>
    public OneLoginInfo GetInfo()
    {
        string text = GameSaveLoadMng.loadStringFromFile(GameSaveLoadMng.LoginHistory);
        return text == null ? new OneLoginInfo() : JsonMapper.ToObject<OneLoginInfo>(GameEncrypt.decrypt(text));
    }

    public void SetInfo(string userId, string userName, string password, bool isQuickRegister)
    {
        OneLoginInfo info = new OneLoginInfo();
        info.UserID = userId;
        info.Username = userName;
        info.Password = password;
        info.IsQuickRegister = isQuickRegister;
        save(info);
    }

    public void Clear()
    {
        save(new OneLoginInfo());
    }

    void save(OneLoginInfo info)
    {
        GameSaveLoadMng.saveStringToFile(GameEncrypt.encrypt(JsonMapper.ToJson(info)), GameSaveLoadMng.LoginHistory);
    }
}
