/*
 * Drives the boss challenge through the game's own screens. Each test seeds an account through
 * AtHome's callback, taps buttons by name and uses Until to wait for the next screen. It then
 * checks the player's data, the texts on screen and the requests sent. Veteran and BothParts are
 * the shared setups. The user JsonObject that AtHome hands back reflects what the game's requests
 * changed, so asserts on it see spent parts and used attacks. PartsFoundOnStagesSummonTheBoss uses
 * two GameRun blocks on one account name, so the second run starts from what the first left
 * behind.
 */
using System.Linq;
using System.Text.Json.Nodes;
using UnityEngine;
using Xunit;

public class ChallengeTests
{
    // A player of that level who has seen the guides of the raid, the arena and the boss challenge.
    internal static void Veteran(JsonObject user, int level)
    {
        // Overwrites the level outright. The user's Guide object must already exist: indexing a
        // missing JsonObject key yields null, and the assignment below would then throw.
        user["Level"] = level;
        // Each guide is marked with 1 under a string key, since JsonObject keys are property
        // names.
        foreach (string guide in new[] { "100", "200", "300", "302" })
            user["Guide"][guide] = 1;
    }

    /// <summary>
    /// A level 4 veteran holding one each of treasure 1's two parts, IDs 1 and 2, which are what a
    /// summon uses up.
    /// </summary>
    static void BothParts(JsonObject user)
    {
        Veteran(user, 4);
        // Each part is an object with its ID and an Amount of 1; the summon tests later check that
        // this Amount has dropped to 0.
        user["treasureScrap"]["1"] = new JsonObject { ["ID"] = 1, ["Amount"] = 1 };
        user["treasureScrap"]["2"] = new JsonObject { ["ID"] = 2, ["Amount"] = 1 };
    }

    // Boss challenge: the two parts of a treasure summon its boss, which is then attacked with an order; the attack's
    // points pass the group's 100 points tier, whose reward is given and shown.
    [Fact]
    public void SummonedBossIsAttackedWithAnOrder()
    {
        using (GameRun run = new GameRun())
        {
            // 95 points leave the player 5 short of the 100 points tier, so any attack worth at
            // least 5 crosses it.
            JsonObject user = run.AtHome("chibi_summoner", u => { BothParts(u); u["BossIntergral"] = 95; }).User;
            GameRun.Tap(GameRun.Button("MainPageInfo/tiaozhan"));
            run.Until(() => GameRun.Button("WU_HUN_ZHAO_HUAN") != null, "the challenge's home");
            GameRun.Tap(GameRun.Button("WU_HUN_ZHAO_HUAN"));
            run.Until(() => GameRun.Find<TreasureNode>() != null && GameRun.Button("TiaoZhan/zhanchangbg") != null, "the summon list");
            GameRun.Tap(GameRun.Button("TiaoZhan/zhanchangbg"));
            run.Until(() => GameRun.Button("TiaoZhan/btn_attack") != null, "the boss");
            // The summon has already spent part 1, taking its Amount from 1 to 0 before any attack
            // is made.
            Assert.Equal(0, (int)user["treasureScrap"]["1"]["Amount"]);
            GameRun.Tap(GameRun.Button("TiaoZhan/btn_attack"));
            run.Until(() => GameRun.Texts().Contains("FA_DONG_GONG_JI"), "the attack's damage");
            // The single attack leaves AttackNum at 9.
            Assert.Equal(9, (int)user["AttackNum"]);
            int hpLeft = (int)user["bossData"]["hpLeft"];
            // The boss's full life is 2000. The hit must lower it, and the screen shows what is
            // left on its own line, e.g. 1850/2000.
            Assert.True(hpLeft < 2000);
            Assert.Contains(hpLeft + "/2000\n", GameRun.Texts());
            run.Until(() => GameRun.Find<JiFenAwardPanel>() != null, "the points reward");
            // A few frames pass so the reward panel has filled its texts before they are read.
            run.Frames(3);
            Assert.Contains("100JI_FEN\nTONG_QIAN X 300\n", GameRun.Texts());
            // 95 plus the attack's 10 points gives 105, past the 100 tier. Its reward is 300
            // TONG_QIAN, so gold goes from the starting 5000 to 5300.
            Assert.Equal(105, GameDataMng.UserInfo.BossIntergral);
            Assert.Equal(5000 + 300, GameDataMng.UserInfo.Gold);
        }
    }

    // Boss challenge from play: the two parts of treasure 1 are troves of stages 1-1 and 1-2 (each stage's general found
    // before); found there, they summon the boss.
    [Fact]
    public void PartsFoundOnStagesSummonTheBoss()
    {
        using (GameRun run = new GameRun())
        {
            // The Account is kept so that Pending can be set before each stage tap.
            GameServer.Server.Account account = run.AtHome("chibi_finder", user =>
            {
                Veteran(user, 4);
                // Stages 1 and 2 get crossing records from CampaignTests, and Find1 is set on both
                // before the game starts.
                user["userCrossing"]["1"] = CampaignTests.Crossing(1, 100);
                user["userCrossing"]["2"] = CampaignTests.Crossing(2, 20);
                user["userCrossing"]["1"]["Find1"] = 1;
                user["userCrossing"]["2"]["Find1"] = 1;
            });
            CampaignTests.OpenStageList(run);
            // Each pair holds the stage's button and the text of the part its trove must show.
            foreach (string[] stage in new[] { new[] { "ZHI_XING", "treasure 1 part 1" }, new[] { "CHUANG_DANG_QIAN", "treasure 1 part 2" } })
            {
                // NextEvent is set again before every stage, so that both stage runs end in
                // TroveEvent.
                account.Pending["NextEvent"] = "TroveEvent";
                GameRun.Tap(GameRun.Button(stage[0]));
                run.Until(() => GameRun.Find<GainCardInfoUI>() != null && GameRun.Texts().Contains(stage[1]), stage[1]);
                GameRun.Tap(GameRun.Button("CommonBtnUI/ico_2"));
                // The trailing newline matches the part's name as a whole line in the stage list.
                run.Until(() => GameRun.Find<cStageListItem>() != null && GameRun.Texts().Contains(stage[1] + "\n"), "the stage list with the part found");
            }
        }
        // A fresh GameRun logs the same account in with no setup, so the parts it holds are only
        // those found in the run above.
        using (GameRun run = new GameRun())
        {
            JsonObject user = run.AtHome("chibi_finder").User;
            GameRun.Tap(GameRun.Button("MainPageInfo/tiaozhan"));
            run.Until(() => GameRun.Button("WU_HUN_ZHAO_HUAN") != null, "the challenge's home");
            GameRun.Tap(GameRun.Button("WU_HUN_ZHAO_HUAN"));
            run.Until(() => GameRun.Find<TreasureNode>() != null && GameRun.Button("TiaoZhan/zhanchangbg") != null, "the summon list");
            GameRun.Tap(GameRun.Button("TiaoZhan/zhanchangbg"));
            run.Until(() => GameRun.Button("TiaoZhan/btn_attack") != null, "the boss");
            // Part 2 counts 0 once summoned, which shows the part found on stage 1-2 was held and
            // then spent.
            Assert.Equal(0, (int)user["treasureScrap"]["2"]["Amount"]);
        }
    }

    // Boss challenge, boss map: the season's map is a stage the player has reached, so JI_XU after a run runs it again.
    [Fact]
    public void BossMapRunGoesOnWithJiXu()
    {
        using (GameRun run = new GameRun())
        {
            // NoEvent keeps stage events out of the boss-map run, so the run ends at the JI_XU
            // button.
            run.AtHome("chibi_mapper", u => Veteran(u, 4)).Pending["NextEvent"] = "NoEvent";
            GameRun.Tap(GameRun.Button("MainPageInfo/tiaozhan"));
            run.Until(() => GameRun.Button("TiaoZhan/zhanchangbg") != null, "the challenge's home");
            // This is the same zhanchangbg button the summon tests tap, but tapped from the
            // challenge's home it starts a map run.
            GameRun.Tap(GameRun.Button("TiaoZhan/zhanchangbg"));
            run.Until(() => GameRun.Button("JI_XU") != null, "the run's end");
            Assert.True(run.Sent("BossMap/execute"));
            int energy = GameDataMng.UserInfo.Energy;
            GameRun.Tap(GameRun.Button("JI_XU"));
            // The rerun costs 2 energy: for example, 40 read before the tap must become 38.
            run.Until(() => GameDataMng.UserInfo.Energy == energy - 2, "the map run again");
        }
    }

    // Boss challenge, without orders: the attack opens the page that refills them, and nothing is sent.
    [Fact]
    public void BossAttackWithoutOrdersOffersToRefillThem()
    {
        using (GameRun run = new GameRun())
        {
            // AttackNum 0 lets the boss be summoned but leaves no attacks to make.
            run.AtHome("chibi_noorders", user => { BothParts(user); user["AttackNum"] = 0; });
            GameRun.Tap(GameRun.Button("MainPageInfo/tiaozhan"));
            run.Until(() => GameRun.Button("WU_HUN_ZHAO_HUAN") != null, "the challenge's home");
            GameRun.Tap(GameRun.Button("WU_HUN_ZHAO_HUAN"));
            run.Until(() => GameRun.Find<TreasureNode>() != null && GameRun.Button("TiaoZhan/zhanchangbg") != null, "the summon list");
            GameRun.Tap(GameRun.Button("TiaoZhan/zhanchangbg"));
            run.Until(() => GameRun.Button("TiaoZhan/btn_attack") != null, "the boss");
            GameRun.Tap(GameRun.Button("TiaoZhan/btn_attack"));
            run.Until(() => GameRun.Find<TiLiJunLingBuZuPage>() != null, "the refill page");
            // The refill page takes the place of the attack request entirely.
            Assert.False(run.Sent("BossAttack/myAttack"));
        }
    }

    // Boss ranks: the daily rank and the season rank list the players by their boss points.
    [Fact]
    public void BossRanksListThePlayers()
    {
        using (GameRun run = new GameRun())
        {
            // The points are set high so that the season list ranks this player 1.
            run.AtHome("chibi_ranked", user => { Veteran(user, 4); user["BossIntergral"] = 100000; });
            GameRun.Tap(GameRun.Button("MainPageInfo/tiaozhan"));
            run.Until(() => GameRun.Button("TiaoZhan/tiao_chakan") != null, "the challenge's home");
            GameRun.Tap(GameRun.Button("TiaoZhan/tiao_chakan"));
            run.Until(() => GameRun.Find<DailyRankPanel>() != null, "the daily rank");
            run.Frames(3);
            // The daily rank is filled from the BossEveryDayRank request.
            Assert.True(run.Sent("BossSeasonRank/BossEveryDayRank"));
            Assert.Contains("COMMON_YELLOWchibi_ranked\n", GameRun.Texts());
            GameRun.Tap(GameRun.Button("FAN_HUI"));
            run.Until(() => GameRun.Button("TiaoZhan/tiao_chakan") != null, "the challenge's home");
            // Two buttons share the name tiao_chakan. The second one, in SNSCardApp's child order,
            // opens the season rank, so ElementAt(1) picks it instead of a lookup by name.
            GameRun.Tap(GameObject.Find("SNSCardApp").GetComponentsInChildren<ImageButton>().Where(b => b.name == "TiaoZhan/tiao_chakan").ElementAt(1));
            run.Until(() => GameRun.Find<BossRankListItem>() != null, "the season rank");
            run.Frames(3);
            // The two spaces after RANK: are part of the shown text.
            Assert.Contains("chibi_ranked\nRANK:  1\n", GameRun.Texts());
        }
    }

    // Boss challenge, hero bonus: the season's reward card is shown with its top attack, defence and life.
    [Fact]
    public void RewardCardShowsItsTopStats()
    {
        using (GameRun run = new GameRun())
        {
            run.AtHome("chibi_viewer", user => Veteran(user, 4));
            GameRun.Tap(GameRun.Button("MainPageInfo/tiaozhan"));
            run.Until(() => GameRun.Button("JIANG_LI_WU_JIANG") != null, "the challenge's home");
            GameRun.Tap(GameRun.Button("JIANG_LI_WU_JIANG"));
            run.Until(() => GameRun.Texts().Contains("card 1005\n"), "the reward card");
            // Labels and values alternate line by line, so the whole block of attack 260, defence
            // 180 and life 800 is matched as one string.
            Assert.Contains("GONG_JI_MAX\n260\nFANG_YU_MAX\n180\nSHENG_MING_MAX\n800\n", GameRun.Texts());
        }
    }
}
