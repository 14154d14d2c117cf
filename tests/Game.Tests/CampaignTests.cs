using System.Text.Json.Nodes;
using UnityEngine;
using Xunit;

public class CampaignTests
{
    internal static JsonObject Crossing(int stage, int complete)
    {
        return new JsonObject { ["ID"] = stage, ["MapInfoID"] = stage, ["Complete"] = complete, ["Find1"] = 0, ["Find2"] = 0, ["Find3"] = 0, ["IsRecovery"] = 0 };
    }

    // From the home page to the stage list of the chapter the world map shows (the furthest reached).
    internal static void OpenStageList(GameRun run, int chapter = 1)
    {
        GameRun.Tap(GameRun.Button("MainPageInfo/ChuangGuan"));
        run.Until(() => GameRun.Button("JIN_RU") != null && GameRun.Texts().Contains("[#84D8DA]map " + chapter + "\n"), "the world map's chapter " + chapter);
        GameRun.Tap(GameRun.Button("JIN_RU"));
        run.Until(() => GameRun.Find<cStageListUiPage>() != null && GameRun.Find<cStageListItem>() != null, "the stage list");
        run.Frames(2);
    }

    // Campaign: the world map, the chapter's stages, a run of stage 1-1 that costs its stamina and gives its
    // exp, gold and a fifth of its completion.
    [Fact]
    public void RunningAStageSpendsStaminaAndGivesExpGoldAndProgress()
    {
        using (GameRun run = new GameRun())
        {
            run.AtHome("campaigner");
            OpenStageList(run);
            GameRun.Tap(GameRun.Button("CHUANG_DANG_QIAN"));
            run.Until(() => GameRun.Texts().Contains("WAN_CHENG 20%"), "the stage run");
            Assert.True(run.Sent("userCrossing/userEnterCrossing"));
            Assert.Equal(20, GameDataMng.UserInfo.userCrossing[1].Complete);
            Assert.Equal(28, GameDataMng.UserInfo.Energy);
            Assert.Equal(20, GameDataMng.UserInfo.Exp);
            Assert.True(GameDataMng.UserInfo.Gold >= 5050);
            Assert.Contains("1-1-1  stage 1-1\n", GameRun.Texts());
        }
    }

    // Battle: the chapter's boss stage is a battle played back from the server's rounds; skipping it shows the
    // result page, whose continue leads back to the stages. A win that levels up shows the level-up box only then.
    [Fact]
    public void BossStageBattlePlaysBackAndShowsTheResult()
    {
        using (GameRun run = new GameRun())
        {
            run.AtHome("bossfighter", user =>
            {
                user["userCrossing"]["1"] = Crossing(1, 100);
                user["userCrossing"]["2"] = Crossing(2, 100);
                user["Exp"] = 55;
            });
            OpenStageList(run);
            Assert.Contains("GUAN_KA1-1-3  card 1007\n", GameRun.Texts());
            GameRun.Tap(GameRun.Button("ZHAN_DOU"));
            run.Until(() => GameRun.Find<BattlePage>() != null && GameRun.Button("TIAO_GUO") != null, "the battle");
            Assert.Contains("bossfighter\n", GameRun.Texts());
            run.Frames(20);
            GameRun.Tap(GameRun.Button("TIAO_GUO"));
            run.Until(() => GameRun.Find<FightResultMeths>() != null, "the result page");
            FightResultMeths result = GameRun.Find<FightResultMeths>();
            Assert.True(result.fightResult.IsWin());
            Assert.True(GameDataMng.UserInfo.userCrossing.ContainsKey(3));
            Assert.Null(GameRun.Find<cUpgradePage>());
            run.Frames(2);
            GameRun.Tap(GameRun.Button("DIAN_JI_PING_MU_JI_XU"));
            run.Until(() => GameRun.Find<cUpgradePage>() != null, "the level-up box");
            run.Frames(2);
            CloseLevelUpBox(run);
            run.Until(() => GameRun.Find<cStageListUiPage>() != null || GameRun.Find<cMapMainUI>() != null, "the stages again");
        }
    }

    // Campaign, map 2: past the chapter's boss the world map opens chapter 2, whose stage list shows its region
    // (area 6, the first of big map 2) and runs stage 2-1.
    [Fact]
    public void PastStageOneThreeMapTwoOpensAndRunsStageTwoOne()
    {
        using (GameRun run = new GameRun())
        {
            run.AtHome("mapper", user =>
            {
                for (int stage = 1; stage <= 3; stage++)
                    user["userCrossing"][stage.ToString()] = Crossing(stage, 100);
                user["userCrossing"]["4"] = Crossing(4, 0);
            });
            OpenStageList(run, 2);
            run.Until(() => GameRun.Texts().Contains("area 6\n"), "chapter 2's region");
            GameRun.Tap(GameRun.Button("CHUANG_DANG_QIAN"));
            run.Until(() => GameRun.Texts().Contains("WAN_CHENG 20%"), "the stage run");
            Assert.Contains("2-1-1  stage 2-1\n", GameRun.Texts());
            Assert.Equal(20, GameDataMng.UserInfo.userCrossing[4].Complete);
        }
    }

    // Trove: a run of a stage not yet crossed meets the stage's trove (a general); the user data stays
    // readable, and back on the stage list the stage shows its trove found.
    [Fact]
    public void TroveOfAStageNotYetCrossedShowsFoundOnTheStageList()
    {
        using (GameRun run = new GameRun())
        {
            run.AtHome("trovefinder").Pending["NextEvent"] = "TroveEvent";
            OpenStageList(run);
            Assert.DoesNotContain("card 1007\n", GameRun.Texts());
            GameRun.Tap(GameRun.Button("CHUANG_DANG_QIAN"));
            run.Until(() => GameRun.Find<GainCardInfoUI>() != null && GameRun.Texts().Contains("card 1007"), "the trove's page");
            Assert.Equal(1, GameDataMng.UserInfo.userCrossing[1].Find1);
            Assert.Equal(20, GameDataMng.UserInfo.userCrossing[1].Complete);
            GameRun.Tap(GameRun.Button("CommonBtnUI/ico_2"));
            run.Until(() => GameRun.Find<cStageListItem>() != null && GameRun.Texts().Contains("card 1007\n"), "the stage list with the trove found");
        }
    }

    // Boss stage without stamina: the attack is refused in a message box; no battle, nothing thrown.
    [Fact]
    public void BossStageWithTooLittleStaminaIsRefusedInAMessageBox()
    {
        using (GameRun run = new GameRun())
        {
            run.AtHome("tiredboss", user =>
            {
                user["userCrossing"]["1"] = Crossing(1, 100);
                user["userCrossing"]["2"] = Crossing(2, 100);
                user["Energy"] = 1;
            });
            OpenStageList(run);
            int errors = EngineHost.Errors.Length;
            GameRun.Tap(GameRun.Button("ZHAN_DOU"));
            run.Until(() => GameRun.Find<MsgBoxPopWin>() != null, "the refusal");
            run.Frames(5);
            Assert.Contains("Too little stamina for this stage\n", GameRun.Texts());
            Assert.Null(GameRun.Find<BattlePage>());
            Assert.Equal(errors, EngineHost.Errors.Length);
            Assert.Equal(1, GameDataMng.UserInfo.Energy);
        }
    }

    // Refill: with too little stamina for the stage the refill page opens instead of the run; an energy drug
    // from the bag fills stamina up.
    [Fact]
    public void TooLittleStaminaOpensTheRefillPageWhereAnEnergyDrugHelps()
    {
        using (GameRun run = new GameRun())
        {
            run.AtHome("tiredone", user => user["Energy"] = 1);
            OpenStageList(run);
            GameRun.Tap(GameRun.Button("CHUANG_DANG_QIAN"));
            run.Until(() => GameRun.Find<TiLiJunLingBuZuPage>() != null, "the refill page");
            run.Frames(2);
            Assert.False(run.Sent("userCrossing/userEnterCrossing"));
            GameRun.Tap(GameRun.Button("SHI_YONG"));
            run.Until(() => run.Sent("userItem/useItem") && GameRun.Find<TiLiJunLingBuZuPage>() == null, "the drug used");
            Assert.Equal(11, GameDataMng.UserInfo.Energy);
            Assert.Equal(1, GameDataMng.UserInfo.userItem[4]);
        }
    }

    // Refill without a drug: buying one with too little yuanbao offers recharge and sends nothing.
    [Fact]
    public void BuyingADrugWithTooLittleYuanbaoOffersRecharge()
    {
        using (GameRun run = new GameRun())
        {
            run.AtHome("poortired", user =>
            {
                user["Energy"] = 1;
                user["YuanBao"] = 5;
                user["userItem"].AsObject().Remove("4");
            });
            OpenStageList(run);
            GameRun.Tap(GameRun.Button("CHUANG_DANG_QIAN"));
            run.Until(() => GameRun.Find<TiLiJunLingBuZuPage>() != null, "the refill page");
            run.Frames(2);
            Assert.False(GameRun.Button("SHI_YONG").controlIsEnabled);
            GameRun.Tap(GameRun.Button("GOU_MAI"));
            run.Until(() => GameRun.Texts().Contains("YUAN_BAO_BU_ZU"), "the recharge offer");
            Assert.NotNull(GameRun.Button("CHONG_ZHI"));
            Assert.False(run.Sent("userItem/shopBuyItem"));
            Assert.Equal(5, GameDataMng.UserInfo.YuanBao);
            GameRun.Tap(GameRun.Button("FAN_HUI"));
            run.Until(() => !GameRun.Texts().Contains("YUAN_BAO_BU_ZU"), "the offer closed");
        }
    }

    // Level-up: a stage's exp that crosses the level's mark brings the server's level-up box with the new
    // level's silver, yuanbao and gift bag, credited; continuing opens the bag, and its continue closes the box.
    [Fact]
    public void StageExpPastTheMarkShowsTheLevelUpBoxAndItsBag()
    {
        using (GameRun run = new GameRun())
        {
            run.AtHome("levelledup", user => { CardTests.Veteran(user); user["Level"] = 4; user["Exp"] = 790; });
            OpenStageList(run);
            GameRun.Tap(GameRun.Button("CHUANG_DANG_QIAN"));
            run.Until(() => GameRun.Find<cUpgradePage>() != null, "the level-up box");
            run.Frames(2);
            Assert.Equal(5, GameDataMng.UserInfo.Level);
            Assert.Equal(100 + 10 + 5, GameDataMng.UserInfo.YuanBao);
            string texts = GameRun.Texts();
            Assert.Contains("GONG_XI_ZHU_GONG_SHENG_JI\n", texts);
            Assert.Contains("SHENG_JI_JIANG_LI\n600\n10\nGONG_XI_NIN_HUO_DE\n", texts);
            CloseLevelUpBox(run);
            Assert.Equal(2 + 1, GameDataMng.UserInfo.userItem[4]);
        }
    }

    // Continuing opens the level's bag; each tap shows its next part (silver, yuanbao, soul, merit, the energy
    // drug), and the last closes all.
    internal static void CloseLevelUpBox(GameRun run)
    {
        GameRun.Tap(GameRun.Button("DIAN_JI_PING_MU_JI_XU"));
        run.Until(() => GameRun.Find<cBaoXiang>() != null, "the level's bag");
        for (int part = 0; part < 8 && GameRun.Find<cUpgradePage>() != null; part++)
        {
            run.Until(() => GameRun.Button("DIAN_JI_LING_QU") != null || GameRun.Find<cUpgradePage>() == null, "the bag's next part");
            if (GameRun.Button("DIAN_JI_LING_QU") != null)
                GameRun.Tap(GameRun.Button("DIAN_JI_LING_QU"));
            run.Frames(2);
        }
        run.Until(() => GameRun.Find<cUpgradePage>() == null, "the box closed");
    }
}
