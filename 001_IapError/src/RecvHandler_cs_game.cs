public partial class RecvHandler
    {

        /// <summary>
        /// Replaces the locally held list of guilds the user has applied to with the server's list.
        /// The list is cleared first, so nothing from an earlier response survives and an empty
        /// response leaves it empty. The `as` cast yields null for any other message type, so the
        /// first access to Resp would then throw.
        /// </summary>
        void OnResGuildStandByJoin_Game(object obj)
        {
            Fun.FunDebug.Log("OnResGuildStandByJoin_Game");
            quarotor.ResGuildStandByJoin Resp = obj as quarotor.ResGuildStandByJoin;

            Immortal<NetData>.instance._userGuildApplyList.Clear();

            for (int i = 0; i < Resp.listGuildStandByJoin.Count; i++)
            {
                Fun.FunDebug.Log("GuildStandByJoin Info - GuildId: {0}, Name: {1}, Lv: {2}, Master : {3}, MemberCount : {4}, Score : {5}, Emblem : {6}, BackGround : {7} ", Resp.listGuildStandByJoin[i].nGuildId, Resp.listGuildStandByJoin[i].strName, Resp.listGuildStandByJoin[i].nLv, Resp.listGuildStandByJoin[i].strMasterName, Resp.listGuildStandByJoin[i].nMemberCount, Resp.listGuildStandByJoin[i].nWeekScore, Resp.listGuildStandByJoin[i].nEmblem, Resp.listGuildStandByJoin[i].nBackGround);

                // Each entry is handed to NetData.AddGuildInfo along with the target list, the
                // same helper the name search uses for _GuildRankList.
                Immortal<NetData>.instance.AddGuildInfo(Immortal<NetData>.instance._userGuildApplyList, Resp.listGuildStandByJoin[i]);
            }

        }

        /// <summary>
        /// Handles a batch of live chat messages; each message is routed by its type, then always
        /// appended to the general chat list. Whispers from others register the sender as a whisper
        /// partner, GM notices go to the notice store, and every non-whisper message also tries to
        /// show a speech bubble over the sender's character.
        /// </summary>
        void OnNotiChating_Game(object obj)
        {
            Fun.FunDebug.Log("OnNotiChating_Game");
            quarotor.NotiChating Resp = obj as quarotor.NotiChating;

            for (int i = 0; i < Resp.listChatInfo.Count; i++)
            {
                Fun.FunDebug.Log("NotiChating Info - eChatType: {0}, strMessage: {1}, nSenderCuid: {2}, strSenderNickName : {3}, nRecverCiud : {4}, strRecverNickName : {5}, Sender Cid : {6}, Sender Level : {7}, Sender Guild Name : {8} ", Resp.listChatInfo[i].eChatType, Resp.listChatInfo[i].strMessage, Resp.listChatInfo[i].nSenderCuid, Resp.listChatInfo[i].strSenderNickName, Resp.listChatInfo[i].nRecverCiud, Resp.listChatInfo[i].strRecverNickName, Resp.listChatInfo[i].nCid, Resp.listChatInfo[i].nLv, Resp.listChatInfo[i].strGuildName);

                if (Resp.listChatInfo[i].eChatType == landario.ChatType.Chat_Person)
                {
                    // string.Equals is an ordinal, case-sensitive match, so only a whisper whose
                    // sender nickname is exactly the local nickname is kept out of
                    // AddPersonChattingData.
                    if (!Immortal<NetData>.instance.MainNickName.Equals(Resp.listChatInfo[i].strSenderNickName))
                    {
                        ChatMgr.AddPersonChattingData(Resp.listChatInfo[i]);
                    }
                }

                //공지 추가.
                if (Resp.listChatInfo[i].eChatType == landario.ChatType.Chat_GmNotice)
                {
                    ChatMgr.AddNoticeData(Resp.listChatInfo[i]);
                }

                // GM notices are not whispers, so they reach this branch too and get a bubble
                // attempt after being added as a notice.
                if (Resp.listChatInfo[i].eChatType != landario.ChatType.Chat_Person) //귓속말 이외로 왔을때에만 말풍선
                {

                    CharacterMgr mgr = Immortal<CharacterMgr>.instance;
                    // Linear scan of every unit; cost grows with AllUnits.Count for each
                    // non-whisper message.
                    for (int j = 0; j < mgr.AllUnits.Count; j++)
                    {
                        // Null slots and non-player units (monsters, NPCs and so on) are passed
                        // over before the more expensive view check.
                        if (mgr.AllUnits[j] == null) continue;
                        if (mgr.AllUnits[j].UnitType != eUNIT_TYPE.UT_USER) continue;

                        // Player units outside the resource view are skipped, and the scan goes on
                        // with the rest of AllUnits.
                        if (!Immortal<CharacterMgr>.instance.GetResourcesView(mgr.AllUnits[j].cachedTransform.position)) continue;

                        // Units are matched by display name against the sender nickname; the break
                        // means at most one unit shows the bubble even if two visible units share
                        // that name.
                        if (mgr.AllUnits[j].UnitName.CompareTo(Resp.listChatInfo[i].strSenderNickName) == 0)
                        {
                            mgr.AllUnits[j].SendChatting(Resp.listChatInfo[i].strMessage);
                            break;
                        }

                    }
                }

                // The landario enum is cast to the client's eChatType by numeric value, so the two
                // enums must keep matching values for GetChatType to pick the right tab.
                ChatMgr.AddChatList(UIHelper.GetChatType((eChatType)Resp.listChatInfo[i].eChatType), Resp.listChatInfo[i]);
            }
        }

        /// <summary>
        /// Handles leaving whisper conversations: it finds a partner name to drop, removes that
        /// partner, and purges their messages from the whisper history.
        /// </summary>
        void OnNotiChatingRoomOut_Game(object obj)
        {
            Fun.FunDebug.Log("OnNotiChatingRoomOut_Game");
            quarotor.NotiChatingRoomOut Resp = obj as quarotor.NotiChatingRoomOut;

            string deleteName = string.Empty;

            for (int i = 0; i < Resp.listDeleteChatInfo.Count; i++)
            {
                Fun.FunDebug.Log("NotiChating Delete Info - eChatType: {0}, strMessage: {1}, nSenderCuid: {2}, strSenderNickName : {3}, nRecverCiud : {4}, strRecverNickName : {5} ", Resp.listDeleteChatInfo[i].eChatType, Resp.listDeleteChatInfo[i].strMessage, Resp.listDeleteChatInfo[i].nSenderCuid, Resp.listDeleteChatInfo[i].strSenderNickName, Resp.listDeleteChatInfo[i].nRecverCiud, Resp.listDeleteChatInfo[i].strRecverNickName);

                // Only entries where the local user is sender or receiver count. Each such entry
                // overwrites deleteName with its receiver nickname, so with several matches the
                // last one wins, and with none deleteName stays empty.
                if (Immortal<NetData>.instance.MainNickName.Equals(Resp.listDeleteChatInfo[i].strRecverNickName) || Immortal<NetData>.instance.MainNickName.Equals(Resp.listDeleteChatInfo[i].strSenderNickName))
                {
                    deleteName = Resp.listDeleteChatInfo[i].strRecverNickName;
                }
            }

            // Runs whether or not a match was found, so RemovePersonChattingData can receive an
            // empty string.
            ChatMgr.RemovePersonChattingData(deleteName);

            //귓말에서 삭제한 상대의 기록또한 제거해준다.
            if (ChatMgr.whisperChatList != null && string.IsNullOrEmpty(deleteName) == false)
            {
                var pBus = ChatMgr.whisperChatList;
                int i = 0;
                // The index only advances when nothing was removed, so consecutive matches are not
                // skipped. For example, with [A, A, B] and A deleted: remove at 0 gives [A, B],
                // remove at 0 again gives [B], then B is kept and i becomes 1, ending the loop.
                while (i < pBus.Count)
                {
                    // A message is dropped if the deleted name is either its receiver or its user
                    // name, so both directions of the conversation go.
                    if (pBus[i].RecverNickName == deleteName || 
                        pBus[i].strUserName == deleteName)
                        pBus.RemoveAt(i);
                    else
                        i++;
                }
            }
        }

        /// <summary>
        /// Loads the stored whisper history. ClearWhisperChat runs first so the history is rebuilt
        /// from this response alone, and then each message passes through the same whisper-partner
        /// rule and chat-list append as live messages. Notices and speech bubbles are not handled
        /// here.
        /// </summary>
        void OnResPersonChatInfo_Game(object obj)
        {
            Fun.FunDebug.Log("OnResPersonChatInfo_Game");
            quarotor.ResPersonChatInfo Resp = obj as quarotor.ResPersonChatInfo;

            ChatMgr.ClearWhisperChat();

            for (int i = 0; i < Resp.listChatInfo.Count; i++)
            {
                Fun.FunDebug.Log("NotiChating Delete Info - eChatType: {0}, strMessage: {1}, nSenderCuid: {2}, strSenderNickName : {3}, nRecverCiud : {4}, strRecverNickName : {5} ", Resp.listChatInfo[i].eChatType, Resp.listChatInfo[i].strMessage, Resp.listChatInfo[i].nSenderCuid, Resp.listChatInfo[i].strSenderNickName, Resp.listChatInfo[i].nRecverCiud, Resp.listChatInfo[i].strRecverNickName);

                if (Resp.listChatInfo[i].eChatType == landario.ChatType.Chat_Person)
                {
                    if (!Immortal<NetData>.instance.MainNickName.Equals(Resp.listChatInfo[i].strSenderNickName))
                    {
                        ChatMgr.AddPersonChattingData(Resp.listChatInfo[i]);
                    }
                }

                ChatMgr.AddChatList(UIHelper.GetChatType((eChatType)Resp.listChatInfo[i].eChatType), Resp.listChatInfo[i]);
            }
        }

        /// <summary>
        /// Stores the result of a whisper-target search. ListSearchNickName is cleared first, so it
        /// ends up holding either nothing or exactly one name.
        /// </summary>
        void OnResPersonChatSearch_Game(object obj)
        {
            Fun.FunDebug.Log("OnResPersonChatSearch_Game");
            quarotor.ResPersonChatSearch Resp = obj as quarotor.ResPersonChatSearch;

            Fun.FunDebug.Log("Search PersonChat Info - isExistUser: {0}, strNickName: {1}", Resp.isExistUser, Resp.strNickName);

            ChatMgr.ListSearchNickName.Clear();
            if (Resp.isExistUser)
            {
                // A search that finds the local user's own nickname, compared with
                // MainUnit.strNick, is treated like no result.
                if (!Resp.strNickName.Equals(Immortal<NetData>.instance.MainUnit.strNick))
                {
                    ChatMgr.ListSearchNickName.Add(Resp.strNickName);
                }
            }
        }

        /// <summary>
        /// Registers each listed nickname as a whisper partner, except the local user's own. Unlike
        /// the search handler nothing is cleared first, so partners ChatMgr already holds stay in
        /// place.
        /// </summary>
        void OnResPersonChatList_Game(object obj)
        {
            Fun.FunDebug.Log("OnResPersonChatList_Game");
            quarotor.ResPersonChatList Resp = obj as quarotor.ResPersonChatList;

            for (int i = 0; i < Resp.listNickName.Count; i++)
            {
                Fun.FunDebug.Log("PersonChat List Info - NickName: {0}", Resp.listNickName[i]);
                if (!Immortal<NetData>.instance.MainNickName.Equals(Resp.listNickName[i]))
                {
                    ChatMgr.AddPersonChattingData(Resp.listNickName[i]);
                }
            }
        }

        /// <summary>
        /// Guild search results are written into _GuildRankList and replace its previous contents,
        /// so whatever that list held before this response is gone.
        /// </summary>
        void OnResGuildSearchByName_Game(object obj)
        {
            Fun.FunDebug.Log("OnResGuildSearchByName_Game");
            quarotor.ResGuildSearchByName Resp = obj as quarotor.ResGuildSearchByName;

            Immortal<NetData>.instance._GuildRankList.Clear();

            for (int i = 0; i < Resp.listGuildInfo.Count; i++)
            {
                Fun.FunDebug.Log("Search Info - strName: {0}, nGuildId: {1}", Resp.listGuildInfo[i].strName, Resp.listGuildInfo[i].nGuildId);

                Immortal<NetData>.instance.AddGuildInfo(Immortal<NetData>.instance._GuildRankList, Resp.listGuildInfo[i]);

            }
        }


        /// <summary>
        /// Writes the dungeon member's character definition, level data, rank id and each equipped
        /// item's id and slot to the debug log; no client state is changed.
        /// </summary>
        void OnResGuildDungeonMemberInfo_Game(object obj)
        {
            Fun.FunDebug.Log("OnResGuildDungeonMemberInfo_Game");
            quarotor.ResGuildDungeonMemberInfo Resp = obj as quarotor.ResGuildDungeonMemberInfo;

            Fun.FunDebug.Log("infoCharDef Info - nCuid: {0}, nCid: {1}, nLv: {2}", Resp.infoCharDef.nCuid, Resp.infoCharDef.nCid, Resp.infoCharDef.nLv);
            Fun.FunDebug.Log("infoCharLv Info - nCuid: {0}, nTotalExp: {1}", Resp.infoCharLv.nLv, Resp.infoCharLv.nTotalExp);
            Fun.FunDebug.Log("nChampionBridgeRankId - id: {0}", Resp.nChampionBridgeRankId);

            for (int i = 0; i < Resp.listEquipItem.Count; i++)
            {
                Fun.FunDebug.Log("listEquipItem Info - nItemId: {0}, eSlot: {1}", Resp.listEquipItem[i].nItemId, Resp.listEquipItem[i].eSlot);
            }
        }

        /// <summary>
        /// Logs the cleared dungeon id and the money-change object; infoChangeMoney is formatted
        /// through its ToString.
        /// </summary>
        void OnResGuildDungeonSimpleClear_Game(object obj)
        {
            Fun.FunDebug.Log("OnResGuildDungeonSimpleClear_Game");
            quarotor.ResGuildDungeonSimpleClear Resp = obj as quarotor.ResGuildDungeonSimpleClear;

            Fun.FunDebug.Log("SimpleClear Info - nDungeonId: {0}, infoChangeMoney: {1}", Resp.nDungeonId, Resp.infoChangeMoney);
        }

        private void OnResponseStepClearStoryDungeon_Game(object obj)
        {
            Fun.FunDebug.Log("OnResponseStepClearStoryDungeon_Game");
            quarotor.ResStepClearStoryDungeon Resp = obj as quarotor.ResStepClearStoryDungeon;
        }

        /// <summary>
        /// Applies a story dungeon sweep in a fixed order: ticket counts, then any level gain, then
        /// any experience gain, then the entry cost. Level handling comes before experience, so the
        /// refresh events chosen there run after the new level and stats are already in place.
        /// </summary>
        private void OnResponseSweepStoryDungeon_Game(object obj)
        {
            Fun.FunDebug.Log("OnResponseStepClearStoryDungeon_Game");
            quarotor.ResSweepStoryDungeon Resp = obj as quarotor.ResSweepStoryDungeon;

            // Ticket state is rebuilt from both remaining counts on every sweep, whether or not a
            // level or experience changed.
            NetData.TicketData data = new NetData.TicketData();
            data.TicketType = eTicket.StoryDungeon_Ticket;
            data.FreeRemainCount = Resp.nDungeonFreeEnterRemainCount;
            data.PayRemainCount = Resp.nDungeonPayEnterRemainCount;
            Immortal<NetData>.instance.SetTicketData(data);

            // Both the Specified flag and a positive value are required, so an absent field or a
            // zero gain leaves level, stats and effects untouched.
            if (Resp.nAddLevelSpecified && Resp.nAddLevel > 0)
            {
                // The level is added rather than set. For example, nLv 10 with nAddLevel 2 becomes
                // 12, and that 12 is what MainUnitLevelUp receives.
                Immortal<NetData>.instance.MainUnit.nLv += Resp.nAddLevel;

                // PVP and PVE stats and current HP/MP are replaced from the response only when a
                // level was gained.
                Immortal<NetData>.instance.MainUnit.SetStat(Resp.infoStatPVP, eStatusType.PVP);
                Immortal<NetData>.instance.MainUnit.SetStat(Resp.infoStatPVE, eStatusType.PVE);
                Immortal<NetData>.instance.MainUnit.SetCurrentHpMp(Resp.infoHpMp);

                Immortal<CharacterMgr>.instance.Leader.SpawnEffect("Fx_levelup_01");

                //레벨업 사운드 출력
                Immortal<SoundHelper>.instance.PlaySound("levelup", "ingame", 1f);

                UIMgr.MainUnitLevelUp(Immortal<NetData>.instance.MainUnit.nLv);
            } // if (Resp.nAddLevelSpecified && Resp.nAddLevel > 0)

            // Unlike the level check, this accepts any non-zero value, so a negative nAddExp is
            // also added and announced.
            if (Resp.nAddExpSpecified && Resp.nAddExp != 0)
            {
                Immortal<NetData>.instance.MainUnit.nExp += Resp.nAddExp;

                // This reads nAddLevel without its Specified flag. Zero refreshes only the
                // experience display, while a level gain fires the broader status and user-info
                // refreshes instead.
                if (Resp.nAddLevel == 0)
                    Singleton<EventListner>.instance.TriggerEvent("refreshEXP", null);
                else
                {
                    Singleton<EventListner>.instance.TriggerEvent("refreshUserStatus");
                    Singleton<EventListner>.instance.TriggerEvent("UserinfoUpdate");
                }

                // "N0" formats with group separators and no decimals, so 12345 appears as 12,345
                // under a comma-grouping culture.
                ChatMgr.SendNormalSystemMsg(string.Format("{0} 경험치를 획득하였습니다", Resp.nAddExp.ToString("N0")));
            } // if (Resp.nAddExpSpecified && Resp.nAddExp != 0)

            // The asset change is applied only when the response carries the paid-entry cost.
            if (Resp.infoUseEnterPay != null)
                Immortal<NetData>.instance._AssetData.SetChange(Resp.infoUseEnterPay);
        }

        /// <summary>
        /// Rebuilds the guild quest list from a full server snapshot: cleared first, then each
        /// quest added through AddGuildQuest.
        /// </summary>
        void OnResGuildQuestInfo_Game(object obj)
        {
            Fun.FunDebug.Log("OnResGuildQuestInfo_Game");
            quarotor.ResGuildQuestInfo Resp = obj as quarotor.ResGuildQuestInfo;

            Immortal<NetData>.instance._guildQuestInfoList.Clear();
            for (int i = 0; i < Resp.listGuildQuest.Count; i++)
            {
                Fun.FunDebug.Log("listGuildQuest Info - nQuestId: {0}, nQuestLv: {1}, nCurrentCount: {2}", Resp.listGuildQuest[i].nQuestId, Resp.listGuildQuest[i].nQuestLv, Resp.listGuildQuest[i].nCurrentCount);
                Immortal<NetData>.instance.AddGuildQuest(Resp.listGuildQuest[i]);
            }
        }


        /// <summary>
        /// Logs the rewarded quest's id, level, progress and completion flag; no stored quest entry
        /// is changed here.
        /// </summary>
        void OnResGuildQuestReward_Game(object obj)
        {
            Fun.FunDebug.Log("OnResGuildQuestReward_Game");
            quarotor.ResGuildQuestReward Resp = obj as quarotor.ResGuildQuestReward;

            Fun.FunDebug.Log("infoGuildQuest Info - nQuestId: {0}, nQuestLv: {1}, nCurrentCount: {2}, isComplete : {3}", Resp.infoGuildQuest.nQuestId, Resp.infoGuildQuest.nQuestLv, Resp.infoGuildQuest.nCurrentCount, Resp.infoGuildQuest.isComplete);
        }

        /// <summary>
        /// Moves a character to a server-given position and facing angle, looking the unit up by
        /// its SUID.
        /// </summary>
        void OnNotifyTeleportCharacter_Game(object obj)
        {
            Fun.FunDebug.Log("OnNotifyTeleportCharacter_Game");
            quarotor.NotiTeleportCharacter Resp = obj as quarotor.NotiTeleportCharacter;

            Unit TelUnit = Immortal<CharacterMgr>.instance.GetUnit(Resp.nSuid);

            // An unknown SUID only logs the leader's SUID, when a leader exists, next to the
            // requested one, then returns without teleporting.
            if (TelUnit == null)
            {
                if (Immortal<CharacterMgr>.instance.Leader != null)
                {
                    UnityEngine.Debug.Log("내 캐릭터 SUID : " + Immortal<CharacterMgr>.instance.Leader.nSuid);
                }
                UnityEngine.Debug.Log("찾으려는 캐릭터 SUID : " + Resp.nSuid);
                return;
            }

            // The position is copied field by field from the nested infoPosition into a Unity
            // Vector3.
            UnityEngine.Vector3 MyPos = new UnityEngine.Vector3(Resp.infoPosition.infoPosition.x, Resp.infoPosition.infoPosition.y, Resp.infoPosition.infoPosition.z);
            TelUnit.Teleport(MyPos, Resp.infoPosition.fAngle);
        }

        void OnNotifyDailyInfo_Game(object obj)
        {
            Fun.FunDebug.Log("OnNotifyDailyInfo_Game");
            quarotor.NotiDailyInfo Resp = obj as quarotor.NotiDailyInfo;
        }

        /// <summary>
        /// Applies a guild membership change in two phases. The first phase changes the local
        /// user's guild data only when the notice is about them. The second phase updates the guild
        /// tag on whichever visible character has that CUID, which may also be the local user.
        /// </summary>
        void OnNotiGuildMyInfo_Game(object obj)
        {
            Fun.FunDebug.Log("OnNotiGuildMyInfo_Game");
            quarotor.NotiGuildMyInfo Resp = obj as quarotor.NotiGuildMyInfo;
            Fun.FunDebug.Log("OnNotiGuildMyInfo_Game eType : {0}, infoGuild : {1}", Resp.eType, Resp.infoGuild);


            NetData userData = Immortal<NetData>.instance;

            // The local CUID is widened to ulong to compare with the message's ulong nCuid.
            if (Resp.nCuid == (ulong)userData.MainUnit.nCuid)
            {
                // Only Create, Join and OderOut change local data; any other type, including Leave
                // and Delete, skips this phase.
                switch (Resp.eType)
                {
                    case landario.GuildManagementType.GuildManagement_Create:
                        userData._userGuildData.Set(Resp.infoGuild);

                        Singleton<EventListner>.instance.TriggerEvent("changeGuildPageState", eGUILDPAGESTATE.Main_Info);
                        Singleton<EventListner>.instance.TriggerEvent("refreshUserStatus");
                        break;
                    case landario.GuildManagementType.ManagementType_Join:
                        // Only the first application matching the joined guild's id is removed
                        // from the pending list.
                        NetData.GuildData mylocalData = userData._userGuildApplyList.Find(indata =>
                        {
                            if (indata.nGuildId == Resp.infoGuild.nGuildId)
                                return true;
                            return false;
                        });

                        if (mylocalData != null)
                            userData._userGuildApplyList.Remove(mylocalData);

                        Singleton<EventListner>.instance.TriggerEvent("GuildMyInfo", landario.GuildManagementType.ManagementType_Join);
                        break;
                    case landario.GuildManagementType.ManagementType_OderOut:
                        //내정보 변경.
                        userData._userGuildData.Clear();
                        userData._userGuildMemberData.Clear();
                        userData._userGuildMemberList.Clear();
                        userData._userGuildBuff.Clear();
                        Immortal<NetData>.instance._AssetData.SetChange(Resp.infoChangeMoney);

                        //클라이언트에도 적용.
                        Singleton<EventListner>.instance.TriggerEvent("changeGuildPageState", eGUILDPAGESTATE.Intro);
                        Singleton<EventListner>.instance.TriggerEvent("refreshUserStatus");
                        break;
                }
            }

            // 추가적으로 월드캐릭터 UI 에 정보 갱신.
            Unit unit = Immortal<CharacterMgr>.instance.GetUnit_Cuid((uint)Resp.nCuid);
            if (unit != null)
            {
                switch (Resp.eType)
                {
                    case landario.GuildManagementType.GuildManagement_Create:
                        //자신을 포함한 길드원들 길드 표시기 정보 변경.
                        if (Resp.ePositionType > landario.GuildPositionType.StandByJoin)
                        {
                            unit.MainUnitData.nGuildId = Resp.infoGuild.nGuildId;
                            unit.MainUnitData.strGuildName = Resp.infoGuild.strName;
                            unit.MainUnitData.nEmeblem = (int)Resp.infoGuild.nEmblem;
                            unit.MainUnitData.nBackGround = (int)Resp.infoGuild.nBackGround;
                        }
                        else
                            return;
                        break;
                    case landario.GuildManagementType.ManagementType_Join:
                        // Join changes no tag fields, yet the name UI below is still refreshed.
                        break;
                    case landario.GuildManagementType.ManagementType_OderOut:
                    case landario.GuildManagementType.ManagementType_Leave:
                    case landario.GuildManagementType.ManagementType_Delete:
                        //모든 길드 표시기 정보 변경.
                        unit.MainUnitData.nGuildId = 0;
                        unit.MainUnitData.strGuildName = string.Empty;
                        unit.MainUnitData.nEmeblem = 0;
                        unit.MainUnitData.nBackGround = 0;
                        break;
                }
                // Reached for every type except the Create early return, including types with no
                // case here.
                Immortal<CharacterMgr>.instance.updateUnitNameUI(unit);
            }
        }

        /// <summary>
        /// Overwrites the guild's level and experience with the server's values, then notifies
        /// listeners.
        /// </summary>
        void OnNotiGuildLvUp_Game(object obj)
        {
            Fun.FunDebug.Log("OnNotiGuildLvUp_Game");
            quarotor.NotiGuildLvUp Resp = obj as quarotor.NotiGuildLvUp;

            Immortal<NetData>.instance._userGuildData.nLv = Resp.nLv;
            Immortal<NetData>.instance._userGuildData.nExp = Resp.nExp;

            Singleton<EventListner>.instance.TriggerEvent("GuildLvUpdate");
        }

        /// <summary>
        /// Stores the guild's minimum join level and acceptance mode; no event is raised, so open
        /// views pick this up only on their next refresh.
        /// </summary>
        void OnNotiGuildJoinCondition_Game(object obj)
        {
            Fun.FunDebug.Log("OnNotiGuildJoinCondition_Game");
            quarotor.NotiGuildJoinCondition Resp = obj as quarotor.NotiGuildJoinCondition;

            Immortal<NetData>.instance._userGuildData.nCheckLv = Resp.nCheckLv;
            Immortal<NetData>.instance._userGuildData.eAcceptCase = Resp.eAcceptCase;
        }

        /// <summary>
        /// Replaces the guild notice text and notifies listeners.
        /// </summary>
        void OnNotiGuildNoticeUpdate_Game(object obj)
        {
            Fun.FunDebug.Log("OnNotiGuildNoticeUpdate_Game");
            quarotor.NotiGuildNoticeUpdate Resp = obj as quarotor.NotiGuildNoticeUpdate;

            Immortal<NetData>.instance._userGuildData.strNotice = Resp.strNotice;

            Singleton<EventListner>.instance.TriggerEvent("GuildNotiUpdate");
        }

        /// <summary>
        /// Rebuilds the guild buff list: cleared first, then one new GuildBuffData per entry, so
        /// buffs missing from the message are dropped.
        /// </summary>
        void OnNotiGuildBuffLvUp_Game(object obj)
        {
            Fun.FunDebug.Log("OnNotiGuildBuffLvUp_Game");
            quarotor.NotiGuildBuffLvUp Resp = obj as quarotor.NotiGuildBuffLvUp;

            Immortal<NetData>.instance._userGuildBuff.Clear();
            for (int i = 0; i < Resp.listGuildBuffLvInfo.Count; i++)
            {
                NetData.GuildBuffData t = new NetData.GuildBuffData();
                t.Set(Resp.listGuildBuffLvInfo[i]);
                Immortal<NetData>.instance._userGuildBuff.Add(t);

                Fun.FunDebug.Log("GuildBuffList Info - nGuildId: {0}, nGBuffId: {1}, nGBuffLV: {2}", Resp.listGuildBuffLvInfo[i].nGuildId, Resp.listGuildBuffLvInfo[i].nGBuffId, Resp.listGuildBuffLvInfo[i].nGBuffLV);
            }

            Singleton<EventListner>.instance.TriggerEvent("GuildBuffUpdate");
        }

        /// <summary>
        /// Applies changed quests without clearing the list first, unlike the full quest-info
        /// handler, so quests absent from the message keep their previous state in
        /// _guildQuestInfoList.
        /// </summary>
        void OnNotiGuildQuestUpdate_Game(object obj)
        {
            Fun.FunDebug.Log("OnNotiGuildQuestUpdate_Game");
            quarotor.NotiGuildQuestUpdate Resp = obj as quarotor.NotiGuildQuestUpdate;

            for (int i = 0; i < Resp.listGuildQuest.Count; i++)
            {
                Fun.FunDebug.Log("listGuildQuest Info - nQuestId: {0}, nQuestLv: {1}, nCurrentCount: {2}, isComplete : {3}", Resp.listGuildQuest[i].nQuestId, Resp.listGuildQuest[i].nQuestLv, Resp.listGuildQuest[i].nCurrentCount, Resp.listGuildQuest[i].isComplete);
                Immortal<NetData>.instance.AddGuildQuest(Resp.listGuildQuest[i]);
            }

            Singleton<EventListner>.instance.TriggerEvent("GuildAchiveUpdate");
        }

        /// <summary>
        /// Applies position changes, such as master and sub-master, to both the local user's own
        /// member record and the shared member list, then refreshes the position UI and the
        /// member-management tab marker.
        /// </summary>
        void OnNotiGuildPositionUpdate_Game(object obj)
        {
            Fun.FunDebug.Log("OnNotiGuildPositionUpdate_Game");
            quarotor.NotiGuildPositionUpdate Resp = obj as quarotor.NotiGuildPositionUpdate;

            NetData userData = Immortal<NetData>.instance;

            //길마, 부길마 핸들러.
            for (int i = 0; i < Resp.listGuildPositionInfo.Count; i++)
            {
                //넷데이터 와 멤버 리스트 포지션 변경.
                if (Resp.listGuildPositionInfo[i].nMemberId == (ulong)userData.MainUnit.nCuid)
                    userData._userGuildMemberData.ePosition = Resp.listGuildPositionInfo[i].eType;

                // The lambda reads i while Find runs synchronously, so each search uses the
                // current entry's member id; an id not in the list is skipped.
                NetData.GuildMemberData mylocalData = userData._userGuildMemberList.Find(indata =>
                {
                    if (indata.nCuid == Resp.listGuildPositionInfo[i].nMemberId)
                        return true;
                    return false;
                });

                if (mylocalData != null)
                    mylocalData.ePosition = Resp.listGuildPositionInfo[i].eType;
            }

            Singleton<EventListner>.instance.TriggerEvent("GuildPositionUpdate");
            Singleton<EventListner>.instance.TriggerEvent("CheckMainTabDot", eGUILDPAGESTATE.Main_MemberManagement);
        }

        /// <summary>
        /// Adds or removes one guild member in the member list. Types other than In and Out change
        /// nothing, but the update event still fires.
        /// </summary>
        void OnNotiGuildMemberUpdate_Game(object obj)
        {
            Fun.FunDebug.Log("OnNotiGuildMemberUpdate_Game");
            quarotor.NotiGuildMemberUpdate Resp = obj as quarotor.NotiGuildMemberUpdate;

            NetData userData = Immortal<NetData>.instance;

            switch (Resp.eType)
            {
                case landario.GuildMemberUpdateType.MemberUpdateType_In:
                    userData.AddGuildMemeberInfo(userData._userGuildMemberList, Resp.infoMember);

                    // An incoming applicant lights the member-management tab marker to show
                    // someone is waiting for approval.
                    if (Resp.infoMember.ePosition == landario.GuildPositionType.StandByJoin) //신입일 경우라면 길마에게 승인 대기자가 왔다는 표시.
                    {
                        Singleton<EventListner>.instance.TriggerEvent("SetMainTabDot", eGUILDPAGESTATE.Main_MemberManagement, true);
                    }
                    break;
                case landario.GuildMemberUpdateType.MemberUpdateType_Out:
                    // Removal is by CUID alone; the rest of infoMember is not used here.
                    userData.RemoveGuildMemeberInfo(userData._userGuildMemberList, Resp.infoMember.nCuid);
                    break;
            }

            Singleton<EventListner>.instance.TriggerEvent("GuildMemberUpdate");
        }

        /// <summary>
        /// Overwrites the guild's gold total and notifies listeners.
        /// </summary>
        void OnNotiGuildGoldUpdate_Game(object obj)
        {
            Fun.FunDebug.Log("OnNotiGuildGoldUpdate_Game");
            quarotor.NotiGuildGoldUpdate Resp = obj as quarotor.NotiGuildGoldUpdate;

            Immortal<NetData>.instance._userGuildData.nGold = Resp.nGold;

            Singleton<EventListner>.instance.TriggerEvent("GuildGoldUpdate");
        }

        /// <summary>
        /// Updates the weekly score of the first member with a matching id. An unknown id changes
        /// nothing, but the event still fires.
        /// </summary>
        void OnNotiGuildMemberWeekScoreUpdate_Game(object obj)
        {
            Fun.FunDebug.Log("OnNotiGuildMemberWeekScoreUpdate_Game");
            quarotor.NotiGuildMemberWeekScoreUpdate Resp = obj as quarotor.NotiGuildMemberWeekScoreUpdate;

            NetData userData = Immortal<NetData>.instance;

            NetData.GuildMemberData mylocalData = userData._userGuildMemberList.Find(indata =>
            {
                if (indata.nCuid == Resp.nMemberId)
                    return true;
                return false;
            });

            if (mylocalData != null)
                mylocalData.nWeekScore = Resp.nWeekScore;

            Singleton<EventListner>.instance.TriggerEvent("GuildMemberWeekScoreUpdate");
        }

        /// <summary>
        /// Sets a member's online flag and last-connected text together, so the two stay
        /// consistent; an unknown id is ignored and the event still fires.
        /// </summary>
        void OnNotiGuildMemberConnectUpdate_Game(object obj)
        {
            Fun.FunDebug.Log("OnNotiGuildMemberConnectUpdate_Game");
            quarotor.NotiGuildMemberConnectUpdate Resp = obj as quarotor.NotiGuildMemberConnectUpdate;

            NetData userData = Immortal<NetData>.instance;

            NetData.GuildMemberData mylocalData = userData._userGuildMemberList.Find(indata =>
            {
                if (indata.nCuid == Resp.nMemberId)
                    return true;
                return false;
            });

            if (mylocalData != null)
            {
                mylocalData.isConnecting = Resp.isConnect;
                mylocalData.strConnectedDate = Resp.strConnectedDate;
            }

            Singleton<EventListner>.instance.TriggerEvent("GuildMemberConnectUpdate");
        }
    }
