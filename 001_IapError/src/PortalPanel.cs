/*
 * Drives a stage-selection panel. Init wires the buttons and each area's click handler and caches
 * each area's select line, name label and lock sprite. LateInit then loads the stage table,
 * restores the stage this character last entered from PlayerPrefs, and fills the map and the
 * selected stage's details. Picking an area swaps StageData and reruns refreshSelectInfo, which
 * redraws the boss info, the thumbnail, and the drop and monster grids through two ObjectPaging
 * panels whose callbacks fill each slot. The field and mirror buttons both end in
 * SendProtocall_EnterStage, which checks the entry gates, sends the request and, on success, saves
 * the choice and switches scene.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;


public class PortalPanel : UIBasePanel
{
    /// <summary>
    /// Column counts and minimum slot counts for the two ObjectPaging grids; when a data list is
    /// shorter than its minimum, the remaining slots are drawn empty.
    /// </summary>
    private const int itemColumCnt_Drop = 5;
    private const int defaultItemCount_Drop = 10;
    private const int itemColumCnt_Monster = 1;
    private const int defaultItemCount_Monster = 4;
    
    public GameObject FieldBtn;
    public GameObject BackBtn;
    public GameObject MirrorBtn;
    public GameObject MirrorBtn_Lock;
	public UILabel TitleLbl;
    public UILabel RewardLbl;
    public UILabel label_Lv;
    public UILabel label_Btn_Field;
    public UILabel label_Btn_Mirror;
    public UILabel label_Stagename;
    public UILabel label_AreaBoss_Title;
    public UILabel label_AreaBoss_Value;
    public UILabel label_EliteMonster_Title;
    public UILabel label_EliteMonster_Value;

	public UITexture texture_Area = null;

	public UISprite spr_AreaBoss = null;
	public UISprite spr_EliteMonster = null;

	public GameObject [] go_Area = null;

	/// <summary>
	/// Filled in getNeedComponent in go_Area order, so index i of each of these lists and of
	/// go_Area refers to the same area button.
	/// </summary>
	private List<UISprite> spr_AreaSelectline = null;
	private List<UILabel> label_AreaName = null;
	private List<UISprite> spr_LvLock = null;

    public UIScrollView ScrollView_Drop = null;
    public UIGrid Grid_Drop = null;
	private ObjectPaging Paging_Drop = null;
    public GameObject StageRewardPrefab;
    private int nSlotCount_Drop = 0;
    
    public UIScrollView ScrollView_Monster = null;
    public UIGrid Grid_Monster = null;
    private ObjectPaging Paging_Monster = null;
    public GameObject MonsterInfoPrefab;
    private int nSlotCount_Monster = 0;

	// 처음엔 이번 스테이지 데이터를 내려야 함
	private List<StageInfoLowData.DataInfo> list_stageTable = null;
	private StageInfoLowData.DataInfo StageData = null;
	/// <summary>
	/// Index into list_stageTable of the selected area; it also matches the go_Area index, because
	/// area i shows list_stageTable[i].
	/// </summary>
	private int nSelectStageSlotIdx = 0;

    /// <summary>
    /// Index into ListMonsterInfo of the monster chosen as the entry point; it is restored per
    /// character and stage from PlayerPrefs and sent with the enter request.
    /// </summary>
    private int nSelectEnterAreaIdx = 0;

	private List<NetData.DropItemInfo> ListRewardData = new List<NetData.DropItemInfo>();

    private List<MonsterLowData.BaseDataInfo> ListMonsterInfo = new List<MonsterLowData.BaseDataInfo>();

    /// <summary>
    /// PlayerPrefs key formats: the first is keyed by character id and stores the last stage
    /// entered; the second is keyed by character id and stage id and stores the last chosen monster
    /// index, e.g. character 5 on stage 7 gives "5_7_LastEnterArea".
    /// </summary>
    private string strStageKeyFormat = "{0}_LastMap";
    private string strAreaKeyFormat = "{0}_{1}_LastEnterArea";
 
	/// <summary>
	/// Slot currently showing the selection line, kept so its line can be turned off when another
	/// slot is picked.
	/// </summary>
	private StageMonsterSlot selectEnterAreaSlot = null;

    private Dictionary<eSTAGEIDX, string> DicStageThumbnail = new Dictionary<eSTAGEIDX, string>();

    /// <summary>
    /// Asset name of the thumbnail currently loaded, released before another one loads or when the
    /// panel is disabled.
    /// </summary>
    private string StageThumbnailName = string.Empty;

    /// <summary>
    /// Tab types handed to the reward preview panel together with the reward list.
    /// </summary>
    private eInvenTabType[] eInvenTypeArr = {eInvenTabType.All, eInvenTabType.Equip, eInvenTabType.Etc};

	public override void Init()
    {
        base.Init();
        InitThumbnail();

        UIEventListener.Get(BackBtn).onClick = (GameObject sender) =>
        {
            Immortal<SoundHelper>.instance.PlaySound("ui_cancel", "UI", 1.0f);
            Immortal<UIMgr>.instance.Prev(1);            
        };

        TitleLbl.text = Immortal<LowDataMgr>.instance.GetLocale(70323).title;
    	label_Btn_Field.text = Immortal<LowDataMgr>.instance.GetLocale(70324).title;
        label_Btn_Mirror.text = Immortal<LowDataMgr>.instance.GetLocale(70105).title;
    	RewardLbl.text = Immortal<LowDataMgr>.instance.GetLocale(70325).title;
		label_AreaBoss_Title.text = Immortal<LowDataMgr>.instance.GetLocale(70326).title;
        label_EliteMonster_Title.text = Immortal<LowDataMgr>.instance.GetLocale(70327).title;

		UIEventListener.Get(FieldBtn).onClick = OnClick_FieldEnterBtn;
		UIEventListener.Get(MirrorBtn).onClick = OnClick_MirrorEnterBtn;

		for( int i = 0; i < go_Area.Length; ++i )
		{
			// The stored index is what OnClick_StageSelect reads back to choose
			// list_stageTable[i].
			UIParameter.Get( go_Area[i] ).intValue = i;
			UIEventListener.Get( go_Area[i] ).onClick = OnClick_StageSelect;
		}

		// Runs after the handlers are wired; later code indexes the three cached lists by area
		// index.
		getNeedComponent();
    }

	/// <summary>
	/// Rebuilds the three per-area lists from each go_Area object, which needs children named
	/// selectLine and spr_Lock carrying a UISprite, plus a UILabel somewhere below it.
	/// </summary>
	private void getNeedComponent()
	{
        if (spr_AreaSelectline == null)
        {
            spr_AreaSelectline = new List<UISprite>();
        }

		// Clearing before refilling keeps a repeated call from appending duplicates.
		spr_AreaSelectline.Clear();

		if (label_AreaName == null )
		{
			label_AreaName = new List<UILabel>();
		}

		label_AreaName.Clear();
        
		if (spr_LvLock == null )
		{
			spr_LvLock = new List<UISprite>();
		}

		spr_LvLock.Clear();

		for (int i = 0; i < go_Area.Length; ++i )
		{
			spr_AreaSelectline.Add( go_Area[i].transform.FindChild("selectLine").GetComponent<UISprite>() );

			label_AreaName.Add( go_Area[i].GetComponentInChildren<UILabel>() );

			spr_LvLock.Add( go_Area[i].transform.FindChild("spr_Lock").GetComponent<UISprite>() );
		}
	}


    /// <summary>
    /// Chooses the initial stage: the one saved for this character, otherwise the first table
    /// entry. E.g. a saved stage found at table index 2 makes nSelectStageSlotIdx 2; a saved id
    /// absent from the table leaves the index at its current value.
    /// </summary>
    public override void LateInit()
    {
        base.LateInit();

		list_stageTable = Immortal<LowDataMgr>.instance.GetStageListData();

		if ( list_stageTable == null || list_stageTable.Count <= 0 )
		{
			Debug.Log("스테이지 데이터 없음");
			return;
		}

        // Defaults to -1 when no stage has been saved for this character id.
        int nLastStageId = PlayerPrefs.GetInt(string.Format(strStageKeyFormat, Immortal<NetData>.instance.MainUnit.nCuid), -1);
		if ( nLastStageId < 0)
		{
            nSelectStageSlotIdx = 0;
		}
        else
        {
            for (int i = 0; i < list_stageTable.Count; ++i)
            {
                if (list_stageTable[i].stage == nLastStageId)
                {
                    nSelectStageSlotIdx = i;
                    break;
                }
            }
        }
		// Reads the id back from the table, so the lookup below uses a table id even when no saved
		// stage matched.
		nLastStageId = (int)list_stageTable[nSelectStageSlotIdx].stage;
		StageData = Immortal<LowDataMgr>.instance.GetStageData((uint)nLastStageId);

		if ( StageData == null )
		{
			Debug.Log("선택된 스테이지 정보 없음");
			return;
		}

		// Both are skipped on an empty table or missing stage data, leaving the map labels and
		// details unfilled.
		initMapInfo();
		refreshSelectInfo();
    }
    

	// 스테이지 정보 맵에 표시하기
	private void initMapInfo()
	{
		// Labels are filled by position, so list_stageTable must hold at least as many entries as
		// there are area labels.
		for (int i = 0; i < label_AreaName.Count; ++i )
		{
			label_AreaName[i].text = Immortal<LowDataMgr>.instance.GetLocale(list_stageTable[i].mapName).title;
		}

		// 열림 체크
		uint nMainUnitLV = Immortal<NetData>.instance.MainUnit.nLv;

		for( int i = 0; i < spr_LvLock.Count; ++i )
		{
			// An area shows its lock when the character's level is below openLevel or the last
			// cleared story chapter is below acceptValue, the same two gates
			// SendProtocall_EnterStage checks. E.g. level 20 against openLevel 25 locks the area
			// whatever the chapter.
			if ( ( list_stageTable[i].openLevel > nMainUnitLV ) || (list_stageTable[i].acceptValue > Immortal<NetData>.instance.nLastClearStoryChapterId) )
			{
				spr_LvLock[i].gameObject.SetActive( true );
			}
			else
			{
				spr_LvLock[i].gameObject.SetActive( false );
			}
		}
	}

	private void refreshMapSelectLine()
	{
		// Only the selected area's select line stays active; all others are turned off.
		for ( int i = 0; i < spr_AreaSelectline.Count; ++i )
		{
			if ( i == nSelectStageSlotIdx )
			{
				spr_AreaSelectline[i].gameObject.SetActive( true );
			}
			else
			{
				spr_AreaSelectline[i].gameObject.SetActive( false );
			}
		}
	}
    
	/// <summary>
	/// Order matters: drop data is rebuilt before its grid is drawn, and the saved monster index is
	/// restored before refreshMonsterInfo clamps it and drawMonsterScroll uses it to mark the
	/// selected slot.
	/// </summary>
	private void refreshSelectInfo()
	{
		if ( StageData == null )
		{
			Debug.Log("선택된 스테이지 정보 없음");
			return;
		}
		
		//화면 갱신
		// 하나식 갱신 합시다
        // 선택 라인 갱신
        refreshMapSelectLine();

		// 보스 정보 갱신
		SetBossInfo();
        
		// 레벨표시 갱신
		label_Lv.text = string.Format("몬스터 레벨 : {0} ~ {1}", StageData.monLv.list[0], StageData.monLv.list[1]);

		// 드랍 아이템 정보
		// 우선 드랍 아이템
		refreshDropItemInfo();
		drawDropItemScroll();

        // 마지막 몬스터 정보
        int lastIdx = PlayerPrefs.GetInt(string.Format(strAreaKeyFormat, Immortal<NetData>.instance.MainUnit.nCuid, StageData.stage), 0);
		// A null object only sets nSelectEnterAreaIdx and turns off the old slot's line; the line
		// for that index is set again when monsterScrollPaging draws it.
		SelectEnterArea(null, lastIdx);

		// 내부 몬스터 정보
		refreshMonsterInfo();
        drawMonsterScroll();

		// Runs last; it reads StageData to decide the mirror lock state.
		refreshBtnState();
	}

    void OnDisable()
    {
        // Passing NONE only releases the loaded thumbnail and loads nothing new.
        LoadThumbnailTexture(eSTAGEIDX.NONE);
    }

    /// <summary>
    /// Maps each stage enum value to a texture asset name; STAGE_7 and STAGE_8 share one name.
    /// </summary>
    void InitThumbnail()
    {
        DicStageThumbnail.Clear();
        DicStageThumbnail[eSTAGEIDX.STAGE_1] = "zone_forest_enter_01";
        DicStageThumbnail[eSTAGEIDX.STAGE_2] = "zone_eldooncave_enter_01";
        DicStageThumbnail[eSTAGEIDX.STAGE_3] = "zone_kaldian_enter_01";
        DicStageThumbnail[eSTAGEIDX.STAGE_4] = "zone_torins_enter_01";
        DicStageThumbnail[eSTAGEIDX.STAGE_5] = "zone_coelde_enter_01";
        DicStageThumbnail[eSTAGEIDX.STAGE_6] = "zone_Ruintemple_enter_01";
        DicStageThumbnail[eSTAGEIDX.STAGE_7] = "zone_herograve_enter_01";
        DicStageThumbnail[eSTAGEIDX.STAGE_8] = "zone_herograve_enter_01";
    }

    /// <summary>
    /// Releases the previous texture first, then loads the new one by name with a ".texture"
    /// suffix; the callback assigns it to texture_Area only when the load returned something.
    /// </summary>
    void LoadThumbnailTexture(eSTAGEIDX eStage)
    {
        if (!string.IsNullOrEmpty(StageThumbnailName))
        {
            Immortal<AssetbundleLoader>.instance.RemoveTextureAsset(StageThumbnailName);
        }

        if (eStage != eSTAGEIDX.NONE && DicStageThumbnail.ContainsKey(eStage))
        {
            StageThumbnailName = DicStageThumbnail[eStage] + ".texture";
            Immortal<AssetbundleLoader>.instance.TextureAssetLoad(StageThumbnailName, (System.Object tex) =>
                {
                    if (tex != null)
                    {
                        texture_Area.mainTexture = tex as Texture;
                    }
                }, false);
        }
    }

	private void SetBossInfo()
	{
	    LowDataMgr sLowData = Immortal<LowDataMgr>.instance;

		// 속성 문자열 붙이기
	    string element = UIHelper.ElementAttrString(StageData.pkFlag);

        label_Stagename.text = string.Format("{0}{1}", sLowData.GetLocale(StageData.stageName).title, element);
        label_AreaBoss_Value.text = string.Format("{0}", sLowData.GetLocale(sLowData.GetMonsterInfo(StageData.regionBossName).monsterName).title);
        label_EliteMonster_Value.text = string.Format("{0}", sLowData.GetLocale(sLowData.GetMonsterInfo(StageData.monsterName).monsterName).title);

        // The stage id is cast directly to eSTAGEIDX, so a thumbnail appears only when the id
        // equals an enum value present in DicStageThumbnail.
        LoadThumbnailTexture((eSTAGEIDX)StageData.stage);

        // 엘리트 몬스터 - 표기를 좀.. 
        List<MonsterLowData.BaseDataInfo> EliteMonList = Immortal<LowDataMgr>.instance.GetMonsterInfoList(StageData.stage, 1, true, false);
        // Queried with 1 here, 3 for the boss list below and 0 for the entry list in
        // refreshMonsterInfo; only the first result's thumbnail is shown, and with no results the
        // sprite and both labels are hidden.
        if (EliteMonList != null && EliteMonList.Count > 0)
        {
            ResourceLowData.UnitInfo unitData = sLowData.GetResourceUnitData(EliteMonList[0].resourceId);
            spr_EliteMonster.gameObject.SetActive(true);
            label_EliteMonster_Value.gameObject.SetActive(true);
            label_EliteMonster_Title.gameObject.SetActive(true);
            spr_EliteMonster.spriteName = unitData.thumbnail;
        }
        else
        {
            spr_EliteMonster.gameObject.SetActive(false);
            label_EliteMonster_Value.gameObject.SetActive(false);
            label_EliteMonster_Title.gameObject.SetActive(false);
        }

        // 전장 보스 - 표기를 좀..
        List<MonsterLowData.BaseDataInfo> AreaBossList = Immortal<LowDataMgr>.instance.GetMonsterInfoList(StageData.stage, 3, true, false);
        if (AreaBossList != null && AreaBossList.Count > 0)
        {
            ResourceLowData.UnitInfo unitData = sLowData.GetResourceUnitData(AreaBossList[0].resourceId);
            spr_AreaBoss.gameObject.SetActive(true);
            label_AreaBoss_Value.gameObject.SetActive(true);
            label_AreaBoss_Title.gameObject.SetActive(true);
            spr_AreaBoss.spriteName = unitData.thumbnail;
        }
        else
        {
            spr_AreaBoss.gameObject.SetActive(false);
            label_AreaBoss_Value.gameObject.SetActive(false);
            label_AreaBoss_Title.gameObject.SetActive(false);
        }
	}

	/// <summary>
	/// The mirror lock overlay is shown whenever the elite dungeon enter condition for this stage
	/// fails; the condition panel also reruns this as its callback.
	/// </summary>
	private void refreshBtnState()
	{
		if ( Immortal<NetData>.instance._EliteDungeonInfo.checkEnterCondition( StageData.stage ) == true )
		{
			MirrorBtn_Lock.SetActive( false );
		}
		else
		{
            MirrorBtn_Lock.SetActive(true);
		}
	}

	
	// 몬스터 정보
    private void refreshMonsterInfo()
    {
		// Replaces the list with this stage's entry monsters and resets an index that falls past
		// the end, e.g. a saved index of 5 with 3 monsters becomes 0.
		ListMonsterInfo = Immortal<LowDataMgr>.instance.GetMonsterInfoList( StageData.stage, 0, true, false );
		if ( nSelectEnterAreaIdx >= ListMonsterInfo.Count )
		{
			nSelectEnterAreaIdx = 0;
		}
    }

	private void drawMonsterScroll()
	{
		// 이동되어 있으면 리셋하고
		if (ScrollView_Monster.transform.localPosition != Vector3.zero)
		{
			ScrollView_Monster.SetPanelPos(Vector3.zero);
		}

		// Slot count is the larger of the list length and 4, e.g. 2 monsters give 4 slots with 2
		// drawn empty, while 6 monsters give 6.
		if (defaultItemCount_Monster > ListMonsterInfo.Count)
		{
			nSlotCount_Monster = defaultItemCount_Monster;
		}
		else
		{
            nSlotCount_Monster = ListMonsterInfo.Count;
		}

		// The paging panel is created on the first draw and reused afterwards through NowCreate
		// with the new slot count.
		if (Paging_Monster == null)
		{
			Paging_Monster = ObjectPaging.CreatePagingPanel(ScrollView_Monster.gameObject, Grid_Monster.gameObject
                , MonsterInfoPrefab, itemColumCnt_Monster, 6
				, nSlotCount_Monster, 0f, monsterScrollPaging, ObjectPaging.eScrollType.Horizontal, false);
		}
		else
		{
			Paging_Monster.NowCreate(nSlotCount_Monster);
		}

		// The view is enabled for ResetPosition, then left enabled only when there are more than 4
		// slots, i.e. more than 4 monsters.
		ScrollView_Monster.enabled = true;
		ScrollView_Monster.ResetPosition();
        ScrollView_Monster.enabled = nSlotCount_Monster > defaultItemCount_Monster;
	}

	/// <summary>
	/// Paging callback for each drawn object with its data index; the index is stored on the object
	/// so OnClick_EnterAreaSlot can read it back.
	/// </summary>
	private void monsterScrollPaging(int idx, GameObject obj)
	{
        StageMonsterSlot slot = obj.GetComponent<StageMonsterSlot>();
		UIParameter.Get( obj ).intValue = idx;
		
		// 데이터 없으면, 해당 칸 비우기 
		if (ListMonsterInfo.Count <= idx)
		{
			// 기본 개수 넘어가면 비우기
			if (idx < nSlotCount_Monster)
			{                
				// Indexes past the data but within the slot count show an empty slot with no
				// selection; indexes beyond the slot count hide the slot's content.
				slot.SetActiveCenter( true );
                slot.SetData(null);
				slot.SetActiveSelectLine( false );
			}
			else
			{
				slot.SetActiveCenter( false );
			}
            
			return;
		}

		slot.SetActiveCenter( true );

		if ( nSelectEnterAreaIdx == idx )
		{
			slot.SetActiveSelectLine( true );
			// Remembering the drawn selected slot lets SelectEnterArea turn its line off on the
			// next pick.
			selectEnterAreaSlot = slot;
		}
		else
		{
			slot.SetActiveSelectLine( false );
		}

		// Filled slots get OnClick_EnterAreaSlot as their click callback; empty ones go through
		// SetData(null), which clears it.
		slot.SetData( ListMonsterInfo[idx], OnClick_EnterAreaSlot );
	}

	/// <summary>
	/// Builds a preview list from the stage's equipment drops and then its item drops, skipping
	/// entries that do not parse as uint or have no table entry, and opens the reward preview with
	/// the pressed item id.
	/// </summary>
	private void SetRewardDataInfo(uint nSelectItemId)
	{
        List<InventorySlotInData> rewardItems = new List<InventorySlotInData>();
        
        // 보상장비
        for (int i = 0; i < StageData.dropEquipment.list.Count; ++i)
        {
            uint nEquipId = 0;
            // ToString followed by TryParse accepts any element type in the list, as long as its
            // text is an unsigned integer.
            if (uint.TryParse(StageData.dropEquipment.list[i].ToString(), out nEquipId))
            {
                ItemLowData.EquipmentInfo _info = Immortal<LowDataMgr>.instance.GetEquipmentData(nEquipId);
                if (_info != null)
                {
                    InventorySlotInData data = new InventorySlotInData((eItemType)_info.itemType, (uint)_info.itemGroup, nEquipId, 0, 1, 0, false);
                    rewardItems.Add(data);
                }
            }
        }

        // 보상 아이템 세팅하기
        for (int i = 0; i < StageData.dropItem.list.Count; ++i)
        {
            uint nitemId = 0;
            if ( uint.TryParse(StageData.dropItem.list[i].ToString(), out nitemId) )
            {
                ItemLowData.DataInfo _iteminfo = Immortal<LowDataMgr>.instance.GetItemData(nitemId);
                if (_iteminfo != null)
                {
                    InventorySlotInData data = new InventorySlotInData((eItemType)_iteminfo.itemType, (uint)_iteminfo.itemGroup, nitemId, 0, 0, 0, false);
                    rewardItems.Add(data);
                }
            }
        }

        // The pressed id goes in as the panel's open parameter; the reward list is applied only if
        // the panel opened.
        GameObject rewardPanel = UIMgr.Open("RewardPreview/RewardPreviewPanel", new object[]{ nSelectItemId });
        if (rewardPanel != null)
        {
            RewardPreviewPanel rewardPreviewPanel = rewardPanel.GetComponent<RewardPreviewPanel>();
            rewardPreviewPanel.SetRewardPanel(eInvenTypeArr, rewardItems);
        }
    }
    
	// 드랍 아이템 정보 갱신
	private void refreshDropItemInfo()
	{
		// Cleared first so a stage switch does not carry the previous stage's drops; equipment
		// entries are added before item entries, which fixes their order in the grid.
		ListRewardData.Clear();
		
        // 보상장비
		for (int i = 0; i < StageData.dropEquipment.list.Count; ++i)
		{
			uint nEquipId = 0;
            if (uint.TryParse(StageData.dropEquipment.list[i].ToString(), out nEquipId))
			{
				NetData.DropItemInfo unit = new NetData.DropItemInfo();
				unit.Id = nEquipId;
				unit.EquipInfo = Immortal<LowDataMgr>.instance.GetEquipmentData(nEquipId);

				// Ids without a table entry are dropped, so ListRewardData can be shorter than the
				// raw lists.
				if ( unit.EquipInfo != null )
				{
					ListRewardData.Add( unit );
				}
			}
		}

		// 보상 아이템 세팅하기
        for (int i = 0; i < StageData.dropItem.list.Count; ++i)
		{
        	uint nitemId = 0;
            if ( uint.TryParse(StageData.dropItem.list[i].ToString(), out nitemId) )
			{
				NetData.DropItemInfo unit = new NetData.DropItemInfo();
				unit.Id = nitemId;
				unit.ItemInfo = Immortal<LowDataMgr>.instance.GetItemData(nitemId);
				
				if ( unit.ItemInfo != null )
				{
                	ListRewardData.Add( unit );
				}
			}
		}
	}
    
	private void drawDropItemScroll()
	{
		// 이동되어 있으면 리셋하고
		if (ScrollView_Drop.transform.localPosition != Vector3.zero)
		{
			ScrollView_Drop.SetPanelPos(Vector3.zero);
		}

		if (defaultItemCount_Drop > ListRewardData.Count)
		{
			nSlotCount_Drop = defaultItemCount_Drop;
		}
		else
		{
			nSlotCount_Drop = ListRewardData.Count;
		}
        // The count is at least 10 and then grows by its remainder modulo 5, e.g. 10 stays 10 and
        // 12 rewards give 12 + 2 = 14.
        nSlotCount_Drop += nSlotCount_Drop % itemColumCnt_Drop;
		
		if (Paging_Drop == null)
		{
			Paging_Drop = ObjectPaging.CreatePagingPanel(ScrollView_Drop.gameObject, Grid_Drop.gameObject
                , StageRewardPrefab, itemColumCnt_Drop, 20
				, nSlotCount_Drop, 0f, dropScrollPaging, ObjectPaging.eScrollType.Vertical, false);
		}
		else
		{
			Paging_Drop.NowCreate(nSlotCount_Drop);
		}

        ScrollView_Drop.enabled = true;
		ScrollView_Drop.ResetPosition();
        // Scrolling stays on whenever there are more than 5 slots, which the minimum of 10 always
        // meets.
        ScrollView_Drop.enabled = nSlotCount_Drop > itemColumCnt_Drop;
	}

	/// <summary>
	/// Follows the same empty and hidden slot rule as monsterScrollPaging; filled slots hide their
	/// name label and report presses to OnPress_DropSlot.
	/// </summary>
	private void dropScrollPaging(int idx, GameObject obj)
	{
       	StageRewardContent slot = obj.GetComponent<StageRewardContent>();
		
		// 데이터 없으면, 해당 칸 비우기 
		if (ListRewardData.Count <= idx)
		{
			// 기본 개수 넘어가면 비우기
			if (idx < nSlotCount_Drop)
			{                
				slot.SetActiveCenter(true);
				slot.Init(null, null);
			}
			else
			{
				slot.SetActiveCenter(false);
			}
            
			return;
		}

		slot.SetActiveCenter(true);
		slot.SetActiveNameLabel(false);
		slot.Init(OnPress_DropSlot, ListRewardData[idx]);
	}

	private void OnPress_DropSlot(GameObject go)
	{
        // Opens the preview using the Id held in the pressed slot's drop info.
        StageRewardContent stageReward = go.GetComponent<StageRewardContent>();
        if (stageReward != null)
        {
            SetRewardDataInfo( stageReward.GetDropInfo.Id );
        }
	}

	// 던전 입장 요청
	private void SendProtocall_EnterStage(landario.StageType stageType)
	{
        uint maxStageId = 70010010; // 최대로 갈 수 있는 스테이지 아이디
        // A stage with a higher id stops here with a toast, before any other check runs.
        if (StageData.stage > maxStageId)
        {
            Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70242).title);
            return;
        }

		// Gates run in order: stage limit, story chapter, then level. A chapter shortfall shows a
		// popup whose confirm hides this panel and opens the Exp dungeon, while its cancel does
		// nothing.
		if ( Immortal<NetData>.instance.nLastClearStoryChapterId < StageData.acceptValue )
		{
			UIMgr.OpenPopup( Immortal<LowDataMgr>.instance.GetLocale(70044).title
                               , Immortal<LowDataMgr>.instance.GetLocale(70241).title
                               , () =>
                                 {
                                     Hide();
                                     UIMgr.OpenDungeon(SelectDungeonPanel.DungeonType.Exp);
                                 }
                               , () =>
                                 {
                                     return;
                                 }
                               , Immortal<LowDataMgr>.instance.GetLocale(70052).title
                               , Immortal<LowDataMgr>.instance.GetLocale(70005).title
                               , false, true );
			return;
		}

        if (Immortal<NetData>.instance.MainUnit.nLv < StageData.openLevel)
		{
            // openLevel is inserted into the locale text as its format argument.
            Immortal<UIMgr>.instance.ShowToastMessagePanel(string.Format(Immortal<LowDataMgr>.instance.GetLocale(70237).title, StageData.openLevel));
			return;
		}

        // Saved before the request, so the chosen monster index persists even if entry fails.
        PlayerPrefs.SetInt(string.Format(strAreaKeyFormat, Immortal<NetData>.instance.MainUnit.nCuid, StageData.stage), nSelectEnterAreaIdx);

        // The indicator shown here is hidden in the response callback whatever the result.
        Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
        // nSelectEnterAreaIdx must be within ListMonsterInfo, or this throws. A restored
        // PlayerPrefs index past the list is reset to 0 in refreshMonsterInfo.
        Immortal<MClient>.instance.EnterStage(StageData.stage, stageType, 0, ListMonsterInfo[nSelectEnterAreaIdx].monsterId, (System.Object message) =>
              {
                  Immortal<UIMgr>.instance.ShowIndicatorPanel(false);
                  // The field is read at response time, so a selection change while waiting
                  // changes the id recorded here.
                  Immortal<CharacterMgr>.instance.LastEnterStageMoneterId = ListMonsterInfo[nSelectEnterAreaIdx].monsterId;

                  if (message is darkload_common_info.ResError)
                  {
                      string errorMsg = UIHelper.GetNetErrorMessage((message as darkload_common_info.ResError).eError);
                      UIMgr.OpenPopup( string.Empty, errorMsg, () =>
                                       {
                                           ;
                                       }, null, string.Empty, string.Empty, false, true );
                  }
                  else
                  {
                      // Only a successful response records the stage as the last map and writes
                      // both keys out with Save.
                      PlayerPrefs.SetInt(string.Format(strStageKeyFormat, Immortal<NetData>.instance.MainUnit.nCuid), (int)StageData.stage);
                      PlayerPrefs.SetInt(string.Format(strAreaKeyFormat, Immortal<NetData>.instance.MainUnit.nCuid, StageData.stage), nSelectEnterAreaIdx);
                      PlayerPrefs.Save();

                      // 스테이지 타입에 따른 스테이지 정보, 로비 정보 셋팅
                      if (stageType == landario.StageType.StageType_Multi)
                      {
                          // The stage id is set on the state class matching the stage type before
                          // its scene action fires: Multi goes to the open stage scene, Single to
                          // the game scene.
                          OpenStageGameState.SelectStageIdx = StageData.stage; // 전장
                          Immortal<SceneManagerCustom>.instance.ActionEvent(_ACTION.GO_OPENSTAGE, null);
                      }
                      else if (stageType == landario.StageType.StageType_Single)
                      {
                          SingleGameState.SelectStageIdx = StageData.stage;  // 싱글
                          Immortal<SceneManagerCustom>.instance.ActionEvent(_ACTION.GO_GAME, null);
                      }
                  }
              });
	}

	// 지역 선택
	private void OnClick_StageSelect(GameObject go)
	{
		// idx is the go_Area position stored in Init; an index past the table is logged and the
		// click is ignored.
		int idx = UIParameter.Get(go).intValue;

		if ( list_stageTable.Count <= idx )
		{
			Debug.Log("스테이지 테이블이 부조캄");
			return;
		}

		StageData = Immortal<LowDataMgr>.instance.GetStageData(list_stageTable[idx].stage);
        nSelectStageSlotIdx = 0;

		if ( StageData == null )
		{
			Debug.Log("선택된 스테이지 정보 없음");
			return;
		}

		// The selection index moves to the clicked area only after its stage data is found.
		nSelectStageSlotIdx = idx;

        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1.0f);
		refreshSelectInfo();
	}

	// 열림 익셉션 체크
	private bool CheckOpenFiler()
	{
		// Returns true only when both the story chapter gate and the level gate pass, the same
		// checks SendProtocall_EnterStage makes.
		if ( Immortal<NetData>.instance.nLastClearStoryChapterId < StageData.acceptValue )
		{
			return false;
		}

		if ( Immortal<NetData>.instance.MainUnit.nLv < StageData.openLevel )
		{
			return false;
		}

		return true;
	}

	private void OnClick_FieldEnterBtn(GameObject go)
	{
		if ( StageData == null )
		{
			Debug.Log("선택된 스테이지가 없다.");
			return;
		}

        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1.0f);
		// Field entry always uses the Multi stage type.
		SendProtocall_EnterStage( landario.StageType.StageType_Multi );
	}

	/// <summary>
	/// When the gates fail, a popup offers field entry instead. When they pass but the elite
	/// condition fails, the condition panel opens with a hide action, the stage id, the chosen
	/// monster id and refreshBtnState as its callback. Otherwise a Single entry request is sent.
	/// </summary>
	private void OnClick_MirrorEnterBtn(GameObject go)
	{
		if ( StageData == null )
		{
			Debug.Log("선택된 스테이지가 없다.");
			return;
		}

        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1.0f);
		// Check
		if ( CheckOpenFiler() == false )
		{
			// 해금 조건이 안되면 필드입장 요청
			UIMgr.OpenPopup( string.Empty, Immortal<LowDataMgr>.instance.GetLocale(70266).title
                               , () =>
                                 {
                                     // OnClick_FieldEnterBtn never reads its argument, so null is
                                     // enough here.
                                     OnClick_FieldEnterBtn(null);
                                 }
                               , () =>
                                 {
                                     return;
                                 }
                               , Immortal<LowDataMgr>.instance.GetLocale(70289).title
                               , string.Empty, false, true );

			return;
		}

		// 해금 조건 만족 했나 확인
		bool entercondition = Immortal<NetData>.instance._EliteDungeonInfo.checkEnterCondition( StageData.stage );

		if ( entercondition == false )
		{
			// 만족 안하면 해금 조건 UI 표시
			GameObject eliteConditionbject = UIMgr.Open( "Mirror/MirrorConditionPanel", new object[]{ new System.Action(()=>
			                                                                                      { Hide(); })
																								  ,StageData.stage
																								  ,ListMonsterInfo[nSelectEnterAreaIdx].monsterId
																								  ,new System.Action(()=>
																								  {
	 								                                                              		refreshBtnState();
	                																					  })
				} );
		}
		else
		{
            Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1.0f);
			// 만족하면 엘리트 던전 입장 요청
			SendProtocall_EnterStage( landario.StageType.StageType_Single);
		}
	}

	// 입장 몬스터 선택
	// 혹시 비우기-ㅅ-;
	private void SelectEnterArea(GameObject go, int nidx)
	{
		// With go null, no slot is marked but the old slot's line is still cleared;
		// refreshSelectInfo relies on this to restore a saved index before the grid is redrawn.
		StageMonsterSlot _slot = null;
		if ( go != null )
		{
			_slot = go.GetComponent<StageMonsterSlot>();
		}

        nSelectEnterAreaIdx = nidx;

		// 이전 것 선택 라인 off
		if ( selectEnterAreaSlot != null )
		{
			selectEnterAreaSlot.SetActiveSelectLine( false );
		}

        // 현재것 선택 라인 on
		selectEnterAreaSlot = _slot;

		if ( selectEnterAreaSlot != null )
		{
			selectEnterAreaSlot.SetActiveSelectLine( true );
        }
    }

    private void OnClick_EnterAreaSlot(GameObject go)
    {
        int idx = UIParameter.Get(go).intValue;
		// A filled slot selects its own index; otherwise the selection resets to 0, and the redraw
		// removes the line SelectEnterArea put on this empty slot and marks slot 0 instead.
		if ( go.GetComponent<StageMonsterSlot>().inData != null )
		{
        	SelectEnterArea(go, idx);
		}
        else
        {
            SelectEnterArea(go, 0);
            drawMonsterScroll();
        }
	}

}
