using Xunit;

namespace Tests
{
    /// <summary>The start program, log-in, character creation and entering town, as a person types them.</summary>
    public class StartTests
    {
        [Fact]
        public void LogInReachesCharacterCreation()
        {
            using (var client = new Client("login"))
            {
                Assert.Contains("[SelectClassPanel]", client.LogIn());
            }
        }

        [Fact]
        public void CharacterCreationRefusesALongNameThenCreates()
        {
            using (var client = new Client("create"))
            {
                client.LogIn();
                client.Type("SelectClassPanel/InputNickName", "NineChars");
                client.Click("SelectClassPanel/CreateBtn");
                Assert.Contains("[ToastMessagePanel]", client.WaitFor("A name has 1 to 8 letters."));
                string name = Client.NewName();
                Assert.Contains("NickNameLbl: " + name, client.CreateCharacter(name));
            }
        }

        [Fact]
        public void SelectedCharacterEntersTown()
        {
            using (var client = new Client("town"))
            {
                client.LogIn();
                string name = Client.NewName();
                client.CreateCharacter(name);
                string town = client.EnterTown();
                Assert.Contains("[InGameHudPanel]", town);
                Assert.Contains("label_MainNickName: " + name, town);
            }
        }
    }
}
