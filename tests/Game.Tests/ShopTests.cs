using System.Linq;
using UnityEngine;
using Xunit;

// The bazaar's item shop, gift packs and recharge, and the VIP page.
public class ShopTests
{
    // The button under the row (of type T) that shows this name, e.g. a shop row's GOU_MAI.
    static AutoSpriteControlBase RowButton<T>(string name, string label) where T : Component
    {
        T row = GameObject.Find("SNSCardApp").GetComponentsInChildren<T>().First(r => r.GetComponentsInChildren<SpriteText>().Any(t => t.Text == name));
        return row.GetComponentsInChildren<AutoSpriteControlBase>().First(c => c.GetComponentsInChildren<SpriteText>().Any(t => t.Text == label));
    }

    // From the home page's bottom bar to one of the bazaar's tabs.
    static void OpenBazaarTab(GameRun run, string tab)
    {
        GameRun.Tap(GameRun.Button("CommonBtnUI/ico_5"));
        run.Until(() => GameRun.Find<BazaarPage>() != null, "the bazaar");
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
            GameRun.Tap(RowButton<ShangDianItem>("energy", "GOU_MAI"));
            run.Until(() => GameRun.Find<cQueRenPage>() != null, "the quantity dialog");
            run.Frames(2);
            GameRun.Tap(GameRun.Button("QUE_REN"));
            run.Until(() => GameRun.Texts().Contains("NING_HUO_DE_LE"), "the bill");
            Assert.True(run.Sent("userItem/shopBuyItem"));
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
            run.AtHome("shoppoor", user => user["YuanBao"] = 5);
            OpenBazaarTab(run, "shangcheng");
            GameRun.Tap(RowButton<ShangDianItem>("energy", "GOU_MAI"));
            run.Until(() => GameRun.Texts().Contains("YUAN_BAO_BU_ZU"), "the message box");
            Assert.Null(GameRun.Find<cQueRenPage>());
            GameRun.Tap(GameRun.Button("CHONG_ZHI"));
            run.Until(() => GameRun.Find<RechargePanel>() != null, "the recharge tab");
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
            run.Until(() => GameRun.Find<cBaoXiang>() != null, "the opened pack");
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
            GameRun.Tap(RowButton<LibaoItem>("vip gift pack", "Goumai_XuyaoVIP"));
            run.Until(() => GameRun.Find<VipPage>() != null, "the VIP page");
            Assert.False(run.Sent("userItem/shopBuyItem"));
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
            Assert.Contains("VIP_TEQUAN_1\n", texts);
            Assert.Contains("VIP_TEQUAN_2\n", texts);
            Assert.Contains("VIP_INFO_LEVEL_0\n", texts);
            GameRun.Tap(GameRun.Button("CHONG_ZHI"));
            run.Until(() => GameRun.Find<RechargePanel>() != null, "the recharge tab");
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
            run.Until(() => run.Sent("RecordOrder") && GameRun.Texts().Contains("AGAINCHONGZHI"), "the unpaid tip");
            run.Frames(5);
            Assert.Equal(100, GameDataMng.UserInfo.YuanBao);
            Assert.Equal(100, (int)account.User["YuanBao"]);
            Assert.Equal(0, (int)account.User["AccRecharge"]);
        }
    }
}
