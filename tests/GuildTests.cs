using landario;
using Xunit;

namespace Tests
{
    /// <summary>Guild jobs from the guild panel of the HUD.</summary>
    public class GuildTests
    {
        /// <summary>Founds a guild from the create page; ends on the guild home.</summary>
        static string Found(Client client, string name)
        {
            client.Click("InGameHudPanel/go_btn_Guild");
            client.WaitFor("label_btn_Intro_Create: Found a guild");
            client.Click("btn_Intro_Create");
            client.WaitFor("label_CreatePrice: 500");
            client.Type("guildCreatePage/input", name);
            client.Click("goCreateBtn");
            client.WaitFor("[Guild/GuildCreateConfirmPopup]");
            client.Click("goBtn_Ok");
            return client.WaitFor("label_GuildNameValue: " + name);
        }

        [Fact]
        public void FoundingAGuildTakesItsCostAndOpensItsHome()
        {
            using (var client = Client.InTown(20))
            {
                string name = "G" + Client.NewName(), home = Found(client, name);
                Assert.Contains("infoLabel: The guild " + name + " is founded.", home);
                Assert.Contains("Guild/Guildpanel/label_Value/1: 500", home);
                Assert.Contains("label_GuildMemeberCntValue: (1 / 30)", home);
                Assert.Contains("Grid_MemberList/0/go_Center/label_Lv: Lv.20", home);
            }
        }

        [Fact]
        public void TheMasterEditsTheNoticeAndChecksIn()
        {
            using (var client = Client.InTown(20))
            {
                Found(client, "G" + Client.NewName());
                client.Click("INFO/go_Btn_EditNotice");
                client.WaitFor("[UIInputPanel]");
                client.Type("UIInputPanel/_uiInput", "Welcome");
                client.Click("UIInputPanel/Button/2");
                Assert.Contains("label_GuildNoticeValue: Welcome", client.WaitFor("InfoLabel: The guild notice is changed."));
                client.Click("PopupPanel/Button/1");
                client.Click("INFO/go_Btn_Attend");
                Assert.Contains("label_Info_CurrentValue: 1 / 1", client.WaitFor("[Guild/GuildAttendPopup]"));
            }
        }

        [Fact]
        public void JoiningAnOpenGuildListsItsMembersAndOpensItsHome()
        {
            string name = "G" + Client.NewName();
            Game.FoundGuildForTest(name, GuildAcceptCaseType.Automatic);
            using (var client = Client.InTown(20))
            {
                OpenDetail(client, name);
                client.Click("GuildDetailPanel/goTabBtns/2");
                client.WaitFor("GuildDetailPanel/Grid_MemberList/0/go_Center/label_NickName: Founder");
                client.Click("Guild/GuildDetailPanel/go_BtnApply");
                client.WaitFor("[PopupPanel]");
                client.Click("PopupPanel/Button/1");
                string home = client.WaitFor("label_GuildNameValue: " + name);
                Assert.Contains("InfoLabel: You joined the guild.", home);
                Assert.Contains("label_GuildMemeberCntValue: (2 / 30)", home);
            }
        }

        [Fact]
        public void AnApplicationToAGuildThatChoosesIsSentAndWithdrawn()
        {
            string name = "G" + Client.NewName();
            Game.FoundGuildForTest(name, GuildAcceptCaseType.Manual);
            using (var client = Client.InTown(20))
            {
                OpenDetail(client, name);
                client.Click("Guild/GuildDetailPanel/go_BtnApply");
                client.WaitFor("[PopupPanel]");
                client.Click("PopupPanel/Button/1");
                client.WaitFor("InfoLabel: Your application is sent.");
                client.Click("PopupPanel/Button/1");
                OpenDetail(client, name, false);
                client.Click("Guild/GuildDetailPanel/go_Btn_ApplyCancel");
                client.WaitFor("[PopupPanel]");
                client.Click("PopupPanel/Button/1");
                client.WaitFor("InfoLabel: Your application is withdrawn.");
            }
        }

        /// <summary>Opens the detail panel of the named guild from the join page (from town, or from the guild panel already open).</summary>
        static void OpenDetail(Client client, string name, bool fromTown = true)
        {
            if (fromTown) client.Click("InGameHudPanel/go_btn_Guild");
            client.WaitFor("label_btn_Intro_Join: Join a guild");
            client.Click("btn_Intro_Join");
            string row = System.Text.RegularExpressions.Regex.Match(client.WaitFor("label_GuildName: " + name), @"grid_GuildList/(\d+)/go_Center/label_GuildName: " + name + "\n").Groups[1].Value;
            client.Click("grid_GuildList/" + row + "/go_Center/goBtn_Detail");
            client.WaitFor("GuildDetailPanel/label_GuildName: " + name);
        }

        [Fact]
        public void FoundingAGuildIsRefusedBelowTheFoundingLevel()
        {
            using (var client = Client.InTown())
            {
                client.Click("InGameHudPanel/go_btn_Guild");
                client.WaitFor("label_btn_Intro_Create: Found a guild");
                client.Click("btn_Intro_Create");
                client.WaitFor("label_CreatePrice: 500");
                client.Type("guildCreatePage/input", "Abc");
                client.Click("goCreateBtn");
                Assert.Contains("InfoLabel: Founding a guild needs a higher level.", client.WaitFor("[PopupPanel]"));
            }
        }

        [Fact]
        public void JoinPageListsGuildsAndRefusesALowLevelApplication()
        {
            string name = "G" + Client.NewName();
            Game.FoundGuildForTest(name, GuildAcceptCaseType.Automatic);
            using (var client = Client.InTown())
            {
                client.Click("InGameHudPanel/go_btn_Guild");
                client.WaitFor("label_btn_Intro_Join: Join a guild");
                client.Click("btn_Intro_Join");
                string list = client.WaitFor("label_GuildName: " + name);
                Assert.Contains("label_Mastername: Founder", list);
                client.Click("goBtn_Detail");
                client.WaitFor("[Guild/GuildDetailPanel]");
                client.Click("Guild/GuildDetailPanel/go_BtnApply");
                Assert.Contains("InfoLabel: Joining a guild needs level 20.", client.WaitFor("[PopupPanel]"));
            }
        }
    }
}
