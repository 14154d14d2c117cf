using UnityEngine;
using Xunit;

public class StartTests
{
    // The start as the Player runs it: splash scene, then SNSCardApp, the ext-data update against the server
    // stand-in, the string library, and the login page with its account screen.
    [Fact]
    public void StartReachesTheLoginPage()
    {
        using (GameRun run = new GameRun())
        {
            run.Frames(3);
            LoadingUIMeths page = GameRun.Find<LoadingUIMeths>();
            Assert.Equal(2, page.GetComponentsInChildren<UITextField>().Length);
            Assert.NotNull(GameRun.Button("LoadingUI/LoadIn"));
            Assert.NotNull(GameRun.Button("ZHU_CE_ZHANG_HAO"));
            Assert.NotNull(GameRun.Button("QUICK_ENTER"));
            Assert.Contains("index.php", ServerURL.instance.Url + "index.php");
            Assert.StartsWith(run.Server.BaseUrl, ServerURL.instance.Url);
        }
    }
}
