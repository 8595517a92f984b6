/*
 * Drives the running game client through its screens by clicking element paths and waiting for
 * label text, to check items: the starting bag and gear, potions, equipping, extraction, selling,
 * locking, enchanting, storage, quick slots and usable items. Each test opens its own client
 * already in town and disposes it at the end, so no screen state carries from one test to the
 * next. A path names an element by its place in the hierarchy, and the text after the colon is the
 * value that element shows. The text WaitFor returns is often asserted again, so that two values
 * are checked in one shown state. BuyAndPick is shared by the tests for bought usable items.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace Tests
{
    public class ItemTests
    {
        /// <summary>
        /// Prefix of the detail panel opened from a bag cell. The detail opened from an equip slot
        /// sits under AdministerPanel/ItemDetailPanelParent instead, so those clicks spell out the
        /// full path.
        /// </summary>
        const string Detail = "m_InfoGroup/1/ItemDetailPanelParent/DetailPanelPref(Clone)/";

        [Fact]
        public void StartItemsAreInTheBagAndAPotionIsUsed()
        {
            // Disposing the client at the end of the block closes it even when an assertion fails.
            using (var client = Client.InTown())
            {
                client.Click("InGameHudPanel/PurchasePotionBtn");
                // One purchase takes the second HUD potion button from 0 to 5, as the HUD potion
                // test below also shows.
                client.WaitFor("PotionButton/PotionButton_1/Label: 5");
                client.Click("InGameHudPanel/go_btn_Inven");
                // The bag's first cell holds the 20 starting health potions.
                client.WaitFor("invenGrid/0/label_Count: 20");
                client.Click("m_InfoGroup/1/invenGrid/0");
                // The type label is checked in the same returned text as the name, so both belong
                // to the detail of cell 0.
                Assert.Contains(Detail + "label_Type: Type: Healing potion", client.WaitFor(Detail + "label_Name: Health potion"));
                client.Click(Detail + "btn_Use"); // at full hit points the health potion is kept
                client.Click("m_InfoGroup/1/invenGrid/1");
                client.WaitFor(Detail + "label_Name: Speed potion");
                client.Click(Detail + "btn_Use");
                // The health potion stack stays at 20 because that potion was kept, while the
                // speed potion stack drops from 5 to 4.
                Assert.Contains("invenGrid/0/label_Count: 20", client.WaitFor("invenGrid/1/label_Count: 4"));
            }
        }

        [Fact]
        public void TheStartWeaponIsUnequippedAndEquipped()
        {
            using (var client = Client.InTown())
            {
                client.Click("InGameHudPanel/go_btn_Inven");
                client.WaitFor("label_Atk: 10");
                // Equip slot 1 holds the weapon. Clicking it opens the detail under
                // AdministerPanel, not under Detail.
                client.Click("goEquipSlot/1/exampleInventorySlotPref(Clone)");
                Assert.Contains("label_Name: Sword", client.WaitFor("DetailPanelPref(Clone)/label_Name"));
                // On an equipped item the Equip button takes it off: attack falls from 10 to 0 and
                // the sword moves to the bag's first cell, where the next clicks find it.
                client.Click("AdministerPanel/ItemDetailPanelParent/DetailPanelPref(Clone)/btn_Equip");
                client.WaitFor("label_Atk: 0");
                client.Click("m_InfoGroup/1/invenGrid/0");
                client.WaitFor(Detail + "label_Name: Sword");
                // Equipping from the bag brings attack back to 10.
                client.Click(Detail + "btn_Equip");
                client.WaitFor("label_Atk: 10");
            }
        }

        [Fact]
        public void TheSwordsMagicAttackAccuracyAndBlessingReachTheCharactersStats()
        {
            using (var client = Client.InTown())
            {
                client.Click("InGameHudPanel/go_btn_Inven");
                // Both values come from one returned text, so they are read in the same state
                // before the sword is touched.
                Assert.Contains("detailInfoPanel/status_12/Value: 5", client.WaitFor("detailInfoPanel/status_13/Value: 10")); // accuracy and magic attack
                client.Click("goEquipSlot/1/exampleInventorySlotPref(Clone)");
                client.Click("AdministerPanel/ItemDetailPanelParent/DetailPanelPref(Clone)/btn_Blessing");
                // Starting the upgrade applies the blessing. Only its effect on the stat list is
                // checked.
                client.Click("UpgradePanel/go_btn_StartUpgrade");
                client.WaitFor("detailInfoPanel/status_17/Value: 3"); // holy attack
            }
        }

        [Fact]
        public void AnUnequippedWeaponIsExtracted()
        {
            using (var client = Client.InTown())
            {
                client.Click("InGameHudPanel/go_btn_Inven");
                client.WaitFor("label_Atk: 10");
                client.Click("goEquipSlot/1/exampleInventorySlotPref(Clone)");
                client.WaitFor("DetailPanelPref(Clone)/label_Name: Sword");
                client.Click("AdministerPanel/ItemDetailPanelParent/DetailPanelPref(Clone)/btn_Equip");
                client.WaitFor("label_Atk: 0");
                client.Click("m_InfoGroup/1/invenGrid/0");
                client.WaitFor(Detail + "label_Name: Sword");
                // Extraction from the detail opens info group 5 with the sword selected, and its
                // weight reads 10.
                client.Click(Detail + "btn_Extraction");
                client.WaitFor("m_InfoGroup/5/label_weight_CurValue: 10");
                client.Click("m_InfoGroup/5/btn_Extraction");
                // Extraction asks for confirmation in a popup, and its button 1 goes ahead.
                client.WaitFor("[PopupPanel]");
                client.Click("PopupPanel/Button/1");
                // A weight of 0 shows the selected sword was used up.
                client.WaitFor("m_InfoGroup/5/label_weight_CurValue: 0");
            }
        }

        [Fact]
        public void TheHudPotionButtonsCountTheBagsPotions()
        {
            using (var client = Client.InTown())
            {
                // At start the first HUD potion button counts the 20 health potions and the second
                // counts 0, both read from one text.
                Assert.Contains("PotionButton/PotionButton_1/Label: 0", client.WaitFor("PotionButton/PotionButton_0/Label: 20"));
                client.Click("InGameHudPanel/PotionButton/PotionButton_1");
                // Pressing the button with a count of 0 only shows a toast, and the count stays
                // unchanged.
                client.WaitFor("ToastMessagePanel/infoLabel: 포션이 부족합니다");
                client.Click("InGameHudPanel/PurchasePotionBtn");
                client.WaitFor("PotionButton/PotionButton_1/Label: 5");
                client.Click("InGameHudPanel/PotionButton/PotionButton_1");
                // Using a potion from the HUD lowers its count to 4, and the bag then shows the
                // same 4.
                client.WaitFor("PotionButton/PotionButton_1/Label: 4");
                client.Click("InGameHudPanel/go_btn_Inven");
                client.WaitFor("invenGrid/1/label_Count: 4");
            }
        }

        [Fact]
        public void TheStartCoatIsTakenOffAndPutOnAgain()
        {
            using (var client = Client.InTown())
            {
                client.Click("InGameHudPanel/go_btn_Inven");
                client.WaitFor("label_Def: 10");
                // Equip slot 4 holds the armor. Defense goes from 10 to 0 and back, as attack does
                // in the weapon test.
                client.Click("goEquipSlot/4/exampleInventorySlotPref(Clone)");
                client.WaitFor("DetailPanelPref(Clone)/label_Name: Coat");
                client.Click("AdministerPanel/ItemDetailPanelParent/DetailPanelPref(Clone)/btn_Equip");
                client.WaitFor("label_Def: 0");
                client.Click("m_InfoGroup/1/invenGrid/0");
                client.WaitFor(Detail + "label_Name: Coat");
                client.Click(Detail + "btn_Equip");
                client.WaitFor("label_Def: 10");
            }
        }

        [Fact]
        public void AnEmptiedWeaponSlotOffersTheBagInsteadOfTheOldSword()
        {
            using (var client = Client.InTown())
            {
                client.Click("InGameHudPanel/go_btn_Inven");
                client.WaitFor("label_Atk: 10");
                client.Click("goEquipSlot/1/exampleInventorySlotPref(Clone)");
                client.WaitFor("DetailPanelPref(Clone)/label_Name: Sword");
                client.Click("AdministerPanel/ItemDetailPanelParent/DetailPanelPref(Clone)/btn_Equip");
                client.WaitFor("label_Atk: 0");
                client.Click("goEquipSlot/1/exampleInventorySlotPref(Clone)");
                // Once the slot is empty, clicking it opens the mini inventory. The assertion
                // fails if any detail name appears in that same text.
                Assert.DoesNotContain("DetailPanelPref(Clone)/label_Name", client.WaitFor("[MiniInventory/MiniInventoryPanel]"));
            }
        }

        [Fact]
        public void TheSwordAndTheCoatAreExtractedTogetherForTheirMithril()
        {
            using (var client = Client.InTown())
            {
                client.Click("InGameHudPanel/go_btn_Inven");
                client.WaitFor("label_Atk: 10");
                // Slots 1 and 4 are taken off in turn. Each waits for its stat to reach 0 before
                // the next click, so the next detail opens on a settled screen.
                foreach (var (slot, stat) in new[] { ("1", "label_Atk: 0"), ("4", "label_Def: 0") })
                {
                    client.Click("goEquipSlot/" + slot + "/exampleInventorySlotPref(Clone)");
                    // Waits for any detail name, since either the sword or the coat may be shown
                    // here.
                    client.WaitFor("DetailPanelPref(Clone)/label_Name");
                    client.Click("AdministerPanel/ItemDetailPanelParent/DetailPanelPref(Clone)/btn_Equip");
                    client.WaitFor(stat);
                }
                // The fourth main tab opens extraction. A held amount of 0 is the baseline before
                // anything is extracted.
                client.Click("m_mainTab/4");
                client.WaitFor("m_InfoGroup/5/label_HaveAssetValue: 0");
                // Clicking the first two bag cells selects both unequipped items, and together
                // they give an expected yield of 30.
                client.Click("m_InfoGroup/1/invenGrid/0");
                client.Click("m_InfoGroup/1/invenGrid/1");
                client.WaitFor("m_InfoGroup/5/label_GetCostValue: 30");
                client.Click("m_InfoGroup/5/btn_Extraction");
                client.WaitFor("[PopupPanel]");
                client.Click("PopupPanel/Button/1");
                // After confirming, the expected yield resets to 0 and the held amount becomes 30,
                // both checked in one returned text.
                Assert.Contains("m_InfoGroup/5/label_GetCostValue: 0", client.WaitFor("m_InfoGroup/5/label_HaveAssetValue: 30"));
            }
        }

        [Fact]
        public void APotionIsSoldForItsTablePrice()
        {
            using (var client = Client.InTown())
            {
                client.Click("InGameHudPanel/go_btn_Inven");
                client.WaitFor("invenGrid/0/label_Count: 20");
                client.Click("m_InfoGroup/1/invenGrid/0");
                client.WaitFor(Detail + "label_Name: Health potion");
                // Sell opens the count chooser. Its OK button sells one potion, the default count
                // that the storage tests also show.
                client.Click(Detail + "btn_Sell");
                client.WaitFor("[ItemDevide/ItemDevidePanel]");
                client.Click("ItemDevidePanel/go_btn_Ok");
                // One potion fetches 5 in sell group 6.
                client.WaitFor("label_GetCostValue: 5");
                client.Click("m_InfoGroup/6/btn_Sell");
                // Gold goes from 1,000 to 1,005, shown with a thousands separator, and the stack
                // goes from 20 to 19.
                Assert.Contains("invenGrid/0/label_Count: 19", client.WaitFor("label_HaveAssetValue: 1,005"));
            }
        }

        [Fact]
        public void TheStartSwordIsLockedFromItsDetail()
        {
            using (var client = Client.InTown())
            {
                client.Click("InGameHudPanel/go_btn_Inven");
                client.WaitFor("label_Atk: 10");
                client.Click("goEquipSlot/1/exampleInventorySlotPref(Clone)");
                // The lock button reads Lock while the sword is unlocked. After clicking it and
                // reopening the detail, it reads Unlock.
                client.WaitFor("DetailPanelPref(Clone)/label_btn_Lock: Lock");
                client.Click("AdministerPanel/ItemDetailPanelParent/DetailPanelPref(Clone)/btn_Lock");
                client.Click("goEquipSlot/1/exampleInventorySlotPref(Clone)");
                client.WaitFor("DetailPanelPref(Clone)/label_btn_Lock: Unlock");
            }
        }

        [Fact]
        public void AScrollBoughtFromTheShortagePopupEnchantsTheSword()
        {
            // Both paths are used twice: once for the attempt without a scroll and once after
            // buying one.
            const string Sword = "goEquipSlot/1/exampleInventorySlotPref(Clone)", Enchant = "AdministerPanel/ItemDetailPanelParent/DetailPanelPref(Clone)/btn_Enchant";
            using (var client = Client.InTown())
            {
                client.Click("InGameHudPanel/go_btn_Inven");
                client.WaitFor("label_Atk: 10");
                client.Click(Sword);
                client.Click(Enchant);
                client.Click("btn_NormalEnchant");
                // With no scroll the enchant shows a shortage popup. Its button 1 leads to that
                // scroll in the store.
                client.WaitFor("InfoLabel: Not enough Weapon enchant scroll.");
                client.Click("PopupPanel/Button/1");
                client.WaitFor("ItemDescLbl: Enchants a weapon by one level.");
                client.Click("StorePanel/BuyBtn");
                client.WaitFor("[Store/PopupBuyPanel]");
                client.Click("PopupBuyPanel/Button/1");
                // The received-items list confirms the purchase before the store is left.
                client.WaitFor("Grid_recvItemList/0/label_Name: Weapon enchant scroll");
                client.LeaveStore();
                string bag = client.WaitFor("label_weightValue:");
                // Only the format of the weight label is checked: a percentage with one decimal,
                // then the used amount over a 1,000 limit, so any bag contents pass.
                Assert.Matches(@"label_weightValue: \d+\.\d% \(\d+/1,000\)", bag);
                client.Click(Sword);
                client.Click(Enchant);
                client.Click("btn_NormalEnchant");
                // The enchant takes the sword to +1. Main tab 1 returns to the stats, where attack
                // rises from 10 to 12.
                client.WaitFor("enchantGrid/0/label_EnchantGrade: +1");
                client.Click("m_mainTab/1");
                client.WaitFor("label_Atk: 12");
            }
        }

        [Fact]
        public void PotionsAreDepositedInStorageAndWithdrawn()
        {
            using (var client = Client.InTown())
            {
                client.Click("InGameHudPanel/go_btn_Storage");
                // The potion cell's index is read from whichever bag cell counts 20, rather than
                // assumed. It is then reused to click that cell and to check its count.
                string potions = "invenGrid/" + Regex.Match(client.WaitFor("invenGrid/"), @"invenGrid/(\d+)/label_Count: 20").Groups[1].Value;
                client.Click("StoragePanel/" + potions);
                // OK with the default count of one moves one potion. Storage then uses 1 of its 20
                // places and the stack drops to 19.
                client.Click("ItemDevidePanel/go_btn_Ok");
                Assert.Contains(potions + "/label_Count: 19", client.WaitFor("label_storageCnt: 1 / 20"));
                // Clicking the stored entry and confirming withdraws it, which restores 20 and
                // empties storage.
                client.Click("StoragePanel/storageGrid/0");
                client.Click("ItemDevidePanel/go_btn_Ok");
                Assert.Contains(potions + "/label_Count: 20", client.WaitFor("label_storageCnt: 0 / 20"));
            }
        }

        [Fact]
        public void ElevenPotionsAreCountedOutAndDeposited()
        {
            using (var client = Client.InTown())
            {
                client.Click("InGameHudPanel/go_btn_Storage");
                string potions = "invenGrid/" + Regex.Match(client.WaitFor("invenGrid/"), @"invenGrid/(\d+)/label_Count: 20").Groups[1].Value;
                client.Click("StoragePanel/" + potions);
                client.WaitFor("ItemDevidePanel/label_itemName: Health potion (1/20)");
                // go_btn_Increase/10 raises the chosen count by ten, from 1 to 11, as the next
                // label confirms.
                client.Click("ItemDevidePanel/go_btn_Increase/10");
                client.WaitFor("ItemDevidePanel/label_itemName: Health potion (11/20)");
                client.Click("ItemDevidePanel/go_btn_Ok");
                // 20 − 11 = 9 stay in the bag, and the eleven potions take a single storage place.
                Assert.Contains(potions + "/label_Count: 9", client.WaitFor("label_storageCnt: 1 / 20"));
            }
        }

        [Fact]
        public void APotionIsRegisteredInAQuickSlot()
        {
            using (var client = Client.InTown())
            {
                client.Click("InGameHudPanel/go_QuickSlotArray/1");
                // Quick slot 1 opens the quick slot chooser with the health potion already
                // selected.
                client.WaitFor("label_SelectItemName: Health potion");
                client.Click("Production_QuickSlot/go_Btn_Equip");
                client.WaitFor("Production_QuickSlot/go_SlotArray/1/Center/itemName: Health potion");
                client.Click("Production_QuickSlot/go_CloseBtn");
                // After closing, the HUD quick slot shows the whole stack count of 20.
                client.WaitFor("InGameHudPanel/go_QuickSlotArray/1/Center/CntLbl: 20");
            }
        }

        [Fact]
        public void AtLevelThirtyTheSlotsTheLevelOpensAreOpenedFree()
        {
            using (var client = Client.InTown(30))
            {
                client.Click("InGameHudPanel/go_QuickSlotArray/7");
                string shown = client.WaitFor("[Production/Production_QuickSlot]");
                // At level 30, slot 7 opens the chooser directly. A popup in the same text would
                // mean it still asked before opening.
                Assert.DoesNotContain("[PopupPanel]", shown);
            }
        }

        [Fact]
        public void ALockedQuickSlotIsOpenedWithBoughtRubies()
        {
            using (var client = Client.InTown(1, paid: true))
            {
                // Rubies are bought first, before the locked slot is clicked.
                client.BuyRubies();
                client.Click("InGameHudPanel/go_QuickSlotArray/6");
                client.WaitFor("[PopupPanel]");
                // Button 2 of the first popup and button 1 of the second lead through opening slot
                // 6. After that, clicking it opens the chooser.
                client.Click("PopupPanel/Button/2");
                client.WaitFor("[PopupPanel]");
                client.Click("PopupPanel/Button/1");
                client.Click("InGameHudPanel/go_QuickSlotArray/6");
                client.WaitFor("[Production/Production_QuickSlot]");
            }
        }

        /// <summary>Buys one of the named shop item with gold, opens the bag and clicks the item there; returns the show with its detail open.</summary>
        static string BuyAndPick(Client client, string name)
        {
            client.Click("InGameHudPanel/go_btn_Store");
            StoreTests.SelectRow(client, name);
            client.Click("StorePanel/BuyBtn");
            client.Click("PopupBuyPanel/Button/1");
            client.WaitFor("Grid_recvItemList/0/label_Name: " + name);
            client.LeaveStore();
            client.Click("InGameHudPanel/go_btn_Inven");
            // Starts empty so the loop condition fails and at least one cell is clicked.
            string shown = "";
            // Cells are clicked in order until the detail names the item, up to 20 cells. If the
            // name never appears, the text of the last clicked cell is returned.
            for (int i = 0; !shown.Contains(Detail + "label_Name: " + name) && i < 20; i++)
            {
                client.Click("m_InfoGroup/1/invenGrid/" + i);
                // Waits only for the name label, whatever it reads, so the loop condition can
                // compare the name.
                shown = client.WaitFor(Detail + "label_Name");
            }
            return shown;
        }

        [Fact]
        public void ABoughtRecipeIsLearnedAndUsedUp()
        {
            using (var client = Client.InTown())
            {
                // Counts the bag cells that have a count label as the baseline. Using the recipe
                // removes its cell, so 4 cells before means 3 after.
                int items = Regex.Matches(BuyAndPick(client, "Potion recipe"), @"invenGrid/\d+/label_Count").Count;
                client.Click(Detail + "btn_Use");
                // The count after use is taken from the text shown with the learned message.
                Assert.Equal(items - 1, Regex.Matches(client.WaitFor("infoLabel: The recipe was learned."), @"invenGrid/\d+/label_Count").Count);
            }
        }

        [Fact]
        public void AQuestScrollIsReadAndItsQuestOpensOnTheScrollTab()
        {
            using (var client = Client.InTown())
            {
                BuyAndPick(client, "Quest scroll");
                client.Click(Detail + "btn_Use");
                // Using the quest scroll goes through a three-button popup and then a confirmation
                // before the quest list opens.
                client.WaitFor("[PopupThreeBtnPanel]");
                client.Click("PopupThreeBtnPanel/Button/1");
                client.WaitFor("[PopupPanel]");
                client.Click("PopupPanel/Button/1");
                string quest = client.WaitFor("LeftGrid/0/Center/NameLbl: Scroll: Wolves");
                // The quest needs two wolves and counts none yet. The run of spaces is part of the
                // label's text.
                Assert.Contains("RightQuestCntLbl: Wolves       0/2", quest);
            }
        }

        [Fact]
        public void ABlessingFireworkAddsItsBlessing()
        {
            using (var client = Client.InTown())
            {
                // Same cell count check as the recipe test: the firework's cell disappears when it
                // is used.
                int items = Regex.Matches(BuyAndPick(client, "Blessing firework"), @"invenGrid/\d+/label_Count").Count;
                client.Click(Detail + "btn_Use");
                Assert.Equal(items - 1, Regex.Matches(client.WaitFor("infoLabel: The blessing was bought."), @"invenGrid/\d+/label_Count").Count);
            }
        }

        [Fact]
        public void APetScrollGoneFromTheServersBagIsRefusedAndItsCountRefreshed()
        {
            using (var client = Client.InTown(1, paid: true))
            {
                client.Click("InGameHudPanel/go_btn_Pet");
                client.Click("PetPurchasePanel/Grid/0/PurchaseBtn");
                // The first premium package's price must show before it is bought. Its items are
                // collected from the mail further down.
                client.WaitFor("PremGrid/0/Center/BuyLabel: KRW 3,300");
                client.Click("PremGrid/0/Center/BuyBtn");
                client.Click("PopupPackageBuyPanel/BuyBtn");
                client.WaitFor("infoLabel: Purchase complete.");
                client.LeaveStore();
                // Leaving the store can end on the pet purchase panel, so that panel is closed
                // only when it is shown.
                if (client.Show().Contains("[Pet/PetPurchasePanel]"))
                    client.Click("PetPurchasePanel/BackBtn");
                client.Click("InGameHudPanel/go_btn_Mail");
                // Receive all takes the mail's items. The received list is closed before going
                // back to town.
                client.Click("MailboxPanel/go_btn_RecvAll");
                client.WaitFor("[RecvItemList/RecvItemListPanel]");
                client.Click("RecvItemListPanel/go_OkBtn");
                client.Click("MailboxPanel/go_btn_Prev");
                client.Click("InGameHudPanel/go_btn_Inven");
                string bag = client.WaitFor("m_InfoGroup/1/invenGrid");
                // The baseline count of bag cells includes the rabbit scroll.
                int items = Regex.Matches(bag, @"invenGrid/\d+/label_Count").Count;
                // Opens cells in order until the detail names the rabbit scroll, never going past
                // the number of cells.
                for (int i = 0; !bag.Contains(Detail + "label_Name: Rabbit scroll") && i < items; i++)
                {
                    client.Click("m_InfoGroup/1/invenGrid/" + i);
                    bag = client.WaitFor(Detail + "label_Name");
                }
                // Removes items on the server side between opening the scroll's detail and
                // pressing Use, so the client still shows a scroll the server no longer holds.
                Game.TakeItemsForTest(client.Account, 9101101);
                client.Click(Detail + "btn_Use");
                // The refusal shows this message key in a popup, and button 1 closes it.
                client.WaitFor("<USE_ITEM_STORE_BUFF_1>");
                client.Click("PopupPanel/Button/1");
                client.Click("AdministerPanel/prev");
                client.CloseAttendanceBoard();
                client.Click("InGameHudPanel/go_btn_Inven");
                // The reopened bag has one cell fewer: the scroll's cell is gone although the
                // scroll was never used.
                Assert.Equal(items - 1, Regex.Matches(client.WaitFor("m_InfoGroup/1/invenGrid"), @"invenGrid/\d+/label_Count").Count);
            }
        }

        [Fact]
        public void AFightLostWithoutGearOpensTheGrowStrongGuideInTownAndItsEnchantButtonTheEnchantTab()
        {
            using (var client = Client.InTown())
            {
                // Sword and coat are both taken off first, so the character fights with nothing
                // equipped.
                client.Click("InGameHudPanel/go_btn_Inven");
                client.Click("goEquipSlot/1/exampleInventorySlotPref(Clone)");
                client.WaitFor("AdministerPanel/ItemDetailPanelParent/DetailPanelPref(Clone)/label_Name: Sword");
                client.Click("AdministerPanel/ItemDetailPanelParent/DetailPanelPref(Clone)/btn_Equip");
                client.WaitFor("label_Atk: 0");
                client.Click("goEquipSlot/4/exampleInventorySlotPref(Clone)");
                client.WaitFor("AdministerPanel/ItemDetailPanelParent/DetailPanelPref(Clone)/label_Name: Coat");
                client.Click("AdministerPanel/ItemDetailPanelParent/DetailPanelPref(Clone)/btn_Equip");
                client.WaitFor("label_Def: 0");
                client.Click("AdministerPanel/prev");
                // the wolves' hits on the bare character carry over from fight to fight until one is lost
                string result = "VictoryLbl: Clear";
                // Fights repeat while the result reads Clear. The test fails if five fights are
                // all won.
                for (int fight = 0; result.Contains("VictoryLbl: Clear"); fight++)
                {
                    Assert.True(fight < 5, "no fight lost");
                    // The guide must not appear after a won fight, only after the lost one.
                    Assert.DoesNotContain("[GrowStrongPanel]", client.Show());
                    // LastShow is checked right after Show, so the package popup test reads that
                    // same state.
                    if (client.LastShow.Contains("[RecommendPackage/RecommendPackagePanel]"))
                        client.Click("RecommendPackagePanel/CloseBtn");
                    client.Click("InGameHudPanel/go_btn_Dungeon");
                    client.WaitFor("Chapter1/TitleLbl: 1. Wolves at the Edge");
                    client.Click("_ExpDungeon/StartBtn");
                    client.WaitFor("[PopupPanel]");
                    client.Click("PopupPanel/Button/1");
                    client.WaitFor("StroryStepInfo/CntLbl: 0/"); // the first chapter, then the next one its clear opened
                    // Auto is pressed only in the first fight, and the later fights run without
                    // pressing it again.
                    if (fight == 0)
                        client.Click("InGameHudPanel/AutoButton");
                    // A fight gets a longer wait limit of 180. The returned text holds the result
                    // label that the loop condition reads.
                    result = client.WaitFor("[Result/ResultPanel]", 180);
                    client.Click("ResultPanel/OkBtn");
                    client.WaitFor("go_btn_Portal/name: Portal");
                }
                // After the lost fight the guide opens in town.
                client.WaitFor("GrowStrongPanel/GuideLbl: Grow stronger with these.");
                client.Click("GrowStrongPanel/GoEnchantBtn");
                // Its enchant button opens enchant group 4 and closes the guide, both checked in
                // one returned text.
                Assert.DoesNotContain("[GrowStrongPanel]", client.WaitFor("m_InfoGroup/4/label_NormalEnchantBtn: Enchant"));
            }
        }

        [Fact]
        public void TheCoatsEnchantWithoutScrollsLeadsToTheArmorScrollInTheStoreAndEnchantsWithIt()
        {
            // Names the detail opened from an equip slot, not the bag's Detail prefix.
            const string Bag = "AdministerPanel/ItemDetailPanelParent/DetailPanelPref(Clone)/";
            using (var client = Client.InTown())
            {
                client.Click("InGameHudPanel/go_btn_Inven");
                client.Click("goEquipSlot/4/exampleInventorySlotPref(Clone)");
                client.WaitFor(Bag + "label_Name: Coat");
                client.Click(Bag + "btn_Enchant");
                // A material count of 0 shows that no armor enchant scroll is held.
                client.WaitFor("m_InfoGroup/4/label_NormalMaterialCnt: 0");
                client.Click("btn_NormalEnchant");
                // The shortage popup names the armor scroll. Button 1 leads to its store entry,
                // priced 50 each.
                client.WaitFor("Armor enchant scroll");
                client.Click("PopupPanel/Button/1");
                client.WaitFor("label_EachCost_Value: 50");
                client.Click("StorePanel/BuyBtn");
                client.Click("PopupBuyPanel/Button/1");
                client.WaitFor("Grid_recvItemList/0/label_Name: Armor enchant scroll");
                client.LeaveStore();
                client.Click("goEquipSlot/4/exampleInventorySlotPref(Clone)");
                client.WaitFor(Bag + "label_Name: Coat");
                client.Click(Bag + "btn_Enchant");
                // After the purchase the material count reads 1, and the enchant takes the coat to
                // +1.
                client.WaitFor("m_InfoGroup/4/label_NormalMaterialCnt: 1");
                client.Click("btn_NormalEnchant");
                client.WaitFor("enchantGrid/0/label_EnchantGrade: +1");
            }
        }
    }
}
