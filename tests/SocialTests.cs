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
    }
}
