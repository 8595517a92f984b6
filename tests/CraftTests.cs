using Xunit;

namespace Tests
{
    /// <summary>Crafting in the production panel: alchemy and compose recipes take their materials and gold and give their result.</summary>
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
