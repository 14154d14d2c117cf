using System.Linq;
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
        }
        using (GameRun run = new GameRun())
        {
            run.AtHome("diaochan");
            OpenChat(run);
            Assert.Contains("lvbu  COMMON_YELLOW_3SHUOquanJiao_maoHaoCOMMON_WHITEhello all", GameRun.Texts());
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
            Assert.Null(GameRun.Find<LeaveMessageUI>());
            Assert.False(run.Sent("Chat/smallSpeakers"));
        }
    }
}
