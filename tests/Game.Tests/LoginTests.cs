using UnityEngine;
using Xunit;

public class LoginTests
{
    [Fact]
    public void NewPlayerQuickEntersNamesThemselfAndReachesTheHomePage()
    {
        using (GameRun run = new GameRun())
        {
            run.Until(() => GameRun.Button("QUICK_ENTER") != null, "the login page");
            GameRun.Tap(GameRun.Button("QUICK_ENTER"));
            run.Until(() => GameRun.Find<Prologue1Page>() != null, "the prologue");
            run.Until(() => GameObject.Find("ChangeNamePage") != null, "the naming page", 60);
            run.Frames(2);
            GameRun.Tap(GameRun.Button("CommonBtnUI/shaizi"));
            UITextField name = GameObject.Find("ChangeNamePage").GetComponentInChildren<UITextField>();
            run.Until(() => name.Text.Length > 0 && run.Server.Received.Exists(r => r.StartsWith("Renamed/getRandName")), "a random name");
            string chosen = name.Text;
            GameRun.Tap(GameRun.Button("QUE_DING"));
            run.Until(() => GameRun.Find<cMainPageList>() != null, "the home page");
            run.Frames(3);
            Assert.NotNull(GameRun.Find<MainPageMeths>());
            Assert.Equal(chosen, GameDataMng.UserInfo.NickName);
            Assert.Contains(chosen + "\n", GameRun.Texts());
            System.IO.File.WriteAllLines("/tmp/errs.txt", EngineHost.Errors); System.IO.File.WriteAllLines("/tmp/recv.txt", run.Server.Received);
        }
    }
}
