/*
 * Drives quests, events and attendance from town through a live client. Most tests first hunt the
 * two wolves on the infinite tower's first floor with HuntWolves. They then open the quest panel
 * or the event board on a tab, claim rewards and check the amounts shown in the reward toast's
 * rows. Helpers share path prefixes from the constants and build on each other: UseQuestScroll
 * runs the hunt, claims the scroll mission and finds the scroll in the bag by its name from the
 * game's data tables, then uses it. Event rewards arrive by mail, and TakeAllMail starts with the
 * event board open.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace Tests
{
    /// <summary>Quests, events and attendance, as a person uses them from town.</summary>
    public class QuestTests
    {
        /// <summary>
        /// These are path prefixes for the quest panel's right-hand detail, the relay event and the
        /// alphabet event's first row.
        /// </summary>
        const string Right = "Quest/QuestPanel/RightInfo/";
        const string Relay = "EventPanelGroup/eventRelayPanel/";
        const string Alphabet = "EventPanelGroup/eventAlphabetPanel/EventAlphabetGrid/0/Center/";

        /// <summary>Two wolves killed in the first floor of the infinite tower, then back in town with the loading screen gone; auto play, once on, stays on.</summary>
        static void HuntWolves(Client client, bool autoOn = false)
        {
            client.EnterInfiniteTower();
            // Auto is a toggle. A caller whose auto is still on from an earlier hunt passes true,
            // or the click would switch it off.
            if (!autoOn)
                client.Click("InGameHudPanel/AutoButton");
            // The result panel opens once the floor's wolves are killed.
            client.WaitFor("[Result/ResultPanel]");
            client.Click("ResultPanel/OkBtn");
            client.WaitFor("go_btn_Portal/name: Portal");
            var watch = Stopwatch.StartNew();
            // The loop polls every 200 ms for up to 60 seconds while the loading panel shows.
            // After that it goes on regardless.
            while (client.Show().Contains("[LoadingPanel]") && watch.Elapsed.TotalSeconds < 60)
                Thread.Sleep(200);
            Thread.Sleep(2000); // the town's panels open a moment after the loading screen closes
            // The attendance board opens on arrival in town and would cover the HUD.
            client.CloseAttendanceBoard();
        }

        /// <summary>Back from a panel until the town's HUD shows (past the pop-ups the way back from the tower opens).</summary>
        static void BackToTown(Client client, string back)
        {
            client.Click(back);
            // The inventory button's name marks the town HUD as shown.
            client.WaitFor("InGameHudPanel/go_btn_Inven/name");
        }

        /// <summary>The quest panel on a tab, its first quest selected.</summary>
        static string QuestTab(Client client, string tab, string title)
        {
            client.Click("InGameHudPanel/go_btn_Quest");
            client.WaitFor("[Quest/QuestPanel]");
            client.Click("QuestPanel/LeftTabGroup/" + tab);
            // The show holding the title is returned. An empty title waits for any title.
            return client.WaitFor(Right + "RightTitleLbl: " + title);
        }

        /// <summary>The name of the quest scroll (item 1613201) as the tables give it.</summary>
        static string ScrollName()
        {
            // Row reads the one file named table#*.json in the data directory; Single throws if
            // there are none or more than one. It then takes the first array row whose key equals
            // id, and First throws if none does.
            JsonNode Row(string table, string key, uint id) => JsonNode.Parse(File.ReadAllText(Directory.GetFiles(global::Program.DataDir, table + "#*.json").Single()))
                .AsArray().First(r => (uint)r[key] == id);
            // There are two lookups. The item row's itemName_ui is a locale id, and that locale
            // row's title_c is the name shown in the bag.
            return (string)Row("Locale_Data", "id_ui", (uint)Row("Item_Data", "itemId_ui", 1613201)["itemName_ui"])["title_c"];
        }

        /// <summary>The scroll hunt mission's reward is a quest scroll: hunted, rewarded, and the scroll used for the first kind of scroll quest.</summary>
        static string UseQuestScroll(Client client)
        {
            HuntWolves(client);
            // An empty title accepts whichever quest is shown first.
            QuestTab(client, "Mission", "");
            string missions = client.WaitFor("Center/NameLbl: Scroll Hunt");
            // The Scroll Hunt row's index is read from the list, since its position among the
            // missions is not fixed.
            client.Click("QuestPanel/LeftGrid/" + Regex.Match(missions, @"LeftGrid/(\d+)/Center/NameLbl: Scroll Hunt").Groups[1].Value);
            client.WaitFor(Right + "RightTitleLbl: Scroll Hunt");
            client.Click("QuestPanel/RightInfo/CompleteBtn");
            // The reward toast shows the mission's 30.
            client.WaitFor("StageRewardContentPref(Clone)/NameLbl: 30");
            BackToTown(client, "QuestPanel/BackBtn");
            client.Click("InGameHudPanel/go_btn_Inven");
            string bag = client.WaitFor("invenGrid/0/label_Count");
            const string Detail = "m_InfoGroup/1/ItemDetailPanelParent/DetailPanelPref(Clone)/";
            string name = ScrollName();
            // Up to 20 bag slots are clicked in turn until the detail panel names the scroll. Each
            // click waits for a name label before testing it.
            for (int i = 0; !bag.Contains(Detail + "label_Name: " + name) && i < 20; i++)
            {
                client.Click("m_InfoGroup/1/invenGrid/" + i);
                bag = client.WaitFor(Detail + "label_Name");
            }
            client.Click(Detail + "btn_Use");
            // Button 1 of the three-button popup uses the item, and the popup after it is
            // confirmed. The quest panel then opens on the new scroll quest.
            client.Click("PopupThreeBtnPanel/Button/1");
            client.WaitFor("[PopupPanel]");
            client.Click("PopupPanel/Button/1");
            return client.WaitFor(Right + "RightTitleLbl: Scroll: Wolves");
        }

        /// <summary>The event board on a tab.</summary>
        static string EventTab(Client client, string tab, string shown)
        {
            client.Click("InGameHudPanel/go_btn_Event");
            // The wait is for the tab button, so the click does not land before the board is
            // built.
            client.WaitFor("EventMainTabGrid/" + tab);
            client.Click("EventPanel/EventMainTabGrid/" + tab);
            return client.WaitFor(shown);
        }

        /// <summary>From the event board to the mailbox: every mail taken; returns the received items' show.</summary>
        static string TakeAllMail(Client client, string text)
        {
            // The event panel is left first, because the mail button is on the town HUD.
            client.Click("EventPanel/BackBtn");
            client.Click("InGameHudPanel/go_btn_Mail");
            // The wait is for a mail with the given text, so the mail has arrived before
            // everything is taken.
            client.WaitFor("go_Center/label_Message: " + text);
            client.Click("MailboxPanel/go_btn_RecvAll");
            string taken = client.WaitFor("[RecvItemList/RecvItemListPanel]");
            client.Click("RecvItemListPanel/go_OkBtn");
            // The mailbox is closed, so the caller is back in town.
            client.Click("MailboxPanel/go_btn_Prev");
            return taken;
        }

        [Fact]
        public void WolvesKilledInTheTowerCompleteTheHuntAndTheCaptainGivesItsReward()
        {
            using (var client = Client.InTown())
            {
                // Before the hunt, the quick quest list shows the first hunt at 0 of 2.
                string hud = client.WaitFor("QuestQuickGrid/0/QuestTitleLbl: First Hunt");
                Assert.Contains("QuestQuickGrid/0/QuestCntLbl: 0/2", hud);
                Assert.Contains("QuestQuickGrid/0/QuestDescLbl: Hunt wolves", hud);
                HuntWolves(client);
                // After the hunt, the main tab shows 2 of 2.
                Assert.Contains(Right + "RightQuestCntLbl: Hunt wolves       2/2", QuestTab(client, "Main", "First Hunt"));
                client.Click("QuestPanel/RightInfo/CompleteBtn");
                Assert.Contains("QuestRequestPanel/NpcNameLbl: Captain Rhea", client.WaitFor("QuestRequestPanel/DescLbl: You are back, "));
                // Two next clicks move the dialogue on to its closing line.
                client.Click("QuestRequestPanel/NextBackBtn");
                client.Click("QuestRequestPanel/NextBackBtn");
                client.WaitFor("QuestRequestPanel/DescLbl: Well done. Take this for your trouble.");
                client.Click("QuestRequestPanel/CompleteBtn");
                string reward = client.WaitFor("ToastQuestRewardPanel/TitleLbl: Quest reward");
                // The reward has two rows, with 100 and 5.
                Assert.Contains("StageRewardContentPref(Clone)/NameLbl: 100", reward);
                Assert.Contains("StageRewardContentPref(Clone)/NameLbl: 5", reward);
            }
        }

        [Fact]
        public void TheHuntAlsoCompletesTheDailyQuestTheDailyMissionAndTheEventsRepeatQuestEachRewarded()
        {
            using (var client = Client.InTown())
            {
                HuntWolves(client);
                Assert.Contains(Right + "RightQuestCntLbl: Wolves       2/2", QuestTab(client, "Daily", "Daily Hunt"));
                client.Click("QuestPanel/RightInfo/CompleteBtn");
                client.WaitFor("StageRewardContentPref(Clone)/NameLbl: 50");
                // Once claimed, the daily quest leaves the daily tab empty.
                Assert.DoesNotContain("LeftGrid/0/Center/NameLbl", client.WaitFor("QuestPanel/EmptyListLbl"));
                client.Click("QuestPanel/LeftTabGroup/Mission");
                string missions = client.WaitFor("Center/NameLbl: Daily Mission");
                // The Daily Mission row's index is read from the list, since its position is not
                // fixed.
                client.Click("QuestPanel/LeftGrid/" + Regex.Match(missions, @"LeftGrid/(\d+)/Center/NameLbl: Daily Mission").Groups[1].Value);
                client.WaitFor(Right + "RightTitleLbl: Daily Mission");
                client.Click("QuestPanel/RightInfo/CompleteBtn");
                client.WaitFor("StageRewardContentPref(Clone)/NameLbl: 60");
                BackToTown(client, "QuestPanel/BackBtn");
                client.WaitFor("label_MainLevel: Lv.2"); // 50 and 60 exp reach level 2's 100
                const string Row = "eventRepeatQuestPanel/EventRepeatQuestGrid/0/Center/";
                // The same hunt also fills the event's repeat quest to 2 of 2.
                Assert.Contains(Row + "QuestCountLbl: 2/2", EventTab(client, "RepeatQuest", Row + "QuestTitleLbl: Wolf Patrol"));
                client.Click(Row + "GetRewardBtn");
                client.WaitFor("StageRewardContentPref(Clone)/NameLbl: 40");
                // The claimed repeat quest's row is gone from the board.
                Assert.DoesNotContain(Row + "QuestTitleLbl", client.WaitFor("[Event/EventPanel]"));
            }
        }

        [Fact]
        public void AScrollQuestFromAQuestScrollIsCompletedByTheHuntAndRewarded()
        {
            using (var client = Client.InTown())
            {
                // The new scroll quest starts at 0 of 2.
                Assert.Contains("LeftGrid/0/Center/CountLbl: 0/2", UseQuestScroll(client));
                client.Click("QuestPanel/BackBtn");
                // Here the quest panel's back button leads to the administer panel, which its prev
                // button closes.
                client.WaitFor("[Administer/AdministerPanel]");
                client.Click("AdministerPanel/prev");
                // Auto stays on from the first hunt, so it is not clicked again.
                HuntWolves(client, autoOn: true);
                QuestTab(client, "Scroll", "Scroll: Wolves");
                client.WaitFor("LeftGrid/0/Center/CountLbl: 2/2");
                client.Click("QuestPanel/RightInfo/CompleteBtn");
                // The scroll quest's reward is 70.
                client.WaitFor("StageRewardContentPref(Clone)/NameLbl: 70");
            }
        }

        [Fact]
        public void AScrollQuestGivenUpLeavesTheScrollTabEmpty()
        {
            using (var client = Client.InTown())
            {
                UseQuestScroll(client);
                client.Click("QuestPanel/RightInfo/GiveupBtn");
                client.WaitFor("[PopupPanel]");
                client.Click("PopupPanel/Button/1");
                // After giving up, the scroll tab shows its empty label. It has no rows and no
                // detail title, and the tab itself stays listed.
                string empty = client.WaitFor("QuestPanel/EmptyListLbl");
                Assert.DoesNotContain("LeftGrid/0/Center/NameLbl", empty);
                Assert.DoesNotContain(Right + "RightTitleLbl", empty);
                Assert.Contains("QuestPanel/LeftTabGroup/Scroll/Lbl", empty);
            }
        }

        [Fact]
        public void TheRelayGivesItsFirstStepByMailAndTheNextOnlyForRubiesUntilADayPasses()
        {
            using (var client = Client.InTown())
            {
                // The relay opens on its first step, A, with a skill book in slot 7 and a cost of
                // 84.
                string relay = EventTab(client, "Relay", Relay + "MainSlotBase/NameLbl: A");
                Assert.Contains(Relay + "SlotGroup/7/NameLbl: Skill book", relay);
                Assert.Contains(Relay + "CostValueLbl: x84", relay);
                // The free claim moves the relay on to a health potion, whose cost is 81.
                client.Click(Relay + "GetRewardBtn");
                string next = client.WaitFor(Relay + "MainSlotBase/NameLbl: Health potion");
                Assert.Contains(Relay + "CostValueLbl: x81", next);
                client.Click(Relay + "GetRewardUseCostBtn");
                client.WaitFor("[PopupPanel]");
                // The ruby popup is answered with its second button.
                client.Click("PopupPanel/Button/2");
                string taken = TakeAllMail(client, "A reward of the event.");
                // The mail then holds both A and B.
                Assert.Contains("label_Name: A", taken);
                Assert.Contains("label_Name: B", taken);
            }
        }

        [Fact]
        public void RubiesBoughtClaimEveryRemainingRelayStep()
        {
            // A paid character buys rubies before opening the relay.
            using (var client = Client.InTown(1, paid: true))
            {
                client.BuyRubies();
                EventTab(client, "Relay", Relay + "CostValueLbl: x84");
                client.Click(Relay + "GetRewardBtn");
                client.WaitFor(Relay + "CostValueLbl: x81");
                client.Click(Relay + "GetRewardUseCostBtn");
                client.WaitFor("[PopupPanel]");
                // Button 1 pays for the remaining steps, and the all-clear label shows none is
                // left.
                client.Click("PopupPanel/Button/1");
                client.WaitFor(Relay + "AllClearLbl");
                // Slot 7's skill book, the last step, arrives in the mail.
                Assert.Contains("label_Name: Skill book", TakeAllMail(client, "A reward of the event."));
            }
        }

        [Fact]
        public void TheRelaysLettersMakeAWordForTheAlphabetEventsReward()
        {
            using (var client = Client.InTown())
            {
                // No letters are held yet, so the alphabet reward stands at 0 of 3.
                EventTab(client, "Alphabet", Alphabet + "RewardAllCntLbl: 0/3");
                client.Click(Alphabet + "GetRewardBtn");
                // A claim with no letters only raises a toast, whatever its text.
                client.WaitFor("ToastMessagePanel/infoLabel: ");
                client.Click("EventPanel/EventMainTabGrid/Relay");
                client.WaitFor(Relay + "MainSlotBase/NameLbl: A");
                client.Click(Relay + "GetRewardBtn");
                client.WaitFor(Relay + "MainSlotBase/NameLbl: Health potion");
                // Taking the mail delivers the relay's letter A.
                TakeAllMail(client, "A reward of the event.");
                // With the letter held, the alphabet reward reads health potions times five.
                EventTab(client, "Alphabet", Alphabet + "RewardTitleLbl: Health potionx5");
                client.Click(Alphabet + "GetRewardBtn");
                // The claim moves the count to 1 of 3.
                client.WaitFor(Alphabet + "RewardAllCntLbl: 1/3");
                string taken = TakeAllMail(client, "A reward of the event.");
                Assert.Contains("label_Name: Health potion", taken);
                // The mail brings the health potion along with a stone.
                Assert.Contains("label_Name: Stone", taken);
            }
        }

        [Fact]
        public void AttendanceBoardListsItsDaysAndTheFirstDaysStoneIsGiven()
        {
            using (var client = Client.InTown())
            {
                client.Click("InGameHudPanel/go_btn_Event");
                // The wait is for the grid's row 7, so the whole board has loaded.
                string board = client.WaitFor("attendanceEventPanel/Grid/7/DayLbl: 7일");
                Assert.Contains("EventMainTabGrid/Attendance/Lbl: Attendance", board);
                // Row 1, the first day, lists a stone.
                Assert.Contains("attendanceEventPanel/Grid/1/NameLbl: Stone", board);
                client.Click("InGameHudPanel/go_btn_Inven");
                // Bag slot 3 holds the stone given for the first day.
                client.Click("m_InfoGroup/1/invenGrid/3");
                client.WaitFor("DetailPanelPref(Clone)/label_Name: Stone");
            }
        }
    }
}
