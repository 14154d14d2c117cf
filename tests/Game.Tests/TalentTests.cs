using UnityEngine;
using Xunit;

public class TalentTests
{
    // The player's way to the talent page: the arena from the home page, then its merit shop.
    static void OpenTalentDialog(GameRun run)
    {
        GameRun.Tap(GameRun.Button("MainPageInfo/jingjichang"));
        run.Until(() => GameRun.Button("GONG_XUN_SHANG_CHENG") != null, "the arena page");
        GameRun.Tap(GameRun.Button("GONG_XUN_SHANG_CHENG"));
        run.Until(() => GameRun.Find<TalentInfoUI>() != null, "the talent page");
        run.Frames(2);
        GameRun.Tap(GameRun.Button("TalentInfo/kuang"));
        run.Until(() => GameRun.Find<TalentUpdateUI>() != null, "the upgrade dialog");
        run.Frames(2);
    }

    // Raising a talent spends the exploit its next level asks and shows the new level on the talent page.
    [Fact]
    public void RaisingATalentSpendsExploit()
    {
        using (GameRun run = new GameRun())
        {
            GameServer.Server.Account account = run.AtHome("talent1", user => { user["Level"] = 5; user["Exploit"] = 30; });
            OpenTalentDialog(run);
            GameRun.Tap(GameRun.Button("TALENT_UPGRADE"));
            run.Until(() => GameRun.Texts().Contains("UPGRADE_SUCCESS") && GameRun.Texts().Contains("talent 1COMMON_YELLOW1JI"), "the raised talent");
            Assert.Equal(1, (int)account.User["Talents"]["1"]);
            Assert.Equal(20, GameDataMng.UserInfo.Exploit);
        }
    }

    // Without the exploit the next level asks, the dialog says so and nothing is sent.
    [Fact]
    public void TooLittleExploitIsRefused()
    {
        using (GameRun run = new GameRun())
        {
            run.AtHome("talent2", user => { user["Level"] = 5; user["Exploit"] = 5; });
            OpenTalentDialog(run);
            GameRun.Tap(GameRun.Button("TALENT_UPGRADE"));
            run.Until(() => GameRun.Texts().Contains("UPGRADE_TALENT_EXPLOIT_NOTENOUGH"), "the refusal");
            run.Frames(5);
            Assert.False(run.Sent("userTalent"));
            Assert.NotNull(GameRun.Find<TalentUpdateUI>());
        }
    }
}
