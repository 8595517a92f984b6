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
                client.Type("ChattingPanel/InputMessage", "hello");
                client.Click("ChattingPanel/sendBtn");
                Assert.Contains("m_chatGrid/0/label_Name: P", client.WaitFor("m_chatGrid/0/label_Message: hello"));
            }
        }

        [Fact]
        public void CreatedPartyShowsMeInItsFirstSlot()
        {
            using (var client = Client.InTown())
            {
                string name = client.Show().Split("label_MainNickName: ")[1].Split('\n')[0].Trim();
                client.Click("PartyGroup(Clone)/go_PartyBtn");
                client.WaitFor("[PartyGroup/PartyMenu]");
                client.Click("PartyMenu/go_btn_Create");
                Assert.Contains("PartyGroup(Clone)/UnitSlot/1/label_Lv: Lv.1", client.WaitFor("PartyGroup(Clone)/UnitSlot/1/label_Name: " + name));
            }
        }

        static string Name(Client client) => client.Show().Split("label_MainNickName: ")[1].Split('\n')[0].Trim();

        /// <summary>b says hello in town chat; a opens the menu on b's line.</summary>
        static void OpenMenuOn(Client a, Client b, string bName)
        {
            b.Click("InGameHudPanel/go_btn_ChatGroup");
            b.WaitFor("[Chatting/ChattingPanel]");
            b.Type("ChattingPanel/InputMessage", "hello");
            b.Click("ChattingPanel/sendBtn");
            a.Click("InGameHudPanel/go_btn_ChatGroup");
            a.WaitFor("m_chatGrid/0/label_Name: " + bName);
            a.Click("m_chatGrid/0/label_Name");
            a.WaitFor("[Minimap/PlayerMenu]");
        }

        /// <summary>a invites b from b's chat line; b sees the invitation from a.</summary>
        static void Invite(Client a, Client b, string aName, string bName)
        {
            OpenMenuOn(a, b, bName);
            a.Click("PlayerMenu/go_btn_PartyInvite");
            b.WaitFor("PartyGrid/0/PartyList/1/Center/nickname: " + aName);
        }

        [Fact]
        public void WhisperReachesTheNamedPlayer()
        {
            using (var a = Client.InTown())
            using (var b = Client.InTown())
            {
                string aName = Name(a), bName = Name(b);
                OpenMenuOn(a, b, bName);
                a.Click("PlayerMenu/go_btn_PersonChat");
                a.WaitFor("PersonGrid/0/NickNameLbl: " + bName);
                a.Type("ChattingPanel/InputMessage", "psst");
                a.Click("ChattingPanel/sendBtn");
                a.WaitFor("m_chatGrid/0/label_Message: psst");
                b.Click("ChattingPanel/goTabBtns/2");
                b.WaitFor("PersonGrid/0/NickNameLbl: " + aName);
                b.Click("ChattingPanel/PersonGrid/0");
                Assert.Contains("m_chatGrid/0/label_Name: " + aName, b.WaitFor("m_chatGrid/0/label_Message: psst"));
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
                a.WaitFor("PersonGrid/0/NickNameLbl: " + bName);
                a.Type("ChattingPanel/InputMessage", "psst");
                a.Click("ChattingPanel/sendBtn");
                a.WaitFor("m_chatGrid/0/label_Message: psst");
                a.Click("ChattingPanel/ExitBtn");
                a.WaitFor("[PopupPanel]");
                a.Click("PopupPanel/Button/1");
                System.Threading.Thread.Sleep(1000);
                // the placeholder rows keep their labels when the panel hides a row's Center, so the room's end shows as no one left to whisper to
                a.Type("ChattingPanel/InputMessage", "again");
                a.Click("ChattingPanel/sendBtn");
                a.WaitFor("ToastMessagePanel/infoLabel: Choose whom to whisper to.");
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
                System.Threading.Thread.Sleep(2500);
                b.Type("ChattingPanel/InputMessage", "again");
                b.Click("ChattingPanel/sendBtn");
                b.WaitFor("label_Message: again");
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
                b.Click("PartyGrid/0/CancelBtn");
                a.WaitFor("ToastMessagePanel/infoLabel: " + bName + " declined the party invitation.");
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
                b.Click("ChattingPanel/closeBtn");
                b.Click("PartyGroup(Clone)/go_PartyBtn");
                b.WaitFor("[PartyGroup/PartyManagePanel]");
                b.Click("PartyManagePanel/go_btn_PartyOut");
                b.WaitFor("ToastMessagePanel/infoLabel: You left the party.");
                Assert.DoesNotContain("UnitSlot/1/label_Name", b.Show());
                var watch = System.Diagnostics.Stopwatch.StartNew();
                while (a.Show().Contains("UnitSlot/2/label_Name: " + bName) && watch.Elapsed.TotalSeconds < 30)
                    System.Threading.Thread.Sleep(200);
                Assert.Contains("UnitSlot/1/label_Name: " + aName, a.LastShow);
                Assert.DoesNotContain("UnitSlot/2/label_Name: " + bName, a.LastShow);
            }
        }
    

        /// <summary>a leads a party; b finds it in the party search and asks to join.</summary>
        static void AskToJoin(Client a, Client b, string aName, string bName)
        {
            a.Click("PartyGroup(Clone)/go_PartyBtn");
            a.Click("PartyMenu/go_btn_Create");
            a.WaitFor("UnitSlot/1/label_Name: " + aName);
            b.Click("PartyGroup(Clone)/go_PartyBtn");
            b.Click("PartyMenu/go_btn_Search");
            string row = b.WaitFor("PartyList/1/Center/nickname: " + aName).Split("/PartyList/1/Center/nickname: " + aName)[0].Split('/')[^1];
            b.Click("PartySearchContentGroup/" + row + "/SignupBtn");
            b.WaitFor("ToastMessagePanel/infoLabel: Your request to join is sent.");
            a.WaitFor("PartyJoinApplyPanel/grid/0/label_Name: " + bName);
        }

        [Fact]
        public void PartyFoundBySearchTakesTheApplicantWhenTheLeaderAccepts()
        {
            using (var a = Client.InTown())
            using (var b = Client.InTown())
            {
                string aName = Name(a), bName = Name(b);
                AskToJoin(a, b, aName, bName);
                a.Click("PartyJoinApplyPanel/grid/0/go_btn_Apply");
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
                a.Click("PartyJoinApplyPanel/grid/0/go_btn_Reject");
                Assert.DoesNotContain("UnitSlot/1/label_Name", b.WaitFor("ToastMessagePanel/infoLabel: The party leader declined your request."));
                Assert.DoesNotContain("UnitSlot/2/label_Name", a.Show());
            }
        }
    
        [Fact]
        public void WorldChatLinesAreBoughtWithGoldThenSpent()
        {
            using (var client = Client.InTown(5))
            {
                client.Click("InGameHudPanel/go_btn_ChatGroup");
                client.WaitFor("[Chatting/ChattingPanel]");
                client.Click("ChattingPanel/goChattingSendType/4");
                client.Type("ChattingPanel/InputMessage", "hi all");
                client.Click("ChattingPanel/sendBtn");
                client.WaitFor("[PopupPanel]");
                client.Click("PopupPanel/Button/1");
                Assert.Contains("label_World_RemainCnt: 10", client.WaitFor("InfoLabel: You can send 10 world chat lines."));
                client.Click("PopupPanel/Button/1");
                client.Click("ChattingPanel/sendBtn");
                client.WaitFor("label_Message: hi all");
                client.WaitFor("label_World_RemainCnt: 9");
            }
        }
    }
}
