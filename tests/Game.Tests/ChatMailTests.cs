using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using UnityEngine;
using Xunit;

public class ChatMailTests
{
    // Opens the chat page from the notice ticker above the bottom bar.
    static void OpenChat(GameRun run)
    {
        GongGaoCon ticker = GameObject.Find("SNSCardApp").GetComponentsInChildren<GongGaoCon>()[0];
        GameRun.Tap(ticker.GetComponentsInChildren<ImageButton>()[0]);
        run.Until(() => GameRun.Find<LiaoTianPage>() != null && GameRun.Button("FA_YAN") != null, "the chat page");
    }

    // Back to the home page by the bottom bar, so that the chat room's polling stops before the next test logs out
    // and the pages' textures are let go.
    internal static void GoHome(GameRun run)
    {
        GameRun.Tap(GameRun.Button("CommonBtnUI/ico_0"));
        run.Until(() => GameRun.Find<MainPageMeths>() != null && GameRun.Find<LiaoTianPage>() == null && GameRun.Find<MsgPage>() == null
            && GameRun.Find<JingJiuXiaoGuoPage>() == null, "the home page");
        run.Frames(3);
    }

    // A line said with one of the day's free chats shows in the chat room, for the speaker and for a player
    // who opens the room later.
    [Fact]
    public void SayALineInTheChatRoom()
    {
        using (GameRun run = new GameRun())
        {
            run.AtHome("lvbu");
            OpenChat(run);
            GameRun.Tap(GameRun.Button("FA_YAN"));
            run.Until(() => GameRun.Find<LeaveMessageUI>() != null, "the message editor");
            run.Frames(1);
            GameRun.Find<LeaveMessageUI>().GetComponentsInChildren<UITextField>()[0].Text = "hello all";
            run.Frames(1);
            GameRun.Tap(GameRun.Button("QUE_DING"));
            run.Until(() => GameRun.Texts().Contains("lvbu  COMMON_YELLOW_3SHUOquanJiao_maoHaoCOMMON_WHITEhello all"), "the line in the chat list");
            Assert.Equal(2, GameDataMng.UserInfo.ChatFree);
            GoHome(run);
        }
        using (GameRun run = new GameRun())
        {
            run.AtHome("diaochan");
            OpenChat(run);
            Assert.Contains("lvbu  COMMON_YELLOW_3SHUOquanJiao_maoHaoCOMMON_WHITEhello all", GameRun.Texts());
            GoHome(run);
        }
    }

    // With the day's free chats used up and no small speaker, speaking leads to the page that sells one.
    [Fact]
    public void NoFreeChatAndNoSpeakerLeadsToBuyingOne()
    {
        using (GameRun run = new GameRun())
        {
            run.AtHome("dongzhuo", user => user["ChatFree"] = 0);
            OpenChat(run);
            run.Frames(1);
            GameRun.Tap(GameRun.Button("FA_YAN"));
            run.Until(() => GameRun.Find<TiLiJunLingBuZuPage>() != null, "the speaker shop");
            run.Frames(3);
            Assert.Null(GameRun.Find<LeaveMessageUI>());
            Assert.False(run.Sent("Chat/smallSpeakers"));
            GoHome(run);
        }
    }

    static AutoSpriteControlBase ButtonStartingWith(string label)
    {
        return GameObject.Find("SNSCardApp").GetComponentsInChildren<AutoSpriteControlBase>()
            .First(c => c.GetComponentsInChildren<SpriteText>().Any(text => text.Text.StartsWith(label)));
    }

    // The letter on the home page opens the messages: a friend's gift card is taken into the cards (the other
    // gift stays), and a friend's message is answered through the message editor.
    [Fact]
    public void TakeAGiftAndAnswerAMessage()
    {
        using (GameRun run = new GameRun())
        {
            GameServer.Server.Account friend = run.Server.CreateAccount("zhugeliang", "secret1", "zhugeliang", "zgl@example.com", false);
            int friendId = (int)friend.User["ID"];
            GameServer.Server.Account me = run.Server.CreateAccount("liushan", "secret1", "liushan", "ls@example.com", false);
            int now = (int)System.DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            me.Mail["Gift"] = new List<JsonObject> { new JsonObject { ["ID"] = 1, ["Type"] = 2, ["Name"] = "zhugeliang", ["Vip"] = 0, ["Content"] = "a card", ["Params"] = 1003, ["Time"] = now },
                new JsonObject { ["ID"] = 2, ["Type"] = 2, ["Name"] = "zhugeliang", ["Vip"] = 0, ["Content"] = "another card", ["Params"] = 1004, ["Time"] = now } };
            me.Mail["Player"] = new List<JsonObject> { new JsonObject { ["SenderID"] = friendId, ["Name"] = "zhugeliang", ["Vip"] = 0, ["Content"] = "come to the south", ["Time"] = now } };
            me.User["MsgGift"] = 1;
            me.User["MsgPlayer"] = 1;
            run.AtHome("liushan");
            GameRun.Tap(GameRun.Button("MainPageInfo/newmail"));
            run.Until(() => GameRun.Texts().Contains("LING_QU"), "the gift box");
            // A message row makes all its parts its own children, so its buttons are found in the row by order.
            GameRun.Tap(GameRun.Find<MsgPage>().GetComponentsInChildren<MsgGiftBoxItem>()[0].GetComponentsInChildren<ImageButton>()[0]);
            run.Until(() => GameDataMng.UserInfo.cards.Count == 5, "the card taken");
            run.Until(() => GameRun.Find<MsgPage>().GetComponentsInChildren<MsgGiftBoxItem>().Length == 1, "the other gift still there");
            run.Frames(2);
            GameRun.Tap(ButtonStartingWith("WAN_JIA_XIAO_XI"));
            run.Until(() => GameRun.Texts().Contains("come to the south"), "the friend's message");
            GameRun.Tap(GameRun.Find<MsgPage>().GetComponentsInChildren<MsgPlayerItem>()[0].GetComponentsInChildren<ImageButton>()[1]);
            run.Until(() => GameRun.Find<LeaveMessageUI>() != null, "the message editor");
            run.Frames(1);
            GameRun.Find<LeaveMessageUI>().GetComponentsInChildren<UITextField>()[0].Text = "on my way";
            run.Frames(1);
            GameRun.Tap(GameRun.Button("QUE_DING"));
            run.Until(() => friend.Mail.ContainsKey("Player") && GameRun.Texts().Contains("LEAVE_MESSAGE_SUC"), "the answer sent");
            Assert.Equal("on my way", (string)friend.Mail["Player"][0]["Content"]);
            GoHome(run);
        }
    }

    // The message editor from a friend's profile: the message waits among the friend's player messages.
    [Fact]
    public void LeaveAMessageOnAFriendsProfile()
    {
        using (GameRun run = new GameRun())
        {
            GameServer.Server.Account friend = run.Server.CreateAccount("caopi", "secret1", "caopi", "cp@example.com", false);
            run.AtHome("caozhi", user => FriendTests.MakeFriends(user, friend));
            GameRun.Tap(GameRun.Button("MainPageInfo/ico_haoyou"));
            run.Until(() => GameRun.Button("JING_JIU") != null, "the friend's row");
            GameRun.Find<NewHaoYouPage>().GetComponentsInChildren<HaoYouListObject>()[0].GetComponentsInChildren<GoblinButton>()[0].OnInput(new POINTER_INFO { evt = POINTER_INFO.INPUT_EVENT.TAP });
            run.Until(() => GameRun.Find<LookPlayerInfoPage>() != null && GameRun.Button("LEAVE_MESSAGE_TO") != null, "the friend's profile");
            GameRun.Tap(GameRun.Button("LEAVE_MESSAGE_TO"));
            run.Until(() => GameRun.Find<LeaveMessageUI>() != null, "the message editor");
            run.Frames(1);
            GameRun.Find<LeaveMessageUI>().GetComponentsInChildren<UITextField>()[0].Text = "seven steps";
            run.Frames(1);
            GameRun.Tap(GameRun.Button("QUE_DING"));
            run.Until(() => friend.Mail.ContainsKey("Player") && GameRun.Texts().Contains("LEAVE_MESSAGE_SUC"), "the message sent");
            Assert.Null(GameRun.Find<LeaveMessageUI>());
            Assert.Equal("seven steps", (string)friend.Mail["Player"][0]["Content"]);
            Assert.Equal(1, (int)friend.User["MsgPlayer"]);
        }
    }

    // The editor sends nothing while its field is empty: its confirm button stays disabled.
    [Fact]
    public void AnEmptyMessageIsNotSent()
    {
        using (GameRun run = new GameRun())
        {
            run.AtHome("yuanshao");
            OpenChat(run);
            GameRun.Tap(GameRun.Button("FA_YAN"));
            run.Until(() => GameRun.Find<LeaveMessageUI>() != null, "the message editor");
            run.Frames(2);
            GameRun.Tap(GameRun.Button("QUE_DING"));
            run.Frames(3);
            Assert.False(run.Sent("Chat/smallSpeakers"));
            Assert.NotNull(GameRun.Find<LeaveMessageUI>());
            Assert.Equal(3, GameDataMng.UserInfo.ChatFree);
            GoHome(run);
        }
    }

    // A player of the VIP level for it shouts with a big loudspeaker: the line crosses the screen in the
    // loudspeaker banner, and the loudspeaker is spent.
    [Fact]
    public void ShoutWithABigLoudspeaker()
    {
        using (GameRun run = new GameRun())
        {
            run.AtHome("zhangjiao", user => { user["Vip"] = 2; user["userItem"]["13"] = 1; });
            OpenChat(run);
            GameRun.Tap(GameRun.Button("QUAN_FU_HOU"));
            run.Until(() => GameRun.Find<LeaveMessageUI>() != null, "the message editor");
            run.Frames(1);
            GameRun.Find<LeaveMessageUI>().GetComponentsInChildren<UITextField>()[0].Text = "the yellow sky";
            run.Frames(1);
            GameRun.Tap(GameRun.Button("QUE_DING"));
            run.Until(() => GameRun.Find<DaLaBaChatPanel>() != null, "the loudspeaker banner");
            run.Until(() => GameRun.Texts().Contains("zhangjiao COMMON_REDHOUquanJiao_maoHaoCOMMON_WHITEthe yellow sky"), "the banner's line");
            Assert.False(GameDataMng.UserInfo.userItem.ContainsKey(13));
            GoHome(run);
        }
    }
}
