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

        /// <summary>A new character of a new account, created and entered: ends in the prologue, on Lea's first line.</summary>
        static string IntoThePrologue(Client client, string name)
        {
            client.LogIn();
            client.CreateCharacter(name);
            client.Click("SelectUnitPanel/EnterBtn");
            client.WaitFor("[Tutorial/ProloguePanel]", 90);
            client.Click("ProloguePanel/SkipBtn");
            return client.WaitFor("DescLbl: " + name + ", you are awake at last.");
        }

        [Fact]
        public void ANewCharacterPlaysThePrologueThenReachesTownAndItsFirstGuide()
        {
            using (var client = new Client("town-" + System.Guid.NewGuid().ToString("N")))
            {
                string name = Client.NewName();
                Assert.Contains("StroryStepInfo/TitleLbl: Awakening", IntoThePrologue(client, name));
                client.ReadGuide();
                client.WaitFor("StroryStepInfo/ChapterLbl: 2챕터");
                client.Click("PrologueGamePanel(Clone)/SkipBtn");
                client.WaitFor("DescLbl: This is the town.");
                string town = client.ReadGuide();
                Assert.Contains("label_MainNickName: " + name, town);
                client.WaitFor("ExpPerValueLbl: 20.00%"); // the first chapter's tutorial exp kept in town, and the town's
                client.Click("InGameHudPanel/go_btn_Skill");
                client.WaitFor("m_InfoGroup/3/label_CurSkillLevel: Lv.1");
                client.Click("AdministerPanel/m_InfoGroup/3/TabBtns/2");
                client.WaitFor("label_CostValue_Passive: 100 / 10");
                // none of the prologue is left: the tower's fight is put on auto and reaches its result
                client.Click("AdministerPanel/prev");
                client.CloseAttendanceBoard();
                client.EnterInfiniteTower();
                client.Click("InGameHudPanel/AutoButton");
                string result = client.WaitFor("[Result/ResultPanel]");
                Assert.DoesNotContain("[Tutorial/ProloguePanel]", result);
                Assert.DoesNotContain("StroryStepInfo", result);
            }
        }

        [Fact]
        public void TheProloguesWalkFollowsTheJoystickToTheArrow()
        {
            using (var client = new Client("walk-" + System.Guid.NewGuid().ToString("N")))
            {
                IntoThePrologue(client, Client.NewName());
                client.ReadGuide();
                client.WaitFor("StroryStepInfo/TitleLbl: Walk");
                client.ReadGuide();
                // pushed left and a little down, the leader walks from Lea's side to the arrow, 40 steps off. It walks in real time and a
                // drag holds for frames, whose length the machine sets: the stick is pushed again, as a person would, until Lea speaks
                // there; eight holds of 300 frames reach it at the fastest frames, only while the held stick keeps the leader walking
                string good = "DescLbl: Good. You can walk anywhere like that.";
                for (int push = 0; push < 8 && !client.Show().Contains(good); push++)
                    client.Send("drag InGameHudPanel/JoystickGroup 40 16 300");
                Assert.Contains("StroryStepInfo/ChapterLbl: 2챕터", client.WaitFor(good));
            }
        }

        [Fact]
        public void APrologueLeftUnfinishedGoesOnFromItsFirstUnclearedChapter()
        {
            string account = "prologue-" + System.Guid.NewGuid().ToString("N");
            using (var client = new Client(account))
            {
                IntoThePrologue(client, Client.NewName());
                client.ReadGuide();
                client.WaitFor("StroryStepInfo/ChapterLbl: 2챕터");
            }
            using (var client = new Client(account))
            {
                client.LogIn();
                client.Click("SelectUnitPanel/EnterBtn");
                string again = client.WaitFor("DescLbl: Drag the joystick to walk to the arrow.", 90);
                Assert.Contains("StroryStepInfo/ChapterLbl: 2챕터", again);
                Assert.DoesNotContain("[Tutorial/ProloguePanel]", again);
            }
        }
    }
}
