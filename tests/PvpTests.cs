/*
 * Drives each PvP mode end to end through live clients. Each test logs one or two characters into
 * town, clicks HUD and panel paths, and waits until the show text holds an expected label, then
 * asserts on the text that wait returned. The bridge tests first make an opponent in another
 * account and dispose its client, so the bridge offers it as a stored character. Two-fighter tests
 * poll both clients until one shows a death marker, bounded by a 120-second stopwatch. Fights run
 * on auto, so their assertions branch on which side won or fell.
 */
using Xunit;

namespace Tests
{
    /// <summary>The PvP modes from the HUD's battle button: champion bridge, colosseum, abyss, blizzard field; rankings and what other players see.</summary>
    public class PvpTests
    {
        /// <summary>A character of another account for the bridge to offer; it logs out, as the bridge fights a stored character.</summary>
        static string Opponent(uint level)
        {
            // The using block disposes the other client once its nickname is read. The capture
            // takes the non-space characters after the main nickname label; with no match,
            // Groups[1].Value is an empty string.
            using (var other = Client.InTown(level))
                return System.Text.RegularExpressions.Regex.Match(other.Show(), @"label_MainNickName: (\S+)").Groups[1].Value;
        }

        [Fact]
        public void ChampionBridgeChallengeIsFoughtToItsResultAndRanksTheChallenger()
        {
            // The foe is made before the challenger logs in, so it already exists as a stored
            // character when the bridge lists its targets.
            string foe = Opponent(25);
            using (var client = Client.InTown(27))
            {
                string me = System.Text.RegularExpressions.Regex.Match(client.Show(), @"label_MainNickName: (\S+)").Groups[1].Value;
                // This guards the regex. An empty name would let the later row checks match any
                // row.
                Assert.NotEqual("", me);
                client.Click("InGameHudPanel/go_btn_Battle");
                client.WaitFor("ChampionBridgeCntLbl: x5");
                // unranked: nothing to claim yet
                client.Click("RealTimePvpPanel/ChampionBridgeRewardBtn");
                // The reward button is tried while unranked, to check that it refuses before any
                // fight.
                client.WaitFor("ToastMessagePanel/infoLabel: You have no ranking yet.");
                client.Click("RealTimePvpPanel/Btn_ChampionBridge");
                string targets = client.WaitFor("label_ChallengeCnt: Entry tickets : 5");
                // Only rows 0 and 1 are searched for the foe, and any other case picks slot 2. The
                // trailing newline stops a name that is a prefix of another from matching; for
                // example, a foe shown in row 1 gives slot 1.
                int slot = targets.Contains("goEnemyGroup/0/label_NickName: " + foe + "\n") ? 0 : targets.Contains("goEnemyGroup/1/label_NickName: " + foe + "\n") ? 1 : 2;
                client.Click("ChampionBridgePanel/goEnemyGroup/" + slot);
                client.WaitFor("InfoLabel: Challenge " + foe + "?");
                // Button 1 of the intro popup confirms the challenge.
                client.Click("IntroRequestPopupPanel/Button/1");
                // the fight is fought by both sides on their own: a win takes the defender's rank 1, a loss ranks the challenger behind it
                string result = client.WaitForAny("ChampionBridgeResult/label_title: Victory", "ChampionBridgeResult/label_title: Defeat");
                bool won = result.Contains("label_title: Victory");
                // A win takes rank 1 from the defender, and a loss leaves the challenger at rank
                // 2; the rank name follows the same branch.
                Assert.Contains(won ? "label_Rank: Rank 1" : "label_Rank: Rank 2", result);
                Assert.Contains(won ? "label_CurrentRankName: Now: Champion" : "label_CurrentRankName: Now: Master", result);
                client.Click("ChampionBridgeResult/goBtnOk");
                // OK goes back to town with the bridge's panel open again, left by the back key
                client.WaitFor("ChampionBridgePanel/label_ChallengeCnt: Entry tickets : 4");
                client.Send("key Escape");
                client.WaitFor("go_btn_Portal/name: Portal");
                client.Click("InGameHudPanel/go_btn_Battle");
                // The rank shown on the battle panel agrees with the result screen: 1 after a win,
                // 2 after a loss.
                Assert.Contains("ChampionBridgeCntLbl: x4", client.WaitFor("ChampionBridgeInfoBase/RankLbl: My rank : Rank " + (won ? 1 : 2)));
                client.Click("RealTimePvpPanel/ChampionBridgeScoreBtn");
                // The newest fight is row 0 of the history, so the foe's name must be there.
                string history = client.WaitFor("Grid/0/NickNameLbl: " + foe);
                Assert.Contains(won ? "Grid/0/ResultLbl: Attack won" : "Grid/0/ResultLbl: Attack lost", history);
                client.Click("ChampionBridgeHistoryPanel/CloseBtn");
                client.Click("RealTimePvpPanel/ChampionBridgeRewardBtn");
                client.WaitFor("ToastMessagePanel/infoLabel: The reward was received.");
                // the ranking's bridge tab lists the ladder the fight made
                // the back button hides the reward's toast first, then the panel
                for (int i = 0; i < 3 && client.Show().Contains("[RealTimePvpPanel]"); i++)
                {
                    // At most three clicks, one second apart, are sent. The loop stops as soon as
                    // the panel's header is gone from the show.
                    client.Send("click RealTimePvpPanel/BackBtn");
                    System.Threading.Thread.Sleep(1000);
                }
                client.WaitFor("go_btn_Portal/name: Portal");
                client.Click("InGameHudPanel/go_btn_Ranking");
                // The default ranking tab has loaded once its first row has a class label.
                client.WaitFor("LeftGrid/0/Center/ClassNameLbl: ");
                client.Click("RankingPanel/LeftTabGroup/ChampionBridge");
                // The label waited on depends on the outcome: one victory or one defeat for this
                // character.
                string board = client.WaitFor(won ? "ChampionBridgeVictoryLbl: 1 Victory" : "ChampionBridgeFailLbl: 1 Defeat");
                // The winner heads the ladder, so the challenger is row 0 after a win and row 1
                // after a loss. The foe takes the other row.
                Assert.Contains("LeftGrid/" + (won ? 0 : 1) + "/Center/NickNameLbl: " + me + "\n", board);
                Assert.Contains("LeftGrid/" + (won ? 1 : 0) + "/Center/NickNameLbl: " + foe + "\n", board);
            }
        }
    
        [Fact]
        public void RankingClassFilterLeavesNoOldRows()
        {
            // With no level given, InTown uses its default character.
            using (var client = Client.InTown())
            {
                client.Click("InGameHudPanel/go_btn_Ranking");
                // The unfiltered board lists a Knight in row 0, so the filter's effect can be
                // seen.
                client.WaitFor("LeftGrid/0/Center/ClassNameLbl: Knight");
                client.Click("RankingPanel/SortGroup/Archer");
                client.WaitFor("RightCurRankNumLbl: ");
                // The extra second gives stale rows time to show, so the check below does not pass
                // only because it ran early.
                System.Threading.Thread.Sleep(1000);
                Assert.DoesNotContain("ClassNameLbl: Knight", client.Show());
            }
        }
    
        [Fact]
        public void AbyssIsMatchedClearedAndItsLootAuctionedToTheBidder()
        {
            using (var client = Client.InTown(20))
            {
                client.Click("InGameHudPanel/go_btn_Battle");
                client.WaitFor("SuppressionCntLbl: x3");
                client.Click("RealTimePvpPanel/SuppressionBase");
                client.WaitFor("InfoLabel: Enter Suppression?");
                client.Click("PopupPanel/Button/1");
                // matched alone, the stage's three wolves are fought on auto; the cleared stage auctions its loot
                string auction = client.WaitFor("AuctionPanel/label_Name: Sword", 120);
                Assert.Contains("label_AbyssScore_Left: 30", auction);
                Assert.Contains("AuctionPanel/label_MinCostValue: 100", auction);
                client.Click("AuctionPanel/btn_Ok");
                string result = client.WaitFor("AuctionResultPanel/goAuctionGroup/label_lastPriceValue: 100");
                Assert.Contains("AuctionResultPanel/goAuctionGroup/label_Name: Sword", result);
                // The result has no "no reward" title, so the bidder won the sword.
                Assert.DoesNotContain("label_NoneRewardTitle", result);
                Assert.Contains("AuctionResultPanel/label_baseRewardValue: 30", result);
                client.WaitFor("Grid_recvItemList/0/label_Name: Sword");
                client.Click("AuctionResultPanel/btn_Ok");
                client.WaitFor("go_btn_Portal/name: Portal");
                client.Click("InGameHudPanel/go_btn_Battle");
                // The entry count has gone from 3 to 2.
                client.WaitFor("SuppressionCntLbl: x2");
            }
        }

        [Fact]
        public void AbyssIsRefusedBelowItsLevel()
        {
            // At level 10 the character is below the abyss's level.
            using (var client = Client.InTown(10))
            {
                client.Click("InGameHudPanel/go_btn_Battle");
                client.WaitFor("[RealTimePvpPanel]");
                client.Click("RealTimePvpPanel/SuppressionBase");
                // The wait is for any toast text.
                string refused = client.WaitFor("ToastMessagePanel/infoLabel: ");
                // No confirm popup opened, so entry was refused outright.
                Assert.DoesNotContain("[PopupPanel]", refused);
                // The text is cut from the toast label onward, so the 20 must appear at or after
                // the toast and not in earlier lines.
                Assert.Contains("20", refused.Substring(refused.IndexOf("ToastMessagePanel/infoLabel: ")));
            }
        }
    
        [Fact]
        public void BlizzardFieldMatchesTwoPlayersWhoFightUntilOneTeamFallsThenBothGoBackToTown()
        {
            // Both fighters are level 20 and enter the field's matching.
            using (var blue = Client.InTown(20))
            using (var red = Client.InTown(20))
            {
                // Each client waits for the field panel before the next one enters, so their
                // requests come in a fixed order.
                foreach (Client c in new[] { blue, red })
                {
                    c.Click("InGameHudPanel/go_btn_Battle");
                    c.WaitFor("BlizzardFieldSuppressionCntLbl: x3");
                    c.Click("RealTimePvpPanel/blizzardFieldBase");
                    c.WaitFor("InfoLabel: Enter Blizzard Field?");
                    c.Click("PopupPanel/Button/1");
                    c.WaitFor("[BlizzardFieldPanel]");
                }
                // matched, each steers its own player on auto until one falls: the fallen one's death panel opens
                var watch = System.Diagnostics.Stopwatch.StartNew();
                while (!blue.Show().Contains("label_MainDesc: You have died.") && !red.Show().Contains("label_MainDesc: You have died."))
                {
                    // After 120 seconds the assertion fails and prints both last shows.
                    Assert.True(watch.Elapsed.TotalSeconds < 120, "no one fell:\n" + blue.LastShow + red.LastShow);
                    System.Threading.Thread.Sleep(500);
                }
                // the field's HUD names the winning team on both sides, then each goes back to town with one entry less and its reward
                bool blueFell = blue.LastShow.Contains("label_MainDesc: You have died.");
                // The team named is the one that did not fall; for example, blueFell gives RED.
                // The alert then ends with the game's fixed victory phrase.
                string winner = "AreaAlertLabel: " + (blueFell ? "RED" : "BLUE") + " 팀이 승리하였습니다!";
                // Both clients must see the same winner's alert.
                foreach (Client c in new[] { blue, red })
                    c.WaitFor(winner);
                foreach (Client c in new[] { blue, red })
                    Assert.DoesNotContain("[BlizzardFieldHudPanel", c.WaitFor("go_btn_Portal/name: Portal"));
                // the fallen one's PvP history names the winner; its revenge takes it, for its gold, to the field the winner went on to
                Client victor = blueFell ? red : blue, loser = blueFell ? blue : red;
                string winnerNick = System.Text.RegularExpressions.Regex.Match(victor.Show(), @"label_MainNickName: (\S+)").Groups[1].Value;
                // The victor moves to channel 1 of Green Field, giving the revenge somewhere to
                // lead.
                victor.Click("InGameHudPanel/go_btn_Portal");
                victor.Click("PortalPanel/go_Area/1");
                victor.WaitFor("label_Stagename: Green Field");
                victor.Click("PortalPanel/FieldBtn");
                victor.WaitFor("label_MinimapName: Green Field Ch.1");
                loser.Click("InGameHudPanel/go_btn_PVPCondition");
                loser.Click("PVPCondition/TabGroup/History");
                // The loser's newest history row is the defeat, naming the winner and the Blizzard
                // Field.
                string history = loser.WaitFor("PvpHistoryGrid/0/Center/ResultLbl: Defeat");
                Assert.Contains("PvpHistoryGrid/0/Center/NickNameLbl: " + winnerNick + "\n", history);
                Assert.Contains("PvpHistoryGrid/0/Center/BattleAreaLbl: Blizzard Field", history);
                loser.Click("PvpHistoryGrid/0");
                loser.WaitFor("PvpRevengePanel/NickNameLbl: " + winnerNick);
                // Confirming the revenge takes the loser to the field and channel the victor is
                // in.
                loser.Click("PvpRevengePanel/ConfirmBtn");
                loser.WaitFor("label_MinimapName: Green Field Ch.1");
                // The loser's show must list the winner as a player present there.
                loser.WaitFor("[Player] " + winnerNick + ":");
                // Blue's entries go from 3 to 2 whether it won or lost.
                blue.Click("InGameHudPanel/go_btn_Battle");
                blue.WaitFor("BlizzardFieldSuppressionCntLbl: x2");
                // the reward came by mail, as the HUD said
                red.Click("InGameHudPanel/go_btn_Mail");
                red.WaitFor("label_Message: Your reward from the blizzard field.");
            }
        }
    
        [Fact]
        public void ColosseumIsFoughtWhileItsTimeLastsAndLeavingCountsTheStayWhoseRewardIsClaimedOnce()
        {
            using (var client = Client.InTown(20))
            {
                client.Click("InGameHudPanel/go_btn_Battle");
                // The day's colosseum time is shown in seconds: 600 before any stay.
                client.WaitFor("ColoseumCntLbl: x600s");
                client.Click("RealTimePvpPanel/ColoseumBase");
                client.WaitFor("InfoLabel: Enter Colosseum?");
                client.Click("PopupPanel/Button/1");
                client.WaitFor("PlayTimeLbl: ");
                // on auto the room's two wolves are fought (the room shows no kills; its end does)
                client.Click("InGameHudPanel/AutoButton");
                client.WaitFor("MainTargetLbl: Wolf");
                // Forty seconds on auto is the time given for the two wolves to fall.
                System.Threading.Thread.Sleep(40000);
                // leaving ends the stay: its kills and points, and the time spent taken from the day's
                client.Click("InGameHudPanel/go_btn_Portal");
                client.WaitFor("go_btn_Portal/name: Portal");
                client.Click("InGameHudPanel/go_btn_Battle");
                // The stay's end records two kills.
                string after = client.WaitFor("ColoseumInfoBase/KillLbl: 2");
                Assert.Contains("ColoseumInfoBase/ScoreLbl: Points : 20pt", after);
                // The time left must be between 500 and 599 seconds: 600 minus a stay of a little
                // over 40 seconds.
                Assert.Matches(@"ColoseumCntLbl: x5\d\ds", after);
                // the stay's place on the board gives its reward once, right after it
                Assert.Matches(@"PrevScoreLbl: Last season: rank [1-9]", after);
                client.Click("RealTimePvpPanel/ColoseumGetRewardBtn");
                client.WaitFor("ToastMessagePanel/infoLabel: The reward was received.");
                // The second claim must be refused, because the reward is given once.
                client.Click("RealTimePvpPanel/ColoseumGetRewardBtn");
                client.WaitFor("ToastMessagePanel/infoLabel: No reward to receive.");
            }
        }

        [Fact]
        public void AColosseumDeathIsRevivedWhenItsWaitIsOver()
        {
            using (var one = Client.InTown(30))
            using (var two = Client.InTown(30))
            {
                // the two enter together and go on auto together
                var both = new[] { one, two };
                // Each step is done by both clients before either starts the next, so they enter
                // and switch on auto close together.
                foreach (Client c in both)
                    c.Click("InGameHudPanel/go_btn_Battle");
                foreach (Client c in both)
                    c.Click("RealTimePvpPanel/ColoseumBase");
                foreach (Client c in both)
                    c.WaitFor("InfoLabel: Enter Colosseum?");
                foreach (Client c in both)
                    c.Click("PopupPanel/Button/1");
                foreach (Client c in both)
                    c.WaitFor("PlayTimeLbl: ");
                foreach (Client c in both)
                    c.Click("InGameHudPanel/AutoButton");
                // on auto the two fight until one falls; both stop, and the fallen one stands again with full hit points after the panel's wait
                var watch = System.Diagnostics.Stopwatch.StartNew();
                while (!one.Show().Contains("[DeathPanel/DeathPanel]") && !two.Show().Contains("[DeathPanel/DeathPanel]"))
                {
                    Assert.True(watch.Elapsed.TotalSeconds < 120, "no one fell:\n" + one.LastShow + two.LastShow);
                    System.Threading.Thread.Sleep(500);
                }
                Client fallen = one.LastShow.Contains("[DeathPanel/DeathPanel]") ? one : two;
                // the fallen one lands no hit: the other still stands
                System.Threading.Thread.Sleep(2000);
                Assert.DoesNotContain("[DeathPanel/DeathPanel]", (fallen == one ? two : one).Show());
                foreach (Client c in new[] { one, two })
                    c.Click("InGameHudPanel/AutoButton");
                // Within 30 seconds the fallen one must be back at full hit points with the death
                // panel gone.
                Assert.DoesNotContain("[DeathPanel/DeathPanel]", fallen.WaitFor("HpValueLbl: 300/300", 30));
                // The fallen client's log must hold no exception from the death and revival.
                Assert.DoesNotContain("Exception", fallen.Log);
                foreach (Client c in new[] { one, two })
                {
                    // Both leave through the portal and wait until they are back in town.
                    c.Click("InGameHudPanel/go_btn_Portal");
                    c.WaitFor("go_btn_Portal/name: Portal");
                }
            }
        }

        [Fact]
        public void ChampionBridgeTargetsNameTheGuildTheyAreInNow()
        {
            // A G prefix and a fresh name give a guild unique to this run.
            string guild = "G" + Client.NewName(), foe;
            Server.FoundGuild(guild, landario.GuildAcceptCaseType.Automatic);
            using (var other = Client.InTown(33))
            {
                foe = System.Text.RegularExpressions.Regex.Match(other.Show(), @"label_MainNickName: (\S+)").Groups[1].Value;
                GuildTests.OpenDetail(other, guild);
                other.Click("Guild/GuildDetailPanel/go_BtnApply");
                other.Click("PopupPanel/Button/1");
                // The guild's name on the other character's info confirms it joined. Its client is
                // then disposed, so the bridge offers it as a stored character.
                other.WaitFor("label_GuildNameValue: " + guild);
            }
            using (var client = Client.InTown(33))
            {
                client.Click("InGameHudPanel/go_btn_Battle");
                client.Click("RealTimePvpPanel/Btn_ChampionBridge");
                string targets = client.WaitFor("label_NickName: " + foe + "\n");
                // The row digit is taken from whichever enemy row holds the foe, since its
                // position is not fixed.
                string slot = System.Text.RegularExpressions.Regex.Match(targets, @"goEnemyGroup/(\d)/label_NickName: " + foe + "\n").Groups[1].Value;
                // The guild is shown in brackets in that same row.
                Assert.Contains("goEnemyGroup/" + slot + "/label_GuildName: [" + guild + "]", targets);
            }
        }

        [Fact]
        public void UsedUpColosseumTimeIsBoughtAgainWithRubies()
        {
            string account;
            using (var first = Client.InTown(20, paid: true))
            {
                first.BuyRubies();
                account = first.Account;
            }
            // The test hook marks the account's colosseum time as used before it logs in again.
            Game.ColosseumTimeUsedForTest[account] = true;
            using (var client = new Client(account))
            {
                // A client built from an account name alone logs in, enters town and closes the
                // attendance board here, in that order.
                client.LogIn();
                client.EnterTown();
                client.CloseAttendanceBoard();
                client.Click("InGameHudPanel/go_btn_Battle");
                // With the time used up, the counter reads 0 seconds.
                client.WaitFor("ColoseumCntLbl: x0s");
                client.Click("RealTimePvpPanel/ColoseumBase");
                client.WaitFor("InfoLabel: Buy an entry for 10 ruby?");
                // Buying refills the day's time to 600 seconds, and the entry popup is offered
                // again.
                client.Click("PopupPanel/Button/1");
                Assert.Contains("An entry was added.", client.WaitFor("ColoseumCntLbl: x600s"));
                client.Click("RealTimePvpPanel/ColoseumBase");
                client.WaitFor("InfoLabel: Enter Colosseum?");
            }
        }

        [Fact]
        public void TheHistoryTabOfThePvpPanelShowsTheHistory()
        {
            // A new character has fought no battles.
            using (var client = Client.InTown())
            {
                client.Click("InGameHudPanel/go_btn_PVPCondition");
                client.WaitFor("PvpInfoBase/PvpInfoDescLbl: ");
                client.Click("PVPCondition/TabGroup/History");
                string history = client.WaitFor("PvpHistoryBase/label_HistoryNone: No battles yet.");
                // The history tab replaces the info tab's content, and an empty history shows no
                // column header.
                Assert.DoesNotContain("PvpInfoBase", history);
                Assert.DoesNotContain("NickNameTitleLbl", history);
            }
        }
    }
}
