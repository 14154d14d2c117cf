using System;

/// <summary>
/// Logging and asserts of every part, written through the app's log hooks. CurDebugLevel is set by
/// GameConfig: kNoDebug for a release build, higher for test and debug builds.
/// </summary>
public static class MyDebug
{
    public enum DebugLevel
    {
        kNoDebug = 0,
        kRelease = 1,
    }

    public static int CurDebugLevel = (int)DebugLevel.kNoDebug;

    /// <summary>
    /// Verbose logs (whole server messages) are written in test and debug builds only.
    /// </summary>
    public static bool EnableLog
    {
        get { return CurDebugLevel > (int)DebugLevel.kNoDebug; }
    }

    public static void Log(object message)
    {
        Action<object> log = AppActions.Fun_Log;
        if (log != null)
            log(message);
    }

    public static void LogError(object message)
    {
        Action<object> log = AppActions.Fun_LogError;
        if (log != null)
            log(message);
    }

    /// <summary>
    /// Like Unity's Debug.Assert: a failed condition is logged as an error and the caller goes on.
    /// </summary>
    public static void Assert(bool condition, string message = "Assert failed")
    {
        if (!condition)
            LogError(message + "\n" + Environment.StackTrace);
    }
}
