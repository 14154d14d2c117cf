/*
 * Saves three on/off flags in PlayerPrefs as 1 or 0. A missing key reads as 1, so each flag
 * defaults to enabled, and any nonzero stored value reads as true.
 */
using UnityEngine;

class UserPrefsSetting {
    public static bool EnableSE {
        get { return UnityEngine.PlayerPrefs.GetInt("EnableSE", 1) != 0; }
        set { UnityEngine.PlayerPrefs.SetInt("EnableSE", value ? 1 : 0); }
    }

    public static bool EnableBGM {
        get { return UnityEngine.PlayerPrefs.GetInt("EnableBGM", 1) != 0; }
        set { UnityEngine.PlayerPrefs.SetInt("EnableBGM", value ? 1 : 0); }
    }

    public static bool EnableAlarm {
        get { return UnityEngine.PlayerPrefs.GetInt("EnableAlarm", 1) != 0; }
        set { UnityEngine.PlayerPrefs.SetInt("EnableAlarm", value ? 1 : 0); }
    }
}
