/*
 * End-to-end tests of the in-game store, driven through a Client that clicks UI paths, types into
 * fields and waits until a given text appears in the shown screen dump, which WaitFor returns and
 * LastShow keeps. Each test opens its own client in town, optionally with purchases that succeed,
 * another market, packages still on sale, or a set level. It then walks a flow through the store,
 * buy popups, shortage panel, mail or options, and checks the counters: as the asserts read them,
 * label_Value/1 is gold, /2 rubies and /3 dia. The starting gold is 1,000, so every later gold
 * figure is that minus what was bought.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace Tests
{
    /// <summary>The store: buying with game money, a real-money purchase that the billing leaves unpaid, Ella's blessing, coupons.</summary>
    public class StoreTests
    {
        /// <summary>In the store, selects the row of the named item.</summary>
        internal static void SelectRow(Client client, string name) =>
            client.Click("NormGrid/" + Regex.Match(client.WaitFor("ItemName: " + name), @"NormGrid/(\d+)/ItemName: " + name).Groups[1].Value);

        /// <summary>
        /// The default quantity of one potion takes gold from 1,000 to 950, so a potion costs 50.
        /// The coat then takes 950 to 650, a cost of 300.
        /// </summary>
        [Fact]
        public void BuyingAPotionTakesGoldAndListsTheItem()
        {
            using (var client = Client.InTown())
            {
                client.Click("InGameHudPanel/go_btn_Store");
                Assert.Contains("label_Value/1: 1,000", client.WaitFor("NormGrid/0/ItemName: Health potion"));
                client.Click("StorePanel/BuyBtn");
                // The buy popup has to be shown before its confirm button is clicked.
                client.WaitFor("[Store/PopupBuyPanel]");
                client.Click("PopupBuyPanel/Button/1");
                string shown = client.WaitFor("Grid_recvItemList/0/label_Name: Health potion");
                // The received-items panel appears only after the buy popup has been confirmed.
                Assert.Contains("label_MainTitle: Items received", shown);
                Assert.Contains("label_Value/1: 950", shown);
                // the Growth tab's rows sell to any class, and a row of its Accessories group is no VIP pack
                client.Click("RecvItemListPanel/go_OkBtn");
                // Closing the received-items panel first clears the way for the store's tab
                // buttons.
                client.Click("StorePanel/MainTab/3");
                client.WaitFor("PremGrid/0/Center/TitleLbl: Health potion");
                client.Click("StorePanel/SubTab/2");
                client.WaitFor("PremGrid/0/Center/TitleLbl: Coat");
                client.Click("PremGrid/0/Center/BuyBtn");
                client.Click("PopupPanel/Button/1");
                Assert.Contains("label_Value/1: 650", client.WaitFor("Grid_recvItemList/0/label_Name: Coat"));
            }
        }

        /// <summary>
        /// One plus press raises the quantity to two, and the total of 600 implies 300 a blade. The
        /// received list then has a second row, index 1, so each blade arrives as its own piece and
        /// not as one stack.
        /// </summary>
        [Fact]
        public void TwoOldBladesBoughtAreTwoPiecesInTheBag()
        {
            using (var client = Client.InTown())
            {
                client.Click("InGameHudPanel/go_btn_Store");
                SelectRow(client, "Old blade");
                client.Click("StorePanel/PlusBtn/1");
                client.WaitFor("label_TotalCost_Value: 600");
                client.Click("StorePanel/BuyBtn");
                client.Click("PopupBuyPanel/Button/1");
                client.WaitFor("Grid_recvItemList/1/label_Name: Old blade");
                // The inventory button is only clicked after the store has been left.
                client.LeaveStore();
                client.Click("InGameHudPanel/go_btn_Inven");
                client.Click("m_InfoGroup/1/invenGrid/1"); // the bag's equipment first: the second blade
                client.WaitFor("m_InfoGroup/1/ItemDetailPanelParent/DetailPanelPref(Clone)/label_Name: Old blade");
            }
        }

        /// <summary>
        /// With payments left unpaid by default, confirming the ruby row ends in a failure notice.
        /// The ruby counter stays at 0 and no received-items panel opens.
        /// </summary>
        [Fact]
        public void UnpaidInAppPurchaseGrantsNothing()
        {
            using (var client = Client.InTown())
            {
                client.Click("InGameHudPanel/go_btn_Store");
                client.WaitFor("[Store/StorePanel]");
                client.Click("StorePanel/MainTab/2");
                client.Click("StorePanel/SubTab/2");
                // The packages and ruby subtab labels are in the same dump that the wait returns
                // for the ruby row.
                Assert.Contains("StorePanel/SubTab/1/Label: Packages", client.WaitFor("PremGrid/0/Center/TitleLbl: 100 Ruby"));
                Assert.Contains("StorePanel/SubTab/2/Label: Ruby", client.LastShow);
                Assert.DoesNotContain("NormGrid/", client.LastShow); // each tab lists only its own rows
                client.Click("PremGrid/0/Center/BuyBtn");
                client.WaitFor("InfoLabel: 100 Ruby");
                client.Click("PopupPanel/Button/1");
                string shown = client.WaitFor("InfoLabel: The payment was not completed.");
                Assert.Contains("label_Value/2: 0", shown);
                Assert.DoesNotContain("[RecvItemList/RecvItemListPanel]", shown);
                client.Click("PopupPanel/Button/1");
                // Going back to the first main tab swaps the premium grid for the normal grid.
                client.Click("StorePanel/MainTab/1");
                Assert.DoesNotContain("PremGrid/", client.WaitFor("NormGrid/0/ItemName: Health potion"));
            }
        }

        /// <summary>
        /// BuyRubies returns the dump that shows the store's ruby counter. Reopening the store
        /// checks that the 100 rubies were kept and are not just drawn once.
        /// </summary>
        [Fact]
        public void PaidInAppPurchaseGrantsTheRubies()
        {
            using (var client = Client.InTown(paid: true))
            {
                Assert.Contains("StorePanel/label_Value/2: 100", client.BuyRubies());
                client.Click("InGameHudPanel/go_btn_Store");
                client.WaitFor("StorePanel/label_Value/2: 100");
            }
        }

        /// <summary>
        /// The same paid purchase is made under a different market setting, and the result is
        /// judged by the counter and the missing toast.
        /// </summary>
        [Fact]
        public void ThePaidPurchaseGoesThroughTheOtherMarket()
        {
            using (var client = Client.InTown(paid: true, market: "onestore"))
            {
                string shown = client.BuyRubies();
                Assert.Contains("StorePanel/label_Value/2: 100", shown);
                Assert.DoesNotContain("[ToastMessagePanel]", shown); // the first market's verification toasts, this one's does not
            }
        }

        /// <summary>
        /// The transformation potion costs 10 rubies, and the start has 0. Buying shows the
        /// shortage panel with a jump to the ruby shop, which lands on the 100 Ruby row with the
        /// counter still at 0.
        /// </summary>
        [Fact]
        public void ABuyWithoutRubiesLeadsToTheRubyShop()
        {
            using (var client = Client.InTown())
            {
                client.Click("InGameHudPanel/go_btn_Store");
                SelectRow(client, "Transformation potion");
                client.WaitFor("label_EachCost_Value: 10");
                client.Click("StorePanel/BuyBtn");
                client.WaitFor("GoodsLackPanel/go_btn_DirectMove/label_DirectMove: Ruby shop");
                client.Click("GoodsLackPanel/go_btn_DirectMove");
                Assert.Contains("label_Value/2: 0", client.WaitFor("PremGrid/0/Center/TitleLbl: 100 Ruby"));
            }
        }

        /// <summary>
        /// Three plus presses bring the total to 1,000, which is the whole starting gold. The first
        /// buy leaves 0, so pressing buy again on the same selection must run into the gold
        /// shortage.
        /// </summary>
        [Fact]
        public void ABuyWithoutGoldLeadsToTheGoldShop()
        {
            using (var client = Client.InTown())
            {
                client.Click("InGameHudPanel/go_btn_Store");
                client.WaitFor("NormGrid/0/ItemName: Health potion");
                client.Click("StorePanel/PlusBtn/3");
                client.WaitFor("label_TotalCost_Value: 1,000");
                client.Click("StorePanel/BuyBtn");
                client.WaitFor("[Store/PopupBuyPanel]");
                client.Click("PopupBuyPanel/Button/1");
                // Waiting for the zero balance keeps the second buy from racing the first.
                client.WaitFor("label_Value/1: 0");
                client.Click("StorePanel/BuyBtn");
                client.WaitFor("GoodsLackPanel/go_btn_DirectMove/label_DirectMove: Gold shop");
                client.Click("GoodsLackPanel/go_btn_DirectMove");
                Assert.Contains("label_Value/1: 0", client.WaitFor("PremGrid/0/Center/TitleLbl: 10,000 Gold"));
            }
        }

        /// <summary>
        /// The 10,000 Gold row is priced in rubies, so the shortage names Ruby. The jump stays
        /// inside the open store instead of reopening it.
        /// </summary>
        [Fact]
        public void APremiumGoldRowWithoutRubiesLeadsToTheRubyTabOfTheSameStore()
        {
            using (var client = Client.InTown())
            {
                client.Click("InGameHudPanel/go_btn_Store");
                client.Click("StorePanel/MainTab/2");
                client.Click("StorePanel/SubTab/3");
                client.WaitFor("PremGrid/0/Center/TitleLbl: 10,000 Gold");
                client.Click("PremGrid/0/Center/BuyBtn");
                client.WaitFor("GoodsLackPanel/label_Desc_CostType: Not enough Ruby.");
                client.Click("GoodsLackPanel/go_btn_DirectMove");
                client.WaitFor("PremGrid/0/Center/TitleLbl: 100 Ruby"); // the store stays open on its ruby tab
            }
        }

        /// <summary>
        /// The HUD button buys five units at 20 gold each, so gold falls from 1,000 to 900, and the
        /// second potion slot then shows 5.
        /// </summary>
        [Fact]
        public void TheHudBuysTheLowPotionWithGold()
        {
            using (var client = Client.InTown())
            {
                // the start bag holds 20 health potions and no speed potion: the HUD offers speed potions
                client.WaitFor("PurchasePotionBtnLbl: Buy Speed potion x5");
                client.Click("InGameHudPanel/PurchasePotionBtn");
                client.WaitFor("Bought, 1 a unit (cost 20)"); // the toast: the store row's count and unit cost
                client.WaitFor("PotionButton/PotionButton_1/Label: 5");
                client.Click("InGameHudPanel/go_btn_Store");
                client.WaitFor("StorePanel/label_Value/1: 900");
            }
        }

        /// <summary>
        /// The 100 rubies from BuyRubies pay for one transformation potion at 10, leaving 90.
        /// </summary>
        [Fact]
        public void RubiesFromAPaidPurchaseBuyARubyRow()
        {
            using (var client = Client.InTown(paid: true))
            {
                client.BuyRubies();
                client.Click("InGameHudPanel/go_btn_Store");
                SelectRow(client, "Transformation potion");
                client.WaitFor("label_EachCost_Value: 10");
                client.Click("StorePanel/BuyBtn");
                client.WaitFor("[Store/PopupBuyPanel]");
                client.Click("PopupBuyPanel/Button/1");
                string shown = client.WaitFor("Grid_recvItemList/0/label_Name: Transformation potion");
                Assert.Contains("label_Value/2: 90", shown);
            }
        }

        /// <summary>
        /// With packages left, the recommended popup shows the starter package at 0 of 1 bought.
        /// Buying it marks 1/1 and puts 300 rubies and 10 dia in the store. The rare enchant scroll
        /// then costs 1 dia, so dia drops to 9 and the rubies stay at 300.
        /// </summary>
        [Fact]
        public void TheRecommendedPopupSellsTheStarterPackageOnceAndItsDiaBuyADiaRow()
        {
            using (var client = Client.InTown(paid: true, packagesLeft: true))
            {
                // the day's packages follow the attendance board over the HUD
                Assert.Contains("RecommendPackagePanel/BuyCountLbl: ", client.WaitFor("RecommendPackagePanel/BuyBtnNameLbl: KRW 5,500"));
                // LastShow is the same dump the previous wait returned, so both parts of the count
                // label are checked on one screen.
                Assert.Contains(" 0/1", client.LastShow);
                client.Click("RecommendPackagePanel/GoPackageBtn");
                client.Click("PopupPanel/Button/1");
                client.WaitFor("RecommendPackagePanel/BuyCountLbl: Bought 1/1");
                client.Click("RecommendPackagePanel/CloseBtn");
                // The popup has to be closed before the HUD store button can be reached.
                client.Click("InGameHudPanel/go_btn_Store");
                Assert.Contains("StorePanel/label_Value/2: 300", client.WaitFor("StorePanel/label_Value/3: 10"));
                SelectRow(client, "Rare weapon enchant scroll");
                client.WaitFor("label_EachCost_Value: 1");
                client.Click("StorePanel/BuyBtn");
                client.Click("PopupBuyPanel/Button/1");
                string shown = client.WaitFor("Grid_recvItemList/0/label_Name: Rare weapon enchant scroll");
                Assert.Contains("StorePanel/label_Value/3: 9", shown);
                Assert.Contains("StorePanel/label_Value/2: 300", shown);
            }
        }

        /// <summary>
        /// The subscription tab is the fifth main tab. Buying the monthly pass raises rubies to 300
        /// at once, and the day's goods come as a mail that is checked after leaving the store.
        /// </summary>
        [Fact]
        public void TheMonthlyPassInTheSubscriptionTabSendsTheDaysGoodsByMail()
        {
            using (var client = Client.InTown(paid: true))
            {
                client.Click("InGameHudPanel/go_btn_Store");
                client.WaitFor("[Store/StorePanel]");
                client.Click("StorePanel/MainTab/5");
                Assert.Contains("RegularGrid/0/Center/BuyLabel: KRW 11,000", client.WaitFor("RegularGrid/0/Center/TitleLbl: Monthly pass"));
                client.Click("RegularGrid/0/Center/BuyBtn");
                client.WaitFor("InfoLabel: Monthly pass");
                client.Click("PopupPanel/Button/1");
                client.WaitFor("StorePanel/label_Value/2: 300");
                client.LeaveStore();
                client.Click("InGameHudPanel/go_btn_Mail");
                client.WaitFor("label_Message: Today's goods from your monthly pass.");
            }
        }

        /// <summary>
        /// The client starts at level 10, and the side menu's growth package panel sends the buyer
        /// to the store's third premium row. After the purchase, the reward mail must appear
        /// exactly once. Assert.Single over the regex matches fails if the reward is sent twice.
        /// </summary>
        [Fact]
        public void TheGrowthPackageFromTheSideMenuRewardsTheLevelReached()
        {
            using (var client = Client.InTown(10, paid: true))
            {
                client.Click("SideMenuBtnGroup/SideMenuBtnContentPref(Clone)");
                client.WaitFor("GrowPackagePanel/TitleLbl: Growth package");
                client.Click("GrowPackagePanel/BuyBtn");
                client.WaitFor("PremGrid/2/Center/TitleLbl: Growth package");
                client.Click("PremGrid/2/Center/BuyBtn");
                client.WaitFor("InfoLabel: Growth package");
                client.Click("PopupPanel/Button/1");
                // The toast marks the end of the purchase, before the store is left.
                client.WaitFor("[ToastMessagePanel]");
                client.LeaveStore();
                client.Click("InGameHudPanel/go_btn_Mail");
                string mail = client.WaitFor("label_Message: Your growth package reward.");
                Assert.Single(Regex.Matches(mail, "label_Message: Your growth package reward."));
            }
        }

        /// <summary>
        /// The first blessing option moves the blessing from 0.0% to 10.0% on both the panel and
        /// the HUD. Gold falls from 1,000 to 800, so it costs 200.
        /// </summary>
        [Fact]
        public void EllaBlessingIsBoughtWithGold()
        {
            using (var client = Client.InTown())
            {
                client.Click("InGameHudPanel/EllaBlessBtn");
                client.WaitFor("PercentLbl: Blessing : 0.0%");
                client.Click("EllaBlessBtnGroup/1");
                client.WaitFor("InfoLabel: Buy the blessing?");
                client.Click("PopupPanel/Button/1");
                string shown = client.WaitFor("infoLabel: The blessing was bought.");
                Assert.Contains("PercentLbl: Blessing : 10.0%", shown);
                Assert.Contains("InGameHudPanel/EllaTimeLbl: 10.0%", shown);
                client.Click("EllaBlessPanel/CloseBtn");
                client.Click("InGameHudPanel/go_btn_Store");
                // Waiting for the panel first means the gold read belongs to the store's own
                // counter.
                client.WaitFor("[Store/StorePanel]");
                client.WaitFor("label_Value/1: 800");
            }
        }

        [Fact]
        public void ACouponGrantsItsGoodsOnceAndAnUnknownOneIsRefused()
        {
            using (var client = Client.InTown())
            {
                client.Click("InGameHudPanel/go_btn_Option");
                client.WaitFor("[OptionPanel]");
                // The order matters: the unknown code must be refused, the first use of WELCOME
                // accepted, and the second refused as already used. Reordering the tuples would
                // change which toast each try expects.
                foreach (var (code, toast) in new[] { ("NOSUCH", "This coupon does not exist."), ("WELCOME", "The coupon was used."), ("WELCOME", "This coupon was already used.") })
                {
                    // The coupon field is reopened on each try, so the three codes are entered
                    // separately.
                    client.Click("OptionPanel/CuponBtn");
                    client.Type("OptionPanel/InputCupon", code);
                    client.Click("OptionPanel/CuponOkBtn");
                    client.WaitFor("infoLabel: " + toast);
                }
                client.Click("OptionPanel/CloseBtn");
                client.Click("InGameHudPanel/go_btn_Mail");
                // The coupon's gift is the second mail in the list. Taking all puts five health
                // potions in the second received row.
                client.WaitFor("Grid_MailList/1/go_Center/label_Message: Your coupon's gift.");
                client.Click("MailboxPanel/go_btn_RecvAll");
                string taken = client.WaitFor("Grid_recvItemList/1/label_Name: Health potion");
                Assert.Contains("Grid_recvItemList/1/label_Cnt: x5", taken);
            }
        }

        /// <summary>
        /// The packages subtab fills at least three premium rows. Switching to the gold subtab must
        /// leave only row 0, with no leftover row 1 and no "Sold out" mark from the longer list.
        /// </summary>
        [Fact]
        public void RowsPastTheEndOfTheGoldTabKeepNoPackage()
        {
            using (var client = Client.InTown())
            {
                client.Click("InGameHudPanel/go_btn_Store");
                client.WaitFor("[Store/StorePanel]");
                client.Click("StorePanel/MainTab/2");
                client.Click("StorePanel/SubTab/1");
                client.WaitFor("PremGrid/2/Center/TitleLbl: Growth package");
                client.Click("StorePanel/SubTab/3");
                string gold = client.WaitFor("PremGrid/0/Center/TitleLbl: 10,000 Gold");
                Assert.DoesNotContain("PremGrid/1/", gold);
                Assert.DoesNotContain("Sold out", gold);
            }
        }

        /// <summary>
        /// The enchant scroll costs 1 dia, and without dia the shortage panel names Dia but has no
        /// jump button, unlike the ruby and gold shortages.
        /// </summary>
        [Fact]
        public void ADiaShortageOffersNoWayToTheShop()
        {
            using (var client = Client.InTown())
            {
                client.Click("InGameHudPanel/go_btn_Store");
                SelectRow(client, "Rare weapon enchant scroll");
                client.WaitFor("label_EachCost_Value: 1");
                client.Click("StorePanel/BuyBtn");
                Assert.DoesNotContain("label_DirectMove", client.WaitFor("GoodsLackPanel/label_Desc_CostType: Not enough Dia."));
            }
        }
    }
}
