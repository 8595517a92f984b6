/*
 * Shows a scrollable list of received items, sorted into equipment, item and rune lists that feed
 * one paged scroll view. A SetDataList overload clears and refills the lists and then calls
 * drawScroll. drawScroll creates the paging object on the first call and rebuilds it on later
 * ones. The paging callback maps each row index across the three lists in a fixed order.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class RecvItemListPanel : UIBasePanel
{
	#region Ref Object Parameter
	public UILabel label_MainTitle;
	public UILabel label_MainDesc;

	public UILabel label_OKBtn;
	public GameObject go_OkBtn;
	public GameObject go_CloseBtn;

	public GameObject goRecvScrollInItem;
	public UIScrollView ScrollView_recvItemList;
	public UIGrid Grid_recvItemList;
	private ObjectPaging paging_recvItemList;
	#endregion

	#region Local Parameter
	/// <summary>
	/// The order equipment, items, runes is the order callbackPaging uses to turn a flat row index
	/// into an entry.
	/// </summary>
	List<NetData.EquipItemData> list_Equip = new List<NetData.EquipItemData>();
	/// <summary>
	/// Each entry pairs item table data with a display count.
	/// </summary>
	List<KeyValuePair<ItemLowData.DataInfo, int>> list_Item = new List<KeyValuePair<ItemLowData.DataInfo, int>>();
	List<ItemLowData.RuneInfo> list_Rune = new List<ItemLowData.RuneInfo>();
	#endregion

	#region [Local Function]
	public override void Init()
	{
		base.Init();

		//버튼 이벤트 처리
		
		//Close btn
		UIEventListener.Get(go_CloseBtn).onClick = OnClick_Close;
		UIEventListener.Get(go_OkBtn).onClick = OnClick_Close;
	}

	public override void LateInit()
	{
		base.LateInit();

		// The optional parameters are the title and then the description, and each is cast to
		// string.
		if(parameters.Length > 0)
		{
			label_MainTitle.text	=(string)parameters[0];
		}
		if(parameters.Length > 1)
		{
			label_MainDesc.text		=(string)parameters[1];
		}
	}

	/// <summary>
	/// The lists are cleared before the null or empty check, so such input leaves them empty and
	/// returns without calling drawScroll. Cost and ordinary items are matched by item id. Only
	/// when isMerge is true are counts added into an existing row: two entries of the same cost
	/// type with counts 100 and 50 give one row of 150. Otherwise each entry gets its own row.
	/// </summary>
	public void SetDataList(List<landario.IntergrationItemInfo> list_StoreRecvList, bool isMerge = false)
	{
		list_Equip.Clear();
		list_Item.Clear();
		list_Rune.Clear();
		if (list_StoreRecvList == null || list_StoreRecvList.Count <= 0)
			return;

		LowDataMgr lowData = Immortal<LowDataMgr>.instance;
		for(int i = 0; i < list_StoreRecvList.Count; ++i)
		{
			if (list_StoreRecvList[i].eItemType == landario.ItemType.Equip)
			{
				list_Equip.Add(Immortal<NetData>.instance.GetEquipitem(list_StoreRecvList[i].nIuid));
			}
			else if(list_StoreRecvList[i].eItemType == landario.ItemType.Cost)
			{
				int findIndex = list_Item.FindIndex(delegate(KeyValuePair<ItemLowData.DataInfo, int> inData) {
					return inData.Key.itemId == UIHelper.GetCostItemId((eCostType)list_StoreRecvList[i].nItemGroup);
				});

				if (isMerge && findIndex >= 0)
					list_Item[findIndex] = new KeyValuePair<ItemLowData.DataInfo, int>(list_Item[findIndex].Key, list_StoreRecvList[i].nCount + list_Item[findIndex].Value);
				else
					list_Item.Add(new KeyValuePair<ItemLowData.DataInfo, int>(lowData.GetAssetData((eCostType)list_StoreRecvList[i].nItemGroup), list_StoreRecvList[i].nCount));
			}
			else if(list_StoreRecvList[i].eItemType == landario.ItemType.Rune)
			{
				list_Rune.Add(lowData.GetRuneInfo(list_StoreRecvList[i].nItemId));
			}
			else
			{
				int findIndex = list_Item.FindIndex(delegate(KeyValuePair<ItemLowData.DataInfo, int> inData) {
					return inData.Key.itemId == list_StoreRecvList[i].nItemId;
				});

				if (isMerge && findIndex >= 0)
					list_Item[findIndex] = new KeyValuePair<ItemLowData.DataInfo, int>(list_Item[findIndex].Key, list_StoreRecvList[i].nCount + list_Item[findIndex].Value);
				else
					list_Item.Add(new KeyValuePair<ItemLowData.DataInfo, int>(lowData.GetItemData(list_StoreRecvList[i].nItemId), list_StoreRecvList[i].nCount));
			}
		}

		drawScroll();
	}

	/// <summary>
	/// Builds the list from a single received entry, which adds at most one row.
	/// </summary>
	public void SetDataList(landario.IntergrationItemInfo recvItemInfo)
	{
		list_Equip.Clear();
		list_Item.Clear();
		list_Rune.Clear();
		if (recvItemInfo == null)
			return;

		LowDataMgr lowData = Immortal<LowDataMgr>.instance;

		if (recvItemInfo.eItemType == landario.ItemType.Equip)
		{
			list_Equip.Add(Immortal<NetData>.instance.GetEquipitem(recvItemInfo.nIuid));
		}
		else if (recvItemInfo.eItemType == landario.ItemType.Cost)
		{
			int findIndex = list_Item.FindIndex(delegate(KeyValuePair<ItemLowData.DataInfo, int> inData) {
				return inData.Key.itemId == UIHelper.GetCostItemId((eCostType)recvItemInfo.nItemGroup);
			});
			if (findIndex < 0)
				list_Item.Add(new KeyValuePair<ItemLowData.DataInfo, int>(lowData.GetAssetData((eCostType)recvItemInfo.nItemGroup), recvItemInfo.nCount));
			else
				list_Item[findIndex] = new KeyValuePair<ItemLowData.DataInfo, int>(
					list_Item[findIndex].Key, recvItemInfo.nCount + list_Item[findIndex].Value);
		}
		else if (recvItemInfo.eItemType == landario.ItemType.Rune)
		{
			list_Rune.Add(lowData.GetRuneInfo(recvItemInfo.nItemId));
		}
		else
		{
			list_Item.Add(new KeyValuePair<ItemLowData.DataInfo, int>(lowData.GetItemData(recvItemInfo.nItemId), recvItemInfo.nCount));
		}

		drawScroll();
	}

	/// <summary>
	/// On a rebuild, momentum and spring are stopped and the panel is moved back to zero before
	/// NowCreate, so the new rows start from the top. Scrolling stays enabled only for four or more
	/// rows.
	/// </summary>
	void drawScroll()
	{
		int SubBaseScroll = 4;
		int nSetCount = list_Equip.Count + list_Item.Count + list_Rune.Count;

		// 페이징 객체 생성
		if (paging_recvItemList == null)
		{
			paging_recvItemList = ObjectPaging.CreatePagingPanel(
				ScrollView_recvItemList.gameObject, 
				Grid_recvItemList.gameObject, 
				goRecvScrollInItem, 
				1, 7, nSetCount, 0.0f, 
				callbackPaging, ObjectPaging.eScrollType.Vertical
			);

		}
		else
		{
				ScrollView_recvItemList.currentMomentum = Vector3.zero;
				ScrollView_recvItemList.DisableSpring();
				ScrollView_recvItemList.SetPanelPos(Vector3.zero);

				paging_recvItemList.NowCreate( nSetCount );
		}

		ScrollView_recvItemList.enabled = (nSetCount >= SubBaseScroll);
	}

	/// <summary>
	/// With 2 equipment and 3 items, indices 0 and 1 are equipment, 2 to 4 are items (index 3 gives
	/// list_Item[1]), and 5 onward are runes. A negative index is clamped to 0. An index past the
	/// last rune hides the row's content.
	/// </summary>
	private void callbackPaging(int nIdx, GameObject go)
	{
		int getIdx = nIdx;
		RecvItemListInPref prefTag = go.GetComponent<RecvItemListInPref>();
		if (getIdx < 0)
			getIdx = 0;

		if (getIdx < list_Equip.Count)
		{
			prefTag.setActiveCenter(true);
			prefTag.setEquipData(list_Equip[getIdx]);
			return;
		}
		getIdx -= list_Equip.Count;


		if (getIdx < 0)
			getIdx = 0;
		if (getIdx < list_Item.Count)
		{
			prefTag.setActiveCenter(true);
			prefTag.setItemData(list_Item[getIdx].Key, list_Item[getIdx].Value);
			return;
		}
		getIdx -= list_Item.Count;

		if (getIdx < 0)
			getIdx = 0;
		if (getIdx < list_Rune.Count)
		{
			prefTag.setActiveCenter(true);
			prefTag.setRuneData(list_Rune[getIdx]);
			return;
		}

		prefTag.setActiveCenter(false);
	}

	void OnClick_Close(GameObject go)
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_cancel", "UI");
		Close();
	}

	/// <summary>
	/// Back navigation returns Hide and does not play the cancel sound that both buttons play.
	/// </summary>
	public override PrevReturnType Prev()
	{
		return PrevReturnType.Hide;
	}
	#endregion
}
