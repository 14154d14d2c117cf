using System.Linq;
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
            // Each tab shows its own list only, also after switching back.
            GameRun.Tap(GameRun.Button("TREASURE"));
            run.Until(() => GameRun.Texts().Contains("MEI_YOU_BAO_WU"), "the treasure tab");
            Assert.DoesNotContain("album 2", GameRun.Texts());
            GameRun.Tap(GameRun.Button("PHOTO"));
            run.Until(() => GameRun.Texts().Contains("album 2"), "the album's sets again");
            AutoSpriteControlBase[] claims = System.Array.FindAll(GameRun.Find<PhotoInfoUI>().GetComponentsInChildren<AutoSpriteControlBase>(),
                c => c.name == "CommonBtnUI/tex_button" && c.gameObject.GetComponentInChildren<SpriteText>().Text == "FINISH");
            Assert.Equal(2, claims.Length);
            Assert.False(claims[1].controlIsEnabled);
            GameRun.Tap(claims[0]);
            run.Until(() => GameRun.Texts().Contains("PHOTO_REWARD_FINISH"), "the reward tip");
            Assert.Equal(5200, GameDataMng.UserInfo.Gold);
            Assert.Equal(1, (int)account.User["illCompleted"]["1"]);
            Assert.DoesNotContain("album 1\n", GameRun.Texts());
            // The claimed set is listed under the finished sets, marked as finished.
            GameRun.Tap(GameRun.Button("CardGroupItem/ListSelect"));
            run.Until(() => GameRun.Texts().Contains("album 1\n") && GameRun.Find<PhotoListItemWujiangImp>().GetComponentsInChildren<Goblin>()
                .Any(g => g.name == "PhotoInfo/Finish"), "the finished set, marked as finished");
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
            // the stretched background takes its texture's rows top to bottom, the middle band between them
            Vector2[] uv = GameRun.Find<LookPlayerInfoPage>().GetComponentsInChildren<Goblin>()
                .First(g => g.name == "LookPlayerInfoPage/playerbg").GetComponent<MeshFilter>().mesh.uv;
            Assert.True(uv[4].y > uv[8].y);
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
            run.Until(() => GameRun.Texts().Contains("YAO_QING_CHENG_GONG"), "the invitation sent");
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
            GameServer.Server.Account account = run.AtHome("novice1");
            GameRun.Tap(NoviceGiftButton());
            run.Until(() => GameRun.Find<cBaoXiang>() != null, "the gift's contents");
            run.Frames(2);
            Assert.Contains("TONG_QIAN  500\n", GameRun.Texts());
            Assert.Equal(5500, GameDataMng.UserInfo.Gold);
            Assert.Equal(1, (int)account.User["NoviceCurrentPacks"]);
        }
    }

    // Before its time, the gift button only says that the gift is not ready and asks nothing of the server.
    [Fact]
    public void NoviceGiftWaitsForItsTime()
    {
        using (GameRun run = new GameRun())
        {
            run.AtHome("novice2", user => user["NoviceCurrentPacks"] = 1);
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

    // The friends page's invitation page, from the home page's icon strip; a code typed into its bind box.
    static void BindInviteCode(GameRun run, string code)
    {
        GameRun.Tap(GameRun.Button("MainPageInfo/ico_haoyou"));
        run.Until(() => GameRun.Button("INVITE_FRIEND") != null, "the friends page");
        GameRun.Tap(GameRun.Button("INVITE_FRIEND"));
        run.Until(() => GameRun.Button("HaoYou/ico_bangding") != null, "the invitation page");
        GameRun.Tap(GameRun.Button("HaoYou/ico_bangding"));
        run.Until(() => GameObject.Find("InputBox") != null, "the bind box");
        GameObject.Find("InputBox").GetComponentInChildren<UITextField>().Text = code;
        GameRun.Tap(GameRun.Button("YAN_ZHENG"));
    }

    // Binding another player's invitation code gives the reward and counts for the code's owner.
    [Fact]
    public void InvitationCodeOfAnotherPlayerIsBound()
    {
        using (GameRun run = new GameRun())
        {
            GameServer.Server.Account inviter = run.Server.CreateAccount("inviter1", "secret1", "Inviter", "inviter1@example.com", false);
            GameServer.Server.Account account = run.AtHome("invited1");
            BindInviteCode(run, ((string)inviter.User["InviteCode"]).ToLower());
            run.Until(() => GameRun.Texts().Contains("INVITATION_CODE_BIND_SUCCESS"), "the success tip");
            Assert.Equal(1, (int)account.User["IsBinding"]);
            Assert.Equal(1, (int)inviter.User["BindNum"]);
            Assert.Equal(5500, GameDataMng.UserInfo.Gold);
        }
    }

    // The player's own code is refused before anything is sent; the invitation-code page shows it.
    [Fact]
    public void OwnInvitationCodeIsRefused()
    {
        using (GameRun run = new GameRun())
        {
            GameServer.Server.Account account = run.AtHome("invited2");
            string own = (string)account.User["InviteCode"];
            BindInviteCode(run, own);
            run.Until(() => GameRun.Texts().Contains("INVITATION_CODE_ERROR_BINDSELF"), "the refusal");
            Assert.False(run.Sent("InviteCode/inviteCodeBind"));
            GameRun.Tap(GameRun.Button("HaoYou/ico_yaoqingma"));
            run.Until(() => GameRun.Texts().Contains("INVITATION_CODE_MY" + own + "\n"), "the own code");
        }
    }

    // The adviser from the home page's icon strip: at level 10 it lists what the player can do now, and a
    // row jumps there (recruiting, while intimacy allows a draw).
    [Fact]
    public void AdviserListsWhatToDoAndJumpsThere()
    {
        using (GameRun run = new GameRun())
        {
            run.AtHome("adviser1", user => user["Level"] = 9);
            GameRun.Tap(GameRun.Button("MainPageInfo/ico_junshi"));
            run.Until(() => GameRun.Button("JUN_SHI_ZHU_YAN_0") != null, "the adviser's list");
            Assert.Null(GameRun.Button("JUN_SHI_ZHU_YAN_6"));
            GameRun.Tap(GameRun.Button("JUN_SHI_ZHU_YAN_0"));
            run.Until(() => GameRun.Find<BazaarPage>() != null && GameRun.Find<JunShiZhuYanPage>() == null, "the recruiting page");
        }
    }

    // Below level 10 the adviser gives only its tips; a tip opens its text and the button goes back.
    [Fact]
    public void AdviserBelowItsLevelGivesOnlyTips()
    {
        using (GameRun run = new GameRun())
        {
            run.AtHome("adviser2");
            GameRun.Tap(GameRun.Button("MainPageInfo/ico_junshi"));
            run.Until(() => GameRun.Button("JUN_SHI_JIN_NANG_5") != null, "the adviser's tips");
            Assert.DoesNotContain("JUN_SHI_ZHU_YAN_", GameRun.Texts());
            GameRun.Tap(GameRun.Button("JUN_SHI_JIN_NANG_5"));
            run.Until(() => GameRun.Texts().Contains("JUN_SHI_JIN_NANG_Desc_5"), "the tip's text");
            GameRun.Tap(GameRun.Button("FAN_HUI"));
            run.Until(() => !GameRun.Texts().Contains("JUN_SHI_JIN_NANG_Desc_5") && GameRun.Button("GUAN_BI") != null, "the tips again");
        }
    }

    // A tap on the guide overlay's live area (the ringed button, or the whole screen).
    internal static void TapGuide(GameRun run, string text)
    {
        run.Until(() => GameRun.Texts().Contains("[#000000]" + text + "\n"), "the guide step " + text);
        GameRun.Tap(System.Array.Find(GameRun.Find<NewGuidePage>().GetComponentsInChildren<AutoSpriteControlBase>(), c => c.ButtonCallBack != null));
    }

    // Reaching the arena's level, the home page guides the player into the arena and through its steps; the
    // server is told that the guide was opened.
    [Fact]
    public void TutorialGuideLeadsIntoTheArena()
    {
        using (GameRun run = new GameRun())
        {
            GameServer.Server.Account account = run.AtHome("guide1", user => { user["Level"] = 3; user["Guide"]["100"] = 1; });
            TapGuide(run, "GT_ZhuYe_JingJiChang");
            run.Until(() => GameRun.Find<ChallengeBattleUIMeths>() != null, "the arena");
            Assert.Equal(1, (int)account.User["Guide"]["200"]);
            TapGuide(run, "GT_JingJiChang_JieShao");
            TapGuide(run, "GT_JingJiChang_TuiChu");
            run.Until(() => !NewGuidePage.isGuiding, "the end of the guide");
        }
    }

    // Reaching the boss challenge's level, the guide leads into the season's map, whose first run meets a rebel
    // boss; taking it up leads through the challenge's tips to the guide's end.
    [Fact]
    public void TutorialGuideLeadsThroughTheBossChallenge()
    {
        using (GameRun run = new GameRun())
        {
            run.AtHome("guide4", user => { user["Level"] = 4; user["Guide"]["100"] = 1; user["Guide"]["200"] = 1; });
            foreach (string step in new[] { "ZhuYe_ChiBi", "ChiBi_ZhanChang", "TiaoZhan_DiJiangChuXian", "TiaoZhan_TiShi_1", "TiaoZhan_TiShi_2" })
                TapGuide(run, "GT_" + step);
            run.Until(() => !NewGuidePage.isGuiding, "the end of the guide");
            Assert.True(run.Sent("BossAttack/bossKill"));
        }
    }

    // A player who has been through that guide gets none.
    [Fact]
    public void TutorialGuideIsNotRepeated()
    {
        using (GameRun run = new GameRun())
        {
            run.AtHome("guide2", user => { user["Level"] = 3; user["Guide"]["100"] = 1; user["Guide"]["200"] = 1; });
            run.Frames(10);
            Assert.Null(GameRun.Find<NewGuidePage>());
            Assert.False(run.Sent("Guide"));
        }
    }

    // Settings' contact service: a note typed into the message panel goes to the server as feedback.
    [Fact]
    public void SettingsSendsANoteToTheService()
    {
        using (GameRun run = new GameRun())
        {
            run.AtHome("feedback1");
            GameRun.Tap(GameRun.Button("MainPageInfo/ico_xitong"));
            run.Until(() => GameRun.Button("LIAN_XI_KE_FU") != null, "the settings page");
            GameRun.Tap(GameRun.Button("LIAN_XI_KE_FU"));
            run.Until(() => GameRun.Find<LeaveMessageUI>() != null, "the message panel");
            run.Frames(2);
            GameRun.Find<LeaveMessageUI>().gameObject.GetComponentInChildren<UITextField>().Text = "more generals please";
            run.Frames(2);
            GameRun.Tap(GameRun.Button("QUE_DING"));
            run.Until(() => run.Server.Received.Exists(r => r.StartsWith("userFeedBack ") && r.Contains("more generals please")), "the note");
        }
    }
}
