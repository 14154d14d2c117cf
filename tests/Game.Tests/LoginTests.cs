using System.Linq;
using UnityEngine;
using Xunit;

public class LoginTests
{
    // A new player: quick enter, the prologue, a name, the home page; then every step of the first tutorial guide
    // (recruiting, the team, three runs of the first stage: silver, a general met on the road, the level that opens
    // training; training, the novice gift, the adviser), after which the home page's buttons work again.
    [Fact]
    public void NewPlayerQuickEntersNamesThemselfAndIsGuidedThroughTheFirstGuide()
    {
        using (GameRun run = new GameRun())
        {
            GameRun.Tap(GameRun.Button("QUICK_ENTER"));
            run.Until(() => GameRun.Find<Prologue1Page>() != null, "the prologue");
            run.Until(() => GameObject.Find("ChangeNamePage") != null, "the naming page", 60);
            run.Frames(2);
            GameRun.Tap(GameRun.Button("CommonBtnUI/shaizi"));
            UITextField name = GameObject.Find("ChangeNamePage").GetComponentInChildren<UITextField>();
            run.Until(() => name.Text.Length > 0 && run.Sent("Renamed/getRandName"), "a random name");
            string chosen = name.Text;
            GameRun.Tap(GameRun.Button("QUE_DING"));
            run.Until(() => GameRun.Find<cMainPageList>() != null, "the home page");
            run.Frames(3);
            Assert.NotNull(GameRun.Find<MainPageMeths>());
            Assert.Equal(chosen, GameDataMng.UserInfo.NickName);
            Assert.Contains(chosen + "\n", GameRun.Texts());
            int errors = EngineHost.Errors.Length;
            for (NewGuidePage.GuideType step = NewGuidePage.GuideType.ZhuYe_HuanYing; step < NewGuidePage.GuideType.GuideStep1_End; step++)
            {
                MenuTests.TapGuide(run, "GT_" + step);
                if (step == NewGuidePage.GuideType.ZhuYe_TiShiZhuJiang1 || step == NewGuidePage.GuideType.ZhuYe_TiShiZhuJiang2)
                    GameRun.Tap(GameRun.Button("DIAN_JI_PING_MU_JI_XU"));   // the recruited general's page goes on
                if (step == NewGuidePage.GuideType.RenWu_HuoDeWuJiang)
                {
                    // the stage's next run brings level 2: the level-up box and its bag lead home
                    run.Until(() => GameRun.Find<cUpgradePage>() != null, "the level-up box");
                    run.Frames(2);
                    CampaignTests.CloseLevelUpBox(run);
                }
            }
            run.Until(() => GameRun.Find<JunShiZhuYanPage>() != null && GameRun.Button("GUAN_BI") != null, "the adviser's page");
            Assert.False(NewGuidePage.isGuiding);
            Assert.Equal((int)NewGuidePage.GuideType.GuideStep1_End, NewGuidePage.curGuideType);
            Assert.Equal(2, GameDataMng.UserInfo.Level + 1);
            // the team's rows and strength while the guide empties the main slot
            Assert.DoesNotContain(EngineHost.Errors.Skip(errors), e => e.Contains("GetGridsInfo"));
            GameRun.Tap(GameRun.Button("GUAN_BI"));
            run.Until(() => GameRun.Find<MainPageMeths>() != null, "the home page again");
            GameRun.Tap(GameRun.Button("MainPageInfo/ChuangGuan"));
            run.Until(() => GameRun.Find<cStageListUiPage>() != null, "the stage list");
        }
    }

    [Fact]
    public void ReturningPlayerLogsInSignsInAndReachesTheHomePage()
    {
        using (GameRun run = new GameRun())
        {
            // A player who has played before: the first guide step is done.
            run.Server.CreateAccount("liubei", "secret1", "Liu Bei", "lb@example.com", false).User["Guide"]["0"] = 1;
            run.LogIn("liubei", "secret1");
            run.Until(() => GameRun.Find<MeiRiQianDaoPage>() != null, "the sign-in page");
            run.Until(() => run.Sent("award/getActivityLoginAward"), "the day's sign-in");
            run.Frames(3);
            GameRun.Tap(GameRun.Button("FINISH"));
            run.Until(() => GameRun.Button("JIN_RU_ZHU_YE") != null, "the activity page");
            GameRun.Tap(GameRun.Button("JIN_RU_ZHU_YE"));
            run.Until(() => GameRun.Find<MainPageMeths>() != null, "the home page");
            Assert.Equal("Liu Bei", GameDataMng.UserInfo.NickName);
            Assert.Equal(LoginAwardType.AlreadyGetAward, GameDataMng.UserInfo.LoginAward);
        }
    }

    [Fact]
    public void WrongPasswordShowsTheErrorAndStaysOnTheLoginPage()
    {
        using (GameRun run = new GameRun())
        {
            run.Server.CreateAccount("caocao", "secret1", "Cao Cao", "cc@example.com", false);
            run.LogIn("caocao", "wrong");
            run.Until(() => GameRun.Texts().Contains("ERRORTIPS_LOGIN_PASSWORDERR"), "the error tip");
            run.Frames(5);
            Assert.NotNull(GameRun.Find<LoadingUIMeths>());
            Assert.Null(GameRun.Find<cMainPlayerInfo>());
            Assert.Equal(0, GameDataMng.UserInfo.ID);
        }
    }

    // The register page opens over the login page; its back button returns to the login page and its buttons.
    [Fact]
    public void TheRegisterPagesBackButtonReturnsToTheLoginPage()
    {
        using (GameRun run = new GameRun())
        {
            GameRun.Tap(GameRun.Button("ZHU_CE_ZHANG_HAO"));
            run.Until(() => GameRun.Find<SignInUIMeths>() != null && GameRun.Button("FAN_HUI") != null, "the register page");
            GameRun.Tap(GameRun.Button("FAN_HUI"));
            run.Until(() => GameRun.Button("QUICK_ENTER") != null, "the login page's buttons");
            Assert.Null(GameRun.Find<SignInUIMeths>());
            Assert.NotNull(GameRun.Button("ZHU_CE_ZHANG_HAO"));
        }
    }
}
