/*
 * Drives a game client through town, dungeons, fields and boss rooms, and checks what its screens
 * show after each step. Every test opens a Client in a using block, so it is disposed even when an
 * assert fails. Each test then alternates clicks on HUD paths with WaitFor calls, and the asserts
 * search the screen text those calls return for labels. The static helpers join common routes, and
 * each one leaves the client at a stated place that the next step relies on. Progress outlives a
 * client: NewAccount and GuildFounder hand back an account id, and Again logs that account in anew
 * and takes it to town.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Text.RegularExpressions;
using Xunit;

namespace Tests
{
    /// <summary>Dungeons, fields and combat, driven from town through the HUD.</summary>
    public class DungeonTests
    {
        /// <summary>
        /// These tests recognise town by the portal button reading Portal again with the bag button
        /// beside it.
        /// </summary>
        [Fact]
        public void InfiniteTowerEntersAndReturnsToTownOutOfBattle()
        {
            using (var client = Client.InTown())
            {
                string dungeon = client.EnterInfiniteTower();
                // The screen returned by the tower entry must no longer hold the dungeon selection
                // panel, so the entry left it rather than stopping on it.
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
                // Auto battle does the fighting, since nothing is targeted by hand. The wolf
                // appearing as main target shows the fight began before the result is awaited.
                client.Click("InGameHudPanel/AutoButton");
                client.WaitFor("MainTargetLbl: Wolf");
                string result = client.WaitFor("[Result/ResultPanel]");
                Assert.Contains("ResultPanel/VictoryLbl: Clear", result);
                // Time left is reported as whole seconds followed by "s left".
                Assert.Matches(@"label_LimitTimeVlaue: \d+s left", result);
                // Confirming the result is the step that brings the character back to town.
                client.Click("ResultPanel/OkBtn");
                Assert.Contains("go_btn_Inven/name: Bag", client.WaitFor("go_btn_Portal/name: Portal"));
            }
        }

        [Fact]
        public void PortalEntersAFieldWhoseChannelCanBeChangedAndReturnsToTown()
        {
            using (var client = Client.InTown())
            {
                // Area button 1 of the portal panel is Green Field. Its stage name must show
                // before the field button is pressed.
                client.Click("InGameHudPanel/go_btn_Portal");
                client.Click("PortalPanel/go_Area/1");
                client.WaitFor("label_Stagename: Green Field");
                client.Click("PortalPanel/FieldBtn");
                // Inside a field the portal button reads Town, which marks arrival, and the portal
                // panel must have closed.
                string field = client.WaitFor("go_btn_Portal/name: Town");
                Assert.Contains("label_MinimapName: Green Field Ch.1", field);
                Assert.DoesNotContain("[Portal/PortalPanel]", field);
                // Channel rows are zero-based: row 2 reads Channel 3, and picking row 1 moves the
                // character to Ch.2, as the minimap then shows.
                client.Click("InGameHudPanel/ChannelChangeBtn");
                client.WaitFor("grid/2/channelName: Channel 3");
                client.Click("ChannelChangePanel/grid/1/goCenter");
                client.Click("ChannelChangePanel/go_Btn_Change");
                client.WaitFor("label_MinimapName: Green Field Ch.2");
                // Leaving a field is not instant. A return-delay panel counts down from one to
                // five seconds and can be cancelled.
                client.Click("InGameHudPanel/go_btn_Portal");
                Assert.Matches(@"label_LimitTime: [1-5]s left", client.WaitFor("ReturnDelayPanel/label_LimitTime: "));
                client.Click("ReturnDelayPanel/go_BtnCancel");
                // The short wait sent to the client lets the cancel take hold before the check.
                // The character must still be in the field, with the delay panel closed.
                client.Send("wait 200");
                Assert.DoesNotContain("[ReturnDelayPanel/ReturnDelayPanel]", client.WaitFor("go_btn_Portal/name: Town"));
                // A second portal press, this time left to run out, does return to town.
                client.Click("InGameHudPanel/go_btn_Portal");
                Assert.Contains("go_btn_Inven/name: Bag", client.WaitFor("go_btn_Portal/name: Portal"));
            }
        }

        [Fact]
        public void GoldDungeonOpensAtLevelTenAndItsWonFightShowsTheGold()
        {
            // Ten is the level the gold cave asks for. GoldDungeonIsRefusedBelowLevelTen checks a
            // character without it.
            using (var client = Client.InTown(10))
            {
                client.Click("InGameHudPanel/go_btn_Dungeon");
                // Tab 1 of the dungeon panel holds the gold caves, and row 0 is Gold Cave 1.
                // PopupPanel/Button/1 is the confirming button throughout these tests.
                client.Click("SelectDungeonPanel/DungeonGroup/SlotContent1");
                client.WaitFor("GoldDungeonGrid/0/TitleLbl: Gold Cave 1");
                client.Click("GoldDungeonGrid/0");
                client.Click("PopupPanel/Button/1");
                client.WaitFor("go_btn_Portal/name: Town");
                client.Click("InGameHudPanel/AutoButton");
                string result = client.WaitFor("[Result/ResultPanel]");
                Assert.Contains("ResultPanel/VictoryLbl: Gold dungeon complete", result);
                // A won gold cave pays 1000 gold, and the level still reads 10 on the result.
                Assert.Contains("RewardGoldLabel: 1000", result);
                Assert.Contains("label_MainLevel: Lv.10", result);
                client.Click("ResultPanel/OkBtn");
                client.WaitFor("go_btn_Portal/name: Portal");
                client.Click("InGameHudPanel/go_btn_Dungeon");
                client.Click("SelectDungeonPanel/DungeonGroup/SlotContent1");
                // One cleared run leaves two entries, which is why UseGoldEntries spends three to
                // reach zero.
                Assert.Contains("EnterCountLbl: Entries left : 2", client.WaitFor("GoldDungeonGrid/0/TitleLbl: Gold Cave 1"));
            }
        }

        [Fact]
        public void WorldBossReadyScreenShowsTheBossAndItsHitPointsLeft()
        {
            using (var client = Client.InTown(20))
            {
                // Tab 4 holds the world boss. Enter_1 opens the ready screen, which shows HP left
                // as a whole percentage and a cost of 1,000.
                client.Click("InGameHudPanel/go_btn_Dungeon");
                client.Click("SelectDungeonPanel/DungeonGroup/SlotContent4");
                client.Click("_WorldBossBase/Enter_1");
                string ready = client.WaitFor("BossNameLbl: Frost Giant");
                Assert.Matches(@"RemainHpLbl: \d+%", ready);
                Assert.Contains("CostValueLabel: 1,000", ready);
                // Entering by channel lands on a channel view, where Channel 3 reads state Normal.
                client.Click("WorldBossReadyPanel/ChannelEnterBtn");
                Assert.Contains("label_State: Normal", client.WaitFor("label_ChannelName: Channel 3"));
            }
        }

        [Fact]
        public void LevelRankingListsTheCharacterWithItsLevelAndRank()
        {
            using (var client = Client.InTown(30))
            {
                // The right side of the ranking panel shows the player's own nick and rank, and
                // the left grid lists ranked characters in rows.
                client.Click("InGameHudPanel/go_btn_Ranking");
                string board = client.WaitFor("RightCurRankNumLbl: Rank ");
                string nick = System.Text.RegularExpressions.Regex.Match(board, @"RightNickNameLbl: (\S+)").Groups[1].Value;
                // Example: Rank 4 on the right means row 3 of the zero-based left grid, where the
                // same nick and Lv.30 must stand.
                int row = int.Parse(System.Text.RegularExpressions.Regex.Match(board, @"RightCurRankNumLbl: Rank (\d+)").Groups[1].Value) - 1; // other tests' characters rank too
                Assert.Contains("LeftGrid/" + row + "/Center/NickNameLbl: " + nick, board);
                Assert.Contains("LeftGrid/" + row + "/Center/LvLbl: Lv.30", board);
                // The exp share is shown with two decimals and a percent sign.
                Assert.Matches(@"ExpPercentLbl: \d+\.\d\d%", board);
            }
        }

        [Fact]
        public void GoldDungeonIsRefusedBelowLevelTen()
        {
            using (var client = Client.InTown())
            {
                // At the default level the gold cave row gives only a toast. No entry popup opens,
                // and the dungeon panel stays open.
                client.Click("InGameHudPanel/go_btn_Dungeon");
                client.Click("SelectDungeonPanel/DungeonGroup/SlotContent1");
                client.WaitFor("GoldDungeonGrid/0/TitleLbl: Gold Cave 1");
                client.Click("GoldDungeonGrid/0");
                string refused = client.WaitFor("ToastMessagePanel/infoLabel: You cannot enter this floor yet.");
                Assert.DoesNotContain("[PopupPanel]", refused);
                Assert.Contains("[SelectDungeonPanel]", refused);
            }
        }

        /// <summary>A new account with a character of the level, logged in and in town; its account id for a later log-in.</summary>
        static Client NewAccount(uint level, out string account, bool paid = false)
        {
            // The paid flag goes to InTown with the level. Accounts made with it are the ones on
            // which BuyRubies is later called.
            var client = Client.InTown(level, paid);
            // The account id is read while the client is still open, so Again can log the same
            // account in after the caller disposes it.
            account = client.Account;
            return client;
        }

        /// <summary>The account's character again, logged in anew and in town.</summary>
        static Client Again(string account)
        {
            // A Client built from an existing id must be logged in and then sent to town, in that
            // order, before any HUD click.
            var client = new Client(account);
            client.LogIn();
            client.EnterTown();
            return client;
        }

        /// <summary>The account of a level 20 character that has founded a guild (the guild panel is left by logging in again).</summary>
        static string GuildFounder()
        {
            string account;
            // The founding client is disposed as soon as the guild shows its single member, and
            // the caller receives only the account id.
            using (var client = NewAccount(20, out account))
            {
                client.Click("InGameHudPanel/go_btn_Guild");
                client.WaitFor("label_btn_Intro_Create: Found a guild");
                client.Click("btn_Intro_Create");
                client.WaitFor("label_CreatePrice: 500");
                // Guild names are a G followed by Client.NewName. The raid test later finds its
                // guild row by that leading G.
                client.Type("guildCreatePage/input", "G" + Client.NewName());
                client.Click("goCreateBtn");
                client.WaitFor("[Guild/GuildCreateConfirmPopup]");
                client.Click("goBtn_Ok");
                // One member out of thirty means the guild exists with the founder alone.
                client.WaitFor("label_GuildMemeberCntValue: (1 / 30)");
            }
            return account;
        }

        [Fact]
        public void PlayersOfARoomSeeEachOthersStateChanges()
        {
            // Two level 20 characters share one world boss room: the watcher only reads its
            // screen, and the hunter acts.
            using (var watcher = Client.InTown(20))
            using (var hunter = Client.InTown(20))
            {
                // The hunter's nickname is read from its own main screen, because the watcher
                // lists players by it.
                string nick = System.Text.RegularExpressions.Regex.Match(hunter.Show(), @"label_MainNickName: (\S+)").Groups[1].Value;
                EnterWorldBossRoom(watcher);
                EnterWorldBossRoom(hunter);
                // The hunter must first be seen as Idle, so that AttackReady afterwards is a
                // change the watcher observed.
                watcher.WaitFor("[Player] " + nick + ": Idle");
                // the hunter takes the boss as its target on auto: the watcher's copy of it gets ready to attack (a state only its notice sets)
                hunter.Click("InGameHudPanel/AutoButton");
                watcher.WaitFor("[Player] " + nick + ": AttackReady");
            }
        }

        [Fact]
        public void APaladinWalkingOutOfItsHeldGuardEndsTheGuardsBuffs()
        {
            using (var client = Client.InTown(30))
            {
                // CharacterTests opens the class change quest. The first choice is Paladin, and
                // taking it completes the quest's single step.
                CharacterTests.OpenClassChangeQuest(client);
                client.WaitFor("SelectUpgradeClassPanel/UpgradeClassName1: Paladin");
                client.Click("SelectUpgradeClassPanel/Select1");
                client.Click("SelectUpgradeClassPanel/UpgradeBtn");
                client.Click("PopupPanel/Button/1");
                client.WaitFor("CountLbl: 1/1");
                // Escape closes the quest screen before the field is entered.
                client.Send("key Escape");
                EnterField(client, 1, "Green Field");
                // The buff detail panel stays open, so the guard's buffs appear as labels on the
                // screen.
                client.Click("InGameHudPanel/go_BuffDetailBtn");
                // the field's game starts a moment after its loading screen; until then a tap does nothing
                for (int i = 0; i < 20 && !client.Show().Contains("go_Center/label_Name: Guardian might"); i++)
                {
                    // Skill button 7 starts the held guard. The loop tries up to 20 times, one
                    // second apart.
                    client.Click("Skillbutton/7");
                    Thread.Sleep(1000);
                }
                // The guard gives two buffs, might and wall, which must show together.
                Assert.Contains("go_Center/label_Name: Guardian wall", client.WaitFor("go_Center/label_Name: Guardian might"));
                // Dragging the joystick walks the character out of the guard. The loop then polls
                // every 200 ms for up to 10 seconds until no Guardian buff is listed.
                client.Send("drag InGameHudPanel/JoystickGroup 40 0 30");
                for (var watch = Stopwatch.StartNew(); client.Show().Contains("label_Name: Guardian") && watch.Elapsed.TotalSeconds < 10; Thread.Sleep(200)) { }
                // If the 10 seconds ran out with a buff still listed, this assert on LastShow
                // fails.
                Assert.DoesNotContain("label_Name: Guardian", client.LastShow);
            }
        }

        /// <summary>From town through the portal into the field of an area button; ends in the field.</summary>
        internal static string EnterField(Client client, int area, string name)
        {
            // This only works from town, where the portal button opens the area panel. The area's
            // stage name must show before the field button is pressed.
            client.Click("InGameHudPanel/go_btn_Portal");
            client.Click("PortalPanel/go_Area/" + area);
            client.WaitFor("label_Stagename: " + name);
            client.Click("PortalPanel/FieldBtn");
            // Returns the field screen. Fields are always entered on channel 1 here.
            return client.WaitFor("label_MinimapName: " + name + " Ch.1");
        }

        static void OpenDungeonTab(Client client, int tab)
        {
            // Tab numbers used in these tests: 1 gold caves, 2 tower floors, 3 dream wood, 4 world
            // boss, 5 guild gates, 6 guild raid.
            client.Click("InGameHudPanel/go_btn_Dungeon");
            client.Click("SelectDungeonPanel/DungeonGroup/SlotContent" + tab);
        }

        /// <summary>The first story chapter from the dungeon panel's first tab, fought to its result.</summary>
        static string ClearFirstChapter(Client client)
        {
            // The dungeon button opens on the story chapters without choosing a tab. The start
            // popup is confirmed, and the chapter counter must read 0/2 before auto battle fights
            // it.
            client.Click("InGameHudPanel/go_btn_Dungeon");
            client.WaitFor("Chapter1/TitleLbl: 1. Wolves at the Edge");
            client.Click("_ExpDungeon/StartBtn");
            client.WaitFor("[PopupPanel]");
            client.Click("PopupPanel/Button/1");
            client.WaitFor("StroryStepInfo/CntLbl: 0/2");
            client.Click("InGameHudPanel/AutoButton");
            // Returns the result screen while it is still open. Callers either confirm it or, like
            // InMirrorStage, dispose the client.
            return client.WaitFor("[Result/ResultPanel]");
        }

        /// <summary>The gold cave's three free entries used (the auto battle, once on, stays on); ends on the dungeon panel.</summary>
        static void UseGoldEntries(Client client)
        {
            // Three runs, each confirmed back to town. Auto is pressed only on the first run,
            // because pressing the button again toggles auto off, as InMirrorStage does.
            for (int i = 0; i < 3; i++)
            {
                OpenDungeonTab(client, 1);
                client.WaitFor("GoldDungeonGrid/0/TitleLbl: Gold Cave 1");
                client.Click("GoldDungeonGrid/0");
                client.Click("PopupPanel/Button/1");
                client.WaitFor("go_btn_Portal/name: Town");
                if (i == 0)
                    client.Click("InGameHudPanel/AutoButton");
                client.WaitFor("[Result/ResultPanel]");
                client.Click("ResultPanel/OkBtn");
                client.WaitFor("go_btn_Portal/name: Portal");
            }
            OpenDungeonTab(client, 1);
            // Ends with tab 1 reopened and its counter at zero, which is where the Entries tests
            // press the cave again.
            client.WaitFor("EnterCountLbl: Entries left : 0");
        }

        /// <summary>From town through the world boss ready screen into its room; ends in the room.</summary>
        static void EnterWorldBossRoom(Client client)
        {
            // QuickEnterBtn skips choosing a channel. The room counts as entered once its boss HP
            // label shows.
            OpenDungeonTab(client, 4);
            client.Click("_WorldBossBase/Enter_1");
            client.WaitFor("BossNameLbl: Frost Giant");
            client.Click("WorldBossReadyPanel/QuickEnterBtn");
            client.WaitFor("RemainBossHpLbl: ");
        }

        /// <summary>A character that has cleared the first chapter (then Lv.2) and killed the three wolves of the green field (5% exp each), in its mirror stage.</summary>
        static Client InMirrorStage(bool withRubies = false)
        {
            string account;
            // The account starts at level 1, so clearing the chapter lifts it to Lv.2 before the
            // field exp is counted.
            using (var client = NewAccount(1, out account, withRubies))
            {
                // Rubies are bought on the first client, before the chapter, and the later log-in
                // works with the same account.
                if (withRubies)
                    client.BuyRubies();
                // The first client is disposed after the chapter with its result unconfirmed.
                // Again then restarts the account in town.
                ClearFirstChapter(client);
            }
            var again = Again(account);
            EnterField(again, 1, "Green Field");
            // Auto battle is turned on for the wolves and turned off again once the exp share is
            // reached.
            again.Click("InGameHudPanel/AutoButton");
            again.WaitFor("ExpPerValueLbl: 20.00%", 90); // the town guide's 10 exp and the chapter's 100, then 10 a wolf
            again.Click("InGameHudPanel/AutoButton");
            again.Click("InGameHudPanel/go_btn_MirrorCondition");
            again.WaitFor("[Mirror/MirrorConditionPanel]");
            again.Click("MirrorConditionPanel/go_btn_Move");
            // The mirror stage opens with its boss gauge at 0%.
            again.WaitFor("BossSpawnPercentLbl: 0%");
            return again;
        }

        /// <summary>Story chapters, dream wood, guild gates and the tower reward.</summary>
        public class Chapters
        {
            [Fact]
            public void StoryChapterIsFoughtToItsClearAndItsExpGivesALevel()
            {
                using (var client = Client.InTown())
                {
                    // Clearing chapter 1 takes a level-1 character to Lv.2. Chapter 2 then shows
                    // no level limit label.
                    string result = ClearFirstChapter(client);
                    Assert.Contains("ResultPanel/StoryQuestTitleLbl: Wolves at the Edge", result);
                    Assert.Contains("label_MainLevel: Lv.2", result);
                    client.Click("ResultPanel/OkBtn");
                    client.WaitFor("go_btn_Portal/name: Portal");
                    client.Click("InGameHudPanel/go_btn_Dungeon");
                    Assert.DoesNotContain("Chapter2/LimitLvLbl", client.WaitFor("Chapter2/TitleLbl: 2. The Pack Leader"));
                }
            }

            [Fact]
            public void DreamWoodTakesAnEntryAndIsFoughtToItsResult()
            {
                using (var client = Client.InTown(15))
                {
                    // Level 15 opens dream wood: three entries at first, and two after one run.
                    OpenDungeonTab(client, 3);
                    Assert.Contains("EnterCountLbl: Entries left : 3", client.WaitFor("Slot1/NameLbl: Dream Wood 1"));
                    client.Click("_FantasyDungeon/SlotGroup/Slot1");
                    client.WaitFor("[PopupPanel]");
                    client.Click("PopupPanel/Button/1");
                    client.WaitFor("go_btn_Portal/name: Town");
                    client.Click("InGameHudPanel/AutoButton");
                    client.WaitFor("[Result/ResultPanel]");
                    client.Click("ResultPanel/OkBtn");
                    client.WaitFor("go_btn_Portal/name: Portal");
                    OpenDungeonTab(client, 3);
                    client.WaitFor("EnterCountLbl: Entries left : 2");
                }
            }

            [Fact]
            public void DreamWoodIsLockedBelowItsLevel()
            {
                using (var client = Client.InTown(14))
                {
                    // One level short, the slot gives only a toast naming Lv.15.
                    OpenDungeonTab(client, 3);
                    client.WaitFor("Slot1/NameLbl: Dream Wood 1");
                    client.Click("_FantasyDungeon/SlotGroup/Slot1");
                    Assert.DoesNotContain("[PopupPanel]", client.WaitFor("ToastMessagePanel/infoLabel: Opens at Lv.15"));
                }
            }

            [Fact]
            public void GuildGateIsFoughtToItsResultAndTakesAGuildEntry()
            {
                // The founder is logged in anew, so the guild panel left over from founding is
                // gone before tab 5 opens.
                using (var client = Again(GuildFounder()))
                {
                    OpenDungeonTab(client, 5);
                    client.Click("go_GuildModeObj/East");
                    // The East gate's ready panel shows a reward of 1,000. One run fought on auto
                    // leaves two entries.
                    Assert.Contains("label_RewardValue: 1,000", client.WaitFor("label_btnLv/1: East Gate"));
                    client.Click("GuildDungeon_ReadyPanel/go_btn_Start");
                    client.WaitFor("go_btn_Portal/name: Town");
                    client.Click("InGameHudPanel/AutoButton");
                    client.WaitFor("[Result/ResultPanel]");
                    client.Click("ResultPanel/OkBtn");
                    client.WaitFor("go_btn_Portal/name: Portal");
                    OpenDungeonTab(client, 5);
                    client.WaitFor("EnterCountLbl: Entries left : 2");
                }
            }

            [Fact]
            public void TowerDailyRewardIsGivenOnceAfterAFloorIsCleared()
            {
                using (var client = Client.InTown())
                {
                    // Clearing the first tower floor makes row 1 of the tower grid show the next
                    // floor and lets the daily reward be claimed.
                    client.EnterInfiniteTower();
                    client.Click("InGameHudPanel/AutoButton");
                    client.WaitFor("[Result/ResultPanel]");
                    client.Click("ResultPanel/OkBtn");
                    client.WaitFor("go_btn_Portal/name: Portal");
                    OpenDungeonTab(client, 2);
                    client.WaitFor("InfiniteDungeonGrid/1/FloorLevelLbl: 2층");
                    client.Click("SelectDungeonPanel/DayilClearBtn");
                    // The reward popup is first awaited, then polled every 200 ms for up to 10
                    // seconds until it closes, before the second claim.
                    client.WaitFor("[PopupRewardPanel]", 10);
                    for (int i = 0; i < 50 && client.Show().Contains("[PopupRewardPanel]"); i++)
                        System.Threading.Thread.Sleep(200);
                    client.Click("SelectDungeonPanel/DayilClearBtn");
                    // A second claim gives a toast instead of the reward popup.
                    Assert.DoesNotContain("[PopupRewardPanel]", client.WaitFor("[ToastMessagePanel]"));
                }
            }
        }

        /// <summary>Extra entries bought once the free ones are used.</summary>
        public class Entries
        {
            [Fact]
            public void AnExtraGoldEntryWithoutRubiesOpensTheRubyShortage()
            {
                using (var client = Client.InTown(10))
                {
                    // With the free entries spent and no rubies, buying one more opens the goods
                    // shortage panel.
                    UseGoldEntries(client);
                    client.Click("GoldDungeonGrid/0");
                    client.WaitFor("[PopupPanel]");
                    client.Click("PopupPanel/Button/1");
                    Assert.Contains("[GoodsLack/GoodsLackPanel]", client.WaitFor("[GoodsLack/GoodsLackPanel]"));
                }
            }

            [Fact]
            public void AnExtraGoldEntryIsBoughtWithRubiesOnceTheFreeOnesAreUsed()
            {
                using (var client = Client.InTown(10, paid: true))
                {
                    // Rubies are bought before the free runs, so the purchase after them can be
                    // paid. The counter then reads 1.
                    client.BuyRubies();
                    UseGoldEntries(client);
                    client.Click("GoldDungeonGrid/0");
                    client.WaitFor("[PopupPanel]");
                    client.Click("PopupPanel/Button/1");
                    client.WaitFor("EnterCountLbl: Entries left : 1");
                }
            }
        }

        /// <summary>The guild raid and world boss rooms: fights, death, revival and leaving.</summary>
        public class Rooms
        {
            [Fact]
            public void GuildRaidBossIsFoughtByAGuildMemberUntilItFallsAndTheGuildIsRankedByItsClearTime()
            {
                using (var client = Again(GuildFounder()))
                {
                    // The founder's nickname is read from the screen Again left, for the profile
                    // check near the end.
                    string founder = Regex.Match(client.LastShow, @"label_MainNickName: (\S+)").Groups[1].Value;
                    OpenDungeonTab(client, 6);
                    client.Click("_GuildRaidDungeon/EnterReady");
                    // The raid boss is at full HP, the raid costs 300, and a ranking tab sits on
                    // the right.
                    string ready = client.WaitFor("BossNameLbl: Stone Golem");
                    Assert.Contains("RemainHpLbl: 100%", ready);
                    Assert.Contains("CostValueLabel: 300", ready);
                    Assert.Contains("RightTabGroup/GuildRank/name: Ranking", ready);
                    client.Click("GuildRaidReadyPanel/EnterBtn");
                    client.Click("InGameHudPanel/AutoButton");
                    // The first auto fight ends in death, with the golem still the main target
                    // when the character falls.
                    Assert.Contains("MainTargetLbl: Stone Golem", client.WaitFor("[DeathPanel/DeathPanel]"));
                    // stood up by the timed revival, the member fights on until the boss falls, and then nothing strikes it down
                    for (int life = 0; life < 6 && client.Show().Contains("[DeathPanel/DeathPanel]"); life++)
                    {
                        // Each life turns auto off while dead, waits for full HP, and turns auto
                        // on again. It then polls every 500 ms for up to 20 seconds for another
                        // death, over at most six lives.
                        client.Click("InGameHudPanel/AutoButton");
                        client.WaitFor("HpValueLbl: 100/100", 30);
                        client.Click("InGameHudPanel/AutoButton");
                        for (var watch = System.Diagnostics.Stopwatch.StartNew(); watch.Elapsed.TotalSeconds < 20 && !client.Show().Contains("[DeathPanel/DeathPanel]"); System.Threading.Thread.Sleep(500)) { }
                    }
                    // The character leaves the raid by portal and reopens the ready panel, which
                    // must now say the boss is defeated.
                    client.Click("InGameHudPanel/go_btn_Portal");
                    client.WaitFor("go_btn_Portal/name: Portal");
                    OpenDungeonTab(client, 6);
                    client.Click("_GuildRaidDungeon/EnterReady");
                    client.WaitFor("NoticeLbl: The boss is defeated.");
                    // a contribution row's detail button opens that member's profile
                    client.Click("GuildRaidReadyPanel/Grid_MemberList/0/DetailBtn");
                    Assert.Contains("label_Name: " + founder, client.WaitFor("[OtherUserInfo/OtherUserInfoPanel]"));
                    client.Send("key Escape");
                    client.Click("GuildRaidReadyPanel/RightTabGroup/GuildRank");
                    // Row 0 of the guild ranking names a guild starting with G. Its clear time
                    // reads 00 hours plus two-digit minutes and seconds.
                    Assert.Matches(@"RankGrid1/0/ClearTimeLbl: 00h \d\dm \d\ds", client.WaitFor("RankGrid1/0/GuildNameLbl: G"));
                }
            }

            [Fact]
            public void WorldBossRoomIsFoughtUntilDeathAndTheTimedRevivalStandsTheCharacterUp()
            {
                using (var client = Client.InTown(20))
                {
                    EnterWorldBossRoom(client);
                    client.Click("InGameHudPanel/AutoButton");
                    // The boss kills the character, and the death panel shows HP 0/100.
                    Assert.Contains("HpValueLbl: 0/100", client.WaitFor("[DeathPanel/DeathPanel]"));
                    // Auto is turned off while dead. The timed revival must restore 100/100 and
                    // close the death panel within the longer wait.
                    client.Click("InGameHudPanel/AutoButton");
                    string revived = client.WaitFor("HpValueLbl: 100/100", 30);
                    Assert.DoesNotContain("[DeathPanel/DeathPanel]", revived);
                }
            }

            [Fact]
            public void DeathInTheWorldBossRoomLeavesTheRoomForTown()
            {
                using (var client = Client.InTown(20))
                {
                    EnterWorldBossRoom(client);
                    client.Click("InGameHudPanel/AutoButton");
                    client.WaitFor("[DeathPanel/DeathPanel]");
                    // The return button on the death panel takes the character to town with full
                    // HP, not back into the room.
                    client.Click("DeathPanel/go_BtnReturn");
                    string town = client.WaitFor("go_btn_Portal/name: Portal");
                    Assert.Contains("HpValueLbl: 100/100", town);
                    Assert.DoesNotContain("[DeathPanel/DeathPanel]", town);
                }
            }
        }

        /// <summary>Fields: death and revival, kill rewards and respawns, a quest warp.</summary>
        public class Fields
        {
            [Fact]
            public void DeathInAFieldRefusesAPotionAndIsRevivedWhereItFell()
            {
                using (var client = Client.InTown(10))
                {
                    // Area 2 is Dark Wood, where a level 10 character on auto dies.
                    EnterField(client, 2, "Dark Wood");
                    client.Click("InGameHudPanel/AutoButton");
                    client.WaitFor("[DeathPanel/FieldDeathPanel]");
                    client.Click("InGameHudPanel/AutoButton");
                    // a dead character's potion is refused and kept
                    client.Click("InGameHudPanel/PotionButton/PotionButton_0");
                    // The client log is polled every 200 ms. The assert fails with the whole log
                    // if no refusal appears within 30 seconds.
                    for (var watch = Stopwatch.StartNew(); !client.Log.Contains("Error - DieStateWrongAction"); Thread.Sleep(200))
                        Assert.True(watch.Elapsed.TotalSeconds < 30, "no refusal:\n" + client.Log);
                    // The potion count still reads 20 and HP stays at 0, so the potion was kept.
                    Assert.Contains("HpValueLbl: 0/100", client.WaitFor("PotionButton/PotionButton_0/Label: 20"));
                    // Reviving on the spot keeps the character in the same field and channel.
                    client.Click("FieldDeathPanel/go_BtnReviveThisPos");
                    string revived = client.WaitFor("HpValueLbl: 100/100");
                    Assert.Contains("label_MinimapName: Dark Wood Ch.1", revived);
                    Assert.DoesNotContain("[DeathPanel/FieldDeathPanel]", revived);
                }
            }

            [Fact]
            public void FieldKillsGiveExpAndTheMonstersComeBack()
            {
                using (var client = Client.InTown())
                {
                    EnterField(client, 1, "Green Field");
                    client.Click("InGameHudPanel/AutoButton");
                    // There is no assert beyond this wait: reaching 40% exp within it is the pass
                    // condition.
                    client.WaitFor("ExpPerValueLbl: 40.00%", 90);
                }
            }

            [Fact]
            public void QuestWarpTakesTheCharacterToItsTargetsField()
            {
                using (var client = Client.InTown())
                {
                    client.Click("InGameHudPanel/go_btn_Quest");
                    client.WaitFor("LeftGrid/0/Center/CountLbl: 0/2");
                    // The direct warp goes to the quest target's field. Two seconds after arrival,
                    // no error info label may be on screen.
                    client.Click("QuestPanel/DirectWarpBtn");
                    client.WaitFor("label_MinimapName: Green Field Ch.1");
                    System.Threading.Thread.Sleep(2000);
                    Assert.DoesNotContain("InfoLabel: ERROR", client.Show());
                }
            }
        }

        /// <summary>The mirror stage and its elite.</summary>
        public class Mirror
        {
            [Fact]
            public void MirrorStageOpensOnceItsKillsAndChapterAreDone()
            {
                using (var client = InMirrorStage())
                {
                    // The mirror stage's minimap name is the field's name followed by an opening
                    // parenthesis.
                    Assert.Contains("label_MinimapName: Green Field(", client.LastShow);
                    client.Click("InGameHudPanel/go_btn_SingleStageTimeRefill");
                    client.WaitFor("[PopupPanel]");
                    client.Click("PopupPanel/Button/1");
                    // Without rubies, confirming a time refill opens the shortage panel.
                    client.WaitFor("[GoodsLack/GoodsLackPanel]");
                }
            }

            [Fact]
            public void MirrorStageTimeIsRechargedWithRubiesAndTheRechargesLeftFall()
            {
                using (var client = InMirrorStage(withRubies: true))
                {
                    client.Click("InGameHudPanel/go_btn_SingleStageTimeRefill");
                    string before = client.WaitFor("[PopupPanel]");
                    client.Click("PopupPanel/Button/1");
                    // With rubies, a second popup follows the confirmation instead of the shortage
                    // panel, and it is confirmed too.
                    Assert.DoesNotContain("[GoodsLack/GoodsLackPanel]", client.WaitFor("[PopupPanel]"));
                    client.Click("PopupPanel/Button/1");
                    client.Click("InGameHudPanel/go_btn_SingleStageTimeRefill");
                    string after = client.WaitFor("[PopupPanel]");
                    // Only the InfoLabel lines are compared. A changed text after the recharge is
                    // what the test takes as the recharges left falling.
                    Assert.NotEqual(Regex.Match(before, "InfoLabel: .*").Value, Regex.Match(after, "InfoLabel: .*").Value);
                }
            }

            [Fact]
            public void EliteIsSummonedWhenTheMirrorGaugeIsFull()
            {
                using (var client = InMirrorStage())
                {
                    client.Click("InGameHudPanel/AutoButton");
                    // Auto battle fills the gauge to 67%. The boss spawn button is then pressed,
                    // and the Alpha Wolf must become the main target.
                    client.WaitFor("BossSpawnPercentLbl: 67%", 90);
                    client.Click("InGameHudPanel/BossSpawnButton");
                    client.WaitFor("MainTargetLbl: Alpha Wolf", 90);
                }
            }
        }
    }
}
