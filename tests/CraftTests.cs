/*
 * Runs crafting, rune and equipment tests on a client in town: they spend gold and materials
 * through the production panel, shop, inventory and rune page, then check the new counts and gold
 * by the labels they wait for. Detail, Bag and InBag are widget path prefixes for the recipe
 * detail panel and for the item detail panel opened from an equip slot or from the bag tab, so
 * each step reads as one path. BuyRunesAndOpenThePage is the shared setup for the rune tests. It
 * buys runes by name, leaves the store, closes the attendance board and waits until every rune is
 * in the page's bag.
 */
using System.Linq;
using System.Threading;
using Xunit;

namespace Tests
{
    /// <summary>Crafting in the production panel: alchemy and compose recipes take their materials and gold and give their result; equipment upgrade and blessing.</summary>
    public class CraftTests
    {
        /// <summary>
        /// Prefix for widgets inside the recipe detail panel that opens from a production grid row.
        /// </summary>
        const string Detail = "ProductionDetailPanelPref(Clone)/";

        [Fact]
        public void AlchemyMakesTwoSpeedPotionsFromFourHealthPotions()
        {
            using (var client = Client.InTown())
            {
                client.Click("InGameHudPanel/go_btn_Production");
                client.WaitFor("ProductionGrid/0/Center/NameLbl: Speed potion");
                client.Click("ProductionGrid/0");
                // Recipe lines read held/needed: 20 health potions are held and 2 are needed for
                // each make.
                client.WaitFor(Detail + "RecipeGrid/0/CntLbl: 20/2");
                // After this press the cost shows 100, and the create below takes four potions (20
                // down to 16) and leaves the gold label at 900.
                client.Click(Detail + "AddCreateAlchemyCnt_1");
                client.WaitFor(Detail + "CreateAlchemyCostValueLbl: 100");
                client.Click(Detail + "CreateBtn");
                Assert.Contains("label_Value/1: 900", client.WaitFor(Detail + "RecipeGrid/0/CntLbl: 16/2"));
                client.Send("key Escape"); // crafting is left by the back key, the reward popup standing or gone
                // The inventory button's name label shows that the town HUD is back, and that
                // capture must not list the production panel.
                Assert.DoesNotContain("[Production/ProductionPanel]", client.WaitFor("InGameHudPanel/go_btn_Inven/name"));
            }
        }

        /// <summary>
        /// Bag prefixes the item detail panel opened from an equip slot, and InBag prefixes the
        /// same panel opened from an item in the bag tab (info group 1).
        /// </summary>
        const string Bag = "AdministerPanel/ItemDetailPanelParent/DetailPanelPref(Clone)/", InBag = "m_InfoGroup/1/ItemDetailPanelParent/DetailPanelPref(Clone)/";

        [Fact]
        public void TheSwordAtPlusSevenIsUpgradedWithTheCoatsMithril()
        {
            using (var client = Client.InTown())
            {
                client.Click("InGameHudPanel/go_btn_Store");
                client.WaitFor("NormGrid/1/ItemName: Weapon enchant scroll");
                client.Click("NormScrollView/NormGrid/1");
                // Six presses on top of the starting quantity give seven scrolls, one for each
                // enchant from +1 to +7 further down.
                foreach (int i in Enumerable.Range(0, 6))
                    client.Click("StorePanel/PlusBtn/1");
                client.WaitFor("label_TotalCost_Value: 350");
                client.Click("StorePanel/BuyBtn");
                client.Click("PopupBuyPanel/Button/1");
                client.WaitFor("Grid_recvItemList/0/label_Name: Weapon enchant scroll");
                client.LeaveStore();
                client.Click("InGameHudPanel/go_btn_Inven");
                // Pressing equip on the worn coat takes it off, and the defence label then reads
                // 0, so the coat can be picked from the bag.
                client.Click("goEquipSlot/4/exampleInventorySlotPref(Clone)");
                client.WaitFor(Bag + "label_Name: Coat");
                client.Click(Bag + "btn_Equip");
                client.WaitFor("label_Def: 0");
                client.Click("m_InfoGroup/1/invenGrid/0");
                client.WaitFor(InBag + "label_Name: Coat");
                // Extracting the coat shows a yield of 20, and after the popup is confirmed, 20
                // are held, which is the mithril the sword upgrade uses later.
                client.Click(InBag + "btn_Extraction");
                client.WaitFor("m_InfoGroup/5/label_GetCostValue: 20");
                client.Click("m_InfoGroup/5/btn_Extraction");
                client.WaitFor("[PopupPanel]");
                client.Click("PopupPanel/Button/1");
                client.WaitFor("m_InfoGroup/5/label_HaveAssetValue: 20");
                client.Click("m_mainTab/1");
                client.Click("goEquipSlot/1/exampleInventorySlotPref(Clone)");
                client.Click(Bag + "btn_Upgrade");
                // The first upgrade try comes before any enchanting, and the requirement text
                // shows in red. Starting it only brings a toast, and the upgrade effect panel must
                // not appear.
                client.WaitFor("UpgradePanel/label_MyItemDesc: [FF0000]7강화 이상 필요[-]");
                client.Click("UpgradePanel/go_btn_StartUpgrade");
                client.WaitFor("[ToastMessagePanel]");
                Assert.DoesNotContain("[Administer/Refine/UpgradeEffectPanel]", client.Show());
                client.Click("UpgradePanel/go_btn_Close");
                client.Click("goEquipSlot/1/exampleInventorySlotPref(Clone)");
                client.Click(Bag + "btn_Enchant");
                // Each normal enchant raises the sword by one grade. The loop waits for +1 through
                // +7 in turn, so no press lands before the previous result is shown.
                foreach (int i in Enumerable.Range(1, 7))
                {
                    client.Click("btn_NormalEnchant");
                    client.WaitFor("enchantGrid/0/label_EnchantGrade: +" + i);
                }
                client.Click("m_mainTab/1");
                client.Click("goEquipSlot/1/exampleInventorySlotPref(Clone)");
                client.Click(Bag + "btn_Upgrade");
                // At +7 the requirement text is no longer red, 20 mithril are held against 10
                // needed, and the result slot names the steel sword.
                Assert.Contains("UpgradePanel/label_MaterialCount: ( 20/10 )[-]", client.WaitFor("UpgradePanel/label_MyItemDesc: 7강화 이상 필요[-]"));
                Assert.Contains("UpgradePanel/label_ItemName/2: Steel sword", client.LastShow);
                client.Click("UpgradePanel/go_btn_StartUpgrade");
                client.WaitFor("UpgradeEffectPanel/label_ItemName: Steel sword");
                client.WaitFor("ToastMessagePanel/infoLabel: The upgrade is done.");
            }
        }

        [Fact]
        public void TheProductionUpgradeTabMakesASteelSwordFromTheSwordAndSkillBooks()
        {
            using (var client = Client.InTown())
            {
                client.Click("InGameHudPanel/go_btn_Inven");
                client.Click("goEquipSlot/1/exampleInventorySlotPref(Clone)");
                client.Click(Bag + "btn_Equip");
                // Taking the sword off (attack 0) puts it in the bag, where the upgrade recipe can
                // pick it as material.
                client.WaitFor("label_Atk: 0");
                client.Click("AdministerPanel/prev");
                client.Click("InGameHudPanel/go_btn_Production");
                client.WaitFor("[Production/ProductionPanel]");
                client.Click("ProductionPanel/TabGroup/Upgrade");
                client.WaitFor("ProductionGrid/0/Center/NameLbl: Steel sword");
                client.Click("ProductionPanel/SubTabGroup/Armor");
                // The armor subtab has no upgrade rows and so no text to wait for, so a fixed
                // one-second sleep gives the grid time to clear before the capture.
                Thread.Sleep(1000);
                Assert.DoesNotContain("ProductionGrid/0/Center", client.Show());
                client.Click("ProductionPanel/SubTabGroup/Weapon");
                client.Click("ProductionGrid/0");
                client.WaitFor(Detail + "TopItemNameLbl: Steel sword");
                // Choosing the first recipe line opens the mini inventory, and the sword in its
                // first cell goes in as the material.
                client.Click(Detail + "RecipeGrid/0");
                client.Click("MiniInventoryPanel/invenGrid/0");
                client.Click(Detail + "CreateBtn");
                // The create leaves the second recipe line at 3 held against 2 needed, and the
                // gold label reads 900.
                Assert.Contains("label_Value/1: 900", client.WaitFor(Detail + "RecipeGrid/1/CntLbl: 3/2"));
            }
        }

        [Fact]
        public void TheCoatIsBlessedForGold()
        {
            using (var client = Client.InTown())
            {
                client.Click("InGameHudPanel/go_btn_Inven");
                client.Click("goEquipSlot/4/exampleInventorySlotPref(Clone)");
                client.WaitFor(Bag + "label_Name: Coat");
                client.Click(Bag + "btn_Blessing");
                // The blessing cost of 100 gold is shown before the blessing is started.
                Assert.Contains("UpgradePanel/label_NeedGold: 100", client.WaitFor("UpgradePanel/label_ItemName/2: Coat"));
                client.Click("UpgradePanel/go_btn_StartUpgrade");
                // The blessing result reads 3, and after OK the coat's slot carries the blessing
                // mark.
                client.WaitFor("UpgradePanel/label_BlessResult_Value/1: 3");
                client.Click("UpgradePanel/go_btn_Ok");
                client.Click("goEquipSlot/4/exampleInventorySlotPref(Clone)");
                client.WaitFor(Bag + "slotParent/invenSlotPref(Clone)/label_isBlessing");
            }
        }

        /// <summary>Buys runes in the shop (its grid row, how many) and opens the rune page with them in its bag.</summary>
        static void BuyRunesAndOpenThePage(Client client, params (string name, int count)[] runes)
        {
            // Every rune is bought in one store visit before the store is left, so the bag holds
            // them all when the page opens.
            client.Click("InGameHudPanel/go_btn_Store");
            foreach (var (name, count) in runes)
            {
                StoreTests.SelectRow(client, name);
                // count − 1 presses on top of the starting quantity buy count runes, so a count of
                // 3 means two presses and a total of 300. A count of 0 makes Enumerable.Range
                // throw, so each count must be at least 1.
                foreach (int i in Enumerable.Range(1, count - 1))
                    client.Click("StorePanel/PlusBtn/1");
                // Each rune costs 100, and the shop description must name a stat that the rune
                // raises by 5%.
                Assert.Matches(@"StorePanel/ItemDescLbl: Raises \w+ by 5%\.", client.WaitFor("label_TotalCost_Value: " + count * 100));
                client.Click("StorePanel/BuyBtn");
                client.Click("PopupBuyPanel/Button/1");
                // The received list is zero-based, so the last of count runes sits at row count −
                // 1.
                client.WaitFor("Grid_recvItemList/" + (count - 1) + "/label_Name: " + name);
            }
            client.LeaveStore();
            client.CloseAttendanceBoard();
            client.Click("InGameHudPanel/go_btn_RunePage");
            // The page is ready once the last bag cell is filled. For 3 and 2 runes that is cell
            // 4, from a sum of 5 minus 1.
            client.WaitFor("Grid_RuneInven/" + (runes.Sum(r => r.count) - 1) + "/sprIcon/label_TierName");
        }

        [Fact]
        public void ARuneIsSetInTheOpenSlotOfThePageAndTakenBackForGold()
        {
            // Format pattern for a PVE rune slot, filled with the slot index.
            const string Slot = "RunePage/go_RuneSlotParent_PVE/{0}/go_RuneSlot_Pref(Clone)";
            using (var client = Client.InTown())
            {
                BuyRunesAndOpenThePage(client, ("Rune of Might", 2));
                client.Click("RunePage/Grid_RuneInven/0");
                client.WaitFor("label_Right_Name: Rune of Might");
                client.Click("RunePage/go_BtnEquip");
                // Confirming the popup on slot 2 must leave the stat list empty, while slot 1
                // below takes the rune and shows 5%.
                client.Click(string.Format(Slot, 2));
                client.WaitFor("[PopupPanel]");
                client.Click("PopupPanel/Button/1");
                Assert.DoesNotContain("go_Status/1/label_Value", client.Show());
                client.Click(string.Format(Slot, 1));
                client.WaitFor("[PopupPanel]");
                client.Click("PopupPanel/Button/1");
                string shown = client.WaitFor("go_Status/1/label_Value: 5%");
                // Only one of the two runes left the bag, so cell 1 is empty.
                Assert.DoesNotContain("Grid_RuneInven/1/sprIcon", shown);
                client.Click(string.Format(Slot, 1));
                client.WaitFor("go_RuneInfoPopup/label_Left_Name: Rune of Might");
                client.Click("go_Btn_Info_UnEquip");
                client.WaitFor("[PopupPanel]");
                client.Click("PopupPanel/Button/1");
                shown = client.WaitFor("Grid_RuneInven/1/sprIcon/label_TierName");
                Assert.DoesNotContain("go_Status/1/label_Value", shown);
                // After the return the rune is back in cell 1, the stat line is gone, and the
                // page's value label reads 790.
                Assert.Contains("RunePage/label_Value/1: 790", shown);
            }
        }

        [Fact]
        public void ASelectedRuneStaysSelectedWhileAnotherPlayerComesToTown()
        {
            using (var client = Client.InTown())
            {
                BuyRunesAndOpenThePage(client, ("Rune of Might", 1));
                client.Click("RunePage/Grid_RuneInven/0");
                client.WaitFor("label_Right_Name: Rune of Might");
                // The other client's nickname is cut from its main nickname label, and the Split
                // throws if that label is missing. The selected rune's name must still be shown
                // once the arrival has been seen.
                using (var other = Client.InTown())
                    client.WaitFor("[Player] " + other.Show().Split("label_MainNickName: ")[1].Split('\n')[0].Trim() + ": "); // its arrival is an event on this client
                Assert.Contains("label_Right_Name: Rune of Might", client.Show());
            }
        }

        [Fact]
        public void ThreeRunesComposeIntoAGreaterOneAndTwoChangeIntoAnotherKind()
        {
            using (var client = Client.InTown())
            {
                BuyRunesAndOpenThePage(client, ("Rune of Might", 3), ("Rune of Guard", 2));
                client.Click("RunePage/go_BtnCompose");
                // Auto insert fills the compose input with the three Might runes.
                client.Click("go_arrAutoInsert/1");
                client.WaitFor("label_ComposeInputCnt: 3 / 3");
                client.Click("go_Btn_Compose_Compose");
                client.WaitFor("[PopupPanel]");
                // Two popups are confirmed in turn before the gold label settles at 400.
                client.Click("PopupPanel/Button/1");
                client.WaitFor("[PopupPanel]");
                client.Click("PopupPanel/Button/1");
                client.WaitFor("label_Value/1: 400");
                // The three Might runes became one, so the five runes are now three and cell 3 is
                // empty.
                Assert.DoesNotContain("Grid_RuneInven/3/sprIcon", client.LastShow);
                client.Click("go_Btn_Compose_Close"); // the compose popup stays open after a compose, its result shown
                client.Click("RunePage/Grid_RuneInven/0");
                client.WaitFor("label_Right_Name: Greater Rune of Might");
                client.Click("RunePage/Grid_RuneInven/0");
                client.Click("RunePage/go_BtnChange");
                client.Click("go_arrAutoInsert/1");
                client.WaitFor("label_ChangeInputCnt: 2 / 2");
                client.Click("go_Btn_Change_Change");
                client.WaitFor("[PopupPanel]");
                client.Click("PopupPanel/Button/1");
                client.WaitFor("label_Value/1: 350");
                // The change costs 50 (400 to 350). The two Guard runes became one rune, so two
                // runes remain, cell 2 is empty and cell 1 now holds a Rune of Might.
                client.Click("PopupPanel/Button/1");
                Assert.DoesNotContain("Grid_RuneInven/2/sprIcon", client.LastShow);
                client.Click("RunePage/Grid_RuneInven/1");
                client.WaitFor("label_Right_Name: Rune of Might");
            }
        }

        [Fact]
        public void APremiumRuneSlotIsOpenedWithBoughtRubies()
        {
            using (var client = Client.InTown(1, paid: true))
            {
                client.BuyRubies();
                client.Click("InGameHudPanel/go_btn_RunePage");
                // The ruby label reads 100 after the purchase, and opening slot 10 spends all of
                // it (100 to 0).
                client.WaitFor("RunePage/label_Value/2: 100");
                client.Click("RunePage/go_RuneSlotParent_PVE/10/go_RuneSlot_Pref(Clone)");
                client.WaitFor("[PopupPanel]");
                client.Click("PopupPanel/Button/1");
                client.WaitFor("RunePage/label_Value/2: 0");
                // A second press on the now open slot must not bring up a purchase popup.
                client.Click("RunePage/go_RuneSlotParent_PVE/10/go_RuneSlot_Pref(Clone)");
                Assert.DoesNotContain("[PopupPanel]", client.Show());
            }
        }

        [Fact]
        public void TheEnchantBookListsTheWeaponsBonusLevelsAndTheOddsOpenFromTheEnchantTab()
        {
            using (var client = Client.InTown())
            {
                client.Click("InGameHudPanel/EnchantBookButton");
                string book = client.WaitFor("EnchantBookObj(Clone)/ItemNameLabel: Sword");
                // The book lists both the sword and the steel sword, and the sword's option panel
                // must have at least eleven rows (index 10).
                Assert.Contains("EnchantBookObj(Clone)/ItemNameLabel: Steel sword", book);
                client.Click("EnchantBookObj(Clone)/OptionButton");
                Assert.Contains("EnchantBookOptionPanel/OptionObjs/10/InfoLabel", client.WaitFor("EnchantBookOptionPanel/ItemNameLabel: Sword"));
                client.Click("EnchantBookOptionPanel/CloseButton");
                client.Click("EnchantBookPanel/BackBtn");
                client.Click("InGameHudPanel/go_btn_Inven");
                client.Click("goEquipSlot/1/exampleInventorySlotPref(Clone)");
                client.Click(Bag + "btn_Enchant");
                client.Click("m_InfoGroup/4/btn_ShowPercentage");
                // The odds panel opened from the enchant tab must show 100% for grade 1 and 80%
                // for grade 2.
                Assert.Contains("Grade 2: 80%", client.WaitFor("EnchantPercentagePanel/label_GradeValue: Grade 1: 100%"));
            }
        }

        [Fact]
        public void ComposeMakesACoatFromSkillBooks()
        {
            using (var client = Client.InTown())
            {
                client.Click("InGameHudPanel/go_btn_Production");
                client.WaitFor("[Production/ProductionPanel]");
                client.Click("ProductionPanel/TabGroup/Compose");
                client.WaitFor("ProductionGrid/0/Center/NameLbl: Coat");
                client.Click("ProductionGrid/0");
                // The coat recipe needs 3 with 5 held, so one compose leaves 2 and a gold label of
                // 900, and the reward popup names one coat.
                client.WaitFor(Detail + "RecipeGrid/0/CntLbl: 5/3");
                client.Click(Detail + "CreateBtn");
                string shown = client.WaitFor("EquipNameLbl: Coat x1");
                Assert.Contains("PopupRewardPanel/TitleLbl: Crafting complete", shown);
                Assert.Contains("label_Value/1: 900", shown);
                Assert.Contains(Detail + "RecipeGrid/0/CntLbl: 2/3", shown);
            }
        }
    }
}
