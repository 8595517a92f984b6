/*
 * Tests chat and party through one or two town clients at once. Two-client tests read each
 * character's nickname from the HUD first, because later paths and waits are built from it. The
 * helpers stack: OpenMenuOn makes b speak so that a can open the player menu on b's chat line.
 * Invite, CreateParty, ApplyTo, AskToJoin and PartyOfTwo combine into a two-member party led by a,
 * who sits in slot 1 of the HUD's party group. OpenManage and MemberMenu then reach a member's
 * menu. A check that something never arrives either polls with WaitGone for up to 30 seconds or
 * sleeps a fixed time before asserting, since an absence can't be waited for.
 */
using landario;
using Xunit;

namespace Tests
{
    /// <summary>Chat and party, driven from the town HUD.</summary>
    public class SocialTests
    {
        [Fact]
        public void ChatLineComesBackInTheChatList()
        {
            using (var client = Client.InTown())
            {
                client.Click("InGameHudPanel/go_btn_ChatGroup");
                client.WaitFor("[Chatting/ChattingPanel]");
                // Say sets the normal send type before typing, because a new character starts on
                // world.
                Say(client, "hello");
                // Row 0's writer label must start with P.
                Assert.Contains("m_chatGrid/0/Center/label_Name: P", client.WaitFor("m_chatGrid/0/Center/label_Message: hello"));
            }
        }

        [Fact]
        public void CreatedPartyShowsMeInItsFirstSlot()
        {
            using (var client = Client.InTown())
            {
                // The nickname is parsed as Name does: the text after the first nickname label, up
                // to the newline, trimmed. If the label is missing, Split yields one element and
                // [1] throws.
                string name = client.Show().Split("label_MainNickName: ")[1].Split('\n')[0].Trim();
                PartyButton(client);
                client.WaitFor("[PartyGroup/PartyMenu]");
                client.Click("PartyMenu/go_btn_Create");
                // The creator fills slot 1, at level 1.
                Assert.Contains("PartyGroup(Clone)/UnitSlot/1/label_Lv: Lv.1", client.WaitFor("PartyGroup(Clone)/UnitSlot/1/label_Name: " + name));
            }
        }

        /// <summary>The HUD's party button: the small one while the party group is folded, as it is with no party.</summary>
        static void PartyButton(Client c)
        {
            // The large button is tried with a plain click command. If the show reports no such
            // object, the party group is folded, and the small button is clicked instead.
            c.Send("click PartyGroup(Clone)/go_PartyBtn");
            if (c.Show().Contains("no object PartyGroup(Clone)/go_PartyBtn"))
                c.Click("PartyGroup(Clone)/go_PartyBtn_Small");
        }

        /// <summary>
        /// Name splits on the first nickname label and takes the rest of that line, trimmed. If the
        /// label is absent, it throws.
        /// </summary>
        static string Name(Client client) => client.Show().Split("label_MainNickName: ")[1].Split('\n')[0].Trim();

        /// <summary>Shows until the text is gone (30 s), and returns that show.</summary>
        static string WaitGone(Client c, string text)
        {
            var watch = System.Diagnostics.Stopwatch.StartNew();
            // The loop polls every 200 ms for up to 30 seconds. If the text is still in the last
            // show, the assertion fails; otherwise that show, which lacks the text, is returned.
            while (c.Show().Contains(text) && watch.Elapsed.TotalSeconds < 30)
                System.Threading.Thread.Sleep(200);
            Assert.DoesNotContain(text, c.LastShow);
            return c.LastShow;
        }

        /// <summary>In the open chat panel: the normal send type (the second button; a new character starts on world), then the line, sent as Enter does.</summary>
        static void Say(Client c, string text)
        {
            // The send-type list is opened before its second entry is clicked.
            c.Click("ChattingPanel/goSendType");
            c.Click("ChattingPanel/goChattingSendType/2");
            // Type enters the line in the input, which sends it.
            c.Type("ChattingPanel/InputMessage", text);
        }

        /// <summary>b says hello in town chat; a opens the menu on b's line.</summary>
        static void OpenMenuOn(Client a, Client b, string bName)
        {
            b.Click("InGameHudPanel/go_btn_ChatGroup");
            b.WaitFor("[Chatting/ChattingPanel]");
            // b speaks before a opens its chat panel, so the line is there to click.
            Say(b, "hello");
            a.Click("InGameHudPanel/go_btn_ChatGroup");
            // b's line is the first line of a player (a system line may come before it)
            string row = System.Text.RegularExpressions.Regex.Match(a.WaitFor("/Center/label_Name: " + bName), @"m_chatGrid/(\d+)/Center/label_Name: " + bName + "\n").Groups[1].Value;
            // Clicking the writer's name label opens the player menu on that writer.
            a.Click("m_chatGrid/" + row + "/Center/label_Name");
            a.WaitFor("[Minimap/PlayerMenu]");
        }

        /// <summary>a invites b from b's chat line; b sees the invitation from a.</summary>
        static void Invite(Client a, Client b, string aName, string bName)
        {
            OpenMenuOn(a, b, bName);
            a.Click("PlayerMenu/go_btn_PartyInvite");
            // The invitation lists the inviter in its party list's first row.
            b.WaitFor("PartyGrid/0/PartyList/1/Center/nickname: " + aName);
        }

        [Fact]
        public void WhisperReachesTheNamedPlayer()
        {
            using (var a = Client.InTown())
            using (var b = Client.InTown())
            {
                // Both names are read before any panel opens, while the HUD shows the nickname
                // label.
                string aName = Name(a), bName = Name(b);
                OpenMenuOn(a, b, bName);
                a.Click("PlayerMenu/go_btn_PersonChat");
                // The person chat opens a room with b in the person list.
                a.WaitFor("PersonGrid/0/Center/NickNameLbl: " + bName);
                // a's send type is still world, with no world lines: a whisper goes all the same
                a.Type("ChattingPanel/InputMessage", "psst");
                a.WaitFor("m_chatGrid/0/Center/label_Message: psst");
                // Tab 2 of b's chat panel, still open from OpenMenuOn, is the person tab, where
                // a's room appears.
                b.Click("ChattingPanel/goTabBtns/2");
                b.WaitFor("PersonGrid/0/Center/NickNameLbl: " + aName);
                b.Click("ChattingPanel/PersonGrid/0");
                // In the room, the line is shown under a's name.
                Assert.Contains("m_chatGrid/0/Center/label_Name: " + aName, b.WaitFor("m_chatGrid/0/Center/label_Message: psst"));
            }
        }

        [Fact]
        public void LeftWhisperRoomTakesItsLinesAway()
        {
            using (var a = Client.InTown())
            using (var b = Client.InTown())
            {
                string bName = Name(b);
                OpenMenuOn(a, b, bName);
                a.Click("PlayerMenu/go_btn_PersonChat");
                a.WaitFor("PersonGrid/0/Center/NickNameLbl: " + bName);
                a.Type("ChattingPanel/InputMessage", "psst");
                a.WaitFor("m_chatGrid/0/Center/label_Message: psst");
                a.Click("ChattingPanel/ExitBtn");
                a.WaitFor("[PopupPanel]");
                // Button 1 confirms leaving the room.
                a.Click("PopupPanel/Button/1");
                // The room's entry is awaited until gone, and the show it returns must hold no
                // line of the room.
                Assert.DoesNotContain("label_Message: psst", WaitGone(a, "NickNameLbl: " + bName));
            }
        }

        [Fact]
        public void BlockedPlayersChatNoLongerArrives()
        {
            using (var a = Client.InTown())
            using (var b = Client.InTown())
            {
                string bName = Name(b);
                OpenMenuOn(a, b, bName);
                a.Click("PlayerMenu/go_btn_Ignore");
                a.WaitFor("ToastMessagePanel/infoLabel: The player was blocked.");
                // The pause covers chat's two-second gap between lines, since b already spoke in
                // OpenMenuOn.
                System.Threading.Thread.Sleep(2500);
                b.Type("ChattingPanel/InputMessage", "again");
                // The line reaches b's own list, so it was sent.
                b.WaitFor("label_Message: again");
                // The two seconds give the line time to reach a, where it must not arrive.
                System.Threading.Thread.Sleep(2000);
                Assert.DoesNotContain("label_Message: again", a.Show());
            }
        }

        [Fact]
        public void AcceptedInviteShowsBothInTheParty()
        {
            using (var a = Client.InTown())
            using (var b = Client.InTown())
            {
                string aName = Name(a), bName = Name(b);
                Invite(a, b, aName, bName);
                // The signup button accepts. b's party then lists a in slot 1 and b in slot 2.
                b.Click("PartyGrid/0/SignupBtn");
                Assert.Contains("PartyGroup(Clone)/UnitSlot/1/label_Name: " + aName, b.WaitFor("PartyGroup(Clone)/UnitSlot/2/label_Name: " + bName));
                a.WaitFor("ToastMessagePanel/infoLabel: " + bName + " joined the party.");
            }
        }

        [Fact]
        public void RefusedInviteIsToldToTheInviter()
        {
            using (var a = Client.InTown())
            using (var b = Client.InTown())
            {
                string aName = Name(a), bName = Name(b);
                Invite(a, b, aName, bName);
                // The cancel button declines, and a is told by toast.
                b.Click("PartyGrid/0/CancelBtn");
                a.WaitFor("ToastMessagePanel/infoLabel: " + bName + " declined the party invitation.");
                // a's party gets no second slot.
                Assert.DoesNotContain("UnitSlot/2/label_Name", a.Show());
            }
        }

        [Fact]
        public void LeavingThePartyTakesMeOffTheLeadersList()
        {
            using (var a = Client.InTown())
            using (var b = Client.InTown())
            {
                string aName = Name(a), bName = Name(b);
                Invite(a, b, aName, bName);
                b.Click("PartyGrid/0/SignupBtn");
                a.WaitFor("UnitSlot/2/label_Name: " + bName);
                // b's chat panel, left open by OpenMenuOn, is closed before the party button is
                // used.
                b.Click("ChattingPanel/closeBtn");
                PartyButton(b);
                // Being in a party, b opens the manage panel rather than the party menu.
                b.WaitFor("[PartyGroup/PartyManagePanel]");
                b.Click("PartyManagePanel/go_btn_PartyOut");
                b.WaitFor("ToastMessagePanel/infoLabel: You left the party.");
                // b's own HUD party slots are gone.
                Assert.DoesNotContain("UnitSlot/1/label_Name", b.Show());
                // a's HUD keeps a in slot 1 once b's slot 2 is gone.
                Assert.Contains("UnitSlot/1/label_Name: " + aName, WaitGone(a, "UnitSlot/2/label_Name: " + bName));
            }
        }
    

        /// <summary>a leads a party; b finds it in the party search and asks to join.</summary>
        static void AskToJoin(Client a, Client b, string aName, string bName)
        {
            // a creates the party and b applies through the search. The toast and the leader's
            // apply list confirm that the request arrived.
            CreateParty(a, aName);
            ApplyTo(b, aName);
            b.WaitFor("ToastMessagePanel/infoLabel: Your request to join is sent.");
            a.WaitFor("PartyJoinApplyPanel/grid/0/go_Center/label_Name: " + bName);
        }

        static void CreateParty(Client a, string aName)
        {
            PartyButton(a);
            a.Click("PartyMenu/go_btn_Create");
            // The creator fills slot 1 of the HUD party group.
            a.WaitFor("UnitSlot/1/label_Name: " + aName);
        }

        /// <summary>b finds a's party in the party search and asks to join.</summary>
        static void ApplyTo(Client b, string aName)
        {
            PartyButton(b);
            b.Click("PartyMenu/go_btn_Search");
            // The row id is the last path segment before the match. For example,
            // "PartySearchContentGroup/3/Center/PartyList/1/Center/nickname: X" splits to a prefix
            // ending in "PartySearchContentGroup/3", giving "3".
            string row = b.WaitFor("PartyList/1/Center/nickname: " + aName).Split("/Center/PartyList/1/Center/nickname: " + aName)[0].Split('/')[^1];
            // The signup button in that row sends the request to join.
            b.Click("PartySearchContentGroup/" + row + "/Center/SignupBtn");
        }

        /// <summary>a leads, b is the second member.</summary>
        static void PartyOfTwo(Client a, Client b, string aName, string bName)
        {
            AskToJoin(a, b, aName, bName);
            // The leader accepts the first applicant and closes the apply panel, leaving a in town
            // with b in slot 2.
            a.Click("PartyJoinApplyPanel/grid/0/go_Center/go_btn_Apply");
            a.WaitFor("UnitSlot/2/label_Name: " + bName);
            a.Click("PartyJoinApplyPanel/go_Close");
        }

        /// <summary>From town, the party panel with its member slots.</summary>
        static void OpenManage(Client c)
        {
            PartyButton(c);
            // With a party, the party button opens the manage panel.
            c.WaitFor("[PartyGroup/PartyManagePanel]");
        }

        /// <summary>In the party panel, the menu on the member of the slot.</summary>
        static void MemberMenu(Client c, int slot, string name)
        {
            // Manage-panel members count from 0, while HUD slots count from 1. The menu title
            // expects level 1, so this helper fits only level 1 characters.
            c.WaitFor("member_" + slot + "/Active/label_Name: " + name);
            c.Click("PartyManagePanel/partyMemberGroup/member_" + slot + "/Active");
            c.WaitFor("PartyMemberMenu/label_PlayerName: Lv.1 " + name);
        }

        [Fact]
        public void PartyFoundBySearchTakesTheApplicantWhenTheLeaderAccepts()
        {
            using (var a = Client.InTown())
            using (var b = Client.InTown())
            {
                string aName = Name(a), bName = Name(b);
                AskToJoin(a, b, aName, bName);
                a.Click("PartyJoinApplyPanel/grid/0/go_Center/go_btn_Apply");
                Assert.Contains("UnitSlot/1/label_Name: " + aName, b.WaitFor("UnitSlot/2/label_Name: " + bName));
                a.WaitFor("UnitSlot/2/label_Name: " + bName);
            }
        }

        [Fact]
        public void RejectedApplicantIsToldAndStaysOutOfTheParty()
        {
            using (var a = Client.InTown())
            using (var b = Client.InTown())
            {
                string aName = Name(a), bName = Name(b);
                AskToJoin(a, b, aName, bName);
                a.Click("PartyJoinApplyPanel/grid/0/go_Center/go_btn_Reject");
                Assert.DoesNotContain("UnitSlot/1/label_Name", b.WaitFor("ToastMessagePanel/infoLabel: The party leader declined your request."));
                Assert.DoesNotContain("UnitSlot/2/label_Name", a.Show());
            }
        }
    
        [Fact]
        public void WorldChatLinesAreBoughtWithGoldThenSpent()
        {
            // The character is level 5.
            using (var client = Client.InTown(5))
            {
                client.Click("InGameHudPanel/go_btn_ChatGroup");
                client.WaitFor("[Chatting/ChattingPanel]");
                client.Click("ChattingPanel/goSendType");
                // Entry 1 of the send-type list is world.
                client.Click("ChattingPanel/goChattingSendType/1");
                client.Type("ChattingPanel/InputMessage", "hi all");
                client.WaitFor("[PopupPanel]");
                // Typing a world line with none bought opens a purchase popup, and button 1 buys.
                client.Click("PopupPanel/Button/1");
                // A purchase gives 10 world lines.
                Assert.Contains("label_World_RemainCnt: 10", client.WaitFor("InfoLabel: You can send 10 world chat lines."));
                client.Click("PopupPanel/Button/1");
                // The send button sends the line typed before the purchase.
                client.Click("ChattingPanel/sendBtn");
                client.WaitFor("label_Message: hi all");
                // Sending one line leaves 9.
                client.WaitFor("label_World_RemainCnt: 9");
                // A new client on the same account still shows 9, so the count is kept for the
                // account.
                using (var again = new Client(client.Account))
                {
                    again.LogIn();
                    again.EnterTown();
                    again.Click("InGameHudPanel/go_btn_ChatGroup");
                    again.WaitFor("label_World_RemainCnt: 9");
                }
            }
        }

        static void SearchWhisper(Client a, string name)
        {
            // The name is typed into the search box before the search button is clicked.
            a.Type("ChattingWhisperPanel/InputSearch", name);
            a.Click("ChattingWhisperPanel/SearchBtn");
        }

        [Fact]
        public void WhisperSearchOffersAnotherPlayerButNotAnUnknownNameOrOneself()
        {
            using (var a = Client.InTown())
            using (var b = Client.InTown())
            {
                string aName = Name(a), bName = Name(b);
                a.Click("InGameHudPanel/go_btn_ChatGroup");
                a.Click("ChattingPanel/goTabBtns/2");
                a.Click("ChattingPanel/SearchBtn");
                a.WaitFor("[Chatting/ChattingWhisperPanel]");
                // A search for b finds b.
                SearchWhisper(a, bName);
                a.WaitFor("ChattingWhisperPanel/Grid/0/Center/NickNameLbl: " + bName);
                SearchWhisper(a, "No" + bName);
                // An unknown name clears the result row, which WaitGone waits to see gone.
                WaitGone(a, "ChattingWhisperPanel/Grid/0/Center/NickNameLbl");
                SearchWhisper(a, aName);
                System.Threading.Thread.Sleep(1500);
                Assert.DoesNotContain("ChattingWhisperPanel/Grid/0/Center/NickNameLbl", a.Show());
                SearchWhisper(a, bName);
                a.WaitFor("ChattingWhisperPanel/Grid/0/Center/NickNameLbl: " + bName);
                // Choosing the found row opens a person room with b.
                a.Click("ChattingWhisperPanel/Grid/0");
                a.WaitFor("ChattingPanel/PersonGrid/0/Center/NickNameLbl: " + bName);
            }
        }

        [Fact]
        public void QuickChatSendsAPhraseAndARecentMessage()
        {
            using (var client = Client.InTown(5))
            {
                client.Click("InGameHudPanel/go_btn_ChatGroup");
                client.WaitFor("[Chatting/ChattingPanel]");
                // One line is sent first, so it shows among the recent messages.
                Say(client, "hello");
                client.WaitFor("label_Message: hello");
                client.Click("ChattingPanel/closeBtn");
                System.Threading.Thread.Sleep(2500); // chat waits 2 s between lines
                client.Click("InGameHudPanel/UserMacBtn");
                client.WaitFor("UserMacroPanel/label_PrevMessage/1: hello");
                // The first fixed phrase is sent.
                client.Click("UserMacroPanel/arrGoSelectBtn/1");
                client.WaitFor("InGameHudPanel/label_chatMessage/1: 안녕 하세요~"); // the latest line first
                System.Threading.Thread.Sleep(2500);
                client.Click("InGameHudPanel/UserMacBtn");
                // The recent message hello is sent again.
                client.Click("UserMacroPanel/go_PrevMessage/1");
                client.WaitFor("InGameHudPanel/label_chatMessage/1: hello");
            }
        }

        [Fact]
        public void LeaderHandsOverAndTheNewLeaderRemovesTheOldOne()
        {
            using (var a = Client.InTown())
            using (var b = Client.InTown())
            {
                string aName = Name(a), bName = Name(b);
                PartyOfTwo(a, b, aName, bName);
                OpenManage(a);
                // In a's panel, b is member 1.
                MemberMenu(a, 1, bName);
                a.Click("PartyMemberMenu/go_btn_MasterDelegation");
                // The member menu closes after the leadership is handed over.
                WaitGone(a, "[PartyGroup/PartyMemberMenu]");
                OpenManage(b);
                // b now leads and sees a as member 0. b then removes a from the party.
                MemberMenu(b, 0, aName);
                b.Click("PartyMemberMenu/go_btn_MemberOut");
                // a's HUD party slots are gone.
                WaitGone(a, "UnitSlot/1/label_Name");
                // b is left alone as member 0.
                Assert.DoesNotContain("member_1/Active/label_Name", b.WaitFor("member_0/Active/label_Name: " + bName));
            }
        }

        [Fact]
        public void AreaAndAutoAcceptChosenByTheLeaderReachTheMembers()
        {
            using (var a = Client.InTown())
            using (var b = Client.InTown())
            {
                string aName = Name(a), bName = Name(b);
                CreateParty(a, aName);
                OpenManage(a);
                // With auto accept on, b's request joins without the leader's answer.
                a.Click("PartyManagePanel/go_btn_AutoApply");
                ApplyTo(b, aName);
                b.WaitFor("UnitSlot/2/label_Name: " + bName);
                a.WaitFor("member_1/Active/label_Name: " + bName);
                a.Click("PartyManagePanel/dropdownList");
                // Area entry 2 of the dropdown is Green Field. b's manage panel then shows it.
                a.Click("PartyManagePanel/dropdownList/grid_ItemGrid/2");
                OpenManage(b);
                b.WaitFor("PartyManagePanel/dropdownList/label_Title: Green Field");
            }
        }

        [Fact]
        public void MoveToAMemberEntersTheFieldTheMemberIsIn()
        {
            using (var a = Client.InTown())
            using (var b = Client.InTown())
            {
                string aName = Name(a), bName = Name(b);
                PartyOfTwo(a, b, aName, bName);
                b.Click("InGameHudPanel/go_btn_Portal");
                // b goes to Green Field through the portal. In a field, the portal button reads
                // Town.
                b.Click("PortalPanel/go_Area/1");
                b.WaitFor("label_Stagename: Green Field");
                b.Click("PortalPanel/FieldBtn");
                b.WaitFor("go_btn_Portal/name: Town");
                OpenManage(a);
                // a's panel shows b's area as Green Field channel 1.
                a.WaitFor("member_1/Active/label_Area: Green Field Ch.1");
                MemberMenu(a, 1, bName);
                a.Click("PartyMemberMenu/go_btn_MoveToMember");
                // Moving to the member takes a out of town into that field.
                a.WaitFor("go_btn_Portal/name: Town");
            }
        }

        /// <summary>From town, joins a guild that takes whoever applies, and goes back to town.</summary>
        static void JoinGuild(Client c, string guild)
        {
            // The guild accepts applicants on its own, so the first popup's confirm joins. The
            // join notice is then dismissed, and the back key closes the guild panel.
            GuildTests.OpenDetail(c, guild);
            c.Click("Guild/GuildDetailPanel/go_BtnApply");
            c.WaitFor("[PopupPanel]");
            c.Click("PopupPanel/Button/1");
            c.WaitFor("InfoLabel: You joined the guild.");
            c.Click("PopupPanel/Button/1");
            c.Send("key Escape");
        }

        [Fact]
        public void GuildChatDoesNotReachAnotherGuild()
        {
            // Two unique guild names keep a and b in separate guilds.
            string guild = "G" + Client.NewName(), other = "G" + Client.NewName();
            Server.FoundGuild(guild, GuildAcceptCaseType.Automatic);
            Server.FoundGuild(other, GuildAcceptCaseType.Automatic);
            using (var a = Client.InTown(20))
            using (var b = Client.InTown(20))
            {
                JoinGuild(a, guild);
                JoinGuild(b, other);
                b.Click("InGameHudPanel/go_btn_ChatGroup");
                b.WaitFor("[Chatting/ChattingPanel]");
                a.Click("InGameHudPanel/go_btn_ChatGroup");
                a.WaitFor("[Chatting/ChattingPanel]");
                a.Click("ChattingPanel/goSendType");
                // Entry 3 of the send-type list is guild chat.
                a.Click("ChattingPanel/goChattingSendType/3");
                a.Type("ChattingPanel/InputMessage", "guild only");
                a.WaitFor("label_Message: guild only");
                // The two seconds give the line time to reach b's open chat panel, where it must
                // not arrive.
                System.Threading.Thread.Sleep(2000);
                Assert.DoesNotContain("label_Message: guild only", b.Show());
            }
        }

        [Fact]
        public void AChatLinesMenuShowsTheWritersLevelAndGuild()
        {
            string guild = "G" + Client.NewName();
            Server.FoundGuild(guild, GuildAcceptCaseType.Automatic);
            using (var a = Client.InTown())
            using (var b = Client.InTown(20))
            {
                string bName = Name(b);
                JoinGuild(b, guild);
                OpenMenuOn(a, b, bName);
                // The menu on b's line shows b's level, 20, and the new guild's name.
                Assert.Contains("PlayerMenu/GuildNameLbl: 길드 이름 : " + guild, a.WaitFor("PlayerMenu/label_PlayerName: Lv.20 " + bName));
            }
        }

        [Fact]
        public void AnArrivalSeesThePlayersPresentAndADepartureLeavesTheirView()
        {
            using (var a = Client.InTown())
            using (var b = new Client("sight-" + System.Guid.NewGuid().ToString("N")))
            {
                string aName = Name(a), bName = Client.NewName();
                // b comes to town from its prologue, whose client reads the players present as arrivals
                b.LogIn();
                b.CreateCharacter(bName);
                b.Click("SelectUnitPanel/EnterBtn");
                b.WaitFor("[Tutorial/ProloguePanel]", 90);
                b.Click("ProloguePanel/SkipBtn");
                b.Click("PrologueGamePanel(Clone)/SkipBtn");
                b.WaitFor("DescLbl: This is the town.");
                // Each must see the other listed as a player in town.
                b.WaitFor("[Player] " + aName + ": ");
                a.WaitFor("[Player] " + bName + ": ");
                b.ReadGuide();
                b.CloseAttendanceBoard();
                b.EnterInfiniteTower();
                // When b leaves for the tower, a's view drops b.
                WaitGone(a, "[Player] " + bName + ": ");
            }
        }

        [Fact]
        public void MoveToAMemberInTheSameTownStandsBesideThem()
        {
            using (var a = Client.InTown())
            using (var b = Client.InTown())
            {
                string aName = Name(a), bName = Name(b);
                PartyOfTwo(a, b, aName, bName);
                // b walks off; once a's copy of b stands still, a moves to it
                b.Send("drag InGameHudPanel/JoystickGroup 40 0 30");
                a.WaitFor("[Player] " + bName + ": Move at");
                string place = "", was;
                // The loop polls once a second until two reads of b's position, as a sees it,
                // agree; for example, "12, -3" twice in a row stops it.
                do
                {
                    was = place;
                    System.Threading.Thread.Sleep(1000);
                    place = System.Text.RegularExpressions.Regex.Match(a.Show(), @"\[Player\] " + bName + @": \w+ at (-?\d+, -?\d+)").Groups[1].Value;
                } while (place != was);
                // b must have stopped somewhere other than 0, 0.
                Assert.NotEqual("0, 0", place);
                OpenManage(a);
                MemberMenu(a, 1, bName);
                a.Click("PartyMemberMenu/go_btn_MoveToMember");
                // b must then see a standing idle at that same position.
                b.WaitFor("[Player] " + aName + ": Idle at " + place);
            }
        }

        [Fact]
        public void AMemberLoggingOutLeavesThePartyAndFoundsOneOnReturn()
        {
            using (var a = Client.InTown())
            {
                string aName = Name(a), bName, account;
                using (var b = Client.InTown())
                {
                    bName = Name(b);
                    account = b.Account;
                    PartyOfTwo(a, b, aName, bName);
                }
                a.WaitFor("ToastMessagePanel/infoLabel: " + bName + " left the party.");
                // a is told that b left, and slot 2 is gone.
                WaitGone(a, "UnitSlot/2/label_Name");
                using (var b = new Client(account))
                {
                    b.LogIn();
                    b.EnterTown();
                    b.CloseAttendanceBoard();
                    // On return, b can found a new party, so b is no longer in the old one.
                    CreateParty(b, bName);
                }
            }
        }

        [Fact]
        public void TheInvitationNamesThePartysArea()
        {
            using (var a = Client.InTown())
            using (var b = Client.InTown())
            {
                string aName = Name(a), bName = Name(b);
                CreateParty(a, aName);
                OpenManage(a);
                a.Click("PartyManagePanel/dropdownList");
                // The leader sets the area to entry 2, Green Field, before inviting.
                a.Click("PartyManagePanel/dropdownList/grid_ItemGrid/2");
                a.WaitFor("PartyManagePanel/dropdownList/label_Title: Green Field");
                a.Click("PartyManagePanel/go_btn_Close");
                Invite(a, b, aName, bName);
                // The invitation's title names that area.
                b.WaitFor("PartyGrid/0/TitleLbl: Green Field");
            }
        }

        [Fact]
        public void ASearchOfAnotherAreaLeavesNoRowOfTheLastSearch()
        {
            using (var a = Client.InTown())
            using (var b = Client.InTown())
            {
                string aName = Name(a);
                CreateParty(a, aName);
                PartyButton(b);
                b.Click("PartyMenu/go_btn_Search");
                b.WaitFor("PartyList/1/Center/nickname: " + aName);
                b.Click("PartySearchPanel/dropdownList");
                // Area entry 3 has no parties. The search must show its empty label and keep no
                // row from the earlier search.
                b.Click("PartySearchPanel/dropdownList/grid_ItemGrid/3");
                Assert.DoesNotContain("PartyList/1/Center/nickname", b.WaitFor("PartySearchPanel/EmptyListLbl: No parties found."));
            }
        }
    }
}
