/*
 * These handlers take server responses and notifications that arrive as a plain object, cast each
 * one to the message type it expects, and copy its contents into shared singleton state. That
 * state includes NetData (main character, tickets, items, quick slots, elite dungeon data and
 * currency through _AssetData.SetChange), CharacterMgr's loaded units and ChatMgr's block list and
 * broadcast chat. Most handlers end by raising a named event on EventListner so listeners can
 * refresh. Each handler assumes obj really is the cast type, because the `as` cast yields null and
 * the first member access would then throw.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using Fun;



using ProtoBuf;

public partial class RecvHandler
{
    /// <summary>
    /// Builds a ChatBlockListInfo from the blocked user's cuid and nickname and appends it to
    /// ChatMgr.ChatBlockList.
    /// </summary>
    private void OnResBlockListAdd_Game(object obj)
    {
		FunDebug.Log("OnResBlockListAdd_Game");

		quarotor.ResBlockListAdd ptr = obj as quarotor.ResBlockListAdd;
		FunDebug.Log("OnResBlockListAdd_Game - block cuid: {0}, block name: {1}", ptr.InfoBlock.nBlockCuid, ptr.InfoBlock.strBlockNickName);

		ChatBlockListInfo blockUserInfo = new ChatBlockListInfo();
		// The message carries the cuid in a wider or unsigned type, and the chat entry stores it
		// as int, so it is cast here.
		blockUserInfo.nUserCuid		= (int)ptr.InfoBlock.nBlockCuid;
		blockUserInfo.strUserName	= ptr.InfoBlock.strBlockNickName;

		// The entry is added only when the list's Contains check reports it absent.
		if( !ChatMgr.ChatBlockList.Contains(blockUserInfo) )
		{
			ChatMgr.ChatBlockList.Add(blockUserInfo);
		}
	}

	/// <summary>
	/// Removes a user from ChatMgr.ChatBlockList by matching the nickname, not the cuid.
	/// </summary>
	private void OnResBlockListDelete_Game(object obj)
	{
		FunDebug.Log("OnResBlockListDelete_Game");

		quarotor.ResBlockListDelete ptr = obj as quarotor.ResBlockListDelete;
		FunDebug.Log("OnResBlockListDelete_Game - block cancle cuid: {0}, block cancle name: {1}", ptr.InfoBlock.nBlockCuid, ptr.InfoBlock.strBlockNickName);

		for( int i = 0; i < ChatMgr.ChatBlockList.Count; i++ )
		{
			if( ChatMgr.ChatBlockList[i].strUserName.Equals(ptr.InfoBlock.strBlockNickName) )
			{
				// Only the first entry with that nickname is removed, and the break stops the loop
				// right after RemoveAt so the shifted indices are never walked.
				ChatMgr.ChatBlockList.RemoveAt(i);
				break;
			}
		}
	}

	/// <summary>
	/// Applies a new leader pet id in two places. The main character's NetData is updated when the
	/// cuid is its own, and any loaded Pc unit with the same cuid gets the id and a newly created
	/// pet model.
	/// </summary>
	private void OnNotiFirstPetUpdate_Game(object obj)
	{
		FunDebug.Log("OnNotiFirstPetUpdate_Game");

		quarotor.NotiFirstPetUpdate ptr = obj as quarotor.NotiFirstPetUpdate;
		FunDebug.Log("OnResFirstPetUpdate_Game - nCuid : {0}, pet id: {1}", ptr.nCuid, ptr.nPetId);

		if( Immortal<NetData>.instance.MainUnit.nCuid == (int)ptr.nCuid )
		{
			if( ptr != null )
			{
				Immortal<NetData>.instance.MainUnit.LeaderPetId = ptr.nPetId;
			}
			else
			{
				Immortal<NetData>.instance.MainUnit.LeaderPetId = 0;
			}
		}

		// TypeUnitDic may be null or have no Pc list when no player units are loaded, and in that
		// case only the NetData update above happens.
		if( Immortal<CharacterMgr>.instance.TypeUnitDic != null && Immortal<CharacterMgr>.instance.TypeUnitDic.ContainsKey(eUnitType.Pc) )
		{
			List<Unit> LeaderPetInfoList = Immortal<CharacterMgr>.instance.TypeUnitDic[eUnitType.Pc];

			for (int unit_i = 0; unit_i < LeaderPetInfoList.Count; ++unit_i)
			{
				if (LeaderPetInfoList[unit_i].MainUnitData.nCuid == (int)ptr.nCuid)
				{
					LeaderPetInfoList[unit_i].MainUnitData.LeaderPetId = (ptr == null)? 0 : ptr.nPetId;

					// The pet id is looked up as a store buff entry, and its resourceId selects
					// the model passed to CreatePet. When no entry exists, the id is still stored
					// but no pet is created.
					StoreLowData.BuffInfo storeLowData = Immortal<LowDataMgr>.instance.GetStoreBuffInfo(ptr.nPetId);

					if( storeLowData != null )
					{
						LeaderPetInfoList[unit_i].CreatePet(storeLowData.resourceId);
					}

					// Only the first unit with this cuid is updated.
					break;
				}
			}
		}
	}

	/// <summary>
	/// Only logs the sender and read date; no state changes.
	/// </summary>
	private void OnResPersonChatReadInfoUpdate_Game(object obj)
	{
		FunDebug.Log("OnResPersonChatReadInfoUpdate_Game");

		quarotor.ResPersonChatReadInfoUpdate ptr = obj as quarotor.ResPersonChatReadInfoUpdate;

		FunDebug.Log("OnResPersonChatReadInfoUpdate_Game - sender cuid: {0}, read date: {1}", ptr.infoReadChat.nSenderCuid, ptr.infoReadChat.strReadDate);
	}

	/// <summary>
	/// Updates the free and paid remaining counts of one dungeon ticket after a purchase, then
	/// applies the currency change. Each case fetches the stored ticket or creates a new one,
	/// overwrites its fields and passes it to SetTicketData. For example, with eType
	/// GoldDungeon_Ticket, nRemainFreeCount 0 and nRemainPayCount 2, the stored gold ticket ends
	/// with FreeRemainCount 0 and PayRemainCount 2.
	/// </summary>
	private void OnResEnterDungeonFreeTicketBuy_Game(object obj)
	{
		FunDebug.Log("OnResEnterDungeonFreeTicketBuy_Game");

		quarotor.ResEnterDungeonFreeTicketBuy ptr = obj as quarotor.ResEnterDungeonFreeTicketBuy;

		FunDebug.Log("OnResEnterDungeonFreeTicketBuy_Game - eType: {0}, nRemainFreeCount: {1}, nRemainPayCount: {2}, nRuby: {3}", ptr.eType, ptr.nRemainFreeCount, ptr.nRemainPayCount, ptr.infoChangeMoney.nRuby);

		NetData data = Immortal<NetData>.instance;

		switch( ptr.eType )
		{
			case landario.TicketType.Abyss_Ticket: //어비스
			{
				NetData.TicketData abyssticket = data.GetTicket(eTicket.Abyss_Ticket);

				if( abyssticket == null )
				{
					abyssticket = new NetData.TicketData();
				}

				abyssticket.TicketType = eTicket.Abyss_Ticket;
				abyssticket.FreeRemainCount = ptr.nRemainFreeCount;
				abyssticket.PayRemainCount = ptr.nRemainPayCount;
				data.SetTicketData(abyssticket);
			}
			break;
			case landario.TicketType.BlizzardField_Ticket: //홍련설원
			{
				NetData.TicketData blizzardfieldTicket = data.GetTicket(eTicket.BlizzardField_Ticket);

				if( blizzardfieldTicket == null )
				{
					blizzardfieldTicket = new NetData.TicketData();
				}

				blizzardfieldTicket.TicketType = eTicket.BlizzardField_Ticket;
				blizzardfieldTicket.FreeRemainCount = ptr.nRemainFreeCount;
				blizzardfieldTicket.PayRemainCount = ptr.nRemainPayCount;
				data.SetTicketData(blizzardfieldTicket);
			}
			break;
			case landario.TicketType.Colosseum_Ticket: // 아레나 이용권
			{
				NetData.TicketData Ticket = data.GetTicket(eTicket.Colosseum_Ticket);

				if (Ticket == null)
				{
					Ticket = new NetData.TicketData();
				}

				// Unlike the other cases, this one stores nRemainFreeCount into RemainTime and
				// leaves FreeRemainCount unchanged.
				Ticket.TicketType = eTicket.Colosseum_Ticket;
				Ticket.PayRemainCount = ptr.nRemainPayCount;
				Ticket.RemainTime = ptr.nRemainFreeCount;
				data.SetTicketData(Ticket);
			}
			break;
			case landario.TicketType.ChampionBridge_Ticket: // 샘피온의 다리
			{
				NetData.TicketData championbridgeTicket = data.GetTicket(eTicket.ChampionBridge_Ticket);

				if (championbridgeTicket == null)
				{
					championbridgeTicket = new NetData.TicketData();
				}

				championbridgeTicket.TicketType = eTicket.ChampionBridge_Ticket;
				championbridgeTicket.FreeRemainCount = ptr.nRemainFreeCount;
				championbridgeTicket.PayRemainCount = ptr.nRemainPayCount;
				data.SetTicketData(championbridgeTicket);
			}
			break;
			// The server's IllusionDungeon type maps to the client's
			// eTicket.FantasyDungeon_Ticket.
			case landario.TicketType.IllusionDungeon_Ticket: //환상의 미궁
			{
				NetData.TicketData Ticket = data.GetTicket(eTicket.FantasyDungeon_Ticket);

				if( Ticket == null )
				{
					Ticket = new NetData.TicketData();
				}

				Ticket.TicketType = eTicket.FantasyDungeon_Ticket;
				Ticket.FreeRemainCount = ptr.nRemainFreeCount;
				Ticket.PayRemainCount = ptr.nRemainPayCount;
				data.SetTicketData(Ticket);
			}
			break;
			case landario.TicketType.GoldDungeon_Ticket: // 골드던전
			{
				NetData.TicketData goldticket = data.GetTicket(eTicket.GoldDungeon_Ticket);

				if( goldticket == null )
				{
					goldticket = new NetData.TicketData();
				}

				goldticket.TicketType = eTicket.GoldDungeon_Ticket;
				goldticket.FreeRemainCount = ptr.nRemainFreeCount;
				goldticket.PayRemainCount = ptr.nRemainPayCount;
				data.SetTicketData(goldticket);
			}
			break;
			case landario.TicketType.GuildDungeon_Ticket: //길드던전
			{
				NetData.TicketData Ticket = data.GetTicket(eTicket.GuildDungeon_Ticket);

				if( Ticket == null )
				{
					Ticket = new NetData.TicketData();
				}

				Ticket.TicketType = eTicket.GuildDungeon_Ticket;
				Ticket.FreeRemainCount = ptr.nRemainFreeCount;
				Ticket.PayRemainCount = ptr.nRemainPayCount;
				data.SetTicketData(Ticket);
			}
			break;
		}

		// Runs after the switch for every type, including ticket types with no case, so the
		// currency change is always applied.
		data._AssetData.SetChange(ptr.infoChangeMoney);
	}

	/// <summary>
	/// Turns a server item broadcast into a localized system message in the broadcast chat. The
	/// format arguments are the nickname, the tier colour BBCode, the tier name, the enchant level
	/// where used, and the localized item name.
	/// </summary>
	private void OnNotiBroadcastingItem_Game(object obj)
	{
		FunDebug.Log("OnNotiBroadcastingItem_Game");

		quarotor.NotiBroadcastingItem ptr = obj as quarotor.NotiBroadcastingItem;

		FunDebug.Log("OnNotiBroadcastingItem_Game - eType: {0}, strNickName: {1}, nItemId: {2}", ptr.eType, ptr.strNickName, ptr.infoIntergrationItem.nItemId);

		string strMessage = string.Empty;

		if( ptr.eType == landario.BroadcastingType.Broadcasting_Item_Get )
		{
			if( ptr.infoIntergrationItem.eItemType == landario.ItemType.Equip )
			{
				ItemLowData.EquipmentInfo equipmentData = Immortal<LowDataMgr>.instance.GetEquipmentData(ptr.infoIntergrationItem.nItemId);

				// nEnchantSpecified is the protobuf-net flag saying the optional field was sent.
				// Only a sent and positive enchant picks locale 70305, which takes the extra
				// enchant argument; otherwise 70304 is used without it.
				if( ptr.infoIntergrationItem.nEnchantSpecified && ptr.infoIntergrationItem.nEnchant > 0 )
				{
					strMessage = string.Format(Immortal<LowDataMgr>.instance.GetLocale(70305).title, ptr.strNickName, UIMgr.GetTierColorToBBCode(equipmentData.itemTier), UIMgr.GetTierName(equipmentData.itemTier, false), ptr.infoIntergrationItem.nEnchant, Immortal<LowDataMgr>.instance.GetLocale(equipmentData.itemName).title);
				}
				else
				{
					strMessage = string.Format(Immortal<LowDataMgr>.instance.GetLocale(70304).title, ptr.strNickName, UIMgr.GetTierColorToBBCode(equipmentData.itemTier), UIMgr.GetTierName(equipmentData.itemTier, false), Immortal<LowDataMgr>.instance.GetLocale(equipmentData.itemName).title);
				}

			}
			else if( ptr.infoIntergrationItem.eItemType == landario.ItemType.Rune )
			{
				// Rune and all other item types use the same 70304 format, with their data read
				// from GetRuneInfo or GetItemData.
				ItemLowData.RuneInfo runeData = Immortal<LowDataMgr>.instance.GetRuneInfo(ptr.infoIntergrationItem.nItemId);

				strMessage = string.Format(Immortal<LowDataMgr>.instance.GetLocale(70304).title, ptr.strNickName, UIMgr.GetTierColorToBBCode(runeData.itemTier), UIMgr.GetTierName(runeData.itemTier, false), Immortal<LowDataMgr>.instance.GetLocale(runeData.itemName).title);
			}
			else
			{
				ItemLowData.DataInfo itemData = Immortal<LowDataMgr>.instance.GetItemData(ptr.infoIntergrationItem.nItemId);

				strMessage = string.Format(Immortal<LowDataMgr>.instance.GetLocale(70304).title, ptr.strNickName, UIMgr.GetTierColorToBBCode(itemData.itemTier), UIMgr.GetTierName(itemData.itemTier, false), Immortal<LowDataMgr>.instance.GetLocale(itemData.itemName).title);
			}
		}
		else if( ptr.eType == landario.BroadcastingType.Broadcasting_Item_Enchant )
		{
			// Enchant broadcasts build a message only for equipment, using locale 70306 with the
			// enchant level.
			if( ptr.infoIntergrationItem.eItemType == landario.ItemType.Equip )
			{
				ItemLowData.EquipmentInfo equipmentData = Immortal<LowDataMgr>.instance.GetEquipmentData(ptr.infoIntergrationItem.nItemId);

				strMessage = string.Format(Immortal<LowDataMgr>.instance.GetLocale(70306).title, ptr.strNickName, UIMgr.GetTierColorToBBCode(equipmentData.itemTier), UIMgr.GetTierName(equipmentData.itemTier, false), ptr.infoIntergrationItem.nEnchant, Immortal<LowDataMgr>.instance.GetLocale(equipmentData.itemName).title);
			}
		}

		// For a broadcast type or item type that no branch handles, strMessage is still
		// string.Empty when it is sent here.
		ChatMgr.SendBroadCastSystemMsg(strMessage, eChatType.Chat_BroadCast_GetItem);
	}

	/// <summary>
	/// Records an elite stage opened with ruby and applies the resulting currency change.
	/// </summary>
	private void OnResponseOpenEliteStageByRuby_Game(object obj)
	{
		FunDebug.Log("OnResponseOpenEliteStageByRuby_Game");

		quarotor.ResOpenEliteStageByRuby info = obj as quarotor.ResOpenEliteStageByRuby;
		NetData data = Immortal<NetData>.instance;

		// 루비로 획득한 스테이지 정보를 셋팅한다.
		if( data._EliteDungeonInfo.list_RubyOpenStage.Find(indata => indata == info.nStageId) == 0 )
		{
			// List<int>.Find returns 0 when nothing matches, so the stage id is added only when it
			// is not already in the list.
			data._EliteDungeonInfo.list_RubyOpenStage.Add(info.nStageId);
		}

		// 개방한 골드와 루비를 셋팅한다.
		data._AssetData.SetChange(info.infoChangeMoney);
	}

	/// <summary>
	/// Stores the monster kill progress of one elite stage, keyed by stage id.
	/// </summary>
	private void OnResponseStageMonsterKillCount_Game(object obj)
	{
		FunDebug.Log("OnResponseStageMonsterKillCount_Game");

		quarotor.ResStageMonsterKillCount info = obj as quarotor.ResStageMonsterKillCount;

		// A response without kill info leaves the stored data untouched.
		if( info.infoStageMonsterKill == null )
			return;

		// An existing entry is refreshed in place through Set, and a new stage gets a new
		// EliteDungeon_MonsterKillInfo built from the message.
		if( Immortal<NetData>.instance._EliteDungeonInfo.dic_MonsterKillInfo.ContainsKey(info.infoStageMonsterKill.nStageId) )
			Immortal<NetData>.instance._EliteDungeonInfo.dic_MonsterKillInfo[info.infoStageMonsterKill.nStageId].Set(info.infoStageMonsterKill);
		else
			Immortal<NetData>.instance._EliteDungeonInfo.dic_MonsterKillInfo.Add(info.infoStageMonsterKill.nStageId, new NetData.EliteDungeon_MonsterKillInfo(info.infoStageMonsterKill));
	}

	/// <summary>
	/// Applies a unit's new weapon id and enchant count and rebuilds its weapon effect. If the unit
	/// with that cuid is not loaded, nothing changes.
	/// </summary>
	private void OnNotifyChangeWeaponEnchantCount_Game(object obj)
	{
		FunDebug.Log("OnNotifyChangeWeaponEnchantCount_Game");

		quarotor.NotiChangeWeaponEnchantCount ptr = obj as quarotor.NotiChangeWeaponEnchantCount;

		Unit changeUnit = Immortal<CharacterMgr>.instance.GetUnit_Cuid((uint)ptr.nCuid, false);

		if( changeUnit != null )
		{
			changeUnit.MainUnitData.WeaponEnchantCount = ptr.nWeaponEnchantCount;
			changeUnit.MainUnitData.WeaponId = ptr.nWeaponId;
			changeUnit.CreateWeaponEffectCheck = false;
			changeUnit.SetWeaponEffect(); // 새로 이펙트 를 붙일 수 있게 한다

			// Only a change to the player's own character raises WeaponeEffectChange, with the
			// weapon id and the enchant count.
			if( changeUnit.MainUnitData.nCuid == Immortal<NetData>.instance.MainUnit.nCuid )
			{
				EventListner.instance.TriggerEvent("WeaponeEffectChange",ptr.nWeaponId, ptr.nWeaponEnchantCount);
			}
		}
	}

	/// <summary>
	/// Consumes a crafting design. The carried weight is set from the server, the design stack is
	/// reduced, and the design id is recorded as used.
	/// </summary>
	private void OnResUseMakeDesign_Game(object obj)
	{
		FunDebug.Log("OnResUseMakeDesign_Game");


		quarotor.ResUseMakeDesign ptr = obj as quarotor.ResUseMakeDesign;
		FunDebug.Log("Use Make Design Id : {0}", ptr.nDesignId);
		Immortal<NetData>.instance._nCurrentWeight	= ptr.nCurrentWeight;

		NetData.ItemData design_data = Immortal<NetData>.instance.GetItem(ptr.nDesignId);
		if(design_data != null)
		{
			// For example, a stack of 3 with nCount 1 drops to 2 and raises AddItemToInven with
			// the item. A stack of 1 drops to 0 and raises ItemUpdate with null instead.
			design_data.nCount -= (int)ptr.nCount;
			if(design_data.nCount > 0)
			{
				EventListner.instance.TriggerEvent("AddItemToInven",design_data);
			}
			else
			{
				EventListner.instance.TriggerEvent("ItemUpdate",null);
			}
		}

		// Each design id is recorded only once in ListMakeDesignId.
		if(!Immortal<NetData>.instance.ListMakeDesignId.Contains(ptr.nDesignId))
		{
			Immortal<NetData>.instance.ListMakeDesignId.Add(ptr.nDesignId);
		}
		// This event fires after the list update in every case, with whatever design_data holds,
		// including null when the design was not in the inventory.
		EventListner.instance.TriggerEvent("AddItemToInven",design_data);
}

	/// <summary>
	/// Applies an alchemy result. Consumed entries are processed first, then produced entries, and
	/// the currency change comes last. ListRewardItem is rebuilt so it holds only this response's
	/// rewards.
	/// </summary>
	private void OnResAlchemyMakeItem_Game(object obj)
	{
		FunDebug.Log("OnResAlchemyMakeItem_Game");

		quarotor.ResAlchemyMakeItem ptr = obj as quarotor.ResAlchemyMakeItem;

		Immortal<NetData>.instance.ListRewardItem.Clear();

		for (int i = 0; i < ptr.listDeleteItem.Count; i++)
		{
			FunDebug.Log("Alchemy Make Item Delete Item Id : {0}, Type : {1}, Count : {2}", ptr.listDeleteItem[i].nItemId, ptr.listDeleteItem[i].eItemType, ptr.listDeleteItem[i].nCount);
			// Equipment is identified by its unique nIuid and removed. Other items are matched by
			// item id and their stack is adjusted by adding the entry's nCount, and an item not
			// yet held is created with that count.
			if (ptr.listDeleteItem[i].eItemType == landario.ItemType.Equip)
			{
				Immortal<NetData>.instance.RemoveEquipItem(ptr.listDeleteItem[i].nIuid);
			}

			else
			{
				NetData.ItemData data = Immortal<NetData>.instance.GetItem(ptr.listDeleteItem[i].nItemId);
				if (data != null)
				{
					data.nCount += ptr.listDeleteItem[i].nCount;
				}
				else
				{
					data = new NetData.ItemData();
					data.nItemId = ptr.listDeleteItem[i].nItemId;
					data.nCount = ptr.listDeleteItem[i].nCount;
					Immortal<NetData>.instance.AddItem(data);
				}
			}
		}

		// Produced entries: equipment becomes a new unmounted EquipItemData, while other items are
		// merged into the existing stack by item id.
		for (int j = 0; j < ptr.listAddItem.Count; j++)
		{
			FunDebug.Log("Alchemy Make Item Add Item Id : {0}, Type : {1}, Count : {2}", ptr.listAddItem[j].nItemId, ptr.listAddItem[j].eItemType, ptr.listAddItem[j].nCount);
			if (ptr.listAddItem[j].eItemType == landario.ItemType.Equip)
			{
				// Equipment in item group 14 is not added to the inventory; its item id goes to
				// AddCostumeList instead and it is not added to ListRewardItem.
				if (ptr.listAddItem[j].nItemGroup != 14)
				{
					NetData.EquipItemData data = new NetData.EquipItemData();
					data.eSlot = eEquipMountSlot.Empty;
					data.nIuid = ptr.listAddItem[j].nIuid;
					data.nItemId = ptr.listAddItem[j].nItemId;
					data.nEnchant = ptr.listAddItem[j].nEnchant;

					// AddEquipItem's flag is false only in PROLOGUE game mode.
					Immortal<NetData>.instance.AddEquipItem(data, !(G_GameInfo.GameMode == GAME_MODE.PROLOGUE));

					// ListGetEquipId keeps each equipment item id once, however many copies are
					// made.
					if(!Immortal<NetData>.instance.ListGetEquipId.Contains(data.nItemId))
					{
						Immortal<NetData>.instance.ListGetEquipId.Add(data.nItemId);
					}

					EventListner.instance.TriggerEvent("AddItemToInven",data);

					// Each equipment piece is listed as a reward with count 1.
					Immortal<NetData>.instance.ListRewardItem.Add(new NetData.DropItemInfo(data, 1));
				}

				else
				{
					Immortal<NetData>.instance.AddCostumeList(ptr.listAddItem[j].nItemId);
				}
			}
			else
			{
				NetData.ItemData data = Immortal<NetData>.instance.GetItem(ptr.listAddItem[j].nItemId);
				if (data != null)
				{
					data.nCount += ptr.listAddItem[j].nCount;
				}
				else
				{
					data = new NetData.ItemData();
					data.nItemId = ptr.listAddItem[j].nItemId;
					data.nCount = ptr.listAddItem[j].nCount;
					Immortal<NetData>.instance.AddItem(data);
				}

				// Stackable rewards carry the produced count. The DropItemInfo references the
				// whole inventory stack, so its item can show more than was produced.
				Immortal<NetData>.instance.ListRewardItem.Add(new NetData.DropItemInfo(data, (uint)ptr.listAddItem[j].nCount));
			}
		}

		FunDebug.Log("Alchemy Make Item Change Money Gold : {0}", ptr.infoChangeMoney.nGold);
		FunDebug.Log("Alchemy Make Item Current Weight : {0}", ptr.nCurrentWeight);

		// The weight is only logged here, and only the currency change is applied.
		Immortal<NetData>.instance._AssetData.SetChange(ptr.infoChangeMoney);

	}

	/// <summary>
	/// Applies a compose result with the same steps and order as OnResAlchemyMakeItem_Game. The
	/// only difference is that new equipment also copies isHoly into isBlessing. Its log lines
	/// reuse the alchemy wording.
	/// </summary>
	private void OnResComposeMakeItem_Game(object obj)
	{
		FunDebug.Log("OnResComposeMakeItem_Game");

		quarotor.ResComposeMakeItem ptr = obj as quarotor.ResComposeMakeItem;

		Immortal<NetData>.instance.ListRewardItem.Clear();

		for (int i = 0; i < ptr.listDeleteItem.Count; i++)
		{
			FunDebug.Log("Alchemy Make Item Delete Item Id : {0}, Type : {1}, Count : {2}", ptr.listDeleteItem[i].nItemId, ptr.listDeleteItem[i].eItemType, ptr.listDeleteItem[i].nCount);
			if (ptr.listDeleteItem[i].eItemType == landario.ItemType.Equip)
			{
				Immortal<NetData>.instance.RemoveEquipItem(ptr.listDeleteItem[i].nIuid);
			}

			else
			{
				NetData.ItemData data = Immortal<NetData>.instance.GetItem(ptr.listDeleteItem[i].nItemId);
				if (data != null)
				{
					data.nCount += ptr.listDeleteItem[i].nCount;
				}
				else
				{
					data = new NetData.ItemData();
					data.nItemId = ptr.listDeleteItem[i].nItemId;
					data.nCount = ptr.listDeleteItem[i].nCount;
					Immortal<NetData>.instance.AddItem(data);
				}
			}
		}

		for (int j = 0; j < ptr.listAddItem.Count; j++)
		{
			FunDebug.Log("Alchemy Make Item Add Item Id : {0}, Type : {1}, Count : {2}", ptr.listAddItem[j].nItemId, ptr.listAddItem[j].eItemType, ptr.listAddItem[j].nCount);
			if (ptr.listAddItem[j].eItemType == landario.ItemType.Equip)
			{
				if (ptr.listAddItem[j].nItemGroup != 14)
				{
					NetData.EquipItemData data = new NetData.EquipItemData();
					data.eSlot = eEquipMountSlot.Empty;
					data.nIuid = ptr.listAddItem[j].nIuid;
					data.nItemId = ptr.listAddItem[j].nItemId;
					data.nEnchant = ptr.listAddItem[j].nEnchant;
					// The server's isHoly flag is stored on the client item as isBlessing.
					data.isBlessing = ptr.listAddItem[j].isHoly;

					Immortal<NetData>.instance.AddEquipItem(data, !(G_GameInfo.GameMode == GAME_MODE.PROLOGUE));

					if(!Immortal<NetData>.instance.ListGetEquipId.Contains(data.nItemId))
					{
						Immortal<NetData>.instance.ListGetEquipId.Add(data.nItemId);
					}

					EventListner.instance.TriggerEvent("AddItemToInven",data);

					Immortal<NetData>.instance.ListRewardItem.Add(new NetData.DropItemInfo(data, 1));
				}

				else
				{
					Immortal<NetData>.instance.AddCostumeList(ptr.listAddItem[j].nItemId);
				}
			}
			else
			{
				NetData.ItemData data = Immortal<NetData>.instance.GetItem(ptr.listAddItem[j].nItemId);
				if (data != null)
				{
					data.nCount += ptr.listAddItem[j].nCount;
				}
				else
				{
					data = new NetData.ItemData();
					data.nItemId = ptr.listAddItem[j].nItemId;
					data.nCount = ptr.listAddItem[j].nCount;
					Immortal<NetData>.instance.AddItem(data);
				}

				Immortal<NetData>.instance.ListRewardItem.Add(new NetData.DropItemInfo(data, (uint)ptr.listAddItem[j].nCount));
			}
		}

		FunDebug.Log("Alchemy Make Item Change Money Gold : {0}", ptr.infoChangeMoney.nGold);
		FunDebug.Log("Alchemy Make Item Current Weight : {0}", ptr.nCurrentWeight);

		Immortal<NetData>.instance._AssetData.SetChange(ptr.infoChangeMoney);

	}

	/// <summary>
	/// Marks a quick slot as opened by the server without a purchase and asks listeners to redraw
	/// the slot lock state.
	/// </summary>
	private void OnNotiQuickSlotAutoOpen_Game(object obj)
	{
		FunDebug.Log("OnNotiQuickSlotAutoOpen_Game");

		quarotor.NotiQuickSlotAutoOpen ptr = obj as quarotor.NotiQuickSlotAutoOpen;

		FunDebug.Log("Quick Slot Auto Open Item Id: {0}, Slot Num {1}", ptr.infoQuickSlot.nItemId, ptr.infoQuickSlot.nSlotNum);

		// _quickSlotDic is indexed directly by the slot number, so the slot entry must already
		// exist.
		Immortal<NetData>.instance._quickSlotDic[ptr.infoQuickSlot.nSlotNum].isOpen = true;

		EventListner.instance.TriggerEvent("UpdataQuickSlotLockInfo");
	}

	/// <summary>
	/// Opens a quick slot requested by the player. Any ruby cost comes as infoChangeMoney, which
	/// can be null when nothing was charged.
	/// </summary>
	private void OnResQuickSlotAdd_Game(object obj)
	{
		FunDebug.Log("OnResQuickSlotAdd_Game");

		quarotor.ResQuickSlotAdd ptr = obj as quarotor.ResQuickSlotAdd;

		if( ptr.infoChangeMoney != null )
			FunDebug.Log("Quick Slot Open Item Id: {0}, Slot Num {1}, Ruby : {2}", ptr.infoQuickSlot.nItemId, ptr.infoQuickSlot.nSlotNum, ptr.infoChangeMoney.nRuby);
		else
			FunDebug.Log("Quick Slot Open Item Id: {0}, Slot Num {1}", ptr.infoQuickSlot.nItemId, ptr.infoQuickSlot.nSlotNum);

		Immortal<NetData>.instance._quickSlotDic[ptr.infoQuickSlot.nSlotNum].isOpen = true;

		// The currency change is applied only when the message carries one.
		if( ptr.infoChangeMoney != null )
			Immortal<NetData>.instance._AssetData.SetChange(ptr.infoChangeMoney);

		EventListner.instance.TriggerEvent("UpdataQuickSlotLockInfo");
	}

	/// <summary>
	/// Links a quick slot to an inventory item by item id and raises UpdateQuickSlotData.
	/// </summary>
	private void OnResQuickSlotItemUpdate_Game(object obj)
	{
		FunDebug.Log("OnResQuickSlotItemUpdate_Game");

		quarotor.ResQuickSlotItemUpdate ptr = obj as quarotor.ResQuickSlotItemUpdate;

		FunDebug.Log("Quick Slot Item Update ItemId: {0}, Slot Num {1}", ptr.infoQuickSlot.nItemId, ptr.infoQuickSlot.nSlotNum);

		// ItemLink holds whatever GetItem returns for the id, which is null when the item is not
		// held.
		Immortal<NetData>.instance._quickSlotDic[ptr.infoQuickSlot.nSlotNum].ItemLink = Immortal<NetData>.instance.GetItem(ptr.infoQuickSlot.nItemId);

		EventListner.instance.TriggerEvent("UpdateQuickSlotData");
	}

	/// <summary>
	/// Handles potion use in the tutorial. It applies only when the server's suid is the player's
	/// own, and otherwise the message is ignored.
	/// </summary>
	private void OnResTutorialUsePotion_Game(object obj)
	{
		FunDebug.Log("OnResTutorialUsePotion_Game");

		quarotor.ResTutorialUsePotion ptr = obj as quarotor.ResTutorialUsePotion;

		FunDebug.Log("Tutorial Use Potion - Item Id : {0}, Use Count : {1}, Suid : {2}", ptr.nItemId, ptr.nUseCount, ptr.nSuid);

		if (Immortal<NetData>.instance.MainUnit.nSuid == ptr.nSuid)
		{
			// HP포션 진행
			NetData.ItemData data = Immortal<NetData>.instance.GetItem(ptr.nItemId);
			// A potion not in the inventory is skipped, as in OnResponseUsePotion_Game.
			if (data != null)
				data.nCount += ptr.nUseCount;
			Immortal<NetData>.instance._nCurrentWeight = ptr.nCurrentWeight; // 무게 수정
			// Three fixed potion ids get their nDummyCount from the matching dungeon counts in the
			// message. Each is created when missing, and each is passed to AddItem whether it was
			// fetched or newly created.
			NetData.ItemData hpPotion = Immortal<NetData>.instance.GetItem(1501001);
			if (hpPotion == null)
			{
				hpPotion = new NetData.ItemData();
				hpPotion.nItemId = 1501001;
			}

			hpPotion.nDummyCount = (int)ptr.nDungeonHpPotion;
			Immortal<NetData>.instance.AddItem(hpPotion);
			NetData.ItemData smPotion = Immortal<NetData>.instance.GetItem(1501002);

			if (smPotion == null)
			{
				smPotion = new NetData.ItemData();
				smPotion.nItemId = 1501002;
			}

			smPotion.nDummyCount = (int)ptr.nDungeonSpeedPotion;
			Immortal<NetData>.instance.AddItem(smPotion);
			NetData.ItemData trPotion = Immortal<NetData>.instance.GetItem(1501003);

			if (trPotion == null)
			{
				trPotion = new NetData.ItemData();
				trPotion.nItemId = 1501003;
			}

			trPotion.nDummyCount = (int)ptr.nDungeonTransformPotion;
			Immortal<NetData>.instance.AddItem(trPotion);
			// USE_POTION is raised first, then AddItemToInven with the used potion, which is null
			// when it was not in the inventory.
			EventListner.instance.TriggerEvent("USE_POTION");
			EventListner.instance.TriggerEvent("AddItemToInven", data);
		}
	}

	/// <summary>
	/// Removes a member from the player's guild member list by member id, then raises
	/// GuildStandByJoinCancle and CheckMainTabDot for the member management page.
	/// </summary>
	private void OnNotiGuildOtherStandByJoinDelete_Game(object obj)
	{
		FunDebug.Log("OnResTutorialUsePotion_Game");

		quarotor.NotiGuildOtherStandByJoinDelete ptr = obj as quarotor.NotiGuildOtherStandByJoinDelete;

		FunDebug.Log("guild Member Delete - Member Cuid : {0}", ptr.nMemberId);

		Immortal<NetData>.instance.RemoveGuildMemeberInfo(Immortal<NetData>.instance._userGuildMemberList, ptr.nMemberId);

		EventListner.instance.TriggerEvent("GuildStandByJoinCancle");
		EventListner.instance.TriggerEvent("CheckMainTabDot",eGUILDPAGESTATE.Main_MemberManagement);
	}

	/// <summary>
	/// Refreshes the daily dungeon remaining counts. Only tickets already stored are updated,
	/// unlike the purchase handler, so a ticket type not yet known on the client is skipped.
	/// </summary>
	private void OnNotiDailyDungeonInfoRefresh_Game(object obj)
	{
		FunDebug.Log("OnNotiDailyDungeonInfoRefresh_Game");

		quarotor.NotiDailyDungeonInfoRefresh ptr = obj as quarotor.NotiDailyDungeonInfoRefresh;

		NetData.TicketData Ticket = Immortal<NetData>.instance.GetTicket(eTicket.Abyss_Ticket);
		if( Ticket != null )
		{
			Ticket.FreeRemainCount = ptr.infoAbyssRemain.nFreeRemainCount;
			Ticket.PayRemainCount = ptr.infoAbyssRemain.nPayRemainCount;
		}

		Ticket = Immortal<NetData>.instance.GetTicket(eTicket.Colosseum_Ticket);
		if (Ticket != null)
		{
			// The Colosseum ticket takes a remaining time in milliseconds rather than a free
			// count, and its reward remaining count is stored on NetData.
			Ticket.RemainTime = ptr.infoColosseumRemain.nRemainTimeMSec;
			Ticket.PayRemainCount = ptr.infoColosseumRemain.nPayRemainCount;
			Immortal<NetData>.instance.IsColoseumRewardCount = ptr.infoColosseumRemain.nRewardRemainCount;
		}
		Ticket = Immortal<NetData>.instance.GetTicket(eTicket.GoldDungeon_Ticket);
		if( Ticket != null )
		{
            Ticket.FreeRemainCount = ptr.infoGoldDungeon.nFreeRemainCount;
            Ticket.PayRemainCount = ptr.infoGoldDungeon.nPayRemainCount;
        }

		Ticket = Immortal<NetData>.instance.GetTicket(eTicket.ChampionBridge_Ticket);
		if (Ticket != null)
		{
			Ticket.FreeRemainCount = ptr.infoChampionBridgeRemain.nFreeRemainCount;
			Ticket.PayRemainCount = ptr.infoChampionBridgeRemain.nPayRemainCount;
			Immortal<NetData>.instance.IsChampionBridgeRewardCount = ptr.infoChampionBridgeRemain.nRewardRemainCount;
		}

		Ticket = Immortal<NetData>.instance.GetTicket(eTicket.GuildDungeon_Ticket);
		if( Ticket != null )
		{
            Ticket.FreeRemainCount = ptr.infoGuildDungeon.nFreeRemainCount;
            Ticket.PayRemainCount = ptr.infoGuildDungeon.nPayRemainCount;
        }

		Ticket = Immortal<NetData>.instance.GetTicket(eTicket.FantasyDungeon_Ticket);
		if (Ticket != null)
		{
			Ticket.FreeRemainCount = ptr.infoIllusionDungeon.nFreeRemainCount;
			Ticket.PayRemainCount = ptr.infoIllusionDungeon.nPayRemainCount;
		}

		// The infinity dungeon values are written unconditionally, since they are not stored as a
		// ticket.
		Immortal<NetData>.instance.nLastClearInfinityId = ptr.infoInfinityDungeon.nLastClearId;
		Immortal<NetData>.instance.IsInfiniteRewardCount = ptr.infoInfinityDungeon.nRewardRemainCount;

		// DailyDungeonRefresh is raised once after all updates.
		EventListner.instance.TriggerEvent("DailyDungeonRefresh");
	}

	/// <summary>
	/// Announces the region boss reward ranks in broadcast chat and records when the next boss
	/// spawns.
	/// </summary>
	private void OnNotiBroadcastingRegionBossReward_Game(object obj)
	{
		FunDebug.Log("OnNotiBroadcastingRegionBossReward_Game");

		quarotor.NotiBroadcastingRegionBossReward ptr = obj as quarotor.NotiBroadcastingRegionBossReward;

		// The spawn time is the local clock plus the server's remaining seconds. For example, 90
		// remaining seconds gives now plus 1.5 minutes.
		Immortal<NetData>.instance.dtOpenStageBossSpawnTime = DateTime.Now.AddSeconds(ptr.nRegionBossRemainTime);

		LowDataMgr low_data = Immortal<LowDataMgr>.instance;

		string strMessage = string.Empty;
		// Ranks 1 to 3 map to locale 70309, 70310 and 70311. For any other rank the text from the
		// previous entry is kept, or "0" for the first entry.
		string strRank = "0";
		for( int i = 0; i < ptr.listBroadcastingRegionBossReward.Count; i++ )
		{
			FunDebug.Log("OnNotiBroadcastingRegionBossReward_Game - strNickName: {0}, nMonsterId: {1}, nRank : {2}", ptr.listBroadcastingRegionBossReward[i].strNickName, ptr.listBroadcastingRegionBossReward[i].nMonsterId, ptr.listBroadcastingRegionBossReward[i].nRanking);

			switch( ptr.listBroadcastingRegionBossReward[i].nRanking )
			{
				case 1:
				{
					strRank = low_data.GetLocale(70309).title;
				}
				break;
				case 2:
				{
					strRank = low_data.GetLocale(70310).title;
				}
				break;
				case 3:
				{
					strRank = low_data.GetLocale(70311).title;
				}
				break;
			}

			// One chat message is sent per reward entry, formatted from locale 70308 with the
			// nickname and the rank text.
			strMessage = string.Format(low_data.GetLocale(70308).title, ptr.listBroadcastingRegionBossReward[i].strNickName, strRank);

			ChatMgr.SendBroadCastSystemMsg(strMessage, eChatType.Chat_BroadCast_AreaBossGetItem);
		}

		// The boss visibility flag is cleared once, after every entry has been announced, even
		// when the list is empty.
		Immortal<NetData>.instance.isOpenStageBossVisible = false;
	}
}
