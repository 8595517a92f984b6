using System.Linq;
using Xunit;

namespace Tests
{
    /// <summary>Crafting in the production panel: alchemy and compose recipes take their materials and gold and give their result; equipment upgrade and blessing.</summary>
    public class CraftTests
    {
        const string Detail = "ProductionDetailPanelPref(Clone)/";

        [Fact]
        public void AlchemyMakesTwoSpeedPotionsFromFourHealthPotions()
        {
            using (var client = Client.InTown())
            {
                client.Click("InGameHudPanel/go_btn_Production");
                client.WaitFor("ProductionGrid/0/NameLbl: Speed potion");
                client.Click("ProductionGrid/0");
                client.WaitFor(Detail + "RecipeGrid/0/CntLbl: 20/2");
                client.Click(Detail + "AddCreateAlchemyCnt_1");
                client.WaitFor(Detail + "CreateAlchemyCostValueLbl: 100");
                client.Click(Detail + "CreateBtn");
                Assert.Contains("label_Value/1: 900", client.WaitFor(Detail + "RecipeGrid/0/CntLbl: 16/2"));
            }
        }

        const string Bag = "AdministerPanel/ItemDetailPanelParent/DetailPanelPref(Clone)/", InBag = "m_InfoGroup/1/ItemDetailPanelParent/DetailPanelPref(Clone)/";

        [Fact]
        public void TheSwordAtPlusSevenIsUpgradedWithTheCoatsMithril()
        {
            using (var client = Client.InTown())
            {
                client.Click("InGameHudPanel/go_btn_Store");
                client.WaitFor("NormGrid/1/ItemName: Weapon enchant scroll");
                client.Click("StorePanel/NormGrid/1");
                foreach (int i in Enumerable.Range(0, 6))
                    client.Click("StorePanel/PlusBtn/1");
                client.WaitFor("label_TotalCost_Value: 350");
                client.Click("StorePanel/BuyBtn");
                client.Click("PopupBuyPanel/Button/1");
                client.WaitFor("Grid_recvItemList/0/label_Name: Weapon enchant scroll");
                client.Click("StorePanel/BackBtn");
                client.Click("StorePanel/BackBtn");
                client.Click("InGameHudPanel/go_btn_Inven");
                client.Click("goEquipSlot/4/exampleInventorySlotPref(Clone)");
                client.WaitFor(Bag + "label_Name: Coat");
                client.Click(Bag + "btn_Equip");
                client.WaitFor("label_Def: 0");
                client.Click("m_InfoGroup/1/invenGrid/0");
                client.WaitFor(InBag + "label_Name: Coat");
                client.Click(InBag + "btn_Extraction");
                client.WaitFor("m_InfoGroup/5/label_GetCostValue: 20");
                client.Click("m_InfoGroup/5/btn_Extraction");
                client.WaitFor("[PopupPanel]");
                client.Click("PopupPanel/Button/1");
                client.WaitFor("m_InfoGroup/5/label_HaveAssetValue: 20");
                client.Click("m_mainTab/1");
                client.Click("goEquipSlot/1/exampleInventorySlotPref(Clone)");
                client.Click(Bag + "btn_Upgrade");
                client.WaitFor("UpgradePanel/label_MyItemDesc: [FF0000]7강화 이상 필요[-]");
                client.Click("UpgradePanel/go_btn_StartUpgrade");
                client.WaitFor("[ToastMessagePanel]");
                Assert.DoesNotContain("[Administer/Refine/UpgradeEffectPanel]", client.Show());
                client.Click("UpgradePanel/go_btn_Close");
                client.Click("goEquipSlot/1/exampleInventorySlotPref(Clone)");
                client.Click(Bag + "btn_Enchant");
                foreach (int i in Enumerable.Range(1, 7))
                {
                    client.Click("btn_NormalEnchant");
                    client.WaitFor("enchantGrid/0/label_EnchantGrade: +" + i);
                }
                client.Click("m_mainTab/1");
                client.Click("goEquipSlot/1/exampleInventorySlotPref(Clone)");
                client.Click(Bag + "btn_Upgrade");
                Assert.Contains("UpgradePanel/label_MaterialCount: ( 20/10 )[-]", client.WaitFor("UpgradePanel/label_MyItemDesc: 7강화 이상 필요[-]"));
                Assert.Contains("UpgradePanel/label_ItemName/2: Steel sword", client.LastShow);
                client.Click("UpgradePanel/go_btn_StartUpgrade");
                client.WaitFor("UpgradeEffectPanel/label_ItemName: Steel sword");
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
                Assert.Contains("UpgradePanel/label_NeedGold: 100", client.WaitFor("UpgradePanel/label_ItemName/2: Coat"));
                client.Click("UpgradePanel/go_btn_StartUpgrade");
                client.WaitFor("UpgradePanel/label_BlessResult_Value/1: 3");
                client.Click("UpgradePanel/go_btn_Ok");
                client.Click("goEquipSlot/4/exampleInventorySlotPref(Clone)");
                client.WaitFor(Bag + "slotParent/invenSlotPref(Clone)/label_isBlessing");
            }
        }

        [Fact]
        public void ComposeMakesACoatFromSkillBooks()
        {
            using (var client = Client.InTown())
            {
                client.Click("InGameHudPanel/go_btn_Production");
                client.WaitFor("[Production/ProductionPanel]");
                client.Click("ProductionPanel/TabGroup/1");
                client.WaitFor("ProductionGrid/0/NameLbl: Coat");
                client.Click("ProductionGrid/0");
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
