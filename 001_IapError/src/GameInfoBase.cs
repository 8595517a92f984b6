/*
 * Runs the lifecycle of an in-game scene. Start clears the unit pool, registers itself in
 * G_GameInfo, resets the static mode flags and makes sure the effect and projectile spawn pools
 * exist. It then runs data, manager and UI setup before spawning players and enemies.
 * OnLoadingComplete starts a coroutine that checks every frame until the spawner and units are
 * ready, applies shadow settings, fires GameStartCB, waits 1.5 seconds and calls GameStart, which
 * sets the static GameActive flag that LateUpdate depends on and that OpenResult and OnDestroy
 * clear. Static helpers take effects, units, enemies, NPCs and pets from pools, and TOWN, SINGLE
 * and OPENSTAGE modes also stream in stage NPCs with minimap textures.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Globalization;
using UnityEngine;
using PathologicalGames;

public class GameInfoBase : MonoBehaviour
{
	#region [Static]
	public static bool NotController = false;
	public static bool NewtorkMode = false;
	public static bool PvpMode = false;
	private static bool _PvpTargeting = true;
	/// <summary>
	/// The setter saves the value to PlayerPrefs as 1 or 0, under a key built from the main unit's
	/// nCuid, so MainUnit must exist when it is set. The getter reads only the field, which starts
	/// as true.
	/// </summary>
	public static bool PvpTargeting 
	{
		get { return _PvpTargeting; }
		set
		{
			_PvpTargeting = value;
			PlayerPrefs.SetInt(Immortal<NetData>.instance.MainUnit.nCuid + "_pvptargeting_key", _PvpTargeting == true ? 1 : 0);
		}
	}
	//보스소환 체크
	public static bool BossSpawnCheck = false;
	/// <summary>
	/// Set in InitDatas from the Team1Start object; kept from the previous scene when that object
	/// is missing.
	/// </summary>
	public static Vector3 DefaultStartPos;
	public static Quaternion DefaultStartRot;
	#endregion
	#region UI
	public Action GameStartCB = null;
	#endregion
	
	#region Spawn Pools
	public SpawnPool effectPool;
	public SpawnPool OrgprojectilePool;
	#endregion
	/// <summary>
	/// The light check first runs after 1 second of active play, then every 0.5 seconds.
	/// </summary>
	private float UpdateDelay = 1.0f;

	#region 튜토리얼
	protected GameObject CutSceneObj;
	#endregion

	#region Navigation
	/// <summary>
	/// Rebuilt in InitDatas with one group from Team1Start to Team2Start; either end is null when
	/// its scene object is missing.
	/// </summary>
	List<NavigationPosGroup> navPosGroups = null;
	public class NavigationPosGroup
	{
		public Transform start;
		public Transform end;
	}
	public Transform team1StartTrans = null;
	public Transform team2StartTrans = null;
	#endregion
	public bool isAutoMode = false;
	public bool isEnd = false;

	public static bool GameActive = false;
	public static bool OnTimerPause = false; //스테이지 메세지나올때 멈추는 용도

	/// <summary>
	/// Start resets this to DateTime.MinValue in every mode except COLOSSEUM.
	/// </summary>
	public static DateTime LimitTime;
	public static DateTime FinishTime;

	#region 라이트 최적화
	/// <summary>
	/// LateUpdate and SetShadow both check this for null before using it.
	/// </summary>
	List<UnityEngine.Transform> LightTrans;

	#endregion
	public virtual GAME_MODE GameMode
	{
		get { return GAME_MODE.NONE; }
	}

	#region Managers
	public InGameInputMgr _InGameInputMgr;

	#endregion

	//--------------------------------------------Unity Func----------------------------------------
	protected virtual void Start()
	{
		// Empties the unit pool before any of the spawn steps below can take units from it.
		Immortal<UnitPoolMgr>.instance.ClearUnitPool();
		G_GameInfo._GameInfo = this;
		// This check runs after this instance is registered in G_GameInfo; colosseum keeps its
		// LimitTime.
		if (G_GameInfo.GameMode != GAME_MODE.COLOSSEUM)
			LimitTime = DateTime.MinValue;

		// The reset runs before the Init calls, so overrides of InitDatas or later steps can set
		// these flags again for their mode.
		NotController = PvpMode = NewtorkMode = false;

		#region Pool Initialize
		// Loads the pool manager prefab when the Effect pool or the named object is missing.
		// Renaming it lets GameObject.Find locate it on the next scene start.
		if (!PoolManager.Pools.ContainsKey("Effect") || null == GameObject.Find("InGamePoolMgr"))
		{
			GameObject Prefab = ResourceMgr.Instantiate<GameObject>("InGameData/InGamePoolMgr");
			Prefab.name = "InGamePoolMgr";
		}
		// Both pools are expected to be registered by the InGamePoolMgr prefab.
		OrgprojectilePool = PoolManager.Pools["Orgprojectile"];
		effectPool = PoolManager.Pools["Effect"];
		#endregion

		#region Tutorial Cutscene
		CutSceneObj = GameObject.Find("StartCameraRoot");		
		if (CutSceneObj != null)
		{
			CutSceneObj.SetActive(false);
		}
		#endregion

		// The order matters: start transforms and the CharacterMgr reset come before managers and
		// UI, and spawning comes before OnLoadingComplete so the readiness check can see the
		// units.
		InitDatas();
		InitManagers();
		InitUI();

		// Only COLOSSEUM and ARENA spawn players with PVP status; every other mode uses PVE.
		var ePlayType = eStatusType.PVE;
		if (G_GameInfo.GameMode == GAME_MODE.COLOSSEUM ||  G_GameInfo.GameMode == GAME_MODE.ARENA) {
			ePlayType = eStatusType.PVP;
		}
		
		InitSpawnPlayer(ePlayType);
		InitSpawnEnemy();

		OnLoadingComplete();
	}

	void LateUpdate()
	{
		if (!GameActive) return;
		UpdateDelay -= Time.deltaTime;
		if (UpdateDelay > 0)
			return;
		UpdateDelay = 0.5f;
		// Lights are toggled only with the high-performance option on and a leader present.
		if (LightTrans != null && GameDefine._GameOptionData.HeightPerformence && Immortal<CharacterMgr>.instance.Leader != null)
		{
			for (int i = 0; i < LightTrans.Count; i++)
			{
				if (LightTrans[i] == null)
					continue;
				Vector3 vPos = LightTrans[i].position;
				// The light's height is replaced with the leader's, so only horizontal distance
				// counts in the 30-unit view test. For example, a light at (10, 50, 0) with the
				// leader at y = 2 is tested at (10, 2, 0).
				vPos.y = Immortal<CharacterMgr>.instance.Leader.cachedTransform.position.y;

				LightTrans[i].gameObject.SetActive(Immortal<CharacterMgr>.instance.GetResourcesView(vPos, 30f));
			}
		}		
	}

	protected virtual void OnDestroy()
	{
		// Clears the static flag so a later scene does not start with LateUpdate active.
		GameActive = false;

		effectPool.SetDestroy();
		OrgprojectilePool.SetDestroy();

		Immortal<UnitPoolMgr>.instance.ClearUnitPool();
	}
	/// <summary>
	/// The end of a dungeon (its *DungeonEnd event): the result panel with the rewards; its OK returns to town,
	/// where a lost fight opens the grow-stronger guide (InGameHudPanel.IsGrowStrongPanel).
	/// </summary>
	protected void OpenResult(bool isWin, List<landario.IntergrationItemInfo> items)
	{
		GameActive = false;
		// A loss sets the flag to true, which the town HUD reads after GoTown.
		InGameHudPanel.IsGrowStrongPanel = !isWin;
		// A null item list stays null; each count is cast to uint.
		List<NetData.DropItemInfo> reward = items == null ? null : items.ConvertAll(x => new NetData.DropItemInfo { Id = x.nItemId, Cnt = (uint)x.nCount });
		UIMgr.Open("Result/ResultPanel", (Action)(() => UIMgr.GetUI("InGameHudPanel").GetComponent<InGameHudPanel>().GoTown()), null, isWin, reward);
	}

	#region InitFunction
	protected virtual void InitDatas()
	{
		// Resets the boss spawn flag for each new scene.
		BossSpawnCheck = false;
		GameObject team1start = GameObject.Find("Team1Start");
		
		if (team1start != null) {
			team1StartTrans = team1start.transform;
			DefaultStartPos = team1start.transform.position;
			DefaultStartRot = team1start.transform.rotation;
		}

		GameObject team2start = GameObject.Find("Team2Start");
		if (team2start != null) {
			team2StartTrans = team2start.transform;
		}

		navPosGroups = new List<NavigationPosGroup>();
		navPosGroups.Add(new NavigationPosGroup() { start = team1StartTrans, end = team2StartTrans });

		Immortal<CharacterMgr>.instance.AllClear();

		GameDefine._GameOptionData.GetData();

		OnTimerPause = false;
	}

	protected virtual void InitManagers()
	{
		// The input manager is created at the origin with unit scale and no rotation.
		GameObject obj = Instantiate(Resources.Load("InGameData/InGameInputMgr")) as GameObject;
		obj.transform.localPosition = new Vector3(0, 0, 0);
		obj.transform.localScale = Vector3.one;
		obj.transform.localRotation = Quaternion.identity;
		_InGameInputMgr = obj.GetComponent<InGameInputMgr>();

	}

	protected virtual void InitUI()
	{
		// The HUD is not opened in character-tool mode.
		if (!CharacterTool.bCharTool)
			UIMgr.Open("InGameHudPanel");
	}

	/// <summary>
	/// Spawns each controller in each entry of PlayerControllerDic with the given status type, then
	/// enables the RTS camera if one exists.
	/// </summary>
	protected virtual void InitSpawnPlayer(eStatusType StatusType = eStatusType.PVE)
	{
		//-- 로컬, 네트워크 플레이어 처리
		var iter = Immortal<NetData>.instance.PlayerControllerDic.GetEnumerator();
		while (iter.MoveNext()) {
			var lstPC = iter.Current.Value;
			for (int i = 0; i < lstPC.Count; ++i) {
				lstPC[i].SpawnUnit(StatusType);
			}
		}

		if (Immortal<CameraManager>.instance.RtsCamera != null)
		{
			Immortal<CameraManager>.instance.RtsCamera.enabled = true;
		}
	}

	/// <summary>
	/// Empty here; subclass modes spawn their enemies by overriding this.
	/// </summary>
	protected virtual void InitSpawnEnemy()
	{
	}
	#endregion

	protected virtual void OnLoadingComplete()
	{
		// Resets the shared AI reference before the readiness coroutine starts.
		AIBase.CreateAI = null; //전투시작초기화

		StartCoroutine(GameStartReady());
	}

	/// <summary>
	/// Turns lights and shadows on or off to match HeightPerformence. Units that are null or in the
	/// Dying state are skipped; loaded NPCs are also updated.
	/// </summary>
	public virtual void SetShadow()
	{
		if (LightTrans != null )
		{
			for (int i = 0; i < LightTrans.Count; i++)
			{
				if (LightTrans[i] == null)
					continue;
				LightTrans[i].gameObject.SetActive(GameDefine._GameOptionData.HeightPerformence);
			}
		}

		for (int i = 0; i < Immortal<CharacterMgr>.instance.AllUnits.Count; i++)
		{
			if (Immortal<CharacterMgr>.instance.AllUnits[i] == null)
				continue;
			if (Immortal<CharacterMgr>.instance.AllUnits[i].fsm.Current_State == UnitState.Dying)
				continue;
			
			Immortal<CharacterMgr>.instance.AllUnits[i].SetUnitShadow(GameDefine._GameOptionData.HeightPerformence);
		}
		for (int i = 0; i < list_NpcObj.Count; i++)
		{
			list_NpcObj[i].SetUnitShadow(GameDefine._GameOptionData.HeightPerformence);
		}
	}


	#region SPAWN POOLS Regist Load
	/// <summary>
	/// A filename of "0" means there is no asset and returns false without loading anything.
	/// </summary>
	public bool FillSpawnPool(SpawnPool targetPool, string path, string filename, int preloadAmount = 1)
	{
		if (filename == "0")
			return false;

		FillSpawnPool(targetPool, Resources.Load(path + filename) as GameObject, filename, preloadAmount);

		return true;
	}

	public bool FillSpawnPool(SpawnPool targetPool, GameObject effect, string filename, int preloadAmount = 1)
	{
		if (filename == "0" || effect == null)
			return false;

		// A new prefab pool preloads preloadAmount instances and is registered in targetPool.
		PrefabPool prefabpool = new PrefabPool(effect.transform);

		prefabpool.preloadAmount = preloadAmount;
		prefabpool.AddSpawnCount = 1;
		prefabpool.limitInstances = false;
		// In PathologicalGames pools, limitAmount only caps instances when limitInstances is on.
		prefabpool.limitAmount = 20;

		targetPool.CreatePrefabPool(prefabpool, true, string.Empty);

		return true;
	}
	#endregion

	#region [ 준비 딜레이 ]
	/// <summary>
	/// INFINITE_DUNGEON waits 2 seconds before checking readiness.
	/// </summary>
	protected IEnumerator GameStartReady()
	{
		if (GameMode == GAME_MODE.INFINITE_DUNGEON) {
			yield return new WaitForSeconds(2f);
		}

		while (true)
		{
			if (EnemySpawner.Ready)
			{
				bool Success = true;

				// TOWN, SINGLE, OPENSTAGE, GUILD_RAID and WORLD_BOSS need only the leader to
				// finish Init. Other modes also need every non-null unit in AllUnits to be
				// InitDone.
				switch (GameMode)
				{
					// 준비 조건을 완화 한다. 이유는 캐릭터가 다운로드 중 못 들어와서 게임이 시작되지 않는 경우를 방지하기 위함
					case GAME_MODE.TOWN:
					case GAME_MODE.SINGLE:
					case GAME_MODE.OPENSTAGE:
					case GAME_MODE.GUILD_RAID:
					case GAME_MODE.WORLD_BOSS:
					{
						if (Immortal<CharacterMgr>.instance.Leader == null ||
						    !Immortal<CharacterMgr>.instance.Leader.InitDone)
						{
							Success = false;
						}

						break;
					}
					default:
					{
						// 타운이 아닌 경우엔 기존 모드로 처리한다.
						for (int i = 0; i < Immortal<CharacterMgr>.instance.AllUnits.Count; i++)
						{
							if (Immortal<CharacterMgr>.instance.AllUnits[i] == null)
								continue;

							if (!Immortal<CharacterMgr>.instance.AllUnits[i].InitDone)
							{
								Success = false;
								break;
							}
						}

						if (Immortal<CharacterMgr>.instance.Leader == null ||
						    !Immortal<CharacterMgr>.instance.Leader.InitDone)
						{
							Success = false;
						}

						break;
					}
				}

				if (Success)
				{
					break;
				}
			}

			// Readiness is checked again on the next frame until Success holds.
			yield return null;
		}

		// Waits again if the leader is null when the loop exits.
		while (Immortal<CharacterMgr>.instance.Leader == null) {
			yield return null;
		}

		SetShadow();

		if (GameStartCB != null)
			GameStartCB();

		// Leaves 1.5 seconds between GameStartCB and the actual start.
		yield return new WaitForSeconds(1.5f);

		GameStart();
	}

	protected virtual void GameStart()
	{
		GameActive = true;

		// Destroys NPCs from an earlier load so SetNPC can rebuild the list.
		for (int i = 0; i < list_NpcObj.Count; i++)
		{
			if (list_NpcObj[i] != null)
			{
				Destroy(list_NpcObj[i].gameObject);
			}
		}
		list_NpcObj.Clear();

		if (G_GameInfo.GameMode == GAME_MODE.TOWN || G_GameInfo.GameMode == GAME_MODE.SINGLE || G_GameInfo.GameMode == GAME_MODE.OPENSTAGE)
		{
			// Stops a running NPC load before starting a new one, so two loads never add to
			// list_NpcObj at the same time.
			if (corNpcLoad != null)
			{
				StopCoroutine(corNpcLoad);
			}
			corNpcLoad = StartCoroutine(SetNPC());
		}

		// Calls StaticState(false, 0.1f) on every unit; units flagged IsMain also run
		// StartGameInit.
		for (int i = 0; i < Immortal<CharacterMgr>.instance.AllUnits.Count; i++)
		{
			Immortal<CharacterMgr>.instance.AllUnits[i].StaticState(false, 0.1f);

			if (Immortal<CharacterMgr>.instance.AllUnits[i].IsMain)
			{
				Immortal<CharacterMgr>.instance.AllUnits[i].StartGameInit();
			}
		}

		// The camera jumps to the leader and then follows it.
		if (Immortal<CameraManager>.instance.RtsCamera != null && Immortal<CharacterMgr>.instance.Leader != null)
		{
			Immortal<CameraManager>.instance.RtsCamera.JumpTo(Immortal<CharacterMgr>.instance.Leader.cachedTransform, true);
			Immortal<CameraManager>.instance.RtsCamera.Follow(Immortal<CharacterMgr>.instance.Leader.gameObject, false);
		}

		if (Immortal<CharacterMgr>.instance.Leader != null)
		{
			EnemySpawner.SetLayer(Immortal<CharacterMgr>.instance.Leader.gameObject, 9);
		}

		if (Camera.main != null)
		{
			// Adds the Unit layer bit to the main camera's culling mask; the & 31 keeps the shift
			// between 0 and 31. For example, layer 8 adds 256.
			Camera.main.cullingMask |= 1 << (LayerMask.NameToLayer("Unit")&31);
		}

		if (Immortal<SceneManagerCustom>.instance.isLoadingPanelAutoClose)
		{
			Immortal<UIMgr>.instance.SetLoadingPanel(false, null);
		}

		// IsTown is set on every game start, true only in town mode.
		Immortal<SceneManagerCustom>.instance.IsTown = G_GameInfo.GameMode == GAME_MODE.TOWN;
	}
	#endregion
	#region [ InGame 객체 공통 생성 ]
	static GameObject PetObject;

	/// <summary>
	/// Returns null without spawning when effects are turned off, unless the caster is a Boss. If
	/// the pool returns nothing, the callback is still invoked with null. Scale is applied
	/// uniformly on all axes.
	/// </summary>
	public static Transform SpawnEffect(string prefabName, UnityEngine.Transform parent = null, float scale = 1, Action<Transform> call = null, eUnitType eCasterUnitType = eUnitType.MAX) {

		// 이펙트 미사용 설정 상태일때 생성 안함 EX) 보스몬스터의 Spawn Effect
		if (!GameDefine._GameOptionData.UseEffect && eCasterUnitType != eUnitType.Boss) {
			return null;
		}

		Transform effect = PoolManager.Pools["Effect"].Spawn(prefabName, parent);

		if(effect == null) {
			if(call != null) {
				call(null);
			}
			return null;
		}

		effect.localScale = Vector3.one * scale;

		if(call != null) {
			call(effect);
		}

		return effect;
	}

	public static void SpawnUnit(byte teamID, NetData.UnitData unit, eStatusType StatusType, Vector3 spawnLoaction, Quaternion spawnRotation, Action<Unit> Call) {
		// Init receives teamID, unit type, data and status type in this order. The unit's pool key
		// is "UNIT_" plus its nick.
		var initialData = new object[] { teamID, (int)eUnitType.Human, unit, StatusType };
		Immortal<UnitPoolMgr>.instance.GetUnitPool(string.Format("UNIT_{0}",unit.strNick), (pc) => {
			pc.transform.position = spawnLoaction;
			pc.transform.rotation = spawnRotation;
			pc.UnitLowID = unit.nCid;
            pc.nSuid = unit.nSuid;
            pc.Init(initialData);
			// The callback runs only after the pooled unit is positioned and initialised.
			Call.Invoke(pc);

		});
	}

	public static void SpawnEnemy(byte teamID, eUnitType type, NetData.EnemyData enemy, eStatusType StatusType, Vector3 spawnLoaction, Quaternion spawnRotation, Action<Unit> Call) {
		// All enemies share the "ENEMY" pool key; the caller's unit type is passed to Init.
		var initialData = new object[] { teamID, (int)type, enemy , StatusType };
		Immortal<UnitPoolMgr>.instance.GetUnitPool(string.Format("ENEMY"), (enemyObj) => {
			enemyObj.transform.position = spawnLoaction;
			enemyObj.transform.rotation = spawnRotation;
			enemyObj.UnitLowID = enemy.nCid;
            enemyObj.nSuid = enemy.nSuid;
            enemyObj.Init(initialData);
			Call.Invoke(enemyObj);
		});
	}

	public static void SpawnNpc(byte teamID, int cid, int suid, Vector3 spawnLoaction, Quaternion spawnRotation, Action<Unit> Call)
	{
		// NPC init data has three entries and no status type.
		var initialData = new object[] { teamID, (int)eUnitType.NPC, cid };
		Immortal<UnitPoolMgr>.instance.GetUnitPool(string.Format("NPC"), (pc) => {
			pc.transform.position = spawnLoaction;
			pc.transform.rotation = spawnRotation;
			pc.UnitLowID = cid;
            pc.nSuid = suid;
			pc.Init(initialData);
			Call.Invoke(pc);

		});
	}

	/// <summary>
	/// The owner is checked before the request and again in the callback, because it may be gone
	/// when the pool answers. In that case the pet object is destroyed and Call is never invoked.
	/// </summary>
	public static void SpawnPet(uint modelid, Unit _Owner, Action<Pet> Call) {
		if(_Owner == null || _Owner.cachedTransform == null) {
			return;
		}
		Immortal<UnitPoolMgr>.instance.GetPetPool((_pet) => {
			if(_Owner == null || _Owner.cachedTransform == null) {
				GameObject.Destroy(_pet);
				return;
			}

			_pet.name = string.Format("PET_{0}",_Owner.MainUnitData.strNick);
			_pet.transform.position = _Owner.cachedTransform.position;
			_pet.transform.rotation = _Owner.cachedTransform.rotation;
			_pet.Init(modelid, _Owner);
			Call.Invoke(_pet);

		});
	}
	#endregion
	#region Npc Spawn
	Coroutine corNpcLoad;
	/// <summary>
	/// Loads minimap textures first so that dic_MinimapDot is filled before any NPC looks up its
	/// dot.
	/// </summary>
	IEnumerator SetNPC()
	{		
		yield return LoadNpcTexture();

		List<NpcLowData.InfoInfo> npcList = Immortal<LowDataMgr>.instance.GetStageNpcInfoList((eSTAGEIDX)Immortal<NetData>.instance.nStageId);
		NPCRoaming.initRoamerGruop();

		for (int i = 0; i < npcList.Count; i++)
		{
			// Without high performance, NPCs are skipped when their quickMove list is empty or
			// starts with "null".
			if (GameDefine._GameOptionData.HeightPerformence == false && ( npcList[i].quickMove.Count <= 0 || npcList[i].quickMove[0] == "null" ))
			{
				continue;
			}

			// float.Parse uses the invariant culture, so '.' decimals read the same on any device.
			float px = float.Parse(npcList[i].createpos.list[0].ToString(), CultureInfo.InvariantCulture);
			float py = float.Parse(npcList[i].createpos.list[1].ToString(), CultureInfo.InvariantCulture);
			float pz = float.Parse(npcList[i].createpos.list[2].ToString(), CultureInfo.InvariantCulture);
			float rx = float.Parse(npcList[i].createrot.list[0].ToString(), CultureInfo.InvariantCulture);
			float ry = float.Parse(npcList[i].createrot.list[1].ToString(), CultureInfo.InvariantCulture);
			float rz = float.Parse(npcList[i].createrot.list[2].ToString(), CultureInfo.InvariantCulture);

			// Each NPC gets an NpcControl parent named after its index in the list.
			GameObject objParent = Instantiate(Resources.Load("Units/NpcControl")) as GameObject;
			objParent.name = "NPC_"+i;
			objParent.transform.position = new Vector3(px, py, pz);
			objParent.transform.eulerAngles = new Vector3(rx, ry, rz);
			objParent.transform.localScale = Vector3.one;
			objParent.GetComponent<NpcControl>()._npcData = npcList[i];

			// Moves the NPC onto the nearest NavMesh point when one is found; otherwise it keeps
			// the parsed position.
			Vector3? vNearPos = UIHelper.GetNearNavMesh(objParent.transform.position);
			if (vNearPos.HasValue)
			{
				objParent.transform.position = vNearPos.Value;
			}
			// A dot is found only when a loaded texture's name equals the NPC's illust string.
			if (dic_MinimapDot.ContainsKey(npcList[i].illust))
			{
				objParent.GetComponent<NpcControl>().SetMinimapDot(dic_MinimapDot[npcList[i].illust]);
			}
			else
			{
				objParent.GetComponent<NpcControl>().SetMinimapDot(null);
			}

			// NPC models load one at a time; the loop waits for each model's callback before
			// creating the next NPC.
			bool ModelLoadReady = false;
			CreateNpcModel( npcList[i], objParent, () => {
				ModelLoadReady = true;
			});

			while(!ModelLoadReady)
			{
				yield return null;
			}
		}
	}
	void CreateNpcModel( NpcLowData.InfoInfo npcInfo, GameObject objParent, System.Action CB )
	{ 
		// The model is loaded under objParent, then parented to it with its rotation reset. The
		// NPC is initialised, set to idle and added to list_NpcObj before CB lets SetNPC continue.
		UIHelper.LoadNpcResourceUnit( npcInfo.resourceIdx, objParent.transform, new Vector3 (0,0,0), (obj) =>
		{
			NpcControl npc = objParent.GetComponent<NpcControl>();

			obj.transform.parent = objParent.transform;
			obj.transform.rotation = Quaternion.identity;
			npc.InitData();
			npc.SetAnimation(obj.GetComponent<Animation>());

			npc.PlayAnimation("idle_01");

			string str_MinimapKey = string.Format("icon_{0}", obj.name.Substring(0, obj.name.IndexOf('(')));

			list_NpcObj.Add(npc);

			CB();

		},1.0f,"idle_01", true);

	}
	/// <summary>
	/// Minimap textures keyed by texture name; cleared at the start of each LoadNpcTexture.
	/// </summary>
	Dictionary<string, Texture2D> dic_MinimapDot = new Dictionary<string, Texture2D>();

	/// <summary>
	/// Holds the NPCs that SetShadow updates and GameStart destroys.
	/// </summary>
	List<NpcControl> list_NpcObj = new List<NpcControl>();
	/// <summary>
	/// Gathers each distinct illust name from the stage's NPC list, skipping empty names and "0",
	/// and requests one texture per name with the key name + ".texture".
	/// </summary>
	IEnumerator LoadNpcTexture()
	{
		List<NpcLowData.InfoInfo> npcList = Immortal<LowDataMgr>.instance.GetStageNpcInfoList((eSTAGEIDX)Immortal<NetData>.instance.nStageId);
		List<string> list_strRequestList = new List<string>();
		int nLoadedCount = 0;

		dic_MinimapDot.Clear();
		if (npcList != null)
		{
			for (int i = 0; i < npcList.Count; i++)
			{
				if (string.IsNullOrEmpty( npcList[i].illust ) || npcList[i].illust == "0" )
					continue;

				// Find returns null when the name has not been requested yet, so each name is
				// requested once.
				if (string.IsNullOrEmpty(list_strRequestList.Find(inData => inData == npcList[i].illust)))
				{
					list_strRequestList.Add(npcList[i].illust);
				}
			}

			for (int i = 0; i < list_strRequestList.Count; i++)
			{
				string strKey = list_strRequestList[i] + ".texture";

				Immortal<AssetbundleLoader>.instance.TextureAssetLoad(strKey, (tex) =>
				{
					// Every callback is counted, including ones that return no texture.
					nLoadedCount++;
					if (tex != null)
					{
						Texture2D texObj = tex as Texture2D;
						// Textures with a name already in the dictionary are ignored, so
						// duplicates do not throw on Add.
						if (dic_MinimapDot.ContainsKey(texObj.name) == false)
						{
							dic_MinimapDot.Add(texObj.name, texObj);
						}
					}
				}, true);
			}
		}

		// Waits until every requested texture load has called back. A failed load or a null
		// texture still counts as done, so the wait ends once all callbacks have run.
		while(list_strRequestList.Count > nLoadedCount)
			yield return null;
	}
	#endregion
}
