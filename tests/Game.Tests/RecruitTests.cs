using System.Linq;
using System.Text.Json.Nodes;
using UnityEngine;
using Xunit;

public class RecruitTests
{
    // Recruit: the shop's recruit tab, the base tier's free draw, the drawing animation and the gained general;
    // continuing returns to the recruit page. The draw counts for the day's recruit task taken (type 4).
    [Fact]
    public void FreeDrawGainsAGeneralAndShowsIt()
    {
        using (GameRun run = new GameRun())
        {
            GameServer.Server.Account account = run.AtHome("recruiter");
            account.Pending["Tasks"] = new JsonObject { ["4"] = new JsonObject { ["num"] = 0, ["isAccept"] = 1 } };
            GameRun.Tap(GameRun.Button("CommonBtnUI/ico_5"));
            run.Until(() => GameRun.Find<ZhaoMuInfoUI>() != null && GameRun.Button("CHOUKA_METHOD_FREERECRUIT_TAG") != null, "the recruit page");
            GameRun.Tap(GameRun.Button("CHOUKA_METHOD_FREERECRUIT_TAG"));
            run.Until(() => GameRun.Find<GainCardInfoUI>() != null && GameRun.Button("DIAN_JI_PING_MU_JI_XU") != null, "the gained general");
            Assert.True(run.Sent("pumpingCard"));
            Assert.Equal(5, GameDataMng.UserInfo.cards.Count);
            Assert.Equal(1, GameDataMng.UserInfo.PIntimacyNum);
            Assert.Equal(1, GameDataMng.UserInfo.TaskAchieve);
            int drawn = GameDataMng.UserInfo.cards.Keys.Max();
            Assert.Contains(GameDataMng.GameInfo.CardAllInfo[GameDataMng.UserInfo.cards[drawn].OrgCardID].Name + "\n", GameRun.Texts());
            GameRun.Tap(GameRun.Button("DIAN_JI_PING_MU_JI_XU"));
            run.Until(() => GameRun.Find<ZhaoMuInfoUI>() != null, "the recruit page again");
        }
    }

    // A full general roster stops the draw before any request: the page offers selling or training instead.
    [Fact]
    public void FullRosterOffersSellingOrTrainingInsteadOfADraw()
    {
        using (GameRun run = new GameRun())
        {
            run.AtHome("fullroster", user => user["MaxCardNum"] = 4);
            GameRun.Tap(GameRun.Button("CommonBtnUI/ico_5"));
            run.Until(() => GameRun.Find<ZhaoMuInfoUI>() != null && GameRun.Button("CHOUKA_METHOD_FREERECRUIT_TAG") != null, "the recruit page");
            GameRun.Tap(GameRun.Button("CHOUKA_METHOD_FREERECRUIT_TAG"));
            run.Until(() => GameRun.Texts().Contains("ZHAO_MU_WU_JIANG_YI_MANG"), "the full roster notice");
            Assert.NotNull(GameRun.Button("QIAN_SANWU_JIANG"));
            Assert.False(run.Sent("pumpingCard"));
            Assert.Equal(4, GameDataMng.UserInfo.cards.Count);
        }
    }
}
