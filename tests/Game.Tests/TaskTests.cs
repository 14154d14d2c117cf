/*
 * Drives the game client through GameRun in end-to-end tests covering daily tasks, the daily
 * sign-in reward and the bag. Each test opens a run in a using block and brings a GameServer
 * account home or logs it in, sometimes after changing its stored user data first. It then taps
 * controls found by their path or shown text and waits with Until for the UI or data to change.
 * Assertions check both the client's GameDataMng.UserInfo and the server account's stored User
 * values. All, RowButton and AcceptFirstTask share the lookups and the task acceptance that
 * several tests repeat.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// Daily tasks, the daily sign-in's reward, and the bag.
public class TaskTests
{
    /// <summary>
    /// Searches every component of type T under the SNSCardApp object; if that object does not
    /// exist yet, GameObject.Find returns null and the call throws.
    /// </summary>
    static T[] All<T>() where T : Component
    {
        return GameObject.Find("SNSCardApp").GetComponentsInChildren<T>();
    }

    // The button under the row (of type T) that shows this name, e.g. a bag row's SHI_YONG.
    static AutoSpriteControlBase RowButton<T>(string name, string label) where T : Component
    {
        // Matches name exactly against any text in the row, and First throws if no row matches, so
        // callers first wait until at least one DaoJuNode exists.
        T row = All<T>().First(r => r.GetComponentsInChildren<SpriteText>().Any(t => t.Text == name));
        // Searches only within the matched row, so rows with the same label are told apart by
        // name; the label must also match exactly.
        return row.GetComponentsInChildren<AutoSpriteControlBase>().First(c => c.GetComponentsInChildren<SpriteText>().Any(t => t.Text == label));
    }

    // The daily task page from the bottom bar, with the day's three tasks; the first one accepted.
    static DayTaskItem AcceptFirstTask(GameRun run)
    {
        GameRun.Tap(GameRun.Button("CommonBtnUI/ico_4"));
        // Waits for both the page and exactly three items, so a list that is only partly built is
        // not used.
        run.Until(() => GameRun.Find<MeiRiRenWuPage>() != null && All<DayTaskItem>().Length == 3, "the day's tasks");
        // Lets two frames pass after the items appear and before the first tap.
        run.Frames(2);
        DayTaskItem task = All<DayTaskItem>()[0];
        // An unaccepted task's first button accepts it. Once accepted, the row shows two buttons,
        // which the next wait uses as its sign; callers then tap index 1 to finish at once and
        // index 0 for the reward.
        GameRun.Tap(task.GetComponentsInChildren<ImageButton>()[0]);
        run.Until(() => task.GetComponentsInChildren<ImageButton>().Length == 2, "the task accepted");
        return task;
    }

    [Fact]
    public void ATaskAcceptedFinishedAtOnceAndRewardedCountsAsDone()
    {
        using (GameRun run = new GameRun())
        {
            GameServer.Server.Account account = run.AtHome("taskdoer");
            DayTaskItem task = AcceptFirstTask(run);
            // Reads the reward before finishing by going from the task's iTaskID to its DailyTask
            // RewardID and then to BagReward, so the gold check can add it later.
            bagReward reward = GameDataMng.GameInfo.BagReward[GameDataMng.GameInfo.DailyTask[task.iTaskID].RewardID];
            GameRun.Tap(task.GetComponentsInChildren<ImageButton>()[1]);
            run.Until(() => GameRun.Texts().Contains("SHI_FOU_LI_JI_WAN_CHENG"), "the finish-now question");
            GameRun.Tap(GameRun.Button("QUE_DING"));
            // The user starts with 100 yuanbao, and finishing at once costs TaskDailyYuanbao; if
            // that cost were 10, the wait would end at 90.
            run.Until(() => GameDataMng.UserInfo.YuanBao == 100 - GameDataMng.GameInfo.TaskDailyYuanbao, "the task finished");
            run.Frames(2);
            GameRun.Tap(task.GetComponentsInChildren<ImageButton>()[0]);
            // Tapping the first button again claims the reward, and the wait ends once the task
            // shows MEI_RI_REN_WU1FU_HAO_15.
            run.Until(() => GameRun.Texts().Contains("MEI_RI_REN_WU1FU_HAO_15"), "the task counted as done");
            Assert.True(run.Sent("DailyTask/acceptTask") && run.Sent("DailyTask/finishTask") && run.Sent("award/getTaskAward"));
            // A new account starts with 5000 gold here, so the reward's Gold is the only change.
            Assert.Equal(5000 + reward.Gold, GameDataMng.UserInfo.Gold);
            Assert.Equal(1, (int)account.User["taskNum"]);
        }
    }

    [Fact]
    public void ShortOfYuanBaoATaskCannotBeFinishedAtOnce()
    {
        using (GameRun run = new GameRun())
        {
            // Leaves the user with 1 yuanbao, so the finish-now request is refused on the client.
            run.AtHome("taskpoor", user => user["YuanBao"] = 1);
            DayTaskItem task = AcceptFirstTask(run);
            GameRun.Tap(task.GetComponentsInChildren<ImageButton>()[1]);
            run.Until(() => GameRun.Texts().Contains("YUAN_BAO_BU_ZU_GOU_MAI"), "the short-of-yuanbao message");
            GameRun.Tap(GameRun.Button("QUE_DING"));
            run.Until(() => GameRun.Find<RechargePanel>() != null, "the recharge tab");
            // Confirming the message opens RechargePanel instead, and no finishTask request is
            // sent.
            Assert.False(run.Sent("DailyTask/finishTask"));
        }
    }

    // With a task accepted, the free refresh reloads the list without an error and starts the paid refresh's countdown.
    [Fact]
    public void WithATaskAcceptedTheFreeRefreshReloadsTheListAndStartsTheCountdown()
    {
        using (GameRun run = new GameRun())
        {
            run.AtHome("taskreload");
            AcceptFirstTask(run);
            // Matches the refresh button by prefix only, because its text carries more after
            // SHOU_DONG_SHUA_XIN.
            GameRun.Tap(All<AutoSpriteControlBase>().First(b => b.GetComponentsInChildren<SpriteText>().Any(t => t.Text.StartsWith("SHOU_DONG_SHUA_XIN"))));
            // The wait ends on success (a countdown above 0) or on the error text, so the next
            // assert reports the error rather than the wait timing out.
            run.Until(() => GameDataMng.UserInfo.LastReflashTimer > 0 || GameRun.Texts().Contains("NET_MESSAGE_ERR"), "the reloaded list");
            Assert.DoesNotContain("NET_MESSAGE_ERR", GameRun.Texts());
            // After the reload, exactly one task is still marked as accepted.
            Assert.Single(All<DayTaskItem>(), t => t.tiStatue.isAccept == 1);
        }
    }

    // The day's sign-in reward (day 1: reward 1, 200 silver and 10 intimacy) reaches the player.
    [Fact]
    public void TheDaysSignInRewardReachesThePlayer()
    {
        using (GameRun run = new GameRun())
        {
            // The account is created and logged in directly rather than through AtHome, with Guide
            // "0" set to 1 beforehand, so the login itself leads to the sign-in page.
            GameServer.Server.Account account = run.Server.CreateAccount("signer", "secret1", "signer", "signer@example.com", false);
            account.User["Guide"]["0"] = 1;
            run.LogIn("signer", "secret1");
            run.Until(() => GameRun.Find<MeiRiQianDaoPage>() != null, "the sign-in page");
            run.Until(() => GameDataMng.UserInfo.ActivityLoginNum == 1, "the day's sign-in");
            // Starting values of 5000 silver and 100 intimacy plus the day-1 reward of 200 and 10
            // give 5200 and 110; the server stores the same gold.
            Assert.Equal(5200, GameDataMng.UserInfo.Gold);
            Assert.Equal(110, GameDataMng.UserInfo.Intimacy);
            Assert.Equal(5200, (int)account.User["Gold"]);
        }
    }

    // The last day of the calendar gives its card, shown on the card page instead of the progress tip.
    [Fact]
    public void TheLastSignInDayGivesItsCard()
    {
        using (GameRun run = new GameRun())
        {
            GameServer.Server.Account account = run.Server.CreateAccount("lastsigner", "secret1", "lastsigner", "ls@example.com", false);
            account.User["Guide"]["0"] = 1;
            // With 4 days already stored, this login makes the count 5, which is the last day.
            account.User["ActivityLoginNum"] = 4;
            run.LogIn("lastsigner", "secret1");
            run.Until(() => GameRun.Find<GainCardInfoUI>() != null, "the card page");
            Assert.Equal(5, GameDataMng.UserInfo.ActivityLoginNum);
            // The gained card is identified by OrgCardID 1003 and an ID above 10000000 + 4.
            Assert.Contains(GameDataMng.UserInfo.cards.Values, c => c.OrgCardID == 1003 && c.ID > 10000000 + 4);
        }
    }

    [Fact]
    public void UsingAnEnergyItemFromTheBagRefillsEnergy()
    {
        using (GameRun run = new GameRun())
        {
            // Energy starts at 10, so using the item raises it to 20.
            GameServer.Server.Account account = run.AtHome("bagenergy", user => user["Energy"] = 10);
            GameRun.Tap(GameRun.Button("MainPageInfo/ico_baoguo"));
            run.Until(() => GameRun.Find<DaoJuPage>() != null && All<DaoJuNode>().Length > 0, "the bag");
            run.Frames(2);
            GameRun.Tap(RowButton<DaoJuNode>("energy", "SHI_YONG"));
            run.Until(() => GameDataMng.UserInfo.Energy == 20, "the energy refilled");
            run.Until(() => GameRun.Texts().Contains("TI_LI_SHI_YONG_TIP"), "the tip");
            // The item count falls from 2 to 1 on both the client and the server.
            Assert.Equal(1, GameDataMng.UserInfo.userItem[4]);
            Assert.Equal(1, (int)account.User["userItem"]["4"]);
        }
    }

    // With full energy the energy item's button only says so.
    [Fact]
    public void AnEnergyItemIsNotUsedWhenEnergyIsFull()
    {
        using (GameRun run = new GameRun())
        {
            run.AtHome("bagfull");
            GameRun.Tap(GameRun.Button("MainPageInfo/ico_baoguo"));
            run.Until(() => GameRun.Find<DaoJuPage>() != null && All<DaoJuNode>().Length > 0, "the bag");
            run.Frames(2);
            GameRun.Tap(RowButton<DaoJuNode>("energy", "SHI_YONG"));
            run.Until(() => GameRun.Texts().Contains("DAO_JU_TI_LI_MAN"), "the energy-full tip");
            // Gives five frames for any request to go out before asserting that none did.
            run.Frames(5);
            Assert.False(run.Sent("userItem/useItem"));
            // The count stays at its starting value of 2.
            Assert.Equal(2, GameDataMng.UserInfo.userItem[4]);
        }
    }

    // A silver bag bought in the shop opens from the bag and shows its silver.
    [Fact]
    public void ASilverBagOpensFromTheBag()
    {
        using (GameRun run = new GameRun())
        {
            // Gives the account one of item 10 before it reaches home.
            run.AtHome("bagsilver", user => user["userItem"]["10"] = 1);
            GameRun.Tap(GameRun.Button("MainPageInfo/ico_baoguo"));
            run.Until(() => GameRun.Find<DaoJuPage>() != null && All<DaoJuNode>().Length > 0, "the bag");
            run.Frames(2);
            GameRun.Tap(RowButton<DaoJuNode>("silver bag", "SHI_YONG"));
            run.Until(() => GameRun.Find<cBaoXiang>() != null, "the opened bag");
            // 5000 starting silver plus the bag's 200 gives 5200.
            run.Until(() => GameDataMng.UserInfo.Gold == 5200, "the silver");
        }
    }
}
