/*
 * Shows a minimap panel that lists the NPCs, monsters or players of the current stage in a paged
 * scroll list, highlights the selected entry's area on the minimap with pooled mesh renderers, and
 * moves the leader unit to a clicked or listed point. LateInit reads the game mode and stage
 * index, sets up MinimapCamera, builds dicMiniampConvertedData through CreateDataList and then
 * initDataList, picks the starting tab and draws the list. Clicking an entry sets selectData,
 * redraws the list and calls SetViewRange, which sizes and places renderers from the entry's area
 * list. Update moves renderers that follow a live transform every frame. Events registered in
 * OnEnable keep the player list current while the Player tab is selected, and Hide or Close
 * destroy the renderers and set the camera back to target mode.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Globalization;

public class MinimapPanel : UIBasePanel
{
    /// <summary>
    /// Values double as indexes into RightTabGroup and as the tab ids stored in each tab's
    /// UIParameter, so the array order must match this order; MAX is the type count used by
    /// CreateDataList.
    /// </summary>
    public enum MinimapObjType
    {
        NPC,
        Monster,
        Player,
        MAX
    }

    /// <summary>
    /// One rectangular map area: vCenter is a world position at height 10, vPixcelSize.x is the
    /// extent along world X and vPixcelSize.y the extent along world Z, and vMoveDest is where a
    /// direct move goes.
    /// </summary>
    public class MinimapArea
    {
        public Vector3 vCenter;
        public Vector2 vPixcelSize;
        public Vector3 vMoveDest;
    };
    /// <summary>
    /// One list row. Idx holds the player suid, the monster id or the NPC index, depending on
    /// eObjType, and is the key used to match the selection against list entries.
    /// </summary>
    public class MinimapConvertedData
    {
        public uint Idx;
        public MinimapObjType eObjType;
        public string strName;
        public string strDesc;
        public string strThumnail;
        public uint nLv;
        public int nCid;
        public string strGuildName;
        public ulong nPartyId;
        public List<MinimapArea> areaList = new List<MinimapArea>();
    };

    /// <summary>
    /// Wraps one pooled highlight mesh; when TargetTr is set, the mesh follows that transform.
    /// </summary>
    public class AreaRenderer
    {
        public MeshRenderer renderer;
        public Transform TargetTr;

        public AreaRenderer()
        {
            TargetTr = null;
        }

        public AreaRenderer(MeshRenderer _meshRenderer)
        {
            renderer = _meshRenderer;
            TargetTr = null;
        }

        /// <summary>
        /// Destroys the mesh's GameObject at once, not at the end of the frame, so the pool can be
        /// rebuilt right after.
        /// </summary>
        public void Clear()
        {
            if (renderer != null)
            {
                GameObject.DestroyImmediate(renderer.gameObject);
            }
            TargetTr = null;
        }

        /// <summary>
        /// Needs a non-null renderer; pool entries come from AddAreaRenderer, which passes the
        /// prefab's MeshRenderer.
        /// </summary>
        public void SetActiveRenderer(bool isActive)
        {
            renderer.gameObject.SetActive(isActive);
        }

        /// <summary>
        /// Skips inactive meshes and meshes without a target, so monster and NPC areas keep the
        /// fixed position set in SetAreaRenderStyle and only player highlights move.
        /// </summary>
        public void updatePos()
        {
            if(renderer == null || !renderer.gameObject.activeSelf || TargetTr == null)
            {
                return;
            }
            renderer.transform.position = TargetTr.position;
        }
    };

    public GameObject goCloseBtn;
    public UILabel label_MapName;
    public GameObject goRenderTargetParent;
    public GameObject goChannelChangeBtn;
    public UILabel ChannelNameLbl;

    public GameObject[] RightTabGroup;
    public UIGrid grid_Tab;

    public UIScrollView RightScrollView;
    public UIGrid RightGrid;
    public GameObject MinimapContentPref;

    /// <summary>
    /// Created once on the first drawScrollView and reused afterwards through NowCreate.
    /// </summary>
    private ObjectPaging RightPaging;
    private MinimapObjType eSelectRightTab = MinimapObjType.NPC;
    private MinimapConvertedData selectData = null;
    /// <summary>
    /// MAX marks "not read yet" until LateInit stores the real mode.
    /// </summary>
    GAME_MODE _eCurrentMode = GAME_MODE.MAX;
    uint _nCurrentStageIdx = 0;

    /// <summary>
    /// Set from the first open parameter; true forces the Player tab after the mode-based tab
    /// choice.
    /// </summary>
    bool isDirectPlayerTab = false;

    /// <summary>
    /// Kept as fields and overwritten on every minimap click.
    /// </summary>
    private Ray UIRay;
    private Ray realRay;
    private RaycastHit UIHit;
    private RaycastHit realHit;

    /// <summary>
    /// Highlight pool grown on demand; index j lines up with area index j of the selected entry,
    /// and player highlights use index 0.
    /// </summary>
    private List<AreaRenderer>      list_AreaRenderer = new List<AreaRenderer>();                    
    private Dictionary<MinimapObjType, List<MinimapConvertedData>> dicMiniampConvertedData = new Dictionary<MinimapObjType, List<MinimapConvertedData>>(); // 미니맵에서 사용할 데이터들을 임시로 넣어놓은곳

    #region AreaRenderer Method

    private void AddAreaRenderer()
    {
        // New renderers start inactive; ActiveAreaRenderer turns them on.
        GameObject renderObj = ResourceMgr.InstantiateUI("Minimap/AreaRenderer");
        list_AreaRenderer.Add(new AreaRenderer(renderObj.GetComponent<MeshRenderer>()));
        renderObj.SetActive(false);
    }

    /// <summary>
    /// Grows the pool one renderer per recursive call until the index exists. Example: with an
    /// empty pool and nIdx 2, three renderers are added, then the third is activated.
    /// </summary>
    private void ActiveAreaRenderer(int nIdx, bool isActive)
    {
        if (list_AreaRenderer.Count > nIdx)
        {
            list_AreaRenderer[nIdx].SetActiveRenderer(isActive);
        }
        else
        {
            AddAreaRenderer();
            ActiveAreaRenderer(nIdx, isActive);
        }
    }

    /// <summary>
    /// Renderers stay in the pool; only their GameObjects are hidden.
    /// </summary>
    private void DisableAllAreaRenderer()
    {
        for(int i = 0;  i < list_AreaRenderer.Count; ++i)
        {
            list_AreaRenderer[i].SetActiveRenderer(false);
        }
    }

    /// <summary>
    /// Returns silently when the index is not pooled yet, so ActiveAreaRenderer must run first.
    /// </summary>
    private void SetAreaRenderStyle(int nIdx, MinimapObjType type, Vector3 vScale, Vector3? vPos = null, Transform target = null)
    {
        if (list_AreaRenderer.Count <= nIdx|| list_AreaRenderer[nIdx] == null)
        {
            return;
        }

        // Every type uses alpha 0.65 so the map stays visible under the highlight.
        switch (type)
        {
            case MinimapObjType.Monster:
                list_AreaRenderer[nIdx].renderer.material.color = new Color(1,0,0,0.65f);
                break;
            case MinimapObjType.Player:
                list_AreaRenderer[nIdx].renderer.material.color = new Color(0, 1, 0, 0.65f);
                break;
            case MinimapObjType.NPC:
                list_AreaRenderer[nIdx].renderer.material.color = new Color(0,0.87f,1f,0.65f);
                break;
        }
        list_AreaRenderer[nIdx].TargetTr = target;
        // With no position given (player highlight), the mesh sits at the origin until the next
        // Update moves it to the target.
        list_AreaRenderer[nIdx].renderer.gameObject.transform.position = vPos.HasValue ? vPos.Value : Vector3.zero;
        // Local scale is reset to one first, so the matrix on the next line holds only the parent
        // transforms and the result does not build on the previous scale.
        list_AreaRenderer[nIdx].renderer.transform.localScale = Vector3.one;
        // Turns the wanted world size into local scale. Example: under a parent with uniform scale
        // 0.5, vScale (20,1,10) becomes local (40,2,20), which shows as 20 by 10 world units.
        list_AreaRenderer[nIdx].renderer.transform.localScale = list_AreaRenderer[nIdx].renderer.transform.worldToLocalMatrix.MultiplyVector(vScale);
    }

    private void destroyAreaRenderer()
    {
        if (list_AreaRenderer != null)
        {
            // Walks backwards so RemoveAt never shifts an entry that has not been visited yet.
            for (int i = list_AreaRenderer.Count - 1; i >= 0; --i)
            {
                if (list_AreaRenderer[i] != null)
                {
                    list_AreaRenderer[i].Clear();
                    list_AreaRenderer.RemoveAt(i);
                    
                }
            }
            // Also drops null entries, which the loop skips.
            list_AreaRenderer.Clear();
        }
    }
    #endregion

	public override void Init()
	{
        base.Init();
        ChannelNameLbl.text = Immortal<LowDataMgr>.instance.GetLocale(70394).title;
        #region Set Btn Events

        // Close goes through UIMgr.Prev, which ends in Hide or Close and their cleanup.
        UIEventListener.Get(goCloseBtn).onClick = (sender) => {
            Immortal<SoundHelper>.instance.PlaySound("ui_cancel");
            MinimapPanelClose();
        };

        // Clicks on the rendered minimap become move commands in onclickMinimap.
        UIEventListener.Get(goRenderTargetParent).onClick = onclickMinimap;

        #endregion


        #region Set Tab Events

        // Init Tab
        RightTabGroup[(int)MinimapObjType.Monster].transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(70181).title;  // MONSTER
        RightTabGroup[(int)MinimapObjType.NPC].transform.FindChild("name").GetComponent<UILabel>().text = "NPC";
        RightTabGroup[(int)MinimapObjType.Player].transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(70182).title;    // PLAYER

        // Each tab stores its own index, which OnClickRightTab and refreshRightTabBtn cast back to
        // MinimapObjType.
        for (int i = 0; i < RightTabGroup.Length; ++i)
        {
            UIParameter.Get(RightTabGroup[i]).intValue = i;
            UIEventListener.Get(RightTabGroup[i]).onClick = OnClickRightTab;
        }

        #endregion

        UIEventListener.Get(goChannelChangeBtn).onClick = (sender) =>
        {
            Immortal<SoundHelper>.instance.PlaySound("ui_main");
            // Channel change opens only in OPENSTAGE and TOWN; any other mode shows a toast
            // instead.
            if (G_GameInfo.GameMode == GAME_MODE.OPENSTAGE || G_GameInfo.GameMode == GAME_MODE.TOWN)
            {
                GameObject channelObj = UIMgr.Open("ChannelChange/ChannelChangePanel");
                if(channelObj !=null)
                    channelObj.GetComponent<ChannelChangePanel>().SetPanelPosition(new Vector3(0,0,-2000f));
            }
            else
            {
                Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70343).title);
            }
        };
    }

    public override void LateInit()
    {
        base.LateInit();
        isDirectPlayerTab = false;

        // parameters[0] must be a bool when present, or the cast throws.
        if (parameters.Length > 0)
            isDirectPlayerTab = (bool)parameters[0];

        _eCurrentMode = G_GameInfo.GameMode;
        _nCurrentStageIdx = 0;

        // Modes not listed here keep stage index 0.
        switch (_eCurrentMode)
        {
            case GAME_MODE.SINGLE:
                _nCurrentStageIdx = SingleGameState.SelectStageIdx;
                break;
            case GAME_MODE.OPENSTAGE:
                _nCurrentStageIdx = OpenStageGameState.SelectStageIdx;
                break;
            case GAME_MODE.ABYSS:
                _nCurrentStageIdx = AbyssState.SelectStageIdx;
                break;
            case GAME_MODE.BLIZZARD_FIELD:
                _nCurrentStageIdx = BlizzardFieldGameState.SelectStageIdx;
                break;
        }

        // Only BLIZZARD_FIELD turns the minimap render target, by 29 degrees around Z; every other
        // mode resets it so a rotation from an earlier open does not remain.
        if(_eCurrentMode == GAME_MODE.BLIZZARD_FIELD)
        {
            goRenderTargetParent.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 29f));
        }
        else
        {
            goRenderTargetParent.transform.localRotation = Quaternion.identity;
        }

        label_MapName.text = UIHelper.getMapName(_eCurrentMode, (eSTAGEIDX)_nCurrentStageIdx, Immortal<NetData>.instance.nChannelNo);

        int nMinimapSize = UIHelper.getNowMinimapMaxSize();
        Immortal<MinimapCamera>.instance.setMinimapLimitSize(nMinimapSize, 10);
        // onclickMinimap only acts when TargetMode is false; Hide and Close set it back to true.
        Immortal<MinimapCamera>.instance.TargetMode = false;
        Immortal<MinimapCamera>.instance.setMinimapCamCenter(UIHelper.getNowMinimapCenterPos());

        // Clearing and then recreating the keys is required because initDataList and the user
        // events index the dictionary directly and would throw on a missing type.
        dicMiniampConvertedData.Clear();
        CreateDataList();

        // The Player tab is never hidden here; NPC and Monster tabs are shown again only for the
        // modes that use them.
        RightTabGroup[(int)MinimapObjType.NPC].SetActive(false);
        RightTabGroup[(int)MinimapObjType.Monster].SetActive(false);

        // NPC and Monster lists are built only here, once per open, because their source data
        // depends only on the stage; the Player list is built here only for these modes or a
        // direct player open, and otherwise when its tab is clicked.
        if (G_GameInfo.GameMode == GAME_MODE.COLOSSEUM || G_GameInfo.GameMode == GAME_MODE.ARENA || G_GameInfo.GameMode == GAME_MODE.BLIZZARD_FIELD)
        {
            eSelectRightTab = MinimapObjType.Player;
            initDataList(MinimapObjType.Player);
        }
        else if (G_GameInfo.GameMode == GAME_MODE.TOWN)
        {
            RightTabGroup[(int)MinimapObjType.NPC].SetActive(true);
            eSelectRightTab = MinimapObjType.NPC;
            initDataList(MinimapObjType.NPC);
        }
        else if(G_GameInfo.GameMode == GAME_MODE.OPENSTAGE  || G_GameInfo.GameMode == GAME_MODE.SINGLE)
        {
            RightTabGroup[(int)MinimapObjType.NPC].SetActive(true);
            RightTabGroup[(int)MinimapObjType.Monster].SetActive(true);
            eSelectRightTab = MinimapObjType.NPC;

            initDataList(MinimapObjType.NPC);
            initDataList(MinimapObjType.Monster);
        }
        else
        {
            RightTabGroup[(int)MinimapObjType.Monster].SetActive(true);
            eSelectRightTab = MinimapObjType.Monster;
            initDataList(MinimapObjType.Monster);
        }

        // Applied after the mode choice, so it overrides the selected tab; the mode's own lists
        // were already built and stay available.
        if (isDirectPlayerTab)
        {
            eSelectRightTab = MinimapObjType.Player;
            initDataList(MinimapObjType.Player);
        }

        // Runs after the tabs are shown or hidden so the grid closes the gaps.
        grid_Tab.Reposition();

        // Any selection from an earlier open is dropped before the list is drawn.
        selectData = null;
        refreshRightTabBtn();
        drawScrollView();
    }

    private void OnEnable()
    {
        // Registered only while the panel is enabled; OnDisable removes the same handlers so a
        // hidden panel gets no list updates.
        Singleton<EventListner>.instance.RegisterListner("Minimap_UserEnter", Minimap_UserEnter);
        Singleton<EventListner>.instance.RegisterListner("Minimap_UserLeave", Minimap_UserLeave);
        Singleton<EventListner>.instance.RegisterListner("UpdateMinimapRenderer", UpdateMinimapRenderer);

        // The in-game HUD minimap is hidden while this panel is visible and shown again in
        // OnDisable.
        IngamehudMinimapActive(false);
    }

    private void OnDisable()
    {
        Singleton<EventListner>.instance.RemoveEvent("Minimap_UserEnter", Minimap_UserEnter);
        Singleton<EventListner>.instance.RemoveEvent("Minimap_UserLeave", Minimap_UserLeave);
        Singleton<EventListner>.instance.RemoveEvent("UpdateMinimapRenderer", UpdateMinimapRenderer);

        IngamehudMinimapActive(true);
    }


    void IngamehudMinimapActive(bool isActive)
    {
        GameObject ingamehudObj = UIMgr.GetUI("InGameHudPanel");

        if(ingamehudObj != null)
        {
            InGameHudPanel hudPanel = ingamehudObj.GetComponent<InGameHudPanel>();
            if(hudPanel != null)
            {
                hudPanel.SetActiveMinimap(isActive);
            }
        }
    }

    void Minimap_UserEnter(object userSuid)
    {
        // Ignored on other tabs because the player list is rebuilt in full whenever the Player tab
        // is chosen.
        if (eSelectRightTab != MinimapObjType.Player)
            return;

        // The event payload must be a boxed uint, or the cast throws.
        uint nUserSuid = (uint)userSuid;

        //중복 방지
        MinimapConvertedData exceptionMinimapConvertedData = dicMiniampConvertedData[MinimapObjType.Player].Find(inData => inData.Idx == nUserSuid);
        if (exceptionMinimapConvertedData != null)
        {
            return;
        }

        Unit newPlayerUnit = Immortal<CharacterMgr>.instance.GetUnit(nUserSuid);

        // Only player units are listed; other units entering the field are ignored.
        if( newPlayerUnit.UnitType != UNIT_TYPE.PLAYER)
        {
            return;
        }

        MinimapConvertedData addData = new MinimapConvertedData();
        addData.eObjType = MinimapObjType.Player;
        addData.Idx = (uint)newPlayerUnit.MainUnitData.nSuid;
        addData.nCid = newPlayerUnit.MainUnitData.nCid;
        addData.strName = newPlayerUnit.MainUnitData.strNick;
        addData.nLv = newPlayerUnit.MainUnitData.nLv;
        addData.strGuildName = newPlayerUnit.UnitGuildName;
        addData.nPartyId = newPlayerUnit.MainUnitData.nPartyId;

        dicMiniampConvertedData[MinimapObjType.Player].Add(addData);
        // false keeps the scroll position so a user joining does not jump the list.
        drawScrollView(false);
    }

    void Minimap_UserLeave(object userSuid)
    {
        if (eSelectRightTab != MinimapObjType.Player)
            return;

        uint nUserSuid = (uint)userSuid;

        MinimapConvertedData removeData = dicMiniampConvertedData[MinimapObjType.Player].Find(inData => inData.Idx == nUserSuid);
        if (removeData == null)
        {
            return;
        }

        // Drops the selection when the selected player leaves, so the list no longer marks a
        // missing entry.
        if (selectData != null && removeData.Idx == selectData.Idx)
        {
            selectData = null;
        }

        dicMiniampConvertedData[MinimapObjType.Player].Remove(removeData);

        drawScrollView(false);
    }

    /// <summary>
    /// Rebuilds the whole player list instead of patching it; selectData is kept and the rebuilt
    /// rows match it again by Idx.
    /// </summary>
    void UpdateMinimapRenderer(object obj)
    {
        if(eSelectRightTab == MinimapObjType.Player)
        {
            initDataList(eSelectRightTab);
            drawScrollView(false);
        }
    }


    public override void Hide()
    {
        base.Hide();
        // Pooled renderers are destroyed rather than hidden, so the pool starts empty on the next
        // open.
        destroyAreaRenderer();
        Singleton<EventListner>.instance.TriggerEvent("setMinimapBtnSpr", false);
        // Gives camera control back to target mode, which also turns off click-to-move in
        // onclickMinimap.
        Immortal<MinimapCamera>.instance.TargetMode = true;
    }

    public override void Close()
    {
        base.Close();
        destroyAreaRenderer();
        Singleton<EventListner>.instance.TriggerEvent("setMinimapBtnSpr", false);
        Immortal<MinimapCamera>.instance.TargetMode = true;
    }

    public void MinimapPanelClose()
    {
        Immortal<UIMgr>.instance.Prev();
    }

    /// <summary>
    /// Adds an empty list for each type from 0 to MAX - 1 only when it is missing, so repeated
    /// calls keep existing lists.
    /// </summary>
    public void CreateDataList()
    {
        for (int i = 0; i < (int)MinimapObjType.MAX; i++)
        {
            if(!dicMiniampConvertedData.ContainsKey((MinimapObjType)i))
                 dicMiniampConvertedData.Add((MinimapObjType)i, new List<MinimapConvertedData>());
        }
    }    

    public void initDataList(MinimapObjType type)
    {
        LowDataMgr lowDataMgr = Immortal<LowDataMgr>.instance;
        if (type == MinimapObjType.Monster)
        {
            // Spawn entries come from the stage index read in LateInit; each spawnRange holds x,
            // z, width and height in that order.
            Dictionary<uint, MonsterLowData.RespawnInfo> dicStageMonsterList = lowDataMgr.GetMonsterSpawnDic(_nCurrentStageIdx);
            dicMiniampConvertedData[MinimapObjType.Monster].Clear();
            Dictionary<uint, MonsterLowData.RespawnInfo>.Enumerator enumerrator = dicStageMonsterList.GetEnumerator();
            while (enumerrator.MoveNext())
            {
                // Spawns of grade types 1 and 4 are never listed.
                if (enumerrator.Current.Value.gradeType == 1 || enumerrator.Current.Value.gradeType == 4)
                    continue;

                if (G_GameInfo.GameMode == GAME_MODE.SINGLE) // 혼돈게이트에서 거트레는 안그려준다.
                {
                    if (enumerrator.Current.Value.gradeType == 3) //거트레                
                        continue;
                }

                // Several spawns can share one monsterId; they merge into a single row whose
                // areaList collects every spawn area.
                MinimapConvertedData monsterConvertedData = dicMiniampConvertedData[MinimapObjType.Monster].Find(indata => indata.Idx == enumerrator.Current.Value.monsterId);
                MinimapArea monsterArea = new MinimapArea();
                // Values are parsed through ToString with the invariant culture, so decimal points
                // parse the same on every device locale.
                float nX = float.Parse(enumerrator.Current.Value.spawnRange[0].ToString(), CultureInfo.InvariantCulture);
                float nZ = float.Parse(enumerrator.Current.Value.spawnRange[1].ToString(), CultureInfo.InvariantCulture);
                float nHalfWidth = float.Parse(enumerrator.Current.Value.spawnRange[2].ToString(), CultureInfo.InvariantCulture) / 2;
                float nHalfHeight = float.Parse(enumerrator.Current.Value.spawnRange[3].ToString(), CultureInfo.InvariantCulture) / 2;

                monsterArea.vCenter = new Vector3(nX, 10, nZ);
                monsterArea.vMoveDest = new Vector3(nX, 10, nZ);

                // Halving and then doubling gives back the full width and height.
                monsterArea.vPixcelSize = new Vector2(nHalfWidth * 2, nHalfHeight * 2);

                if (monsterConvertedData == null)
                {
                    MinimapConvertedData monsterData = new MinimapConvertedData();
                    monsterData.Idx = enumerrator.Current.Value.monsterId;
                    monsterData.eObjType = MinimapObjType.Monster;
                    monsterData.strName = lowDataMgr.GetLocale(lowDataMgr.GetMonsterInfo(enumerrator.Current.Value.monsterId).monsterName).title;
                    // Grade type 3 names get an extra localized suffix.
                    if (enumerrator.Current.Value.gradeType == 3) monsterData.strName = string.Format("{0}{1}", monsterData.strName, lowDataMgr.GetLocale(70315).title);
                    monsterData.strDesc = string.Empty;
                    MonsterLowData.BaseDataInfo baseMonsterInfo = Immortal<LowDataMgr>.instance.GetMonsterInfo(monsterData.Idx);
                    ResourceLowData.UnitInfo unitInfo = Immortal<LowDataMgr>.instance.GetResourceUnitData(baseMonsterInfo.resourceId);
                    monsterData.strThumnail = unitInfo.thumbnail;

                    if (monsterData.areaList == null)
                        monsterData.areaList = new List<MinimapArea>();
                    monsterData.areaList.Clear();

                    monsterData.areaList.Add(monsterArea);
                    dicMiniampConvertedData[MinimapObjType.Monster].Add(monsterData); // 최초세팅
                }
                else
                {
                    //몬스터 Pivot 시작지점 잡기 위해 배열에 담아놓자
                    monsterConvertedData.areaList.Add(monsterArea);
                }
            }


            // 렌더러 한개로 합치기
            for (int i = 0; i < dicMiniampConvertedData[MinimapObjType.Monster].Count; i++)
            {
                float nMinX = float.MaxValue;
                float nMinXDiff = 0;
                float nMaxX = float.MinValue;
                float nMaxXDiff = 0;

                float nMinZ = float.MaxValue;
                float nMinZDiff = 0;

                float nMaxZ = float.MinValue;
                float nMaxZDiff = 0;

                // The move target is the first spawn's center and not the center of the merged
                // box, which may lie outside every spawn area.
                Vector3 tempMoveDst = Vector3.zero;
                for (int j = 0; j < dicMiniampConvertedData[MinimapObjType.Monster][i].areaList.Count; ++j)
                {
                    if (j == 0)//첫번째꺼는 이동지점을 돌리기 위해 넣어놓자.
                        tempMoveDst = dicMiniampConvertedData[MinimapObjType.Monster][i].areaList[j].vCenter;

                    // Each area adds its left, right, near and far edges to the running box.
                    nMinXDiff = dicMiniampConvertedData[MinimapObjType.Monster][i].areaList[j].vCenter.x - (dicMiniampConvertedData[MinimapObjType.Monster][i].areaList[j].vPixcelSize.x / 2);

                    if (nMinXDiff < nMinX)
                    {
                        nMinX = nMinXDiff;
                    }

                    nMaxXDiff = dicMiniampConvertedData[MinimapObjType.Monster][i].areaList[j].vCenter.x + dicMiniampConvertedData[MinimapObjType.Monster][i].areaList[j].vPixcelSize.x / 2;

                    if (nMaxXDiff > nMaxX)
                    {
                        nMaxX = nMaxXDiff;
                    }

                    nMaxZDiff = dicMiniampConvertedData[MinimapObjType.Monster][i].areaList[j].vCenter.z + dicMiniampConvertedData[MinimapObjType.Monster][i].areaList[j].vPixcelSize.y / 2;

                    if (nMaxZDiff > nMaxZ)
                    {
                        nMaxZ = nMaxZDiff;
                    }

                    nMinZDiff = dicMiniampConvertedData[MinimapObjType.Monster][i].areaList[j].vCenter.z - (dicMiniampConvertedData[MinimapObjType.Monster][i].areaList[j].vPixcelSize.y / 2);
                    if (nMinZDiff < nMinZ)
                    {
                        nMinZ = nMinZDiff;
                    }
                }


                MinimapArea tempMonsterArea = new MinimapArea();

                dicMiniampConvertedData[MinimapObjType.Monster][i].areaList.Clear();
                //Pivot
                tempMonsterArea.vPixcelSize = new Vector2(nMaxX - nMinX, nMaxZ - nMinZ);
                tempMonsterArea.vCenter = new Vector3((nMaxX + nMinX) * 0.5f, 10, (nMaxZ + nMinZ) * 0.5f);
                tempMonsterArea.vMoveDest = tempMoveDst; // 이건 2차원이라서 무조건 [.][0] 으로 넣는다.

                dicMiniampConvertedData[MinimapObjType.Monster][i].areaList.Add(tempMonsterArea);
            }
        } //Monster
        if (type == MinimapObjType.NPC)
        {
            // NPCs are looked up by the stage id held in NetData, not by the mode-based stage
            // index used for monsters.
            List<NpcLowData.InfoInfo> npcList = Immortal<LowDataMgr>.instance.GetStageNpcInfoList((eSTAGEIDX)Immortal<NetData>.instance.nStageId);

            dicMiniampConvertedData[MinimapObjType.NPC].Clear();
            for (int i = 0; i < npcList.Count; ++i)
            {
                // NPCs with no quickMove entry, or whose first entry is the literal "null", cannot
                // be moved to and are left out.
                if(npcList[i].quickMove.Count <= 0 || npcList[i].quickMove[0] == "null")
                {
                    continue;
                }

                MinimapConvertedData npcConvertedData = new MinimapConvertedData();
                npcConvertedData.Idx = npcList[i].npcIndex;
                npcConvertedData.eObjType = MinimapObjType.NPC;
                npcConvertedData.strName = lowDataMgr.GetLocale(npcList[i].npcName).title;
                npcConvertedData.strDesc = lowDataMgr.GetLocale(npcList[i].npcName).desc;

                if (npcConvertedData.areaList == null)
                    npcConvertedData.areaList = new List<MinimapArea>();

                npcConvertedData.strThumnail = npcList[i].npcTypeIcon;

                npcConvertedData.areaList.Clear();

                MinimapArea npcArea = new MinimapArea();
                // createpos holds x, y and z; indexes 0 and 2 give the ground position, and the
                // height is fixed at 10 like the monster areas.
                float nX = float.Parse(npcList[i].createpos[0].ToString(), CultureInfo.InvariantCulture);
                float nZ = float.Parse(npcList[i].createpos[2].ToString(), CultureInfo.InvariantCulture);
                npcArea.vCenter = new Vector3(nX, 10f, nZ);
                npcArea.vMoveDest = new Vector3(nX, 10f, nZ);
                // NPCs get a fixed 10 by 10 highlight.
                npcArea.vPixcelSize = new Vector2(10, 10);
                npcConvertedData.areaList.Add(npcArea);

                dicMiniampConvertedData[MinimapObjType.NPC].Add(npcConvertedData);
            }
        }//NPC
        if (type == MinimapObjType.Player)
        {
            // Player rows get no area list; SetViewRange follows the live unit instead, and direct
            // move returns early for them.
            List<Unit> players = Immortal<CharacterMgr>.instance.AllUnits;
            dicMiniampConvertedData[MinimapObjType.Player].Clear();
            for (int i = 0; i < players.Count; ++i)
            {
                if( players[i].UnitType != UNIT_TYPE.PLAYER)
                {
                    continue;
                }

                MinimapConvertedData playerConvertedData = new MinimapConvertedData();
                playerConvertedData.eObjType = MinimapObjType.Player;
                playerConvertedData.Idx = (uint)players[i].MainUnitData.nSuid;
                playerConvertedData.nCid = players[i].MainUnitData.nCid;
                playerConvertedData.strName = players[i].MainUnitData.strNick;
                playerConvertedData.nLv = players[i].MainUnitData.nLv;
                playerConvertedData.strGuildName = players[i].UnitGuildName;
                playerConvertedData.nPartyId = players[i].MainUnitData.nPartyId;

                dicMiniampConvertedData[MinimapObjType.Player].Add(playerConvertedData);
            }
        }//Total Player
    }

    private void refreshRightTabBtn()
    {
        for (int i = 0; i < RightTabGroup.Length; ++i)
        {
            // Compares the stored tab id, not the array position, with the selected tab.
            if (UIParameter.Get(RightTabGroup[i]).intValue == (int)eSelectRightTab)
            {
                RightTabGroup[i].transform.FindChild("SelectSprite").gameObject.SetActive(true);
            }
            else
            {
                RightTabGroup[i].transform.FindChild("SelectSprite").gameObject.SetActive(false);
            }
           
        }
    }

    private void SetViewRange()
    {
        // Old highlights are hidden first so an empty or missing selection leaves nothing on the
        // map.
        DisableAllAreaRenderer();
        if (!dicMiniampConvertedData.ContainsKey(eSelectRightTab))
            return;

        if (selectData == null)
            return;

        MinimapConvertedData data = null;
        // The selection is looked up again in the current tab's list, so a selection that is gone
        // from that list shows no highlight.
        data = dicMiniampConvertedData[eSelectRightTab].Find(indata => indata.Idx == selectData.Idx);

        if (data == null)
            return;

        if (data.eObjType == MinimapObjType.Monster)
        {
            for (int j = 0; j < data.areaList.Count; j++)
            {
                ActiveAreaRenderer(j, true);
                SetAreaRenderStyle(j, eSelectRightTab, new Vector3
                {
                    x = data.areaList[j].vPixcelSize.x,
                    y = 1,
                    z = data.areaList[j].vPixcelSize.y
                }, data.areaList[j].vCenter);
            }
        }
        else if (data.eObjType == MinimapObjType.Player)
        {
            // A player that left the field shows no highlight.
            Unit unit = Immortal<CharacterMgr>.instance.GetUnit(data.Idx);

            if(unit == null)
            {
                return;
            }

            ActiveAreaRenderer(0, true);
            // Player highlights are a fixed 13 by 13 square that follows the unit's transform in
            // Update.
            SetAreaRenderStyle(0, eSelectRightTab, new Vector3
            {
                x = 13,
                y = 1,
                z = 13,
            }, null, unit.cachedTransform);
        } else if (data.eObjType == MinimapObjType.NPC)
        {
            for (int j = 0; j < data.areaList.Count; j++)
            {
                ActiveAreaRenderer(j, true);
                SetAreaRenderStyle(j, eSelectRightTab, new Vector3
                {
                    x = data.areaList[j].vPixcelSize.x,
                    y = 1,
                    z = data.areaList[j].vPixcelSize.y
                }, data.areaList[j].vCenter);
            }
        }
    }

    /// <summary>
    /// Keeps target-following highlights on their players every frame; fixed areas return early in
    /// updatePos.
    /// </summary>
    void Update()
    {
        for(int i = 0; i < list_AreaRenderer.Count; ++i)
        {
            list_AreaRenderer[i].updatePos();
        }
    }

    private void drawScrollView(bool isReset = true)
    {
        // Six rows are visible at once; the pager gets three spare rows for scrolling.
        int nMaxPage = 6;

        // Falls back to six rows when the tab has no list yet.
        int nTotaldataCnt = 6;
        if (dicMiniampConvertedData.ContainsKey(eSelectRightTab) && dicMiniampConvertedData[eSelectRightTab] != null)
        {
            nTotaldataCnt = dicMiniampConvertedData[eSelectRightTab].Count; // Tab을 누를 때마다 Count 읽어서 갱신 넣을 수 있도록
        }

        if (RightPaging == null)
        {
            RightPaging = ObjectPaging.CreatePagingPanel(RightScrollView.gameObject, RightGrid.gameObject, MinimapContentPref, 1,
                            nMaxPage + 3, nTotaldataCnt, 0f, callbackMinimapContentPaging, ObjectPaging.eScrollType.Vertical);
        }
        else
        {
            // A tab change resets momentum and scroll position; live updates pass false and keep
            // the current position.
            if (isReset)
            {
                RightScrollView.currentMomentum = Vector3.zero;
                RightScrollView.DisableSpring();
                RightScrollView.SetPanelPos(Vector3.zero);
            }
            RightPaging.NowCreate(nTotaldataCnt);
        }

        // Scrolling is on only when rows overflow the view: 6 entries leave it off and 7 turn it
        // on.
        RightScrollView.enabled = (nTotaldataCnt > nMaxPage);
    }

    /// <summary>
    /// Called by the pager for each pooled row; rows past the data count are hidden through
    /// SetActiveCenter(false).
    /// </summary>
    private void callbackMinimapContentPaging(int nIdx, GameObject go)
    {
        MinimapContent MinimapContent = go.GetComponent<MinimapContent>();

        if (dicMiniampConvertedData.ContainsKey(eSelectRightTab) && dicMiniampConvertedData[eSelectRightTab] != null &&
            dicMiniampConvertedData[eSelectRightTab].Count > nIdx)
        {
            bool bIsSelect = false;
            // The selected row is found by Idx, so it stays marked after the list is rebuilt.
            if (selectData != null && dicMiniampConvertedData[eSelectRightTab][nIdx].Idx == selectData.Idx)
            {
                bIsSelect = true;
            }
            MinimapContent.SetActiveCenter(true);
            MinimapContent.SetData(dicMiniampConvertedData[eSelectRightTab][nIdx], bIsSelect, OnClickContentItem, OnClickContentItem_DirectMove);
        }
        else
        {
            MinimapContent.SetActiveCenter(false);
        }
    }

    private void OnClickRightTab(GameObject sender)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main");
        MinimapObjType eClickType = (MinimapObjType)UIParameter.Get(sender).intValue;
        // Clicking the tab that is already selected does nothing.
        if (eClickType != eSelectRightTab)
        {
            eSelectRightTab = eClickType;
            selectData = null;
            refreshRightTabBtn();
            // Only the player list is rebuilt on a tab change because players come and go; NPC and
            // Monster lists were fixed in LateInit.
            if (eClickType == MinimapObjType.Player)
            {
                initDataList(eClickType);
            }
            drawScrollView();
            // selectData is null here, so this only clears the highlights of the previous tab.
            SetViewRange();
        }
    }

    private void OnClickContentItem(GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main");
        MinimapContent content = go.GetComponent<MinimapContent>();
        selectData = content.inData;

        // Redraws without a reset so the selected mark moves while the scroll position stays.
        drawScrollView(false);
        SetViewRange();

        if (selectData.eObjType == MinimapObjType.Player)
        {
            if (G_GameInfo.GameMode == GAME_MODE.OPENSTAGE || G_GameInfo.GameMode == GAME_MODE.SINGLE || G_GameInfo.GameMode == GAME_MODE.TOWN)
            {
                Unit playerUnit = Immortal<CharacterMgr>.instance.GetUnit(selectData.Idx);
                // The player menu opens only for other players, found by comparing cuids with the
                // local main unit, and only in these three modes.
                if (playerUnit != null && playerUnit.MainUnitData.nCuid != Immortal<NetData>.instance.MainUnit.nCuid)
                {
                    UIMgr.Open("Minimap/PlayerMenu", playerUnit.MainUnitData.nCuid, playerUnit.MainUnitData.strNick, playerUnit.MainUnitData.nLv, (uint)playerUnit.MainUnitData.nCid, playerUnit.MainUnitData.strGuildName);
                }
            }
        }
    }

    private void OnClickContentItem_DirectMove(GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main");
        MinimapContent content = go.GetComponent<MinimapContent>();
        // Player rows have no area and cannot be moved to.
        if (content.inData.areaList.Count <= 0)
            return;

        Vector3 vBuckUp = content.inData.areaList[0].vMoveDest;

        Vector3 targetPos = content.inData.areaList[0].vMoveDest;
        // Snaps the target to the nearest nav mesh point when one is found, otherwise keeps the
        // raw point.
        Vector3? nNearPos = UIHelper.GetNearNavMesh(targetPos);
        if (nNearPos != null)
        {
            vBuckUp = nNearPos.Value;
        }

        if (Immortal<CharacterMgr>.instance.Leader != null)
        {
            // Clears the forced attack target and the current target before moving so the leader
            // does not turn back to fight.
            Immortal<CharacterMgr>.instance.Leader.ForcedAttackTarget = null;
            Immortal<CharacterMgr>.instance.Leader.SetTarget(null);
            Immortal<CharacterMgr>.instance.Leader.MovePosition(vBuckUp);
        }

        // The marker and toast appear whether or not MovePosition succeeds, unlike the map click
        // path.
        G_GameInfo._GameInfo._InGameInputMgr.SetTargettingEffect(null, vBuckUp);
        Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70216).title);
    }

    private void onclickMinimap(GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main");
        MinimapCamera minimapcamera = Immortal<MinimapCamera>.instance;
        // Works only while the minimap camera is live and the panel has taken it out of target
        // mode in LateInit.
        if (minimapcamera.isLive && !minimapcamera.TargetMode)
        {
            // The first ray, from the UI camera, hits the minimap render surface to get the
            // texture coordinate under the pointer.
            UIRay = UICamera.currentCamera.ScreenPointToRay(Input.mousePosition);
            if (!Physics.Raycast(UIRay, out UIHit))
                return;

            // The 0 to 1 texture coordinate, scaled by the minimap camera's pixel size, gives a
            // screen point for a second ray into the world. Example: UV (0.25,0.5) on a 512 by 512
            // camera gives pixel (128,256).
            realRay = minimapcamera._Camera.ScreenPointToRay(new Vector2(UIHit.textureCoord.x * minimapcamera._Camera.pixelWidth, UIHit.textureCoord.y * minimapcamera._Camera.pixelHeight));
            if (Physics.Raycast(realRay, out realHit))
            {
                #region NavMeshCheck
               Vector3 vBuckUp =  realHit.point;

                Vector3 targetPos = realHit.point;
                Vector3? nNearPos = UIHelper.GetNearNavMesh(targetPos);
                if (nNearPos != null)
                {
                    vBuckUp = nNearPos.Value;
                }
                #endregion

                Immortal<CharacterMgr>.instance.Leader.SetTarget(null);
                bool bResult = Immortal<CharacterMgr>.instance.Leader.MovePosition(vBuckUp);

                // The marker effects and toast appear only when the leader accepted the move.
                if (bResult)
                {
                    G_GameInfo._GameInfo._InGameInputMgr.SetTargettingEffect(null, vBuckUp);
                    G_GameInfo._GameInfo._InGameInputMgr.SetTargettingEffect_Minimap(vBuckUp);
                    Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70216).title);
                }
            }
        }
    }
}
