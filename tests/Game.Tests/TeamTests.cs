/*
 * Drives the team page and the formation page end to end, checking both the server account and the
 * client's state. A veteran account gets a general placed in its empty vice slot, and the test
 * confirms that through the server's UseStatus and MainMenuMeths.viceCards. It then lists the
 * formation effects, moves the leader from Grid1 to Grid4 and confirms. Card IDs are formed as the
 * user ID times 1000 plus an index, as in id * 1000 + 3.
 */
using UnityEngine;
using Xunit;

public class TeamTests
{
    // Home -> team: a general fills the empty vice slot (confirmed); on the formation page the effects are
    // listed, then the leader moves to the middle of the nine grids and the formation is confirmed.
    [Fact]
    public void TeamTakesAGeneralAndTheFormationMovesTheLeader()
    {
        using (GameRun run = new GameRun())
        {
            GameServer.Server.Account account = run.AtHome("eteam", CardTests.Veteran);
            // Reads the account's ID to build the card ID id * 1000 + 3 used below.
            int id = (int)account.User["ID"];
            GameRun.Tap(GameRun.Button("CommonBtnUI/ico_1"));
            run.Until(() => GameObject.Find("viceCardItem0") != null, "the team page with an empty slot");
            run.Frames(3);
            GameRun.Tap(CardTests.Under(GameObject.Find("viceCardItem0").transform, "GEN_HUAN"));
            run.Until(() => CardTests.RowButton(id * 1000 + 3, "GEN_HUAN") != null, "the generals to choose from");
            GameRun.Tap(CardTests.RowButton(id * 1000 + 3, "GEN_HUAN"));
            run.Until(() => GameRun.Find<cCardGroupAffirmPage>() != null, "the confirm page");
            run.Frames(3);
            GameRun.Tap(GameRun.Button("QUE_DING"));
            // Waits for both the request and the return to EditUsingCardsPage, so the following
            // assertions see the server's update.
            run.Until(() => run.Sent("userChooseCards") && GameRun.Find<EditUsingCardsPage>() != null, "the team page again");
            run.Frames(3);
            // The server stores UseStatus 3 for the chosen card.
            Assert.Equal(3, (int)account.User["cards"][(id * 1000 + 3).ToString()]["UseStatus"]);
            Assert.Contains(id * 1000 + 3, MainMenuMeths.viceCards);

            GameRun.Tap(GameRun.Button("BIAN_JI_ZHEN_XING"));
            run.Until(() => GameRun.Find<FormationPage>() != null, "the formation page");
            run.Frames(3);
            // The label must match exactly, including the line break and the count "(0)".
            GameRun.Tap(GameRun.Button("BING_FA_XIAO_GUO\n(0)"));
            run.Until(() => GameRun.Find<BingFaXiaoGuoPage>() != null, "the formation effects");
            run.Frames(3);
            // The shown text must include its trailing line break to match.
            Assert.Contains("formation 1\n", GameRun.Texts());
            GameRun.Tap(CardTests.Under(GameRun.Find<BingFaXiaoGuoPage>(), "QUE_DING"));
            run.Frames(2);
            // Tapping Grid1 and then Grid4 moves the leader, so formation slot 0 becomes 4.
            GameRun.Tap(GameRun.Button("Grid1"));
            GameRun.Tap(GameRun.Button("Grid4"));
            GameRun.Tap(GameRun.Button("QUE_REN_ZHEN_XING"));
            run.Until(() => run.Sent("userChooseCards/replaceCardsFormation") && GameRun.Find<EditUsingCardsPage>() != null, "the team page after the formation");
            // The server's Formation "0" and the client's Formation[0] must agree at 4.
            Assert.Equal(4, (int)account.User["Formation"]["0"]);
            Assert.Equal(4, GameDataMng.UserInfo.Formation[0]);
        }
    }
}
