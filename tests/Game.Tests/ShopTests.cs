/*
 * Drives the running game through GameRun from the home page into the bazaar, the VIP page and
 * recharge, tapping buttons found by their shown text and waiting with Until. AtHome starts each
 * account, optionally changing user fields first, and the tests check GameDataMng.UserInfo on the
 * client and, where they hold the account, the server's own User record, so both sides must agree.
 * RowButton finds a button inside one list row, and OpenBazaarTab is the shared way into a bazaar
 * tab. The numbers follow from the 100 yuanbao that the recharge tests show an untouched account
 * holding.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The bazaar's item shop, gift packs and recharge, and the VIP page.
public class ShopTests
{
    // The button under the row (of type T) that shows this name, e.g. a shop row's GOU_MAI.
    static AutoSpriteControlBase RowButton<T>(string name, string label) where T : Component
    {
        // First throws InvalidOperationException when no row of type T shows the name, or no
        // control in it shows the label, so a missing row fails the test right there.
        T row = GameObject.Find("SNSCardApp").GetComponentsInChildren<T>().First(r => r.GetComponentsInChildren<SpriteText>().Any(t => t.Text == name));
        return row.GetComponentsInChildren<AutoSpriteControlBase>().First(c => c.GetComponentsInChildren<SpriteText>().Any(t => t.Text == label));
    }

    // From the home page's bottom bar to one of the bazaar's tabs.
    static void OpenBazaarTab(GameRun run, string tab)
    {
        GameRun.Tap(GameRun.Button("CommonBtnUI/ico_5"));
        run.Until(() => GameRun.Find<BazaarPage>() != null, "the bazaar");
        // Waits two frames after the bazaar appears and three after the tab tap, so the chosen
        // tab's rows exist before RowButton looks for them.
        run.Frames(2);
        GameRun.Tap(GameRun.Button("CommonBtnUI/" + tab));
        run.Frames(3);
    }

    [Fact]
    public void BuyingAnItemTakesItsPriceAndAddsItToTheBag()
    {
        using (GameRun run = new GameRun())
        {
            GameServer.Server.Account account = run.AtHome("shopbuyer");
            OpenBazaarTab(run, "shangcheng");
            // The shop row showing "energy" and its GOU_MAI button; the purchase goes through a
            // quantity dialog before anything is sent.
            GameRun.Tap(RowButton<ShangDianItem>("energy", "GOU_MAI"));
            run.Until(() => GameRun.Find<cQueRenPage>() != null, "the quantity dialog");
            run.Frames(2);
            GameRun.Tap(GameRun.Button("QUE_REN"));
            run.Until(() => GameRun.Texts().Contains("NING_HUO_DE_LE"), "the bill");
            Assert.True(run.Sent("userItem/shopBuyItem"));
            // 100 less the item's 10 leaves 90, on the server account and in the client's copy
            // alike.
            Assert.Equal(90, (int)account.User["YuanBao"]);
            Assert.Equal(90, GameDataMng.UserInfo.YuanBao);
            Assert.Equal(3, GameDataMng.UserInfo.userItem[4]);
        }
    }

    [Fact]
    public void ShortOfYuanBaoTheShopOffersRechargeInstead()
    {
        using (GameRun run = new GameRun())
        {
            // Five yuanbao is less than the item's price, so the tap opens a message box instead
            // of the quantity dialog.
            run.AtHome("shoppoor", user => user["YuanBao"] = 5);
            OpenBazaarTab(run, "shangcheng");
            GameRun.Tap(RowButton<ShangDianItem>("energy", "GOU_MAI"));
            run.Until(() => GameRun.Texts().Contains("YUAN_BAO_BU_ZU"), "the message box");
            Assert.Null(GameRun.Find<cQueRenPage>());
            GameRun.Tap(GameRun.Button("CHONG_ZHI"));
            run.Until(() => GameRun.Find<RechargePanel>() != null, "the recharge tab");
            // Reaching the recharge tab sent no purchase request.
            Assert.False(run.Sent("userItem/shopBuyItem"));
        }
    }

    [Fact]
    public void BuyingAGiftPackOpensItAndGivesItsReward()
    {
        using (GameRun run = new GameRun())
        {
            GameServer.Server.Account account = run.AtHome("packbuyer");
            OpenBazaarTab(run, "libao");
            GameRun.Tap(RowButton<LibaoItem>("gift pack", "GOU_MAI"));
            // the pack's card first, over the bazaar; then its other rewards one tap each; then the packs again
            run.Until(() => GameRun.Find<GainCardInfoUI>() != null && GameRun.Button("DIAN_JI_PING_MU_JI_XU") != null, "the pack's card");
            GameRun.Tap(GameRun.Button("DIAN_JI_PING_MU_JI_XU"));
            run.Until(() => GameRun.Find<GainCardInfoUI>() == null && GameRun.Button("DIAN_JI_LING_QU") != null, "the pack's other rewards");
            // At most four taps, stopping early once the chest view is gone, so a reward that
            // never closes cannot loop forever; Until then waits for the pack list.
            for (int i = 0; i < 4 && GameRun.Find<cBaoXiang>() != null; i++)
            {
                GameRun.Tap(GameRun.Button("DIAN_JI_LING_QU"));
                run.Frames(3);
            }
            run.Until(() => GameRun.Find<cBaoXiang>() == null && GameRun.Find<LibaoPanel>() != null, "the packs again");
            run.Frames(3);
            // the one-time pack is owned now: its row offers no second purchase
            Assert.NotNull(RowButton<LibaoItem>("gift pack", "Yiyongyou"));
            // Both requests: the purchase, then opening the bought pack.
            Assert.True(run.Sent("userItem/shopBuyItem") && run.Sent("userItem/useItem"));
            // 30 paid, 10 and 1000 silver in the pack (reward 3)
            Assert.Equal(80, GameDataMng.UserInfo.YuanBao);
            Assert.Equal(6000, GameDataMng.UserInfo.Gold);
            Assert.Equal(80, (int)account.User["YuanBao"]);
        }
    }

    [Fact]
    public void AVipPackAboveThePlayersVipLevelLeadsToTheVipPage()
    {
        using (GameRun run = new GameRun())
        {
            run.AtHome("packvip0");
            OpenBazaarTab(run, "libao");
            // At VIP 0 the row shows Goumai_XuyaoVIP instead of GOU_MAI, and tapping it opens the
            // VIP page without a request.
            GameRun.Tap(RowButton<LibaoItem>("vip gift pack", "Goumai_XuyaoVIP"));
            run.Until(() => GameRun.Find<VipPage>() != null, "the VIP page");
            Assert.False(run.Sent("userItem/shopBuyItem"));
        }
    }

    // At the pack's VIP level the daily VIP pack is bought and opened (reward 6: 20 yuanbao, shards of 1005).
    [Fact]
    public void AVipPlayerBuysTheDailyVipPack()
    {
        using (GameRun run = new GameRun())
        {
            // Vip 1 with AccRecharge 10 puts the player at the pack's level, so its row shows
            // GOU_MAI.
            run.AtHome("packvip1", user => { user["Vip"] = 1; user["AccRecharge"] = 10; });
            OpenBazaarTab(run, "libao");
            GameRun.Tap(RowButton<LibaoItem>("vip gift pack", "GOU_MAI"));
            run.Until(() => GameRun.Find<GainCardInfoUI>() != null, "the shards of the pack");
            // 100 - pack price + 20 = 60, so the pack costs 60 here.
            Assert.Equal(60, GameDataMng.UserInfo.YuanBao);
            Assert.Equal(2, GameDataMng.UserInfo.userCardShred[1005]);
        }
    }

    [Fact]
    public void VipPageShowsTheLevelsAndLeadsToRecharge()
    {
        using (GameRun run = new GameRun())
        {
            run.AtHome("vipviewer");
            GameRun.Tap(GameRun.Button("MainPageInfo/vip_ico"));
            run.Until(() => GameRun.Find<VipPage>() != null, "the VIP page");
            run.Frames(2);
            string texts = GameRun.Texts();
            // SpriteText values followed by newlines, as Texts joins them; the checks cover the
            // first two levels and level 0's info.
            Assert.Contains("VIP_TEQUAN_1\n", texts);
            Assert.Contains("VIP_TEQUAN_2\n", texts);
            Assert.Contains("VIP_INFO_LEVEL_0\n", texts);
            GameRun.Tap(GameRun.Button("CHONG_ZHI"));
            run.Until(() => GameRun.Find<RechargePanel>() != null, "the recharge tab");
            // Recharge replaces the VIP page instead of opening over it.
            Assert.Null(GameRun.Find<VipPage>());
        }
    }

    // The desktop store has no payment channel: the order is recorded and the purchase ends unpaid.
    [Fact]
    public void RechargeOnTheDesktopStoreEndsUnpaid()
    {
        using (GameRun run = new GameRun())
        {
            GameServer.Server.Account account = run.AtHome("recharger");
            GameRun.Tap(GameRun.Button("MainPageInfo/ico_chongzhi"));
            run.Until(() => GameRun.Find<RechargePanel>() != null, "the recharge tab");
            run.Frames(2);
            GameRun.Tap(RowButton<ChongZhiItem>("CHONG_ZHI60", "GOU_MAI"));
            // The order is recorded first, then the AGAINCHONGZHI tip appears.
            run.Until(() => run.Sent("RecordOrder") && GameRun.Texts().Contains("AGAINCHONGZHI"), "the unpaid tip");
            // Five more frames before the checks, so a late credit would show up; the yuanbao stay
            // at 100 and AccRecharge at 0.
            run.Frames(5);
            Assert.Equal(100, GameDataMng.UserInfo.YuanBao);
            Assert.Equal(100, (int)account.User["YuanBao"]);
            Assert.Equal(0, (int)account.User["AccRecharge"]);
        }
    }

    // Yuanbao come only when the platform reports a payment and the server confirms it; the server's Paid
    // is set here, by this test alone, and the platform's report is sent to a Store as its SDK does.
    [Fact]
    public void APaymentIsCreditedOnlyWhenTheServerConfirmsIt()
    {
        using (GameRun run = new GameRun())
        {
            GameServer.Server.Account account = run.AtHome("payer");
            GameRun.Tap(GameRun.Button("MainPageInfo/ico_chongzhi"));
            run.Until(() => GameRun.Find<RechargePanel>() != null, "the recharge tab");
            run.Frames(2);
            GameRun.Tap(RowButton<ChongZhiItem>("CHONG_ZHI60", "GOU_MAI"));
            run.Until(() => run.Sent("RecordOrder"), "the order");
            // A GameObject named Store, and its OnSucceed message carries a receipt string.
            GameObject store = new GameObject("Store");
            store.AddComponent<Store>();
            // Paid is true only within the try; finally clears it and destroys the Store even when
            // Until fails, so later tests get an unpaying server again.
            run.Server.Paid = true;
            try
            {
                store.SendMessage("OnSucceed", "receipt");
                run.Until(() => GameDataMng.UserInfo.YuanBao == 200, "the yuanbao credited");
            }
            finally
            {
                run.Server.Paid = false;
                Object.Destroy(store);
            }
            // The AppStore request confirms the receipt; crediting 100 yuanbao raised the VIP
            // level from 0 to 1.
            Assert.True(run.Sent("AppStore"));
            Assert.Equal(1, GameDataMng.UserInfo.getVipInfo().Level);
            Assert.Equal(200, (int)account.User["YuanBao"]);
        }
    }
}
