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
                string dungeon = client.EnterInfiniteTower();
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
                client.EnterInfiniteTower();
                client.Click("InGameHudPanel/AutoButton");
                client.WaitFor("MainTargetLbl: Wolf");
                string result = client.WaitFor("[Result/ResultPanel]");
                Assert.Contains("ResultPanel/VictoryLbl: Clear", result);
                Assert.Matches(@"label_LimitTimeVlaue: \d+s left", result);
                client.Click("ResultPanel/OkBtn");
                Assert.Contains("go_btn_Inven/name: Bag", client.WaitFor("go_btn_Portal/name: Portal"));
            }
        }

        [Fact]
        public void PortalEntersAFieldWhoseChannelCanBeChangedAndReturnsToTown()
        {
            using (var client = Client.InTown())
            {
                client.Click("InGameHudPanel/go_btn_Portal");
                client.Click("PortalPanel/go_Area/2");
                client.WaitFor("label_Stagename: Green Field");
                client.Click("PortalPanel/FieldBtn");
                Assert.Contains("label_MinimapName:  Ch.1", client.WaitFor("go_btn_Portal/name: Town"));
                client.Click("InGameHudPanel/ChannelChangeBtn");
                client.WaitFor("grid/2/channelName: Channel 3");
                client.Click("ChannelChangePanel/grid/1/goCenter");
                client.Click("ChannelChangePanel/go_Btn_Change");
                client.WaitFor("label_MinimapName:  Ch.2");
                client.Click("InGameHudPanel/go_btn_Portal");
                Assert.Contains("go_btn_Inven/name: Bag", client.WaitFor("go_btn_Portal/name: Portal"));
            }
        }

        [Fact]
        public void GoldDungeonOpensAtLevelTenAndItsWonFightShowsTheGold()
        {
            using (var client = Client.InTown(10))
            {
                client.Click("InGameHudPanel/go_btn_Dungeon");
                client.Click("SelectDungeonPanel/DungeonGroup/1");
                client.WaitFor("GoldDungeonGrid/0/TitleLbl: Gold Cave 1");
                client.Click("GoldDungeonGrid/0");
                client.Click("PopupPanel/Button/1");
                client.WaitFor("go_btn_Portal/name: Town");
                client.Click("InGameHudPanel/AutoButton");
                string result = client.WaitFor("[Result/ResultPanel]");
                Assert.Contains("ResultPanel/VictoryLbl: Gold dungeon complete", result);
                Assert.Contains("RewardGoldLabel: 1000", result);
                Assert.Contains("label_MainLevel: Lv.10", result);
                client.Click("ResultPanel/OkBtn");
                client.WaitFor("go_btn_Portal/name: Portal");
                client.Click("InGameHudPanel/go_btn_Dungeon");
                client.Click("SelectDungeonPanel/DungeonGroup/1");
                Assert.Contains("EnterCountLbl: Entries left : 2", client.WaitFor("GoldDungeonGrid/0/TitleLbl: Gold Cave 1"));
            }
        }

        [Fact]
        public void WorldBossReadyScreenShowsTheBossAndItsHitPointsLeft()
        {
            using (var client = Client.InTown(20))
            {
                client.Click("InGameHudPanel/go_btn_Dungeon");
                client.Click("SelectDungeonPanel/DungeonGroup/4");
                client.Click("SelectDungeonPanel/_WorldBossBase/Enter_1");
                string ready = client.WaitFor("BossNameLbl: Frost Giant");
                Assert.Contains("RemainHpLbl: 100%", ready);
                Assert.Contains("CostValueLabel: 1,000", ready);
                client.Click("WorldBossReadyPanel/ChannelEnterBtn");
                Assert.Contains("label_State: Normal", client.WaitFor("label_ChannelName: Channel 3"));
            }
        }

        [Fact]
        public void LevelRankingListsTheCharacterWithItsLevelAndRank()
        {
            using (var client = Client.InTown(30))
            {
                client.Click("InGameHudPanel/go_btn_Ranking");
                string board = client.WaitFor("RightCurRankNumLbl: Rank 1");
                string nick = System.Text.RegularExpressions.Regex.Match(board, @"RightNickNameLbl: (\S+)").Groups[1].Value;
                Assert.Contains("LeftGrid/0/Center/NickNameLbl: " + nick, board);
                Assert.Contains("LeftGrid/0/Center/LvLbl: Lv.30", board);
                Assert.Contains("ExpPercentLbl: 0.00%", board);
            }
        }

        [Fact]
        public void GoldDungeonIsRefusedBelowLevelTen()
        {
            using (var client = Client.InTown())
            {
                client.Click("InGameHudPanel/go_btn_Dungeon");
                client.Click("SelectDungeonPanel/DungeonGroup/1");
                client.WaitFor("GoldDungeonGrid/0/TitleLbl: Gold Cave 1");
                client.Click("GoldDungeonGrid/0");
                string refused = client.WaitFor("ToastMessagePanel/infoLabel: You cannot enter this floor yet.");
                Assert.DoesNotContain("[PopupPanel]", refused);
                Assert.Contains("[SelectDungeonPanel]", refused);
            }
        }
    }
}
