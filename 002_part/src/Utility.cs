/*
 * Static wrappers that load an Android Java helper class through AndroidJavaClass and call its
 * static sendMail or rate method.
 */
using UnityEngine;

public class Utility
{
    public Utility()
    {
    }
    public static void SendMail(string sendTo)
    {
        AndroidJavaClass _jc = new AndroidJavaClass("com.lorberen.utils.Utility");
        _jc.CallStatic("sendMail", sendTo);
    }

    public static void Rate()
    {
        AndroidJavaClass _jc = new AndroidJavaClass("com.lorberen.utils.Utility");
        _jc.CallStatic("rate");
    }
}
