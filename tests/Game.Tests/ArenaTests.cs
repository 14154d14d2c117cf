using System.Linq;
using System.Text.Json.Nodes;
using UnityEngine;
using Xunit;

public class ArenaTests
{
    // The main and vice cards at their top level, so that the player's team wins its fights.
    static void Strong(JsonObject user)
    {
        ChallengeTests.Veteran(user, 4);
        foreach (var card in user["cards"].AsObject())
            card.Value["Exp"] = 900;
    }

    // Arena: an arena fight from the opponent list, played back, costs a battle point and shows in the history.
    [Fact]
    public void ArenaFightIsPlayedAndRecorded()
    {
        using (GameRun run = new GameRun())
        {
            GameServer.Server.Account account = run.AtHome("arena_fighter", Strong);
            GameRun.Tap(GameRun.Button("MainPageInfo/jingjichang"));
            run.Until(() => GameRun.Find<BattlePersonListItem>() != null && GameRun.Button("TIAOZHAN") != null, "the arena's opponents");
            GameRun.Tap(GameRun.Button("TIAOZHAN"));
            run.Until(() => GameRun.Find<BattlePage>() != null, "the battle");
            run.Until(() => GameRun.Texts().Contains("FIGHTRESULT_GAINGOLD"), "the battle's result", 60);
            Assert.Equal(9, (int)account.User["BP"]);
            GameRun.Tap(GameRun.Button("DIAN_JI_PING_MU_JI_XU"));
            run.Until(() => GameRun.Button("LI_SHI_JI_LV") != null, "the arena");
            GameRun.Tap(GameRun.Button("LI_SHI_JI_LV"));
            run.Until(() => GameRun.Texts().Contains("COMMON_WHITEwon against "), "the arena's history");
        }
    }

    // Arena, below the arena's level: the locked button tells the level and the arena is not asked for.
    [Fact]
    public void ArenaIsLockedBelowItsLevel()
    {
        using (GameRun run = new GameRun())
        {
            run.AtHome("arena_locked", user => ChallengeTests.Veteran(user, 0));
            GameRun.Tap(GameRun.Button("MainPageInfo/jingjichang"));
            run.Frames(5);
            Assert.Contains("MainMenu_JingJiChangWeiJieSuo", GameRun.Texts());
            Assert.Null(GameRun.Find<ChallengeBattleUIMeths>());
            Assert.False(run.Sent("arena"));
        }
    }

    // Raid: a raid on a player of the list, for a raid order, brings silver.
    [Fact]
    public void RaidOnAPlayerBringsSilver()
    {
        using (GameRun run = new GameRun())
        {
            GameServer.Server.Account account = run.AtHome("raid_raider", Strong);
            GameRun.Tap(GameRun.Button("MainPageInfo/taofa"));
            run.Until(() => GameRun.Find<FightPersonListItem>() != null && GameRun.Button("TAO_FA") != null, "the raid list");
            GameRun.Tap(GameRun.Button("TAO_FA"));
            run.Until(() => GameRun.Texts().Contains("FIGHTRESULT_GAINGOLD"), "the battle's result", 60);
            Assert.Equal(9, (int)account.User["FightNum"]);
            Assert.True((int)account.User["Gold"] > 5000);
        }
    }

    // Raid, without raid orders: the raid opens the page that refills them, and nothing is sent.
    [Fact]
    public void RaidWithoutOrdersOffersToRefillThem()
    {
        using (GameRun run = new GameRun())
        {
            run.AtHome("raid_noorders", user => { ChallengeTests.Veteran(user, 4); user["FightNum"] = 0; });
            GameRun.Tap(GameRun.Button("MainPageInfo/taofa"));
            run.Until(() => GameRun.Find<FightPersonListItem>() != null && GameRun.Button("TAO_FA") != null, "the raid list");
            GameRun.Tap(GameRun.Button("TAO_FA"));
            run.Until(() => GameRun.Find<TiLiJunLingBuZuPage>() != null, "the refill page");
            Assert.False(run.Sent("userFighting"));
        }
    }

    static void ToCityFight(GameRun run)
    {
        GameRun.Tap(GameRun.Button("MainPageInfo/taofa"));
        run.Until(() => GameRun.Button("Taofa_GongChengZhan") != null, "the raid page");
        GameRun.Tap(GameRun.Button("Taofa_GongChengZhan"));
        run.Until(() => GameRun.Button("CityFightUIInfo/xianjing") != null, "the city fight's map");
    }

    // City fight: the last city of the first area is won from one of its lords; the area, now held, gives its card
    // and the promotion it brings.
    [Fact]
    public void CityWonCompletesTheAreaAndPromotes()
    {
        using (GameRun run = new GameRun())
        {
            GameServer.Server.Account account = run.AtHome("city_winner", user =>
            {
                Strong(user);
                user["citys"]["1"]["PentAll"] = 100;
                user["citys"]["2"]["PentAll"] = 190;
            });
            ToCityFight(run);
            GameRun.Tap(GameObject.Find("SNSCardApp").GetComponentsInChildren<ImageButton>().First(b => b.name.StartsWith("CityFightUIInfo/city_2_")));
            run.Until(() => GameRun.Find<XuanZeChengZhuPage>() != null && GameRun.Button("TAO_FA") != null, "the city's lords");
            GameRun.Tap(GameRun.Button("TAO_FA"));
            run.Until(() => GameRun.Texts().Contains("HUO_DE_CHENG_CHI         [#71d000]city 2"), "the battle's result", 60);
            Assert.Equal(200, (int)account.User["citys"]["2"]["PentAll"]);
            GameRun.Tap(GameRun.Button("DIAN_JI_PING_MU_JI_XU"));
            run.Until(() => GameRun.Find<GainCardInfoUI>() != null && GameRun.Button("DIAN_JI_PING_MU_JI_XU") != null, "the area's card");
            Assert.Equal(1, (int)account.User["areaReward"]["1"]);
            GameRun.Tap(GameRun.Button("DIAN_JI_PING_MU_JI_XU"));
            run.Until(() => GameRun.Texts().Contains("GONG_XI_ZHU_GONG_JIN_SHENG"), "the promotion");
        }
    }

    // City fight, the next area: with the first two areas held and rewarded, the raid page opens on area 3, whose city
    // the player has no record of yet, and shows it.
    [Fact]
    public void CityFightOpensOnAnAreaNotYetEntered()
    {
        using (GameRun run = new GameRun())
        {
            run.AtHome("city_newcomer", user =>
            {
                Strong(user);
                for (int city = 1; city <= 4; city++)
                    user["citys"][city.ToString()]["PentAll"] = city * 100;
                user["areaReward"] = new JsonObject { ["1"] = 1, ["2"] = 1 };
            });
            ToCityFight(run);
            run.Until(() => GameObject.Find("SNSCardApp").GetComponentsInChildren<ImageButton>().Any(b => b.name.StartsWith("CityFightUIInfo/city_5_")), "area 3's city");
        }
    }

    // City fight, traps: a held city takes no more traps than the player has; the rest stay held back.
    [Fact]
    public void TrapsAreSetOnlyAsFarAsThePlayerHasThem()
    {
        using (GameRun run = new GameRun())
        {
            GameServer.Server.Account account = run.AtHome("city_trapper", user =>
            {
                ChallengeTests.Veteran(user, 4);
                user["userItem"]["34"] = 1;
                user["citys"]["1"]["PentAll"] = 10;
            });
            ToCityFight(run);
            GameRun.Tap(GameRun.Button("CityFightUIInfo/xianjing"));
            run.Until(() => GameRun.Button("CommonBtnUI/bottonjia") != null, "the trap page");
            GameRun.Tap(GameRun.Button("CommonBtnUI/bottonjia"));
            GameRun.Tap(GameRun.Button("CommonBtnUI/bottonjia"));
            GameRun.Tap(GameRun.Button("QUE_REN"));
            run.Until(() => GameRun.Find<SetFuBingUIMeths>() == null, "the traps set");
            Assert.Equal(1, (int)account.User["citys"]["1"]["Ambush"]);
            Assert.Equal(0, (int?)account.User["userItem"]["34"] ?? 0);
        }
    }

    // Raid on a city, a trapped city: raiding the lord of a city with traps in it springs one; the raider loses silver.
    [Fact]
    public void RaidOnATrappedCitySpringsATrap()
    {
        GameServer.Server.Account lord;
        using (GameRun run = new GameRun())
        {
            lord = run.AtHome("city_lord", user =>
            {
                ChallengeTests.Veteran(user, 4);
                user["citys"]["1"]["PentAll"] = 50;
                user["citys"]["1"]["Ambush"] = 2;
                user["ArenaRank"] = 1; // among the first players the server lists
            });
        }
        using (GameRun run = new GameRun())
        {
            GameServer.Server.Account raider = run.AtHome("city_raider", user => ChallengeTests.Veteran(user, 4));
            ToCityFight(run);
            GameRun.Tap(GameObject.Find("SNSCardApp").GetComponentsInChildren<ImageButton>().First(b => b.name.StartsWith("CityFightUIInfo/city_1_")));
            run.Until(() => GameRun.Texts().Contains("city_lord\n") && GameRun.Button("TAO_FA") != null, "the city's lords");
            FightPersonListItem row = GameObject.Find("SNSCardApp").GetComponentsInChildren<FightPersonListItem>()
                .First(r => r.GetComponentsInChildren<SpriteText>().Any(t => t.Text == "city_lord"));
            GameRun.Tap(row.GetComponentsInChildren<AutoSpriteControlBase>().First(c => c.GetComponentsInChildren<SpriteText>().Any(t => t.Text == "TAO_FA")));
            run.Until(() => GameRun.Find<TrappedPanel>() != null, "the trap");
            Assert.Equal(1, (int)lord.User["citys"]["1"]["Ambush"]);
            Assert.Equal(4800, (int)raider.User["Gold"]);
        }
    }
}
