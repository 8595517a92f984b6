/*
 * Runs one battlefield unit (a player, NPC, monster, boss or event box) on its GameObject. Init
 * reads stats from the low data tables, builds the state machine, starts an async model load and
 * then sets up the nav agent. Each frame, for the main unit or any usable unit, Update runs the
 * skill and buff controllers and prunes combat records. Every 0.5 to 1 s (UpdateDelay) it shows,
 * hides or reloads the model, name label, weapon effect and pet, depending on whether the unit is
 * inside the resource view. Movement, targeting, skills and damage all go through ChangeState,
 * which keeps CurrentState in step with the FSM and refuses to leave Dying or End. In network mode
 * the main unit reports its state changes and predicted positions through MClient.
 */
using UnityEngine;
using UnityEngine.Rendering;
using System.Collections;
using System.Collections.Generic;
using PathologicalGames;

public class Unit : MonoBehaviour
{
	#region Variables
	
	// Information
	public GAME_MODE CreateGameMode;
	/// <summary>
	/// Cached HP value, refreshed from MainUnitData in AutoUseSkillUpdate and from the reported HP
	/// in TakeDamage.
	/// </summary>
	public uint NowHP;
	/// <summary>
	/// Stays -1 until assigned. Usable treats -1 as not ready. It is also the key for start buffs,
	/// name labels and combat records.
	/// </summary>
	public int nSuid = -1;
	/// <summary>
	/// Set only when Init finishes, either at once or inside the model load callback. Usable and
	/// LoadingComplete both refuse to go on while it is false.
	/// </summary>
	public bool InitDone;
	public byte TeamID;
	public eUnitType UnitType;
	public int UnitLowID;
	public uint monsterGroup;
	public uint SpawnGroup;			// 몬스터 소환그룹
	/// <summary>
	/// Vector3.zero means nothing has been recorded yet. StaticState fills it the first time an
	/// offline non-player unit is unfrozen.
	/// </summary>
	public Vector3 StartPos = Vector3.zero;
	public byte GradeType;
	public NetData.UnitData MainUnitData;
	[HideInInspector] public eStatusType StatusType;
	public bool IsMain;
	public GameCharacterInfo CharInfo = new GameCharacterInfo();
	public string UnitName;
	public string ModelName;
	public bool FirstAttackType = false;
	public bool NotAttack = false;
	public string UnitGuildName;
	public int UnitGuildIcon;	/// 인장 아이콘 번호
	public int UnitGuildBG;		/// 배경 아이콘 번호
	public uint nRankId;
	[HideInInspector] public float TakeDamageTime;
	public GameObject MinimapDot;
	public MeshRenderer MinimapRender;
	public Texture2D tex_Dot_Main;
	public Texture2D tex_Dot_Normal;
	public Texture2D tex_Dot_Boss;
	public Texture2D tex_Dot_NormalMonster;
	public Texture2D tex_Dot_EventBox;
	public GameObject Shadow;

	// 진형 위치
	public int UnitPositionIdx;

	// Component, Object
	[HideInInspector] public Transform cachedTransform;
	public Transform UpInfoPos;
	public Skill_AI _Skill_AI;
	public CharacterLowData.BaseDataInfo _UnitInfo;
	public MonsterLowData.BaseDataInfo _EnemyInfo;
	public ResourceLowData.UnitInfo _ResourceInfo_Default;
	public ResourceLowData.UnitInfo _ResourceInfo;
	public SkillController _SkillController;
	public BuffController _BuffController;
	public SkillScriptBase _SkillScriptBase;
	public SkillScriptBase _SkillScriptJob;

	/// <summary>
	/// One combat record: the opponent, and the Time.time at which its 8 second engagement window
	/// closes.
	/// </summary>
	private class BattleModeData
	{
		public float EndTime;
		public Unit Target;
	}

	/// <summary>
	/// Opponents this unit hit or was hit by. BattleMode is true while any entry remains, and
	/// Update prunes the list every frame through SetTakeDamageTime(false).
	/// </summary>
	private List<BattleModeData> BattleModeDatas = new List<BattleModeData>();

	/// <summary>
	/// Team board effect kept by SpawnTeamBoard when keepBoard is true. LoadingComplete destroys it
	/// before the minimap pass spawns a fresh one.
	/// </summary>
	GameObject goAbyss_Board = null;
	public int __curComboNo = 0;
	/// <summary>
	/// The getter clamps negatives to 0. The setter keeps 0 as is and wraps any other value with
	/// Mathf.Repeat(value, 2), so 3 becomes 1, 2 becomes 0 and -1 becomes 1. The stored combo is
	/// therefore always 0 or 1.
	/// </summary>
	public int CurCombo {
		get { if (__curComboNo < 0) { __curComboNo = 0; } return __curComboNo; }
		set { __curComboNo = (value == 0) ? value : (int)Mathf.Repeat(value, 2); if (__curComboNo < 0) { __curComboNo = 0; } }
	}

	public GameObject Model;
	public FSM.FSM<UnitEvent, UnitState, Unit> fsm;
	public UnitAnimator Animator;
	public NavMeshAgent navAgent;
	/// <summary>
	/// Path built by CalculatePath and walked by MoveToPath. movePathIndex is the next corner to
	/// steer toward.
	/// </summary>
	protected NavMeshPath movePath = new NavMeshPath();
	protected int movePathIndex = 0;
	public bool UsableNavAgent
	{
		// Guards nav agent calls in ChangeState, CalculatePath and elsewhere. A missing or
		// disabled agent counts as unusable.
		get { return null != navAgent && navAgent.enabled; }
	}

	public float Angle
	{
		get
		{
			// Yaw of the forward vector in degrees, measured from +Z toward +X. Forward (0,0,1)
			// gives 0, (1,0,0) gives 90 and (-1,0,0) gives -90. This value is sent with every
			// MClient state report.
			return Mathf.Atan2(cachedTransform.forward.x, cachedTransform.forward.z) * Mathf.Rad2Deg;
		}
	}

	public BoxCollider _BoxCollider;
	public AniEvent _AniEvent;

	// FSM
	public UnitState CurrentState;
	public UnitState PrevState;

	// 공격
	public int AttackEndIdx = 0;
	public bool AttackEnd = false;
	public float NextAttackTime;
	/// <summary>
	/// Countdown to the next slow Update pass. float.MaxValue parks the pass until a model or pet
	/// load callback sets it back to 0.
	/// </summary>
	private float UpdateDelay = 0.2f;

	// AUTO
	public float nextSkillTime = 0.2f;

	//Battle Data
	public uint KillCnt = 0;
	public uint DeathCnt = 0;
	public uint PointValue = 0;

	//Pet
	public Pet _Pet;

	private UnitNameUI _UnitNameUI = null;

	public bool FirstSetting;
	public System.Action ModelLoadComplete;
	private Transform tr_MinimapCamera;
	public bool CreateWeaponEffectCheck;
	public Unit TargetUnit;
	public int UseSkillIdx;
	public bool OnRevival;

	/// <summary>
	/// Skill effects grouped by the state that spawned them, so that ClearEffect can despawn the
	/// effects of one state.
	/// </summary>
	public Dictionary<UnitState, List<Transform>> SpawnEffectDic = new Dictionary<UnitState, List<Transform>>();
	/// <summary>
	/// Common effects from SpawnEffect. Reset despawns the pooled ones and empties the list.
	/// </summary>
	public List<Transform> SpawnEffects = new List<Transform>();
	/// <summary>
	/// Mode effects such as the colosseum aura and the nexus. SetDie destroys them when the unit
	/// dies.
	/// </summary>
	private List<Transform> SpawnRemoveEffects = new List<Transform>();

	public void InitBattleData()
	{
		KillCnt = 0;
		DeathCnt = 0;
		PointValue = 0;
	}

	public bool Usable
	{
		get
		{
			// A unit is usable only when every check passes: an active object, an enabled FSM and
			// nav agent, a state other than Dying, HP data with HP above zero, an assigned nSuid
			// and a finished Init. Targeting, skills, movement and Update all gate on this.
			if (null == gameObject || !gameObject.activeSelf || 
				null == fsm || !fsm.IsEnable ||
				null == navAgent || !navAgent.enabled ||
				CurrentState == UnitState.Dying ||
				null == MainUnitData || null == MainUnitData.infoHpMp || 
				MainUnitData.infoHpMp.nCurrentHp <= 0 ||
				nSuid == -1 || !InitDone)
				return false;

			return true;
		}
	}

	void Awake()
	{
		// Cached here so that code running before Init can already read cachedTransform. Reset
		// caches it again.
		cachedTransform = transform;
	}

	/// <summary>
	/// Hides and drops the current label, then asks the board panel for a new one. Outside the
	/// prologue this always happens. During the prologue it happens only for a player unit that is
	/// in view, while a main camera exists and the model is active.
	/// </summary>
	public void setActiveFalse_UnitNameUI()
	{
		if (_UnitNameUI != null)
			_UnitNameUI.gameObject.SetActive(false);

		_UnitNameUI = null;

		if (!PrologueMgr.PrologueActive() || (UnitType == eUnitType.None && CharacterMgr.instance.GetResourcesView(cachedTransform.position) && null != Camera.main && null != Model && Model.activeSelf))
			_UnitNameUI = UIMgr.instance.GetGameBoardPanel().ShowUnitName(gameObject, nSuid, UnitName, (UnitType == eUnitType.None) ? eUnitNameType.Player : eUnitNameType.NPC, UnitGuildName, UnitGuildIcon, UnitGuildBG, nRankId);
	}

	/// <summary>
	/// Only non-main units react. A label is created on demand before being switched on or off, so
	/// turning it off may first create it.
	/// </summary>
	public void SetNameAndGuildNameOnOff(bool _on)
	{
		if (!IsMain)
		{
			if (_UnitNameUI == null)
				_UnitNameUI = UIMgr.instance.GetGameBoardPanel().ShowUnitName(gameObject, nSuid, UnitName, (UnitType == eUnitType.None) ? eUnitNameType.Player : eUnitNameType.NPC, UnitGuildName, UnitGuildIcon, UnitGuildBG, nRankId);

			if (_UnitNameUI != null)
				_UnitNameUI.gameObject.SetActive(_on);
		}
	}

	void Update()
	{
		// Non-main units that are not usable skip everything, including the model visibility pass.
		// The main unit always runs.
		if (!IsMain && !Usable)
			return;

		// 내가아니면서 프로토콜 방식으로 진행하는 게임모드일경우 동작하지 않음
		if (IsMain || !GameInfoBase.NewtorkMode)
		{
			if (null != _SkillController)
				_SkillController.ControllerUpdate();

			if (null != _BuffController)
				_BuffController.BuffUpdate();

			// Passing false prunes expired or unusable combat records rather than adding one.
			SetTakeDamageTime(false, this);
		}

		UpdateDelay -= Time.deltaTime;
		if (UpdateDelay <= 0)
		{
			// The next pass is set 0.5 to 1 s ahead. The random spread puts different units'
			// passes on different frames.
			UpdateDelay = Random.Range(0.5f, 1f);
			if (UnitType == eUnitType.EventBox)
				SetMinimapDotRotation(true);

			// During the prologue only player units get the visibility pass.
			if (!PrologueMgr.PrologueActive() || UnitType == eUnitType.None)
			{
				// Inside the resource view the unit gets its weapon effect, label, pet and model.
				// Outside it, the model may be hidden or destroyed.
				if (CharacterMgr.instance.GetResourcesView(cachedTransform.position))
				{
					// 무기 이펙트 설정
					SetWeaponEffect();

					// 카메라 보이고 모델도 존재하면
					// 이름표 떠 있지 않거나 
					// 또는 이름표 고유번호가 다르면
					// 리-셋팅
					if (IsMain || GameDefine._GameOptionData.IsOtherUserName)
					{
						if (null != Camera.main && null != Model && Model.activeSelf)
						{
							if (_UnitNameUI == null || !_UnitNameUI.gameObject.activeSelf || _UnitNameUI.nSuid != nSuid)
							{
								// Non-player units in the guild dungeon never get a label from
								// this pass.
								if (!(G_GameInfo.GameMode == GAME_MODE.GUILD_DUNGEON && UnitType != eUnitType.None))
									_UnitNameUI = UIMgr.instance.GetGameBoardPanel().ShowUnitName(gameObject, nSuid, UnitName, (UnitType == eUnitType.None) ? eUnitNameType.Player : eUnitNameType.NPC, UnitGuildName, UnitGuildIcon, UnitGuildBG, nRankId);
							}
						}
					}

					// 펫 생성
					if (UnitType == eUnitType.None && GameDefine._GameOptionData.LeaderPet)
					{
						if (MainUnitData.LeaderPetId > 0 && null == _Pet)
						{
							StoreLowData.BuffInfo petInfo = LowDataMgr.instance.GetStoreBuffInfo(MainUnitData.LeaderPetId);
							if (petInfo != null)
							{
								// 소환 끝나면 펫관리자가 업데이트해줌
								UpdateDelay = float.MaxValue;
								CreatePet(petInfo.resourceId);
							}
						}
					}

					// The model was destroyed while out of view, or was never loaded. It is
					// reloaded here, and passes are parked until the load callback sets
					// UpdateDelay back to 0.
					if (Model == null && CurrentState != UnitState.Dying)
					{
						Init_Model(() => { UpdateDelay = 0f; });
						UpdateDelay = float.MaxValue;
					}
					else if (Model != null && Usable && !Model.activeSelf && !isTeleporting)
					{
						// Shows a model that was hidden while out of view and restarts the
						// animation that matches the current state. Dying also puts the tomb back.
						Model.SetActive(true);
						switch (CurrentState)
						{
							case UnitState.Move:
							case UnitState.MoveToSkill:
							case UnitState.MoveToAttack:
							case UnitState.MoveToNPC:
								PlayAnim(eAnimName.Anim_move);
								break;
							case UnitState.Stun:
								PlayAnim(eAnimName.Anim_stun);
								break;
							case UnitState.Dying:
								PlayAnim(eAnimName.Anim_die);
								SummonTomb(true);
								break;
							default:
								PlayAnim(eAnimName.Anim_idle);
								break;
						}
					}
				}
				else if (G_GameInfo.GameMode != GAME_MODE.GOLD_DUNGEON && G_GameInfo.GameMode != GAME_MODE.GUILD_DUNGEON)
				{
					// 카메라가 안보이고 모델도 존재하면
					if (Model != null && Model.activeSelf && !isTeleporting && CurrentState != UnitState.Dying)
					{
						// Out of view, open stage and single modes destroy the model, and it is
						// reloaded through the Model == null branch when the unit comes back into
						// view. Arena and colosseum keep it visible. Other modes just deactivate
						// it.
						if (G_GameInfo.GameMode == GAME_MODE.OPENSTAGE || G_GameInfo.GameMode == GAME_MODE.SINGLE)
						{
							Destroy(Model);
							Model = null;
						}
						else if (G_GameInfo.GameMode != GAME_MODE.ARENA && G_GameInfo.GameMode != GAME_MODE.COLOSSEUM)
							Model.SetActive(false);

						// With UpdateDelay at 0 the next frame runs the pass again, and return
						// skips anything else this frame.
						UpdateDelay = 0f;
						return;
					}
				}
			}
		}
	}
	#endregion

	#region Constructor
	/// <summary>
	/// Prepares a pooled or new unit. Reset clears leftovers, args fill team, type and data, then
	/// FSM, data, battle counters, registration, model and nav agent are set up in that order.
	/// Init_Datas must come before the model load because Init_Model reads the _ResourceInfo it
	/// sets.
	/// </summary>
	public void Init(params object[] args)
	{
		Reset();

		// args layout: [0] team byte, [1] eUnitType as int. Players also pass [2] NetData.UnitData
		// and [3] eStatusType as int. Monsters may pass [2] NetData.EnemyData.
		TeamID = (byte)args[0];
		UnitType = (eUnitType)(int)args[1];
		if (UnitType == eUnitType.None)
		{
			MainUnitData = (NetData.UnitData)args[2];
			StatusType = (eStatusType)(int)args[3];
		}
		else if (UnitType == eUnitType.Npc)
		{
			// NPC세팅
			StatusType = eStatusType.PVE;
			MainUnitData = new NetData.UnitData();
			MainUnitData.infoHpMp = new landario.HpMpInfo();
			// NPCs get uint.MaxValue for both current and max HP, so HP-based checks such as
			// Usable never see them as dead.
			MainUnitData.infoHpMp.nCurrentHp = uint.MaxValue;
			MainUnitData.infoHpMp.nMaxHp = uint.MaxValue;
		}
		else
		{
			// 몬스터세팅
			MainUnitData = new NetData.UnitData();
			MainUnitData.infoHpMp = new landario.HpMpInfo();
			MainUnitData.infoHpMp.nCurrentHp = uint.MaxValue;
			MainUnitData.infoHpMp.nMaxHp = uint.MaxValue;

			// A null args[2] casts to a null EnemyData and is skipped. A reported HP of 0 also
			// keeps the uint.MaxValue default, while Init_Datas then sets the max HP from the
			// monster table.
			if (args.Length > 2 && null != (NetData.EnemyData)args[2])
			{
				NetData.EnemyData data = (NetData.EnemyData)args[2];
				if (data.nCurrentHp != 0)
					MainUnitData.infoHpMp.nCurrentHp = data.nCurrentHp;
			}
		}

		// An existing animator is kept, so a pooled unit reuses it; Reset has already cleared its
		// state.
		if (Animator == null)
			Animator = new UnitAnimator();


		Init_FSM();

		Init_Datas();

		InitBattleData();

		// The unit is registered with CharacterMgr before its model exists, so manager lookups can
		// return it while InitDone is still false.
		CharacterMgr.instance.AddUnitData(this);

		// In these modes every unit loads its model now, and InitDone turns true only once the
		// load callback runs.
		switch (G_GameInfo.GameMode)
		{
			case GAME_MODE.RAID:
			case GAME_MODE.GOLD_DUNGEON:
			case GAME_MODE.INFINITE_DUNGEON:
			case GAME_MODE.MIRROR_DUNGEON:
			case GAME_MODE.ARENA:
			case GAME_MODE.GUILD_DUNGEON:
			case GAME_MODE.PROLOGUE:
				Init_Model(()=>{
					InitDone = true;
					LoadingComplete();
				});
				break;
			default:
				if (G_GameInfo.GameMode == GAME_MODE.ABYSS && UnitType == eUnitType.None)
				{
					Init_Model(()=>{
						InitDone = true;
						LoadingComplete();
					});
				}
				else if ((UnitType == eUnitType.None && IsMain && Model == null) || (UnitType == eUnitType.Boss || UnitType == eUnitType.EliteEnemy))
				{
					Init_Model(()=>{
						InitDone = true;
						LoadingComplete();
					});
				}
				else
				{
					// Other units finish at once without a model. Update loads the model later,
					// once the unit enters the resource view.
					InitDone = true;
					LoadingComplete();
				}
				break;
		}

		// On the first Init the agent is looked up and left disabled. On reuse the existing agent
		// is re-enabled.
		SetupComponents();
	}

	public void SetUpdatePos(Vector3 pos)
	{
		// The agent is off while the transform is placed and turned on again afterwards, so it
		// starts from the new spot. That spot is the nearest nav mesh point if one is found, or
		// the raw position otherwise.
		navAgent.enabled = false;

		Vector3? TempPos = UIHelper.GetNearNavMesh(pos);
		if (TempPos != null)
			cachedTransform.position = TempPos.Value;
		else
			cachedTransform.position = pos;

		navAgent.enabled = true;
	}

	/// <summary>
	/// Clears per-life state so a pooled unit can be reinitialised or revived. withLayer false, as
	/// Revival uses it, keeps the current layer and StatusType.
	/// </summary>
	private void Reset(bool withLayer = true)
	{
		SMRs = null;
		NotAttack = false;
		CreateWeaponEffectCheck = false;
		UpdateDelay = Random.Range(0.1f, 0.6f);

		// Unity's overloaded equality makes a destroyed component compare equal to null, so a
		// destroyed unit stops here after the plain field resets.
		if (null == this || null == gameObject)
			return;

		if (null != MinimapDot)
		{
			MinimapDot.SetActive(true);
		}

		if (null != _SkillController)
		{
			if (null != _SkillController.FieldAreaEffect)
			{
				Destroy(_SkillController.FieldAreaEffect);
				_SkillController.FieldAreaEffect = null;
			}
		}

		if (withLayer)
		{
			gameObject.layer = 9;
			StatusType = eStatusType.PVE;
		}

		cachedTransform = transform;
		_ForcedAttackTarget = TargetUnit = null;
		if (null != Model)
		{
			Destroy(Model);
		}

		if (null != Shadow)
		{
			if (withLayer)
				Shadow.layer = 9;

			Shadow.SetActive(!GameDefine._GameOptionData.HeightPerformence || !GameDefine._GameOptionData.UseShadow);
		}

		FirstAttackType = false;
		// Push is a neutral starting state, so the next ChangeState(Idle) differs from
		// CurrentState and is not rejected as a repeat.
		CurrentState = UnitState.Push;
		ClearPath();

		if (null != _Skill_AI)
			DestroyImmediate(_Skill_AI);

		// Only effects carrying an FxMakerPoolItem are despawned. The list is emptied either way.
		for (int i = 0; i < SpawnEffects.Count; ++i)
		{
			if (SpawnEffects[i] != null)
			{
				FxMakerPoolItem fxMakerPoolItem = SpawnEffects[i].GetComponent<FxMakerPoolItem>();
				if (fxMakerPoolItem != null)
					fxMakerPoolItem.ManualDespawn();
			}
		}

		SpawnEffects.Clear();

		if (null != Animator)
			Animator.ClearAnimState();

		isTeleporting = false;
	}

	protected virtual void Init_FSM()
	{
		// The first call creates the FSM and adds one state component for each UnitState; later
		// calls reuse those components. Only Idle to Move and Move to Idle are registered as event
		// transitions here.
		if (null == fsm)
		{
			fsm = new FSM.FSM<UnitEvent, UnitState, Unit>(this);

			// Init all state
			fsm.AddState(UnitState.Idle, gameObject.AddComponent<IdleState>());
			fsm.AddState(UnitState.Move, gameObject.AddComponent<MoveState>());
			fsm.AddState(UnitState.MoveToSkill, gameObject.AddComponent<MoveToSkillState>());
			fsm.AddState(UnitState.MoveToAttack, gameObject.AddComponent<MoveToAttackState>());
			fsm.AddState(UnitState.MoveToNPC, gameObject.AddComponent<MoveToNPCState>());
			fsm.AddState(UnitState.AttackReady, gameObject.AddComponent<AttackReadyState>());
			fsm.AddState(UnitState.Attack, gameObject.AddComponent<AttackState>());
			fsm.AddState(UnitState.Skill, gameObject.AddComponent<SkillState>());
			fsm.AddState(UnitState.Dying, gameObject.AddComponent<DyingState>());
			fsm.AddState(UnitState.Stun, gameObject.AddComponent<StunState>());
			fsm.AddState(UnitState.Push, gameObject.AddComponent<PushState>());
			fsm.AddState(UnitState.Event, gameObject.AddComponent<EventState>());
			fsm.AddState(UnitState.Wander, gameObject.AddComponent<WanderState>());
			fsm.AddState(UnitState.Return, gameObject.AddComponent<ReturnState>());

			// Regist default state change event
			fsm.RegistEvent(UnitState.Idle, UnitEvent.Move, UnitState.Move);
			fsm.RegistEvent(UnitState.Move, UnitEvent.Idle, UnitState.Idle);
		}
		else
		{
			fsm.Enable(true);
			// When reusing the FSM, CurrentState is forced to Push first so that ChangeState(Idle)
			// is accepted even if the unit was Idle or Dying before.
			CurrentState = UnitState.Push;
			ChangeState(UnitState.Idle, true);
		}
	}

	protected virtual void Init_Datas()
	{
		// Players read the character table and fill name, guild and rank from their network data.
		// All other types read the monster table, which also sets speed, attack timing, radius and
		// max HP.
		if (UnitType == eUnitType.None)
		{
			_UnitInfo = LowDataMgr.instance.GetUnitData((ulong)UnitLowID);
			_ResourceInfo_Default = LowDataMgr.instance.GetResourceUnitData(_UnitInfo.resourceId);
			// A non-zero nEquipCostume swaps the visible model's resource, while
			// _ResourceInfo_Default keeps the base character's resource.
			_ResourceInfo = (MainUnitData.nEquipCostume != 0) ? LowDataMgr.instance.GetResourceUnitData(MainUnitData.nEquipCostume) : _ResourceInfo_Default;
			MainUnitData._CharStatInfo[StatusType].AtkRange = _UnitInfo.attackRange;
			CharInfo.radius = 1f;
			UnitName = MainUnitData.strNick;
			UnitGuildName = MainUnitData.strGuildName;
			UnitGuildIcon = MainUnitData.nEmeblem;
			UnitGuildBG = MainUnitData.nBackGround;
			nRankId = MainUnitData._realTimeBattleData.ChampionBridgeGrade;
		}
		else
		{
			_EnemyInfo = LowDataMgr.instance.GetMonsterInfo((ulong)UnitLowID);
			_ResourceInfo_Default = _ResourceInfo = LowDataMgr.instance.GetResourceUnitData(_EnemyInfo.resourceId);
			MainUnitData._CharStatInfo[StatusType].AtkRange = _EnemyInfo.monsterRange;
			MainUnitData._CharStatInfo[StatusType].fAtkSpeed = _EnemyInfo.monsterAtkSpeed;
			MainUnitData._CharStatInfo[StatusType].AttackDelay = _EnemyInfo.monsterAtkDeley;
			MainUnitData._CharStatInfo[StatusType].MoveSpeed = _EnemyInfo.monsterSpeed;
			CharInfo.radius = _EnemyInfo.sizeRadius;
			MainUnitData.infoHpMp.nMaxHp = _EnemyInfo.monsterHp;
			UnitName = LowDataMgr.instance.GetLocale(_EnemyInfo.monsterName).title;
			UnitGuildName = null;
			nRankId = 0;

			// The third monsterType entry equal to "1" sets FirstAttackType. Any other value
			// leaves the false that Reset set.
			if (_EnemyInfo.monsterType[2] == "1")
				FirstAttackType = true;

			// In the prologue a monster starts at its full table HP instead of the uint.MaxValue
			// or reported HP from Init.
			if (PrologueMgr.PrologueActive())
				MainUnitData.infoHpMp.nCurrentHp = _EnemyInfo.monsterHp;
		}

		CharInfo.Init(this);

		if (_SkillController == null)
			_SkillController = new SkillController();

		_SkillController.Init(this);

		// A new BuffController replaces the old one on every call, including ReInitData.
		_BuffController = new BuffController();
		_BuffController.Init(this);

		// 일반공격
		if (null == _SkillScriptBase)
			_SkillScriptBase = gameObject.AddComponent<SkillScriptBase>();

		_SkillScriptBase.Init(this);

		// 직업별 공격
		if (null != _SkillScriptJob)
			DestroyImmediate(_SkillScriptJob);

		// The job script is always destroyed and rebuilt. Only a player with nCid 1110, 1120,
		// 2110, 2120, 3110 or 3120 gets one. Any other nCid, and every non-player, is left without
		// one.
		if (UnitType == eUnitType.None)
		{
			switch (MainUnitData.nCid)
			{
			case 1110:
				_SkillScriptJob = gameObject.AddComponent<SkillScript_1110>();
				break;
			case 1120:
				_SkillScriptJob = gameObject.AddComponent<SkillScript_1120>();
				break;
			case 2110:
				_SkillScriptJob = gameObject.AddComponent<SkillScript_2110>();
				break;
			case 2120:
				_SkillScriptJob = gameObject.AddComponent<SkillScript_2120>();
				break;
			case 3110:
				_SkillScriptJob = gameObject.AddComponent<SkillScript_3110>();
				break;
			case 3120:
				_SkillScriptJob = gameObject.AddComponent<SkillScript_3120>();
				break;
			}

			if (null != _SkillScriptJob)
				_SkillScriptJob.Init(this);
		}

		// 몬스터 말풍선 타이머 초기화
		if (!TalkUpdateTimeDic.ContainsKey(0))
		{
			// Talk types 0, 1 and 2 are added once per unit. MonsterTalk indexes this dictionary
			// directly, so these keys must exist before any damage arrives.
			TalkUpdateTimeDic.Add(0, 0f);
			TalkUpdateTimeDic.Add(1, 0f);
			TalkUpdateTimeDic.Add(2, 0f);
		}

		if (UnitType == eUnitType.Enemy)
		{
			// Integer Random.Range excludes its max, so type 0 first fires 2 to 19 s from now and
			// types 1 and 2 fire 5 to 19 s from now.
			TalkUpdateTimeDic[0] = Time.time + Random.Range((int)2, (int)20);
			TalkUpdateTimeDic[1] = Time.time + Random.Range((int)5, (int)20);
			TalkUpdateTimeDic[2] = Time.time + Random.Range((int)5, (int)20);
		}
	}

	public void ReInitData()
	{
		Init_Datas();
	}

	/// <summary>
	/// Loads the model bundle for _ResourceInfo and, in the callback, builds the model under this
	/// transform, wires animation and collider, and finally calls CB. Callers use CB to set
	/// InitDone or to restart UpdateDelay.
	/// </summary>
	protected virtual void Init_Model(System.Action CB = null)
	{
		ModelName = _ResourceInfo.modelFile + ".assetbundle";
		AssetbundleLoader.instance.AssetLoad(ModelName,
		                                     (GameObject _model) =>
		                                     {
			// The load is async, so the unit may be destroyed before the callback runs. In that
			// case nothing is built and CB is never called.
			if (_model == null || this == null)
				return;

			if (Model != null)
				DestroyImmediate(Model);

			Model = Instantiate(_model) as GameObject;
			Model.transform.parent = transform;
			Model.transform.localPosition = Vector3.zero;
			// The model is scaled by the table's sizeField. The collider below is scaled the same
			// way so that hits match the visible size.
			Model.transform.localScale = Vector3.one * _ResourceInfo.sizeField;
			Model.transform.localRotation = Quaternion.identity;
			_AniEvent = Model.AddComponent<AniEvent>();
			_AniEvent.Owner = this;

			Animator.Init(gameObject, Model.GetComponent<Animation>());
			PlayAnim(eAnimName.Anim_battleidle);

			// Only the local player's own character, matched by nCuid, gets the X-ray shader on
			// every material, plus the events that announce its resource and refresh upgrade class
			// skills.
			if (Immortal<NetData>.instance.MainUnit != null && MainUnitData.nCuid == Immortal<NetData>.instance.MainUnit.nCuid)
			{
				Shader shader = Shader.Find("Custom/MinShader_XRay");
				SkinnedMeshRenderer[] datas = Model.GetComponentsInChildren<SkinnedMeshRenderer>(true);
				for (int i = 0; i < datas.Length; ++i)
				{
					for (int j = 0; j < datas[i].materials.Length; ++j)
					{
						datas[i].materials[j].shader = shader;
					}
				}

				Singleton<EventListner>.instance.TriggerEvent("setMainUnitChar", _ResourceInfo.resourceId);
				Immortal<NetData>.instance.nMainCharResourceId = _ResourceInfo_Default.resourceId;
				MainUnitData.SetUsableUpgradeClassSkill(Immortal<NetData>.instance.nMainCharResourceId);
				Singleton<EventListner>.instance.TriggerEvent("TransformMainUnitChar");
			}

			// 모델 크기에 맞춰 충돌체 설정
			BoxCollider modelCollider = Model.GetComponent<BoxCollider>();
			// The unit's own BoxCollider takes the model collider's scaled bounds. The model's
			// collider is then removed, leaving a single collider per unit.
			_BoxCollider.center = modelCollider.center * _ResourceInfo.sizeField;
			_BoxCollider.size = modelCollider.size * _ResourceInfo.sizeField;
			Destroy(modelCollider);

			LoadModelSuccess(Model);

			if (null != Shadow)
				Shadow.SetActive(!IsMain);

			// Clearing CreateWeaponEffectCheck lets the next Update pass put the weapon effect on
			// the new model.
			isTeleporting = false;
			CreateWeaponEffectCheck = false;

			if (null != CB)
				CB();
		});
	}

	protected virtual void SetupComponents()
	{
		if (null == navAgent)
		{
			navAgent = GetComponent<NavMeshAgent>();
			navAgent.enabled = false;
		}
		else
		{
			navAgent.enabled = true;
		}

		// Bosses and elite enemies get avoidance priority 10 and everyone else 50. In Unity's nav
		// agents a lower value has higher priority, so bosses push others aside.
		if (UnitType == eUnitType.Boss || UnitType == eUnitType.EliteEnemy)
		{
			navAgent.radius = CharInfo.radius;
			navAgent.avoidancePriority = 10;
		}
		else
		{
			navAgent.avoidancePriority = 50;
		}

		navAgent.radius = 0.001f;
	}

	public void ModeSetting()
	{
		// Adds mode decorations. Colosseum enemies get an aura colored by monsterGroup 1, 2 or 3,
		// and other groups get none. Blizzard field region bosses get a nexus, blue for team 0 and
		// red otherwise. The aura and nexus go into SpawnRemoveEffects so that SetDie destroys
		// them.
		switch (G_GameInfo.GameMode)
		{
			case GAME_MODE.COLOSSEUM:
				if (UnitType == eUnitType.Enemy)
				{
					// 그룹별 크리스탈 오라
					string auraName = null;
					switch (monsterGroup)
					{
						case 1:
							auraName = "Effect/_Common/crystal_01/fx_crystal_aura_blue";
							break;
						case 2:
							auraName = "Effect/_Common/crystal_01/fx_crystal_aura_red";
							break;
						case 3:
							auraName = "Effect/_Common/crystal_01/fx_crystal_aura_green";
							break;
					}

					if (null != auraName)
						G_GameInfo.SpawnEffect(auraName, 1f, cachedTransform, cachedTransform, (Transform effect) => SpawnRemoveEffects.Add(effect), false);
				}
				break;
			case GAME_MODE.BLIZZARD_FIELD:
				if (UnitType == eUnitType.Region_Boss)
				{
					string nexusName = (TeamID == 0) ? "Effect/Teambattle/Fx_nexus_blue" : "Effect/Teambattle/Fx_nexus_red";
					G_GameInfo.SpawnEffect(nexusName, 1f, cachedTransform, cachedTransform, (Transform effect) => SpawnRemoveEffects.Add(effect), false);
				}

				if (UnitType == eUnitType.Enemy)
					SpawnTeamBoard(TeamID == 0, true);
				break;
		}
	}

	/// <summary>
	/// Runs after Init completes, with or without a model. It returns false while InitDone is
	/// unset, so it does nothing if called too early.
	/// </summary>
	protected virtual bool LoadingComplete()
	{
		if (!InitDone)
			return false;

		if (null != goAbyss_Board)
			Destroy(goAbyss_Board);

		UpdateMinimapRenderer();

		if (null != ModelLoadComplete)
			ModelLoadComplete();

		// The callback is cleared after running, so it fires once per subscription.
		ModelLoadComplete = null;

		// Non-main units attach their start buffs. The main unit instead moves the RTS camera to
		// itself and follows it, but only once the game is active.
		if (!IsMain)
		{
			StartGameInit();
		}
		else if (GameInfoBase.GameActive)
		{
			Immortal<CameraManager>.instance.RtsCamera.JumpTo(cachedTransform, true);
			Immortal<CameraManager>.instance.RtsCamera.Follow(gameObject, false);
		}

		return true;
	}

	public void UpdateMinimapRenderer()
	{
		// Sets the minimap dot's texture, tint, size and height from who the unit is and the game
		// mode. Reading .material gives this renderer its own material instance, so tinting one
		// dot does not change the others.
		MeshRenderer dotRender = MinimapRender;
		SetMinimapDotRotation(false);

		// Green is the fallback tint for cases that do not set one, such as a player in blizzard
		// field.
		Color32 dotColor = new Color32(0, 255, 0, 255);
		if (IsMain)
		{
			dotRender.material.SetTexture("_MainTex", tex_Dot_Main);
			dotColor = new Color32(163, 225, 255, 255);
			MinimapDot.transform.localScale = new Vector3(4f, 4f, 1f);
			MinimapDot.transform.localPosition = new Vector3(0f, 2f, 0f);

			switch (G_GameInfo.GameMode)
			{
				case GAME_MODE.ABYSS:
					SpawnTeamBoard(Immortal<NetData>.instance.nMyTeamid == 1, true);
					break;
				case GAME_MODE.BLIZZARD_FIELD:
					SpawnTeamBoard(TeamID == 0, true);
					break;
			}
		}
		else
		{
			dotRender.material.SetTexture("_MainTex", tex_Dot_Normal);
			MinimapDot.transform.localScale = Vector3.one * 1.5f;

			if (UnitType == eUnitType.None)
			{
				MinimapDot.transform.localPosition = new Vector3(0f, 1f, 0f);
				switch (G_GameInfo.GameMode)
				{
					case GAME_MODE.ARENA:
					case GAME_MODE.COLOSSEUM:
						dotColor = new Color32(255, 0, 0, 255);
						break;
					case GAME_MODE.ABYSS:
						// In the abyss another player is shown green on team 1 and red otherwise,
						// with a non-kept team board. This happens only once a leader exists.
						if (null != CharacterMgr.instance.Leader)
						{
							bool blueTeam = TeamID == 1;
							SpawnTeamBoard(blueTeam, false);
							dotColor = blueTeam ? new Color32(0, 255, 0, 255) : new Color32(255, 0, 0, 255);
						}
						break;
					case GAME_MODE.BLIZZARD_FIELD:
						SpawnTeamBoard(TeamID == 0, true);
						break;
					default:
						// 파티원 표시
						if (Immortal<NetData>.instance._partyInfo.nPartyIdx != 0 && MainUnitData.nPartyId == Immortal<NetData>.instance._partyInfo.nPartyIdx)
							dotColor = new Color32(17, 226, 255, 255);
						else
							dotColor = new Color32(0, 255, 0, 255);
						break;
				}
			}
			else if (UnitType == eUnitType.Npc)
			{
				MinimapDot.transform.localPosition = Vector3.zero;
				dotColor = new Color32(255, 255, 0, 255);
			}
			else if (UnitType == eUnitType.Boss)
			{
				dotColor = new Color32(255, 47, 0, 255);
				dotRender.material.SetTexture("_MainTex", tex_Dot_Boss);
				MinimapDot.transform.localScale = new Vector3(4f, 4f, 1f);
				MinimapDot.transform.localPosition = new Vector3(0f, 1.5f, 0f);
			}
			else if (UnitType == eUnitType.EventBox)
			{
				dotColor = new Color32(255, 255, 255, 255);
				dotRender.material.SetTexture("_MainTex", tex_Dot_EventBox);
				MinimapDot.transform.localScale = new Vector3(4f, 4f, 1f);
				MinimapDot.transform.localPosition = new Vector3(0f, 1.5f, 0f);
				SetMinimapDotRotation(true);
			}
			else if (UnitType == eUnitType.Enemy)
			{
				dotColor = new Color32(255, 100, 0, 255);
				MinimapDot.transform.localScale = new Vector3(2f, 2f, 1f);
				dotRender.material.SetTexture("_MainTex", tex_Dot_NormalMonster);
				MinimapDot.transform.localPosition = Vector3.zero;
			}
			else
			{
				dotColor = new Color32(255, 0, 0, 255);
				MinimapDot.transform.localPosition = Vector3.zero;
			}
		}

		dotRender.material.SetColor("_TintColor", dotColor);
	}

	// 팀 발판 이펙트
	private void SpawnTeamBoard(bool blueTeam, bool keepBoard)
	{
		// Spawns the blue or red board under this unit and puts it on the unit's layer at unit
		// scale. With keepBoard true it is remembered in goAbyss_Board so that the next
		// LoadingComplete removes it.
		string effectName = blueTeam ? "Effect/_Common/fx_infinity_blue" : "Effect/_Common/fx_infinity_red";
		G_GameInfo.SpawnEffect(effectName, 1f, cachedTransform, cachedTransform, (Transform tr) =>
		{
			NGUITools.SetLayer(tr.gameObject, gameObject.layer);
			tr.localScale = Vector3.one;

			if (keepBoard)
				goAbyss_Board = tr.gameObject;
		}, false);
	}

	private void SetMinimapDotRotation(bool isHold)
	{
		// With isHold false, the dot gets a fixed tilt of -90 on X, facing 180 for players and 0
		// for everything else.
		if (!isHold)
		{
			MinimapDot.transform.localRotation = Quaternion.Euler(-90f, (UnitType == eUnitType.None) ? 180f : 0f, 0f);
			return;
		}

		if (!MinimapDot.gameObject.activeSelf)
			return;

		// The minimap camera transform is looked up once and cached. If it is still missing, the
		// dot is left as it is.
		if (null == tr_MinimapCamera)
			tr_MinimapCamera = Immortal<MinimapCamera>.instance._CameraObj.transform;

		if (null == tr_MinimapCamera)
			return;

		// 미니맵 카메라 기준으로 고정
		float dotAngle = tr_MinimapCamera.localEulerAngles.y;
		// Local yaw is the camera yaw minus 180 minus the unit's yaw, which cancels the unit's
		// turning. With camera 30 and unit 90, local yaw = 30 - 270 = -240, which is -150 after
		// the unit's 90, the same as 30 - 180.
		dotAngle -= 180f + transform.eulerAngles.y;
		MinimapDot.transform.localRotation = Quaternion.Euler(-90f, dotAngle, 0f);
	}

	public void ChangeModel(uint resourcesId)
	{
		// Swaps the visible model to another resource, for example a transformation. It does
		// nothing if that resource is already active. _ResourceInfo changes only inside the load
		// callback, so until then the old resource stays in effect.
		if (_ResourceInfo.resourceId == resourcesId)
			return;

		ResourceLowData.UnitInfo nResourceInfo = LowDataMgr.instance.GetResourceUnitData(resourcesId);
		ModelName = nResourceInfo.modelFile + ".assetbundle";
		AssetbundleLoader.instance.AssetLoad(nResourceInfo.modelFile + ".assetbundle",
		                                     (GameObject _model) =>
		                                     {
			if (this == null || gameObject == null || _model == null)
				return;

			// The layer is saved before the swap and applied to the new model, so it renders on
			// the same layer as the unit.
			int nTemp = gameObject.layer;

			if (Model != null)
				Destroy(Model);

			Model = Instantiate(_model) as GameObject;
			Model.transform.parent = transform;
			Model.transform.localPosition = Vector3.zero;
			// Unlike Init_Model, this path uses unit scale and copies the collider without the
			// sizeField factor.
			Model.transform.localScale = Vector3.one;
			Model.transform.localRotation = Quaternion.identity;
			_AniEvent = Model.AddComponent<AniEvent>();
			_AniEvent.Owner = this;

			Animator.Init(gameObject, Model.GetComponent<Animation>());
			if (nSuid == Immortal<NetData>.instance.MainUnit.nSuid)
			{
				Shader shader = Shader.Find("Custom/MinShader_XRay");
				SkinnedMeshRenderer[] datas = Model.GetComponentsInChildren<SkinnedMeshRenderer>(true);
				for (int i = 0; i < datas.Length; ++i)
				{
					for (int j = 0; j < datas[i].materials.Length; ++j)
					{
						datas[i].materials[j].shader = shader;
					}
				}
			}

			// FSM 초기화
			CurrentState = UnitState.Push;
			ChangeState(UnitState.Idle, true);
			PlayAnim(eAnimName.Anim_battleidle, true, 0.1f, true);

			BoxCollider compoA = Model.GetComponent<BoxCollider>();

			if (compoA != null)
			{
				_BoxCollider.center = compoA.center;
				_BoxCollider.size = compoA.size;
				Destroy(compoA);
			}

			EnemySpawner.SetLayer(Model, nTemp);

			_ResourceInfo = nResourceInfo;

			LoadModelSuccess(Model);

			// 모델로딩완료
			CreateWeaponEffectCheck = false;
			isTeleporting = false;
		});
	}

	public void CreatePet(uint petid)
	{
		// The first call spawns the pet asynchronously and lets Update resume once it arrives.
		// Later calls reinitialise the existing pet and delay the next pass by 0.5 s.
		if (null == _Pet)
		{
			GameInfoBase.SpawnPet(petid, this, (Pet pet) =>
			                       {
				_Pet = pet;
				ShowLeaderPet();

				UpdateDelay = 0f;
			});
		}
		else
		{
			_Pet.Init(petid, this);
			ShowLeaderPet();

			//블인 게임 펫이 소환되는 위치가 여기, 딜레이주면 제대로 보임
			UpdateDelay = 0.5f;
		}
	}

	public void ShowLeaderPet()
	{
		if (_Pet != null && _Pet.Model != null)
		{
			_Pet.Model.SetActive(GameDefine._GameOptionData.LeaderPet);
		}
	}
								   
	private void LoadModelSuccess(GameObject _Model)
    {
        // DummyDic holds bones of the previous model, so it is emptied here for GetDummy to search
        // the new hierarchy.
        DummyDic.Clear();

		// 타유저 그림자없애기
		if (!IsMain)
		{
			// Only units other than the main one lose shadow casting and receiving, on every
			// skinned mesh.
			SkinnedMeshRenderer[] SMR = _Model.GetComponentsInChildren<SkinnedMeshRenderer>();
			if (null != SMR)
			{
				for (int i = 0; i < SMR.Length; ++i)
				{
					if (null == SMR[i])
						continue;

					// 그림자 * CPU 부하 경감을 위해
					SMR[i].shadowCastingMode = ShadowCastingMode.Off;
					SMR[i].receiveShadows = false;
				}
			}
		}
	}
	
	public void SetWeaponEffect()
	{
		// Applied once per model. The flag is cleared by Reset, Init_Model, ChangeModel and
		// Revival's Reset, so each new model gets it again. Only players in view get a weapon
		// effect.
		if (CreateWeaponEffectCheck || Model == null)
			return;

		if (UnitType == eUnitType.None)
		{
			if (!CharacterMgr.instance.GetResourcesView(cachedTransform.position))
				return;

			CreateWeaponEffectCheck = true;
			UIHelper.SetWeaponEffect(Model, MainUnitData.WeaponId, MainUnitData.WeaponEnchantCount);
		}
	}

	public void SetUnitShadow(bool type)
	{
		if (null != Shadow)
		{
			Shadow.SetActive(!IsMain);
		}
	}
	#endregion

	#region State
	public bool ChangeState(UnitState newState, bool Coercion = false)
	{
		// The main unit fires OnTergetCheck on every call, before any check, even when the state
		// does not change.
		if (IsMain)
		{
			Singleton<EventListner>.instance.TriggerEvent("OnTergetCheck");
		}
		
		// Repeating the current state returns false without touching the FSM.
		if (CurrentState == newState)
			return false;

		// 죽었으면 다른 행동을 할수 없음
		if (CurrentState == UnitState.Dying || CurrentState == UnitState.End)
		{
			Debug.Log("죽었는데 왜와 " + CurrentState + " , " + newState);
			return false;
		}

		// With the nav agent disabled, as during teleport or a static freeze, no state change is
		// accepted.
		if (!navAgent.enabled)
			return false;

		// PrevState is written before the FSM is asked, so it changes even when the FSM refuses
		// the new state.
		PrevState = CurrentState;

		if (UsableNavAgent && navAgent.hasPath)
			navAgent.Stop();

		// If the FSM refuses, CurrentState is re-synced to whatever state the FSM reports and the
		// call returns false.
		if (fsm.ChangeState(newState))
			CurrentState = newState;
		else
		{
			CurrentState = fsm.Current_State;
			return false;
		}

		return true;
	}

	public void StartGameInit()
	{
		// Applies the buffs that NetData holds for this nSuid at start. Revival repeats this after
		// the model reloads.
		List<landario.BuffInfo> playerBuffInfoList = Immortal<NetData>.instance.GetStartBuffData((uint)nSuid);
		for (int i = 0; i < playerBuffInfoList.Count; ++i)
		{
			_BuffController.AttachBuff(playerBuffInfoList[i]);
		}
	}
	#endregion

	#region Target
	public bool TargetHeightCheck(Unit Target)
	{
		// Only the main unit in open stage or single mode is limited by height. Every other unit
		// and mode always returns true.
		if (IsMain)
		{
			if (G_GameInfo.GameMode == GAME_MODE.OPENSTAGE || G_GameInfo.GameMode == GAME_MODE.SINGLE)
			{
				if (null == Target || !Target.Usable)
					return false;

				// 1단에 있는애들끼리 5f이상이 델타끼는걸 방지
				Vector3 tempPos = cachedTransform.position;
				Vector3 targetPos = Target.cachedTransform.position;

				// Heights are flattened so that the range test below compares ground distance
				// only.
				tempPos.y = targetPos.y = 0f;
				
				// Y축 높이비교가 가능하기에 사정거리 오차범위 30%추가
				if(Vector3.Distance(tempPos, targetPos) > CharInfo.AtkRange * 1.3f)
				{
					// Beyond 1.3 times attack range the unit is not yet close enough for height to
					// matter, so true is returned. With AtkRange 4 the cutoff is 5.2.
					return true;
				}
				
				// Within that band the target is refused if the absolute height gap is over 5.
				// Gaps of 6 up or 6 down both give false.
				float delta = Target.cachedTransform.position.y - cachedTransform.position.y;
				if (delta < 0)
					delta *= -1;

				// 세이렌의 Y좌표값 - 기사의 Y좌표값 > 5 = 공격 X
				if (delta > 5)
					return false;
			}
		}

		return true;
	}

	/// <summary>
	/// Explicitly chosen target that takes priority over automatic targeting.
	/// </summary>
	private Unit _ForcedAttackTarget;
	public Unit ForcedAttackTarget
	{
		get
		{
			// 셋팅된 Target이 null일때
			// 셋팅된 Target이 죽었을때
			if (null == _ForcedAttackTarget || !_ForcedAttackTarget.Usable)
			{
				// A target that has become unusable, for example because it died, is cleared on
				// read, so callers only ever see null or a usable unit.
				_ForcedAttackTarget = null;
			}

			return _ForcedAttackTarget;
		}
		// Outside PVP, a teammate is silently rejected and the old value kept. null is always
		// accepted and clears TargetUnit through SetTarget.
		set
		{
			// 타겟 지정이 가능하고, PVP에서 팀원이면 return
			if (null != value && 
			    !GameInfoBase.PvpMode && TeamID == value.TeamID)
				return;

			_ForcedAttackTarget = value;
            
			SetTarget(_ForcedAttackTarget);
		}
	}

	public void SetTarget(Unit _target)
	{
		// null clears the target. An unusable target is ignored and the previous TargetUnit is
		// kept.
		if (null == _target)
		{
			TargetUnit = null;
			return;
		}
		else if (!_target.Usable)
			return;

		// The target is stored even when stunned or when it is a teammate outside colosseum, but
		// in those cases no attack state is entered.
		TargetUnit = _target;

		// 스턴상태일때
		if (CurrentState == UnitState.Stun)
			return;

		// 콜로세움이 아닌데 팀원일때
		if (G_GameInfo.GameMode != GAME_MODE.COLOSSEUM &&
		    TeamID == _target.TeamID)
			return;

		// 유저캐릭일때 타겟팅 사각형 띄우기
		if (UnitType == eUnitType.None && IsMain)
		{
			G_GameInfo._GameInfo._InGameInputMgr.SetTargettingEffect(TargetUnit.gameObject);
		}

		// Entering AttackReady is skipped while attacking, casting or in an event, so the new
		// target is picked up without interrupting the action.
		if (CurrentState != UnitState.AttackReady &&
		    CurrentState != UnitState.Attack &&
		    CurrentState != UnitState.Skill &&
		    CurrentState != UnitState.Event)
		{
			ChangeState(UnitState.AttackReady);

			if (GameInfoBase.NewtorkMode && IsMain)
			{
				// The network payload is the target's nSuid as a float, together with position and
				// facing.
				MClient.instance.ChangeState((uint)UnitState.AttackReady, new List<float>() { TargetUnit.nSuid }, cachedTransform.position, Angle);
			}
		}
	}

	public void TargetSearch()
	{
		// Keeps the current target only when it is usable and a forced target is also set.
		// Otherwise it takes the first unit that CharacterMgr returns, if any.
		if (null != TargetUnit && TargetUnit.Usable && null != ForcedAttackTarget)
			return;

		List<SkillAbility.SelectUnitData> liveUnitInfos = CharacterMgr.instance.GetLiveTarget(this, Vector3.zero);

		if (liveUnitInfos.Count > 0)
		{ 
			SetTarget(liveUnitInfos[0].Owner);
		}
	}
	#endregion

	#region Battle
	public bool UseSkill(int idx, bool ShopPopup = false)
	{
		// Casting or stunned units cannot start a skill, and neither can unusable ones.
		if (CurrentState == UnitState.Skill || CurrentState == UnitState.Stun)
		{
			return false;
		}
		if (!Usable)
		{
			return false;
		}

		// idx indexes _SkillController.Skills directly, so it must be in range.
		Skill sSkill = _SkillController.Skills[idx];

		bool used = false;
		SkillActiveCondition cond = sSkill.GetCondition();

		switch (cond)
		{
			case SkillActiveCondition.eAvailable:
				UseSkillIdx = idx;

				_SkillController.SelectSkill = _SkillController.Skills[UseSkillIdx];
				
				// eAvailable casts now and eFarFromTarget walks into range first. Both record the
				// selected skill and count as used. In network mode they send the target nSuid, or
				// 0, together with the skill index.
				ChangeState(UnitState.Skill);
				if (GameInfoBase.NewtorkMode && IsMain)
				{
					MClient.instance.ChangeState((uint)UnitState.Skill, new List<float>() { null != TargetUnit ? TargetUnit.nSuid : 0, UseSkillIdx }, cachedTransform.position, Angle);
				}

				used = true;
				break;
			// On cooldown or low MP, toasts appear only when ShopPopup is true, and false is
			// returned.
			case SkillActiveCondition.eCoolTime:
				if (ShopPopup)
					UIMgr.instance.ShowToastMessagePanel("쿨타임이 남았습니다");
				break;
			case SkillActiveCondition.eFarFromTarget:
				UseSkillIdx = idx;

				_SkillController.SelectSkill = _SkillController.Skills[UseSkillIdx];
				ChangeState(UnitState.MoveToSkill);
				if (GameInfoBase.NewtorkMode && IsMain)
				{
					MClient.instance.ChangeState((uint)UnitState.MoveToSkill, new List<float>() { null != TargetUnit ? TargetUnit.nSuid : 0, UseSkillIdx }, cachedTransform.position, Angle);
				}

				used = true;
				break;
			case SkillActiveCondition.eNeedTarget:
				if(G_GameInfo.GameMode == GAME_MODE.TOWN)
				{
					UIMgr.instance.ShowToastMessagePanel("마을에서는 공격스킬을 사용 할 수 없습니다");
					return false;
				}

				// eNeedTarget picks the first live target and calls UseSkill again, which checks
				// the skill's condition with that target set. With no live target, false is
				// returned.
				List<SkillAbility.SelectUnitData> liveUnitInfos = CharacterMgr.instance.GetLiveTarget(this, Vector3.zero);
				if (0 < liveUnitInfos.Count)
				{
					TargetUnit = liveUnitInfos[0].Owner;

					// 유저캐릭일때 타겟팅 사각형 띄우기
					if (UnitType == eUnitType.None && IsMain)
					{
						G_GameInfo._GameInfo._InGameInputMgr.SetTargettingEffect(TargetUnit.gameObject);
					}

					return UseSkill(idx);
				}
				break;
			case SkillActiveCondition.eNotMp:
				if (ShopPopup)
					UIMgr.instance.ShowToastMessagePanel("MP가 부족합니다");
				break;
            // eNeedTransfrom always shows its locale message, whatever ShopPopup is.
            case SkillActiveCondition.eNeedTransfrom:
                UIMgr.instance.ShowToastMessagePanel(LowDataMgr.instance.GetLocale((uint)70453).title);
                break;
        }

		return used;
	}

	public bool AutoUseSkillUpdate()
	{
		// Caller-driven auto cast. It updates NowHP, then every 0.2 s tries at most one skill,
		// returning true as soon as one is used.
		if (null != MainUnitData && null != MainUnitData.infoHpMp)
			NowHP = MainUnitData.infoHpMp.nCurrentHp;

		// Bosses and elite enemies are left alone when AIBase.CreateAI is set.
		if (null != AIBase.CreateAI && (UnitType == eUnitType.Boss || UnitType == eUnitType.EliteEnemy))
			return false;

		nextSkillTime -= Time.deltaTime;
		if (nextSkillTime <= 0.0f)
		{
			nextSkillTime = 0.2f;
			// skillType 3 : 버프스킬, 먼저 사용
			int isPriorityOnBuff = 0;

			// Two passes: pass 0 considers only skillType 3 (buff) skills and pass 1 only the
			// rest, so an available buff always goes before attacks.
			while (true)
			{
				// Indices run from 1 to the AutoSkillDic count, stopping before Skills.Count, and
				// slot 0 is never auto-used. With 5 skills and 6 toggles, slots 1 to 4 are tried.
				for (byte i = 1; i <= Immortal<NetData>.instance.AutoBattle.AutoSkillDic.Count; i++)
				{
					if (_SkillController.Skills.Count <= i)
						break;

					// A slot qualifies in arena, for the main player when its toggle is on, or for
					// bosses and elite enemies.
					if (G_GameInfo.GameMode == GAME_MODE.ARENA || 
					    (UnitType == eUnitType.None && IsMain && Immortal<NetData>.instance.AutoBattle.AutoSkillDic[i]) || 
					    UnitType == eUnitType.Boss || UnitType == eUnitType.EliteEnemy)
					{
						if (isPriorityOnBuff == 0) // 버프스킬 차례
						{
							if (_SkillController.Skills[i].SkillAbilityInfo[0].skillType != 3)
								continue;
						}
						else // 버프사용완료
						{
							if (_SkillController.Skills[i].SkillAbilityInfo[0].skillType == 3)
								continue;
						}

						// 우선순위 1
						if (_SkillController.Skills[i].GetCondition() == SkillActiveCondition.eAvailable)
						{
							// An available buff skill with applyTarget 0, 1 or 2 is skipped while
							// its buff is already active. Buffs with other applyTarget values are
							// not cast here.
							if (_SkillController.Skills[i].SkillAbilityInfo[0].skillType == 3) // 버프스킬
							{
								//타겟에 버프가 있으면 사용하지 않음
								if (_SkillController.Skills[i].SkillAbilityInfo[0].applyTarget == 0 || 
								    _SkillController.Skills[i].SkillAbilityInfo[0].applyTarget == 1 || 
								    _SkillController.Skills[i].SkillAbilityInfo[0].applyTarget == 2)
								{
									if (_BuffController.GetBuffActive(_SkillController.Skills[i].SkillAbilityInfo[0].callBuffIdx))
									{
										continue;
									}
									if (UseSkill(i))
									{
										return true;
									}
								}
							}
							else if (UseSkill(i))
							{
								return true;
							}
						}
						else if (UseSkill(i))
						{
							// A skill that is not available still goes through UseSkill, so
							// out-of-range or targetless skills can start a move or pick a target.
							return true;
						}
					}
				}

				isPriorityOnBuff++;

				if (isPriorityOnBuff > 1)
				{
					break;
				}
			}
		}

		return false;
	}
	#endregion

	#region Move
	public virtual bool MovePosition(Vector3 dest)
	{
		if (CurrentState == UnitState.Stun || CurrentState == UnitState.Event || !Usable)
			return false;

		// The path is built before the state changes, and the result is returned even though the
		// Move state and the network report happen anyway.
		bool movable = CalculatePath(dest);

		if (CurrentState != UnitState.Move)
			ChangeState(UnitState.Move);

		if (GameInfoBase.NewtorkMode && IsMain)
		{
			MClient.instance.ChangeState((uint)UnitState.Move, new List<float>() { 0 }, dest, Angle);
		}

        return movable;
	}

	public void ReturnPosition(Vector3 dest)
	{
		// Unlike MovePosition, this skips the Stun, Event and Usable checks and sends no network
		// report.
		CalculatePath(dest);

        if (CurrentState != UnitState.Return)
			ChangeState(UnitState.Return);
    }

    /// <summary>
    /// Time since the last forecast report. It keeps the overshoot past each report, so reports
    /// stay every fMoveProtocallDelay seconds.
    /// </summary>
    float fProtocallRemainTime = 0f;
    float fMoveProtocallDelay = 0.4f;

    public bool MoveToPath(float speedRatio = 1f, bool NotLook = false)
	{
		bool result = true;
        // Steers toward the current corner by setting the agent's velocity directly on the flat
        // plane. It returns false once every corner has been passed.
        if (movePath.corners.Length > movePathIndex)
		{
			Vector3 cornerPos = movePath.corners[movePathIndex];
			Vector3 currPos = transform.position;
			currPos.y = 0;
			cornerPos.y = 0;
			Vector3 dir = cornerPos - currPos;

			// Speed comes from the unit's stats times speedRatio. With MoveSpeed 5, ratio 1 and a
			// 0.02 s frame, the step is 0.1 units.
			float moveSpeed = (MainUnitData._CharStatInfo[StatusType].MoveSpeed * speedRatio);

			Vector3 velocity = moveSpeed * dir.normalized;

			float remainDistance = dir.magnitude;
			float dirMagnitude = velocity.magnitude * Time.deltaTime;

			if (remainDistance <= dirMagnitude)
			{
				navAgent.velocity = velocity;
            }
            else
			{
				navAgent.velocity = velocity;
			}

			if (!NotLook)
				LookAt(cornerPos, Time.deltaTime * 10f * speedRatio);

			// When the current corner is within this frame's step, the index advances past it and
			// past any later corners also within one step of the unit.
			int movingIdx = 1;
			if (remainDistance <= dirMagnitude)
			{
				movingIdx = 1;
				// 도착점보다 가능하다면 한꺼번에 넘어감
				for (; movePathIndex + movingIdx < movePath.corners.Length; movingIdx++)
				{
					Vector3 otherCorner = movePath.corners[movePathIndex + movingIdx] - transform.position;
					if (otherCorner.magnitude > dirMagnitude)
						break;
				}
				movePathIndex += movingIdx;
			}

			// Every 0.4 s the main unit reports where it expects to be 0.4 s ahead. At speed 5
			// that is 2 units ahead of its current position.
			if (GameInfoBase.NewtorkMode && IsMain)
			{
                fProtocallRemainTime += Time.deltaTime;
                if(fProtocallRemainTime >= fMoveProtocallDelay)
                {
                    fProtocallRemainTime -= fMoveProtocallDelay;
                    Vector3 forecastPos = cachedTransform.position + (velocity * fMoveProtocallDelay);

                    
                    /// (중요!!!)
                    /// 전송된 forecastPos를 받은 서버는 ( forecastPos - 현재캐릭터위치 )를 보내는 시간(msec)로 나누어서
                    /// 해당 캐릭터가 초당 움직이는 수치를 구할수 있습니다.
                    
                    MClient.instance.ChangeState(999, new List<float>() { 0 }, forecastPos, Angle);
                }
			}
		}
		else
		{
			result = false;

			if (GameInfoBase.NewtorkMode && IsMain)
			{
                // On arrival the timer is filled to the full delay, so the first report of the
                // next move goes out at once, and the stop position is reported with the current
                // state.
                fProtocallRemainTime = fMoveProtocallDelay; // 멈춘건 반드시 보내야 될가능성이 있으니 딜레이를 바로 충전함
                MClient.instance.ChangeState((uint)CurrentState, new List<float>() { 0 }, cachedTransform.position, Angle);
			}
		}

		return result;
	}

	public bool CalculatePath(Vector3 TargetPos, bool end = false)
	{
		// A NaN target or an unusable agent leaves the old path untouched and returns false.
		if (!UsableNavAgent || float.IsNaN(TargetPos.x))
			return false;

		ClearPath();

		// The destination is snapped to the nearest nav mesh point when one is found.
		Vector3? TempPos = UIHelper.GetNearNavMesh(TargetPos);

		if (TempPos != null)
			TargetPos = TempPos.Value;

		NavMeshHit tempHit;
		bool result = false;
		// Off the nav mesh, no path is computed: the path stays cleared and false is returned.
		if (navAgent.isOnNavMesh)
			result = navAgent.CalculatePath(TargetPos, movePath);

		// 중간 크나큰 꼭지점 수정
		for (int i = 1; i < movePath.corners.Length - 1; i++)
		{
			if (NavMesh.FindClosestEdge(movePath.corners[i], out tempHit, 1))
			{
				if ((tempHit.position - movePath.corners[i]).sqrMagnitude < 1.0f)
				{
					movePath.corners[i] = movePath.corners[i] + tempHit.normal * 1f;
				}
			}
		}

		if (movePath.corners.Length >= 2)
		{
			// 도착점 바로전에 꼭지점조정
			for (int i = 1; i < movePath.corners.Length - 1; i++)
			{
				if ((movePath.corners[i] - movePath.corners[i + 1]).sqrMagnitude < 2f)
				{
					movePath.corners[i + 1] = movePath.corners[i];
				}
			}
		}

		return result;
	}

	public void ClearPath()
	{
		movePath.ClearCorners();
		// The index starts at 1 because corner 0 of a NavMeshPath is the start position.
		movePathIndex = 1;
	}

	public float GetMoveSpeed()
	{
		return MainUnitData._CharStatInfo[StatusType].MoveSpeed;
	}
    #endregion

	#region Battle
	public void SetTakeDamageTime(bool type, Unit Target)
	{
		// true adds or refreshes a record for Target, keyed by nSuid, ending 8 s from now. Hitting
		// the same foe again only extends its window.
		if (type)
		{
			// 'Target'가 다대다로 기록
			for (int i = 0; i < BattleModeDatas.Count; i++)
			{
				if (BattleModeDatas[i].Target.nSuid == Target.nSuid)
				{
					BattleModeDatas[i].EndTime = Time.time + 8f;
					return;
				}
			}

			BattleModeData temp = new BattleModeData();
			temp.EndTime = Time.time + 8f;
			temp.Target = Target;

			BattleModeDatas.Add(temp);
		}
		else
		{
			for (int i = 0; i < BattleModeDatas.Count; i++)
			{
				if (null == BattleModeDatas[i].Target || !BattleModeDatas[i].Target.Usable ||
					BattleModeDatas[i].EndTime <= Time.time)
				{
					// RemoveAt(i--) steps back after a removal so the element that shifted into
					// slot i is still checked.
					BattleModeDatas.RemoveAt(i--);
				}
			}
		}
	}

	public bool BattleMode()
	{
		return BattleModeDatas.Count > 0;
	}

	public virtual bool TakeDamage(Unit attacker, int Dam, int currentHp, int currentMp, int damType, bool isDie, bool isSkillDamage = false)
	{
        // A non-player that is still alive and has no usable target fights back against the
        // attacker, but only offline and when NotAttack is off.
        if (!isDie && UnitType != eUnitType.None)
        {
	        if (null == TargetUnit || !TargetUnit.Usable)
	        {
				// P U N 서버를 제외하고 타겟팅을 하도록 (서버는 자동으로 하는부분이 있음)
				if (!GameInfoBase.NewtorkMode && !NotAttack)
					SetTarget(attacker);
			}
        }

        // In the guild dungeon, hitting a non-player alerts its spawn group.
        if (G_GameInfo.GameMode == GAME_MODE.GUILD_DUNGEON && UnitType != eUnitType.None)
		{
			(G_GameInfo.GameInfo as GuildDungeonGameInfo)._EnemySpawner.SetAttackStart((int)SpawnGroup);
		}
		
		// Both sides record the engagement, so attacker and victim each enter battle mode for 8 s.
		if (null != attacker)
		{
			attacker.SetTakeDamageTime(true, this);
			SetTakeDamageTime(true, attacker);
		} 
		
		NowHP = (uint)currentHp;
		
		if (IsMain && UnitType == eUnitType.None)
		{
			if (null != attacker)
				Singleton<EventListner>.instance.TriggerEvent("OnMyTakeDamage", (uint)attacker.nSuid);

			// PVP이면 공격자를 타겟으로 지정함
			if(null != attacker && attacker.UnitType == eUnitType.None)
			{
				// The main player switches to a player attacker only when PVP targeting is on, it
				// is not moving without a target, its current target is not a player, and no
				// usable forced target exists.
				if (GameInfoBase.PvpTargeting
                    && !(null == TargetUnit && CurrentState == UnitState.Move)
					&& !(null != TargetUnit && !object.ReferenceEquals(TargetUnit, null) && TargetUnit.UnitType == eUnitType.None)
					&& (null == ForcedAttackTarget || object.ReferenceEquals(ForcedAttackTarget, null) || (null != ForcedAttackTarget && !ForcedAttackTarget.Usable)))
                {
					SetTarget(attacker);
				}
			}
			Singleton<EventListner>.instance.TriggerEvent("MainCharTakeDamege");
		}

		// A reported HP of 0 or less forces death even when isDie was false, and the negative
		// value is clamped before the uint casts.
		if (currentHp <= 0)
		{
			currentHp = 0;
			isDie = true;
		}

		CharInfo.Hp = (uint)currentHp;
		CharInfo.Mp = (uint)currentMp;

		if (isDie)
		{
			SetDie();

			// Each non-player death adds one to the HUD kill counter.
			if (UnitType != eUnitType.None)
			{
				InGameHudPanel.KillEnemyCount++;
			}
		}

		C_TakeDamage(attacker, Dam, damType, isDie, isSkillDamage);

		// Returns true only for damType 1.
		return (damType == 1);		// damType == 1 - Miss
	}

	public void C_TakeDamage(Unit attacker, int Dam, int damType, bool isDie, bool isSkillDamage)
	{
		// Presents a hit. Without an attacker nothing is shown or played.
		if (null == attacker)
			return;

		if (isDie == false)
		{
			MonsterTalk(1, 3f);
		}

		// A miss with 0 damage shows no number, while any other hit, including a miss with damage,
		// shows the damage text.
		if (Dam == 0 && damType == 1)
		{
			//miss
		}
		else
		{
			UIMgr.instance.GetGameBoardPanel().ShowDamage(gameObject, attacker.gameObject, Dam, isSkillDamage, damType == 3, damType == 2);
		}

		// damType 2 skips hit effects, flinch, sound, camera shake and the open stage event.
		if (damType != 2)
		{
			if (CharacterMgr.instance.GetResourcesView(cachedTransform.position) && null != Camera.main)
			{
				// Hit effect: Fx_hit_03 for damType 3, Fx_hit_02 for skill damage, Fx_hit_01
				// otherwise. It sits at the collider center.
				string _str = "Fx_hit_01";
				if (damType == 3)
				{
					_str = "Fx_hit_03";
				}
				else if (isSkillDamage)
				{
					_str = "Fx_hit_02";
				}

				SpawnEffect(_str, cachedTransform, (Transform trn) =>
				{
					trn.localPosition = _BoxCollider.center;
				});

				if (!isDie)
				{
					if (UnitType != eUnitType.Boss && Animator != null && CurrentState != UnitState.Event && CurrentState != UnitState.Stun && CurrentState != UnitState.Skill)
					{
						// The flinch only plays from battle idle or an ongoing damage animation,
						// never for bosses or during event, stun or skill. It is restarted rather
						// than stacked.
						if (Animator.CurrentAnim == eAnimName.Anim_battleidle || Animator.CurrentAnim == eAnimName.Anim_damage)
						{
							if (base.gameObject.activeInHierarchy)
							{
								StopCoroutine("DamageAniUpdate");
								StartCoroutine("DamageAniUpdate");
							}
						}
					}

					StartFlickerFx();
				}

				if (attacker._ResourceInfo != null && UnitType != eUnitType.Npc)
				{
					// Hit sounds play for the main unit's hits, for non-player victims, and for
					// other players only when OtherPlayerSound is on.
					if (IsMain || (UnitType != eUnitType.None || (UnitType == eUnitType.None && GameDefine._GameOptionData.OtherPlayerSound)))
					{
						if (damType == 3)
						{
							Immortal<SoundHelper>.instance.PlaySound(attacker._ResourceInfo.sndCriHit, "ingame", 1.4f);
						}
						else
						{
							Immortal<SoundHelper>.instance.PlaySound(attacker._ResourceInfo.sndHit[Random.Range(0, attacker._ResourceInfo.sndHit.Count)], "ingame", 1.4f);
						}
					}
				}
			}

			// The camera shakes only for the main unit's own hits that are damType 3 or land while
			// it is casting, and only with the Critical option on.
			if (attacker.IsMain && GameDefine._GameOptionData.Critical)
			{
				if (damType == 3 || attacker.CurrentState == UnitState.Skill)
				{
					Immortal<CameraManager>.instance.Shake(Vector3.forward, 1);
				}
			}
			
			// In open stage, the main unit being hit by another player fires OnTakeDamage with
			// true.
			if(G_GameInfo.GameMode == GAME_MODE.OPENSTAGE)
			{
				if(IsMain == true)
				{
					if(attacker.IsMain == false)
					{
						if(attacker.UnitType == eUnitType.None)
						{
							Singleton<EventListner>.instance.TriggerEvent("OnTakeDamage", true);
						}
					}
				}
			}
		}
	}

	public void SetDie()
	{
		if (CharInfo == null)
			return;

		CharInfo.Hp = 0;
		// Dying is entered with a state change, after which ChangeState rejects every new state
		// until Reset or a forced CurrentState write.
		ChangeState(UnitState.Dying, true);

		for (int i = 0; i < SpawnRemoveEffects.Count; ++i)
		{
			if (SpawnRemoveEffects[i] != null && SpawnRemoveEffects[i].gameObject != null)
				Destroy(SpawnRemoveEffects[i].gameObject);
		}

		SpawnRemoveEffects.Clear();
	}

	private IEnumerator DamageAniUpdate()
	{
		// Plays the damage animation once, then returns to battle idle unless another animation
		// took over or the unit is dying.
		if (Animator == null || Animator.Animation == null)
			yield break;

		// A damage animation already playing is stopped first, so a new hit restarts it from the
		// beginning.
		if (Animator.CurrentAnim == eAnimName.Anim_damage)
			Animator.Animation.Stop();

		PlayAnim(eAnimName.Anim_damage, true, 0.2f);

		while (true)
		{
			if (Animator.CurrentAnim != eAnimName.Anim_damage)
				yield break;

			if (Animator == null || Animator.Animation == null)
				yield break;

			if (Animator.Animation.isPlaying == false)
				break;

			yield return null;
		}

		if (Animator.CurrentAnim == eAnimName.Anim_damage && CurrentState != UnitState.Dying)
			PlayAnim(eAnimName.Anim_battleidle, true, 0.2f);
    }

	public void SetPush(float pushPower, Unit attacker, float animTime)
	{
		// Pushes the unit straight away from the attacker on the ground plane. An attacker at
		// (0,0,0) and a unit at (3,0,4) give the direction (0.6,0,0.8). Zero power does nothing.
		if (Mathf.Abs(pushPower) > 0)
		{
			if (null == attacker)
				return;

			Vector3 pos = transform.position;
			Vector3 tgtPos = attacker.transform.position;

			pos.y = tgtPos.y = 0;

			Vector3 dir = (tgtPos - pos).normalized * -1;

			// Casting, stunned or dying units are not pushed.
			switch (CurrentState)
			{
			case UnitState.Skill:
			case UnitState.Stun:
			case UnitState.Dying:
				break;
				
			default:
				ChangeState(UnitState.Push);
				Push(eAnimName.Anim_damage, dir, pushPower, animTime, UnitState.Idle);
				break;
			}
		}
	}

	public void Push(eAnimName animName, Vector3 direction, float power, float animTime, UnitState nextState = UnitState.Idle)
	{
		(fsm.Current() as UnitStateBase).Push(animName, direction, power, animTime, nextState);
	}

	/// <summary>
	/// While true, Update neither re-shows nor hides the model, so the teleport sequence controls
	/// its visibility.
	/// </summary>
	private bool isTeleporting = false;
	public void Teleport(Vector3 vMovedPos, float fAngle)
	{
		// Teleport runs as a chain: out effect and hidden model, a delay, collider and nav off and
		// the move, another delay, then nav on, facing, in effect, visible model and Idle.
		isTeleporting = true;

		if (CharacterMgr.instance.GetResourcesView(cachedTransform.position))
		{
			SpawnEffect("Fx_teleport_01_out", null, (Transform effect) =>
			{
				if (IsMain
				    || (UnitType != eUnitType.None || (UnitType == eUnitType.None && GameDefine._GameOptionData.OtherPlayerSound)))
					Immortal<SoundHelper>.instance.PlaySound("ui_teleport", "UI", 1f);

				// The model is hidden only after the out effect spawns, so the effect appears
				// where the unit stood.
				effect.transform.position = cachedTransform.position;

				// 모델이 처리되기 전에 이동하면 안나옴
				if (Model != null)	Model.SetActive(false);
			});
		}
		else if (Model != null)
		{
			Model.SetActive(false);
		}

		TempCoroutine.instance.FrameDelay(0.25f, () =>
		                                   {
			// The collider and agent are off during the jump so the unit is not hit or steered
			// mid-move. Re-enabling them also snaps the unit to the nav mesh.
			OnColliderAndNavMesh(false);

            if (null == cachedTransform)
                return;

            cachedTransform.position = vMovedPos;

			TempCoroutine.instance.FrameDelay(0.25f, () =>
			                                   {
			    if (null == cachedTransform)
			        return;

			    OnColliderAndNavMesh(true);
				cachedTransform.eulerAngles = new Vector3(0, fAngle, 0);
				if (CharacterMgr.instance.GetResourcesView(cachedTransform.position))
				{
					SpawnEffect("Fx_teleport_01_in", null, (Transform effect) =>
					        {
						        if (null == cachedTransform)
							        return;

						        if (IsMain
						            || (UnitType != eUnitType.None || (UnitType == eUnitType.None && GameDefine._GameOptionData.OtherPlayerSound)))
							        Immortal<SoundHelper>.instance.PlaySound("ui_teleport", "UI", 1f);

						        effect.transform.position = cachedTransform.position;
						        if (Model != null)
							        Model.SetActive(true);

						        // FSM 초기화
						        ChangeState(UnitState.Idle, true);
					        });
				}
				else
				{
					if (Model != null)
						Model.SetActive(true);

					// FSM 초기화
					ChangeState(UnitState.Idle, true);
				}

				// 텔포한 유저가 나라면
				if (IsMain)
				{
					// The main unit drops its target and moves the targeting marker to the arrival
					// point.
					SetTarget(null);
					G_GameInfo._GameInfo._InGameInputMgr.SetTargettingEffect(null, vMovedPos);					
				}

				// 텔포한 유저에 배달펫이 있으면
				if (MainUnitData.LeaderPetId > 0)
				{
					// A unit with a leader pet re-creates or re-initialises it at the new spot.
					StoreLowData.BuffInfo petInfo = LowDataMgr.instance.GetStoreBuffInfo(MainUnitData.LeaderPetId);
					if (petInfo != null)
					{
						CreatePet(petInfo.resourceId);
					}
				}
				// Visibility control goes back to Update once the chain ends.
				isTeleporting = false;
			});
		});
	}

	public void AddHP(uint _value, GameObject target)
	{
		// Heals up to MaxHP and shows the amount on the board as a heal.
		CharInfo.Hp += _value;
		if (CharInfo.Hp > CharInfo.MaxHP)
			CharInfo.Hp = CharInfo.MaxHP;

		UIMgr.instance.GetGameBoardPanel().ShowDamage(gameObject, target, (int)_value, false, false, true);
	}

	public void Revival(Vector3 pos)
	{
        // Revives at pos. An inactive or destroyed unit is ignored.
        if (this == null || gameObject == null || !gameObject.activeInHierarchy)
            return;

        OnRevival = true;
		// Reset(false) keeps layer and status, destroys the old model and sets CurrentState to
		// Push, which lets the following ChangeState(Idle) leave Dying.
		Reset(false);

		ChangeState(UnitState.Idle, true);
		if (navAgent != null)
		{
			navAgent.enabled = false;

			Vector3 oPos = cachedTransform.position;
			// Only x and z are taken from pos. The unit keeps its current height, and the agent is
			// toggled around the move.
			pos.y = oPos.y;
			cachedTransform.position = pos;

			navAgent.enabled = true;
		}

		// Only the main unit reports the revive to the server, as Idle at its new position.
		if (IsMain)
		{
			MClient.instance.ChangeState((uint)UnitState.Idle, new List<float>() { 0 }, cachedTransform.position, Angle);
		}

		if (_ResourceInfo == null || MainUnitData == null)
			return;

		ModelName = _ResourceInfo.modelFile + ".assetbundle";

		// The model reloads asynchronously. The callback rebuilds it much like Init_Model but at
		// unit scale, and then reapplies state, buffs, label, pet and events.
		AssetbundleLoader.instance.AssetLoad(ModelName,
		                                     (GameObject _model) =>
		                                     {		                            
			// The old model, if any, is destroyed before the guards, so a callback that then bails
			// out leaves the unit without a model.
			if (Model != null)
				Destroy(Model);

			// 외부요인에 의해 모델로드 완료전에 넉다운됐을떄 크래시처리가 이곳에 있다
			if (_model == null || gameObject == null || cachedTransform == null || !gameObject.activeInHierarchy)
				return;
			
			if(Animator == null)
				return;

			int nTemp = gameObject.layer;
			
			Model = Instantiate(_model) as GameObject;
			Model.transform.parent = transform;
			Model.transform.localPosition = Vector3.zero;
			Model.transform.localScale = Vector3.one;
			Model.transform.localRotation = Quaternion.identity;

			// An AniEvent already on the prefab is reused rather than adding a second one.
			AniEvent target = Model.GetComponent<AniEvent>();
			if (target == null)
			{
				_AniEvent = Model.AddComponent<AniEvent>();
			}
			else
			{
				_AniEvent = target;
			}

			_AniEvent.Owner = this;
			Animator.Init(gameObject, Model.GetComponent<Animation>());
			PlayAnim(eAnimName.Anim_battleidle);

			if (MainUnitData != null && Immortal<NetData>.instance.MainUnit != null && MainUnitData.nCuid == Immortal<NetData>.instance.MainUnit.nCuid)
			{
				Shader shader = Shader.Find("Custom/MinShader_XRay");
				SkinnedMeshRenderer[] datas = Model.GetComponentsInChildren<SkinnedMeshRenderer>(true);
				for (int i = 0; i < datas.Length; ++i)
				{
					if (datas[i] == null)
						continue;

					for (int j = 0; j < datas[i].materials.Length; ++j)
					{
						if (datas[i] != null && datas[i].materials[j] != null)
						{
							datas[i].materials[j].shader = shader;
						}
					}
				}

				Singleton<EventListner>.instance.TriggerEvent("setMainUnitChar", _ResourceInfo.resourceId);
				if (_ResourceInfo_Default != null)
					Immortal<NetData>.instance.nMainCharResourceId = _ResourceInfo_Default.resourceId;
				MainUnitData.SetUsableUpgradeClassSkill(Immortal<NetData>.instance.nMainCharResourceId);
				Singleton<EventListner>.instance.TriggerEvent("TransformMainUnitChar");
			}
		
			BoxCollider tempCollider = Model.GetComponent<BoxCollider>();
			if (_BoxCollider != null && tempCollider != null)
			{
				_BoxCollider.center = tempCollider.center;
				_BoxCollider.size = tempCollider.size;
				Destroy(tempCollider);
			}

			EnemySpawner.SetLayer(Model, nTemp);
			LoadModelSuccess(Model);

			if (navAgent != null)
				navAgent.enabled = true;

			// Forced back to Push then Idle, so the FSM restarts cleanly after the reload.
			CurrentState = UnitState.Push;
			ChangeState(UnitState.Idle, true);
			// The arrival effect is spawned through the leader unit, not this one.
			if(CharacterMgr.instance.Leader != null)
				CharacterMgr.instance.Leader.SpawnEffect("Fx_teleport_01", cachedTransform);

			// 버프 처리
			if (_BuffController != null)
			{
				List<landario.BuffInfo> list = Immortal<NetData>.instance.GetStartBuffData((uint)nSuid);
				for (int i = 0; i < list.Count; ++i)
				{
					_BuffController.AttachBuff(list[i]);
				}
			}

			if (IsMain || GameDefine._GameOptionData.IsOtherUserName)
			{
				_UnitNameUI = UIMgr.instance.GetGameBoardPanel().ShowUnitName(gameObject, nSuid, UnitName, (UnitType == eUnitType.None) ? eUnitNameType.Player : eUnitNameType.NPC, UnitGuildName, UnitGuildIcon, UnitGuildBG, nRankId);
			}
			
			isTeleporting = false;
			// Unfreezes the unit: nav agent and FSM on, state Idle.
			StaticState(false, 0.1f);

			// 유저가 펫을 가지고 있으면
			if (UnitType == eUnitType.None && MainUnitData != null)
			{
				if (MainUnitData.LeaderPetId > 0)
				{
					StoreLowData.BuffInfo petInfo = LowDataMgr.instance.GetStoreBuffInfo(MainUnitData.LeaderPetId);
					if (petInfo != null)
					{
						CreatePet(petInfo.resourceId);
					}
				}
			}

			// Once the local player's own unit has fully loaded, LoadedMainUnit is fired so its
			// pet can spawn after the owner's model.
			if (Immortal<NetData>.instance.MainUnit != null && nSuid == Immortal<NetData>.instance.MainUnit.nSuid)
			{
				// 펫의 주인보다 늦게 로딩이되서 펫이 스폰이 안되는 버그가 있음 주인의 모델이 완전히 로딩 된 후 펫을 스폰하게 함
				Singleton<EventListner>.instance.TriggerEvent("LoadedMainUnit");
			}
		}, false);
    }

    public virtual void StaticState(bool doStatic = true, float fadeDelay = 0.1f)
	{
		// doStatic true freezes the unit (agent and FSM off), false unfreezes it. Either way a
		// unit with zero HP is deactivated instead.
		if (null == this || null == gameObject || !gameObject.activeInHierarchy)
			return;

		if (null != navAgent)
		{
			navAgent.enabled = !doStatic;
			// On the first unfreeze of an offline non-player, the current position becomes
			// StartPos and is copied to its spawn info when NetData has an entry for this nSuid.
			if (!doStatic && StartPos == Vector3.zero && UnitType != eUnitType.None && !GameInfoBase.NewtorkMode && null != cachedTransform)
			{
				StartPos = cachedTransform.position;

				if (Immortal<NetData>.instance.EnemySpawnInfoDic.ContainsKey((uint)nSuid))
				{
					Immortal<NetData>.instance.EnemySpawnInfoDic[(uint)nSuid].SpawnPos = cachedTransform.position;
				}
			}
				
			// An agent that is now enabled also gets its collider back and is snapped to the nav
			// mesh.
			if(navAgent.enabled == true)
			{
				OnColliderAndNavMesh(true);
			}
		}

		if (fsm != null)
		{
			fsm.Enable(!doStatic);
			// With HP at or below zero, the object is deactivated and the Idle reset below is
			// skipped.
			if (MainUnitData != null && MainUnitData.infoHpMp.nCurrentHp <= 0)
			{
				gameObject.SetActive(false);
				return;
			}

			// CurrentState and PrevState are both set to Idle after fsm.Enable(UnitState.Idle), so
			// the next ChangeState starts from Idle.
			fsm.Enable(UnitState.Idle);
			CurrentState = UnitState.Idle;
			PrevState = UnitState.Idle;
		}

		// Freezing falls back to battle idle. When the current animation does not loop, or none is
		// set, the idle is queued after it instead of cutting it off.
		if (doStatic && Animator.CurrentAnim != eAnimName.Anim_battleidle)
		{
			// 반복 애니메이션이 아니면 끝난 뒤에 재생
			bool queued = Animator.CurrentAnim == default(eAnimName) || Animator.CurrentAnimState.wrapMode != WrapMode.Loop;
			if (Animator.IsReady)
				Animator.PlayAnim(eAnimName.Anim_battleidle, true, fadeDelay, true, queued, false);
		}
	}
	#endregion

	#region Etc

	public void LookAt(Vector3 target, float delta = 1f)
	{
		// Turns only around Y toward target, with delta passed to MathHelper.GetYRotation. A
		// target at the exact current position is skipped.
		if (target == cachedTransform.position)
			return;

		transform.rotation = MathHelper.GetYRotation(target, cachedTransform, delta);
	}

	public virtual bool PlayAnim(eAnimName animEvent, bool CrossFade = false, float CrossTime = 0.1f, bool canPlaySameAnim = false, bool queued = false)
	{
		// Passes through to UnitAnimator and always sends false for its last argument.
		bool bPlay = Animator.PlayAnim(animEvent, CrossFade, CrossTime, canPlaySameAnim, queued, false);

		return bPlay;
	}

	public void PlayBaseAnimation(string ani)
	{
		Model.GetComponent<Animation>().Play(ani);
	}

	// 유닛한테 이펙트 붙일때 사용
	public void SpawnSkillEffect(UnitState _state, string prefabName, Transform parent = null, System.Action<Transform> CB = null, float speed = 1, int Recount = 0, Transform TargetPos = null)
	{
		// Skipped for units that are neither the main unit nor in view, when there is no main
		// camera, before the leader has finished Init, or without a model.
		if (!IsMain && !CharacterMgr.instance.GetResourcesView(cachedTransform.position) || null == Camera.main)
			return;

		if (null == CharacterMgr.instance.Leader || !CharacterMgr.instance.Leader.InitDone)
			return;

		if (Model == null)
		    return;

		// Asks the pool for prefabName. When the pool has none, the callback gets null and falls
		// back to loading from Effect/_NPC under this unit's resource folder.
		GameInfoBase.SpawnEffect(prefabName, parent, 1f, (Transform tempTrans) =>
		                        {
			if (tempTrans == null)		// 이펙트가 없을 경우
			{
				// With effects turned off in options, only bosses still spawn missing effects.
				if (!GameDefine._GameOptionData.UseEffect && UnitType != eUnitType.Boss)
					return;

				UnityEngine.Object prefab = Resources.Load("Effect/_NPC/" + _ResourceInfo.resourceFile + "/" + prefabName);

				if (null == prefab)
					return;

				// Retries are capped: Recount goes 1, 2, 3 across pool fills, and at 3 the call
				// logs a warning and gives up.
				if (Recount > 2)
				{
					Debug.LogWarning(">>>>>  Not Effect : Effect/_NPC/" + _ResourceInfo.resourceFile + "/" + prefabName);
					return;
				}

				// 보스만 쓰이는데 사용될때마다 생성을 해야됨
				if (UnitType == eUnitType.Boss)
				{
					// Bosses fill the pool with two copies and retry through the pool. Other units
					// instantiate one copy directly.
					G_GameInfo._GameInfo.FillSpawnPool(PoolManager.Pools["Effect"], prefab as GameObject, prefabName, 2);

					SpawnSkillEffect(_state, prefabName, parent, CB, speed, ++Recount, TargetPos);
					return;
				}

				GameObject go = Instantiate(prefab) as GameObject;
				tempTrans = go.transform;
			}

			if (tempTrans == null)			// 이펙트 불러렸는데 또 이펙트가 없을 경우
				return;

			// 스킬 이펙트는 OverlayMesh를 쓸 수 있으므로 Layer에 예외처리를 하지 않고 무조건 바꾼다
			if (parent == null)
			{
				if (TargetPos == null)
				{
					tempTrans.position = transform.position;
					tempTrans.rotation = transform.rotation;
				}
				else
				{
					tempTrans.position = TargetPos.position;
					tempTrans.rotation = TargetPos.rotation;
				}
			}
			else
			{
				tempTrans.transform.parent = parent.transform;
				tempTrans.localPosition = Vector3.zero;
				tempTrans.localRotation = Quaternion.identity;
			}

			// Spawned under a parent the effect sits at its origin. Without one it copies
			// TargetPos, or the unit's pose when TargetPos is null. The layer always follows the
			// unit.
			UIHelper.SetChildLayer(tempTrans, gameObject.layer);

			NsEffectManager.AdjustSpeedRuntime(tempTrans.gameObject, speed);
			// Effects for any state but End are remembered per state so that ClearEffect can
			// remove them.
			if (_state != UnitState.End)
			{
				if (!SpawnEffectDic.ContainsKey(_state))
					SpawnEffectDic.Add(_state, new List<Transform>());

				SpawnEffectDic[_state].Add(tempTrans);
			}

			if (null != CB)
				CB(tempTrans);
		}, UnitType);
	}

	public void SpawnEffect(string prefabName, Transform parent = null, System.Action<Transform> cb = null, int Recount = 0)
	{
		// Same visibility and leader guards as SpawnSkillEffect, but loads from Effect/_Common and
		// stores results in SpawnEffects, which Reset clears.
		if (!IsMain && !CharacterMgr.instance.GetResourcesView(cachedTransform.position) || null == Camera.main)
			return;

		if (null == CharacterMgr.instance.Leader || !CharacterMgr.instance.Leader.InitDone)
			return;

		GameInfoBase.SpawnEffect(prefabName, parent, 1f, (Transform tempTrans) =>
		                        {
			if (tempTrans == null)		// 이펙트가 없을 경우
			{
				// 설정에서 이펙트가 꺼져있을 경우는 생성하지 않는다 (보스 예외처리)
				if (!GameDefine._GameOptionData.UseEffect && UnitType != eUnitType.Boss)
					return;

				object go = Resources.Load("Effect/_Common/" + prefabName);
				if (go == null)
					return;

				if (Recount > 2)
				{
					Debug.LogWarning(">>>>>  Not Effect : Effect/_Common/" + prefabName);
					return;
				}

				// A missing common effect fills the pool with one copy and retries, giving up
				// after the third retry as in SpawnSkillEffect.
				G_GameInfo._GameInfo.FillSpawnPool(PoolManager.Pools["Effect"], go as GameObject, prefabName, 1);

				SpawnEffect(prefabName, parent, cb, ++Recount);
				return;
			}

			if (parent == null)
			{
				tempTrans.position = transform.position;
				tempTrans.rotation = transform.rotation;
			}
			else
			{
				tempTrans.transform.parent = parent.transform;
				tempTrans.localPosition = Vector3.zero;
				tempTrans.localRotation = Quaternion.identity;
			}

			UIHelper.SetChildLayer(tempTrans, gameObject.layer);

			SpawnEffects.Add(tempTrans);
			if (null != cb)
				cb(tempTrans);
		}, UnitType);
	}

	public void ClearEffect(UnitState State)
	{
		// Pooled effects are despawned and the others destroyed, then the state's list is emptied.
		// Unknown states are ignored.
		if (!SpawnEffectDic.ContainsKey(State))
			return;

		for (int i = 0; i < SpawnEffectDic[State].Count; ++i)
		{
			if (SpawnEffectDic[State][i] != null)
			{
				FxMakerPoolItem fxMakerPoolItem = SpawnEffectDic[State][i].GetComponent<FxMakerPoolItem>();
				if (fxMakerPoolItem != null)
					fxMakerPoolItem.ManualDespawn();
				else
					Destroy(SpawnEffectDic[State][i].gameObject);
			}
		}

		SpawnEffectDic[State].Clear();
	}

	// 채팅 표시
	public void SendChatting(string msg)
	{
		UIMgr.instance.GetGameBoardPanel().ShowChatting(this, msg);
	}

	// 몬스터말하기
	private Dictionary<uint, float> TalkUpdateTimeDic = new Dictionary<uint, float>();
	public void MonsterTalk(uint type, float ShowTime = 5)
	{
		// Each talk type has its own cooldown. The key must exist, since Init_Datas adds types 0
		// to 2.
		if (TalkUpdateTimeDic[type] > Time.time)
			return;

		// The next talk is set 5 to 19 s ahead before the view check, so an off-screen unit also
		// uses up its turn.
		TalkUpdateTimeDic[type] = Time.time + Random.Range((int)5, (int)20);

		if (!CharacterMgr.instance.GetResourcesView(cachedTransform.position) || null == Camera.main)
			return;

		// An empty line from the talk table shows nothing.
		string _msg = LowDataMgr.instance.GetMoneterTalk((uint)UnitLowID, type, UnitType == eUnitType.Enemy);
		if (_msg == string.Empty)
			return;

		UIMgr.instance.GetGameBoardPanel().ShowEnemyTalk(this, _msg, ShowTime);
	}

	WaitForSeconds FlickerDelay = new WaitForSeconds(0.2f);
	float flickeringTime = 0.15f;
	/// <summary>
	/// Restarts the hit flash from the beginning. Inactive objects cannot run coroutines, so they
	/// are skipped.
	/// </summary>
	public void StartFlickerFx()
	{
		if (!gameObject.activeInHierarchy)
			return;

		StopCoroutine("FlickerEffect");
		StartCoroutine("FlickerEffect");
	}

	float flickeringStartT = 0;
	/// <summary>
	/// Skinned meshes that have the _AddColor property, found once per model and dropped by Reset
	/// so that a new model is searched again.
	/// </summary>
	[HideInInspector] public SkinnedMeshRenderer[] SMRs;

	public bool IsNotShader = false;
	/// <summary>
	/// Sets _Shininess to 6 on every material, holds for 0.2 s, then eases it down to 1 over
	/// flickeringTime (0.15 s).
	/// </summary>
	IEnumerator FlickerEffect()
	{
		if (Model == null || gameObject == null || gameObject.activeInHierarchy == false || IsNotShader)
			yield break;

		if (SMRs == null)
			SMRs = UnitEffectHelper.GetHasProperty(Model, "_AddColor");

		if (SMRs == null)
		{
			yield break;
		}

		float MinValue = 6f;
		if (UnitType == eUnitType.None || UnitType == eUnitType.Boss || UnitType == eUnitType.EliteEnemy)
		{
			MinValue = 6f;
		}
		// 최대치로 설정
		for (int i = 0; i < SMRs.Length; ++i)
		{
			if (SMRs[i] == null || SMRs[i].materials == null)
				continue;

			for (int j = 0; j < SMRs[i].materials.Length; ++j)
			{
				if (SMRs[i].materials[j] == null)
					continue;

				SMRs[i].materials[j].SetFloat("_Shininess", MinValue);
			}
		}

		yield return FlickerDelay;

		float ratio = 0f;
		flickeringStartT = Time.time;
		while (ratio < 1f)
		{
			if (Model == null || gameObject == null || gameObject.activeSelf == false || SMRs == null)
			{
				yield break;
			}

			ratio = Mathf.Clamp01((Time.time - flickeringStartT) / flickeringTime);
			if (ratio > 1f)
				ratio = 1f;

			// The value falls linearly from 6 to 1: at ratio 0.5 it is 6 - 0.5 * 5 = 3.5, and the
			// loop ends once it reaches 1.
			float value = MinValue - ratio * (MinValue - 1f);

			for (int i = 0; i < SMRs.Length; ++i)
			{
				if (SMRs[i] == null || SMRs[i].materials == null)
					continue;

				for (int j = 0; j < SMRs[i].materials.Length; ++j)
				{
					if (SMRs[i].materials[j] == null)
						continue;

					SMRs[i].materials[j].SetFloat("_Shininess", value);
				}
			}

			if (value <= 1f)
				break;

			yield return null;
		}
	}

	/// <summary>
	/// Colider + NavMesh
	/// </summary>
	public void OnColliderAndNavMesh(bool _on)
	{
		// Turns the agent and the unit's collider on or off together. Turning on also snaps the
		// unit to the nearest nav mesh point when one is found.
		if (navAgent != null)
		{
			navAgent.enabled = _on;

            if(_on)
            {
                var TempPos = UIHelper.GetNearNavMesh(cachedTransform.position);
                if (TempPos != null)
                    cachedTransform.position = TempPos.Value;
            }
		}

		if (_BoxCollider != null)
		{
			_BoxCollider.enabled = _on;
		}
	}

	/// <summary>
	/// Bone lookups by name for the current model, including misses stored as null.
	/// LoadModelSuccess empties it whenever the model changes.
	/// </summary>
	Dictionary<string, Transform> DummyDic = new Dictionary<string, Transform>();
	public Transform GetDummy(string name)
	{
		if (Model == null)
			return null;

		// The first request for a name walks the whole model, inactive children included, and
		// caches the first match or null. Later requests are only lookups.
		if (!DummyDic.ContainsKey(name))
		{
			DummyDic.Add(name, null);
			Transform[] trans = Model.GetComponentsInChildren<Transform>(true);
			if (trans != null)
			{
				for (int i = 0; i < trans.Length; ++i)
				{
					if (trans[i].name == name)
					{
						DummyDic[name] = trans[i].transform;
						break;
					}
				}
			}
		}

		return DummyDic[name];
	}
	#endregion
	
	#region 마을에서 활용
	public NpcControl _NpcControl = null;
	public Vector3 NpcPosition = Vector3.zero;
	/// <summary>
	/// Stores the NPC and walks to it. A null NPC is stored but starts no move.
	/// </summary>
	public void MoveToNPC(NpcControl npc)
	{
		_NpcControl = npc;
		if(_NpcControl != null)
		{
			MoveToNPCPosition(_NpcControl.transform.position);
		}
	}
	public void MoveToNPC(Vector3 pos)
	{
		NpcPosition = pos;
		MoveToNPCPosition(NpcPosition);
	}
	
    /// <summary>
    /// Same rules as MovePosition but enters MoveToNPC. The report sends CurrentState, which stays
    /// the old state if the change was refused.
    /// </summary>
    public virtual bool MoveToNPCPosition(Vector3 dest)
	{
		if (CurrentState == UnitState.Stun || CurrentState == UnitState.Event || !Usable)
			return false;

		bool movable = CalculatePath(dest);
		if (CurrentState != UnitState.MoveToNPC)
			ChangeState(UnitState.MoveToNPC);

		if (GameInfoBase.NewtorkMode && IsMain)
		{
			MClient.instance.ChangeState((uint)CurrentState, new List<float>() { 0 }, dest, Angle);
		}

        return movable;
	}
	#endregion

	#region 승리 무덤
	GameObject goTomb = null;
	/// <summary>
	/// isActive false destroys the tomb. Otherwise an existing tomb is moved here and shown or
	/// hidden by immeditlyActive, and a new one is spawned only for players within the view check.
	/// </summary>
	public void SummonTomb(bool isActive, bool immeditlyActive = true)
	{
		if (!isActive)
		{
			if (null != goTomb)
				Destroy(goTomb);
		}
		else
		{
			if (null != goTomb)
			{
				goTomb.SetActive(immeditlyActive);
				goTomb.transform.position = cachedTransform.position;
			}
			else
			{
				if (UnitType == eUnitType.None && CharacterMgr.instance.GetResourcesView(transform.position, 50))
				{
					G_GameInfo.SpawnEffect("Effect/_Common/Fx_pc_tomb_01", 1f, cachedTransform, null, (Transform tr) =>
					{
						// The spawn is async. If the unit is gone, the effect is destroyed, and
						// any tomb that appeared meanwhile is replaced so that only one remains.
						if (this == null)
						{
							Destroy(tr.gameObject);
							return;
						}

						if (null != goTomb)
						{
							Destroy(goTomb);
							goTomb = null;
						}

						goTomb = tr.gameObject;
						NGUITools.SetLayer(goTomb, gameObject.layer);
						tr.localScale = Vector3.one;
						goTomb.SetActive(immeditlyActive);
						goTomb.transform.position = cachedTransform.position;
					}, true);
				}
			}
		}
	}
	#endregion
}
