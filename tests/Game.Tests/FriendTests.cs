using UnityEngine;
using Xunit;

public class FriendTests
{
    // A player finds another by name and invites them; the other accepts on the pending page and sees the
    // first in their friends list.
    [Fact]
    public void InviteByNameAndAcceptMakesFriends()
    {
        GameServer.Server.Account zhaoyun;
        using (GameRun run = new GameRun())
        {
            run.Server.CreateAccount("guanyu", "secret1", "guanyu", "gy@example.com", false);
            zhaoyun = run.AtHome("zhaoyun");
            GameRun.Tap(GameRun.Button("MainPageInfo/ico_haoyou"));
            run.Until(() => GameRun.Find<NewHaoYouPage>() != null, "the friends page");
            run.Frames(2);
            GameRun.Tap(GameRun.Button("INVITE_FRIEND"));
            run.Until(() => GameRun.Find<YaoQingPage>() != null && run.Sent("userFriends/showRecommendFriends"), "the invite page");
            run.Frames(3);
            GameRun.Tap(GameRun.Button("HaoYou/ico_chazhao"));
            run.Frames(1);
            GameObject.Find("InputBox").GetComponentInChildren<UITextField>().Text = "guanyu";
            GameRun.Tap(GameRun.Button("ChaZhao"));
            run.Until(() => run.Sent("userFriends/friendSearch"), "the search");
            run.Frames(3);
            GameRun.Tap(GameRun.Button("YAO_QING"));
            run.Until(() => GameRun.Texts().Contains("YAO_QING_CHENG_GONG"), "the invitation");
        }
        using (GameRun run = new GameRun())
        {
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
            Assert.NotNull(zhaoyun.User["friendsList"][GameDataMng.UserInfo.ID.ToString()]);
        }
    }
}
