/*
 * xUnit tests that drive the game client through its UI, mostly one flow per test. Each test opens
 * a Client in a using block, either new on a fresh account or Client.InTown for a character
 * already in town. It clicks element paths, waits for text and asserts on the text that WaitFor or
 * Show returns. Some tests first set server state through test hooks such as
 * Game.LoginQueueForTest, Game.DropForTest and Server.FoundGuild. OpenClassChangeQuest, JoinGuild
 * and JoinWithAMate hold step sequences that several tests share, and StoreTests, GuildTests and
 * DungeonTests lend theirs.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace Tests
{
    /// <summary>Account and character jobs: server list, returning to character select, logout, profile, skills, rename.</summary>
    public class CharacterTests
    {
        [Fact]
        public void ServerListRefreshesThenLogsIntoTheChosenServer()
        {
            // A GUID in "N" format (32 hex digits, no hyphens) makes the account new on every run.
            // It has no character yet, so the terms panel appears and login ends on class
            // selection rather than character select.
            using (var client = new Client("servers-" + System.Guid.NewGuid().ToString("N")))
            {
                // The first wait gets 90 seconds instead of the default, since it covers the
                // client starting up.
                client.WaitFor("[LoginPanel]", 90);
                client.Click("LoginPanel/TouchBack");
                client.WaitFor("[TermsPanel]");
                client.Click("TermsPanel/AllAgreementBtn");
                client.Click("TermsPanel/AgreementBtn");
                // Waits until the server button names Local, so the list opened next has been
                // filled.
                client.WaitFor("ServerBtn/name: Local");
                client.Click("LoginPanel/ServerBtn");
                // Row 0 must show Free before the refresh, so the assertion after it checks that
                // the same row survives the refresh.
                client.WaitFor("Grid/0/ServerStateLbl: Free");
                client.Click("ServerChangePanel/RefreshBtn");
                Assert.Contains("Grid/0/ServerNameLbl: Local", client.WaitFor("ServerStateLbl: Free"));
                // After the refresh, no popup may be open, such as an error reply.
                Assert.DoesNotContain("[PopupPanel]", client.Show());
                client.Click("ServerChangePanel/SelectBtn");
                client.WaitFor("[SelectClassPanel]");
            }
        }

        [Fact]
        public void OptionsReturnToCharacterSelectThenLogOut()
        {
            using (var client = Client.InTown())
            {
                client.Click("InGameHudPanel/go_btn_Option");
                client.WaitFor("[OptionPanel]");
                client.Click("OptionPanel/SelectUnitBtn");
                client.WaitFor("[SelectUnitPanel]");
                // EnterTown goes from character select back into the game, so the Options panel
                // can be reached a second time for the logout.
                Assert.Contains("[InGameHudPanel]", client.EnterTown());
                client.Click("InGameHudPanel/go_btn_Option");
                client.WaitFor("[OptionPanel]");
                client.Click("OptionPanel/LogoutBtn");
                // The HUD must be gone once the login panel is back, or the logout left it behind.
                Assert.DoesNotContain("[InGameHudPanel]", client.WaitFor("[LoginPanel]"));
                // The first TouchBack brings up the server button, and the second logs in. With a
                // character already on the account, this goes straight to character select without
                // the terms panel.
                client.Click("LoginPanel/TouchBack");
                client.WaitFor("ServerBtn/name: Local");
                client.Click("LoginPanel/TouchBack");
                string select = client.WaitFor("[SelectUnitPanel]");
                Assert.Contains("Grid/0/ClassLbl: Knight", select);
                Assert.DoesNotContain("[InGameHudPanel]", select);
            }
        }

        [Fact]
        public void BagShowsOwnProfile()
        {
            using (var client = Client.InTown())
            {
                // Takes the text after the first "label_MainNickName: " up to the line end,
                // trimmed. For example, "label_MainNickName: Bob\n" gives "Bob". If the label is
                // missing, the [1] index throws.
                string name = client.LastShow.Split("label_MainNickName: ")[1].Split('\n')[0].Trim();
                client.Click("InGameHudPanel/go_btn_Inven");
                // The profile group is index 2 of m_InfoGroup in the bag. Waiting for the own name
                // there shows that the profile has loaded before the stats are checked.
                string bag = client.WaitFor("m_InfoGroup/2/label_Name: " + name);
                Assert.Contains("m_InfoGroup/2/label_Lv: Lv. 1", bag);
                Assert.Contains("m_InfoGroup/2/ClassNameLbl: Knight", bag);
                Assert.Contains("m_InfoGroup/2/label_Hp: 100", bag);
                Assert.Contains("m_InfoGroup/2/label_Mp: 100", bag);
            }
        }

        [Fact]
        public void SkillLevelsUpWithBooksUntilTheyRunOut()
        {
            using (var client = Client.InTown())
            {
                client.Click("InGameHudPanel/go_btn_Skill");
                Assert.Contains("label_CostValue: 5 / 2", client.WaitFor("m_InfoGroup/3/label_CurSkillLevel: Lv.1"));
                client.Click("AdministerPanel/m_InfoGroup/3/btn_SkillUp");
                string up = client.WaitFor("The skill is stronger.");
                Assert.Contains("m_InfoGroup/3/label_CurSkillLevel: Lv.2", up);
                Assert.Contains("label_CostValue: 3 / 3", up);
                client.WaitFor("SkillGrid/0/label_SkillLevel: Lv.2");
                // This spends the 3 books the next level asks for, so none are left.
                client.Click("AdministerPanel/m_InfoGroup/3/btn_SkillUp");
                client.WaitFor("m_InfoGroup/3/label_CurSkillLevel: Lv.3");
                client.Click("AdministerPanel/m_InfoGroup/3/btn_SkillUp");
                // The third level-up is refused, and the level stays at 3.
                Assert.Contains("m_InfoGroup/3/label_CurSkillLevel: Lv.3", client.WaitFor("Not enough skill books."));
            }
        }

        [Fact]
        public void RenameWithTicketRefusesALongNameThenShowsTheNewNameOnCharacterSelect()
        {
            using (var client = Client.InTown())
            {
                client.Click("InGameHudPanel/go_btn_Option");
                client.WaitFor("[OptionPanel]");
                client.Click("OptionPanel/btn_NickNameChnage");
                // "1/1" on the price button is the rename ticket that the character starts with.
                client.WaitFor("label_btn_PriceValue: 1/1");
                // "NineChars" has nine characters, and the client refuses it with the message
                // waited for on the next line.
                client.Type("NickNameChangePanel/input_NickName", "NineChars");
                client.Click("NickNameChangePanel/go_btn_Apply");
                client.WaitFor("8자 만 사용할 수 있습니다.");
                // A fresh name from Client.NewName keeps the rename from clashing with names from
                // other runs.
                string name = Client.NewName();
                client.Type("NickNameChangePanel/input_NickName", name);
                client.Click("NickNameChangePanel/go_btn_Apply");
                client.WaitFor("Use a Rename ticket to rename");
                // Button 1 confirms spending the ticket.
                client.Click("PopupPanel/Button/1");
                client.WaitFor("The name is changed.");
                client.Click("PopupPanel/Button/1");
                // After a rename, the client lands on character select, where row 0 must already
                // carry the new name.
                Assert.Contains("Grid/0/NickNameLbl: " + name, client.WaitFor("[SelectUnitPanel]"));
            }
        }

        [Fact]
        public void TheStartTransformationPotionTurnsTheKnightIntoAWolfOnce()
        {
            using (var client = Client.InTown())
            {
                // Waits until the second potion button shows a count of 1 before clicking it, so
                // the click opens the transformation panel.
                client.WaitFor("PotionButton/PotionButton_2/Label: 1");
                client.Click("InGameHudPanel/PotionButton/PotionButton_2");
                string rows = client.WaitFor("TransformationPanel/Grid/0/Center/NameLbl: Wolf");
                // Exactly one match of PromotionGuideLbl is allowed in the transformation list.
                Assert.Single(System.Text.RegularExpressions.Regex.Matches(rows, "PromotionGuideLbl"));
                client.WaitFor("TransformationPanel/CurTransformaionLbl: Wolf");
                client.Click("TransformationPanel/TransformationBtn");
                // Transforming uses the one potion, so the count drops to 0 and the panel closes.
                Assert.DoesNotContain("[Transformation/TransformationPanel]", client.WaitFor("PotionButton/PotionButton_2/Label: 0"));
                client.Click("InGameHudPanel/PotionButton/PotionButton_2");
                // With no potion left, the same button only shows an info message and does not
                // open the panel.
                Assert.DoesNotContain("[Transformation/TransformationPanel]", client.WaitFor("infoLabel: 물약이 부족합니다."));
            }
        }
    
        [Fact]
        public void BoughtCostumeIsWornThenTakenOff()
        {
            using (var client = Client.InTown())
            {
                // The transformation panel, opened by the potion button, is also the way into the
                // costume panel.
                client.WaitFor("PotionButton/PotionButton_2/Label: 1");
                client.Click("InGameHudPanel/PotionButton/PotionButton_2");
                client.Click("TransformationPanel/CostumeBtn");
                client.WaitFor("Grid_Costume/0/label_Title: Knight costume");
                // Buying needs a confirmation in PopupBuyPanel, and the costume must then be
                // selected (row 0) before it can be equipped.
                client.Click("CostumePanel/Grid_Costume/0/go_Btn_Buy");
                client.Click("PopupBuyPanel/Button/1");
                client.WaitFor("infoLabel: The costume is bought.");
                client.Click("CostumePanel/Grid_Costume/0");
                client.Click("CostumePanel/go_Btn_Equip");
                Assert.DoesNotContain("label_Current_None", client.WaitFor("go_CurrentCostumeGroup/label_CurrentTitle: Knight costume"));
                // its attack 10 is added to the start gear's 10
                client.Click("CostumePanel/go_Btn_Close");
                client.Click("InGameHudPanel/go_btn_Inven");
                client.WaitFor("m_InfoGroup/2/label_Atk: 20");
                // Goes back to the HUD so the potion button can reopen the costume panel for
                // unequipping.
                client.Click("AdministerPanel/prev");
                client.Click("InGameHudPanel/PotionButton/PotionButton_2");
                client.Click("TransformationPanel/CostumeBtn");
                client.Click("CostumePanel/go_Btn_UnEquip");
                Assert.DoesNotContain("label_CurrentTitle", client.WaitFor("CostumePanel/label_Current_None: 장착중인 코스튬이 없습니다."));
            }
        }

        [Fact]
        public void TheLoginQueueCountsDownThenTheCharactersLoad()
        {
            string account = "queue-" + System.Guid.NewGuid().ToString("N");
            // The queue length is set before the Client is constructed, so the server already
            // holds it when this account logs in.
            Game.LoginQueueForTest[account] = 2;
            using (var client = new Client(account))
            {
                // No wait label shows on the first login panel. The queue appears only after the
                // second TouchBack, counting 2 then 1 players ahead before the account goes on to
                // class selection.
                Assert.DoesNotContain("label_WaitDesc", client.WaitFor("[LoginPanel]", 90));
                client.Click("LoginPanel/TouchBack");
                client.WaitFor("[TermsPanel]");
                client.Click("TermsPanel/AllAgreementBtn");
                client.Click("TermsPanel/AgreementBtn");
                client.WaitFor("ServerBtn/name: Local");
                client.Click("LoginPanel/TouchBack");
                client.WaitFor("label_WaitValue: 2 players ahead");
                client.WaitFor("label_WaitValue: 1 players ahead");
                client.WaitFor("[SelectClassPanel]");
            }
        }

        [Fact]
        public void ASecondLogInOnTheAccountDropsTheFirst()
        {
            // The second client uses the first one's account. The usings dispose second before
            // first.
            using (var first = Client.InTown())
            using (var second = new Client(first.Account))
            {
                Assert.Contains("[SelectUnitPanel]", second.LogIn());
                // Logging in the second client replaces the first session, and the first client is
                // sent the popup checked here.
                Assert.Contains("PopupPanel/InfoLabel: 다른 기기에서 연결되었습니다.", first.WaitFor("다른 기기에서 연결되었습니다."));
            }
        }

        [Fact]
        public void APlayerTheServerDropsIsTold()
        {
            using (var client = Client.InTown())
            {
                // The server drops the session, and the client must answer with a popup whose
                // button 1 carries the label checked here.
                Game.DropForTest(client.Account);
                Assert.Contains("PopupPanel/ButtonLabel/1: 확인", client.WaitFor("[PopupPanel]"));
            }
        }

        [Fact]
        public void APassiveSkillIsTrainedWithHonorUpToItsLastLevel()
        {
            using (var client = Client.InTown())
            {
                client.Click("InGameHudPanel/go_btn_Skill");
                client.WaitFor("m_InfoGroup/3/label_CurSkillLevel: Lv.1");
                // Tab 2 of the skill group lists passive skills, where Iron skin sits in row 1.
                client.Click("AdministerPanel/m_InfoGroup/3/TabBtns/2");
                client.WaitFor("SkillGrid/1/label_SkillName: Iron skin");
                client.Click("AdministerPanel/m_InfoGroup/3/SkillGrid/1");
                // Honor held / honor needed, as the following costs trace: 100 − 10 = 90 at Lv.1,
                // then 90 − 20 = 70 at Lv.2, then 70 − 30 = 40 at Lv.3.
                Assert.Contains("label_CostValue_Passive: 100 / 10", client.WaitFor("label_SkillName_Passive: Iron skin"));
                client.Click("m_InfoGroup/3/btn_SkillUp_Passive");
                string up = client.WaitFor("label_CurSkillLevel_Passive: Lv.1");
                Assert.Contains("label_CostValue_Passive: 90 / 20", up);
                Assert.Contains("SkillGrid/1/label_SkillLevel: Lv.1", up);
                client.Click("m_InfoGroup/3/btn_SkillUp_Passive");
                client.WaitFor("label_CurSkillLevel_Passive: Lv.2");
                client.Click("m_InfoGroup/3/btn_SkillUp_Passive");
                client.WaitFor("label_CurSkillValue_Passive: Defence +6");
                // Lv.3 is the last level, so this fourth click changes nothing: honor stays at 40,
                // and the next cost stays at 30.
                client.Click("m_InfoGroup/3/btn_SkillUp_Passive");
                Assert.Contains("label_CostValue_Passive: 40 / 30", client.WaitFor("label_CurSkillLevel_Passive: Lv.3"));
                // The main tab 1 shows the bag, whose defence 16 must include the skill's +6.
                client.Click("AdministerPanel/m_mainTab/1");
                client.WaitFor("m_InfoGroup/2/label_Def: 16");
            }
        }

        /// <summary>Opens the quest panel from town and selects the class change quest.</summary>
        internal static void OpenClassChangeQuest(Client client)
        {
            client.Click("InGameHudPanel/go_btn_Quest");
            // Finds the Class change row's index in the quest list. For example,
            // "QuestPanel/LeftGrid/4/Center/NameLbl: Class change" gives "4". Without a match, the
            // value is empty, and the click goes to "QuestPanel/LeftGrid/".
            string row = Regex.Match(client.WaitFor("NameLbl: Class change"), @"LeftGrid/(\d+)/Center/NameLbl: Class change").Groups[1].Value;
            client.Click("QuestPanel/LeftGrid/" + row);
            client.WaitFor("RightTitleLbl: Class change");
            // The direct warp opens the class change screen. Which panel opens depends on the
            // character's level, as the two tests below show.
            client.Click("QuestPanel/DirectWarpBtn");
        }

        [Fact]
        public void TheClassChangeQuestLetsAKnightBecomeAPaladin()
        {
            // The character starts at level 30. At the default level, the next test gets the plain
            // UpgradeClassPanel instead of the selection panel.
            using (var client = Client.InTown(30))
            {
                OpenClassChangeQuest(client);
                client.WaitFor("SelectUpgradeClassPanel/UpgradeClassName1: Paladin");
                client.Click("SelectUpgradeClassPanel/Select1");
                client.WaitFor("UpgradeInfoNameLbl: Paladin");
                client.Click("SelectUpgradeClassPanel/UpgradeBtn");
                client.WaitFor("[PopupPanel]");
                client.Click("PopupPanel/Button/1");
                // Once the change is confirmed, the quest list shows the class change quest at
                // 1/1, and the selection panel is closed.
                string quests = client.WaitFor("CountLbl: 1/1");
                Assert.Matches(@"LeftGrid/\d+/Center/NameLbl: Class change", quests);
                Assert.DoesNotContain("[UpgradeClass/SelectUpgradeClassPanel]", quests);
                // Logging in again on the account shows the saved class on character select. That
                // login also drops the outer client's session.
                using (var again = new Client(client.Account))
                    Assert.Contains("Grid/0/ClassLbl: Paladin", again.LogIn());
            }
        }

        [Fact]
        public void BelowTheClassChangeLevelTheQuestOnlyTellsOfIt()
        {
            using (var client = Client.InTown())
            {
                OpenClassChangeQuest(client);
                Assert.DoesNotContain("[UpgradeClass/SelectUpgradeClassPanel]", client.WaitFor("[UpgradeClass/UpgradeClassPanel]"));
            }
        }

        [Fact]
        public void AwakeningTakesTheBladeAndKeepsTheChosenOption()
        {
            using (var client = Client.InTown())
            {
                client.Click("InGameHudPanel/go_btn_Store");
                // Buys an "Old blade" from the store to have a weapon that awakening can consume.
                // LeaveStore returns to the HUD.
                StoreTests.SelectRow(client, "Old blade");
                client.Click("StorePanel/BuyBtn");
                client.Click("PopupBuyPanel/Button/1");
                client.WaitFor("Grid_recvItemList/0/label_Name: Old blade");
                client.LeaveStore();
                client.Click("InGameHudPanel/CharacterAwakeButton");
                client.WaitFor("[CharAwakePanel]");
                // The weapon slot is chosen first. SelectSlot then opens the mini inventory, where
                // slot 0 holds the bought blade.
                client.Click("CharAwakePanel/EquipItemCenters/slot_weapon_1");
                client.Click("CharAwakePanel/SelectSlot");
                client.WaitFor("[MiniInventory/MiniInventoryPanel]");
                client.Click("MiniInventoryPanel/invenGrid/0");
                Assert.Contains("NeedGoldLabel: 200", client.WaitFor("ItemNameLabel: Old blade"));
                client.Click("CharAwakePanel/AwakeButton");
                client.WaitFor("[PopupPanel]");
                client.Click("PopupPanel/Button/1");
                string options = client.WaitFor("CharAwakeChoiceOptionObject(Clone)/OptionLabel");
                // Exactly three option rows are offered to choose from.
                Assert.Equal(3, Regex.Matches(options, @"CharAwakeChoiceOptionObject\(Clone\)/OptionLabel").Count);
                Match first = Regex.Match(options, @"OptionLabel: (.+) \+(\d+)"); // the first option, selected
                client.Click("OptionGroup/ChoiceButton");
                client.WaitFor("[PopupPanel]");
                client.Click("PopupPanel/Button/1");
                Assert.DoesNotContain("Not awakened yet", client.WaitFor("CharAwakePanel/NowOptionLabel: " + first.Value.Substring("OptionLabel: ".Length)));
                client.Click("CharAwakePanel/SelectSlot");
                // With the blade used up, opening the slot picker again answers with a notice
                // instead of the mini inventory.
                client.WaitFor("선택할수 있는 장비가 없습니다");
                // the bag's stats count it: HP and MP from 100, MP recovery from 0
                client.Click("CharAwakePanel/CloseButton");
                client.Click("InGameHudPanel/go_btn_Inven");
                // The wait for status_10 makes sure the bag's detail list is shown before it is
                // searched.
                string bag = client.WaitFor("detailInfoPanel/status_10/Value");
                // Multiline lets $ end each line, so only a row whose whole title is the option's
                // stat matches. For example, "status_4/Title: HP" gives "status_4". Regex.Escape
                // keeps characters in the stat name literal.
                string stat = Regex.Match(bag, @"(status_\d+)/Title: " + Regex.Escape(first.Groups[1].Value) + "$", RegexOptions.Multiline).Groups[1].Value;
                // With "HP +30", this expects "status_4/Value: 130". With "MP recovery +5", it
                // expects a value of 5.
                Assert.Contains(stat + "/Value: " + ((first.Groups[1].Value == "MP recovery" ? 0 : 100) + int.Parse(first.Groups[2].Value)), bag);
            }
        }

        [Fact]
        public void RenamingWithRubiesTakesThemOnceTheTicketIsUsed()
        {
            // A paid account, with BuyRubies run first, gives enough rubies for the second rename.
            using (var client = Client.InTown(1, paid: true))
            {
                client.BuyRubies();
                // The order matters: the first pass uses the only ticket, so the second pass finds
                // the price shown in rubies (100) and gets the asset popup instead.
                foreach (bool ticket in new[] { true, false })
                {
                    client.Click("InGameHudPanel/go_btn_Option");
                    client.WaitFor("[OptionPanel]");
                    client.Click("OptionPanel/btn_NickNameChnage");
                    client.WaitFor(ticket ? "label_btn_PriceValue: 1/1" : "label_btn_PriceValue: 100");
                    string name = Client.NewName();
                    client.Type("NickNameChangePanel/input_NickName", name);
                    client.Click("NickNameChangePanel/go_btn_Apply");
                    if (ticket)
                    {
                        client.WaitFor("Use a Rename ticket to rename");
                        client.Click("PopupPanel/Button/1");
                    }
                    else
                    {
                        client.WaitFor("[PopupPanel_AssetBtn]");
                        client.Click("PopupPanel_AssetBtn/Button/1");
                    }
                    client.WaitFor("The name is changed.");
                    client.Click("PopupPanel/Button/1");
                    Assert.Contains("Grid/0/NickNameLbl: " + name, client.WaitFor("[SelectUnitPanel]"));
                    // Each rename ends on character select, so EnterTown returns to the HUD before
                    // the next pass opens Options.
                    client.EnterTown();
                }
            }
        }

        [Fact]
        public void ABoughtPetIsCalledByItsScrollAndLeads()
        {
            using (var client = Client.InTown(1, paid: true))
            {
                client.Click("InGameHudPanel/go_btn_Pet");
                client.WaitFor("Grid/0/PurchaseBtn");
                client.Click("PetPurchasePanel/Grid/0/PurchaseBtn");
                client.WaitFor("PremGrid/0/Center/BuyLabel: KRW 3,300");
                // Row 0 of PremGrid is the pet package. Buying it ends with a toast, and the item
                // arrives by mail.
                client.Click("PremGrid/0/Center/BuyBtn");
                client.WaitFor("PopupPackageBuyPanel/InfoLabel: Rabbit scrollx1");
                client.Click("PopupPackageBuyPanel/BuyBtn");
                client.WaitFor("[ToastMessagePanel]");
                client.LeaveStore();
                client.Click("PetPurchasePanel/BackBtn");
                client.Click("InGameHudPanel/go_btn_Mail");
                client.WaitFor("go_Center/label_Message");
                // Receiving all the mail moves the scroll into the bag. The item list popup must
                // then be closed before the mailbox.
                client.Click("MailboxPanel/go_btn_RecvAll");
                client.WaitFor("[RecvItemList/RecvItemListPanel]");
                client.Click("RecvItemListPanel/go_OkBtn");
                client.Click("MailboxPanel/go_btn_Prev");
                client.Click("InGameHudPanel/go_btn_Inven");
                string bag = client.WaitFor("m_InfoGroup/1/invenGrid");
                // Clicks bag slots 0 to 19 until the shown detail names the Rabbit scroll. If none
                // does, the Use click goes to whichever slot was shown last.
                for (int i = 0; !bag.Contains("label_Name: Rabbit scroll") && i < 20; i++)
                {
                    client.Click("m_InfoGroup/1/invenGrid/" + i);
                    System.Threading.Thread.Sleep(500); // the detail of this slot, not the one before
                    bag = client.WaitFor("DetailPanelPref(Clone)/label_Name");
                }
                // Using the scroll gives the pet.
                client.Click("DetailPanelPref(Clone)/btn_Use");
                client.WaitFor("[ToastMessagePanel]");
                client.Click("AdministerPanel/prev");
                client.Click("InGameHudPanel/go_btn_Pet");
                client.WaitFor("Grid/0/PurchaseBtn/name");
                client.Click("PetPurchasePanel/Grid/0/PurchaseBtn");
                // After the pet is called, the pet list no longer has row 0's purchase button
                // name, and one is waited for in row 1.
                client.WaitFor("Grid/1/PurchaseBtn/name");
                Assert.DoesNotContain("Grid/0/PurchaseBtn/name", client.Show());
            }
        }

        /// <summary>Joins the named guild, which takes everyone who applies, from town.</summary>
        static void JoinGuild(Client client, string guild)
        {
            // The guild takes everyone who applies, so one confirmation is enough. The guild's
            // name then appears in the guild info, which the wait checks.
            GuildTests.OpenDetail(client, guild);
            client.Click("Guild/GuildDetailPanel/go_BtnApply");
            client.WaitFor("[PopupPanel]");
            client.Click("PopupPanel/Button/1");
            client.WaitFor("label_GuildNameValue: " + guild);
        }

        /// <summary>Two new characters of level 20 join the named guild, founded to take everyone who applies; returns the second's account, and the first's name as his mate.</summary>
        static string JoinWithAMate(string guild, out string mateName)
        {
            // The guild must exist before either character applies. Automatic acceptance lets
            // JoinGuild finish without a leader's approval.
            Server.FoundGuild(guild, landario.GuildAcceptCaseType.Automatic);
            using (var mate = Client.InTown(20))
            using (var client = Client.InTown(20))
            {
                // Reads the mate's nickname from the HUD as in BagShowsOwnProfile, before the
                // clicks replace LastShow.
                mateName = mate.LastShow.Split("label_MainNickName: ")[1].Split('\n')[0].Trim();
                JoinGuild(mate, guild);
                JoinGuild(client, guild);
                // Both clients are disposed when this returns. The caller reconnects with a new
                // Client on the returned account.
                return client.Account;
            }
        }

        [Fact]
        public void AGuildmatesProfileOpensFromTheGuildDungeon()
        {
            string guild = "G" + Client.NewName();
            string account = JoinWithAMate(guild, out string mateName);
            using (var client = new Client(account))
            {
                client.LogIn();
                client.EnterTown();
                client.Click("InGameHudPanel/go_btn_Dungeon");
                // Slot 5 of the dungeon list, then the East mode, leads to the guild dungeon's
                // ready panel, which lists the guild's members.
                client.Click("SelectDungeonPanel/DungeonGroup/SlotContent5");
                client.Click("go_GuildModeObj/East");
                string ready = client.WaitFor("label_NickName: " + mateName);
                // Captures the mate's row path and strips the panel prefix. For example,
                // "Guild/GuildDungeon/GuildDungeon_ReadyPanel/Grid_MemberList/1" becomes
                // "Grid_MemberList/1", whose go_btnDetail opens the profile.
                client.Click("GuildDungeon_ReadyPanel/" + Regex.Match(ready, @"([\w/]+)/label_NickName: " + mateName).Groups[1].Value.Replace("Guild/GuildDungeon/GuildDungeon_ReadyPanel/", "") + "/go_btnDetail");
                string profile = client.WaitFor("[OtherUserInfo/OtherUserInfoPanel]");
                Assert.Contains("label_Name: " + mateName, profile);
                Assert.Contains("label_GuildName: 길드 : " + guild, profile);
                Assert.Contains("label_Lv: Lv. 20", profile);
            }
        }

        [Fact]
        public void AGuildmateIsSelectedInTheGuildDungeonAfterAnEntryRefusedInBattle()
        {
            string guild = "G" + Client.NewName();
            string account = JoinWithAMate(guild, out string mateName);
            using (var client = new Client(account))
            {
                client.LogIn();
                client.EnterTown();
                // The attendance board is closed first so it does not cover the HUD buttons used
                // in the field.
                client.CloseAttendanceBoard();
                DungeonTests.EnterField(client, 1, "Green Field");
                // a wolf that lives through a hit strikes back, and the leader is in battle for 8 s after: fought on auto until, the auto
                // battle stopped and the fight settled, the way back to town is refused in battle (its countdown otherwise cancelled)
                for (; ; client.Click("ReturnDelayPanel/go_BtnCancel"))
                {
                    // Each pass keeps the HP label as it was before the fight. If the portal
                    // countdown starts instead of a refusal, the loop's step cancels it, and the
                    // pass repeats.
                    string hp = Regex.Match(client.Show(), @"HpValueLbl: \S+").Value;
                    client.Click("InGameHudPanel/AutoButton");
                    // Polls every 100 ms until the HP label changes, which shows a strike landed.
                    // The test fails after 60 seconds with the last screen text.
                    for (var watch = System.Diagnostics.Stopwatch.StartNew(); Regex.Match(client.Show(), @"HpValueLbl: \S+").Value == hp; System.Threading.Thread.Sleep(100))
                        Assert.True(watch.Elapsed.TotalSeconds < 60, "no strike:\n" + client.LastShow);
                    client.Click("InGameHudPanel/AutoButton");
                    // Reads the HP label every 1.5 seconds until two readings agree, so the fight
                    // has settled before the portal is tried.
                    do { hp = Regex.Match(client.Show(), @"HpValueLbl: \S+").Value; System.Threading.Thread.Sleep(1500); }
                    while (Regex.Match(client.Show(), @"HpValueLbl: \S+").Value != hp);
                    client.Click("InGameHudPanel/go_btn_Portal");
                    // WaitForAny returns on the first of the two texts. Only the in-battle refusal
                    // ends the loop.
                    if (client.WaitForAny("infoLabel: You cannot do that in battle.", "ReturnDelayPanel/label_LimitTime: ").Contains("infoLabel: You cannot"))
                        break;
                }
                client.Click("InGameHudPanel/go_btn_Dungeon");
                client.Click("SelectDungeonPanel/DungeonGroup/SlotContent5");
                client.Click("go_GuildModeObj/East");
                string ready = client.WaitFor("label_NickName: " + mateName);
                // Keeps the mate's full row path, such as
                // "GuildDungeon_ReadyPanel/Grid_MemberList/1", for the click after the refused
                // start.
                string row = "GuildDungeon_ReadyPanel/" + Regex.Match(ready, @"(Grid_MemberList/\d+)/label_NickName: " + mateName).Groups[1].Value;
                client.Click("GuildDungeon_ReadyPanel/go_btn_Start");
                // Starting while in battle is refused with a toast, and selecting the mate after
                // that is what this test checks.
                client.WaitFor("ToastMessagePanel/infoLabel: You cannot do that in battle.");
                client.Click(row);
                // the row's selected mark is up: a click finds only what is shown
                client.Send("click " + row + "/go_SelectLine");
                Assert.DoesNotContain("no object", client.Show());
            }
        }

        [Fact]
        public void LoggingOutFromTheTowerEndsTheHudWithoutAFault()
        {
            using (var client = Client.InTown())
            {
                // The logout is made from inside the infinite tower instead of from town.
                client.EnterInfiniteTower();
                client.Click("InGameHudPanel/go_btn_Option");
                // Only log text written after this point is checked, so earlier output cannot fail
                // the test.
                int before = client.Log.Length;
                client.Click("OptionPanel/LogoutBtn");
                client.WaitFor("[LoginPanel]");
                // The wait gives output that follows the switch to the login panel time to reach
                // the log.
                System.Threading.Thread.Sleep(1000);
                Assert.DoesNotContain("Exception", client.Log.Substring(before));
            }
        }
    }
}
