/*
 * End-to-end tests that drive a game client through the guild panel, one Client per character in
 * town. Each Client clicks UI paths, types into inputs and waits for label text in its show. The
 * tests assert on the show text that WaitFor returns, or on LastShow. Helpers chain together so
 * that each one ends where the next begins: Found and Join end on the guild home, WinGoldCave
 * earns the 10,000 gold that Donate gives, and OpenDetail and Manage find a row before clicking
 * it. Server.FoundGuild seeds guilds whose master is named Founder, and the Game.*ForTest hooks
 * set levels, days and connection times. Tests with two or three clients interleave their clicks,
 * so their order is part of each test.
 */
using landario;
using Xunit;

namespace Tests
{
    /// <summary>Guild jobs from the guild panel of the HUD.</summary>
    public class GuildTests
    {
        /// <summary>Founds a guild from the create page (one whose master accepts each application, where asked); ends on the guild home.</summary>
        static string Found(Client client, string name, bool manual = false)
        {
            // Opens the guild panel from the HUD; the Found-a-guild intro only shows for a
            // character without a guild, so the wait also checks that.
            client.Click("InGameHudPanel/go_btn_Guild");
            client.WaitFor("label_btn_Intro_Create: Found a guild");
            client.Click("btn_Intro_Create");
            // Waiting for the price label makes sure the create page has loaded before the name is
            // typed into it.
            client.WaitFor("label_CreatePrice: 500");
            client.Type("guildCreatePage/input", name);
            // When manual is set, this condition is toggled before creating, which makes the
            // guild's master accept each application; AnApplicationLightsTheMastersMemberBadge
            // relies on it.
            if (manual)
                client.Click("label_Condition_MasterCheck");
            client.Click("goCreateBtn");
            // Creating asks for confirmation first, and OK only exists once this popup is shown.
            client.WaitFor("[Guild/GuildCreateConfirmPopup]");
            client.Click("goBtn_Ok");
            // The show in which the new guild's name label appears is the guild home; callers
            // assert on it.
            return client.WaitFor("label_GuildNameValue: " + name);
        }

        [Fact]
        public void FoundingAGuildTakesItsCostAndOpensItsHome()
        {
            using (var client = Client.InTown(20))
            {
                // The G prefix plus NewName gives each run its own guild name, so searches and
                // labels match only this test's guild.
                string name = "G" + Client.NewName(), home = Found(client, name);
                Assert.Contains("infoLabel: The guild " + name + " is founded.", home);
                // The founded home is expected to show 500 in this value label; the donation and
                // buff tests check the same label later.
                Assert.Contains("Guild/Guildpanel/label_Value/1: 500", home);
                // The founder is the only member, out of a cap of 30.
                Assert.Contains("label_GuildMemeberCntValue: (1 / 30)", home);
                // The founder takes row 0 of the member list, at the level 20 that InTown(20) gave
                // the character.
                Assert.Contains("Grid_MemberList/0/go_Center/label_Lv: Lv.20", home);
            }
        }

        [Fact]
        public void TheMasterEditsTheNoticeAndChecksIn()
        {
            using (var client = Client.InTown(20))
            {
                Found(client, "G" + Client.NewName());
                // The notice is edited through the shared input panel, where Button/2 confirms.
                client.Click("INFO/go_Btn_EditNotice");
                client.WaitFor("[UIInputPanel]");
                client.Type("UIInputPanel/_uiInput", "Welcome");
                client.Click("UIInputPanel/Button/2");
                Assert.Contains("label_GuildNoticeValue: Welcome", client.WaitFor("InfoLabel: The guild notice is changed."));
                // Dismisses the notice-changed popup before the check-in button is clicked.
                client.Click("PopupPanel/Button/1");
                client.Click("INFO/go_Btn_Attend");
                // "1 / 1" means the one member, the master, has checked in today.
                Assert.Contains("label_Info_CurrentValue: 1 / 1", client.WaitFor("[Guild/GuildAttendPopup]"));
            }
        }

        [Fact]
        public void JoiningAnOpenGuildListsItsMembersAndOpensItsHome()
        {
            // A server-side guild that accepts applicants at once; its master shows as Founder.
            string name = "G" + Client.NewName();
            Server.FoundGuild(name, GuildAcceptCaseType.Automatic);
            using (var client = Client.InTown(20))
            {
                OpenDetail(client, name);
                // Tab 2 of the detail panel is the member list, where Founder fills row 0.
                client.Click("GuildDetailPanel/goTabBtns/2");
                client.WaitFor("GuildDetailPanel/Grid_MemberList/0/go_Center/label_NickName: Founder");
                client.Click("Guild/GuildDetailPanel/go_BtnApply");
                // Applying asks for confirmation; Button/1 confirms and, because acceptance is
                // automatic, the joiner lands on the home.
                client.WaitFor("[PopupPanel]");
                client.Click("PopupPanel/Button/1");
                string home = client.WaitFor("label_GuildNameValue: " + name);
                Assert.Contains("InfoLabel: You joined the guild.", home);
                // Two members now: the founder and the joiner.
                Assert.Contains("label_GuildMemeberCntValue: (2 / 30)", home);
            }
        }

        [Fact]
        public void AnApplicationToAGuildThatChoosesIsSentAndWithdrawn()
        {
            string name = "G" + Client.NewName();
            // A manual guild leaves the application pending instead of adding the applicant.
            Server.FoundGuild(name, GuildAcceptCaseType.Manual);
            using (var client = Client.InTown(20))
            {
                OpenDetail(client, name);
                // Before any application the cancel label is absent from the detail panel.
                Assert.DoesNotContain("label_BtnApply_Cancel", client.LastShow);
                client.Click("Guild/GuildDetailPanel/go_BtnApply");
                client.WaitFor("[PopupPanel]");
                client.Click("PopupPanel/Button/1");
                client.WaitFor("InfoLabel: Your application is sent.");
                // Closes the sent popup; the guild panel stays open, so the detail is reopened
                // with fromTown false.
                client.Click("PopupPanel/Button/1");
                OpenDetail(client, name, false);
                // After an application is sent, the apply label gives way to the withdraw button
                // clicked next.
                Assert.DoesNotContain("label_BtnApply:", client.LastShow);
                client.Click("Guild/GuildDetailPanel/go_Btn_ApplyCancel");
                client.WaitFor("[PopupPanel]");
                client.Click("PopupPanel/Button/1");
                client.WaitFor("InfoLabel: Your application is withdrawn.");
            }
        }

        /// <summary>
        /// Opens the detail panel of the named guild, searched for by its name on the join page, as the list holds the first 20 (from town,
        /// or from the guild panel already open); returns the found row's labels.
        /// </summary>
        internal static string OpenDetail(Client client, string name, bool fromTown = true)
        {
            // fromTown is false when the guild panel is already showing, for example after an
            // application or after leaving a guild.
            if (fromTown) client.Click("InGameHudPanel/go_btn_Guild");
            client.WaitFor("label_btn_Intro_Join: Join a guild");
            client.Click("btn_Intro_Join");
            // Searching by name is needed because the list only holds the first 20 guilds, and the
            // tests keep creating more.
            client.Type("guildJoinPage/go_SearchGroup/input_Search", name);
            // Pulls the row index from the matching label line; for
            // "grid_GuildList/3/go_Center/label_GuildName: GAbc\n" this gives "3". The trailing
            // newline stops a longer name that starts the same way from matching.
            string row = System.Text.RegularExpressions.Regex.Match(client.WaitFor("label_GuildName: " + name), @"grid_GuildList/(\d+)/go_Center/label_GuildName: " + name + "\n").Groups[1].Value;
            // Keeps every line of that row, such as label_Mastername, so callers can assert on the
            // row they opened.
            string found = string.Join("\n", System.Linq.Enumerable.Where(client.LastShow.Split('\n'), l => l.Contains("grid_GuildList/" + row + "/")));
            client.Click("grid_GuildList/" + row + "/go_Center/goBtn_Detail");
            // The detail panel's title confirms that the right guild opened before the caller
            // clicks inside it.
            client.WaitFor("GuildDetailPanel/label_GuildName: " + name);
            return found;
        }

        [Fact]
        public void TheApplyTabHasNoSearchBox()
        {
            using (var client = Client.InTown(20))
            {
                client.Click("InGameHudPanel/go_btn_Guild");
                client.Click("btn_Intro_Join");
                // The join tab shows the search box's placeholder.
                client.WaitFor("go_SearchGroup/input_Search/inputBaseLabel: Search by guild name");
                client.Click("guildJoinPage/go_guildJoin_TabBtn/APPLY");
                // Once the APPLY tab's join-condition label shows, that same show must hold no
                // input placeholder at all.
                Assert.DoesNotContain("inputBaseLabel", client.WaitFor("label_JoinCondition: Member"));
            }
        }

        [Fact]
        public void FoundingAGuildIsRefusedBelowTheFoundingLevel()
        {
            // No level is given, and the founding attempt is expected to be refused as too low.
            using (var client = Client.InTown())
            {
                client.Click("InGameHudPanel/go_btn_Guild");
                client.WaitFor("label_btn_Intro_Create: Found a guild");
                client.Click("btn_Intro_Create");
                client.WaitFor("label_CreatePrice: 500");
                client.Type("guildCreatePage/input", "Abc");
                client.Click("goCreateBtn");
                Assert.Contains("InfoLabel: Founding a guild needs a higher level.", client.WaitFor("[PopupPanel]"));
            }
        }

        [Fact]
        public void JoinPageListsGuildsAndRefusesALowLevelApplication()
        {
            string name = "G" + Client.NewName();
            Server.FoundGuild(name, GuildAcceptCaseType.Automatic);
            using (var client = Client.InTown())
            {
                // OpenDetail's row labels show the seeded guild's master.
                Assert.Contains("label_Mastername: Founder", OpenDetail(client, name));
                client.Click("Guild/GuildDetailPanel/go_BtnApply");
                // A character below level 20 is refused when it applies, even though the guild
                // accepts automatically.
                Assert.Contains("InfoLabel: Joining a guild needs level 20.", client.WaitFor("[PopupPanel]"));
            }
        }

        /// <summary>The character's name, as the HUD shows it.</summary>
        static string Nick(Client client) => client.Show().Split("label_MainNickName: ")[1].Split('\n')[0].Trim();

        /// <summary>Wins the second gold cave (level 30): its clear bonus is 10,000 gold, a donation's step.</summary>
        static void WinGoldCave(Client client)
        {
            // Opens dungeon selection; SlotContent1 is the gold dungeon group.
            client.Click("InGameHudPanel/go_btn_Dungeon");
            client.Click("SelectDungeonPanel/DungeonGroup/SlotContent1");
            // Grid index 1 is the second entry, titled Gold Cave 2.
            client.WaitFor("GoldDungeonGrid/1/TitleLbl: Gold Cave 2");
            client.Click("GoldDungeonGrid/1");
            // Confirming entry moves to the dungeon, whose portal leads to Town.
            client.Click("PopupPanel/Button/1");
            client.WaitFor("go_btn_Portal/name: Town");
            // Auto battle runs the cave until the result panel reports the 10,000 gold reward.
            client.Click("InGameHudPanel/AutoButton");
            Assert.Contains("RewardGoldLabel: 10000", client.WaitFor("[Result/ResultPanel]"));
            client.Click("ResultPanel/OkBtn");
            // Back in town the portal is named Portal again, and the attendance board is closed so
            // later HUD clicks go through.
            client.WaitFor("go_btn_Portal/name: Portal");
            client.CloseAttendanceBoard();
        }

        /// <summary>A level 30 character wins the gold cave, founds a guild and gives it 10,000 gold; ends on the guild home.</summary>
        static string FoundAndDonate(Client client, string name)
        {
            // The gold has to be earned first, because Found ends on the guild home, and Donate
            // starts from there.
            WinGoldCave(client);
            Found(client, name);
            return Donate(client);
        }

        /// <summary>On the guild home, gives the guild 10,000 gold; ends on the guild home.</summary>
        static string Donate(Client client)
        {
            client.Click("INFO/go_Btn_Donation");
            client.WaitFor("[Guild/GuildDonationPopup]");
            // A single plus press sets the donation to 10,000, one step.
            client.Click("GuildDonationPopup/go_btn_Pluse");
            client.WaitFor("label_DonationGold_Value: 10,000");
            client.Click("GuildDonationPopup/go_btn_Ok");
            // The first popup confirms the donation.
            client.WaitFor("[PopupPanel]");
            client.Click("PopupPanel/Button/1");
            // After confirming, the home shows the guild's gold at 10,000.
            string home = client.WaitFor("label_GuildGoldValue: 10,000");
            // Dismisses the result popup; the home's show was captured before it closed.
            client.Click("PopupPanel/Button/1");
            return home;
        }

        [Fact]
        public void TheRankTabRanksTheGuilds()
        {
            // Five seeded guilds make sure rows 0 to 4 of the list exist.
            for (int i = 0; i < 5; i++)
                Server.FoundGuild("G" + Client.NewName(), GuildAcceptCaseType.Automatic);
            using (var client = Client.InTown(20))
            {
                client.Click("InGameHudPanel/go_btn_Guild");
                client.Click("btn_Intro_Join");
                client.WaitFor("grid_GuildList/0/go_Center/label_GuildName");
                client.Click("guildJoinPage/go_guildJoin_TabBtn/RANK");
                // Ranks are row plus one: row 4 shows rank 5 and row 3 shows rank 4.
                Assert.Contains("grid_GuildList/3/go_Center/label_Rank: 4", client.WaitFor("grid_GuildList/4/go_Center/label_Rank: 5"));
            }
        }

        [Fact]
        public void AMemberLoggingInAgainFindsTheGuildHome()
        {
            // A fixed account lets a second Client log back into the same character later.
            string account = "account-" + System.Guid.NewGuid().ToString("N"), nick = Client.NewName(), name = "G" + nick;
            // The level is set for the nick before the character exists, so that it can found a
            // guild.
            Game.LevelForTest[nick] = 20;
            using (var client = new Client(account))
            {
                client.LogIn();
                client.CreateCharacter(nick);
                client.EnterTown();
                Found(client, name);
            }
            // The first client has been disposed; this login uses the existing character, so no
            // CreateCharacter call is made.
            using (var client = new Client(account))
            {
                client.LogIn();
                client.EnterTown();
                client.Click("InGameHudPanel/go_btn_Guild");
                // Opening the guild panel goes straight to the home, with the master in member row
                // 0.
                Assert.Contains("INFO/Grid_MemberList/0/go_Center/label_NickName: " + nick, client.WaitFor("label_GuildNameValue: " + name));
                client.Click("go_MainTabs/Main_MemberManagement");
                // The member tab's own-info section shows the logged-in character.
                client.WaitFor("go_TabInfoObjects/INFO/label_NickName: " + nick);
            }
        }

        [Fact]
        public void TheBoardTakesAPostItsEditAndItsDeletion()
        {
            using (var client = Client.InTown(20))
            {
                Found(client, "G" + Client.NewName());
                client.Click("go_MainTabs/Main_Board");
                client.Click("boardPage/go_Btn_AddContent");
                client.WaitFor("[UIInputPanel]");
                client.Type("UIInputPanel/_uiInput", "Hello");
                client.Click("UIInputPanel/Button/2");
                // The new post lands in row 0 of the board grid, whose path is spelled Gird_Board
                // as it stands.
                client.WaitFor("Gird_Board/0/go_Center/label_BoardContent: Hello");
                client.Click("PopupPanel/Button/1");
                // Clicking the post opens a popup whose Button/1 leads to the edit input.
                client.Click("Gird_Board/0");
                client.WaitFor("[PopupPanel]");
                client.Click("PopupPanel/Button/1");
                client.WaitFor("[UIInputPanel]");
                client.Type("UIInputPanel/_uiInput", "Welcome");
                client.Click("UIInputPanel/Button/2");
                client.WaitFor("Gird_Board/0/go_Center/label_BoardContent: Welcome");
                client.Click("PopupPanel/Button/1");
                // Deleting shows a confirm popup and then a result popup.
                client.Click("Gird_Board/0/go_Center/go_deleteBtn");
                client.WaitFor("[PopupPanel]");
                client.Click("PopupPanel/Button/1");
                client.WaitFor("[PopupPanel]");
                // A fresh Show() is taken so that the check sees the board after the deletion.
                Assert.DoesNotContain("label_BoardContent", client.Show());
            }
        }

        [Fact]
        public void YesterdaysCheckInGivesTodaysRewardOnce()
        {
            using (var client = Client.InTown(20))
            {
                string name = "G" + Client.NewName();
                Found(client, name);
                client.Click("INFO/go_Btn_Attend");
                // On the founding day, yesterday's count is 0 and no reward button is offered.
                Assert.Contains("label_Info_PrevValue: 0", client.WaitFor("label_Info_CurrentValue: 1 / 1"));
                Assert.DoesNotContain("go_Info_Btn_GetReward", client.LastShow);
                client.Click("GuildAttendPopup/go_CloseBtn");
                // Moves the guild on to its next day, so today's check-in becomes yesterday's.
                Game.NextGuildDayForTest(name);
                // Reopening the info tab reloads the check-in state.
                client.Click("go_MainTabs/Main_Info");
                client.Click("INFO/go_Btn_Attend");
                // One check-in yesterday gives a reward of 3 health potions today.
                Assert.Contains("label_Info_RewardItem_Value: Health potion x 3", client.WaitFor("label_Info_PrevValue: 1"));
                client.Click("go_Info_Btn_GetReward");
                client.WaitFor("[PopupPanel]");
                client.Click("PopupPanel/Button/1");
                // After claiming, the already-received label shows and guild exp reads 10%.
                Assert.Contains("label_GuildExpValue: 10%", client.WaitFor("label_AlreadyRewardRecv"));
                // The reward button is gone, so the reward can only be taken once.
                Assert.DoesNotContain("go_Info_Btn_GetReward", client.LastShow);
            }
        }

        [Fact]
        public void ADonationRaisesTheGuildsGoldAndExpAndItsCapAsksForARefresh()
        {
            using (var client = Client.InTown(30))
            {
                string home = FoundAndDonate(client, "G" + Client.NewName());
                // One 10,000 gold donation fills the guild's exp to 100% and leaves this value
                // label at 500.
                Assert.Contains("label_GuildExpValue: 100%", home);
                Assert.Contains("Guild/Guildpanel/label_Value/1: 500", home);
                client.Click("INFO/go_Btn_Donation");
                client.WaitFor("[Guild/GuildDonationPopup]");
                // Refreshing asks for confirmation and then opens the goods-lack panel, because
                // the refresh's cost cannot be paid.
                client.Click("GuildDonationPopup/go_btn_Refresh");
                client.WaitFor("[PopupPanel]");
                client.Click("PopupPanel/Button/1");
                client.WaitFor("GoodsLackPanel/label_Desc_CostType");
            }
        }

        [Fact]
        public void TheHistoryKeepsTheGuildsEvents()
        {
            using (var client = Client.InTown(20))
            {
                // The nick is read from the HUD before Found leaves it.
                string name = "G" + Client.NewName(), nick = Nick(client);
                Found(client, name);
                client.Click("infoPage/goTabBtns/HISTORY");
                // The newest history entry, row 0, records the founding with both names.
                client.WaitFor("Grid_History/0/go_Center/label_Desc: " + nick + " founded the guild " + name + ".");
            }
        }

        [Fact]
        public void ABuffIsRaisedWithTheGuildsGoldAndBought()
        {
            using (var client = Client.InTown(30))
            {
                FoundAndDonate(client, "G" + Client.NewName());
                client.Click("infoPage/goTabBtns/BUFF");
                // Buff row 0 is Guild attack, starting at Lv.1.
                Assert.Contains("BUFF/label_CurBuffLevel: Lv.1", client.WaitFor("grid_Buff/0/goCenter/label_BuffName: Guild attack"));
                client.Click("BUFF/btn_BuffLvUp");
                client.WaitFor("[PopupPanel]");
                client.Click("PopupPanel/Button/1");
                // Raising the buff spends guild gold; after Lv.2 the panel shows 5,000 as its
                // guild gold value.
                Assert.Contains("BUFF/label_Buff_GuildGold_Value: 5,000", client.WaitFor("grid_Buff/0/goCenter/label_BuffLevel: Lv.2"));
                client.Click("BUFF/btn_BuffBuy");
                client.WaitFor("[PopupPanel]");
                client.Click("PopupPanel/Button/1");
                // Buying the buff takes this value label from 500 to 300.
                client.WaitFor("Guild/Guildpanel/label_Value/1: 300");
            }
        }

        [Fact]
        public void TheGuildLevelsUpOnItsExp()
        {
            using (var client = Client.InTown(30))
            {
                FoundAndDonate(client, "G" + Client.NewName());
                client.Click("INFO/go_Btn_LevelUp");
                client.WaitFor("[PopupPanel]");
                // Exp at 100% allows the level-up; the guild reaches Lv.2 and exp resets to 0%.
                Assert.Contains("label_GuildExpValue: 0%", client.WaitFor("label_GuildLvValue: Lv.2"));
            }
        }

        [Fact]
        public void AReachedAchievementIsClaimedAndGoesOnToItsNextLevel()
        {
            using (var client = Client.InTown(20))
            {
                Found(client, "G" + Client.NewName());
                client.Click("INFO/go_Btn_Attend");
                client.WaitFor("[Guild/GuildAttendPopup]");
                client.Click("GuildAttendPopup/go_CloseBtn");
                client.Click("infoPage/goTabBtns/ACHIEVE");
                // The single check-in completes the check-in achievement's Lv.1 goal of 1, with a
                // reward of 2 potions.
                Assert.Contains("AchieveGrid/0/Center/ProgressBarValueLbl: (1 / 1)", client.WaitFor("AchieveGrid/0/Center/TitleLbl: Check-ins Lv.1"));
                Assert.Contains("AchieveGrid/0/Center/RewardNameLbl: Health potionx2", client.LastShow);
                client.Click("AchieveGrid/0/Center/GetRewardBtn");
                // Claiming moves the row on to Lv.2, whose goal is 5 and whose reward is 4
                // potions.
                Assert.Contains("AchieveGrid/0/Center/ProgressBarValueLbl: (1 / 5)", client.WaitFor("AchieveGrid/0/Center/TitleLbl: Check-ins Lv.2"));
                Assert.Contains("AchieveGrid/0/Center/RewardNameLbl: Health potionx4", client.LastShow);
            }
        }

        [Fact]
        public void TheEmblemChangesAndALockedOneIsRefused()
        {
            using (var client = Client.InTown(20))
            {
                Found(client, "G" + Client.NewName());
                client.Click("INFO/go_Btn_EmblemChange");
                // each tab lists only its own slots
                string icons = client.WaitFor("scrollView/ICON/Grid/2/go_Lock/ICON/label_Lv: Opens at guild Lv.2.");
                // Slot 1 has no lock label and slot 2 opens at guild Lv.2; the icon tab's show
                // holds no background slots.
                Assert.DoesNotContain("Opens at guild Lv.1.", icons);
                Assert.DoesNotContain("scrollView/BACKGROUND/", icons);
                // Tab 2 holds the backgrounds, with the same lock rule.
                client.Click("emblemSettingPage/go_TabBtn/2");
                string backgrounds = client.WaitFor("scrollView/BACKGROUND/Grid/2/go_Lock/BACKGROUND/label_Lv: Opens at guild Lv.2.");
                Assert.DoesNotContain("Opens at guild Lv.1.", backgrounds);
                Assert.DoesNotContain("scrollView/ICON/", backgrounds);
                client.Click("emblemSettingPage/go_TabBtn/1");
                // The locked slot is refused with a toast, and slot 1 is then chosen and applied
                // instead.
                client.Click("scrollView/ICON/Grid/2");
                client.WaitFor("[ToastMessagePanel]");
                client.Click("scrollView/ICON/Grid/1");
                client.Click("emblemSettingPage/go_Btn_Apply");
                // The info label text that confirms the icon change.
                client.WaitFor("InfoLabel: 길드 아이콘을 변경 하였습니다.");
                client.Click("PopupPanel/Button/1");
                // Closing the popup returns to the guild home.
                client.WaitFor("label_GuildNameValue");
            }
        }

        [Fact]
        public void TheMasterRenamesTheGuildWithATicketFromTheGuildShop()
        {
            using (var client = Client.InTown(30))
            {
                FoundAndDonate(client, "G" + Client.NewName());
                client.Click("go_MainTabs/Main_Shop");
                // Normal shop row 0 is the rename ticket, paid for from the donated guild gold.
                client.Click("Grid_Normal/0");
                client.WaitFor("[Guild/GuildShop_NormalBuyPopup]");
                client.Click("GuildShop_NormalBuyPopup/go_btn_Ok");
                client.WaitFor("Grid_recvItemList/0/label_Name: Guild rename ticket");
                client.Click("RecvItemListPanel/go_OkBtn");
                // Leaves the guild panel and closes the attendance board before opening the
                // inventory.
                client.Click("Guildpanel/goPrevBtn");
                client.CloseAttendanceBoard();
                client.Click("InGameHudPanel/go_btn_Inven");
                // Clicks inventory slots one at a time, pausing 500 ms each, until the detail
                // panel shows the ticket.
                for (int i = 0; !client.Show().Contains("DetailPanelPref(Clone)/label_Name: Guild rename ticket"); i++)
                {
                    client.Click("m_InfoGroup/1/invenGrid/" + i);
                    System.Threading.Thread.Sleep(500);
                }
                client.Click("m_InfoGroup/1/ItemDetailPanelParent/DetailPanelPref(Clone)/btn_Use");
                client.WaitFor("[Administer/GuildNameChangePanel]");
                string name = "R" + Client.NewName();
                client.Type("GuildNameChangePanel/input_GuildName", name);
                client.Click("GuildNameChangePanel/go_btn_Apply");
                client.WaitFor("[PopupPanel]");
                client.Click("PopupPanel/Button/1");
                // The rename shows one popup and then another; the second must come without the
                // rename panel still open.
                client.WaitForAny("[PopupPanel]");
                Assert.DoesNotContain("[Administer/GuildNameChangePanel]", client.WaitFor("[PopupPanel]"));
                client.Click("PopupPanel/Button/1");
                // Closes the administer panel and the attendance board, so the guild button can be
                // reached.
                client.Click("AdministerPanel/prev");
                client.CloseAttendanceBoard();
                client.Click("InGameHudPanel/go_btn_Guild");
                // The guild home shows the new name.
                client.WaitFor("label_GuildNameValue: " + name);
            }
        }

        /// <summary>A level 20 character in town who joins the named guild (it accepts at once), with its name; ends on the guild home.</summary>
        static Client Joiner(string name, out string nick)
        {
            var client = Client.InTown(20);
            // The nick is read while the HUD is showing, before Join moves to the guild home.
            nick = Nick(client);
            Join(client, name);
            return client;
        }

        /// <summary>Joins the named guild, which takes each applicant; ends on its home.</summary>
        static void Join(Client client, string name)
        {
            OpenDetail(client, name);
            client.Click("Guild/GuildDetailPanel/go_BtnApply");
            client.WaitFor("[PopupPanel]");
            client.Click("PopupPanel/Button/1");
            client.WaitFor("label_GuildNameValue: " + name);
            // Dismisses the joined popup that covers the home.
            client.Click("PopupPanel/Button/1");
        }

        /// <summary>The member management popup of the named member, from the master's member page; returns its show.</summary>
        static string Manage(Client master, string nick)
        {
            master.Click("go_MainTabs/Main_MemberManagement");
            // Finds the member's row the same way OpenDetail does, for example
            // "INFO/Grid_MemberList/2/go_Center/label_NickName: X\n" gives "2".
            string row = System.Text.RegularExpressions.Regex.Match(master.WaitFor("label_NickName: " + nick), @"INFO/Grid_MemberList/(\d+)/go_Center/label_NickName: " + nick + "\n").Groups[1].Value;
            master.Click("INFO/Grid_MemberList/" + row + "/go_Center/go_btn_Management");
            return master.WaitFor("[Guild/Guild_MemberManagePopup]");
        }

        /// <summary>The text a label of the show has after the given path.</summary>
        static string Text(string show, string path) => show.Split(path + ": ")[1].Split('\n')[0];

        [Fact]
        public void TheMasterPromotesAndExpelsMembersOneLeavesAndTheLastDisbands()
        {
            string name = "G" + Client.NewName();
            using (var master = Client.InTown(20))
            {
                Found(master, name);
                using (var member = Joiner(name, out string memberNick))
                using (var other = Joiner(name, out string otherNick))
                {
                    // Reads the SubMaster button's own text, so the expected position label
                    // matches whatever that text is.
                    string subMaster = Text(Manage(master, memberNick), "go_Btn_Position/SubMaster/label");
                    master.Click("go_Btn_Position/SubMaster");
                    master.WaitFor("[PopupPanel]");
                    master.Click("PopupPanel/Button/1");
                    // The promoted member's position label shows that text in brackets.
                    master.WaitFor("label_Position: [" + subMaster + "]");
                    master.Click("PopupPanel/Button/1");
                    Manage(master, otherNick);
                    master.Click("Guild_MemberManagePopup/go_Kick");
                    master.WaitFor("[PopupPanel]");
                    master.Click("PopupPanel/Button/1");
                    // Polls up to 50 times at 200 ms, about 10 seconds, for the expelled nick to
                    // leave the master's show.
                    for (int i = 0; i < 50 && master.Show().Contains("label_NickName: " + otherNick); i++)
                        System.Threading.Thread.Sleep(200);
                    Assert.DoesNotContain("label_NickName: " + otherNick, master.LastShow);
                    master.Click("PopupPanel/Button/1");
                    // The promoted member leaves of their own accord and ends on the guild intro.
                    member.Click("go_MainTabs/Main_MemberManagement");
                    member.Click("INFO/go_BtnLeave");
                    member.WaitFor("[PopupPanel]");
                    member.Click("PopupPanel/Button/1");
                    member.WaitFor("label_btn_Intro_Join: Join a guild");
                }
                master.Click("go_MainTabs/Main_Info");
                // One member expelled and one left, so only the master remains.
                master.WaitFor("label_GuildMemeberCntValue: (1 / 30)");
                master.Click("go_MainTabs/Main_MemberManagement");
                // The master, the last member, leaving ends on the intro as well.
                master.Click("INFO/go_BtnLeave");
                master.WaitFor("[PopupPanel]");
                master.Click("PopupPanel/Button/1");
                master.WaitFor("label_btn_Intro_Join: Join a guild");
            }
        }

        [Fact]
        public void AViceMasterTakesOverFromAMasterAwayLongerThanTheConfigAllows()
        {
            string name = "G" + Client.NewName(), masterNick, masterLabel, memberNick;
            using (var member = Client.InTown(20))
            {
                memberNick = Nick(member);
                using (var master = Client.InTown(20))
                {
                    masterNick = Nick(master);
                    Found(master, name);
                    master.Click("go_MainTabs/Main_MemberManagement");
                    // Records the master's own position text, to compare against the member's
                    // after the takeover.
                    masterLabel = Text(master.WaitFor("go_TabInfoObjects/INFO/label_Position"), "go_TabInfoObjects/INFO/label_Position");
                    Join(member, name);
                    Manage(master, memberNick);
                    master.Click("go_Btn_Position/SubMaster");
                    master.WaitFor("[PopupPanel]");
                    master.Click("PopupPanel/Button/1");
                    member.Click("go_MainTabs/Main_Info");
                    // While the master is connected, the member's info tab offers no take-over
                    // button.
                    Assert.DoesNotContain("label_GetMasterPosition", member.WaitFor("label_NickName: " + masterNick));
                }
                // With the master's client disposed, each pass of up to 60, at 500 ms, sets the
                // master's last connection to an hour ago and reloads the info tab until the
                // take-over button shows.
                for (int i = 0; i < 60 && !member.Show().Contains("label_GetMasterPosition"); i++)
                {
                    Game.LastConnectionForTest(masterNick, System.DateTime.Now.AddHours(-1));
                    member.Click("go_MainTabs/Main_Info");
                    System.Threading.Thread.Sleep(500);
                }
                member.Click("INFO/go_Btn_GetMasterPosition");
                member.WaitFor("[PopupPanel]");
                member.Click("PopupPanel/Button/1");
                // The info label text that confirms the position change.
                member.WaitFor("InfoLabel: 직급이 변경 되었습니다.");
                member.Click("PopupPanel/Button/1");
                member.Click("go_MainTabs/Main_MemberManagement");
                // The member now holds the position text the master had.
                member.WaitFor("go_TabInfoObjects/INFO/label_Position: " + masterLabel);
            }
        }

        [Fact]
        public void TheGuildShopSellsForGuildCoinAndItsCashRowStopsUnpaid()
        {
            using (var client = Client.InTown(30))
            {
                FoundAndDonate(client, "G" + Client.NewName());
                client.Click("go_MainTabs/Main_Shop");
                client.WaitFor("NORMAL/label_GuildGoldValue: 10,000");
                // Normal row 1 gives 10 health potions; the guild gold drops from 10,000 to 9,000.
                client.Click("Grid_Normal/1");
                client.WaitFor("[Guild/GuildShop_NormalBuyPopup]");
                client.Click("GuildShop_NormalBuyPopup/go_btn_Ok");
                Assert.Contains("Grid_recvItemList/0/label_Cnt: x10", client.WaitFor("Grid_recvItemList/0/label_Name: Health potion"));
                client.Click("RecvItemListPanel/go_OkBtn");
                client.WaitFor("NORMAL/label_GuildGoldValue: 9,000");
                client.Click("shopPage/goTabBtns/PREMIUM");
                client.Click("Grid_Premium/0");
                client.WaitFor("[PopupPanel]");
                client.Click("PopupPanel/Button/1");
                // The premium row needs a real payment, which does not complete here.
                client.WaitFor("InfoLabel: The payment was not completed.");
            }
        }
    

        [Fact]
        public void ADonationReachesTheMastersOpenHomeWhichLevelsTheGuildUp()
        {
            string name = "G" + Client.NewName();
            // The member is level 30 so it can enter Gold Cave 2.
            using (var master = Client.InTown(20))
            using (var member = Client.InTown(30))
            {
                Found(master, name);
                WinGoldCave(member);
                Join(member, name);
                Donate(member);
                // The master's open home updates to the member's donation without the master doing
                // anything, and shows exp at 100%.
                Assert.Contains("label_GuildExpValue: 100%", master.WaitFor("label_GuildGoldValue: 10,000"));
                master.Click("INFO/go_Btn_LevelUp");
                master.WaitFor("label_GuildLvValue: Lv.2");
            }
        }

        [Fact]
        public void TotalPointsCountThePointsEarned()
        {
            using (var client = Client.InTown(20))
            {
                Found(client, "G" + Client.NewName());
                // The check-in is what earns the points.
                client.Click("INFO/go_Btn_Attend");
                client.WaitFor("[Guild/GuildAttendPopup]");
                client.Click("GuildAttendPopup/go_CloseBtn");
                // Leaving and reopening the guild panel reloads the member values.
                client.Click("Guildpanel/goPrevBtn");
                client.CloseAttendanceBoard();
                client.Click("InGameHudPanel/go_btn_Guild");
                client.Click("go_MainTabs/Main_MemberManagement");
                // The one check-in gives 10 points, counted in both the weekly and the total.
                Assert.Contains("go_TabInfoObjects/INFO/label_WeekPointValue: 10", client.WaitFor("go_TabInfoObjects/INFO/label_TotalPointValue: 10"));
            }
        }

        [Fact]
        public void LeavingAGuildPutsOffANewJoinForTheTimeItsPopupStates()
        {
            string name = "G" + Client.NewName();
            Server.FoundGuild(name, GuildAcceptCaseType.Automatic);
            using (var member = Joiner(name, out _))
            {
                member.Click("go_MainTabs/Main_MemberManagement");
                member.Click("INFO/go_BtnLeave");
                // The leave popup states the 24-hour wait before a new join.
                member.WaitFor("InfoLabel: Leave the guild? You cannot join a guild for 24 hours.");
                member.Click("PopupPanel/Button/1");
                member.WaitFor("label_btn_Intro_Join: Join a guild");
                OpenDetail(member, name, false);
                member.Click("Guild/GuildDetailPanel/go_BtnApply");
                member.WaitFor("[PopupPanel]");
                member.Click("PopupPanel/Button/1");
                // The refusal starts with 23h, since a little under 24 hours remains.
                member.WaitFor("InfoLabel: You can join a guild again in 23h");
            }
        }

        [Fact]
        public void AnApplicationLightsTheMastersMemberBadge()
        {
            string name = "G" + Client.NewName();
            using (var master = Client.InTown(20))
            using (var applicant = Client.InTown(20))
            {
                // The manual guild's home shows no member-tab dot before any application.
                Assert.DoesNotContain("Main_MemberManagement/dot", Found(master, name, manual: true));
                OpenDetail(applicant, name);
                applicant.Click("Guild/GuildDetailPanel/go_BtnApply");
                applicant.WaitFor("[PopupPanel]");
                applicant.Click("PopupPanel/Button/1");
                applicant.WaitFor("InfoLabel: Your application is sent.");
                // The applicant's application lights the dot on the master's member tab while the
                // master does nothing.
                master.WaitFor("go_MainTabs/Main_MemberManagement/dot: (dot)");
            }
        }
    }
}
