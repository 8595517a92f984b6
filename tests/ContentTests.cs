/*
 * Drives a client already in town through the mailbox, options, auto-battle settings, inquiry
 * page, quit dialog and exchange button, and checks each step by the screen text it waits for or
 * shows. Each test opens its own Client in a using block, so the client is disposed when the test
 * ends, whether it passes or fails. A screen capture is read as lines of widget path and label
 * value. Gold pulls the mailbox gold figure out of one such capture, so a before and after pair
 * can be compared.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace Tests
{
    /// <summary>Mail, exchange, auction, quests, events, attendance and settings, as a person uses them from town.</summary>
    public class ContentTests
    {
        /// <summary>
        /// Reads the mailbox panel's gold value from a capture and drops the thousands separators:
        /// a line "MailboxPanel/label_Value/1: 1,250" gives 1250. If there is no such line, the
        /// group is empty and int.Parse throws, which fails the test.
        /// </summary>
        static int Gold(string show) => int.Parse(Regex.Match(show, @"MailboxPanel/label_Value/1: ([\d,]+)").Groups[1].Value.Replace(",", ""));

        [Fact]
        public void MailboxListsTheWelcomeGiftAndTakingItAddsItsGold()
        {
            using (var client = Client.InTown())
            {
                client.Click("InGameHudPanel/go_btn_Mail");
                // The capture returned when the welcome message appears is kept as the before
                // state for the gold comparison.
                string box = client.WaitFor("label_Message: Welcome! Here is a gift to start with.");
                Assert.Contains("Grid_MailList/0/go_Center/label_Sender: System", box);
                client.Click("MailboxPanel/Grid_MailList/0/go_Center/go_btn_Recv");
                // Waiting for the received-items panel makes sure the take has finished before the
                // mailbox and the gold are read again.
                string taken = client.WaitFor("[RecvItemList/RecvItemListPanel]");
                Assert.Contains("MailboxPanel/label_Message_None: No mail.", taken);
                Assert.DoesNotContain("Grid_MailList/0/go_Center/label_Message", taken);
                // The welcome gift is worth 1000 gold, so a before figure of 500 must read 1500
                // afterwards.
                Assert.Equal(Gold(box) + 1000, Gold(taken));
            }
        }

        [Fact]
        public void TakeAllEmptiesTheMailboxAndAddsTheGold()
        {
            using (var client = Client.InTown())
            {
                client.Click("InGameHudPanel/go_btn_Mail");
                string box = client.WaitFor("label_Message: Welcome!");
                client.Click("MailboxPanel/go_btn_RecvAll");
                string taken = client.WaitFor("[RecvItemList/RecvItemListPanel]");
                Assert.Contains("MailboxPanel/label_Message_None: No mail.", taken);
                Assert.Equal(Gold(box) + 1000, Gold(taken));
                // After a refresh, take-all is pressed on the now empty box, and it must answer
                // with a toast saying there is no mail.
                client.Click("MailboxPanel/go_btn_Refresh");
                client.Click("MailboxPanel/go_btn_RecvAll");
                client.WaitFor("ToastMessagePanel/infoLabel: No mail.");
            }
        }

        [Fact]
        public void LowPowerModeRefusesShadowsAndWithdrawalIsNotOffered()
        {
            using (var client = Client.InTown())
            {
                client.Click("InGameHudPanel/go_btn_Option");
                client.WaitFor("[OptionPanel]");
                // Low power mode is switched on first, and with it on, choosing shadows must bring
                // up a toast about shadows.
                client.Click("OptionPanel/LowElectricBtn/2");
                client.Click("OptionPanel/ShadowBtn/1");
                client.WaitFor("ToastMessagePanel/infoLabel: Shadows");
                // The withdrawal button must answer with only the toast text below, and the test
                // name takes that to mean withdrawal is not offered.
                client.Click("OptionPanel/GameWithDrawBtn");
                client.WaitFor("ToastMessagePanel/infoLabel: 개발중 입니다");
            }
        }

        [Fact]
        public void AutoBattleSettingsHoldOnlyWhenSaved()
        {
            using (var client = Client.InTown())
            {
                client.Click("InGameHudPanel/AutoSetBtn");
                // The potion threshold starts at 80%, and each minus press lowers it by 10 points,
                // so one press shows 70%.
                client.WaitFor("AutoBattlePanel/AutoPosionLbl: 80%");
                client.Click("AutoBattlePanel/MinusBtn");
                client.WaitFor("AutoBattlePanel/AutoPosionLbl: 70%");
                // Closing without saving must drop the 70% change, so reopening shows 80% again.
                client.Click("AutoBattlePanel/CloseBtn");
                client.Click("InGameHudPanel/AutoSetBtn");
                client.WaitFor("AutoBattlePanel/AutoPosionLbl: 80%");
                client.Click("AutoBattlePanel/MinusBtn");
                client.Click("AutoBattlePanel/MinusBtn");
                client.WaitFor("AutoBattlePanel/AutoPosionLbl: 60%");
                client.Click("AutoBattlePanel/SaveBtn");
                // The two-second wait gives the save time to close the panel before the next
                // capture is taken.
                client.Send("wait 2");
                Assert.DoesNotContain("[AutoBattlePanel]", client.WaitFor("[ToastMessagePanel]"));
                client.Click("InGameHudPanel/AutoSetBtn");
                // The saved 60% holds when the panel is opened again.
                client.WaitFor("AutoBattlePanel/AutoPosionLbl: 60%");
            }
        }

        [Fact]
        public void TheInquiryPageOpensForTheCharacterAndCloses()
        {
            using (var client = Client.InTown())
            {
                client.Click("InGameHudPanel/go_btn_Option");
                client.WaitFor("[OptionPanel]");
                client.Click("OptionPanel/InquireBtn");
                string page = client.WaitFor("[UniWebView] http://");
                // The inquiry URL must carry the member id, the auth key, the character's
                // P-numbered name, game version 1.0.0 and server index 1 as query parameters.
                Assert.Matches(@"\[UniWebView\] \S*\?member_id=\d+&auth_key=\w+&character_name=P\d+&game_version=1\.0\.0&server_idx=1", page);
                // Return closes the web view, and after a two-second wait the screen must no
                // longer list it.
                client.Send("key Return");
                client.Send("wait 2");
                Assert.DoesNotContain("[UniWebView]", client.Show());
            }
        }

        [Fact]
        public void TheBackKeyInTownOffersToQuitAndQuittingEndsTheGame()
        {
            using (var client = Client.InTown())
            {
                // Escape in town brings up the exit dialog, and Button2 dismisses it while the
                // game keeps running.
                client.Send("key Escape");
                client.WaitFor("[GameExitPanel]");
                client.Click("GameExitPanel/Button2");
                client.Send("wait 2");
                Assert.DoesNotContain("[GameExitPanel]", client.Show());
                client.Send("key Escape");
                client.WaitFor("[GameExitPanel]");
                // Button1 confirms quitting, and WaitForExit(10) must then report that the client
                // has exited.
                client.Click("GameExitPanel/Button1");
                Assert.True(client.WaitForExit(10));
            }
        }

        [Fact]
        public void ExchangeIsRefusedBelowTheTradeLevel()
        {
            using (var client = Client.InTown())
            {
                client.Click("InGameHudPanel/go_btn_AuctionButton");
                // The character from InTown is below the trade level, so the auction button gives
                // the refusal toast, and that capture must not include the exchange panel.
                Assert.DoesNotContain("ExChangePanel", client.WaitFor("ToastMessagePanel/infoLabel: Your level is too low to trade."));
            }
        }
    }
}
