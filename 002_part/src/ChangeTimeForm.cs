//======================需要把时间转换成00:00:00
public class ChangeTimeForm
{
    /// <summary>
    /// Splits a count of seconds into hours, minutes and seconds and joins them with colons. Each
    /// field below 10 is prefixed with the string looked up under ZERO. For 3725: hour 1, remainder
    /// 125, minute 2, second 5, giving ZERO+1 : ZERO+2 : ZERO+5.
    /// </summary>
    public static string SetTimeInfo(int OrgTime)
    {
        string ChangeTime = string.Empty;
        string h = string.Empty;
        string m = string.Empty;
        string s = string.Empty;
        int hour = 0;
        int minute = 0;
        int second = 0;

        //获得当前时间信息大于一小时的
        if (OrgTime / 3600 > 0)
        {
            // Hours are not wrapped at 24, so 90000 seconds gives hour 25, written without
            // padding.
            hour = OrgTime / 3600;
            int timeTemp1 = OrgTime % 3600;
            //应该是绝大数情况
            if (timeTemp1 / 60 > 0)
            {
                minute = timeTemp1 / 60;
                second = timeTemp1 % 60;
            }
            else
            {
                // A remainder under a minute lands here, e.g. 3605 leaves minute 0 and second 5.
                second = timeTemp1;
            }
        }
        //获得当前时间信息小于一小时的
        else
        {
            hour = 0;
            //大于分钟
            if (OrgTime / 60 > 0)
            {
                minute = OrgTime / 60;
                second = OrgTime % 60;
            }
            else
            {
                hour = 0;
                minute = 0;
                // Zero and negative input end here, so a negative count comes out as minute ZERO+0
                // with the negative value as seconds.
                second = OrgTime;
            }
        }
        //=======这里开始设置小时
        if (hour > 0 && hour < 10)
        {
            h = edStr.Inst.GetStr("ZERO")+hour;
        }
        else if (hour == 0)
        {
            // An empty hour string is what later drops the hour field, so anything under an hour
            // comes out as minutes:seconds only, e.g. 125 gives ZERO+2 : ZERO+5.
            h = string.Empty;
        }
        else
        {
            h = string.Empty + hour;
        }
        //=======这里开始设置分钟
        if (minute < 10)
        {
            m = edStr.Inst.GetStr("ZERO") + minute;
        }
        else
        {
            m = string.Empty + minute;
        }
        //=======这里开始设置秒钟
        if (second < 10)
        {
            s = edStr.Inst.GetStr("ZERO") + second;
        }
        else
        {
            s = string.Empty + second;
        }
        //=======转换后的时间
        if (h == string.Empty)
        {
            ChangeTime = m + ":" + s;
        }
        else
        {
            ChangeTime = h + ":" + m + ":" + s;
        }

        return ChangeTime;
    }
}
