using Xunit;

namespace Tests
{
    /// <summary>Quests, events and attendance, as a person uses them from town.</summary>
    public class QuestTests
    {
        [Fact]
        public void WolvesKilledInTheTowerCompleteTheHuntAndItsRewardIsGiven()
        {
            using (var client = Client.InTown())
            {
                string hud = client.WaitFor("QuestQuickGrid/0/QuestTitleLbl: First Hunt");
                Assert.Contains("QuestQuickGrid/0/QuestCntLbl: 0/2", hud);
                Assert.Contains("QuestQuickGrid/0/QuestDescLbl: Hunt wolves", hud);
                client.EnterInfiniteTower();
                client.Click("InGameHudPanel/AutoButton");
                client.WaitFor("[Result/ResultPanel]");
                client.Click("ResultPanel/OkBtn");
                client.WaitFor("go_btn_Portal/name: Portal");
                client.Click("InGameHudPanel/go_btn_Quest");
                client.WaitFor("LeftGrid/0/CountLbl: 2/2");
                client.Click("QuestPanel/CompleteBtn");
                string reward = client.WaitFor("ToastQuestRewardPanel/TitleLbl: Quest reward");
                Assert.Contains("StageRewardContentPref(Clone)/NameLbl: 100", reward);
                Assert.Contains("StageRewardContentPref(Clone)/NameLbl: 5", reward);
            }
        }

        [Fact]
        public void AttendanceBoardListsItsDaysAndTheFirstDaysStoneIsGiven()
        {
            using (var client = Client.InTown())
            {
                client.Click("InGameHudPanel/go_btn_Event");
                string board = client.WaitFor("attendanceEventPanel/Grid/7/DayLbl: 7일");
                Assert.Contains("EventMainTabGrid/Attendance/Lbl: Attendance", board);
                Assert.Contains("attendanceEventPanel/Grid/1/NameLbl: Stone", board);
                client.Click("InGameHudPanel/go_btn_Inven");
                client.Click("m_InfoGroup/1/invenGrid/3");
                client.WaitFor("DetailPanelPref(Clone)/label_Name: Stone");
            }
        }
    }
}
