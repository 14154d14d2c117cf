/// <summary>
/// UpdateTimer proxies GameDataMng.ToastTime, so all instances read and write one shared countdown.
/// </summary>
public class ToastUpdateTime
{
    public int ID;
    public float UpdateTimer
    {
        get
        {
            return GameDataMng.ToastTime.Seconds;
        }
        set
        {
            GameDataMng.ToastTime.Seconds = value;
        }
    }

}
