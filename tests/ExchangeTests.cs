/*
 * Drives the exchange and the auction house from town with one or two clients, checking listings,
 * purchases, take-backs, mail and bids through screen labels. OpenExchange puts a level 10
 * character on the exchange. ListSkillBooks, FindListing and Buy chain into the buying flow, and
 * TakeMail carries on from the exchange to the mailbox. Listings are found by price alone, so each
 * test lists at a price no other test uses. With two clients, the seller always lists before the
 * buyer searches, and the seller's screen is then awaited for the effect of the buyer's action.
 */
using System.Threading;
using System.Text.RegularExpressions;
using Xunit;

namespace Tests
{
    /// <summary>The exchange (from level 10) and the auction house, as a person uses them from town.</summary>
    public class ExchangeTests
    {
        /// <summary>
        /// Path prefixes of the exchange's three tabs, joined to the element names in the calls
        /// below.
        /// </summary>
        const string Register = "ExChange/ExChangePanel/_exChangeRegisterPanel/";
        const string Search = "ExChange/ExChangePanel/_exChangeSearchPanel/";
        const string History = "ExChange/ExChangePanel/_exChangeHistoryPanel/";

        static Client OpenExchange(bool paid = false)
        {
            // Level 10 is the exchange's opening level, as the below-ten test shows.
            var client = Client.InTown(10, paid);
            client.Click("InGameHudPanel/go_btn_AuctionButton");
            client.WaitFor("[ExChange/ExChangePanel]");
            return client;
        }

        /// <summary>Lists skill books (second slot of the register tab) at a typed count and price; returns the show after the listing.</summary>
        static string ListSkillBooks(Client client, int count, int price, int listed = 1)
        {
            client.Click("ExChangePanel/TabGroup/Register");
            // Register grid row 1 holds the skill books, and its count label must be present
            // before the slot is tapped.
            client.WaitFor(Register + "Grid/1/label_Count: ");
            client.Click(Register + "Grid/1");
            // The divide panel's OK takes the slot into the sell form, whose item name is awaited
            // next.
            client.Click("ItemDevidePanel/go_btn_Ok");
            client.WaitFor(Register + "SellItemNameLbl: Skill book");
            // A count of -3 is clamped up: the label must read 1, and the trailing newline keeps a
            // longer number such as 10 from matching.
            client.Type(Register + "InputCountValue", "-3");
            client.WaitFor(Register + "InputCountValue/label: 1\n");
            client.Type(Register + "InputCountValue", count.ToString());
            client.Type(Register + "InputCostValue", price.ToString());
            // The price is awaited with N0 grouping, so 5011 shows as "5,011", and it is checked
            // on the same screen as the count.
            Assert.Contains(Register + "InputCostValue/label: " + price.ToString("N0"), client.WaitFor(Register + "InputCountValue/label: " + count));
            client.Click(Register + "RegisterBtn");
            client.Click("PopupPanel/Button/1");
            // listed is the listing count expected after this one, so in the loop of five the
            // fifth call waits for "Listed 5/".
            return client.WaitFor(Register + "CurResisterCountLbl: Listed " + listed + "/");
        }

        /// <summary>Finds the listing of the given price among the skill books and clicks it; returns its row.</summary>
        static string FindListing(Client client, int price)
        {
            client.Click("ExChangePanel/TabGroup/Search");
            // Search sub tab 1 is the materials list, which holds the skill books.
            client.Click(Search + "LeftSubTabGroup/LeftSubTab1");
            string found = client.WaitFor("Center/SelectCostValueLbl: " + price.ToString("N0"));
            Assert.Contains(Search + "SelectTabLbl: Materials", found);
            // Takes the row number of the line whose price matches exactly; the line end keeps
            // 5,011 from matching a longer price.
            string row = Regex.Match(found, @"SearchGrid/(\d+)/Center/SelectCostValueLbl: " + Regex.Escape(price.ToString("N0")) + "\r?\n").Groups[1].Value;
            client.Click(Search + "SearchGrid/" + row);
            return row;
        }

        static void Buy(Client buyer, int price)
        {
            FindListing(buyer, price);
            // The buy button sits on a cloned detail panel, and the confirm popup completes the
            // purchase.
            buyer.Click("DetailPanelPref(Clone)/go_btn_Buy");
            buyer.Click("PopupPanel/Button/1");
            buyer.WaitFor("infoLabel: Purchase complete.");
        }

        /// <summary>From the exchange to the mailbox: takes the newest mail, whose text is given; returns the received items' show.</summary>
        static string TakeMail(Client client, string text)
        {
            // Back leaves the exchange for the HUD. Mail row 0 is the newest and is awaited by its
            // text before it is received.
            client.Click("ExChangePanel/BackBtn");
            client.Click("InGameHudPanel/go_btn_Mail");
            client.WaitFor("Grid_MailList/0/go_Center/label_Message: " + text);
            client.Click("MailboxPanel/Grid_MailList/0/go_Center/go_btn_Recv");
            return client.WaitFor("[RecvItemList/RecvItemListPanel]");
        }

        [Fact]
        public void TheExchangeStaysClosedBelowLevelTen()
        {
            using (var client = Client.InTown(9))
            {
                client.Click("InGameHudPanel/go_btn_AuctionButton");
                // A level 9 character gets the toast and no exchange panel.
                Assert.DoesNotContain("[ExChange/ExChangePanel]", client.WaitFor("infoLabel: Your level is too low to trade."));
            }
        }

        [Fact]
        public void ATypedCountAndPriceMakeTheListingAndABuyerShortOfGoldIsRefused()
        {
            using (var seller = OpenExchange())
            {
                // Listing 2 of the starting 5 books leaves 3 in the register grid.
                Assert.Contains(Register + "Grid/1/label_Count: 3", ListSkillBooks(seller, 2, 5011));
                using (var buyer = OpenExchange())
                {
                    string row = FindListing(buyer, 5011);
                    // The row found by price shows the 2 books listed.
                    Assert.Contains(Search + "SearchGrid/" + row + "/Center/CntLbl: 2", buyer.LastShow);
                    buyer.Click("DetailPanelPref(Clone)/go_btn_Buy");
                    buyer.Click("PopupPanel/Button/1");
                    // A new level 10 buyer cannot pay 5,011, and the refusal toast is awaited.
                    buyer.WaitFor("infoLabel: 재화가 부족 합니다");
                }
            }
        }

        [Fact]
        public void TakingAListingBackSendsItsItemsByMail()
        {
            using (var client = OpenExchange())
            {
                ListSkillBooks(client, 2, 312);
                client.Click(Register + "LeftTabGroup/Collection");
                // The collection tab lists the client's own listing with count 2 and price 312.
                Assert.Contains(Register + "CollectionGrid/0/Center/CntLbl: 2", client.WaitFor(Register + "CollectionGrid/0/Center/GetCostValueLbl: 312"));
                client.Click(Register + "CollectionGrid/0");
                client.Click("PopupPanel/Button/1");
                string back = client.WaitFor("infoLabel: Your item is taken back.");
                // Taking it back empties the list, 0 of 5 listed, with no row left.
                Assert.Contains(Register + "CurResisterCountLbl: Listed 0/5", back);
                Assert.Contains(Register + "EmptyCollectionLbl: Nothing listed.", back);
                Assert.DoesNotContain("CollectionGrid/0/Center/NameLbl", back);
                // The two books come back by mail.
                Assert.Contains("Grid_recvItemList/0/label_Cnt: x2", TakeMail(client, "Your exchange listing, taken back."));
                client.Click("RecvItemListPanel/go_OkBtn");
                client.Click("MailboxPanel/go_btn_Prev");
                client.Click("InGameHudPanel/go_btn_AuctionButton");
                client.Click("ExChangePanel/TabGroup/Register");
                // Back in the register tab the grid shows all 5 again: the 3 left plus the 2
                // returned.
                client.WaitFor(Register + "Grid/1/label_Count: 5");
            }
        }

        [Fact]
        public void ABuyerGetsTheItemsByMailAndTheSellerThePriceAndTakingBackTheSoldListingIsRefused()
        {
            using (var seller = OpenExchange())
            {
                ListSkillBooks(seller, 2, 313);
                seller.Click(Register + "LeftTabGroup/Collection");
                seller.WaitFor(Register + "CollectionGrid/0/Center/GetCostValueLbl: 313");
                using (var buyer = OpenExchange())
                {
                    Buy(buyer, 313);
                    // the sale's toast, while it stands
                    Assert.Contains(Register + "CurResisterCountLbl: Listed 0/5", seller.WaitFor("(Skill book)이 판매되었습니다."));
                    // The buyer's mail carries both books.
                    string taken = TakeMail(buyer, "Your purchase from the exchange.");
                    Assert.Contains("Grid_recvItemList/0/label_Name: Skill book", taken);
                    Assert.Contains("Grid_recvItemList/0/label_Cnt: x2", taken);
                }
                // Taking back a sold listing brings a popup whose text is not the take-back toast,
                // and the same button dismisses it.
                seller.Click(Register + "CollectionGrid/0");
                seller.Click("PopupPanel/Button/1");
                string refused = seller.WaitFor("PopupPanel/InfoLabel: ");
                Assert.DoesNotContain("infoLabel: Your item is taken back.", refused);
                seller.Click("PopupPanel/Button/1");
                // The seller's price arrives by mail as a count of 313.
                Assert.Contains("Grid_recvItemList/0/label_Cnt: x313", TakeMail(seller, "Your exchange listing sold: here is its price."));
            }
        }

        [Fact]
        public void TheHistoryListsSalesUnderSellAndPurchasesUnderBuy()
        {
            using (var seller = OpenExchange())
            {
                ListSkillBooks(seller, 1, 314);
                using (var buyer = OpenExchange())
                {
                    Buy(buyer, 314);
                    seller.WaitFor("(Skill book)이 판매되었습니다.");
                    buyer.Click("ExChangePanel/TabGroup/History");
                    // The history tab opens on its sell list, which is empty for the buyer.
                    Assert.Contains(History + "EmptyListLbl", buyer.WaitFor(History + "PageLbl: 1"));
                    buyer.Click(History + "LeftTabGroup/Buy");
                    buyer.WaitFor(History + "Grid/0/Center/GetCostValueLbl: 314");
                }
                seller.Click("ExChangePanel/TabGroup/History");
                // The seller's sell list holds the sale, and its buy list is empty.
                Assert.Contains(History + "Grid/0/Center/NameLbl: Skill book", seller.WaitFor(History + "Grid/0/Center/GetCostValueLbl: 314"));
                seller.Click(History + "LeftTabGroup/Buy");
                seller.WaitFor(History + "EmptyListLbl");
            }
        }

        [Fact]
        public void RubiesBoughtRaiseTheListingLimitOnceItIsFull()
        {
            using (var client = OpenExchange(paid: true))
            {
                client.Click("ExChangePanel/BackBtn");
                // Rubies are bought from the HUD, so the exchange is closed first and reopened
                // after.
                client.BuyRubies();
                client.Click("InGameHudPanel/go_btn_AuctionButton");
                // Five listings at prices 321 to 325, each waiting for its own listed count from 1
                // to 5.
                for (int i = 1; i <= 5; i++)
                    ListSkillBooks(client, 1, 320 + i, i);
                // A sixth attempt at the full limit asks to pay. Confirming raises the limit to 6
                // while 5 stay listed.
                client.Click(Register + "Grid/1");
                client.Click("ItemDevidePanel/go_btn_Ok");
                client.Click(Register + "RegisterBtn");
                client.Click("PopupPanel/Button/1");
                client.WaitFor(Register + "CurResisterCountLbl: Listed 5/6");
            }
        }

        [Fact]
        public void ABidAboveTheWalletIsRefusedAndABidWithinItBecomesTheLotsPrice()
        {
            using (var client = Client.InTown())
            {
                client.Click("InGameHudPanel/go_btn_MainAuctionButton");
                string lot = client.WaitFor("MainAuctionPanel/ItemNameLabel: Skill book");
                // The bid the lot offers next is read before any button is used.
                string bid = Regex.Match(lot, @"NewTenderValueGroup/PriceLabel: (\d+)").Groups[1].Value;
                Thread.Sleep(1500); // a lot takes bids from its timer's second tick on
                // Adding 1000 lifts the bid beyond the new character's wallet. After the refusal,
                // the price label is back at the offered bid.
                client.Click("MainAuctionPanel/PlusButton_1000");
                client.Click("MainAuctionPanel/TenderButton");
                Assert.Contains("NewTenderValueGroup/PriceLabel: " + bid, client.WaitFor("infoLabel: Not enough money for this bid."));
                Thread.Sleep(1500);
                // Tendering again without the addition places the offered bid, which becomes the
                // lot's current price.
                client.Click("MainAuctionPanel/TenderButton");
                Assert.Contains("AuctionObject(Clone)/NowTenderValueLabel: " + bid, client.WaitFor("infoLabel: Your bid is placed."));
            }
        }

        /// <summary>Opens the auction house and bids the first lot's next price; returns that price.</summary>
        static int Bid(Client client)
        {
            client.Click("InGameHudPanel/go_btn_MainAuctionButton");
            string lot = client.WaitFor("MainAuctionPanel/ItemNameLabel: Skill book");
            Thread.Sleep(1500); // a lot takes bids from its timer's second tick on
            client.Click("MainAuctionPanel/TenderButton");
            client.WaitFor("infoLabel: Your bid is placed.");
            // The price is parsed from the screen taken before the tender, so it is the amount
            // that was bid.
            return int.Parse(Regex.Match(lot, @"NewTenderValueGroup/PriceLabel: (\d+)").Groups[1].Value);
        }

        [Fact]
        public void AnOutbidAccountsRefundShowsOnItsScreenAtOnce()
        {
            using (var seller = Client.InTown())
            using (var buyer = Client.InTown())
            {
                int bid = Bid(seller);
                // Escape closes the auction panel before the mailbox is opened.
                seller.Send("key Escape");
                seller.Click("InGameHudPanel/go_btn_Mail");
                // The value at label_Value/1 drops from 1,000 by the bid, so a bid of 300 shows
                // 700.
                seller.WaitFor("MailboxPanel/label_Value/1: " + (1000 - bid).ToString("N0"));
                // The second account bids the lot's next price and outbids the first. Without
                // reopening the mailbox, the first client must then see 1,000 again.
                Bid(buyer);
                seller.WaitFor("MailboxPanel/label_Value/1: 1,000");
            }
        }
    }
}
