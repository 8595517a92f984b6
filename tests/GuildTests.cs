using landario;
using Xunit;

namespace Tests
{
    /// <summary>Guild jobs from the guild panel of the HUD.</summary>
    public class GuildTests
    {
        [Fact]
        public void Explore()
        {
            using (var client = Client.InTown(20))
            {
                client.Click("InGameHudPanel/go_btn_Guild");
                client.WaitFor("label_btn_Intro_Create: Found a guild");
                client.Click("btn_Intro_Create");
                client.WaitFor("label_CreatePrice: 500");
                client.Type("guildCreatePage/input", "Abc");
                client.Click("goCreateBtn");
                System.Threading.Thread.Sleep(2000);
                System.Console.Error.WriteLine("SHOW1 " + client.Show());
                client.Click("goBtn_Ok");
                System.Threading.Thread.Sleep(3000);
                System.Console.Error.WriteLine("SHOW2 " + client.Show());
                System.IO.File.WriteAllText("/tmp/jg2.out", client.LastShow);
            }
        }
        [Fact]
        public void FoundingAGuildIsRefusedBelowTheFoundingLevel()
        {
            using (var client = Client.InTown())
            {
                client.Click("InGameHudPanel/go_btn_Guild");
                client.WaitFor("label_btn_Intro_Create: Found a guild");
                client.Click("btn_Intro_Create");
                client.WaitFor("label_CreatePrice: 100,000");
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
