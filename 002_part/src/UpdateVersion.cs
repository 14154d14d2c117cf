/*
 * Checks the installed client version against the server's when the panel wakes. Awake maps
 * GameConfig.curConfig to a platform name and asks for that platform's version through
 * WebRequestHelper.getServerVersion. OnUpdateVersion then compares the major and minor parts and
 * forces an update, offers a skippable one, or destroys the panel. A skipped minor version is
 * stored in the user settings, so it is not offered again.
 */
using UnityEngine;


public class UpdateVersion :MyPanelBase{
    /// <summary>
    /// Version of this build, compared with the server's VerClientM and VerClientD.
    /// </summary>
    float clientVerClientM = 6f;
    float clientVerClientD = 0.1f;
    public UpdateVersion() : base()
    {
    }

    void Awake()
    {
        string platName = string.Empty;
        if (GameConfig.curConfig == 6)
        {
            platName = "IOS-91";
        }
        else if (GameConfig.curConfig == 5)
        {
            platName = "KR-Android";
        }
        else if (GameConfig.curConfig == 9)
        {
            platName = "Android-DJ";
        }
        else if (GameConfig.curConfig == 13)
        {
            platName = "Android-UC";
        }
        else if (GameConfig.curConfig == 11)
        {
            platName = "Android-Fenvevia";
        }
        else if (GameConfig.curConfig == 10)
        {
            platName = "iOS-Fenvevia";
        }
		else if (GameConfig.curConfig == 17)
		{
			platName = "Android-CW";
		}
		else
		{
			// Any other config value returns here, so no version request is made and this code
			// does not destroy the panel.
			return;
		}
        WebRequestHelper.getServerVersion(platName,this.OnUpdateVersion);
    }

    public void OnUpdateVersion(LitJson.JsonData msg)
    {
        float VerClientM = 1;
        float VerClientD = 0.1f;
        string updateUrl = (string)msg["Url"];
        // A failed parse sets the out value to 0, so a bad VerClientM never triggers the forced
        // update and leads to DestroySelf.
        float.TryParse((string)msg["VerClientM"], out VerClientM);
        float.TryParse((string)msg["VerClientD"], out VerClientD);
        
        MyDebug.Log("clientVerClientM"+clientVerClientM);
        MyDebug.Log("clientVerClientD"+clientVerClientD);
        // A newer major version offers only update or quit, and this branch never calls
        // DestroySelf.
        if (clientVerClientM < VerClientM)
        {
            PopWindowRoot.instance.MsgBox(edStr.Inst.GetStr("QIANGZHI_GENGXIN"), edStr.Inst.GetStr("GENG_XIN"),() =>
            {
                doUpdate(updateUrl);
            }, edStr.Inst.GetStr("TUI_CHU_YOU_XI"), () =>
            {
                Application.Quit();
            });
        }
        else if (clientVerClientM == VerClientM && clientVerClientD < VerClientD)
        {
            // The skip key is the two server parts added and turned to text, so 6 and 0.2 give
            // "6.2"; when it matches the stored value, the prompt is skipped.
            if(UserSetting.getCurUserSetting().getAttr("SkipUpdateVer", string.Empty) != (VerClientM + VerClientD).ToString())
            {
                PopWindowRoot.instance.MsgBox(edStr.Inst.GetStr("TISHI_GENGXIN"), edStr.Inst.GetStr("GENG_XIN"), () =>
                {
                    doUpdate(updateUrl);
                }, edStr.Inst.GetStr("TIAO_GUO"), () =>
                {
                    UserSetting.getCurUserSetting().setAttr("SkipUpdateVer", (VerClientM + VerClientD).ToString(), string.Empty);
                    DestroySelf();
                });
            }
            else
            {
                DestroySelf();
            }
        }
        else
        {
            DestroySelf();
        }
    }

    void doUpdate(string updateUrl)
    {
        MyDebug.Log(updateUrl);
        Application.OpenURL(updateUrl);
        Application.Quit();
    }
}
