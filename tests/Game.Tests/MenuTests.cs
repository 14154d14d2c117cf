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

    // The album from the home page's icon strip: a set whose generals were all owned gives its reward once;
    // a set not yet complete cannot be claimed.
    [Fact]
    public void AlbumGivesTheRewardOfACompleteSet()
    {
        using (GameRun run = new GameRun())
        {
            GameServer.Server.Account account = run.AtHome("album1");
            GameRun.Tap(GameRun.Button("MainPageInfo/ico_tujian"));
            run.Until(() => GameRun.Texts().Contains("album 2"), "the album's sets");
            AutoSpriteControlBase[] claims = System.Array.FindAll(GameRun.Find<PhotoInfoUI>().GetComponentsInChildren<AutoSpriteControlBase>(),
                c => c.name == "CommonBtnUI/tex_button" && c.gameObject.GetComponentInChildren<SpriteText>().Text == "FINISH");
            Assert.Equal(2, claims.Length);
            Assert.False(claims[1].controlIsEnabled);
            GameRun.Tap(claims[0]);
            run.Until(() => GameRun.Texts().Contains("PHOTO_REWARD_FINISH"), "the reward tip");
            Assert.Equal(5200, GameDataMng.UserInfo.Gold);
            Assert.Equal(1, (int)account.User["illCompleted"]["1"]);
            Assert.DoesNotContain("album 1\n", GameRun.Texts());
        }
    }

    // The player's own profile from the top bar: name, level and the count of generals.
    [Fact]
    public void ProfileShowsThePlayersOwnInfo()
    {
        using (GameRun run = new GameRun())
        {
            run.AtHome("profile1", user => user["Level"] = 6);
            GameRun.Tap(GameRun.Button("CommonBg/topBg"));
            run.Until(() => GameRun.Find<LookPlayerInfoPage>() != null, "the profile");
            run.Frames(2);
            Assert.Contains("profile1   DENG_JI 7\n", GameRun.Texts());
            Assert.Contains("PLAYERINFO_WUJIANGSHU:\n4/30\n", GameRun.Texts());
            Assert.NotNull(GameRun.Button("DENG_JI_PAI_HANG"));
            Assert.Null(GameRun.Button("INVITE_FRIEND"));
        }
    }

    // The level ranking from the own profile lists the players by level; viewing another player's row opens
    // that player's profile, which offers a friend invitation instead of the ranking.
    [Fact]
    public void RankingListsPlayersByLevelAndShowsAnotherPlayersProfile()
    {
        using (GameRun run = new GameRun())
            run.AtHome("rankfirst", user => user["Level"] = 70);
        using (GameRun run = new GameRun())
        {
            run.AtHome("ranksecond", user => user["Level"] = 69);
            GameRun.Tap(GameRun.Button("CommonBg/topBg"));
            run.Until(() => GameRun.Button("DENG_JI_PAI_HANG") != null, "the profile");
            GameRun.Tap(GameRun.Button("DENG_JI_PAI_HANG"));
            run.Until(() => GameRun.Texts().Contains("ranksecond\nRANK:"), "the ranking");
            string texts = GameRun.Texts();
            Assert.True(texts.IndexOf("rankfirst\nRANK:") < texts.IndexOf("ranksecond\nRANK:"));
            BossRankListItem first = System.Array.Find(GameRun.Find<RankBase>().GetComponentsInChildren<BossRankListItem>(),
                row => System.Array.Exists(row.GetComponentsInChildren<SpriteText>(), t => t.Text == "rankfirst"));
            GameRun.Tap(System.Array.Find(first.GetComponentsInChildren<AutoSpriteControlBase>(), c => c.Text == "CHA_KAN"
                || System.Array.Exists(c.GetComponentsInChildren<SpriteText>(), t => t.Text == "CHA_KAN")));
            run.Until(() => GameRun.Button("INVITE_FRIEND") != null, "the other player's profile");
            Assert.Contains("rankfirst   DENG_JI 71\n", GameRun.Texts());
            Assert.Null(GameRun.Button("DENG_JI_PAI_HANG"));
            GameRun.Tap(GameRun.Button("INVITE_FRIEND"));
            run.Until(() => run.Sent("userFriends/friendInvite"), "the invitation");
        }
    }

    // The activity list from the home page's icon strip: each open activity with its reward and the player's
    // progress (the level activity counts the shown level); its button goes back home.
    [Fact]
    public void ActivitiesListTheOpenActivitiesWithTheProgress()
    {
        using (GameRun run = new GameRun())
        {
            run.AtHome("activity1", user => user["Level"] = 5);
            GameRun.Tap(GameRun.Button("MainPageInfo/ico_huodong"));
            run.Until(() => GameRun.Find<HuoDongPage_2>() != null, "the activities");
            run.Frames(2);
            Assert.Contains("TIAOZHAN_ORANGEactivity 1\n", GameRun.Texts());
            Assert.Contains("reward 1\nACTIVITY_CURSTATE\n6ACTIVITY_JI\n", GameRun.Texts());
            Assert.Contains("TIAOZHAN_ORANGEsign-in\n", GameRun.Texts());
            GameRun.Tap(GameRun.Button("JIN_RU_ZHU_YE"));
            run.Until(() => GameRun.Find<MainPageMeths>() != null && GameRun.Find<HuoDongPage_2>() == null, "the home page");
        }
    }

    // The novice gift button on the home page (the one with the count-down).
    static ImageButton NoviceGiftButton()
    {
        return System.Array.Find(GameRun.Find<MainPageMeths>().GetComponentsInChildren<ImageButton>(), b => b.transform.FindChild("CoolDown") != null);
    }

    // A novice gift whose time has come: the home page's gift button gives it and shows what it held.
    [Fact]
    public void NoviceGiftIsTakenWhenItsTimeHasCome()
    {
        using (GameRun run = new GameRun())
        {
            run.Server.GameData["NovicePacks"]["0"]["Time"] = 0;
            try
            {
                GameServer.Server.Account account = run.AtHome("novice1");
                GameRun.Tap(NoviceGiftButton());
                run.Until(() => GameRun.Find<cBaoXiang>() != null, "the gift's contents");
                run.Frames(2);
                Assert.Contains("TONG_QIAN  500\n", GameRun.Texts());
                Assert.Equal(5500, GameDataMng.UserInfo.Gold);
                Assert.Equal(1, (int)account.User["NoviceCurrentPacks"]);
            }
            finally
            {
                run.Server.GameData["NovicePacks"]["0"]["Time"] = 60;
            }
        }
    }

    // Before its time, the gift button only says that the gift is not ready and asks nothing of the server.
    [Fact]
    public void NoviceGiftWaitsForItsTime()
    {
        using (GameRun run = new GameRun())
        {
            run.AtHome("novice2");
            GameRun.Tap(NoviceGiftButton());
            run.Until(() => GameRun.Texts().Contains("LENG_QUE_WEI_DAO"), "the not-yet tip");
            run.Frames(5);
            Assert.False(run.Sent("award/awardNovicePacks"));
            Assert.Null(GameRun.Find<cBaoXiang>());
        }
    }

    // Settings' cd-key panel, with a code typed in.
    static void EnterCdKey(GameRun run, string code)
    {
        GameRun.Tap(GameRun.Button("MainPageInfo/ico_xitong"));
        run.Until(() => GameRun.Button("LIBAO_CDKEY") != null, "the settings page");
        GameRun.Tap(GameRun.Button("LIBAO_CDKEY"));
        run.Until(() => GameRun.Find<cdkeyPanel>() != null, "the cd-key panel");
        run.Frames(2);
        GameRun.Find<cdkeyPanel>().gameObject.GetComponentInChildren<UITextField>().Text = code;
        GameRun.Tap(GameRun.Button("YAN_ZHENG"));
    }

    // A cd-key typed in settings (any case) gives its reward in a box.
    [Fact]
    public void CdKeyGivesItsReward()
    {
        using (GameRun run = new GameRun())
        {
            GameServer.Server.Account account = run.AtHome("cdkey1");
            EnterCdKey(run, "welcome ");
            run.Until(() => GameRun.Texts().Contains("CD_KEY_Succeed"), "the success message");
            Assert.Equal(5500, (int)account.User["Gold"]);
            GameRun.Tap(GameRun.Button("LING_QU"));
            run.Until(() => GameRun.Find<cBaoXiang>() != null, "the reward box");
        }
    }

    // A code the server does not know is told so.
    [Fact]
    public void UnknownCdKeyIsRefused()
    {
        using (GameRun run = new GameRun())
        {
            GameServer.Server.Account account = run.AtHome("cdkey2");
            EnterCdKey(run, "NOSUCHKEY");
            run.Until(() => GameRun.Texts().Contains("CD_KEY_NoCdk"), "the refusal");
            Assert.Equal(5000, (int)account.User["Gold"]);
            GameRun.Tap(GameRun.Button("QUE_DING"));
            run.Until(() => GameRun.Find<cdkeyPanel>() != null, "the cd-key panel again");
        }
    }
}
