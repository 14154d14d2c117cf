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

    // The button with this label on the list row of that card.
    internal static AutoSpriteControlBase RowButton(int cardId, string label)
    {
        foreach (CardListItemBase row in GameObject.Find("SNSCardApp").GetComponentsInChildren<CardListItemBase>())
            if (row.cardInfo != null && row.cardInfo.ID == cardId)
                foreach (AutoSpriteControlBase c in row.GetComponentsInChildren<AutoSpriteControlBase>())
                    foreach (SpriteText text in c.GetComponentsInChildren<SpriteText>())
                        if (text.Text == label) return c;
        return null;
    }

    // The control with this label under that page or pop-up.
    internal static AutoSpriteControlBase Under(Component root, string label)
    {
        foreach (AutoSpriteControlBase c in root.GetComponentsInChildren<AutoSpriteControlBase>())
            foreach (SpriteText text in c.GetComponentsInChildren<SpriteText>())
                if (text.Text == label) return c;
        return null;
    }

    static void Dump(string what)
    {
        System.Text.StringBuilder s = new System.Text.StringBuilder();
        foreach (string name in new[] { "SNSCardApp", "Main Camera" })
            foreach (AutoSpriteControlBase c in GameObject.Find(name).GetComponentsInChildren<AutoSpriteControlBase>())
            {
                s.Append(c.GetType().Name + " " + c.name + " [");
                foreach (SpriteText t in c.GetComponentsInChildren<SpriteText>()) s.Append(t.Text + "|");
                s.Append("] path=");
                for (Transform p = c.transform.parent; p != null; p = p.parent) s.Append(p.name + "<");
                s.Append("\n");
            }
        System.IO.File.WriteAllText("/tmp/je/" + what + ".txt", GameRun.Texts() + "\n----\n" + s + "\n----\n" + string.Join("\n", EngineHost.Errors));
    }

    // Home -> train -> awaken the leading general with the other general of its kind.
    [Fact]
    public void AwakenCombinesTwoGeneralsOfOneKind()
    {
        using (GameRun run = new GameRun())
        {
            GameServer.Server.Account account = run.AtHome("machao", Veteran);
            int main = (int)account.User["ID"] * 1000 + 1;
            GameRun.Tap(GameRun.Button("MainPageInfo/xunlian"));
            run.Until(() => GameRun.Find<MainCardSelectMeths>() != null, "the main card list");
            run.Frames(3);
            GameRun.Tap(RowButton(main, "JUE_XING"));
            run.Until(() => GameRun.Find<ViceCardSelectMeths>() != null, "the vice card list");
            run.Frames(3);
            GameRun.Tap(GameRun.Button("CardGroupItem/ListSelect"));
            GameRun.Tap(GameRun.Button("JUE_XING"));
            run.Until(() => GameRun.Find<CombinationInfoUIMeths>() != null, "the awaken preview");
            run.Frames(3);
            Assert.Contains("card 1001 awake\n", GameRun.Texts());
            GameRun.Tap(GameRun.Button("QUE_DING"));
            run.Until(() => GameRun.Find<MsgBoxPopWin>() != null, "the unlevelled-material question");
            run.Frames(2);
            GameRun.Tap(Under(GameRun.Find<MsgBoxPopWin>(), "QUE_DING"));
            run.Until(() => GameRun.Find<GainCardInfoUI>() != null, "the awakened general");
            Assert.Equal(1, (int)account.User["cards"][main.ToString()]["ComN"]);
            Assert.Equal(1, GameDataMng.UserInfo.cards[main].ComN);
            Assert.Equal(3, CardCount(account));
            Assert.Equal(5000 - 1500, (int)account.User["Gold"]);
        }
    }

    [Fact]
    public void Explore()
    {
        using (GameRun run = new GameRun())
        {
            GameServer.Server.Account account = run.AtHome("machao", Veteran);
            int id = (int)account.User["ID"];
            GameRun.Tap(GameRun.Button("MainPageInfo/xunlian"));
            run.Until(() => GameRun.Find<MainCardSelectMeths>() != null, "the main card list");
            run.Frames(3);
            GameRun.Tap(RowButton(id * 1000 + 1, "JUE_XING"));
            run.Frames(5);
            Dump("a");
            GameRun.Tap(GameRun.Button("CardGroupItem/ListSelect"));
            GameRun.Tap(GameRun.Button("JUE_XING"));
            run.Until(() => GameRun.Find<CombinationInfoUIMeths>() != null, "the awaken preview");
            run.Frames(3);
            Dump("b");
            GameRun.Tap(GameRun.Button("QUE_DING"));
            run.Until(() => GameRun.Find<MsgBoxPopWin>() != null, "the box");
            run.Frames(2);
            GameRun.Tap(Under(GameRun.Find<MsgBoxPopWin>(), "QUE_DING"));
            try { run.Until(() => GameRun.Find<GainCardInfoUI>() != null, "gain", 10); } finally { run.Frames(5); Dump("c"); }
        }
    }
}
