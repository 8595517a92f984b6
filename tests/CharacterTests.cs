using Xunit;

namespace Tests
{
    /// <summary>Account and character jobs: server list, returning to character select, logout, profile, skills, rename.</summary>
    public class CharacterTests
    {
        [Fact]
        public void ServerListRefreshesThenLogsIntoTheChosenServer()
        {
            using (var client = new Client("servers-" + System.Guid.NewGuid().ToString("N")))
            {
                client.WaitFor("[LoginPanel]", 90);
                client.Click("LoginPanel/TouchBack");
                client.WaitFor("[TermsPanel]");
                client.Click("TermsPanel/AllAgreementBtn");
                client.Click("TermsPanel/AgreementBtn");
                client.WaitFor("ServerBtn/name: Local");
                client.Click("LoginPanel/ServerBtn");
                client.WaitFor("Grid/0/ServerStateLbl: Free");
                client.Click("ServerChangePanel/RefreshBtn");
                Assert.Contains("Grid/0/ServerNameLbl: Local", client.WaitFor("ServerStateLbl: Free"));
                Assert.DoesNotContain("[PopupPanel]", client.Show());
                client.Click("ServerChangePanel/SelectBtn");
                client.WaitFor("[SelectClassPanel]");
            }
        }

        [Fact]
        public void OptionsReturnToCharacterSelectThenLogOut()
        {
            using (var client = Client.InTown())
            {
                client.Click("InGameHudPanel/go_btn_Option");
                client.WaitFor("[OptionPanel]");
                client.Click("OptionPanel/SelectUnitBtn");
                client.WaitFor("[SelectUnitPanel]");
                Assert.Contains("[InGameHudPanel]", client.EnterTown());
                client.Click("InGameHudPanel/go_btn_Option");
                client.WaitFor("[OptionPanel]");
                client.Click("OptionPanel/LogoutBtn");
                client.WaitFor("[LoginPanel]");
                client.Click("LoginPanel/TouchBack");
                client.WaitFor("ServerBtn/name: Local");
                client.Click("LoginPanel/TouchBack");
                Assert.Contains("Grid/0/ClassLbl: Knight", client.WaitFor("[SelectUnitPanel]"));
            }
        }

        [Fact]
        public void BagShowsOwnProfile()
        {
            using (var client = Client.InTown())
            {
                string name = client.LastShow.Split("label_MainNickName: ")[1].Split('\n')[0].Trim();
                client.Click("InGameHudPanel/go_btn_Inven");
                string bag = client.WaitFor("m_InfoGroup/2/label_Name: " + name);
                Assert.Contains("m_InfoGroup/2/label_Lv: Lv. 1", bag);
                Assert.Contains("m_InfoGroup/2/ClassNameLbl: Knight", bag);
            }
        }

        [Fact]
        public void SkillLevelsUpWithBooksUntilTheyRunOut()
        {
            using (var client = Client.InTown())
            {
                client.Click("InGameHudPanel/go_btn_Skill");
                Assert.Contains("label_CostValue: 5 / 2", client.WaitFor("m_InfoGroup/3/label_CurSkillLevel: Lv.1"));
                client.Click("AdministerPanel/m_InfoGroup/3/btn_SkillUp");
                string up = client.WaitFor("The skill is stronger.");
                Assert.Contains("m_InfoGroup/3/label_CurSkillLevel: Lv.2", up);
                Assert.Contains("label_CostValue: 3 / 3", up);
                client.WaitFor("SkillGrid/0/label_SkillLevel: Lv.2");
                client.Click("AdministerPanel/m_InfoGroup/3/btn_SkillUp");
                client.WaitFor("m_InfoGroup/3/label_CurSkillLevel: Lv.3");
                client.Click("AdministerPanel/m_InfoGroup/3/btn_SkillUp");
                Assert.Contains("m_InfoGroup/3/label_CurSkillLevel: Lv.3", client.WaitFor("Not enough skill books."));
            }
        }

        [Fact]
        public void RenameWithTicketRefusesALongNameThenShowsTheNewNameOnCharacterSelect()
        {
            using (var client = Client.InTown())
            {
                client.Click("InGameHudPanel/go_btn_Option");
                client.WaitFor("[OptionPanel]");
                client.Click("OptionPanel/btn_NickNameChnage");
                client.WaitFor("label_btn_PriceValue: 1/1");
                client.Type("NickNameChangePanel/input_NickName", "NineChars");
                client.Click("NickNameChangePanel/go_btn_Apply");
                client.WaitFor("8자 만 사용할 수 있습니다.");
                string name = Client.NewName();
                client.Type("NickNameChangePanel/input_NickName", name);
                client.Click("NickNameChangePanel/go_btn_Apply");
                client.WaitFor("Use a Rename ticket to rename");
                client.Click("PopupPanel/Button/1");
                client.WaitFor("The name is changed.");
                client.Click("PopupPanel/Button/1");
                Assert.Contains("Grid/0/NickNameLbl: " + name, client.WaitFor("[SelectUnitPanel]"));
            }
        }

        [Fact]
        public void TheStartTransformationPotionTurnsTheKnightIntoAWolfOnce()
        {
            using (var client = Client.InTown())
            {
                client.WaitFor("PotionButton/PotionButton_2/Label: 1");
                client.Click("InGameHudPanel/PotionButton/PotionButton_2");
                client.WaitFor("TransformationPanel/CurTransformaionLbl: Wolf");
                client.Click("TransformationPanel/TransformationBtn");
                Assert.DoesNotContain("[Transformation/TransformationPanel]", client.WaitFor("PotionButton/PotionButton_2/Label: 0"));
                client.Click("InGameHudPanel/PotionButton/PotionButton_2");
                Assert.DoesNotContain("[Transformation/TransformationPanel]", client.WaitFor("infoLabel: 물약이 부족합니다."));
            }
        }
    
        [Fact]
        public void BoughtCostumeIsWornThenTakenOff()
        {
            using (var client = Client.InTown())
            {
                client.WaitFor("PotionButton/PotionButton_2/Label: 1");
                client.Click("InGameHudPanel/PotionButton/PotionButton_2");
                client.Click("TransformationPanel/CostumeBtn");
                client.WaitFor("Grid_Costume/0/label_Title: Knight costume");
                client.Click("CostumePanel/Grid_Costume/0/go_Btn_Buy");
                client.Click("PopupBuyPanel/Button/1");
                client.WaitFor("infoLabel: The costume is bought.");
                client.Click("CostumePanel/Grid_Costume/0");
                client.Click("CostumePanel/go_Btn_Equip");
                Assert.DoesNotContain("label_Current_None", client.WaitFor("CostumePanel/label_CurrentTitle: Knight costume"));
                client.Click("CostumePanel/go_Btn_UnEquip");
                client.WaitFor("CostumePanel/label_Current_None: 장착중인 코스튬이 없습니다.");
            }
        }
    }
}
