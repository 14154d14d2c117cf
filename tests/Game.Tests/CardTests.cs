/*
 * These tests drive the running game through GameRun against its built-in server, covering card
 * training, awakening, selling and making a general from shards. Each test seeds an account with
 * AtHome, often through Veteran, then taps controls by label and uses Until to wait for each page
 * to appear. After that it checks both the client's GameDataMng.UserInfo and the server's account
 * JSON. The step helpers ChooseTrainCards, ChooseAwakenCards, ConfirmAwaken and OpenShards walk
 * the screens in order, and Row, Under and RowButton find controls by card id or label. A card's
 * id is the user's ID times 1000 plus its index, so card 3 of user 7 is 7003.
 */
using System;
using System.Linq;
using System.Text.Json.Nodes;
using UnityEngine;
using Xunit;

public class CardTests
{
    // A player past the first guides, with training open.
    internal static void Veteran(JsonObject user)
    {
        user["Level"] = 1;
        // user["Guide"] must already be a JSON object; on a null node the indexer would throw
        // before AtHome runs.
        foreach (string guide in new[] { "100", "200", "300" }) user["Guide"][guide] = 1;
    }

    static int CardCount(GameServer.Server.Account account)
    {
        // Counts the cards held by the server's account, not the client's copy. The seeded account
        // holds 4, as the not-enough-gold test shows when nothing is sent.
        return account.User["cards"].AsObject().Count;
    }

    // Home -> train -> the first card -> one vice card -> train: the vice card is to be fed to the main card.
    static void ChooseTrainCards(GameRun run)
    {
        GameRun.Tap(GameRun.Button("MainPageInfo/xunlian"));
        run.Until(() => GameRun.Find<MainCardSelectMeths>() != null && GameRun.Button("XUN_LIAN") != null, "the main card list");
        run.Frames(3);
        GameRun.Tap(GameRun.Button("XUN_LIAN"));
        run.Until(() => GameRun.Find<ViceCardSelectMeths>() != null && GameRun.Button("QIANG_HUA_UP_JING_YAN") != null, "the vice card list");
        run.Frames(3);
        GameRun.Tap(GameRun.Button("QIANG_HUA_UP_JING_YAN"));
        GameRun.Tap(GameRun.Button("XUN_LIAN"));
    }

    [Fact]
    public void TrainFeedsAViceCardToTheMainCard()
    {
        using (GameRun run = new GameRun())
        {
            // Veteran is passed as a method group and edits the user JSON before the client logs
            // in; the returned account is then read for server-side checks.
            GameServer.Server.Account account = run.AtHome("etrainer", Veteran);
            ChooseTrainCards(run);
            run.Until(() => GameRun.Find<StrengthenInfoMeths>() != null, "the train preview");
            run.Frames(3);
            // 380 is the train's gold price on the preview; the same 380 comes off the 5000
            // starting gold below, on both client and server.
            Assert.Contains("380\n", GameRun.Texts());
            GameRun.Tap(GameRun.Button("QUE_DING"));
            run.Until(() => GameRun.Find<StrengthenResultMeths>() != null, "the train result");
            run.Frames(5);
            Assert.Contains("JING_YAN\n", GameRun.Texts());
            // the preview's exp for the main card (1003, level 0): 20 + (0 + 1) * 10 + Soul 10 * 2 / (Grade 1 + 1) of the vice card
            Assert.Equal(40, GameDataMng.UserInfo.cards[(int)account.User["ID"] * 1000 + 3].Exp);
            // The vice card is used up, so 4 cards become 3.
            Assert.Equal(3, CardCount(account));
            Assert.Equal(5000 - 380, GameDataMng.UserInfo.Gold);
            // The server's gold must match the client's, which shows the client took its figure
            // from the server's answer.
            Assert.Equal(5000 - 380, (int)account.User["Gold"]);
            // Tapping the result's background closes it and goes back to the main card list.
            GameRun.Tap(GameRun.Button("CommonBg/LoadingUIBG"));
            run.Until(() => GameRun.Find<MainCardSelectMeths>() != null, "the main card list again");
        }
    }

    // A train that takes the main card past 100 exp shows the level-up: it leaves the expup sprite for LvUp.
    [Fact]
    public void TrainThatRaisesTheLevelShowsTheLevelUp()
    {
        using (GameRun run = new GameRun())
        {
            // Card 3 starts at 80 exp, so the same 40 exp as in the first train test takes it to
            // 120, past the 100 mark.
            GameServer.Server.Account account = run.AtHome("etrainlevel", user => { Veteran(user); user["cards"][((int)user["ID"] * 1000 + 3).ToString()]["Exp"] = 80; });
            ChooseTrainCards(run);
            run.Until(() => GameRun.Find<StrengthenInfoMeths>() != null, "the train preview");
            run.Frames(3);
            GameRun.Tap(GameRun.Button("QUE_DING"));
            run.Until(() => GameRun.Find<StrengthenResultMeths>() != null, "the train result");
            // The result page was waited for just before, so this keeps polling until its LvUp
            // sprite is among the page's children.
            run.Until(() => GameRun.Find<StrengthenResultMeths>().GetComponentsInChildren<Goblin>().Any(g => g.name == "StrengthenResultInfo/LvUp"), "the level-up");
            Assert.Equal(120, GameDataMng.UserInfo.cards[(int)account.User["ID"] * 1000 + 3].Exp);
        }
    }

    [Fact]
    public void TrainWithoutEnoughGoldOffersToSellGenerals()
    {
        using (GameRun run = new GameRun())
        {
            // 100 gold is below the 380 price, so the train is stopped on the client.
            GameServer.Server.Account account = run.AtHome("etrainpoor", user => { Veteran(user); user["Gold"] = 100; });
            ChooseTrainCards(run);
            run.Until(() => GameRun.Find<NoEnoughGold>() != null, "the not-enough-gold box");
            run.Frames(3);
            Assert.Contains("VICECARDSELECT_WRONG\n", GameRun.Texts());
            // Nothing reaches the server, so all 4 cards stay there.
            Assert.False(run.Sent("userStrengthenCard"));
            Assert.Equal(4, CardCount(account));
            GameRun.Tap(GameRun.Button("QIAN_SANWU_JIANG"));
            run.Until(() => GameRun.Find<cCardBaoPage>() != null, "the general list to sell from");
        }
    }

    // The button with this label on the list row of that card.
    internal static AutoSpriteControlBase RowButton(int cardId, string label)
    {
        // A missing row gives null, which keeps a caller's Until waiting while the list is still
        // being built.
        CardListItemBase row = Row(cardId);
        return row == null ? null : Under(row, label);
    }

    // The row of that card in the shown list.
    internal static CardListItemBase Row(int cardId)
    {
        // The first row whose cardInfo has this ID wins; rows with no cardInfo yet are skipped,
        // and null means no shown row holds the card.
        foreach (CardListItemBase row in GameObject.Find("SNSCardApp").GetComponentsInChildren<CardListItemBase>())
            if (row.cardInfo != null && row.cardInfo.ID == cardId) return row;
        return null;
    }

    // The control with this label under that page or pop-up.
    internal static AutoSpriteControlBase Under(Component root, string label)
    {
        // GetComponentsInChildren includes the root and leaves out inactive objects, and parents
        // come before their children. A control that encloses another labelled control therefore
        // matches first, and only exact text matches count.
        foreach (AutoSpriteControlBase c in root.GetComponentsInChildren<AutoSpriteControlBase>())
            foreach (SpriteText text in c.GetComponentsInChildren<SpriteText>())
                if (text.Text == label) return c;
        return null;
    }

    // Home -> train -> awaken the leading general with the other general of its kind, up to the preview.
    static int ChooseAwakenCards(GameRun run, GameServer.Server.Account account)
    {
        // The leading general is card 1 of the user, the one awakened.
        int main = (int)account.User["ID"] * 1000 + 1;
        GameRun.Tap(GameRun.Button("MainPageInfo/xunlian"));
        // The list counts as ready only once this card's row has its JUE_XING button.
        run.Until(() => GameRun.Find<MainCardSelectMeths>() != null && RowButton(main, "JUE_XING") != null, "the main card list");
        run.Frames(3);
        GameRun.Tap(RowButton(main, "JUE_XING"));
        run.Until(() => GameRun.Find<ViceCardSelectMeths>() != null && GameRun.Button("CardGroupItem/ListSelect") != null, "the vice card list");
        run.Frames(3);
        // The first ListSelect found is taken as the material, the other general of the leader's
        // kind.
        GameRun.Tap(GameRun.Button("CardGroupItem/ListSelect"));
        GameRun.Tap(GameRun.Button("JUE_XING"));
        run.Until(() => GameRun.Find<CombinationInfoUIMeths>() != null, "the awaken preview");
        run.Frames(3);
        // The card id is returned so that callers can check that card on the client and the
        // server.
        return main;
    }

    static void ConfirmAwaken(GameRun run)
    {
        GameRun.Tap(GameRun.Button("QUE_DING"));
        run.Until(() => GameRun.Find<MsgBoxPopWin>() != null, "the unlevelled-material question");
        run.Frames(2);
        // The box's own QUE_DING is looked up under the box, so that the preview's QUE_DING behind
        // it is not tapped again.
        GameRun.Tap(Under(GameRun.Find<MsgBoxPopWin>(), "QUE_DING"));
        run.Until(() => GameRun.Find<GainCardInfoUI>() != null, "the awakened general");
    }

    [Fact]
    public void AwakenCombinesTwoGeneralsOfOneKind()
    {
        using (GameRun run = new GameRun())
        {
            GameServer.Server.Account account = run.AtHome("eawaken", Veteran);
            int main = ChooseAwakenCards(run, account);
            Assert.Contains("card 1001 awake\n", GameRun.Texts());
            ConfirmAwaken(run);
            // ComN counts awakenings; after the first it is 1 on both sides.
            Assert.Equal(1, (int)account.User["cards"][main.ToString()]["ComN"]);
            Assert.Equal(1, GameDataMng.UserInfo.cards[main].ComN);
            Assert.Equal(1201, GameDataMng.UserInfo.cards[main].OrgCardID);
            // The material is used up: 4 cards become 3, and 1500 gold is taken.
            Assert.Equal(3, CardCount(account));
            Assert.Equal(5000 - 1500, (int)account.User["Gold"]);
        }
    }

    // With the soul pill (item 7) a grade-1 general needs one, which the player has: the awakening uses it. The
    // material is a vice card of the team and of the general's family (its awakened form, GetRelatedCardID), which
    // the material list offers too.
    [Fact]
    public void AwakenWithASoulPillSpendsIt()
    {
        using (GameRun run = new GameRun())
        {
            GameServer.Server.Account account = run.AtHome("eawakenpill", user =>
            {
                Veteran(user);
                // One soul pill, item 7, which is what a grade-1 general needs.
                user["userItem"]["7"] = 1;
                // Card 4 is made into the material by these two fields.
                JsonNode material = user["cards"][((int)user["ID"] * 1000 + 4).ToString()];
                material["UseStatus"] = 3;
                material["OrgCardID"] = 1201;
            });
            ChooseAwakenCards(run, account);
            // XUAN_ZE on the preview chooses the pill for the awakening.
            GameRun.Tap(Under(GameRun.Find<CombinationInfoUIMeths>(), "XUAN_ZE"));
            ConfirmAwaken(run);
            // The compose request must carry "1" as its last argument.
            Assert.Contains(run.Server.Received, r => r.StartsWith("userComposeCard ") && r.EndsWith(",\"1\"]"));
            // The pill's entry is removed from the server's userItem once spent, rather than left
            // at zero.
            Assert.Null(account.User["userItem"]["7"]);
            Assert.Equal(3, CardCount(account));
        }
    }

    // An awakened general (grade 4, awakened once) awakens again with a general of its family: the preview shows the
    // next form (OrgCardID + 200) and the soul pills its grade needs, and the card becomes that form.
    [Fact]
    public void AnAwakenedGeneralAwakensAgain()
    {
        using (GameRun run = new GameRun())
        {
            GameServer.Server.Account account = run.AtHome("eawaken2", user =>
            {
                Veteran(user);
                // 10000 gold covers the 6000 this second awakening costs.
                user["Gold"] = 10000;
                JsonNode leader = user["cards"][((int)user["ID"] * 1000 + 1).ToString()];
                // The leader starts as awakened once: form 1201 and ComN 1.
                leader["OrgCardID"] = 1201;
                leader["ComN"] = 1;
            });
            int main = ChooseAwakenCards(run, account);
            Assert.Contains("card 1001 awake 2\n", GameRun.Texts());
            ConfirmAwaken(run);
            // The next form is 1201 + 200 = 1401, and ComN goes from 1 to 2.
            Assert.Equal(1401, GameDataMng.UserInfo.cards[main].OrgCardID);
            Assert.Equal(2, (int)account.User["cards"][main.ToString()]["ComN"]);
            Assert.Equal(10000 - 6000, (int)account.User["Gold"]);
        }
    }

    // Home -> generals: one general sold for its price, then a general's details.
    [Fact]
    public void GeneralListSellsAGeneralAndShowsOne()
    {
        using (GameRun run = new GameRun())
        {
            GameServer.Server.Account account = run.AtHome("egenerals", Veteran);
            int id = (int)account.User["ID"];
            GameRun.Tap(GameRun.Button("MainPageInfo/ico_wujiang"));
            run.Until(() => GameRun.Find<cCardBaoPage>() != null && Row(id * 1000 + 4) != null, "the general list");
            run.Frames(3);
            // 4 generals out of room for 30.
            Assert.Contains("WU_JIANG_SHU     4/30\n", GameRun.Texts());
            // The row's first StateButton selects it for selling.
            GameRun.Tap(Row(id * 1000 + 4).GetComponentsInChildren<StateButton>()[0]);
            GameRun.Tap(GameRun.Button("QIAN_SAN"));
            run.Until(() => GameRun.Find<QianSanPage>() != null, "the sell page");
            run.Frames(3);
            GameRun.Tap(GameRun.Button("QUE_DING"));
            run.Until(() => GameRun.Texts().Contains("CHU_SHOW_CHENG_GONG\n"), "the sold tip");
            // The server deletes card 4 and pays 100 for it, so gold goes from 5000 to 5100.
            Assert.Null(account.User["cards"][(id * 1000 + 4).ToString()]);
            Assert.Equal(5000 + 100, (int)account.User["Gold"]);
            run.Until(() => GameRun.Find<cCardBaoPage>() != null && Row(id * 1000 + 3) != null, "the general list again");
            run.Frames(3);
            Assert.Contains("WU_JIANG_SHU     3/30\n", GameRun.Texts());
            // The details open when a TAP pointer event is sent straight to the row's cardButton,
            // not through GameRun.Tap.
            POINTER_INFO tap = new POINTER_INFO();
            tap.evt = POINTER_INFO.INPUT_EVENT.TAP;
            Row(id * 1000 + 3).cardButton.OnInput(tap);
            run.Until(() => GameRun.Find<CardInfoUI>() != null, "the general's details");
            run.Frames(3);
            Assert.Contains("card 1003\n", GameRun.Texts());
        }
    }

    // A general of grade 2 or more is only sold after a question; cancelling keeps it.
    [Fact]
    public void SellingAStrongGeneralAsksFirst()
    {
        using (GameRun run = new GameRun())
        {
            GameServer.Server.Account account = run.AtHome("esellstrong", Veteran);
            int id = (int)account.User["ID"];
            GameRun.Tap(GameRun.Button("MainPageInfo/ico_wujiang"));
            run.Until(() => GameRun.Find<cCardBaoPage>() != null && Row(id * 1000 + 3) != null, "the general list");
            run.Frames(3);
            // Selecting card 3 and selling brings up a question instead of the sell page.
            GameRun.Tap(Row(id * 1000 + 3).GetComponentsInChildren<StateButton>()[0]);
            GameRun.Tap(GameRun.Button("QIAN_SAN"));
            run.Until(() => GameRun.Find<MsgBoxPopWin>() != null, "the question");
            run.Frames(2);
            Assert.Contains("SHI_FOU_QIAN_SAN", GameRun.Texts());
            // Cancelling from the box leaves the general list open and sends no sell request.
            GameRun.Tap(Under(GameRun.Find<MsgBoxPopWin>(), "QU_XIAO"));
            run.Frames(3);
            Assert.Null(GameRun.Find<QianSanPage>());
            Assert.NotNull(GameRun.Find<cCardBaoPage>());
            Assert.False(run.Sent("userSellCards"));
        }
    }

    // Home -> bag -> shards: seven shards of general 1002 (five needed) make the general.
    [Fact]
    public void ShardsBecomeAGeneral()
    {
        using (GameRun run = new GameRun())
        {
            // 7 shards of general 1002 are enough for the 5 that one general needs.
            GameServer.Server.Account account = run.AtHome("eshards", user => { Veteran(user); user["userCardShred"]["1002"] = 7; });
            OpenShards(run);
            GameRun.Tap(GameRun.Button("ZhaoMuUI/duihuan"));
            run.Until(() => GameRun.Find<GainCardInfoUI>() != null, "the new general");
            run.Frames(3);
            Assert.Contains("card 1002\n", GameRun.Texts());
            // 7 − 5 leaves 2 shards, and the roster grows from 4 to 5.
            Assert.Equal(2, (int)account.User["userCardShred"]["1002"]);
            Assert.Equal(5, CardCount(account));
        }
    }

    [Fact]
    public void ShardsWithAFullRosterOfferToSellOrTrain()
    {
        using (GameRun run = new GameRun())
        {
            // MaxCardNum 4 equals the 4 cards already held, so the roster is full.
            GameServer.Server.Account account = run.AtHome("eshardsfull", user => { Veteran(user); user["userCardShred"]["1002"] = 7; user["MaxCardNum"] = 4; });
            OpenShards(run);
            GameRun.Tap(GameRun.Button("ZhaoMuUI/duihuan"));
            run.Until(() => GameRun.Find<NoEnoughGold>() != null, "the full-roster box");
            run.Frames(3);
            Assert.Contains("ZHAO_MU_WU_JIANG_YI_MANG\n", GameRun.Texts());
            // Nothing is sent, so all 7 shards stay on the server.
            Assert.False(run.Sent("userItem/useCardShred"));
            Assert.Equal(7, (int)account.User["userCardShred"]["1002"]);
        }
    }

    static void OpenShards(GameRun run)
    {
        GameRun.Tap(GameRun.Button("MainPageInfo/ico_baoguo"));
        run.Until(() => GameRun.Find<DaoJuPage>() != null, "the bag");
        run.Frames(3);
        // The HU_FU tab of the bag lists the shards.
        GameRun.Tap(GameRun.Button("HU_FU"));
        run.Until(() => GameRun.Button("ZhaoMuUI/duihuan") != null, "the shards");
        run.Frames(3);
        // Both shard tests rely on this price of 5 shards for general 1002.
        Assert.Contains("XU_YAO_HUN_PO\n5\n", GameRun.Texts());
    }
}
