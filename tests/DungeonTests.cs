using Xunit;

namespace Tests
{
    /// <summary>Dungeons, fields and combat, driven from town through the HUD.</summary>
    public class DungeonTests
    {
        [Fact]
        public void InfiniteTowerEntersAndReturnsToTownOutOfBattle()
        {
            using (var client = Client.InTown())
            {
                client.Click("InGameHudPanel/go_btn_Dungeon");
                client.WaitFor("[SelectDungeonPanel]");
                client.Click("SelectDungeonPanel/DungeonGroup/2");
                client.WaitFor("InfiniteDungeonGrid/0/FloorLevelLbl: 1층");
                client.Click("SelectDungeonPanel/InfiniteStartBtn");
                string dungeon = client.WaitFor("go_btn_Portal/name: Town");
                Assert.DoesNotContain("[SelectDungeonPanel]", dungeon);
                client.Click("InGameHudPanel/go_btn_Portal");
                Assert.Contains("go_btn_Inven/name: Bag", client.WaitFor("go_btn_Portal/name: Portal"));
            }
        }

        [Fact]
        public void InfiniteTowerFightIsWonByHitsAndItsResultReturnsToTown()
        {
            using (var client = Client.InTown())
            {
                client.Click("InGameHudPanel/go_btn_Dungeon");
                client.Click("SelectDungeonPanel/DungeonGroup/2");
                client.WaitFor("InfiniteDungeonGrid/0/FloorLevelLbl: 1층");
                client.Click("SelectDungeonPanel/InfiniteStartBtn");
                client.WaitFor("go_btn_Portal/name: Town");
                client.Click("InGameHudPanel/AutoButton");
                client.WaitFor("MainTargetLbl: Wolf");
                Assert.Contains("ResultPanel/VictoryLbl: Clear", client.WaitFor("[Result/ResultPanel]"));
                client.Click("ResultPanel/OkBtn");
                Assert.Contains("go_btn_Inven/name: Bag", client.WaitFor("go_btn_Portal/name: Portal"));
            }
        }
    }
}
