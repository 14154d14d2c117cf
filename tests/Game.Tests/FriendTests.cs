/*
 * Checks the friends features end to end. Accounts are made on the run's server, a player logs in
 * with AtHome, and each test taps through the friends page: inviting and searching, toasting, the
 * toast buff and card gifts. Assertions read both the client's GameDataMng.UserInfo and the
 * server's Account data, so each change is checked on both sides. MakeFriends writes a friendship
 * straight into the server data for tests that start out as friends. SearchOnTheInvitePage is the
 * shared walk to the search box. InviteByNameAndAcceptMakesFriends uses two GameRun blocks, one
 * per player, and the accounts made in the first are still there in the second.
 */
using System.Linq;
using System.Text.Json.Nodes;
using UnityEngine;
using Xunit;

public class FriendTests
{
    // A player finds another by name and invites them; the other accepts on the pending page and sees the
    // first in their friends list.
    [Fact]
    public void InviteByNameAndAcceptMakesFriends()
    {
        // Declared outside the first run so that the second run can read zhaoyun's server data
        // after guanyu accepts.
        GameServer.Server.Account zhaoyun;
        using (GameRun run = new GameRun())
        {
            // guanyu exists only on the server here; nobody logs in as it until the second run.
            run.Server.CreateAccount("guanyu", "secret1", "guanyu", "gy@example.com", false);
            zhaoyun = run.AtHome("zhaoyun");
            SearchOnTheInvitePage(run, "guanyu");
            // Exactly one result row means the search matched guanyu and nobody else.
            run.Until(() => run.Sent("userFriends/friendSearch") && GameRun.Find<YaoQingPage>().GetComponentsInChildren<TuiJianHaoYouListObject>().Length == 1 && GameRun.Button("YAO_QING") != null, "the one player found");
            run.Frames(2);
            GameRun.Tap(GameRun.Button("YAO_QING"));
            run.Until(() => GameRun.Texts().Contains("YAO_QING_CHENG_GONG"), "the invitation");
        }
        using (GameRun run = new GameRun())
        {
            // The second run logs in as the invited player, whose pending page holds zhaoyun's
            // request.
            run.AtHome("guanyu");
            GameRun.Tap(GameRun.Button("MainPageInfo/ico_haoyou"));
            run.Until(() => GameRun.Button("DAI_CHU_LI") != null, "the pending-requests button");
            GameRun.Tap(GameRun.Button("DAI_CHU_LI"));
            run.Until(() => GameRun.Button("JIE_SHOU") != null, "the request from zhaoyun");
            GameRun.Tap(GameRun.Button("JIE_SHOU"));
            run.Until(() => GameRun.Texts().Contains("JIE_SHOU_CHENG_GONG"), "the acceptance");
            GameRun.Tap(GameRun.Button("FAN_HUI"));
            run.Until(() => GameRun.Find<NewHaoYouPage>() != null && GameRun.Button("JING_JIU") != null, "the friends list");
            Assert.Contains("zhaoyun\n", GameRun.Texts());
            // Server friend lists are keyed by the other player's ID as a string, so accepting
            // must also have written guanyu into zhaoyun's list.
            Assert.NotNull(zhaoyun.User["friendsList"][GameDataMng.UserInfo.ID.ToString()]);
        }
    }

    // From the home page to the friends page's invite page, where a name is searched for.
    static void SearchOnTheInvitePage(GameRun run, string name)
    {
        GameRun.Tap(GameRun.Button("MainPageInfo/ico_haoyou"));
        run.Until(() => GameRun.Find<NewHaoYouPage>() != null, "the friends page");
        run.Frames(2);
        GameRun.Tap(GameRun.Button("INVITE_FRIEND"));
        // The page is used only after it has sent showRecommendFriends, so callers can tell the
        // later friendSearch request apart from it.
        run.Until(() => GameRun.Find<YaoQingPage>() != null && run.Sent("userFriends/showRecommendFriends"), "the invite page");
        run.Frames(3);
        GameRun.Tap(GameRun.Button("HaoYou/ico_chazhao"));
        // One frame passes so the InputBox exists before it is found by name; the name is then set
        // on the field's Text directly instead of being typed.
        run.Frames(1);
        GameObject.Find("InputBox").GetComponentInChildren<UITextField>().Text = name;
        // Returns right after the tap; callers wait for friendSearch and its results themselves.
        GameRun.Tap(GameRun.Button("ChaZhao"));
    }

    // A name with a quote in it is searched for as it was typed, and the player is found.
    [Fact]
    public void SearchFindsANameWithAQuote()
    {
        using (GameRun run = new GameRun())
        {
            // The searched text matches the third argument here, not the first, and that is the
            // one holding the quote.
            run.Server.CreateAccount("zhangbao", "secret1", "zhang\"bao", "zb@example.com", false);
            run.AtHome("mateng");
            SearchOnTheInvitePage(run, "zhang\"bao");
            run.Until(() => run.Sent("userFriends/friendSearch") && GameRun.Find<YaoQingPage>().GetComponentsInChildren<TuiJianHaoYouListObject>().Length == 1, "the one player found");
            // The name is shown exactly, quote included, as its own line.
            Assert.Contains("zhang\"bao\n", GameRun.Texts());
        }
    }

    // Makes the user and the other account friends in the server's data (as an accepted invitation leaves them).
    internal static void MakeFriends(JsonObject user, GameServer.Server.Account other)
    {
        // Replaces any existing friendsList, so the player ends with this one friend. Both users
        // must already carry an ID, and it is used as a string key.
        user["friendsList"] = new JsonObject { [other.User["ID"].ToString()] = new JsonObject { ["Intimacy"] = 0, ["Toast"] = 0 } };
        user["FriendNum"] = 1;
        // The same entry is written on the other side, with FriendNum 1 each, so each player sees
        // the other as a friend.
        other.User["friendsList"] = new JsonObject { [user["ID"].ToString()] = new JsonObject { ["Intimacy"] = 0, ["Toast"] = 0 } };
        other.User["FriendNum"] = 1;
    }

    // A toast to a friend gives silver and toast points; the points buy a toast buff on the effects page, which
    // the player can cancel again.
    [Fact]
    public void ToastAFriendAndUseTheToastBuff()
    {
        using (GameRun run = new GameRun())
        {
            GameServer.Server.Account friend = run.Server.CreateAccount("huangzhong", "secret1", "huangzhong", "hz@example.com", false);
            // ToastAdd starts at 5 so the toast's gain can be told apart from the start: the toast
            // must bring it to 10.
            GameServer.Server.Account me = run.AtHome("weiyan", user => { MakeFriends(user, friend); user["ToastAdd"] = 5; });
            int gold = GameDataMng.UserInfo.Gold;
            GameRun.Tap(GameRun.Button("MainPageInfo/ico_haoyou"));
            run.Until(() => GameRun.Button("JING_JIU") != null, "the friend's row");
            GameRun.Tap(GameRun.Button("JING_JIU"));
            run.Until(() => GameRun.Texts().Contains("FIGHTRESULT_GAINGOLD100"), "the toast's silver");
            // One toast gives 100 gold, 5 toast points and 5 intimacy with that friend; the
            // client's friendsList is keyed by the int ID.
            Assert.Equal(gold + 100, GameDataMng.UserInfo.Gold);
            Assert.Equal(10, GameDataMng.UserInfo.ToastAdd);
            Assert.Equal(5, GameDataMng.UserInfo.friendsList[(int)friend.User["ID"]].Intimacy);
            // After the toast, the row's button becomes YI_JING_JIU.
            Assert.NotNull(GameRun.Button("YI_JING_JIU"));
            GameRun.Tap(GameRun.Button("HaoYou/ico_zuijiu"));
            run.Until(() => GameRun.Find<JingJiuXiaoGuoPage>() != null, "the toast effects page");
            run.Frames(2);
            GameRun.Tap(GameRun.Button("X_DIAN_ZUI_JIU_DU"));
            // Buying the buff sends useToast, sets Toast.ID to 1 and spends all 10 points, leaving
            // ToastAdd at 0.
            run.Until(() => run.Sent("userFriendBuff/useToast") && GameDataMng.UserInfo.Toast.ID == 1, "the buff");
            Assert.Equal(0, GameDataMng.UserInfo.ToastAdd);
            run.Frames(2);
            // The cancel button is picked by the end of its text.
            GameRun.Tap(GameRun.Find<JingJiuXiaoGuoPage>().GetComponentsInChildren<ImageButton>().First(b => b.Text.EndsWith("QU_XIAO")));
            run.Until(() => GameRun.Button("QUE_DING") != null, "the cancel question");
            GameRun.Tap(GameRun.Button("QUE_DING"));
            run.Until(() => GameRun.Texts().Contains("NIN_DE_ZHUANG_TAI_YI"), "the buff cancelled");
            Assert.Equal(0, GameDataMng.UserInfo.Toast.ID);
            // The server's record of the friend still has Toast at 1 after the cancel, so
            // cancelling the buff does not undo the toast.
            Assert.Equal(1, (int)me.User["friendsList"][friend.User["ID"].ToString()]["Toast"]);
            ChatMailTests.GoHome(run);
        }
    }

    // Toasting all friends at once is a VIP perk: below the VIP level it only tells the level it needs.
    [Fact]
    public void ToastAllBelowItsVipLevelSendsNothing()
    {
        using (GameRun run = new GameRun())
        {
            GameServer.Server.Account friend = run.Server.CreateAccount("machao", "secret1", "machao", "mc@example.com", false);
            // Nothing here raises the player's VIP level.
            run.AtHome("madai", user => MakeFriends(user, friend));
            GameRun.Tap(GameRun.Button("MainPageInfo/ico_haoyou"));
            run.Until(() => GameRun.Button("JING_JIU") != null, "the friend's row");
            GameRun.Tap(GameRun.Button("HaoYou/ico_yijian"));
            run.Until(() => GameRun.Texts().Contains("YijianJingjiuTiaojian"), "the VIP tip");
            run.Frames(3);
            // No toast request goes out and the row still shows JING_JIU, so no friend was
            // toasted.
            Assert.False(run.Sent("userFriends/toast"));
            Assert.NotNull(GameRun.Button("JING_JIU"));
        }
    }

    // The gift page (which only the old friends page's rows open, MainMenuMeths.SetBtnCardGiftSelsected):
    // a chosen card goes to the friend, who finds it among their gift messages.
    [Fact]
    public void GiveACardToAFriend()
    {
        using (GameRun run = new GameRun())
        {
            GameServer.Server.Account friend = run.Server.CreateAccount("sunquan", "secret1", "sunquan", "sq@example.com", false);
            GameServer.Server.Account me = run.AtHome("sunce", user => MakeFriends(user, friend));
            GameRun.Tap(GameRun.Button("MainPageInfo/ico_haoyou"));
            run.Until(() => GameRun.Button("JING_JIU") != null, "the friend's row");
            // Called with the first friend, who is the only one MakeFriends left.
            MainMenuMeths.Inst.SetBtnCardGiftSelsected(GameDataMng.UserInfo.friendsList.Values.First());
            run.Until(() => GameRun.Find<GiftPage>() != null && GameObject.Find("CardItem") != null, "the gift page");
            run.Frames(2);
            // Every card the page shows gets selected.
            foreach (GiftPageItem card in GameRun.Find<GiftPage>().GetComponentsInChildren<GiftPageItem>())
                GameRun.Tap(card.SelectBtn);
            GameRun.Tap(GameRun.Button("queding"));
            run.Until(() => GameRun.Button("QUE_DING") != null, "the confirmation");
            GameRun.Tap(GameRun.Button("QUE_DING"));
            run.Until(() => run.Sent("userFriends/present") && GameRun.Find<NewHaoYouPage>() != null && GameRun.Button("JING_JIU") != null, "the present and the friends page again");
            Assert.Equal(2, GameDataMng.UserInfo.cards.Count);
            Assert.Equal(2, friend.Mail["Gift"].Count);
            Assert.Equal(1, GameDataMng.UserInfo.friendsList[(int)friend.User["ID"]].Present);
        }
    }

    // A friend already given cards today gets no more: the page says so and sends nothing.
    [Fact]
    public void NoSecondGiftOnTheSameDay()
    {
        using (GameRun run = new GameRun())
        {
            GameServer.Server.Account friend = run.Server.CreateAccount("daqiao", "secret1", "daqiao", "dq@example.com", false);
            // Present = 1 on the server's friend entry stands for a gift already given today.
            run.AtHome("xiaoqiao", user => { MakeFriends(user, friend); user["friendsList"][friend.User["ID"].ToString()]["Present"] = 1; });
            GameRun.Tap(GameRun.Button("MainPageInfo/ico_haoyou"));
            run.Until(() => GameRun.Button("JING_JIU") != null, "the friend's row");
            MainMenuMeths.Inst.SetBtnCardGiftSelsected(GameDataMng.UserInfo.friendsList.Values.First());
            run.Until(() => GameRun.Find<GiftPage>() != null && GameObject.Find("CardItem") != null, "the gift page");
            run.Frames(2);
            GameRun.Tap(GameRun.Find<GiftPage>().GetComponentsInChildren<GiftPageItem>()[0].SelectBtn);
            GameRun.Tap(GameRun.Button("queding"));
            run.Until(() => GameRun.Texts().Contains("JIN_TIAN_YI_JING_SONG"), "the tip");
            Assert.False(run.Sent("userFriends/present"));
            // Nothing is sent, and the player keeps all 4 cards.
            Assert.Equal(4, GameDataMng.UserInfo.cards.Count);
        }
    }
}
