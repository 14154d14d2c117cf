using UnityEngine;
using Xunit;

public class MenuTests
{
    // Settings from the home page's icon strip: switching the music off is kept; logging out asks first and
    // then goes back to the login page.
    [Fact]
    public void SettingsSwitchTheMusicAndLogOut()
    {
        using (GameRun run = new GameRun())
        {
            run.AtHome("settings1");
            GameRun.Tap(GameRun.Button("MainPageInfo/ico_xitong"));
            run.Until(() => GameRun.Find<SettingPage>() != null, "the settings page");
            run.Frames(2);
            StateButton music = GameRun.Find<SettingPage>().transform.FindChild("Kuang_BG/Settings/bgMusic").gameObject.GetComponentInChildren<StateButton>();
            GameRun.Tap(music);
            Assert.Equal(0, PlayerPrefs.GetInt("EnableBGM", 1));
            GameRun.Tap(music);
            Assert.Equal(1, PlayerPrefs.GetInt("EnableBGM", 1));
            GameRun.Tap(GameRun.Button("DENG_CHU"));
            run.Until(() => GameRun.Texts().Contains("SHI_FOU_DENG_CHU"), "the log-out question");
            GameRun.Tap(GameRun.Button("QUE_DING"));
            run.Until(() => GameRun.Find<LoadingUIMeths>() != null, "the login page");
            Assert.Null(GameRun.Find<SettingPage>());
        }
    }
}
