using LitJson;

/// <summary>
/// Takes the server's SystemNotice pushes into the ticker queue (UserInfo.SysNoticeList) and keeps
/// the time the last one came.
/// </summary>
public class SystemNoticeMng
{
    static SystemNoticeMng mIns = new SystemNoticeMng();

    public float LastNoticeTime;

    public static SystemNoticeMng getInstance()
    {
        return mIns;
    }

    public void addNotice(JsonData data, float realtimeSinceStartup)
    {
        GameDataMng.UserInfo.SysNoticeList.Add(GameDataMng.JsonToObject<GongGaoMsg>(data));
        LastNoticeTime = realtimeSinceStartup;
    }
}
