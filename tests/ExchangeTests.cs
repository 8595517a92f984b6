using System.Threading;
using System.Text.RegularExpressions;
using Xunit;

namespace Tests
{
    /// <summary>The exchange (from level 10) and the auction house, as a person uses them from town.</summary>
    public class ExchangeTests
    {
        const string Register = "ExChange/ExChangePanel/_exChangeRegisterPanel/";

        static Client OpenExchange()
        {
            var client = Client.InTown(10);
            client.Click("InGameHudPanel/go_btn_AuctionButton");
            client.WaitFor("[ExChange/ExChangePanel]");
            return client;
        }

        /// <summary>Lists one of the five skill books (second slot of the register tab) at the lowest price.</summary>
        static void ListSkillBook(Client client)
        {
            client.Click("ExChangePanel/TabGroup/1");
            Assert.Contains(Register + "CurResisterCountLbl: Listed 0/5", client.WaitFor(Register + "Grid/1/label_Count: 5"));
            client.Click(Register + "Grid/1");
            client.Click("ItemDevidePanel/go_btn_Ok");
            client.WaitFor(Register + "SellItemNameLbl: ");
            client.Click(Register + "RegisterBtn");
            client.Click("PopupPanel/Button/1");
            Assert.Contains(Register + "CurResisterCountLbl: Listed 1/5", client.WaitFor("infoLabel: Your item is listed."));
        }

        [Fact]
        public void TheExchangeStaysClosedBelowLevelTen()
        {
            using (var client = Client.InTown(9))
            {
                client.Click("InGameHudPanel/go_btn_AuctionButton");
                Assert.DoesNotContain("[ExChange/ExChangePanel]", client.WaitFor("infoLabel: Your level is too low to trade."));
            }
        }

        [Fact]
        public void ListingAnItemTakesItFromTheBagAndTakingItBackClearsTheListing()
        {
            using (var client = OpenExchange())
            {
                ListSkillBook(client);
                Assert.Contains(Register + "Grid/1/label_Count: 4", client.LastShow);
                client.Click(Register + "LeftTabGroup/1");
                Assert.Contains(Register + "CollectionGrid/0/CntLbl: 1", client.WaitFor(Register + "CollectionGrid/0/NameLbl: Skill book"));
                client.Click(Register + "CollectionGrid/0");
                client.Click("PopupPanel/Button/1");
                string back = client.WaitFor("infoLabel: Your item is taken back.");
                Assert.Contains(Register + "CurResisterCountLbl: Listed 0/5", back);
                Assert.Contains(Register + "EmptyCollectionLbl: Nothing listed.", back);
            }
        }

        [Fact]
        public void AnotherAccountFindsAndBuysTheListingAndTheSellerSeesTheSale()
        {
            using (var seller = OpenExchange())
            {
                ListSkillBook(seller);
                using (var buyer = OpenExchange())
                {
                    const string Search = "ExChange/ExChangePanel/_exChangeSearchPanel/";
                    buyer.Click(Search + "LeftSubTabGroup/1");
                    Assert.Contains(Search + "SearchGrid/0/SelectCostValueLbl: 1", buyer.WaitFor(Search + "SearchGrid/0/NameLbl: Skill book"));
                    buyer.Click(Search + "SearchGrid/0");
                    buyer.Click("DetailPanelPref(Clone)/go_btn_Buy");
                    buyer.Click("PopupPanel/Button/1");
                    buyer.WaitFor("infoLabel: Purchase complete.");
                }
                Assert.Contains(Register + "CurResisterCountLbl: Listed 0/5", seller.WaitFor("(Skill book)이 판매되었습니다."));
                seller.Click("ExChangePanel/TabGroup/2");
                Assert.Contains("_exChangeHistoryPanel/Grid/0/GetCostValueLbl: 1", seller.WaitFor("_exChangeHistoryPanel/Grid/0/NameLbl: Skill book"));
            }
        }

        [Fact]
        public void ABidAboveTheWalletIsRefusedAndABidWithinItBecomesTheLotsPrice()
        {
            using (var client = Client.InTown())
            {
                client.Click("InGameHudPanel/go_btn_MainAuctionButton");
                string lot = client.WaitFor("MainAuctionPanel/ItemNameLabel: Skill book");
                string bid = Regex.Match(lot, @"NewTenderValueGroup/PriceLabel: (\d+)").Groups[1].Value;
                Thread.Sleep(1500); // a lot takes bids from its timer's second tick on
                client.Click("MainAuctionPanel/PlusButton_1000");
                client.Click("MainAuctionPanel/TenderButton");
                Assert.Contains("NewTenderValueGroup/PriceLabel: " + bid, client.WaitFor("infoLabel: Not enough money for this bid."));
                Thread.Sleep(1500);
                client.Click("MainAuctionPanel/TenderButton");
                Assert.Contains("AuctionObject(Clone)/NowTenderValueLabel: " + bid, client.WaitFor("infoLabel: Your bid is placed."));
            }
        }
    }
}
