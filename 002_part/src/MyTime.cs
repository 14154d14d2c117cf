/*
 * Static helpers for Unix-second timestamps: whole-day counts, a localized month-and-day string,
 * conversion to local DateTime, and a green relative-time label built from edStr strings under a
 * parent object.
 */
using UnityEngine;
public  class MyTime
{
    public static  int DataTimeToDay(int time)
    {
        // Truncating integer division, e.g. 172799 seconds gives 1 day.
        int day = time / 60 / 60 / 24;
        return day;
    }
    public static  string ConertDataTimeInt(int Time)
    {
        string TimDate = string.Empty;
        System.DateTime DateTim = System.DateTime.MinValue;
        // The Unix epoch is converted to local time before the seconds are added.
        DateTim = System.TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1)).AddSeconds(Time);
        TimDate = DateTim.Month + edStr.Inst.GetStr("TIME_MONTH") + DateTim.Day + edStr.Inst.GetStr("TIME_DAY");
        return TimDate;
    }

  
    public static void HappenTime(GameObject parent, int happenTime, Vector3 pos)
    {
        // Compares year, month, day, hour, minute and second one by one as absolute differences,
        // and reports the first that differs; it does not measure elapsed time. A time of 10:50
        // seen at 11:10 the same day reads as 1 hour, and a future time reads like a past one.
        System.DateTime time = MyTime.ConvertUnixTimeToDataTime(happenTime);
        int year = Mathf.Abs(time.Year - System.DateTime.Now.Year);
        if (year >= 1)
        {
            creatText(parent, time.ToShortDateString(), pos);
        }
        else
        {
            int month = Mathf.Abs(time.Month - System.DateTime.Now.Month);
            if (month >= 1)
            {
                creatText(parent, time.ToShortDateString(), pos);
            }
            else
            {
                int day = Mathf.Abs(time.Day - System.DateTime.Now.Day);
                if (day >= 1)
                {
                    // A difference of one day shows the HAPPEN_ZUO_TIAN text plus the short time;
                    // two or more days show the day count.
                    if (day >= 2)
                    {
                        creatText(parent, day + edStr.Inst.GetStr("HAPPEN_DAY_QIAN"), pos);
                    }
                    else
                    {
                        creatText(parent, edStr.Inst.GetStr("HAPPEN_ZUO_TIAN") + " "+time.ToShortTimeString(), pos);
                    }
                }
                else
                {
                    int hour = Mathf.Abs(time.Hour - System.DateTime.Now.Hour);
                    if (hour >= 1)
                    {
                        creatText(parent, hour + " " + edStr.Inst.GetStr("HAPPEN_HOUR_QIAN"), pos);
                    }
                    else
                    {
                        int minute = Mathf.Abs(time.Minute - System.DateTime.Now.Minute);
                        if (minute >= 1)
                        {
                            creatText(parent, minute + edStr.Inst.GetStr("HAPPEN_MINITER_QIAN"), pos);
                        }
                        else
                        {
                            int second = Mathf.Abs(time.Second - System.DateTime.Now.Second);
                            // One is added, so a difference within the same second still reads 1,
                            // never 0.
                            creatText(parent, (second+1).ToString() + edStr.Inst.GetStr("HAPPEN_SECOND_QIAN"), pos);
                        }
                    }
                }
            }

        }
    }
    /// <summary>
    /// Adds a new label on each call, and the label is not returned.
    /// </summary>
    public static void creatText(GameObject parent, string str, Vector3 pos)
    {
        ComUICtrl.CreatText(parent, pos, "happenTime", str, Color.green, FontSize.MID, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);

    }
    public static System.DateTime ConvertUnixTimeToDataTime(double d)
    {
        System.DateTime time = System.DateTime.MinValue;
        System.DateTime startTime = new System.DateTime(1970, 1, 1, 0, 0, 0, 0);
        time = System.TimeZone.CurrentTimeZone.ToLocalTime(startTime).AddSeconds(d);
        return time;
    }
}
