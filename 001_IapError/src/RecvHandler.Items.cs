/*
 * Applies server messages about kill rewards, enemy respawns, equipment, runes, store purchases,
 * extraction and selling to the client's shared NetData singleton, then raises named EventListner
 * events so listeners can refresh. Each handler takes an untyped object and casts it with `as` to
 * its message type, so a payload of another type becomes null and the first member access throws.
 * The reward handler is the largest: it sorts each dropped item by ItemType into money, equipment,
 * event items, tickets, runes or stackable items. Qualifying drops are queued in the class's
 * ExtractionItems and SellItems lists, which it then sends back through MClient. Money changes
 * arrive as change info and are applied through _AssetData.SetChange.
 */
using UnityEngine;
using System;
using quarotor;
using Fun;
using darkload_common_info;
using landario;
using System.Linq;
using System.Text.RegularExpressions;
using System.Text;

public partial class RecvHandler
{
    /// <summary>
    /// Order matters here: level, experience, bless and PvP values are applied first, then the
    /// drops are processed. Only after the loop are the summed money changes applied and the
    /// extraction and sell requests sent, so each request carries every qualifying drop from this
    /// one notification.
    /// </summary>
    void OnNotifyRewardMulti_Game(object obj)
    {
		FunDebug.Log( "OnNotifyRewardMulti_Game");
		
		NotiRewardMulti notiRewardMulti = obj as NotiRewardMulti;
		
		FunDebug.Log( "Reward - Die Suid : {0}, Add Exp : {1}, Add Level : {2}", notiRewardMulti.nDieSuid, notiRewardMulti.nAddExp, notiRewardMulti.nAddLevel);
		
		// Weight is overwritten on every notification, unlike the fields below that are guarded by
		// their Specified flags.
		Immortal<NetData>.instance._nCurrentWeight = notiRewardMulti.nCurrentWeight;
		
		// Runs only for a positive, present level gain. Stats and HP/MP are replaced with the
		// values carried by this message before the effect, sound and UI level-up run.
		if( notiRewardMulti.nAddLevelSpecified && notiRewardMulti.nAddLevel > 0 )			
		{
			Immortal<NetData>.instance.MainUnit.nLv += notiRewardMulti.nAddLevel;
			
			Immortal<NetData>.instance.MainUnit.SetStat( notiRewardMulti.infoStatPVP, eStatusType.PVP );	
			Immortal<NetData>.instance.MainUnit.SetStat( notiRewardMulti.infoStatPVE, eStatusType.PVE );		
			Immortal<NetData>.instance.MainUnit.SetCurrentHpMp( notiRewardMulti.infoHpMp );		
			
			Immortal< CharacterMgr >.instance.Leader.SpawnEffect( "Fx_levelup_01");
			
			Immortal<SoundHelper>.instance.PlaySound( "levelup", "ingame" );
			
			UIMgr.MainUnitLevelUp( Immortal<NetData>.instance.MainUnit.nLv );
		}
		
		// The branch below reads nAddLevel without its Specified flag: a zero level gain raises
		// only refreshEXP, and any other value raises the two wider status events instead.
		if( notiRewardMulti.nAddExpSpecified && notiRewardMulti.nAddExp != 0 )
		{
			Immortal<NetData>.instance.MainUnit.nExp += notiRewardMulti.nAddExp;

            if (notiRewardMulti.nAddLevel == 0)
            {
                Singleton<EventListner>.instance.TriggerEvent("refreshEXP");
            }
            else
            {
                Singleton<EventListner>.instance.TriggerEvent("refreshUserStatus");
                Singleton<EventListner>.instance.TriggerEvent("UserinfoUpdate");
            }

			// The gained experience is formatted with "N0", so 1500 becomes "1,500" in a culture
			// that groups by commas, followed by a space and the localized title.
			ChatMgr.SendNormalSystemMsg(string.Format("{0} {1}", notiRewardMulti.nAddExp.ToString("N0"), Immortal<LowDataMgr>.instance.GetLocale( 70099 ).title));			
		}
		
		// The bless total is stored only for group 1, but OnEllaBless fires for any group whose
		// group field is present.
		if( notiRewardMulti.infoEllaBless != null && notiRewardMulti.infoEllaBless.nGroupSpecified )
		{
			if( notiRewardMulti.infoEllaBless.nGroup == 1 )
			{
				Immortal<NetData>.instance.ellaBlessData.EllaBless = notiRewardMulti.infoEllaBless.nBlessTotalValue;
			}
			
			Singleton<EventListner>.instance.TriggerEvent( "OnEllaBless" );
		}
		
		// Unlike the level-up path, stats are replaced here only when the message carries them.
		// CharacterMgr then receives the main unit's suid cast to uint together with the new PvP
		// level.
		if( notiRewardMulti.nPvPTendencyLvSpecified )
		{
			Immortal<NetData>.instance.MainUnit.nPvpLv = notiRewardMulti.nPvPTendencyLv;
		
			if( notiRewardMulti.infoStatPVP != null )
				Immortal<NetData>.instance.MainUnit.SetStat( notiRewardMulti.infoStatPVP, eStatusType.PVP );
			
			if( notiRewardMulti.infoStatPVE != null )
				Immortal<NetData>.instance.MainUnit.SetStat( notiRewardMulti.infoStatPVE, eStatusType.PVE );
				
			Immortal<CharacterMgr>.instance.ChangePvpLv( (uint)Immortal<NetData>.instance.MainUnit.nSuid, notiRewardMulti.nPvPTendencyLv );		
		}
		
		if( notiRewardMulti.nPvPTendencySpecified )
		{
			Immortal<NetData>.instance.MainUnit.nPvpTendency = notiRewardMulti.nPvPTendency;
			
			Singleton<EventListner>.instance.TriggerEvent( "OnPvpInfo" );			
		}
		
		// Collects every Cost drop in the loop, so the money change is applied once after the loop
		// rather than once per drop.
		NetData.ChangeMonyInfo_Client addCostInfo = new NetData.ChangeMonyInfo_Client();
		
		// Both lists are emptied for each notification, so the requests sent after the loop
		// contain only items from this message.
		ExtractionItems.Clear();
		
		SellItems.Clear();
		
		for( int i = 0; i < notiRewardMulti.listDropItem.Count; i++ )
		{
			FunDebug.Log( "Drop Item Info - Item Id : {0}, Item Type : {1}, Item Group : {2}, Count : {3}", notiRewardMulti.listDropItem[i].nItemId, notiRewardMulti.listDropItem[i].eItemType ,notiRewardMulti.listDropItem[i].nItemGroup, notiRewardMulti.listDropItem[i].nCount );			
				
			if( notiRewardMulti.listDropItem[i].eItemType == ItemType.Cost )
			{
				// Group 1 is also added to the HUD's GetGoldValue counter. Every Cost group,
				// including 1, goes into addCostInfo as its CostType.
				if( notiRewardMulti.listDropItem[i].nItemGroup == 1 )
				{
					InGameHudPanel.GetGoldValue += notiRewardMulti.listDropItem[i].nCount;
				}
									
				addCostInfo.Add( (CostType)notiRewardMulti.listDropItem[i].nItemGroup, notiRewardMulti.listDropItem[i].nCount );
				
				Unit unit = Immortal<CharacterMgr>.instance.GetUnit( notiRewardMulti.nDieSuid, false );
				
				if( unit != null && Immortal<CharacterMgr>.instance.Leader != null && Immortal<CharacterMgr>.instance.Leader.Usable )
				{
					// Each drop's effect is delayed by its index times 0.2 seconds. For example,
					// the third drop (i = 2) starts 0.4 seconds after the first. The effect is
					// skipped when the dead unit or the leader is not available, but the money still counts.
					DropItem.DropAssets( notiRewardMulti.listDropItem[i], unit.cachedTransform, Immortal<CharacterMgr>.instance.Leader.cachedTransform, i * 0.2f );
				}
			}
			else if( notiRewardMulti.listDropItem[i].eItemType == ItemType.Equip )
			{							
				// ListGetEquipId is kept as a set of obtained item ids; an id already present is
				// not added again.
				if( !Immortal<NetData>.instance.ListGetEquipId.Contains( notiRewardMulti.listDropItem[i].nItemId ) )
				{
					Immortal<NetData>.instance.ListGetEquipId.Add( notiRewardMulti.listDropItem[i].nItemId );
				}					

				ItemLowData.EquipmentInfo equipmentInfo = Immortal<LowDataMgr>.instance.GetEquipmentData( notiRewardMulti.listDropItem[i].nItemId );
					
				// The table tier is the key used to look up AutoSellItemDic below.
				byte itemTier = equipmentInfo.itemTier;

                eEquipCategory equipCategory = (eEquipCategory)equipmentInfo.itemCategory;

                // A drop is queued for extraction only when all of these hold: its category is
                // Relic, the Pet/AutoPotionBuy store buff has remaining seconds, and
                // AutoSellItemDic holds true for its tier. A queued drop is not added to inventory
                // and shows no drop effect; only its iuid is kept.
                if( equipCategory == eEquipCategory.Relic && Immortal<NetData>.instance.GetStoreBuff( eStoreBuffType.Pet, eStoreBuffGroup.AutoPotionBuy ).RemainSec > 0 && Immortal<NetData>.instance.AutoBattle.AutoSellItemDic.ContainsKey( itemTier ) && Immortal<NetData>.instance.AutoBattle.AutoSellItemDic[ itemTier ] )
				{
					ExtractionItems.Add( notiRewardMulti.listDropItem[i].nIuid );
				}
				else
				{			
					// Any other equipment drop becomes an unequipped inventory item. It is
					// registered in inventory and in the drop object data before the inventory
					// event and the drop effect run.
					NetData.EquipItemData equipData = new NetData.EquipItemData();
					
					equipData.eSlot = eEquipMountSlot.Empty;
				
					equipData.nIuid = notiRewardMulti.listDropItem[i].nIuid;
					
					equipData.nItemId = notiRewardMulti.listDropItem[i].nItemId;
					
					Immortal<NetData>.instance.AddEquipItem( equipData );
					
					Immortal<NetData>.instance._dropItemObjectData.AddItemObject( equipData );
					
					Singleton<EventListner>.instance.TriggerEvent( "AddItemToInven", equipData );	
					
					Unit unit = Immortal<CharacterMgr>.instance.GetUnit( notiRewardMulti.nDieSuid, false );

                    if ( unit != null && Immortal<CharacterMgr>.instance.Leader != null && Immortal<CharacterMgr>.instance.Leader.Usable )
					{					
                        DropItem.DropAssets(notiRewardMulti.listDropItem[i], unit.cachedTransform, Immortal<CharacterMgr>.instance.Leader.cachedTransform, i * 0.2f);
					}
				}
			}
			else if( notiRewardMulti.listDropItem[i].eItemType == ItemType.Event && notiRewardMulti.listDropItem[i].nItemGroup == 1 )
			{
				// Event items of group 1 stack onto an existing entry or create a new one. Event
				// items of any other group skip this branch and reach the final else branch.
				NetData.ItemData itemData = Immortal<NetData>.instance.GetItem( notiRewardMulti.listDropItem[i].nItemId );
				
				if( itemData != null )
				{
					itemData.nCount += notiRewardMulti.listDropItem[i].nCount;
				}
				else
				{
					itemData = new NetData.ItemData();
				
					itemData.nItemId = notiRewardMulti.listDropItem[i].nItemId;
					
					itemData.nCount = notiRewardMulti.listDropItem[i].nCount;				
					
					Immortal<NetData>.instance.AddItem( itemData );
				}														
								
				Singleton<EventListner>.instance.TriggerEvent( "OnGetAlphabet" );			
			}
			else if( notiRewardMulti.listDropItem[i].eItemType == ItemType.Ticket )
			{
				NetData.TicketData ticketData = new NetData.TicketData();
				
				// For group 2 the drop count is stored as remaining time, cast first to uint and
				// then to float; every other group stores it as a free-use count.
				ticketData.TicketType = ( eTicket ) notiRewardMulti.listDropItem[i].nItemGroup;						
			
				if( notiRewardMulti.listDropItem[i].nItemGroup == 2 )
					ticketData.RemainTime = ( float ) ( uint ) notiRewardMulti.listDropItem[i].nCount;
				else
					ticketData.FreeRemainCount = ( uint ) notiRewardMulti.listDropItem[i].nCount;
				
				Immortal<NetData>.instance.AddTicketData( ticketData );				
			}
			else if( notiRewardMulti.listDropItem[i].eItemType == ItemType.Rune )
			{
				Debug.Log( "Add Rune : " + notiRewardMulti.listDropItem[i].nItemId );
				
				// Dropped runes arrive unplaced: no rune page and slot 0.
				NetData.RuneItemData runeData = new NetData.RuneItemData();
			
				runeData.nItemId = notiRewardMulti.listDropItem[i].nItemId;

				runeData.nIuid = notiRewardMulti.listDropItem[i].nIuid;

                runeData.nOptionID = notiRewardMulti.listDropItem[i].nAddOption;

				runeData.eRunePage = RuneSlotType.RuneSlotType_None;
				
				runeData.nSlot = 0;
				
				Immortal<NetData>.instance.AddRuneItem( runeData );
				
				Singleton<EventListner>.instance.TriggerEvent( "RunePageUpdate" );
			}
			else
			{
				// Covers Use items and every type not matched above. A drop is marked for selling
				// only when the store buff is active, its tier is flagged in AutoSellItemDic, and
				// it is a Use item of group 1.
				bool isSell = false;
				
				byte itemTier = Immortal<LowDataMgr>.instance.GetItemData( notiRewardMulti.listDropItem[i].nItemId ).itemTier;

                if (Immortal<NetData>.instance.GetStoreBuff(eStoreBuffType.Pet, eStoreBuffGroup.AutoPotionBuy).RemainSec > 0 && Immortal<NetData>.instance.AutoBattle.AutoSellItemDic.ContainsKey(itemTier) && Immortal<NetData>.instance.AutoBattle.AutoSellItemDic[itemTier] && notiRewardMulti.listDropItem[i].eItemType == ItemType.Use && notiRewardMulti.listDropItem[i].nItemGroup == 1)
				{						
					SellItemInfo sellItemInfo = new SellItemInfo();
									
					sellItemInfo.nItemId = notiRewardMulti.listDropItem[i].nItemId;
									
					sellItemInfo.nCount = notiRewardMulti.listDropItem[i].nCount;
					
					SellItems.Add( sellItemInfo );
					
					isSell = true;
				}	
				
				// The count is merged into inventory even for items queued for sale; selling later
				// is what takes them back out.
				NetData.ItemData itemData = Immortal<NetData>.instance.GetItem( notiRewardMulti.listDropItem[i].nItemId );
					
				if( itemData != null )
				{
					itemData.nCount += notiRewardMulti.listDropItem[i].nCount;
				}
				else
				{
					itemData = new NetData.ItemData();
				
					itemData.nItemId = notiRewardMulti.listDropItem[i].nItemId;
					
					itemData.nCount = notiRewardMulti.listDropItem[i].nCount;				
					
					Immortal<NetData>.instance.AddItem( itemData );
				}

	  			// Items queued for sale raise no inventory event, show no drop effect and add no
	  			// drop object.
	  			if( !isSell )
				{					
					Singleton<EventListner>.instance.TriggerEvent( "AddItemToInven", itemData );	
				
					Unit unit = Immortal<CharacterMgr>.instance.GetUnit( notiRewardMulti.nDieSuid, false );
					
                    if ( unit != null && Immortal<CharacterMgr>.instance.Leader != null && Immortal<CharacterMgr>.instance.Leader.Usable )
					{					
                        DropItem.DropAssets(notiRewardMulti.listDropItem[i], unit.cachedTransform, Immortal<CharacterMgr>.instance.Leader.cachedTransform, i * 0.2f);
					}
					
					Immortal<NetData>.instance._dropItemObjectData.AddItemObject( itemData, notiRewardMulti.listDropItem[i].nCount );
				}
			}	
		}
		
		// Called once after the loop even when no Cost drop was seen, in which case the change
		// info is the empty object created above.
		Immortal<NetData>.instance._AssetData.SetChange( addCostInfo );
		
		if( ExtractionItems.Count > 0 )
		{			
			// The callback ignores ResError replies; on success it only posts a chat line with the
			// mithril amount when present. Inventory removal is not done in this callback.
			Immortal< MClient >.instance.ExtractionItem( ExtractionItems, delegate( object message ) 
			{
				if (message is ResError) return;
				
				ResExtractionItem resExtractionItem = message as ResExtractionItem;
								
				if( resExtractionItem.infoChangeMoney.nMithrilSpecified )
				{	
					ChatMgr.SendNormalSystemMsg( string.Format( Immortal<LowDataMgr>.instance.GetLocale( 70100 ).title, resExtractionItem.infoChangeMoney.nMithril.ToString("N0") ) );					
				}				
			});
		}
		
		if( SellItems.Count > 0 )
		{
			// As with extraction, an error reply is ignored, and a success posts the gold amount
			// to chat only when the reply carries it.
			Immortal< MClient >.instance.SellItem( SellItems, delegate( object message ) 
			{
				if (message is ResError) return;
				
				ResSellItem resSellItem = message as ResSellItem;
								
				if( resSellItem.infoChangeMoney.nGoldSpecified )
				{
					ChatMgr.SendNormalSystemMsg( string.Format( Immortal<LowDataMgr>.instance.GetLocale( 70101 ).title, resSellItem.infoChangeMoney.nGold.ToString("N0") ) );					
				}
			});
		}
    }
	   
	/// <summary>
	/// Updates the stored spawn position with the full x, y and z when the suid is known.
	/// EnemySpawn fires even for an unknown suid.
	/// </summary>
	void OnNotifyRespawnSingle_Game( object obj )
	{
        NotiRespawnSingle notiRespawnSingle = obj as NotiRespawnSingle;

        FunDebug.Log("OnNotifyRespawnSingle_Game");

        if (Immortal<NetData>.instance.EnemySpawnInfoDic.ContainsKey(notiRespawnSingle.nSuid) == true)
        {
            Immortal<NetData>.instance.EnemySpawnInfoDic[notiRespawnSingle.nSuid].SpawnPos = new Vector3(notiRespawnSingle.infoPosition.infoPosition.x, notiRespawnSingle.infoPosition.infoPosition.y, notiRespawnSingle.infoPosition.infoPosition.z);
        }

        Singleton<EventListner>.instance.TriggerEvent("EnemySpawn", notiRespawnSingle.nSuid);
	}   
	
	/// <summary>
	/// Sets visibility and takes x and z from the message but keeps the stored y. For example, a
	/// stored (5, 2, 7) and a message position (10, 9, 3) give (10, 2, 3). An unknown suid is only
	/// logged, and EnemySpawn still fires.
	/// </summary>
	void OnNotifyRespawnMulti_Game( object obj )
	{
		NotiRespawnMulti notiRespawnMulti = obj as NotiRespawnMulti;
		
		FunDebug.Log( "OnNotifyRespawnMulti_Game");
		
		FunDebug.Log( "Respawn suid : {0}, Respawn Position : {1}, {2}, {3}, {4}", notiRespawnMulti.nSuid, notiRespawnMulti.infoPosition.infoPosition.x, notiRespawnMulti.infoPosition.infoPosition.y, notiRespawnMulti.infoPosition.infoPosition.z, notiRespawnMulti.isVisible );
				
        if (Immortal<NetData>.instance.EnemySpawnInfoDic.ContainsKey(notiRespawnMulti.nSuid) == true)
        {
			Immortal<NetData>.instance.EnemySpawnInfoDic[notiRespawnMulti.nSuid].visible = notiRespawnMulti.isVisible;
			
            Immortal<NetData>.instance.EnemySpawnInfoDic[notiRespawnMulti.nSuid].SpawnPos = new Vector3(notiRespawnMulti.infoPosition.infoPosition.x, Immortal<NetData>.instance.EnemySpawnInfoDic[notiRespawnMulti.nSuid].SpawnPos.y, notiRespawnMulti.infoPosition.infoPosition.z);
        }
        else
        {
            Debug.Log(">>>>>>>>>>>>>  ERROR Not Suid " + notiRespawnMulti.nSuid);
        }
		
        Singleton<EventListner>.instance.TriggerEvent("EnemySpawn", notiRespawnMulti.nSuid);
	}

	void OnResponseEquip_Game( object obj )
	{
		FunDebug.Log( "OnResponseEquip_Game");
		
		ResEquip resEquip = obj as ResEquip;
				
		// The equipped item's slot comes from the message slot converted by
		// NetData.convertEquipMountSlot; the same conversion is used again for the refresh event.
		NetData.EquipItemData equipData = Immortal<NetData>.instance.GetEquipitem( resEquip.nEquipIuid );			
		equipData.eSlot = NetData.convertEquipMountSlot( resEquip.eSlot );
		
		// The item displaced from the slot is cleared only when the message names one and it
		// exists locally.
		if( resEquip.nUnEquipIuidSpecified )
		{
			NetData.EquipItemData unEquipData = Immortal<NetData>.instance.GetEquipitem( resEquip.nUnEquipIuid );
			
			if( unEquipData != null )
			{
				unEquipData.eSlot = eEquipMountSlot.Empty;
			}
		}
		
		// Stats and HP/MP are always replaced by the server's values, so no local recalculation is
		// needed after a slot change.
		Immortal<NetData>.instance.MainUnit.SetStat( resEquip.infoStatPVP, eStatusType.PVP );	
		Immortal<NetData>.instance.MainUnit.SetStat( resEquip.infoStatPVE, eStatusType.PVE );		
		Immortal<NetData>.instance.MainUnit.SetCurrentHpMp( resEquip.infoHpMp );
		
		FunDebug.Log( "Equip Item - Slot : {0}, Equip Iuid : {1}, Unequip Iuid : {2}", resEquip.eSlot.ToString(), resEquip.nEquipIuid, resEquip.nUnEquipIuidSpecified ? resEquip.nUnEquipIuid : ( ulong ) 0 );

		Singleton<EventListner>.instance.TriggerEvent( "RefreshEquipWithInven", NetData.convertEquipMountSlot( resEquip.eSlot ) );
	}
	
	/// <summary>
	/// Clears the named item's slot when present and known, replaces stats and HP/MP, and raises
	/// the inventory refresh with the Empty slot. The log line prints nUnEquipIuid even when its
	/// Specified flag is off.
	/// </summary>
	void OnResponseUnEquip_Game( object obj )
	{
		FunDebug.Log( "OnResponseUnEquip_Game");
		
		ResUnEquip resUnEquip = obj as ResUnEquip;
				
		if( resUnEquip.nUnEquipIuidSpecified )
		{
			NetData.EquipItemData unEquipData = Immortal<NetData>.instance.GetEquipitem( resUnEquip.nUnEquipIuid );
			
			if( unEquipData != null )
			{
				unEquipData.eSlot = eEquipMountSlot.Empty;
			}
		}
				
		Immortal<NetData>.instance.MainUnit.SetStat( resUnEquip.infoStatPVP, eStatusType.PVP );	
		Immortal<NetData>.instance.MainUnit.SetStat( resUnEquip.infoStatPVE, eStatusType.PVE );
		Immortal<NetData>.instance.MainUnit.SetCurrentHpMp( resUnEquip.infoHpMp );
		
		FunDebug.Log( "Equip Item - UnEquip Iuid : {0}", resUnEquip.nUnEquipIuid );
		
		Singleton<EventListner>.instance.TriggerEvent( "RefreshEquipWithInven", eEquipMountSlot.Empty );		
	}
		
	void OnResponseRuneEquip_Game( object obj )
	{
		FunDebug.Log( "OnResponseRuneEquip_Game");
		
		ResRuneEquip resRuneEquip = obj as ResRuneEquip;
				
		FunDebug.Log( "Rune equip Info - Rune Iuid: {0}, Rune Slot Type : {1}, Slog : {2}", resRuneEquip.nRuneEquipIuid, resRuneEquip.nRuneSlotType ,resRuneEquip.usSlot );
		
		// Stats are replaced from the server before the rune lists change.
		Immortal<NetData>.instance.MainUnit.SetStat( resRuneEquip.infoStatPVP, eStatusType.PVP );	
		Immortal<NetData>.instance.MainUnit.SetStat( resRuneEquip.infoStatPVE, eStatusType.PVE );		
		Immortal<NetData>.instance.MainUnit.SetCurrentHpMp( resRuneEquip.infoHpMp );
		
        // The rune occupying the target slot on the target page is removed first. The equipped
        // rune is then looked up by iuid, given that page and slot, and passed to AddRuneItem
        // again.
        Immortal<NetData>.instance.RemoveRuneItem(resRuneEquip.usSlot, resRuneEquip.nRuneSlotType);
		
		NetData.RuneItemData runeData = Immortal<NetData>.instance.GetRuneitem( resRuneEquip.nRuneEquipIuid );		
		runeData.eRunePage = resRuneEquip.nRuneSlotType;
		runeData.nSlot = resRuneEquip.usSlot;
		Immortal<NetData>.instance.AddRuneItem( runeData );
	}
	
	void OnResponseUnRuneEquip_Game( object obj )
	{
		FunDebug.Log( "OnResponseUnRuneEquip_Game");
		
		ResUnRuneEquip resUnRuneEquip = obj as ResUnRuneEquip;
				
		FunDebug.Log( "Un Rune equip Info - Rune Iuid: {0}, Rune Slot Type : {1}, Money : {2}", resUnRuneEquip.nUnRuneEquipIuid, resUnRuneEquip.nBagSlot, resUnRuneEquip.infoChangeMoney.nGold );
		
		Immortal<NetData>.instance.MainUnit.SetStat( resUnRuneEquip.infoStatPVP, eStatusType.PVP );	
		Immortal<NetData>.instance.MainUnit.SetStat( resUnRuneEquip.infoStatPVE, eStatusType.PVE );		
		Immortal<NetData>.instance.MainUnit.SetCurrentHpMp( resUnRuneEquip.infoHpMp );
		
		// The removed rune returns to no page and takes the bag slot the server reports; the money
		// change is applied afterwards.
		NetData.RuneItemData runeData = Immortal<NetData>.instance.GetRuneitem( resUnRuneEquip.nUnRuneEquipIuid );		
		runeData.eRunePage = RuneSlotType.RuneSlotType_None;
		runeData.nSlot = resUnRuneEquip.nBagSlot;
		Immortal<NetData>.instance.AddRuneItem( runeData );	

		Immortal<NetData>.instance._AssetData.SetChange( resUnRuneEquip.infoChangeMoney );
	}
	
	void OnResponseRuneCompose_Game( object obj )
	{
		FunDebug.Log( "OnResponseRuneCompose_Game");
		
		ResRuneCompose resRuneCompose = obj as ResRuneCompose;
				
		FunDebug.Log( "Compose Rune Info - Rune Iuid: {0}, Rune Slot Type : {1}, Money : {2}, isSuccess : {3}", resRuneCompose.nRuneIuid, resRuneCompose.nItemId ,resRuneCompose.infoChangeMoney.nGold, resRuneCompose.isSuccess );
		
		// Every material rune is removed whether or not the compose succeeded.
		for( int i = 0; i < resRuneCompose.listMaterialIuid.Count; i++ )
		{
			Immortal<NetData>.instance.RemoveRuneItem( resRuneCompose.listMaterialIuid[ i ] );
		}		

        // Only a successful compose adds the result rune, unplaced on any page but kept in the
        // server's slot number. The money change below is applied in both cases.
        if (resRuneCompose.isSuccess)
        {
            NetData.RuneItemData runeData = new NetData.RuneItemData();

            runeData.nItemId = resRuneCompose.nItemId;

            runeData.nIuid = resRuneCompose.nRuneIuid;

            runeData.nOptionID = resRuneCompose.nOptionId;

            runeData.eRunePage = RuneSlotType.RuneSlotType_None;

            runeData.nSlot = resRuneCompose.nSlotNum;

            Immortal<NetData>.instance.AddRuneItem(runeData);
        }
		
		Immortal<NetData>.instance._AssetData.SetChange( resRuneCompose.infoChangeMoney );	
	}
	
	void OnResponseRuneSlotLvUp_Game(object obj)
	{
        FunDebug.Log("OnResponseRuneSlotLvUp_Game");

        ResRuneSlotLvUp resRuneSoltLvUp = obj as ResRuneSlotLvUp;

        FunDebug.Log(" Rune SlotLvUp Info - Rune Slot Type : {0}, Slog : {1}", resRuneSoltLvUp.nRuneSoltLv, resRuneSoltLvUp.isPvP);

        // The initial value is overwritten in both branches; isPvP alone picks the page whose
        // free-slot level is set.
        RuneSlotType runeslotType = RuneSlotType.RuneSlotType_PvE;
        if (resRuneSoltLvUp.isPvP == true)
            runeslotType = RuneSlotType.RuneSlotType_PvP;
        else
            runeslotType = RuneSlotType.RuneSlotType_PvE;
			
		Immortal<NetData>.instance.SetRunePageFreeSlotLevel( runeslotType, resRuneSoltLvUp.nRuneSoltLv );
		
		Singleton<EventListner>.instance.TriggerEvent( "RunePageUpdate" );
	}
	
	void OnResponseRunePremiumSlotOpen_Game(object obj)
	{
        FunDebug.Log("OnResponseRunePremiumSlotOpen_Game");

        ResRunePremiumSlotOpen resRunePremiumSlotOpen = obj as ResRunePremiumSlotOpen;

        FunDebug.Log("Rune PremiumSlotOpen Info - Rune Slot Type : {0}, Slot : {1}, Money : {2}", resRunePremiumSlotOpen.nPremiumSlotNum, resRunePremiumSlotOpen.nRuneSlotType, resRunePremiumSlotOpen.infoChangeMoney.nGold);
		
		// Marks the given premium slot of the page as open, then applies the cost.
		Immortal<NetData>.instance.SetRunePagePremiumSlotInfo( resRunePremiumSlotOpen.nRuneSlotType, resRunePremiumSlotOpen.nPremiumSlotNum, true );
				
		Immortal<NetData>.instance._AssetData.SetChange( resRunePremiumSlotOpen.infoChangeMoney );
	}
	
	void OnResponseBuyStoreItem_Game( object obj )
	{
		FunDebug.Log( "OnResponseBuyStoreItem_Game" );
		
		ResBuyStoreItem resBuyStoreItem = obj as ResBuyStoreItem;
		
		// Both lists are cleared first so they hold only this purchase's results, which the loop
		// below fills.
		Immortal< NetData >.instance._gachaDataList.Clear();
		Immortal<NetData>.instance.ListRewardItem.Clear();
		
		Immortal<NetData>.instance.vipData.AddVipBuffData( resBuyStoreItem.infoVipBuff );
		
		Immortal<NetData>.instance._AssetData.SetChange( resBuyStoreItem.infoChangeMoney );
		
		Immortal<UIMgr>.instance.AddRewardCost( resBuyStoreItem.infoChangeMoney );
		
		// Unlike the reward handler, weight is changed only when the message carries it.
		if( resBuyStoreItem.nCurrentWeightSpecified )
		{
			Immortal<NetData>.instance._nCurrentWeight = resBuyStoreItem.nCurrentWeight;
		}
		
		// nUseCount is added to the held count of the used item. A count still above zero raises
		// AddItemToInven; otherwise only ItemUpdate fires, and the entry is not deleted here.
		// Nothing happens when the item is not held.
		if( resBuyStoreItem.nUseItemIdSpecified )
		{
			FunDebug.Log( "Buy nUseItemId : {0}, nUseCount {1}", resBuyStoreItem.nUseItemId, resBuyStoreItem.nUseCount  );
					
			NetData.ItemData itemData = Immortal<NetData>.instance.GetItem( resBuyStoreItem.nUseItemId );
			
			if( itemData != null )
			{
				itemData.nCount += resBuyStoreItem.nUseCount;
				if( itemData.nCount > 0 )
					Singleton<EventListner>.instance.TriggerEvent( "AddItemToInven", itemData );	
                else
                    Singleton<EventListner>.instance.TriggerEvent("ItemUpdate");
			}
		}
		
		for( int i = 0; i < resBuyStoreItem.listItem.Count; i++ )
		{
			FunDebug.Log( "Buy Item Info - nItemId : {0}, Item Type : {1}, Item Group : {2}, Count : {3}", resBuyStoreItem.listItem[i].nItemId, resBuyStoreItem.listItem[i].eItemType ,resBuyStoreItem.listItem[i].nItemGroup, resBuyStoreItem.listItem[i].nCount );
			
			// Every bought item id is recorded here regardless of type, whereas the reward handler
			// records only equipment drops.
			if( !Immortal<NetData>.instance.ListGetEquipId.Contains( resBuyStoreItem.listItem[i].nItemId ) )
			{
				Immortal<NetData>.instance.ListGetEquipId.Add( resBuyStoreItem.listItem[i].nItemId );
			}					

			if (resBuyStoreItem.listItem[i].eItemType == ItemType.Equip)
			{
				// Group 14 equipment goes only into the costume list by id. Any other group
				// becomes unequipped equipment with its enchant level and isHoly as blessing, and
				// is added to the gacha list and to the reward list with a count of 1.
				if (resBuyStoreItem.listItem[i].nItemGroup != 14)
				{
					NetData.EquipItemData equipData = new NetData.EquipItemData();
				
					equipData.eSlot = eEquipMountSlot.Empty;
				
					equipData.nIuid = resBuyStoreItem.listItem[i].nIuid;
					
					equipData.nItemId = resBuyStoreItem.listItem[i].nItemId;
					
					equipData.nEnchant = resBuyStoreItem.listItem[i].nEnchant;
					
					equipData.isBlessing = resBuyStoreItem.listItem[i].isHoly;
				
					Immortal<NetData>.instance.AddEquipItem( equipData );
					
					Immortal<NetData>.instance.AddGachaData( equipData );
					
					Immortal<NetData>.instance.ListRewardItem.Add( new NetData.DropItemInfo( equipData, 1 ) );
					
					Singleton<EventListner>.instance.TriggerEvent( "AddItemToInven", equipData );	
				}
				else
				{
					Immortal<NetData>.instance.AddCostumeList( resBuyStoreItem.listItem[i].nItemId );
				}
			}
			else if( resBuyStoreItem.listItem[i].eItemType == ItemType.Ticket )
			{
				NetData.TicketData ticketData = new NetData.TicketData();
				
				ticketData.TicketType = ( eTicket ) resBuyStoreItem.listItem[i].nItemGroup;						
			
				// Same rule as for dropped tickets: group 2 stores the count as remaining time,
				// any other group as free uses.
				if( resBuyStoreItem.listItem[i].nItemGroup == 2 )
					ticketData.RemainTime = ( float ) ( uint ) resBuyStoreItem.listItem[i].nCount;
				else
					ticketData.FreeRemainCount = ( uint ) resBuyStoreItem.listItem[i].nCount;
				
				Immortal<NetData>.instance.AddTicketData( ticketData );				
			}
			else if( resBuyStoreItem.listItem[i].eItemType == ItemType.Rune )
			{
				// Bought runes are unplaced like dropped ones, and they go into the gacha data but
				// not into the reward list.
				NetData.RuneItemData runeData = new NetData.RuneItemData();
			
				runeData.nItemId = resBuyStoreItem.listItem[i].nItemId;
				
				runeData.nIuid = resBuyStoreItem.listItem[i].nIuid;
                
                runeData.nOptionID = resBuyStoreItem.listItem[i].nAddOption;

				runeData.eRunePage = RuneSlotType.RuneSlotType_None;
				
				runeData.nSlot = 0;
				
				Immortal<NetData>.instance.AddRuneItem( runeData );
				
				Singleton<EventListner>.instance.TriggerEvent( "RunePageUpdate" );
				
				Immortal<NetData>.instance.AddGachaData( runeData );
			}
			else if( resBuyStoreItem.listItem[i].eItemType == ItemType.Cost )
			{
				continue;
			}
			else
			{
				// Stackable items merge into an existing entry or create one. The reward list gets
				// the bought count, and both USE_POTION and AddItemToInven fire for every such
				// item.
				NetData.ItemData itemData = Immortal<NetData>.instance.GetItem( resBuyStoreItem.listItem[i].nItemId );
				
				if( itemData != null )
				{
					itemData.nCount += resBuyStoreItem.listItem[i].nCount;
				}
				else
				{
					itemData = new NetData.ItemData();
				
					itemData.nItemId = resBuyStoreItem.listItem[i].nItemId;
					
					itemData.nCount = resBuyStoreItem.listItem[i].nCount;					
					
					Immortal<NetData>.instance.AddItem( itemData );
				}
					
				Immortal<NetData>.instance.ListRewardItem.Add( new NetData.DropItemInfo( itemData, ( uint ) resBuyStoreItem.listItem[i].nCount ) );
					
				Singleton<EventListner>.instance.TriggerEvent( "USE_POTION" );
				Singleton<EventListner>.instance.TriggerEvent( "AddItemToInven", itemData );	
			}		
		}
		
		// Each store buff in the reply is added in order.
		for( int i = 0; i < resBuyStoreItem.listStoreBuff.Count; i++ )
		{
			FunDebug.Log( "Buy Store Item Info - Store Buff Id : {0}, Remain Time Second : {1}", resBuyStoreItem.listStoreBuff[i].nStoreBuffId, resBuyStoreItem.listStoreBuff[i].nRemainSec );
			
			Immortal<NetData>.instance.AddStoreBuff( resBuyStoreItem.listStoreBuff[i] );
		}		
	}
	
	void OnResponseExtractionItem_Game( object obj )
	{
		FunDebug.Log( "OnResponseExtractionItem_Game" );
		
		ResExtractionItem resExtractionItem = obj as ResExtractionItem;
		
		// Each extracted equipment item is removed by iuid. The mithril amount is only logged
		// here; the money itself comes through SetChange.
		for( int i = 0; i < resExtractionItem.listIuid.Count; i++ )
		{
			FunDebug.Log( "Extraction Item - iuid : {0}", resExtractionItem.listIuid[i] );
			
			Immortal<NetData>.instance.RemoveEquipItem( resExtractionItem.listIuid[ i ] );
		}
		
		if( resExtractionItem.infoChangeMoney.nMithrilSpecified )
		{	
			FunDebug.Log( "Extraction Item - Get HolyWater : {0}", resExtractionItem.infoChangeMoney.nMithril );	
		}				
		
		// Weight is overwritten from the reply after the money change.
		Immortal<NetData>.instance._AssetData.SetChange( resExtractionItem.infoChangeMoney );
		
		Immortal<NetData>.instance._nCurrentWeight = resExtractionItem.nCurrentWeight;
	}
	
	void OnResponseSellItem_Game( object obj )
	{
		FunDebug.Log( "OnResponseSellItem_Game" );
		
		ResSellItem resSellItem = obj as ResSellItem;
		
		// Each listed count is added to the held count, and the entry is deleted once the result
		// is zero or below. Items not held are skipped.
		for( int i = 0; i < resSellItem.listSellItemInfo.Count; i++ )
		{
			FunDebug.Log( "Sell Item - Item id : {0}, Count : {1}", resSellItem.listSellItemInfo[i].nItemId, resSellItem.listSellItemInfo[i].nCount );
			
			NetData.ItemData itemData = Immortal<NetData>.instance.GetItem( resSellItem.listSellItemInfo[i].nItemId );
			
			if( itemData != null )
			{
				itemData.nCount += resSellItem.listSellItemInfo[i].nCount;
				if( itemData.nCount <= 0 )
				{
					Immortal<NetData>.instance.DeleteItem( itemData.nItemId );					
				}
			}
		}
		if( resSellItem.infoChangeMoney.nGoldSpecified )
		{
			FunDebug.Log( "Sell Item - Get Gold : {0}", resSellItem.infoChangeMoney.nGold );						
		}
		
		// Money and weight come from the reply after the item counts are adjusted.
		Immortal<NetData>.instance._AssetData.SetChange( resSellItem.infoChangeMoney );
		
		Immortal<NetData>.instance._nCurrentWeight = resSellItem.nCurrentWeight;
	}
}
