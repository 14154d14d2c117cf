using System;
using System.Text.Json.Nodes;
using UnityEngine;
using Xunit;

public class CardTests
{
    // A player past the first guides, with training open.
    internal static void Veteran(JsonObject user)
    {
        user["Level"] = 1;
        foreach (string guide in new[] { "100", "200", "300" }) user["Guide"][guide] = 1;
    }

    static int CardCount(GameServer.Server.Account account)
    {
        return account.User["cards"].AsObject().Count;
    }

    // Home -> train -> the first card -> one vice card -> confirm: the vice card is fed to the main card.
    static void ChooseTrainCards(GameRun run)
    {
        GameRun.Tap(GameRun.Button("MainPageInfo/xunlian"));
        run.Until(() => GameRun.Find<MainCardSelectMeths>() != null, "the main card list");
        run.Frames(3);
        GameRun.Tap(GameRun.Button("XUN_LIAN"));
        run.Until(() => GameRun.Find<ViceCardSelectMeths>() != null, "the vice card list");
        run.Frames(3);
        GameRun.Tap(GameRun.Button("QIANG_HUA_UP_JING_YAN"));
        GameRun.Tap(GameRun.Button("XUN_LIAN"));
    }

    [Fact]
    public void TrainFeedsAViceCardToTheMainCard()
    {
        using (GameRun run = new GameRun())
        {
            GameServer.Server.Account account = run.AtHome("guanyu", Veteran);
            ChooseTrainCards(run);
            run.Until(() => GameRun.Find<StrengthenInfoMeths>() != null, "the train preview");
            run.Frames(3);
            Assert.Contains("380\n", GameRun.Texts());
            GameRun.Tap(GameRun.Button("QUE_DING"));
            run.Until(() => GameRun.Find<StrengthenResultMeths>() != null, "the train result");
            run.Frames(5);
            Assert.Contains("JING_YAN\n", GameRun.Texts());
            Assert.Equal(3, CardCount(account));
            Assert.Equal(5000 - 380, GameDataMng.UserInfo.Gold);
            Assert.Equal(5000 - 380, (int)account.User["Gold"]);
        }
    }

    [Fact]
    public void TrainWithoutEnoughGoldOffersToSellGenerals()
    {
        using (GameRun run = new GameRun())
        {
            GameServer.Server.Account account = run.AtHome("zhaoyun", user => { Veteran(user); user["Gold"] = 100; });
            ChooseTrainCards(run);
            run.Until(() => GameRun.Find<NoEnoughGold>() != null, "the not-enough-gold box");
            run.Frames(3);
            Assert.Contains("VICECARDSELECT_WRONG\n", GameRun.Texts());
            Assert.False(run.Sent("userStrengthenCard"));
            Assert.Equal(4, CardCount(account));
        }
    }
}
