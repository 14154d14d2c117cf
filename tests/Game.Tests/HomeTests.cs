using UnityEngine;
using Xunit;

public class HomeTests
{
    // The home page: the top bar with the player's name, the bottom bar, and the home content with its buttons.
    [Fact]
    public void HomePageShowsThePlayerAndItsButtons()
    {
        using (GameRun run = new GameRun())
        {
            run.AtHome("zhangfei");
            Assert.NotNull(GameRun.Find<cMainPlayerInfo>());
            Assert.Contains("zhangfei\n", GameRun.Texts());
            foreach (string button in new[] { "MainPageInfo/tiaozhan", "MainPageInfo/ChuangGuan", "MainPageInfo/taofa", "MainPageInfo/xunlian", "MainPageInfo/jingjichang" })
                Assert.NotNull(GameRun.Button(button));
        }
    }
}
