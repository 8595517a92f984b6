// 들어오는 메시지와 처리할 함수를 연결시켜 주는 클래스

public partial class RecvHandler
{
    /// <summary>
    /// Fills message_handler_ with one entry per message name, keyed by the exact string, each
    /// holding a MessageHandler delegate built from a handler method. No handler runs here; they
    /// are only bound. A name that gets no line below has no entry in this table. Every method
    /// named below must exist with a signature that MessageHandler accepts, or the class does not
    /// compile, so adding a key also means adding a matching handler method somewhere in the
    /// partial RecvHandler.
    /// </summary>
    public void RegisterRecvHandler()
    {
		// Init runs before the first assignment. Keep it ahead of all of them, so that whatever it
		// sets up is in place before any entry is written into message_handler_.
		Init();

		// Only the two keys at the top bind to handlers with the _Auth suffix. Every later key
		// binds to a handler ending in _Game or to one with no suffix at all.
		message_handler_["res_Authentication"] = new MessageHandler(OnResponseAuthentication_Auth);
		// Keys use two prefixes, res_ and noti_. Handler names mostly follow them as
		// OnResponse/OnRes and OnNotify/OnNoti, but both short and long spellings appear in this
		// method, so search for both when looking for a handler.
		message_handler_["res_ServerListRefresh"] = new MessageHandler( OnResponseServerListRefresh_Auth );

		// The character-selection keys from res_Login to res_SelectChar are each their own entry.
		// Their order here only affects when each slot is written, not which handler a key
		// reaches.
		message_handler_["res_Login"] = new MessageHandler( OnResponseLogin_Game );
		message_handler_["res_CharList"] = new MessageHandler( OnResponseCharList_Game );
		message_handler_["res_CreateChar"] = new MessageHandler( OnResponseCreateChar_Game );
		 message_handler_["res_DeleteChar"] = new MessageHandler( OnResponseDeleteChar_Game );
		 message_handler_["res_SelectChar"] = new MessageHandler( OnResponseSelectChar_Game );

		 // A res_ key and a noti_ key for the same activity are separate strings with separate
		 // handlers. Supporting a new activity in both directions takes two lines.
		 message_handler_["res_EnterStage"] = new MessageHandler( OnResponseEnterStage_Game );
         // Indentation differs from the lines around it (spaces instead of tabs). It has no effect
         // on the assignment.
         message_handler_["noti_EnterStageChar"] = new MessageHandler(OnNotifyEnterStageChar_Game);
		 message_handler_["noti_LeaveStageChar"] = new MessageHandler( OnNotifyLeaveStageChar_Game );
		 message_handler_["res_ChannelInfo"] = new MessageHandler( OnResponseChannelInfo_Game );

        // A noti_ key can exist with no res_ counterpart, as here. A key is registered on its own
        // and does not depend on a partner key being present.
        message_handler_["noti_UseSkill"] = new MessageHandler(OnNotifyUseSkill_Game);

		message_handler_["noti_RewardSingle"] = new MessageHandler(OnNotifyRewardSingle_Game);
		message_handler_["noti_RewardMulti"] = new MessageHandler(OnNotifyRewardMulti_Game);
		
		message_handler_["noti_RespawnSingle"] = new MessageHandler(OnNotifyRespawnSingle_Game);
		message_handler_["noti_RespawnMulti"] = new MessageHandler(OnNotifyRespawnMulti_Game);

		// res_Equip and res_UnEquip map to distinct handlers. The rune equivalents follow on their
		// own lines, with res_UnRuneEquip registered much further down.
		message_handler_["res_Equip"] = new MessageHandler(OnResponseEquip_Game);
		message_handler_["res_UnEquip"] = new MessageHandler(OnResponseUnEquip_Game);

		message_handler_["res_RuneEquip"] = new MessageHandler(OnResponseRuneEquip_Game);

		message_handler_["res_BuyStoreItem"] = new MessageHandler(OnResponseBuyStoreItem_Game);
		message_handler_["res_ExtractionItem"] = new MessageHandler(OnResponseExtractionItem_Game);
		message_handler_["res_SellItem"] = new MessageHandler(OnResponseSellItem_Game);

		message_handler_["res_EnchantItem"] = new MessageHandler(OnResponseEnchantItem_Game);

		// The key is taken exactly as written. A different capitalisation or spelling is a
		// different key and would not reach this handler.
		message_handler_["noti_TickRecovery"] = new MessageHandler(OnNotifyTickRecovery_Game);
		
		message_handler_["res_UsePotion"] = new MessageHandler(OnResponseUsePotion_Game);

		message_handler_["noti_AddBuff"] = new MessageHandler(OnNotifyAddBuff_Game);
		message_handler_["noti_RemoveBuff"] = new MessageHandler(OnNotifyRemoveBuff_Game);

		message_handler_["res_UpgradeItem"] = new MessageHandler(OnResponseUpgradeItem_Game);


		message_handler_["res_UpgradeSkillLv"] = new MessageHandler(OnResponseUpgradeSkillLv_Game);

		message_handler_["res_UpgradeSkillPassiveLv"] = new MessageHandler(OnResponseUpgradeSkillPassiveLv_Game);

		message_handler_["res_BlessItem"] = new MessageHandler(OnResponseBlessItem_Game);

		message_handler_["res_SummonSingleElite"] = new MessageHandler(OnResponseSummonSingleElite_Game);
	
		// The dungeon keys are spread across several lines with blank lines between them. The gaps
		// carry no meaning for the table.
		message_handler_["res_EnterDungeon"] = new MessageHandler(OnResponseEnterDungeon_Game);
		message_handler_["res_StartDungeon"] = new MessageHandler(OnResponseStartDungeon_Game);


		message_handler_["noti_RespawnDungeon"] = new MessageHandler(OnNotifyRespawnDungeon_Game);

		message_handler_["noti_ResultDungeon"] = new MessageHandler(OnNotifyResultDungeon_Game);

		message_handler_["res_RewardInfinityDungeon"] = new MessageHandler(OnResponseRewardInfinityDungeon_Game);

		message_handler_["noti_ChangeCharState"] = new MessageHandler(OnNotifyChangeCharState_Game);

		// The room sequence mixes res_ and noti_ keys. Each is an independent entry, so dropping
		// one line removes only that message's handler.
		message_handler_["res_EnterRoom"] = new MessageHandler(OnResponseEnterRoom_Game);
		message_handler_["res_LoadingComplete"] = new MessageHandler(OnResponseLoadingComplete_Game);

		message_handler_["noti_EnterRoomChar"] = new MessageHandler(OnNotifyEnterRoomChar_Game);

		message_handler_["res_LeaveRoom"] = new MessageHandler(OnResponseLeaveRoom_Game);
		// The handler name here (OnNotifyLeaveRoom_Game) does not repeat the key's wording
		// (LeaveRoomChar). Search by the key string, not by a name rebuilt from it.
		message_handler_["noti_LeaveRoomChar"] = new MessageHandler(OnNotifyLeaveRoom_Game);

		message_handler_["res_Revival"] = new MessageHandler(OnResponseRevival_Game);
		message_handler_["noti_Revival"] = new MessageHandler(OnNotifyRevival_Game);

		// The abyss matching keys (two res_ and two noti_) are registered together. Each binds a
		// different handler, and nothing here ties them to a fixed order of arrival.
		message_handler_["res_MatchAbyss"] = new MessageHandler(OnResponseMatchAbyss_Game);
		message_handler_["res_MatchCancelAbyss"] = new MessageHandler(OnResponseMatchCancelAbyss_Game);
		message_handler_["noti_MatchAbyssUserCnt"] = new MessageHandler(OnNotifyMatchAbyssUserCnt_Game);
		message_handler_["noti_MatchAbyssComplete"] = new MessageHandler(OnNotifyMatchAbyssComplete_Game);

		// noti_LoadingCompleteAllUser is a separate key from res_LoadingComplete registered
		// earlier, so each has its own handler.
		message_handler_["noti_LoadingCompleteAllUser"] = new MessageHandler(OnNotifyLoadingCompleteAllUser_Game);
		message_handler_["noti_StartAbyssCount"] = new MessageHandler(OnNotifyStartAbyssCount_Game);
		message_handler_["noti_StartAbyss"] = new MessageHandler(OnNotifyStartAbyss_Game);

		message_handler_["noti_DieCharacter"] = new MessageHandler(OnNotifyDieCharacter_Game);

		message_handler_["noti_ChangeScoreAbyss"] = new MessageHandler(OnNotifyChangeScoreAbyss_Game);
		message_handler_["noti_MonsterSpawnAbyss"] = new MessageHandler( OnNotifyMonsterSpawnAbyss_Game );

		message_handler_["noti_StartAbyssBoss"] = new MessageHandler(OnNotifyStartAbyssBoss_Game);

		// The three auction-abyss keys bind one res_ and two noti_ handlers. They are separate
		// from res_AuctionInfo and res_AuctionTender further down, which use unsuffixed handlers.
		message_handler_["noti_StartAuctionAbyss"] = new MessageHandler(OnNotifyStartAuctionAbyss_Game);
		message_handler_["res_AuctionAbyss"] = new MessageHandler(OnResponseAuctionAbyss_Game);
		message_handler_["noti_ResultAuctionAbyss"] = new MessageHandler(OnNotifyResultAuctionAbyss_Game);

		
		// Seven champion-bridge keys are registered in a row: five res_ and two noti_. Each keeps
		// its own handler.
		message_handler_["res_ChampionBridgeTargetList"] = new MessageHandler(OnResponseChampionBridgeTargetList_Game);
		message_handler_["res_ChampionBridge"] = new MessageHandler(OnResponseChampionBridge_Game);
		message_handler_["res_ChampionBridgeStart"] = new MessageHandler(OnResponseChampionBridgeStart_Game);
		message_handler_["noti_ResultChampionBridge"] = new MessageHandler(OnNotifyResultChampionBridge_Game);
		message_handler_["res_ChampionBridgeHistory"] = new MessageHandler(OnResponseChampionBridgeHistory_Game);
		message_handler_["res_RewardChampionBridge"] = new MessageHandler(OnResponseRewardChampionBridge_Game);
		message_handler_["noti_ChangeChampionBridgeGrade"] = new MessageHandler(OnNotifyChangeChampionBridgeGrade_Game);

		// Rune and mail keys share this block without a blank line. The grouping is only visual.
		message_handler_["res_UnRuneEquip"] = new MessageHandler(OnResponseUnRuneEquip_Game);
		message_handler_["res_RuneCompose"] = new MessageHandler(OnResponseRuneCompose_Game);
		message_handler_["res_RuneSlotLvUp"] = new MessageHandler(OnResponseRuneSlotLvUp_Game);
		message_handler_["res_RunePremiumSlotOpen"] = new MessageHandler(OnResponseRunePremiumSlotOpen_Game);
		// res_MailInfo binds to OnGetMailInfo_Game, whose name does not follow the OnResponse
		// pattern. The mail handlers below also switch between OnNoti, OnRes and OnNotify forms.
		message_handler_["res_MailInfo"] = new MessageHandler(OnGetMailInfo_Game);
		message_handler_["res_MailInfoUpdate"] = new MessageHandler(OnMailInfoUpdate_Game);
		message_handler_["noti_MailTakeItemBox"] = new MessageHandler(OnNotiMailTakeItemBox_Game);
		message_handler_["res_MailInfoAllUpdate"] = new MessageHandler(OnResMailInfoAllUpdate_Game);
		message_handler_["noti_MailTakeAllItemBox"] = new MessageHandler(OnNotiMailTakeAllItemBox_Game);
		message_handler_["noti_MailAdd"] = new MessageHandler(OnNotifyMailAdd_Game);
		
		// The quest, daily-quest and mission keys come in parallel sets: new, update and reward.
		// Each variant has its own handler, so changing one does not touch the others.
		message_handler_["noti_NewQuest"] = new MessageHandler(OnNotifyNewQuest_Game);
		message_handler_["noti_NewQuestDaily"] = new MessageHandler(OnNotifyNewQuestDaily_Game);
		message_handler_["noti_NewMissionDaily"] = new MessageHandler(OnNotifyNewMissionDaily_Game);


		message_handler_["noti_UpdateQuest"] = new MessageHandler(OnNotifyUpdateQuest_Game);
		message_handler_["noti_UpdateQuestDaily"] = new MessageHandler(OnNotifyUpdateQuestDaily_Game);
		message_handler_["noti_UpdateMissionDaily"] = new MessageHandler(OnNotifyUpdateMissionDaily_Game);
		// This noti_ key binds to a handler spelled OnNoti rather than OnNotify, unlike its
		// neighbours.
		message_handler_["noti_UpdateQuestScroll"] = new MessageHandler(OnNotiUpdateQuestScroll_Game);
		message_handler_["res_QuestReward"] = new MessageHandler(OnResponseQuestReward_Game);
		message_handler_["res_QuestDailyReward"] = new MessageHandler(OnResponseQuestDailyReward_Game);
		message_handler_["res_MissionDailyReward"] = new MessageHandler(OnResponseMissionDailyReward_Game);
		message_handler_["res_MissionDailyRefresh"] = new MessageHandler(OnResponseMissionDailyRefresh_Game);
		//길드
		message_handler_["res_GuildCreate"] = new MessageHandler(OnResGuildCreate_Game);
		// The guild block registers res_ keys whose handlers all use the OnRes…_Game form. The
		// matching noti_ guild keys appear later, from noti_GuildMyInfo on.
		message_handler_["res_GuildAddMember"] = new MessageHandler(OnResGuildAddMember_Game);
		message_handler_["res_GuildDelete"] = new MessageHandler(OnResGuildDelete_Game);
		message_handler_["res_GuildMemberOrderOut"] = new MessageHandler(OnResGuildMemberOrderOut_Game);
		message_handler_["res_GuildLeave"] = new MessageHandler(OnResGuildLeave_Game);
		message_handler_["res_GuildRanking"] = new MessageHandler(OnResGuildRanking_Game);
		message_handler_["res_GuildRecommendation"] = new MessageHandler(OnResGuildRecommendation_Game);
		message_handler_["res_GuildMemberInfo"] = new MessageHandler(OnResGuildMemberInfo_Game);
		message_handler_["res_GuildNotice"] = new MessageHandler(OnResGuildNotice_Game);
		message_handler_["res_GuildMemberManagement"] = new MessageHandler(OnResGuildMemberManagement_Game);
		message_handler_["res_GuildMemberAttendance"] = new MessageHandler(OnResGuildMemberAttendance_Game);
		message_handler_["res_GuildAttendanceReward"] = new MessageHandler(OnResGuildAttendanceReward_Game);
		message_handler_["res_GuildDonation"] = new MessageHandler(OnResGuildDonation_Game);
		message_handler_["res_GuildMaxDonationRefresh"] = new MessageHandler(OnResGuildMaxDonationRefresh_Game);
		message_handler_["res_GuildMainInfo"] = new MessageHandler(OnResGuildMainInfo_Game);
		message_handler_["res_GuildNoticeBoard"] = new MessageHandler(OnResGuildNoticeBoard_Game);
		message_handler_["res_GuildHistory"] = new MessageHandler(OnResGuildHistory_Game);

		// The guild buff keys are separate from noti_GuildBuffLvUp registered further down, which
		// has its own handler.
		message_handler_["res_GuildBuffList"] = new MessageHandler(OnResGuildBuffList_Game);
		message_handler_["res_GuildBuffLvUp"] = new MessageHandler(OnResGuildBuffLvUp_Game);
		message_handler_["res_GuildBuffBuy"] = new MessageHandler(OnResGuildBuffBuy_Game);

		// res_StoreBuyCount sits among the guild keys but binds a store handler. Its position
		// gives it no tie to the guild entries.
		message_handler_["res_StoreBuyCount"] = new MessageHandler(OnResStoreBuyCount_Game);
		
		message_handler_["res_GuildLvUp"] = new MessageHandler(OnResGuildLvUp_Game);
		message_handler_["res_GuildStandByJoin"] = new MessageHandler(OnResGuildStandByJoin_Game);
		message_handler_["res_GuildJoinCheckUpdate"] = new MessageHandler(OnResGuildJoinCheckUpdate_Game);

		// noti_Chating here and res_Chating much further down are two distinct keys. The shared
		// stem is spelled the same way in both keys and both handler names.
		message_handler_["noti_Chating"] = new MessageHandler(OnNotiChating_Game);

		message_handler_["noti_ChatingRoomOut"] = new MessageHandler(OnNotiChatingRoomOut_Game);
	
		// The person-chat keys bind three handlers. res_PersonChatReadInfoUpdate is registered on
		// its own further down.
		message_handler_["res_PersonChatInfo"] = new MessageHandler(OnResPersonChatInfo_Game);
		message_handler_["res_PersonChatSearch"] = new MessageHandler(OnResPersonChatSearch_Game);
		message_handler_["res_PersonChatList"] = new MessageHandler(OnResPersonChatList_Game);

		message_handler_["res_GuildSearchByName"] = new MessageHandler(OnResGuildSearchByName_Game);

		// The guild dungeon keys and the story dungeon keys on the following lines each have their
		// own handler. Their adjacency has no effect.
		message_handler_["res_GuildDungeonMemberInfo"] = new MessageHandler(OnResGuildDungeonMemberInfo_Game);
		message_handler_["res_GuildDungeonSimpleClear"] = new MessageHandler(OnResGuildDungeonSimpleClear_Game);

		message_handler_["res_StepClearStoryDungeon"] = new MessageHandler(OnResponseStepClearStoryDungeon_Game);
		message_handler_["res_SweepStoryDungeon"] = new MessageHandler(OnResponseSweepStoryDungeon_Game);

		message_handler_["res_GuildQuestInfo"] = new MessageHandler(OnResGuildQuestInfo_Game);
		message_handler_["res_GuildQuestReward"] = new MessageHandler(OnResGuildQuestReward_Game);

		message_handler_["noti_TeleportCharacter"] = new MessageHandler(OnNotifyTeleportCharacter_Game);

		message_handler_["noti_DailyInfo"] = new MessageHandler(OnNotifyDailyInfo_Game);

		// The noti_Guild… keys from here down bind OnNoti…_Game handlers. They cover server-side
		// changes to the guild, apart from the res_ guild keys above.
		message_handler_["noti_GuildMyInfo"] = new MessageHandler(OnNotiGuildMyInfo_Game);
		message_handler_["noti_GuildLvUp"] = new MessageHandler(OnNotiGuildLvUp_Game);
		message_handler_["noti_GuildJoinCondition"] = new MessageHandler(OnNotiGuildJoinCondition_Game);
		message_handler_["noti_GuildNoticeUpdate"] = new MessageHandler(OnNotiGuildNoticeUpdate_Game);
		message_handler_["noti_GuildBuffLvUp"] = new MessageHandler(OnNotiGuildBuffLvUp_Game);
		message_handler_["noti_GuildQuestUpdate"] = new MessageHandler(OnNotiGuildQuestUpdate_Game);
		message_handler_["noti_GuildPositionUpdate"] = new MessageHandler(OnNotiGuildPositionUpdate_Game);
		message_handler_["noti_GuildMemberUpdate"] = new MessageHandler(OnNotiGuildMemberUpdate_Game);
		message_handler_["noti_GuildGoldUpdate"] = new MessageHandler(OnNotiGuildGoldUpdate_Game);
		message_handler_["noti_GuildMemberWeekScoreUpdate"] = new MessageHandler(OnNotiGuildMemberWeekScoreUpdate_Game);
		message_handler_["noti_GuildMemberConnectUpdate"] = new MessageHandler(OnNotiGuildMemberConnectUpdate_Game);

		message_handler_["noti_TicketUpdate"] = new MessageHandler(OnNotifyTicketUpdate_Game);

		message_handler_["noti_KickoutRoom"] = new MessageHandler(OnNotifyKickoutRoom_Game);
	
		message_handler_["res_GuildIconChange"] = new MessageHandler(OnResGuildIconChange_Game);
		// The key and both handler names keep the spelling Cancle. A lookup matches the text
		// exactly, so any change to it has to be made in the key and the sender together.
		message_handler_["res_GuildStandByJoinCancle"] = new MessageHandler(OnResGuildStandByJoinCancle_Game);
		
		// The noti_ version of the same stem is a separate key with its own handler.
		message_handler_["noti_GuildStandByJoinCancle"] = new MessageHandler(OnNotiGuildStandByJoinCancle_Game);
	
		// res_CashPayment is one of several payment keys in this method. The two-step pairs appear
		// further down.
		message_handler_["res_CashPayment"] = new MessageHandler(OnResCashPayment_Game);
		message_handler_["res_EllaBlessBuy"] = new MessageHandler(OnResEllaBlessBuy_Game);

		message_handler_["noti_AddMileage"] = new MessageHandler(OnNotiAddMileage_Game);

		// The storage keys are spelled Stroage in both key and handler name. They are matched as
		// written.
		message_handler_["res_InStroageItem"] = new MessageHandler(OnResInStroageItem_Game);
		message_handler_["res_OutStroageItem"] = new MessageHandler(OnResOutStroageItem_Game);
	
		message_handler_["noti_NormalAttendance"] = new MessageHandler(OnNotiNormalAttendance_Game);
		message_handler_["noti_ChainAttendance"] = new MessageHandler(OnNotiChainAttendance_Game);
		message_handler_["res_RuneChange"] = new MessageHandler(OnResRuneChange_Game);

		message_handler_["noti_Costume"] = new MessageHandler(OnNotiCostume_Game);
		message_handler_["noti_WeightPenalty"] = new MessageHandler(OnNotiWeightPenalty_Game);
	
		message_handler_["res_TutorialComplete"] = new MessageHandler(OnResTutorialComplete_Game);
		message_handler_["res_EventRelayInfo"] = new MessageHandler(OnResEventRelayInfo_Game);
		message_handler_["res_EventRelayReward"] = new MessageHandler(OnResEventRelayReward_Game);
		message_handler_["res_EventRelayAllReward"] = new MessageHandler(OnResEventRelayAllReward_Game);
	
		// The whitespace before the semicolon does not change the statement.
		message_handler_["res_BlockListAdd"] = new MessageHandler(OnResBlockListAdd_Game)			;
		message_handler_["res_BlockListDelete"] = new MessageHandler(OnResBlockListDelete_Game);
		
		message_handler_["noti_FirstPetUpdate"] = new MessageHandler(OnNotiFirstPetUpdate_Game);

		message_handler_["res_PersonChatReadInfoUpdate"] = new MessageHandler(OnResPersonChatReadInfoUpdate_Game);

		message_handler_["res_EnterDungeonFreeTicketBuy"] = new MessageHandler( OnResEnterDungeonFreeTicketBuy_Game );
	
		message_handler_["noti_BroadcastingItem"] = new MessageHandler( OnNotiBroadcastingItem_Game );
	
		// The elite stage, kill count and weapon enchant keys are adjacent but independent
		// entries.
		message_handler_["res_OpenEliteStageByRuby"] = new MessageHandler(OnResponseOpenEliteStageByRuby_Game);
		message_handler_["res_StageMonsterKillCount"] = new MessageHandler(OnResponseStageMonsterKillCount_Game);
		message_handler_["noti_ChangeWeaponEnchantCount"] = new MessageHandler(OnNotifyChangeWeaponEnchantCount_Game);

		// The three crafting keys each bind their own handler.
		message_handler_["res_UseMakeDesign"] = new MessageHandler(OnResUseMakeDesign_Game);
		message_handler_["res_AlchemyMakeItem"] = new MessageHandler(OnResAlchemyMakeItem_Game);
		message_handler_["res_ComposeMakeItem"] = new MessageHandler(OnResComposeMakeItem_Game);
	
		// noti_QuickSlotAutoOpen and the two res_QuickSlot keys are separate entries. Removing the
		// noti_ line would leave the res_ handlers bound.
		message_handler_["noti_QuickSlotAutoOpen"] = new MessageHandler(OnNotiQuickSlotAutoOpen_Game);
		message_handler_["res_QuickSlotAdd"] = new MessageHandler(OnResQuickSlotAdd_Game);
		message_handler_["res_QuickSlotItemUpdate"] = new MessageHandler(OnResQuickSlotItemUpdate_Game);

		message_handler_["res_TutorialUsePotion"] = new MessageHandler(OnResTutorialUsePotion_Game);

		message_handler_["noti_GuildOtherStandByJoinDelete"] = new MessageHandler(OnNotiGuildOtherStandByJoinDelete_Game);
		message_handler_["noti_DailyDungeonInfoRefresh"] = new MessageHandler(OnNotiDailyDungeonInfoRefresh_Game);
		message_handler_["noti_BroadcastingRegionBossReward"] = new MessageHandler(OnNotiBroadcastingRegionBossReward_Game);
		message_handler_["noti_BroadcastingRegionBoss"] = new MessageHandler(OnNotiBroadcastingRegionBoss_Game);
		
		// Five colosseum noti_ keys are registered together. The colosseum reward and info-clear
		// keys are registered separately further down.
		message_handler_["noti_ColosseumEnd"] = new MessageHandler(OnNotiColosseumEnd_Game);
		message_handler_["noti_ColosseumDead"] = new MessageHandler(OnNotiColosseumDead_Game);
		message_handler_["noti_ColosseumKill"] = new MessageHandler(OnNotiColosseumKill_Game);
		message_handler_["noti_MonsterSpawnColosseum"] = new MessageHandler(OnNotiMonsterSpawnColosseum_Game);
		message_handler_["noti_MonsterColosseumNextSpawnTime"] = new MessageHandler(OnNotiMonsterColosseumNextSpawnTime_Game);
		
		// noti_DuplicateLogin is registered like any other key and gets no special position or
		// handling in this table.
		message_handler_["noti_DuplicateLogin"] = new MessageHandler(OnNotiDuplicateLogin_Game);
			
		message_handler_["res_RewardColosseum"] = new MessageHandler(OnResRewardColosseum_Game);
	
		message_handler_["res_UseEllaBlessItem"] = new MessageHandler(OnResUseEllaBlessItem_Game);
		message_handler_["res_Ranking"] = new MessageHandler(OnResponseRanking_Game);

		message_handler_["noti_UseItemGroupDate"] = new MessageHandler(OnNotiUseItemGroupDate_Game);

		message_handler_["noti_Notice"] = new MessageHandler(OnNotifyNotice_Game);

		message_handler_["noti_ChatingCount"] = new MessageHandler( OnNotifyChatingCount_Game );

		message_handler_["res_SetPushState"] = new MessageHandler(OnResponseSetPushState_Game);

		message_handler_["res_WorldChatingCountBuy"] = new MessageHandler(OnResWorldChatingCountBuy_Game);
	
		// Exchange keys appear in two groups: register/select/buy here and the my-item/history
		// keys a few lines below. All bind OnRes…_Game or OnNotify…_Game handlers.
		message_handler_["res_ExchangeItemRegister"] = new MessageHandler(OnResExchangeItemRegister_Game);
		message_handler_["res_ExchangeItemSelect"] = new MessageHandler(OnResExchangeItemSelect_Game);
		message_handler_["res_ExchangeItemBuy"] = new MessageHandler(OnResExchangeItemBuy_Game);
		
		message_handler_["noti_ExchangeItemSold"] = new MessageHandler(OnNotifyExchangeItemSold_Game);
	
		message_handler_["res_EquipLock"] = new MessageHandler(OnResEquipLock_Game);

		message_handler_["res_NickNameChange"] = new MessageHandler(OnResNickNameChange_Game);
	
		message_handler_["noti_BlockListChangeState"] = new MessageHandler(OnNotifyBlockListChangeState_Game);

		// Three nickname-change notices bind three different handlers: sender, receiver and
		// standby guild member.
		message_handler_["noti_SenderNickChange"] = new MessageHandler(OnNotifySenderNickChange_Game);
		message_handler_["noti_RecverNickChange"] = new MessageHandler(OnNotifyRecverNickChange_Game);
		message_handler_["noti_StandByJoinGuildMemberNickChange"] = new MessageHandler(OnNotifyStandByJoinGuildMemberNickChange_Game);

		message_handler_["res_SkipTutorial"] = new MessageHandler(OnResSkipTutorial_Game);
	
		message_handler_["res_ExchangeMyItemList"] = new MessageHandler(OnResExchangeMyItemList_Game);
		message_handler_["res_ExchangeMyItemRecovery"] = new MessageHandler(OnResExchangeMyItemRecovery_Game);
		message_handler_["res_ExchangeMyHistory"] = new MessageHandler(OnResExchangeMyHistory_Game);
		message_handler_["res_ExchangeMaxCountUp"] = new MessageHandler(OnResExchangeMaxCountUp_Game);

		// The party block pairs many res_ keys with noti_ keys of similar names, such as
		// res_PartyJoin and noti_PartyJoin. Each string is its own entry with its own handler.
		message_handler_["res_PartyCreate"] = new MessageHandler(OnResPartyCreate_Game);
		message_handler_["res_PartyStageChoice"] = new MessageHandler(OnResPartyStageChoice_Game);
		message_handler_["noti_PartyStageChoice"] = new MessageHandler(OnNotifyPartyStageChoice_Game);
		message_handler_["res_PartyAutoJoinOption"] = new MessageHandler(OnResPartyAutoJoinOption_Game);
		message_handler_["noti_PartyAutoJoinOption"] = new MessageHandler(OnNotifyPartyAutoJoinOption_Game);
		message_handler_["res_PartySearch"] = new MessageHandler(OnResPartySearch_Game);
		message_handler_["res_PartyJoin"] = new MessageHandler(OnResPartyJoin_Game);
		// noti_PartyJoinAck, noti_PartyJoinMember and noti_PartyJoin are three distinct keys, not
		// one key with variants.
		message_handler_["noti_PartyJoinAck"] = new MessageHandler(OnNotifyPartyJoinAck_Game);
		message_handler_["noti_PartyJoinMember"] = new MessageHandler(OnNotifyPartyJoinMember_Game);
		message_handler_["noti_PartyJoin"] = new MessageHandler(OnNotifyPartyJoin_Game);
		message_handler_["res_PartyJoinAckUserReject"] = new MessageHandler(OnResPartyJoinAckUserReject_Game);
		message_handler_["noti_PartyJoinReject"] = new MessageHandler(OnNotifyPartyJoinReject_Game);
		message_handler_["res_PartyJoinAckUserAccept"] = new MessageHandler(OnResPartyJoinAckUserAccept_Game);
		message_handler_["res_PartyOut"] = new MessageHandler(OnResPartyOut_Game);
		message_handler_["res_PartyMemberOrderOut"] = new MessageHandler(OnResPartyMemberOrderOut_Game);
		message_handler_["noti_PartyOrderOut"] = new MessageHandler(OnNotifyPartyOrderOut_Game);
		message_handler_["noti_PartyMemberOut"] = new MessageHandler(OnNotifyPartyMemberOut_Game);
		message_handler_["res_PartyManagerChange"] = new MessageHandler(OnResPartyManagerChange_Game);
		message_handler_["noti_PartyManagerChange"] = new MessageHandler(OnNotifyPartyManagerChange_Game);
		message_handler_["res_PartyMemberTeleport"] = new MessageHandler(OnResPartyMemberTeleport_Game);
		message_handler_["noti_PartyMemberChangeArea"] = new MessageHandler(OnNotifyPartyMemberChangeArea_Game);
		message_handler_["res_PartyInvitation"] = new MessageHandler(OnResPartyInvitation_Game);
		message_handler_["noti_PartyInvitation"] = new MessageHandler(OnNotifyPartyInvitation_Game);
		// res_PartyInvitationApply is paired with noti_PartyInvitationApply registered further
		// down. res_PartyInvitationOption and noti_PartyMemberInfoChange are also registered
		// later, outside this block.
		message_handler_["res_PartyInvitationApply"] = new MessageHandler(OnResPartyInvitationApply_Game);

		message_handler_["res_ChatingGetPartyId"] = new MessageHandler(OnResChatingGetPartyId_Game);

		// The two PvP tendency keys and the casting-position key are independent notices, each
		// bound once here.
		message_handler_["noti_PvPTendencyChange"] = new MessageHandler(OnNotifyPvPTendencyChange_Game);
		message_handler_["noti_PvPTendencyLevelChange"] = new MessageHandler(OnNotifyPvPTendencyLevelChange_Game);
		message_handler_["noti_SkillCastingPosition"] = new MessageHandler(OnNotifySkillCastingPosition_Game);

		message_handler_["res_PvPHistory"] = new MessageHandler(OnResponsePvPHistory_Game);

		message_handler_["res_EventCombinationReward"] = new MessageHandler(OnResponseEventCombinationReward_Game);
		
		message_handler_["noti_BroadcastingBox"] = new MessageHandler(OnNotifyBroadcastingBox_Game);
		message_handler_["noti_BoxRemainTime"] = new MessageHandler(OnNotifyBoxRemainTime_Game);

		message_handler_["noti_PartyInvitationApply"] = new MessageHandler(OnNotifyPartyInvitationApply_Game);
		
		message_handler_["res_PartyInvitationOption"] = new MessageHandler(OnResponsePartyInvitationOption_Game);

		message_handler_["noti_PartyMemberInfoChange"] = new MessageHandler(OnNotifyPartyMemberInfoChange_Game);

		// This payment flow is split into two keys, one ending TID and one ending Verify, each
		// with its own handler. The same two-step naming is used by the res_IAP keys further down.
		message_handler_["res_OneStoreCashPaymentTID"] = new MessageHandler(OnResponseOneStoreCashPaymentTID_Game);
		message_handler_["res_OneStoreCashPaymentVerify"] = new MessageHandler(OnResponseOneStoreCashPaymentVerify_Game);

		message_handler_["noti_MonthlyGoodsUpdate"] = new MessageHandler(OnNotifyMonthlyGoodsUpdate_Game);

		message_handler_["res_UseCoupon"] = new MessageHandler(OnResponseUseCoupon_Game);

		message_handler_["noti_ExitServer"] = new MessageHandler(OnNotifyExitServer_Game);

		// res_ReloadTable is registered the same way as gameplay keys. This method gives no key
		// more weight than another.
		message_handler_["res_ReloadTable"] = new MessageHandler(OnResponseReloadTable_Game);

		message_handler_["noti_WaitingCountRefresh"] = new MessageHandler(OnNotifyWaitingCountRefresh_Game);
		message_handler_["noti_AlreadyDie"] = new MessageHandler(OnNotifyAlreadyDie_Game);

	
		// The growth and monthly goods keys each bind one handler. Their End variants are separate
		// keys.
		message_handler_["noti_GrowthInfoUpdate"] = new MessageHandler(OnNotifyGrowthInfoUpdate_Game);
		message_handler_["noti_GrowthEnd"] = new MessageHandler(OnNotifyGrowthEnd_Game);

		message_handler_["noti_MonthlyGoodsEnd"] = new MessageHandler(OnNotifyMonthlyGoodsEnd_Game);

		message_handler_["noti_GuildIconChange"] = new MessageHandler(OnNotifyGuildIconChange_Game);
		message_handler_["noti_ColosseumInfoClear"] = new MessageHandler(OnNotifyColosseumInfoClear_Game);

		message_handler_["res_SetPushKey"] = new MessageHandler(OnResponseSetPushKey_Game);

		// The weekly, monthly and daily package reset keys are spread across this block.
		// noti_InitDailyPackage comes after the name-change keys rather than next to the other
		// two.
		message_handler_["noti_InitWeeklyPackage"] = new MessageHandler(OnNotifyInitWeeklyPackage_Game);
		message_handler_["noti_InitMonthlyPackage"] = new MessageHandler(OnNotifyInitMonthlyPackage_Game);
		message_handler_["res_NickNameChangeUseItem"] = new MessageHandler(OnResponseNickNameChangeUseItem_Game);
		message_handler_["res_GuildNameChangeUseItem"] = new MessageHandler(OnResponseGuildNameChangeUseItem_Game);
		message_handler_["noti_GuildNameChange"] = new MessageHandler(OnNotifyGuildNameChange_Game);
		message_handler_["noti_InitDailyPackage"] = new MessageHandler(OnNotifyInitDailyPackage_Game);
		message_handler_["noti_UpdateStoreBuffUseCount"] = new MessageHandler(OnNotifyUpdateStoreBuffUseCount_Game);

		message_handler_["noti_AutoRevival"] = new MessageHandler(OnNotifyAutoRevival_Game);

		message_handler_["res_Chating"] = new MessageHandler(OnResponseChating_Game);
	
		// res_UpgradeClass and noti_UpgradeClass bind two different handlers for the same stem.
		message_handler_["res_UpgradeClass"] = new MessageHandler(OnResponseUpgradeClass_Game);
		message_handler_["noti_UpgradeClass"] = new MessageHandler(OnNotifyUpgradeClass_Game);
		
		message_handler_["res_UseQuestScroll"] = new MessageHandler(OnResponseUseQuestScroll_Game);
		message_handler_["res_CancelQuestScroll"] = new MessageHandler(OnResponseCancelQuestScroll_Game);
		message_handler_["res_ScrollQuestReward"] = new MessageHandler(OnResponseScrollQuestReward_Game);

		// OnRespawnRoom has neither a Notify/Response prefix nor a _Game suffix. Several later
		// handlers follow this bare naming too.
		message_handler_["noti_RespawnRoom"] = new MessageHandler(OnRespawnRoom);

		message_handler_["res_ChargeSingleStageTime"] = new MessageHandler(OnResponseChargeSingleStageTime_Game);
		// The key says SingleStageInfoChange, but the handler is named
		// OnNotifyChangeSingleStageTime_Game. Search by the key string.
		message_handler_["noti_SingleStageInfoChange"] = new MessageHandler(OnNotifyChangeSingleStageTime_Game);

		message_handler_["noti_QuestScrollIssuedCntRefresh"] = new MessageHandler(OnNotiQuestScrollIssuedCntRefresh_Game);

		// From here, most handlers drop the _Game suffix, though some later ones, such as
		// OnOtherItemCountRefresh_Game and OnNotifyPvpReward_Game, keep it. Names alone don't show
		// which handlers belong to which group.
		message_handler_["res_GuildRaidInfo"] = new MessageHandler(OnGuildRaidInfo);
		message_handler_["res_GuildRaidRankingInfo"] = new MessageHandler(OnGuildRaidRankingInfo);

		message_handler_["noti_UseCustomSkill"] = new MessageHandler(OnUseCustomSkill);

		message_handler_["noti_WorldBossData"] = new MessageHandler(OnWorldBossData);
		message_handler_["res_WorldBossChannel"] = new MessageHandler(OnWorldBossChannel);
		message_handler_["res_WorldBossInfo"] = new MessageHandler(OnWorldBossInfo);

		message_handler_["res_TakeGuildMaster"] = new MessageHandler(OnResponseTakeGuildMaster);

		// The IAP pair follows the same TID-then-Verify split as the earlier payment keys, with
		// one handler per step.
		message_handler_["res_IAPIssueTID"] = new MessageHandler(OnIAPIssueTID);
		message_handler_["res_IAPVerify"] = new MessageHandler(OnIAPVerify);

		message_handler_["res_OtherItemCountRefresh"] = new MessageHandler(OnOtherItemCountRefresh_Game);

		message_handler_["res_UsePetItem"] = new MessageHandler(OnUsePetItem);

		message_handler_["res_GetSeed"] = new MessageHandler(OnGetSeed);
		message_handler_["res_FindUserLocation"] = new MessageHandler(OnFindUserLocation);

		message_handler_["res_RevengeTeleport"] = new MessageHandler(OnRevengeTeleport);

		// res_AuctionInfo and res_AuctionTender bind unsuffixed handlers, separate from the abyss
		// auction keys registered earlier.
		message_handler_["res_AuctionInfo"] = new MessageHandler(OnAuctionInfo);
		message_handler_["res_AuctionTender"] = new MessageHandler(OnAuctionTender);

		message_handler_["noti_PvpReward"] = new MessageHandler(OnNotifyPvpReward_Game);

		message_handler_["noti_ChangeMoney"] = new MessageHandler(OnNotifyChangeMoney);

		// for blizzard field.
		message_handler_["res_MatchBlizzardField"] = new MessageHandler(OnResponseMatchBlizzardField_Game);
		// The blizzard field block binds five _Game handlers for matching, start and end. It then
		// binds two unsuffixed handlers for score and message notices.
		message_handler_["noti_MatchBlizzardFieldUserCnt"] = new MessageHandler(OnNotifyMatchBlizzardFieldUserCnt_Game);
		message_handler_["noti_MatchBlizzardFieldComplete"] = new MessageHandler(OnNotifyMatchBlizzardFieldComplete_Game);
		message_handler_["noti_StartBlizzardField"] = new MessageHandler(OnNotifyStartBlizzardField_Game);
		message_handler_["noti_EndBlizzardField"] = new MessageHandler(OnNotifyEndBlizzardField_Game);

		message_handler_["noti_ChangeScoreBlizzardField"] = new MessageHandler(OnNotifyChangeScoreBlizzardField);
		message_handler_["noti_MessageBlizzardField"] = new MessageHandler(OnNotifyMessageBlizzardField);

		// Two awakening keys, one for the action and one for option selection, each with its own
		// handler.
		message_handler_["res_CharacterAwake"] = new MessageHandler(OnCharacterAwake);
		message_handler_["res_CharacterAwakeSelectOption"] = new MessageHandler(OnCharacterAwakeSelectOption);


		// res_Pong is a plain entry like the rest. Any reply of that name is routed only through
		// this slot.
		message_handler_["res_Pong"] = new MessageHandler(OnResponsePong_Game);


		// res_Error is the last key written. Its position gives it no priority in lookups, which
		// go by the key string. It binds OnResponseError, which has no _Game suffix.
		message_handler_["res_Error"] = new MessageHandler(OnResponseError);
	}
}
