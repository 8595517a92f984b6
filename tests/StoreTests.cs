using Xunit;

namespace Tests
{
    /// <summary>The store: buying with game money, and a real-money purchase that the billing leaves unpaid.</summary>
    public class StoreTests
    {
        [Fact]
        public void BuyingAPotionTakesGoldAndListsTheItem()
        {
            using (var client = Client.InTown())
            {
                client.Click("InGameHudPanel/go_btn_Store");
                Assert.Contains("label_Value/1: 1,000", client.WaitFor("NormGrid/0/ItemName: Health potion"));
                client.Click("StorePanel/BuyBtn");
                client.WaitFor("[Store/PopupBuyPanel]");
                client.Click("PopupBuyPanel/Button/1");
                string shown = client.WaitFor("Grid_recvItemList/0/label_Name: Health potion");
                Assert.Contains("label_MainTitle: Purchase complete", shown);
                Assert.Contains("label_Value/1: 950", shown);
            }
        }

        [Fact]
        public void UnpaidInAppPurchaseGrantsNothing()
        {
            using (var client = Client.InTown())
            {
                client.Click("InGameHudPanel/go_btn_Store");
                client.WaitFor("[Store/StorePanel]");
                client.Click("StorePanel/MainTab/2");
                client.WaitFor("PremGrid/0/TitleLbl: 100 Ruby");
                client.Click("PremGrid/0/BuyBtn");
                client.WaitFor("InfoLabel: 100 Ruby");
                client.Click("PopupPanel/Button/1");
                string shown = client.WaitFor("InfoLabel: The payment was not completed.");
                Assert.Contains("label_Value/2: 0", shown);
                Assert.DoesNotContain("[RecvItemList/RecvItemListPanel]", shown);
            }
        }
    }
}
