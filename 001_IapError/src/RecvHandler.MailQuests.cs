/*
 * Handles server messages for mail, quests and quest rewards by writing each payload into the
 * shared NetData singleton and then firing EventListner events so listeners can refresh. Mail
 * handlers look mail up by id in _MailList and do one of three things: refresh it in place, drop
 * it when its state is not Exist or it is an expired blind-tab mail, or add it if it is new. Mail
 * item pickups and quest rewards share one dispatch on item type. Currency is batched into a
 * ChangeMonyInfo_Client, while equipment, costumes, tickets, runes and stackable items each go to
 * their own NetData store. Quest handlers add or replace quest entries and tell the quick slot
 * whether any goal was reached. Each handler casts its object argument to one message type, so it
 * must only be invoked with that message.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public partial class RecvHandler
{
	/// <summary>
	/// Applies one mail update to the cached copy. Mail not already in _MailList is ignored here;
	/// among these handlers only OnNotifyMailAdd_Game inserts new mail.
	/// </summary>
	void OnMailInfoUpdate_Game(object obj)
	{
		Fun.FunDebug.Log("OnMailInfoUpdate_Game");
		// The as cast yields null for any other message type, and the first field access below
		// would then throw a NullReferenceException.
		quarotor.ResMailInfoUpdate Info = obj as quarotor.ResMailInfoUpdate;

		Fun.FunDebug.Log("Update Mail Info - Mailid: {0}, Tab Type : {1}, Content Type : {2}, Sender Type : {3}, Item Type : {4}, Item Group : {5}, Item Id : {6}, Item Count : {7}, RegDate : {8}, ExpireDate : {9}"
				, Info.stMailInfo.nMailid, Info.stMailInfo.eTabType, Info.stMailInfo.nContentType, Info.stMailInfo.eSenderType
				, Info.stMailInfo.eItemType, Info.stMailInfo.nItemGroup, Info.stMailInfo.nItemId, Info.stMailInfo.nItemCount, Info.stMailInfo.strRegDate, Info.stMailInfo.strExpireDate);

		// Lookup is by nMailid. List.Find returns the first match or null, so if ids were
		// duplicated only the first entry would be touched.
		NetData.MailData tmpMailData = Immortal<NetData>.instance._MailList.Find(indata => indata.nMailid == Info.stMailInfo.nMailid);

		if(tmpMailData != null)
		{
            // Because && binds tighter than ||, this reads as (blind tab and expired) or (state
            // not Exist). Mail in any state but Exist is removed from every tab. Blind-tab mail is
            // removed once its expire time is at or before now; an expire string 10 seconds in the
            // past gives TotalSeconds of about -10 and removes it. Short-circuiting means
            // DateTime.Parse runs only for blind-tab mail, and it throws FormatException if the
            // string cannot be parsed.
            if (Info.stMailInfo.eTabType == landario.MailTabType.MAILTAB_BLIND && (System.DateTime.Parse(Info.stMailInfo.strExpireDate) - System.DateTime.Now).TotalSeconds <= 0 || Info.stMailInfo.eStateType != landario.MailStateType.Exist)
            {
                Immortal<NetData>.instance._MailList.Remove(tmpMailData);
            }
            else
            {
                // A live mail keeps its place in the list and receives the new info through its
                // Set method.
                tmpMailData.Set(Info.stMailInfo);
            }
		}

		// Fires even when no mail matched the id, so listeners refresh on every update message.
		Singleton<EventListner>.instance.TriggerEvent("MailUpdate", null);
	}

	/// <summary>
	/// Grants the single item taken from a mail, stores it by item type, updates currency and
	/// weight, then opens the received-item panel.
	/// </summary>
	void OnNotiMailTakeItemBox_Game(object obj)
	{
		Fun.FunDebug.Log("OnNotiMailTakeItemBox_Game");
		quarotor.NotiMailTakeItemBox Info = obj as quarotor.NotiMailTakeItemBox;

		Fun.FunDebug.Log("Take Item Info - nItemId : {0}, eItemType : {1}, nCount : {2}, nItemGroup : {3}"
				, Info.stTakeItem.nItemId, Info.stTakeItem.eItemType, Info.stTakeItem.nCount, Info.stTakeItem.nItemGroup);

		// Currency is collected in this batch and applied by the one SetChange call after the type
		// dispatch. For non-currency items the batch stays empty but is still passed.
		NetData.ChangeMonyInfo_Client Addinfo = new NetData.ChangeMonyInfo_Client();

		// Exactly one branch runs per item: Cost, Equip, Ticket, Rune, or any other type handled
		// as a stackable item.
		if (Info.stTakeItem.eItemType == landario.ItemType.Cost)
		{
			// The item group is cast straight to the CostType enum, and nCount is the amount added
			// for that currency.
			Addinfo.Add((landario.CostType)Info.stTakeItem.nItemGroup, Info.stTakeItem.nCount);
		}
		else if (Info.stTakeItem.eItemType == landario.ItemType.Equip)
		{
			// Equip items in group 14 are not built as equipment; they only go to AddCostumeList
			// by item id.
			if (Info.stTakeItem.nItemGroup != 14)
			{
				// The new equipment starts unmounted in the Empty slot and takes the server's
				// unique id, item id and enchant level.
				NetData.EquipItemData EquipInfo = new NetData.EquipItemData();

				EquipInfo.eSlot = eEquipMountSlot.Empty;
				EquipInfo.nIuid = Info.stTakeItem.nIuid;
				EquipInfo.nItemId = Info.stTakeItem.nItemId;
				EquipInfo.nEnchant = Info.stTakeItem.nEnchant;

                // The message's isHoly flag is stored under the name isBlessing.
                EquipInfo.isBlessing = Info.stTakeItem.isHoly;

				Immortal<NetData>.instance.AddEquipItem(EquipInfo, true);

				// ListGetEquipId holds each equipment item id at most once; this check keeps a
				// repeat grant of the same item id from adding a duplicate.
				if(!Immortal<NetData>.instance.ListGetEquipId.Contains(EquipInfo.nItemId))
				{
					Immortal<NetData>.instance.ListGetEquipId.Add(EquipInfo.nItemId);
				}

				// Listeners receive the newly built EquipItemData object as the event argument.
				Singleton<EventListner>.instance.TriggerEvent("AddItemToInven", EquipInfo);
			}
			else
			{
				Immortal<NetData>.instance.AddCostumeList(Info.stTakeItem.nItemId);
			}
		}
		else if (Info.stTakeItem.eItemType == landario.ItemType.Ticket)
		{
			NetData.TicketData TicketInfo = new NetData.TicketData();
			// The item group is cast directly to the eTicket enum.
			TicketInfo.TicketType = (eTicket)Info.stTakeItem.nItemGroup;

			// Group 2 stores the count as RemainTime, converted through uint to float so 3600
			// becomes 3600f. Every other group stores it as FreeRemainCount.
			if (Info.stTakeItem.nItemGroup == 2)
			{
				TicketInfo.RemainTime = (float)(uint)Info.stTakeItem.nCount;
			}
			else
			{ 
				TicketInfo.FreeRemainCount = (uint)Info.stTakeItem.nCount;
			}

			Immortal<NetData>.instance.AddTicketData(TicketInfo);
		}
        else if (Info.stTakeItem.eItemType == landario.ItemType.Rune)
        {
            Debug.Log("Add Rune : " + Info.stTakeItem.nItemId);

            // Runes are added unplaced, with no rune page and slot 0, and nAddOption is carried
            // over as the option id.
            NetData.RuneItemData RuneInfo = new NetData.RuneItemData();

            RuneInfo.nItemId = Info.stTakeItem.nItemId;
            RuneInfo.nIuid = Info.stTakeItem.nIuid;
            RuneInfo.nOptionID = Info.stTakeItem.nAddOption;
            RuneInfo.eRunePage = landario.RuneSlotType.RuneSlotType_None;
            RuneInfo.nSlot = 0;

            Immortal<NetData>.instance.AddRuneItem(RuneInfo);

            // Runes signal RunePageUpdate, with no argument, instead of AddItemToInven.
            Singleton<EventListner>.instance.TriggerEvent("RunePageUpdate");
        }
        else
        {
            // Every remaining item type is treated as stackable and looked up by item id, cast to
            // uint for GetItem.
            NetData.ItemData ItemInfo = Immortal<NetData>.instance.GetItem((uint)Info.stTakeItem.nItemId);

            if (ItemInfo != null)
            {
                // An existing stack grows by the granted count; 3 held plus 2 taken gives 5, and
                // no new entry is made.
                ItemInfo.nCount += Info.stTakeItem.nCount;
            }
            else
            {
                // With no existing stack, a fresh ItemData holding only the id and count is
                // registered through AddItem.
                ItemInfo = new NetData.ItemData();

                ItemInfo.nItemId = Info.stTakeItem.nItemId;
                ItemInfo.nCount = Info.stTakeItem.nCount;

                Immortal<NetData>.instance.AddItem(ItemInfo);
            }

            // The event carries the stack object, whether it was updated or newly created.
            Singleton<EventListner>.instance.TriggerEvent("AddItemToInven", ItemInfo);
        }

		// Runs after the inventory changes for every item type, even when the currency batch is
		// empty.
		Immortal<NetData>.instance._AssetData.SetChange(Addinfo);
		// Carried weight is overwritten with the server's total instead of being adjusted locally.
		Immortal<NetData>.instance._nCurrentWeight = Info.nCurrentWeight;

		// The panel is opened with two locale titles fetched by id. GetComponent expects the
		// opened object to carry a RecvItemListPanel.
		RecvItemListPanel OpenPanel = UIMgr.Open("RecvItemList/RecvItemListPanel", Immortal<LowDataMgr>.instance.GetLocale(60122).title, Immortal<LowDataMgr>.instance.GetLocale(14005).title).GetComponent<RecvItemListPanel>();

		// The single-item overload is used here; the take-all handler passes a list and a second
		// argument.
		OpenPanel.SetDataList(Info.stTakeItem);
	}

	/// <summary>
	/// Batch form of OnMailInfoUpdate_Game. It applies the same remove-or-refresh rule to every
	/// listed mail and fires one MailUpdate at the end.
	/// </summary>
	void OnResMailInfoAllUpdate_Game(object obj)
	{
		Fun.FunDebug.Log("OnMailInfoAllUpdate_Game");
		quarotor.ResMailInfoAllUpdate Info = obj as quarotor.ResMailInfoAllUpdate;

		for (int i = 0; i < Info.listMailInfo.Count; ++i)
		{
			Fun.FunDebug.Log("All Update Mail Info - Mailid: {0}, Tab Type : {1}, Content Type : {2}, Sender Type : {3}, Item Type : {4}, Item Group : {5}, Item Id : {6}, Item Count : {7}, RegDate : {8}, ExpireDate : {9}"
					, Info.listMailInfo[i].nMailid, Info.listMailInfo[i].eTabType, Info.listMailInfo[i].nContentType, Info.listMailInfo[i].eSenderType
					, Info.listMailInfo[i].eItemType, Info.listMailInfo[i].nItemGroup, Info.listMailInfo[i].nItemId, Info.listMailInfo[i].nItemCount, Info.listMailInfo[i].strRegDate, Info.listMailInfo[i].strExpireDate);

			// Find evaluates the lambda immediately, so it compares against the current
			// iteration's mail id.
			NetData.MailData tmpMailData = Immortal<NetData>.instance._MailList.Find(indata => indata.nMailid == Info.listMailInfo[i].nMailid);

			if(tmpMailData != null)
			{
                // Same test as the single update: state not Exist removes, blind-tab mail past its
                // expire date removes, and anything else is refreshed in place.
                if (Info.listMailInfo[i].eTabType == landario.MailTabType.MAILTAB_BLIND && (System.DateTime.Parse(Info.listMailInfo[i].strExpireDate) - System.DateTime.Now).TotalSeconds <= 0 || Info.listMailInfo[i].eStateType != landario.MailStateType.Exist)
                {
                    Immortal<NetData>.instance._MailList.Remove(tmpMailData);
                }
                else
                {
                    tmpMailData.Set(Info.listMailInfo[i]);
                }
			}
		}

		// Fired once after the loop, even for an empty list.
		Singleton<EventListner>.instance.TriggerEvent("MailUpdate", null);
	}

	/// <summary>
	/// Grants every item taken from mails in one message, using the same per-type dispatch as the
	/// single take, and then shows them all in one panel.
	/// </summary>
	void OnNotiMailTakeAllItemBox_Game(object obj)
	{
		Fun.FunDebug.Log("OnNotiMailTakeAllItemBox_Game");
		quarotor.NotiMailTakeAllItemBox TakeAllInfo = obj as quarotor.NotiMailTakeAllItemBox;

		for (int i = 0; i < TakeAllInfo.listTakeItem.Count; ++i)
		{
			Fun.FunDebug.Log("All Take Item Info - nIuid: {0}, nItemId : {1}, eItemType : {2}, nCount : {3}, nItemGroup : {4}"
					, TakeAllInfo.listTakeItem[i].nIuid, TakeAllInfo.listTakeItem[i].nItemId, TakeAllInfo.listTakeItem[i].eItemType
					, TakeAllInfo.listTakeItem[i].nCount, TakeAllInfo.listTakeItem[i].nItemGroup);

			// A fresh currency batch is built for each item, so each currency grant is applied by
			// its own SetChange call inside the loop.
			NetData.ChangeMonyInfo_Client Addinfo = new NetData.ChangeMonyInfo_Client();

			if (TakeAllInfo.listTakeItem[i].eItemType == landario.ItemType.Cost)
			{
				Addinfo.Add((landario.CostType)TakeAllInfo.listTakeItem[i].nItemGroup, TakeAllInfo.listTakeItem[i].nCount);
			}
			else if (TakeAllInfo.listTakeItem[i].eItemType == landario.ItemType.Equip)
			{
				// As in the single take, group 14 equipment goes only to the costume list.
				if (TakeAllInfo.listTakeItem[i].nItemGroup != 14)
				{
					NetData.EquipItemData EquipInfo = new NetData.EquipItemData();

					EquipInfo.eSlot = eEquipMountSlot.Empty;
					EquipInfo.nIuid = TakeAllInfo.listTakeItem[i].nIuid;
					EquipInfo.nItemId = TakeAllInfo.listTakeItem[i].nItemId;
					EquipInfo.nEnchant = TakeAllInfo.listTakeItem[i].nEnchant;

					EquipInfo.isBlessing = TakeAllInfo.listTakeItem[i].isHoly;

					Immortal<NetData>.instance.AddEquipItem(EquipInfo, true);

					if(!Immortal<NetData>.instance.ListGetEquipId.Contains(EquipInfo.nItemId))
					{
						Immortal<NetData>.instance.ListGetEquipId.Add(EquipInfo.nItemId);
					}

					Singleton<EventListner>.instance.TriggerEvent("AddItemToInven", EquipInfo);
				}
				else
				{
					Immortal<NetData>.instance.AddCostumeList(TakeAllInfo.listTakeItem[i].nItemId);
				}
			}
			else if (TakeAllInfo.listTakeItem[i].eItemType == landario.ItemType.Ticket)
			{
				NetData.TicketData TicketInfo = new NetData.TicketData();
				TicketInfo.TicketType = (eTicket)TakeAllInfo.listTakeItem[i].nItemGroup;

				// Same ticket rule as the single take: group 2 fills RemainTime, and other groups
				// fill FreeRemainCount.
				if (TakeAllInfo.listTakeItem[i].nItemGroup == 2)
				{
					TicketInfo.RemainTime = (float)(uint)TakeAllInfo.listTakeItem[i].nCount;
				}
				else
				{ 
					TicketInfo.FreeRemainCount = (uint)TakeAllInfo.listTakeItem[i].nCount;
				}

				Immortal<NetData>.instance.AddTicketData(TicketInfo);
			}
            else if (TakeAllInfo.listTakeItem[i].eItemType == landario.ItemType.Rune)
            {
                Debug.Log("Add Rune : " + TakeAllInfo.listTakeItem[i].nItemId);

                NetData.RuneItemData RuneInfo = new NetData.RuneItemData();

                RuneInfo.nItemId = TakeAllInfo.listTakeItem[i].nItemId;
                RuneInfo.nIuid = TakeAllInfo.listTakeItem[i].nIuid;
                RuneInfo.nOptionID = TakeAllInfo.listTakeItem[i].nAddOption;
                RuneInfo.eRunePage = landario.RuneSlotType.RuneSlotType_None;
                RuneInfo.nSlot = 0;

                Immortal<NetData>.instance.AddRuneItem(RuneInfo);

                Singleton<EventListner>.instance.TriggerEvent("RunePageUpdate");
            }
			else
			{
                // Unmatched types stack onto an existing entry found by item id, or create one.
                NetData.ItemData ItemInfo = Immortal<NetData>.instance.GetItem((uint)TakeAllInfo.listTakeItem[i].nItemId);

				if (ItemInfo != null)
				{
					ItemInfo.nCount += TakeAllInfo.listTakeItem[i].nCount;
				}
				else
				{
					ItemInfo = new NetData.ItemData();

					ItemInfo.nItemId = TakeAllInfo.listTakeItem[i].nItemId;
					ItemInfo.nCount = TakeAllInfo.listTakeItem[i].nCount;

					Immortal<NetData>.instance.AddItem(ItemInfo);
				}

				Singleton<EventListner>.instance.TriggerEvent("AddItemToInven", ItemInfo);
			}

			// Both lines sit inside the loop, so they repeat per item and the weight ends at the
			// message's nCurrentWeight. With an empty list neither runs.
			Immortal<NetData>.instance._AssetData.SetChange(Addinfo);
			Immortal<NetData>.instance._nCurrentWeight = TakeAllInfo.nCurrentWeight;
		}

		// The panel opens once after the loop, even when the list was empty.
		RecvItemListPanel OpenPanel = UIMgr.Open("RecvItemList/RecvItemListPanel", Immortal<LowDataMgr>.instance.GetLocale(60122).title, Immortal<LowDataMgr>.instance.GetLocale(14005).title).GetComponent<RecvItemListPanel>();

		// The whole list is shown at once, with true as the second argument.
		OpenPanel.SetDataList(TakeAllInfo.listTakeItem, true);
	}

	/// <summary>
	/// Handles a new-mail notice. It refreshes or removes a mail already present, and otherwise
	/// adds the mail only if it is live.
	/// </summary>
	void OnNotifyMailAdd_Game(object obj)
	{
		Fun.FunDebug.Log("OnNotifyMailAdd_Game");
		quarotor.NotiMailAdd Info = obj as quarotor.NotiMailAdd;

		Fun.FunDebug.Log("New Mail Add Info - Mailid: {0}, Tab Type : {1}, Content Type : {2}, Sender Type : {3}, Item Type : {4}, Item Group : {5}, Item Id : {6}, Item Count : {7}, RegDate : {8}, ExpireDate : {9}, nEnchant : {10}"
				, Info.stMailInfo.nMailid, Info.stMailInfo.eTabType, Info.stMailInfo.nContentType, Info.stMailInfo.eSenderType
				, Info.stMailInfo.eItemType, Info.stMailInfo.nItemGroup, Info.stMailInfo.nItemId, Info.stMailInfo.nItemCount, Info.stMailInfo.strRegDate, Info.stMailInfo.strExpireDate, Info.stMailInfo.nEnchant);

		NetData.MailData tmpMailData = Immortal<NetData>.instance._MailList.Find(indata => indata.nMailid == Info.stMailInfo.nMailid);

		if(tmpMailData != null)
		{
            // Same removal test as the update handlers, with the parts swapped and explicitly
            // parenthesized. The state check comes first, so the date is parsed only for blind-tab
            // mail that is in the Exist state.
            if (Info.stMailInfo.eStateType != landario.MailStateType.Exist || (Info.stMailInfo.eTabType == landario.MailTabType.MAILTAB_BLIND && (System.DateTime.Parse(Info.stMailInfo.strExpireDate) - System.DateTime.Now).TotalSeconds <= 0))
            {
                Immortal<NetData>.instance._MailList.Remove(tmpMailData);
            }
            else
            {
                tmpMailData.Set(Info.stMailInfo);
            }
		}
        else
        {
            // The negation of that test: new mail is added only when its state is Exist and it is
            // not an expired blind-tab mail, so dead mail is never inserted.
            if (!(Info.stMailInfo.eStateType != landario.MailStateType.Exist || (Info.stMailInfo.eTabType == landario.MailTabType.MAILTAB_BLIND && (System.DateTime.Parse(Info.stMailInfo.strExpireDate) - System.DateTime.Now).TotalSeconds <= 0)))
            {
                // Set fills the new MailData before it is appended to the end of _MailList.
                NetData.MailData mailData = new NetData.MailData();
                mailData.Set(Info.stMailInfo);

                Immortal<NetData>.instance._MailList.Add(mailData);
            }
        }
		// Fires whether the mail was refreshed, removed, added or skipped.
		Singleton<EventListner>.instance.TriggerEvent("MailUpdate", null);
	}

	/// <summary>
	/// Registers newly issued quests and opens the start dialogue for at most one main quest per
	/// message.
	/// </summary>
	void OnNotifyNewQuest_Game(object obj)
	{
		quarotor.NotiNewQuest Info = obj as quarotor.NotiNewQuest;
		Fun.FunDebug.Log("OnNotifyNewQuest_Game");

		// Latches after the first main quest that has a non-empty dialogue list, so later main
		// quests in the same message do not open a second panel.
		bool have_main_quest = false;
		for (int i = 0; i < Info.listNewQuestInfo.Count; ++i)
		{
			Immortal<NetData>.instance.AddQuestInfo(Info.listNewQuestInfo[i]);

            // The quest type is read through GetQuestData after AddQuestInfo has run for this id.
            // Once the flag is set, the lookup is skipped.
            if (!have_main_quest && Immortal<NetData>.instance.GetQuestData(Info.listNewQuestInfo[i].nQuestId).QuestType == eQuestType.Main)
            {
                // Dialogue list for this quest id with argument 1. A null or empty result opens
                // nothing and leaves the flag false, so a later main quest can still open the
                // panel.
                List<LocaleLowData.QuestDialogInfo> _list = Immortal<LowDataMgr>.instance.GetQuestDialogList(Info.listNewQuestInfo[i].nQuestId, 1);

                if (_list != null && _list.Count > 0)
                {
                    UIMgr.Open("Quest/QuestRequestPanel", QuestRequestPanel.QusetDialogueType.Mission_Start, _list);
                    have_main_quest = true;
                }
            }
		}

		// New quests pass false to RefreshQuestList; the reward handlers pass true.
		Singleton<EventListner>.instance.TriggerEvent("RefreshQuestList", false);

        // New-quest handlers always pass true to the quick slot event, while the progress handlers
        // compute the value.
        Singleton<EventListner>.instance.TriggerEvent("SetQuestQuickSlotData", true);
	}

	void OnNotifyNewQuestDaily_Game(object obj)
	{
		quarotor.NotiNewQuestDaily Info = obj as quarotor.NotiNewQuestDaily;

		Fun.FunDebug.Log("OnNotifyNewQuestDaily_Game");

		// The daily quest set is cleared first, so the message replaces it entirely; an empty list
		// leaves no daily quests.
		Immortal<NetData>.instance.RemoveAllQuestDaily();

		for (int i = 0; i < Info.listNewQuestDailyInfo.Count; ++i)
		{
			Immortal<NetData>.instance.AddDailyQuestInfo(Info.listNewQuestDailyInfo[i]);
		}

		Singleton<EventListner>.instance.TriggerEvent("RefreshQuestList", false);

        Singleton<EventListner>.instance.TriggerEvent("SetQuestQuickSlotData", true);
	}

	/// <summary>
	/// Daily missions are added without clearing existing ones, unlike daily quests.
	/// </summary>
	void OnNotifyNewMissionDaily_Game(object obj)
	{
		quarotor.NotiNewMissionDaily Info = obj as quarotor.NotiNewMissionDaily;

		Fun.FunDebug.Log("OnNotifyNewMissionDaily_Game");
		for (int i = 0; i < Info.listNewMissionDailyInfo.Count; ++i)
		{
			Immortal<NetData>.instance.AddDailyMissionInfo(Info.listNewMissionDailyInfo[i]);
		}

		Singleton<EventListner>.instance.TriggerEvent("RefreshQuestList", false);

        Singleton<EventListner>.instance.TriggerEvent("SetQuestQuickSlotData", true);
	}

	/// <summary>
	/// Records progress for quests through AddQuestInfo and reports whether any of them reached its
	/// goal.
	/// </summary>
	void OnNotifyUpdateQuest_Game(object obj)
	{
		quarotor.NotiUpdateQuest Info = obj as quarotor.NotiUpdateQuest;
		Fun.FunDebug.Log("OnNotifyUpdateQuest_Game");

        bool is_complete = false;
		for (int i = 0; i < Info.listNewQuestInfo.Count; ++i)
		{
			Immortal<NetData>.instance.AddQuestInfo(Info.listNewQuestInfo[i]);
			Fun.FunDebug.Log("Update Quest - Quest Id : {0}, Current Count : {1}, Goal Count : {2}", Info.listNewQuestInfo[i].nQuestId, Info.listNewQuestInfo[i].nCurrentCount, Info.listNewQuestInfo[i].nGoalCount);

			// Any entry whose current count is at or above its goal sets the flag, for example 5
			// of 5 or 6 of 5. One finished quest is enough, even if others in the list are not.
			if(Info.listNewQuestInfo[i].nCurrentCount >= Info.listNewQuestInfo[i].nGoalCount)
            {
                is_complete = true;
            }
		}

        // The flag goes to the quick slot, then UpdateSelectQuest fires with no argument. Progress
        // handlers never fire RefreshQuestList.
        Singleton<EventListner>.instance.TriggerEvent("SetQuestQuickSlotData", is_complete);

        Singleton<EventListner>.instance.TriggerEvent("UpdateSelectQuest");
	}

	/// <summary>
	/// Same progress pattern for daily quests, stored through AddDailyQuestInfo without clearing
	/// the set.
	/// </summary>
	void OnNotifyUpdateQuestDaily_Game(object obj)
	{
		quarotor.NotiUpdateQuestDaily Info = obj as quarotor.NotiUpdateQuestDaily;
		Fun.FunDebug.Log("OnNotifyUpdateQuestDaily_Game");

        bool is_complete = false;
		for (int i = 0; i < Info.listNewQuestDailyInfo.Count; ++i)
		{
			Immortal<NetData>.instance.AddDailyQuestInfo(Info.listNewQuestDailyInfo[i]);
			Fun.FunDebug.Log("Update Quest Daily - Quest Id : {0}, Current Count : {1}, Goal Count : {2}", Info.listNewQuestDailyInfo[i].nQuestId, Info.listNewQuestDailyInfo[i].nCurrentCount, Info.listNewQuestDailyInfo[i].nGoalCount);

            if(Info.listNewQuestDailyInfo[i].nCurrentCount >= Info.listNewQuestDailyInfo[i].nGoalCount)
            {
                is_complete = true;
            }
		}

        Singleton<EventListner>.instance.TriggerEvent("SetQuestQuickSlotData", is_complete);

        Singleton<EventListner>.instance.TriggerEvent("UpdateSelectQuest");
	}

	/// <summary>
	/// Same progress pattern for daily missions, keyed by nMissionId in the log.
	/// </summary>
	void OnNotifyUpdateMissionDaily_Game(object obj)
	{
		quarotor.NotiUpdateMissionDaily Info = obj as quarotor.NotiUpdateMissionDaily;

		Fun.FunDebug.Log("OnNotifyUpdateMissionDaily_Game");


        bool is_complete = false;
		for (int i = 0; i < Info.listNewMissionDailyInfo.Count; ++i)
		{
			Immortal<NetData>.instance.AddDailyMissionInfo(Info.listNewMissionDailyInfo[i]);
			Fun.FunDebug.Log("Update Mission Daily - Mission Id : {0}, Current Count : {1}, Goal Count : {2}", Info.listNewMissionDailyInfo[i].nMissionId, Info.listNewMissionDailyInfo[i].nCurrentCount, Info.listNewMissionDailyInfo[i].nGoalCount);

            if(Info.listNewMissionDailyInfo[i].nCurrentCount >= Info.listNewMissionDailyInfo[i].nGoalCount)
            {
                is_complete = true;
            }
		}
        Singleton<EventListner>.instance.TriggerEvent("SetQuestQuickSlotData", is_complete);

        Singleton<EventListner>.instance.TriggerEvent("UpdateSelectQuest");
	}

	/// <summary>
	/// Same progress pattern for scroll quests, stored through AddQuestScrollInfo.
	/// </summary>
	void OnNotiUpdateQuestScroll_Game(object obj)
	{
		quarotor.NotiUpdateQuestScroll Info = obj as quarotor.NotiUpdateQuestScroll;

		Fun.FunDebug.Log("OnNotiUpdateQuestScroll_Game");

        bool is_complete = false;
		for (int i = 0; i < Info.listNewScrollQuestInfo.Count; ++i)
		{
			Immortal<NetData>.instance.AddQuestScrollInfo(Info.listNewScrollQuestInfo[i]);
			Fun.FunDebug.Log("Update Quest Scroll - Quest Id : {0}, Current Count : {1}, Goal Count : {2}", Info.listNewScrollQuestInfo[i].nQuestId, Info.listNewScrollQuestInfo[i].nCurrentCount, Info.listNewScrollQuestInfo[i].nGoalCount);

            if(Info.listNewScrollQuestInfo[i].nCurrentCount >= Info.listNewScrollQuestInfo[i].nGoalCount)
            {
                is_complete = true;
            }
		}

		Singleton<EventListner>.instance.TriggerEvent("SetQuestQuickSlotData", is_complete);

		Singleton<EventListner>.instance.TriggerEvent("UpdateSelectQuest");
	}

	/// <summary>
	/// Applies a quest reward in a fixed order: level and stats, experience, dropped items, then
	/// removal of the finished quest.
	/// </summary>
	void OnResponseQuestReward_Game(object obj)
	{
		quarotor.ResQuestReward Info = obj as quarotor.ResQuestReward;
		Fun.FunDebug.Log("OnResponseQuestReward_Game");

		// Level-up runs only when the level field is present and positive. nLv grows by that
		// amount, and the PVP stats, PVE stats and current HP/MP are replaced from the response.
		if (Info.nAddLevelSpecified && Info.nAddLevel > 0)
		{
			Immortal<NetData>.instance.MainUnit.nLv += Info.nAddLevel;

			Immortal<NetData>.instance.MainUnit.SetStat(Info.infoStatPVP, eStatusType.PVP);
			Immortal<NetData>.instance.MainUnit.SetStat(Info.infoStatPVE, eStatusType.PVE);
			Immortal<NetData>.instance.MainUnit.SetCurrentHpMp(Info.infoHpMp);

			// The effect and sound play on the leader character before UIMgr is told the new
			// level.
			Immortal<CharacterMgr>.instance.Leader.SpawnEffect("Fx_levelup_01");
			Immortal<SoundHelper>.instance.PlaySound("levelup", "ingame");

			UIMgr.MainUnitLevelUp(Immortal<NetData>.instance.MainUnit.nLv);
		}

		// Any present, nonzero experience value is added to nExp, whether positive or negative.
		if (Info.nAddExpSpecified && Info.nAddExp != 0)
		{
			Immortal<NetData>.instance.MainUnit.nExp += Info.nAddExp;

			// The event choice depends on nAddLevel: 0 refreshes only the experience display, and
			// any other value fires the full status and user-info events.
			if (Info.nAddLevel == 0)
			{
				Singleton<EventListner>.instance.TriggerEvent("refreshEXP", null);
			}
			else
			{
				Singleton<EventListner>.instance.TriggerEvent("refreshUserStatus", null);
				Singleton<EventListner>.instance.TriggerEvent("UserinfoUpdate");
			}

			// The chat line joins the amount and the locale text for id 70099. "N0" uses the
			// current culture's group separators with no decimals, so 12345 becomes "12,345" under
			// en-US.
			ChatMgr.SendNormalSystemMsg(string.Format("{0} {1}", 
                Info.nAddExp.ToString("N0"), 
                Immortal<LowDataMgr>.instance.GetLocale(70099).title));
		}

		// Currency from every drop accumulates here and is applied by one SetChange after the
		// loop.
		NetData.ChangeMonyInfo_Client AddMyItem = new NetData.ChangeMonyInfo_Client();

		for (int i = 0; i < Info.listDropItem.Count; ++i)
		{
			Fun.FunDebug.Log("Drop Item Info - Item Id : {0}, Item Type : {1}, Item Group : {2}, Count : {3}", Info.listDropItem[i].nItemId, Info.listDropItem[i].eItemType, Info.listDropItem[i].nItemGroup, Info.listDropItem[i].nCount);
			if (Info.listDropItem[i].eItemType == landario.ItemType.Cost)
			{
				AddMyItem.Add((landario.CostType)Info.listDropItem[i].nItemGroup, Info.listDropItem[i].nCount);
			}
			else if (Info.listDropItem[i].eItemType == landario.ItemType.Equip)
			{
				// Group 14 equipment goes only to the costume list, as in the mail handlers.
				if (Info.listDropItem[i].nItemGroup != 14)
				{
					NetData.EquipItemData EquipItem = new NetData.EquipItemData();

					EquipItem.eSlot = eEquipMountSlot.Empty;
					EquipItem.nIuid = Info.listDropItem[i].nIuid;
					EquipItem.nItemId = Info.listDropItem[i].nItemId;
					EquipItem.nEnchant = Info.listDropItem[i].nEnchant;

					Immortal<NetData>.instance.AddEquipItem(EquipItem, true);

					if(!Immortal<NetData>.instance.ListGetEquipId.Contains(EquipItem.nItemId))
					{
						Immortal<NetData>.instance.ListGetEquipId.Add(EquipItem.nItemId);
					}

					Singleton<EventListner>.instance.TriggerEvent("AddItemToInven", EquipItem);
				}
				else
				{
					Immortal<NetData>.instance.AddCostumeList(Info.listDropItem[i].nItemId);
				}
			}
            else if (Info.listDropItem[i].eItemType == landario.ItemType.Ticket)
            {
                NetData.TicketData TicketInfo = new NetData.TicketData();
                TicketInfo.TicketType = (eTicket)Info.listDropItem[i].nItemGroup;

                // Group 2 tickets store the count as RemainTime, and other groups as
                // FreeRemainCount.
                if (Info.listDropItem[i].nItemGroup == 2)
                {
                    TicketInfo.RemainTime = (float)(uint)Info.listDropItem[i].nCount;
                }
                else
                { 
                    TicketInfo.FreeRemainCount = (uint)Info.listDropItem[i].nCount;
                }

                Immortal<NetData>.instance.AddTicketData(TicketInfo);
            }
            else if (Info.listDropItem[i].eItemType == landario.ItemType.Rune)
            {
                // Dropped runes are added unplaced, with page None and slot 0.
                NetData.RuneItemData RuneInfo = new NetData.RuneItemData();

                RuneInfo.nItemId = Info.listDropItem[i].nItemId;
                RuneInfo.nIuid = Info.listDropItem[i].nIuid;
                RuneInfo.nOptionID = Info.listDropItem[i].nAddOption;
                RuneInfo.eRunePage = landario.RuneSlotType.RuneSlotType_None;
                RuneInfo.nSlot = 0;

                Immortal<NetData>.instance.AddRuneItem(RuneInfo);

                Singleton<EventListner>.instance.TriggerEvent("RunePageUpdate");
            }
			else
			{
				// Other drop types stack onto an existing item by id, or are added as a new entry.
				NetData.ItemData ItemInfo = Immortal<NetData>.instance.GetItem((uint)Info.listDropItem[i].nItemId);

				if (ItemInfo != null)
				{
					ItemInfo.nCount += Info.listDropItem[i].nCount;
				}
				else
				{
					ItemInfo = new NetData.ItemData();

					ItemInfo.nItemId = Info.listDropItem[i].nItemId;
					ItemInfo.nCount = Info.listDropItem[i].nCount;

					Immortal<NetData>.instance.AddItem(ItemInfo);
				}

                Singleton<EventListner>.instance.TriggerEvent("AddItemToInven", ItemInfo);
			}
		}

		// Applied once after all drops, followed by overwriting the weight with the server total.
		Immortal<NetData>.instance._AssetData.SetChange(AddMyItem);
		Immortal<NetData>.instance._nCurrentWeight = Info.nCurrentWeight;

		// The quest is removed only after the rewards are applied. RefreshQuestList then runs with
		// true.
		Immortal<NetData>.instance.RemoveQuestInfo(Info.nQuestId);
		Singleton<EventListner>.instance.TriggerEvent("RefreshQuestList", true);
	}

	/// <summary>
	/// Mirrors OnResponseQuestReward_Game step for step for the daily reward message. It also ends
	/// by calling RemoveQuestInfo with the response's quest id.
	/// </summary>
	void OnResponseQuestDailyReward_Game(object obj)
	{
		quarotor.ResQuestDailyReward Info = obj as quarotor.ResQuestDailyReward;

		Fun.FunDebug.Log("OnResponseQuestDailyReward_Game");

		// Level-up requires the field to be present and positive, and stats are replaced from the
		// response.
		if (Info.nAddLevelSpecified && Info.nAddLevel > 0)
		{
			Immortal<NetData>.instance.MainUnit.nLv += Info.nAddLevel;

			Immortal<NetData>.instance.MainUnit.SetStat(Info.infoStatPVP, eStatusType.PVP);
			Immortal<NetData>.instance.MainUnit.SetStat(Info.infoStatPVE, eStatusType.PVE);
            Immortal<NetData>.instance.MainUnit.SetCurrentHpMp(Info.infoHpMp);

			Immortal<CharacterMgr>.instance.Leader.SpawnEffect("Fx_levelup_01");
			Immortal<SoundHelper>.instance.PlaySound("levelup", "ingame");

			UIMgr.MainUnitLevelUp(Immortal<NetData>.instance.MainUnit.nLv);
		}

		if (Info.nAddExpSpecified && Info.nAddExp != 0)
		{
			Immortal<NetData>.instance.MainUnit.nExp += Info.nAddExp;

            // As in the main reward, this branch depends on nAddLevel: 0 refreshes only
            // experience, and any other value refreshes the full status.
            if (Info.nAddLevel == 0)
			{
				Singleton<EventListner>.instance.TriggerEvent("refreshEXP", null);
			}
			else
			{
				Singleton<EventListner>.instance.TriggerEvent("refreshUserStatus", null);
				Singleton<EventListner>.instance.TriggerEvent("UserinfoUpdate");
			}

			ChatMgr.SendNormalSystemMsg(string.Format("{0} {1}",
                Info.nAddExp.ToString("N0"), 
                Immortal<LowDataMgr>.instance.GetLocale(70099).title));
		}

		// A single currency batch for all drops, applied after the loop.
		NetData.ChangeMonyInfo_Client AddMyItem = new NetData.ChangeMonyInfo_Client();

		for (int i = 0; i < Info.listDropItem.Count; ++i)
		{
			Fun.FunDebug.Log("Drop Item Info - Item Id : {0}, Item Type : {1}, Item Group : {2}, Count : {3}", Info.listDropItem[i].nItemId, Info.listDropItem[i].eItemType, Info.listDropItem[i].nItemGroup, Info.listDropItem[i].nCount);

			if (Info.listDropItem[i].eItemType == landario.ItemType.Cost)
			{
				AddMyItem.Add((landario.CostType)Info.listDropItem[i].nItemGroup, Info.listDropItem[i].nCount);
			}
			else if (Info.listDropItem[i].eItemType == landario.ItemType.Equip)
			{
				if (Info.listDropItem[i].nItemGroup != 14)
				{
					NetData.EquipItemData EquipItem = new NetData.EquipItemData();

					EquipItem.eSlot = eEquipMountSlot.Empty;
					EquipItem.nIuid = Info.listDropItem[i].nIuid;
					EquipItem.nItemId = Info.listDropItem[i].nItemId;
					EquipItem.nEnchant = Info.listDropItem[i].nEnchant;

					Immortal<NetData>.instance.AddEquipItem(EquipItem, true);

					if(!Immortal<NetData>.instance.ListGetEquipId.Contains(EquipItem.nItemId))
					{
						Immortal<NetData>.instance.ListGetEquipId.Add(EquipItem.nItemId);
					}

					Singleton<EventListner>.instance.TriggerEvent("AddItemToInven", EquipItem);
				}
				else
				{
					Immortal<NetData>.instance.AddCostumeList(Info.listDropItem[i].nItemId);
				}
			}
            else if (Info.listDropItem[i].eItemType == landario.ItemType.Ticket)
            {
                NetData.TicketData TicketInfo = new NetData.TicketData();
                TicketInfo.TicketType = (eTicket)Info.listDropItem[i].nItemGroup;

                // Group 2 tickets fill RemainTime, and other groups fill FreeRemainCount.
                if (Info.listDropItem[i].nItemGroup == 2)
                {
                    TicketInfo.RemainTime = (float)(uint)Info.listDropItem[i].nCount;
                }
                else
                { 
                    TicketInfo.FreeRemainCount = (uint)Info.listDropItem[i].nCount;
                }

                Immortal<NetData>.instance.AddTicketData(TicketInfo);
            }
            else if (Info.listDropItem[i].eItemType == landario.ItemType.Rune)
            {
                NetData.RuneItemData RuneInfo = new NetData.RuneItemData();

                RuneInfo.nItemId = Info.listDropItem[i].nItemId;
                RuneInfo.nIuid = Info.listDropItem[i].nIuid;
                RuneInfo.nOptionID = Info.listDropItem[i].nAddOption;
                RuneInfo.eRunePage = landario.RuneSlotType.RuneSlotType_None;
                RuneInfo.nSlot = 0;

                Immortal<NetData>.instance.AddRuneItem(RuneInfo);

                Singleton<EventListner>.instance.TriggerEvent("RunePageUpdate");
            }
			else
			{
				// Stackable drops add to an existing entry or create one.
				NetData.ItemData ItemInfo = Immortal<NetData>.instance.GetItem((uint)Info.listDropItem[i].nItemId);

				if (ItemInfo != null)
				{
					ItemInfo.nCount += Info.listDropItem[i].nCount;
				}
				else
				{
					ItemInfo = new NetData.ItemData();

					ItemInfo.nItemId = Info.listDropItem[i].nItemId;
					ItemInfo.nCount = Info.listDropItem[i].nCount;

					Immortal<NetData>.instance.AddItem(ItemInfo);
				}

				Singleton<EventListner>.instance.TriggerEvent("AddItemToInven", ItemInfo);
			}
		}

		// Currency is applied once after the loop, and the weight is overwritten with the server
		// total.
		Immortal<NetData>.instance._AssetData.SetChange(AddMyItem);
		Immortal<NetData>.instance._nCurrentWeight = Info.nCurrentWeight;

		// Removal and the list refresh come last, after all rewards have been stored.
		Immortal<NetData>.instance.RemoveQuestInfo(Info.nQuestId);
		Singleton<EventListner>.instance.TriggerEvent("RefreshQuestList", true);
	}
}
