/*
 * Drives a crafting screen that has three main tabs (alchemy, compose, upgrade), each with its own
 * set of sub tabs. The left list is built from the matching recipe table, filtered by the player's
 * class, owned designs and the table's tabGroup, sorted, and shown through pooled paging. The
 * right list shows inventory items and is rebuilt on inventory events. Tab changes run setLeftTab,
 * then setSubTab, SetLateInit, CreateProductionList and DrawList in that order. Clicking a recipe
 * row stores the selection in SelectProductionContent and SelectIndex and opens the production
 * detail panel.
 */
using System;
using System.Linq;
using UnityEngine;
using System.Collections.Generic;

public class ProductionPanel : UIBasePanel
{
    /// <summary>
    /// Values are parsed from the tab GameObject names and compared with TabGroup array positions,
    /// so member names and order must match the TabGroup entries.
    /// </summary>
    public enum MainTabType
    {
		Alchemy,
		Compose,
		Upgrade,
	}

	/// <summary>
	/// setSubTab compares eSubTabType with the array position cast to this enum, so SubTabGroup
	/// must be ordered like these members: Potion 0 through Etc 10. That is why Init labels index 8
	/// for QuestScroll, 9 for Exchange and 10 for Etc. Object names must also equal member names
	/// for Enum.Parse.
	/// </summary>
	public enum SubTabType
	{
		//연금술
		Potion,
		Scroll,
		Material,

		//제조
		Equip,
		EquipAccessory,

		//강화
		Weapon,
		Armor,
		Accessory,

		//퀘스트 두루마리
		QuestScroll,
		//합성
		Exchange,
		Etc,
	}
	MainTabType eMainTabType = MainTabType.Alchemy;
	List<SubTabType> ListSubTab = new List<SubTabType>();
	SubTabType eSubTabType = SubTabType.Potion;
	int SelectSubTabIdx = 0;
	public UIGrid SubTabGroupGrid;
	public GameObject[] TabGroup;
	public GameObject[] SubTabGroup;
	SimpleAssetInPanel simpleAsset;
	ProductionContent SelectContent = null;
	public GameObject BackBtn;

	public UIScrollView ProductionScrollView;
	public UIGrid ProductionGrid;
	ObjectPaging Paging;
	public GameObject Prefab;

	ProductionContent SelectProductionContent;
	/// <summary>
	/// Index of the selected recipe; PagingCallBack compares each row's index against it to restore
	/// the highlight on reused pooled rows. It is reset to 0 on every tab change.
	/// </summary>
	uint SelectIndex = 0;
	//재료 목록
	public UILabel MaterialListTitleLbl;
	public UIScrollView MaterialScrollView;
	public UIGrid MaterialGrid;
	ObjectPaging MaterialPaging;
	public GameObject ProductionMaterialContentPref;
	List<InventorySlotInData> ListMaterial = new List<InventorySlotInData>();
	/// <summary>
	/// Number of material slots to draw, including empty padding slots; computed in
	/// CreateMaterialList.
	/// </summary>
	int nSlotCount = 0;
	int nDefaultFilter = 0;
	const int moreLine = 2;
	const int itemColumCnt = 6;
	const int defaultItemCount = 48;

	List<NetData.ProductionInfo> ListProduction = new List<NetData.ProductionInfo>();
	public GameObject ItemDetailPanelParent;
	public GameObject ProductionDetailPanelParent;
	public GameObject DetailPanelPref;
	public GameObject ProductionDetailPanelPref;
	Administer_ItemDetailPanel ItemDetailPanel = null;
	Administer_ProductionDetailPanel ProductionDetailPanel = null;
	public override void Init()
	{
		base.Init();
		// TabGroup positions 0 to 2 follow MainTabType order; see the enum note.
		TabGroup[0].transform.FindChild("Lbl").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(80001).title;
		TabGroup[1].transform.FindChild("Lbl").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(80002).title;
		TabGroup[2].transform.FindChild("Lbl").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(80003).title;

		SubTabGroup[0].transform.FindChild("Lbl").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(80101).title; //연금-물약류
		SubTabGroup[1].transform.FindChild("Lbl").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(80102).title; //연금-스킬서
		SubTabGroup[2].transform.FindChild("Lbl").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(80103).title; //연금-재료
		SubTabGroup[8].transform.FindChild("Lbl").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(80104).title; //연금-퀘스트 서적
		SubTabGroup[10].transform.FindChild("Lbl").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(80105).title; //연금-기타
		
		SubTabGroup[3].transform.FindChild("Lbl").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(80201).title;
		
		SubTabGroup[5].transform.FindChild("Lbl").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(80301).title;
		SubTabGroup[6].transform.FindChild("Lbl").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(80302).title;
		SubTabGroup[7].transform.FindChild("Lbl").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(80303).title;

		SubTabGroup[9].transform.FindChild("Lbl").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(80401).title; //합성
		
		// Back plays the cancel sound, returns to the previous UI and reports a tutorial step.
		UIEventListener.Get(BackBtn).onClick = (obj) =>
		{
			Immortal<SoundHelper>.instance.PlaySound("ui_cancel","UI",1);
            Immortal<UIMgr>.instance.Prev();
			Immortal<TutorialMgr>.instance.TutorialComplete(0,101406);
		};
		// The attached asset bar's callback hides this panel.
		simpleAsset = UIMgr.AtachSimpleAssetInPanel(this.gameObject, delegate() {
			Hide();
		});
		simpleAsset.SetCenterPosition(new Vector3(270, 330, 0));
		simpleAsset.SetShowAssetType(7);
		for (int i=0; i<TabGroup.Length; i++)
		{
			UIEventListener.Get(TabGroup[i]).onClick = OnClickLeftTab;
		}
		for (int i=0; i<SubTabGroup.Length; i++)
		{
			UIEventListener.Get(SubTabGroup[i]).onClick = OnClickSubTab;
		}
	}
	/// <summary>
	/// Listeners are registered only while enabled and removed in OnDisable; both events rebuild
	/// the material list.
	/// </summary>
	void OnEnable()
	{
		Singleton<EventListner>.instance.RegisterListner("AddItemToInven", addItemToInven);
		Singleton<EventListner>.instance.RegisterListner("ItemUpdate", ItemUpdate);
	}
	void OnDisable()
	{
		Singleton<EventListner>.instance.RemoveEvent("AddItemToInven", addItemToInven);
		Singleton<EventListner>.instance.RemoveEvent("ItemUpdate", ItemUpdate);
	}

	/// <summary>
	/// Keeps the current eMainTabType, so reopening the panel shows the last main tab, reset to
	/// that tab's first sub tab.
	/// </summary>
	public override void LateInit()
	{
		base.LateInit();
		SelectContent = null;
		setLeftTab();
		CreateMaterialList();
	}
	void OnClickLeftTab(GameObject sender)
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_main","UI",1);
		// Enum.Parse throws if the clicked object's name is not a MainTabType member.
		MainTabType selectIdx = (MainTabType)Enum.Parse(typeof(MainTabType), sender.name);
		// Re-clicking the active tab skips the rebuild, but the tutorial step still completes.
		if (eMainTabType != selectIdx)
		{
			eMainTabType = selectIdx;
			setLeftTab();
		}
		Immortal<TutorialMgr>.instance.TutorialComplete(0,101403);
	}

	/// <summary>
	/// Rebuilds the sub tab set for the current main tab, picks its first sub tab, updates
	/// highlights and visibility, then reloads the list through setSubTab.
	/// </summary>
	void setLeftTab()
	{
		ListSubTab.Clear();
		switch(eMainTabType)
		{
		case MainTabType.Alchemy:
			ListSubTab.Add(SubTabType.Potion);
			ListSubTab.Add(SubTabType.Material);
			ListSubTab.Add(SubTabType.QuestScroll);
            ListSubTab.Add(SubTabType.Etc);
			
			eSubTabType = SubTabType.Potion;
			break;
		case MainTabType.Compose:
			ListSubTab.Add(SubTabType.Equip);
			ListSubTab.Add(SubTabType.EquipAccessory);
            // Exchange is offered only when a main unit exists and its nCid is none of the three
            // listed values.
            if (Immortal<NetData>.instance.MainUnit != null && Immortal<NetData>.instance.MainUnit.nCid != 1000 && Immortal<NetData>.instance.MainUnit.nCid != 2000 && Immortal<NetData>.instance.MainUnit.nCid != 3000)
                ListSubTab.Add(SubTabType.Exchange);
            eSubTabType = SubTabType.Equip;
			break;
		case MainTabType.Upgrade:
			ListSubTab.Add(SubTabType.Weapon);
			ListSubTab.Add(SubTabType.Armor);
			ListSubTab.Add(SubTabType.Accessory);
			eSubTabType = SubTabType.Weapon;
			break;
		}
		// The highlight relies on TabGroup order matching MainTabType.
		for (int i=0; i<TabGroup.Length; i++)
		{
			if (eMainTabType == (MainTabType)i)
				TabGroup[i].transform.FindChild("BackGround").gameObject.SetActive(true);
			else
				TabGroup[i].transform.FindChild("BackGround").gameObject.SetActive(false);
		}
		for (int i=0; i<SubTabGroup.Length; i++)
			SubTabGroup[i].SetActive(false);
		// Each sub tab button stays visible only if its name parses to a type in ListSubTab.
		for (int i=0; i<SubTabGroup.Length; i++)
		{
			SubTabType subTabType = (SubTabType)Enum.Parse(typeof(SubTabType), SubTabGroup[i].name);

			SubTabGroup[i].SetActive(ListSubTab.Contains(subTabType));
		}
		// Repositions the grid so the visible sub tab buttons close up any gaps left by hidden
		// ones.
		SubTabGroupGrid.repositionNow = true;
		setSubTab();
		
	}

	void OnClickSubTab(GameObject sender)
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_main","UI",1);
		SubTabType selectSubTabType = (SubTabType)Enum.Parse(typeof(SubTabType), sender.name);
		if (eSubTabType != selectSubTabType)
		{
			eSubTabType = selectSubTabType;
			setSubTab();
		}
		Immortal<TutorialMgr>.instance.TutorialComplete(0,101403);
	}
	void setSubTab()
	{
		for (int i=0; i<SubTabGroup.Length; i++)
		{
			// Highlights by array position, which relies on SubTabGroup order matching SubTabType.
			if (eSubTabType == (SubTabType)i)
				SubTabGroup[i].transform.FindChild("BackGround").gameObject.SetActive(true);
			else
				SubTabGroup[i].transform.FindChild("BackGround").gameObject.SetActive(false);
		}
		SetLateInit();
	}

	/// <summary>
	/// Closes the item detail and hides the production detail so they don't keep showing the
	/// previous tab's data, then clears the selection and rebuilds the list.
	/// </summary>
	void SetLateInit()
	{
		if (ItemDetailPanel != null)
			ItemDetailPanel.Close();
		if (ProductionDetailPanel != null)
			ProductionDetailPanel.Show(false);
		
		SelectIndex = 0;
		CreateProductionList();
	}

	/// <summary>
	/// Each branch skips rows that fail the class check. It also skips rows whose costDesign is
	/// nonzero, not in ListMakeDesignId, and marked designVisible. With designVisible 0 a locked
	/// recipe is still listed, and OnClickSlot then shows the toast. The sub tab picks one tabGroup
	/// value, and the result is sorted ascending by the table's array field.
	/// </summary>
	void CreateProductionList(bool _repos = true)
	{
		ListProduction.Clear();

		if(eMainTabType == MainTabType.Compose)
		{
			List<ItemMakingLowData.ComposeInfoInfo> list = Immortal<LowDataMgr>.instance.GetItemMakingComposeInfoList();
			for (int i=0; i<list.Count; i++)
			{
                // Compose rows carry a list of class ids as strings; uint.Parse throws on a
                // non-numeric entry.
                for (int classIdx = 0; classIdx < list[i].classId.list.Count; classIdx++)
                {
                    if (UIHelper.ClassTypeCheck((eUnitClassType)Immortal<NetData>.instance.MainUnit.nCid, (eUnitClassType)uint.Parse(list[i].classId.list[classIdx]), true) == false)
                        continue;

                    if (list[i].costDesign != 0 && Immortal<NetData>.instance.ListMakeDesignId.Contains((uint)list[i].costDesign) == false && list[i].designVisible != 0)
                        continue;

                    // Equip takes tabGroup 101, EquipAccessory 102, Exchange 2001; these values
                    // must match the table.
                    switch (eSubTabType)
					{
						case SubTabType.Equip:
						{
							if (list[i].tabGroup == 101)
							{
								NetData.ProductionInfo production = new NetData.ProductionInfo();
								production.SetData(list[i]);
								ListProduction.Add(production);
							}
						}break;
						case SubTabType.EquipAccessory:
						{
							if (list[i].tabGroup == 102)
							{
								NetData.ProductionInfo production = new NetData.ProductionInfo();
								production.SetData(list[i]);
								ListProduction.Add(production);
							}
						}break;
						case SubTabType.Exchange:
						{
							if (list[i].tabGroup == 2001)
							{
								NetData.ProductionInfo production = new NetData.ProductionInfo();
								production.SetData(list[i]);
								ListProduction.Add(production);
							}
						}break;
					}
                }
			}
			ListProduction.Sort(delegate (NetData.ProductionInfo tmp1, NetData.ProductionInfo tmp2) {
				return tmp1.ComposeInfoTableInfo.array.CompareTo(tmp2.ComposeInfoTableInfo.array);
			});
		}
		else if(eMainTabType == MainTabType.Upgrade)
		{
			List<ItemMakingLowData.UpgradeInfoInfo> list = Immortal<LowDataMgr>.instance.GetItemMakingUpgradeInfoList();
			for (int i=0; i<list.Count; i++)
			{
                if (UIHelper.ClassTypeCheck((eUnitClassType)Immortal<NetData>.instance.MainUnit.nCid, (eUnitClassType)list[i].classId, true) == false)
                    continue;

                if (list[i].costDesign != 0 && Immortal<NetData>.instance.ListMakeDesignId.Contains((uint)list[i].costDesign) == false && list[i].designVisible != 0)
                    continue;

                // Weapon takes tabGroup 1001, Armor 1002, Accessory 1003.
                switch (eSubTabType)
				{
					case SubTabType.Weapon:
					{
						if (list[i].tabGroup == 1001)
						{
							NetData.ProductionInfo production = new NetData.ProductionInfo();
							production.SetData(list[i]);
							ListProduction.Add(production);
						}
					} break;
					case SubTabType.Armor:
					{
						if (list[i].tabGroup == 1002)
						{
							NetData.ProductionInfo production = new NetData.ProductionInfo();
							production.SetData(list[i]);
							ListProduction.Add(production);
						}
					}break;
					case SubTabType.Accessory:
					{
						if (list[i].tabGroup == 1003)
						{
							NetData.ProductionInfo production = new NetData.ProductionInfo();
							production.SetData(list[i]);
							ListProduction.Add(production);
						}
					}break;
				}
			}
			ListProduction.Sort(delegate (NetData.ProductionInfo tmp1, NetData.ProductionInfo tmp2) {
				return tmp1.UpgradeInfoTableInfo.array.CompareTo(tmp2.UpgradeInfoTableInfo.array);
			});
		}
		else
		{
			List<ItemMakingLowData.AlchemyInfoInfo> list = Immortal<LowDataMgr>.instance.GetItemMakingAlchemyInfoInfoList();
			for (int i=0; i<list.Count; i++)
			{
                if (UIHelper.ClassTypeCheck((eUnitClassType)Immortal<NetData>.instance.MainUnit.nCid, (eUnitClassType)list[i].classId, true) == false)
                    continue;

                if (list[i].costDesign != 0 && Immortal<NetData>.instance.ListMakeDesignId.Contains((uint)list[i].costDesign) == false && list[i].designVisible != 0)
                    continue;
                
                // Alchemy sub tabs map Potion to 1, Scroll to 2, Material to 3, QuestScroll to 4
                // and Etc to 5; Exchange adds nothing here.
                switch (eSubTabType)
				{
					case SubTabType.Exchange:
					{
					}break;
					case SubTabType.Potion:
					{
						if (list[i].tabGroup == 1)
						{
							NetData.ProductionInfo production = new NetData.ProductionInfo();
							production.SetData(list[i]);
							ListProduction.Add(production);
						}
					}break;
					case SubTabType.Scroll:
					{
						if (list[i].tabGroup == 2)
						{
							NetData.ProductionInfo production = new NetData.ProductionInfo();
							production.SetData(list[i]);
							ListProduction.Add(production);
						}
					}break;
					case SubTabType.Material:
					{
						if (list[i].tabGroup == 3)
						{
							NetData.ProductionInfo production = new NetData.ProductionInfo();
							production.SetData(list[i]);
							ListProduction.Add(production);
						}
					}break;
                    case SubTabType.QuestScroll:
                         {
                             if (list[i].tabGroup == 4)
                             {
                                 NetData.ProductionInfo production = new NetData.ProductionInfo();
                                 production.SetData(list[i]);
                                 ListProduction.Add(production);
                             }
                         }
                         break;
                    case SubTabType.Etc:
                         {

                             if(list[i].tabGroup ==5)
                             {
                                  NetData.ProductionInfo production = new NetData.ProductionInfo();
                                  production.SetData(list[i]);
                                 ListProduction.Add(production);
                             }
                         }
                         break;
				}
			}
			ListProduction.Sort(delegate (NetData.ProductionInfo tmp1, NetData.ProductionInfo tmp2) {
				return tmp1.AlchemyTableInfo.array.CompareTo(tmp2.AlchemyTableInfo.array);
			});
		}
		// Snaps the scroll panel back to the origin before redrawing so the new list starts at the
		// top.
		if (ProductionScrollView.transform.localPosition != Vector3.zero)
			ProductionScrollView.SetPanelPos(Vector3.zero);
        DrawList(_repos);
	}

	/// <summary>
	/// Creates the paging helper on the first call; later calls only pass the new count to
	/// NowCreate.
	/// </summary>
	void DrawList(bool _repos = true)
	{
		if (Paging == null)
		{
			Paging = ObjectPaging.CreatePagingPanel(this.ProductionScrollView.gameObject, ProductionGrid.gameObject, 
				Prefab, 1, 10, ListProduction.Count, 1,
				PagingCallBack, ObjectPaging.eScrollType.Vertical);
		}
		else
		{
			Paging.NowCreate(ListProduction.Count);
		}

		if (_repos)
		{
			// The view is enabled for ResetPosition, then left draggable only with more than 7
			// rows; for example, 5 rows leave it disabled.
			ProductionScrollView.enabled = true;
			ProductionScrollView.ResetPosition();
			ProductionScrollView.enabled = ListProduction.Count > 7;

			ProductionScrollView.Press(false);
			if (ProductionScrollView.transform.localPosition != Vector3.zero)
				ProductionScrollView.SetPanelPos(Vector3.zero);
		}
	}
	
	/// <summary>
	/// Called for each pooled row with its data index; an index past ListProduction blanks the row
	/// with Init(null).
	/// </summary>
	void PagingCallBack (int idx, GameObject sender)
	{
		// During the prologue the row named ProductionContent_1 is tagged as the tutorial target.
		if(PrologueMgr.PrologueActive())
		{
			if(sender.name == "ProductionContent_1")
			sender.tag = "TUTORIAL_TARGET_PANEL";
		}
		ProductionContent script = sender.GetComponent<ProductionContent>();
		if (ListProduction.Count > idx)
		{
			script.Init(ListProduction[idx]);
			UIEventListener.Get(sender).onClick = OnClickSlot;
			script.SetSelect(SelectIndex == script.GetProductionInfo.index);
		}
		else
		{
			script.Init(null);
		}
	}

	void OnClickSlot(GameObject sender)
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_main","UI",1);
		ProductionContent script = sender.GetComponent<ProductionContent>();

		// Rows blanked with Init(null) have no production info and ignore clicks.
		if(script == null || script.GetProductionInfo == null)
		return;
		// A recipe whose design is not owned still gets selected, but a toast shows the design
		// name first. If several tables are set, the upgrade cost wins over compose, and compose
		// wins over alchemy.
		if(script.GetIsDesign == false){
			uint _designCost = 0;
			if(script.GetProductionInfo.AlchemyTableInfo != null)
				_designCost = script.GetProductionInfo.AlchemyTableInfo.costDesign;
			if(script.GetProductionInfo.ComposeInfoTableInfo != null)
				_designCost = script.GetProductionInfo.ComposeInfoTableInfo.costDesign;
			if(script.GetProductionInfo.UpgradeInfoTableInfo != null)
				_designCost = script.GetProductionInfo.UpgradeInfoTableInfo.costDesign;
			Immortal<UIMgr>.instance.ShowToastMessagePanel(string.Format(Immortal<LowDataMgr>.instance.GetLocale(70282).title,Immortal<LowDataMgr>.instance.GetLocale(_designCost).title));
		}
		
		// Clears the previous highlight before moving it to the clicked row, so only one row is
		// highlighted.
		if (SelectProductionContent != null)
			SelectProductionContent.SetSelect(false);
		script.SetSelect(true);
		SelectIndex = script.GetProductionInfo.index;
		SelectProductionContent = script;
		SetProductionDetailPanel();
		
		Immortal<TutorialMgr>.instance.TutorialComplete(0,101404);
	}
	/// <summary>
	/// Rebuilds the material list from every inventory item that passes the default filter. It then
	/// pads nSlotCount and refreshes the paging.
	/// </summary>
	void CreateMaterialList(bool _repos = true)
	{
		ListMaterial.Clear();
		List<NetData.ItemData> list = Immortal<NetData>.instance.ItemDatas;

		nDefaultFilter = (int)(eItemFilterType.전체);

		for (int i=0; i<list.Count; i++)
		{
			if (UIHelper.CheckInventoryFilterItem(nDefaultFilter, list[i], 0) == false)
				continue;

			InventorySlotInData slotData = new InventorySlotInData();
			slotData.setItemData(list[i]);
			ListMaterial.Add(slotData);
		}
		
		// Shows at least 48 slots, more when there are more items.
		if (defaultItemCount > ListMaterial.Count)
			nSlotCount = defaultItemCount;
		else
			nSlotCount = ListMaterial.Count;
		// Rounds up to the next full row of 6 and adds one more row; with no remainder it adds two
		// rows. Example: 10 items give 48, then 48 + 12 − 0 = 60. 50 items give 50 + 12 − 2 = 60.
		// 55 items give 55 + 12 − 1 = 66.
		nSlotCount += itemColumCnt * moreLine - (nSlotCount % itemColumCnt);

		if (MaterialScrollView.transform.localPosition != Vector3.zero)
			MaterialScrollView.SetPanelPos(Vector3.zero);
		
		if (MaterialPaging == null)
		{
			// Created on the first call only; rebuilds reuse it through NowCreate.
			MaterialPaging = ObjectPaging.CreatePagingPanel(this.MaterialScrollView.gameObject, MaterialGrid.gameObject, 
				ProductionMaterialContentPref, 6, defaultItemCount, ListMaterial.Count, 1,
				MaterialPagingCallBack, ObjectPaging.eScrollType.Vertical);
		}
		else
		{
			// Stops drag momentum and the spring, then snaps to the origin so the rebuilt list
			// starts at the top.
			MaterialScrollView.currentMomentum = Vector3.zero;
			MaterialScrollView.DisableSpring();
			MaterialScrollView.SetPanelPos(Vector3.zero);
			MaterialPaging.NowCreate(ListMaterial.Count);
		}

		// Scrolling is locked while a tutorial is active.
		if (TutorialMgr.TutorialActive == true)
			MaterialScrollView.enabled = false;
		else
			MaterialScrollView.enabled = true;
	}

	/// <summary>
	/// Fills one pooled material slot. Example with 10 items and nSlotCount 60: indexes 0 to 9 show
	/// items, 10 to 59 show empty frames, and 60 and above are hidden.
	/// </summary>
	void MaterialPagingCallBack(int idx, GameObject sender)
	{
		InventorySlot slot = sender.GetComponent<InventorySlot>();

		if (ListMaterial.Count <= idx)
		{
			if (idx < nSlotCount)
			{
				slot.SetActiveCenter(true);
				slot.SetData(null, 0.9f, false, true);
			}
			else
			{
				slot.SetActiveCenter(false);
			}
			return;
		}
		slot.SetActiveCenter(true);
		slot.SetUseEquipMark(true);
		// Clicking a filled slot opens that item in the left detail panel.
		slot.SetData(ListMaterial[idx], 0.9f, false, true, delegate(GameObject obj) {
			InventorySlot invenSlot = obj.GetComponent<InventorySlot>();
			if (invenSlot != null && invenSlot.InData != null)
				SetLeftDetailPanel(invenSlot.InData);
		});
	}

	void addItemToInven(object obj)
	{
		CreateMaterialList();
	}

	void ItemUpdate(object obj)
	{
		CreateMaterialList();
	}

	/// <summary>
	/// The detail panel is instantiated under ItemDetailPanelParent on the first use and reused
	/// afterwards.
	/// </summary>
	public void SetLeftDetailPanel(InventorySlotInData inData)
	{
		if (inData == null)
			return;

		if (ItemDetailPanel == null)
		{
			ItemDetailPanel = UIHelper.CreateChildObject<Administer_ItemDetailPanel>(ItemDetailPanelParent, DetailPanelPref, null);
		}
		ItemDetailPanel.SetDetailInfo(inData, null, true);
	}

	/// <summary>
	/// Requires SelectProductionContent to be set, as OnClickSlot does before calling. ItemType 3
	/// looks up ItemLink in the equipment table; other types use the item table. If nothing is
	/// found, no panel is shown.
	/// </summary>
	public void SetProductionDetailPanel()
	{
		InventorySlotInData inData = null;
		if(SelectProductionContent.GetProductionInfo.ItemType == 3)
		{
			ItemLowData.EquipmentInfo item = Immortal<LowDataMgr>.instance.GetEquipmentData(SelectProductionContent.GetProductionInfo.ItemLink);
			if(item != null)
			inData = new InventorySlotInData((eItemType)item.itemType, (uint)item.itemGroup, item.itemId, 0, 1,0,false);
		}
		else
		{
			ItemLowData.DataInfo item = Immortal<LowDataMgr>.instance.GetItemData(SelectProductionContent.GetProductionInfo.ItemLink);
			if(item != null)
			inData = new InventorySlotInData((eItemType)item.itemType, (uint)item.itemGroup, item.itemId, 0, 1,0,false);
		}
		if(inData == null)
		return;
		// Instantiated once under ProductionDetailPanelParent with zero position and unit scale,
		// then given this panel through Init.
		if (ProductionDetailPanel == null && ProductionDetailPanelPref != null)
		{
			GameObject tmpObj = GameObject.Instantiate(ProductionDetailPanelPref) as GameObject;
			tmpObj.transform.parent = ProductionDetailPanelParent.transform;
			tmpObj.transform.localPosition = Vector3.zero;
			tmpObj.transform.localScale = Vector3.one;
			ProductionDetailPanel = tmpObj.GetComponent<Administer_ProductionDetailPanel>();
			ProductionDetailPanel.Init(this);
		}
		// The first callback hides the detail panel and clears the row highlight and
		// SelectProductionContent; the second does nothing.
		ProductionDetailPanel.SetDetailInfo(inData, SelectProductionContent.GetProductionInfo,() => {
			ProductionDetailPanel.Show(false);
			if (SelectProductionContent != null)
				SelectProductionContent.SetSelect(false);
			SelectProductionContent = null;
        }, () => {
        });
	}
}
