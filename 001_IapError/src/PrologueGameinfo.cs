/*
 * Runs the prologue as a chaptered, offline tutorial game mode. GameStart skips past chapters
 * whose tutorial ids (80001000 plus the chapter) are already in the cleared list, places the
 * leader and camera, and starts _OnPrologue. That coroutine calls StartNextMode, which advances
 * PrologueMgr and runs ModeSettingUpdate to spawn the chapter's enemies. ModeSettingUpdate then
 * hands off to one of four ModeUpdate coroutines that run tutorial steps, wait for kills and
 * report completion to the server, and each of those calls StartNextMode again. When the chapter
 * passes LastChapter, or the player skips, PrologueEnd enters the town stage, and IsPrologueEnd
 * blocks any further chapter.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using System.Collections;
using System.Collections.Generic;


public class PrologueGameinfo : GameInfoBase
{
	/// <summary>
	/// Bounds the loops over tutorial ids 80001001 to 80001018 (i from 0 to 17), and in
	/// StartNextMode a chapter above 18 ends the prologue.
	/// </summary>
	private const int LastChapter = 18;
	// Chapter 3
	private const int SpawnChapter3Monster_0 = 11;
	// Chapter 4
	private const int SpawnChapter4Monster_0 = 3;
	// Chapter 5
	private const int SpawnChapter5Monster_0 = 1;
	// Chapter 6
	private const int SpawnChapter6Monster_0 = 4;
	// Chapter 7
	private const int SpawnChapter7Monster_0 = 1;
	// Chapter 8
	private const int SpawnChapter8Monster_0 = 5;
	// Chapter 10
	private const int SpawnChapter10Monster_0 = 1;
	/// <summary>
	/// Chapter 10's three groups start at spawner indexes 0, 5 and 10, and its kill target is their
	/// sum, 3.
	/// </summary>
	private const int SpawnChapter10Monster_1 = 1;
	private const int SpawnChapter10Monster_2 = 1;
	// Chapter 12
	private const int SpawnChapter12Monster_0 = 2;
	/// <summary>
	/// Chapter 12 uses spawners 0-1, 5 and 10-11 for its groups, and its kill target is 2 + 1 + 2 =
	/// 5.
	/// </summary>
	private const int SpawnChapter12Monster_1 = 1;
	private const int SpawnChapter12Monster_2 = 2;
	// Chapter 13
	private const int SpawnChapter13Monster_0 = 1;
	// Chapter 16
	private const int SpawnChapter16Monster_0 = 3;
	// Chapter 17
	private const int SpawnChapter17Monster_0 = 5;
	/// <summary>
	/// Both chapter 17 groups start at spawner index 0, and the chapter's kill wait passes only the
	/// first count, 5, unless quest data supplies flagValue02.
	/// </summary>
	private const int SpawnChapter17Monster_1 = 1;
	// Chapter 18
	private const int SpawnChapter18Monster_0 = 1;

	// Manager
	public static PrologueGamePanel _PrologueGamePanel;

	// Object
	GameObject LeaModel;

	/// <summary>
	/// ArrowEffectBase is a scene anchor found by name in InitDatas; ArrowEffect is the guide arrow
	/// spawned under it in chapter 2 and destroyed once the leader reaches the target or the mode
	/// is re-initialised.
	/// </summary>
	GameObject ArrowEffectBase;
	Transform ArrowEffect;

	// Flags
	bool SettingReady = true;
    /// <summary>
    /// Set at the very start of _PrologueEnd so StartNextMode and the chapter 2 walk loop stop; it
    /// goes back to false only when entering the town stage fails and the end is retried.
    /// </summary>
    bool IsPrologueEnd = false;


	// Array
	PrologueNpcSpawner[] PrologueNpcSpawners;
	/// <summary>
	/// Filled in InitSpawnEnemy; EnemySpawnUpdate indexes it from SpawnIdx to SpawnIdx + count - 1,
	/// so each call needs at least that many spawners.
	/// </summary>
	PrologueEnemySpawner[] PrologueEnemySpawners;

	// Animation
	InGameHudPanel _InGameHudPanel;
	/// <summary>
	/// Set by the ProloguePanel close callback and polled by _OnPrologue.
	/// </summary>
	bool IsPrologue = false;

	/// <summary>
	/// Loaded for each chapter at the end of ModeSettingUpdate; EnemyDieUpdate prefers its
	/// flagValue02 over the count it is given.
	/// </summary>
	QuestLowData.QuestDataInfo QuestInfo;

	const float SpawnStep = 0.3f;
	readonly WaitForSeconds _WaitForSeconds = new WaitForSeconds(SpawnStep);

	#region Get / Release Unit
	/// <summary>
	/// Static, so the counter keeps rising across prologue instances; GetNpcSuid hands out values
	/// starting at 1000.
	/// </summary>
	static int NpcSuid = 1000;
	#endregion
	
	public override GAME_MODE GameMode
	{
		get{
			return GAME_MODE.PROLOGUE;
		}
	}
	/// <summary>
	/// Holds the running _PrologueEnd so a new PrologueEnd call can stop it before starting
	/// another.
	/// </summary>
	Coroutine _PrologueEndCor = null;
	protected override void InitDatas()
	{
		GameInfoBase.NewtorkMode = false;
		GameInfoBase.PvpMode = false;

		IsPrologueEnd = false;

		base.InitDatas();

		ArrowEffectBase = GameObject.Find("ArrowEffectBase");
		// Removes a guide arrow left from an earlier run before the reference is dropped.
		if (ArrowEffect != null) {
			Destroy(ArrowEffect.gameObject);
		}
		ArrowEffect = null;

		// The chapter state is cleared here, and GameStart then advances it past the chapters that
		// are already cleared.
		Immortal<PrologueMgr>.instance.Clear();

		// For each chapter i the tutorial id is 80001001 + i; uncleared ones are registered.
		// Chapters 2, 3, 16 and 18 also register a second step (for example 80001002 adds
		// 800010021), and ModeUpdate runs that step after the chapter's main action.
		for (int i=0; i<LastChapter; i++) {
			uint TutorialIndex = (uint)(80001001 + i);
			if (!Immortal<NetData>.instance.ListClearTutorialIdx.Contains(TutorialIndex)) {
				TutorialMgr.TutorialCheck(TutorialIndex, false);

				if (TutorialIndex == 80001002)  {
					TutorialMgr.TutorialCheck(800010021, false);
				} else if (TutorialIndex == 80001003) {
					TutorialMgr.TutorialCheck(800010031, false);
				} else if (TutorialIndex == 80001016) {
					TutorialMgr.TutorialCheck(800010161, false);
				} else if (TutorialIndex == 80001018) {
					TutorialMgr.TutorialCheck(800010181, false);
				}
			}
		}

		// Runs only after every uncleared id and its second step has been registered.
		TutorialMgr.Setup();

		// PortalEffect
		G_GameInfo.SpawnEffect("Effect/_Common/fx_portal_03_smoke", 1.0f, null, null, delegate (Transform effect)
		{
			effect.transform.rotation = Quaternion.Euler(new Vector3(0, 0, 0));
			effect.localPosition = new Vector3(-33.72f, -13.26f, -8.6f );
		}, false);
	}

	protected override void InitManagers()
	{
		base.InitManagers(); 
		_InGameInputMgr.transform.localPosition = new Vector3(0, 0, 0);
	}


	protected override void InitSpawnEnemy()
	{
		EnemySpawner.Ready = true;

		PrologueNpcSpawners = GameObject.FindObjectsOfType<PrologueNpcSpawner>();
		PrologueEnemySpawners = GameObject.FindObjectsOfType<PrologueEnemySpawner>();

		for( int i=0; i<PrologueNpcSpawners.Length; i++ )
		{
			PrologueNpcSpawners[i].Spawn();
		}

		// 나중에 보일 Leader 미리 리소스만 등록
		System.Action<GameObject> CBLoaded = delegate (GameObject _model)
		{
			// The this check stops the callback from touching a destroyed mode object if loading
			// finishes late. ModeSettingUpdate waits for LeaModel, so every chapter's setup stalls
			// until this callback has run.
			if (_model != null && this != null)
			{
				LeaModel = Instantiate(_model) as GameObject;
				LeaModel.transform.localPosition = Vector3.zero;
				LeaModel.transform.localScale = Vector3.one;
				LeaModel.transform.localRotation = Quaternion.identity;
				LeaModel.GetComponent<Animation>().Play("idle_01");
			}
		};

		Immortal<AssetbundleLoader>.instance.AssetLoad("lea.assetbundle", CBLoaded);
	}
	
	/// <summary>
	/// The nav agent is turned off before the leader is moved directly, and the camera is snapped
	/// and then follows the new spot.
	/// </summary>
	protected override void GameStart()
	{
		// To Default Cam
		Immortal<CharacterMgr>.instance.Leader.navAgent.enabled = false;
		Immortal<CharacterMgr>.instance.Leader.cachedTransform.position = new Vector3(35.6f, -17.03f, -8.4f);
		Immortal<CharacterMgr>.instance.Leader.cachedTransform.rotation = Quaternion.Euler(new Vector3(0, -90.0f, 0));
		Immortal<CameraManager>.instance.RtsCamera.JumpTo(Immortal<CharacterMgr>.instance.Leader.transform);
		Immortal<CameraManager>.instance.RtsCamera.Follow(Immortal<CharacterMgr>.instance.Leader.transform);

		// Each pass calls NextChapter when the current chapter equals i and its id 80001001 + i is
		// cleared. An uncleared chapter leaves NowChapter unchanged, so no later i can match and
		// the skipping stops there.
		for (int i=0; i<LastChapter; i++)
		{
			if (Immortal<PrologueMgr>.instance.NowChapter() == i) {
				if (Immortal<NetData>.instance.ListClearTutorialIdx.Contains((uint)(80001001+i)))
				{
					Immortal<PrologueMgr>.instance.NextChapter(null);
					// Clearing chapter 1 moves the leader to the stage 1 spot.
					if (i == 1) {
						// To "1 Stage"
						Immortal<CharacterMgr>.instance.Leader.cachedTransform.position = new Vector3(1.34f, -18.39f, -7.93f);
						Immortal<CharacterMgr>.instance.Leader.cachedTransform.rotation = Quaternion.Euler(new Vector3(0, -90.0f, 0));
						Immortal<CameraManager>.instance.RtsCamera.JumpTo(Immortal<CharacterMgr>.instance.Leader.transform);
						Immortal<CameraManager>.instance.RtsCamera.Follow(Immortal<CharacterMgr>.instance.Leader.transform);
					}
				}
			}
		}
		// To "3 Stage"
		if (Immortal<PrologueMgr>.instance.NowChapter() > 2) {
			Immortal<CharacterMgr>.instance.Leader.cachedTransform.position = new Vector3(-19.0f, -14.39f, -7.93f);
			Immortal<CharacterMgr>.instance.Leader.cachedTransform.rotation = Quaternion.Euler(new Vector3(0, -90.0f, 0));
			Immortal<CameraManager>.instance.RtsCamera.JumpTo(Immortal<CharacterMgr>.instance.Leader.transform);
			Immortal<CameraManager>.instance.RtsCamera.Follow(Immortal<CharacterMgr>.instance.Leader.transform);
		}

		// PortalEffect
		if (Immortal<PrologueMgr>.instance.NowChapter() > 3 && Immortal<PrologueMgr>.instance.NowChapter() < 20)
		{			
			G_GameInfo.SpawnEffect("Effect/_Common/fx_portal_03_ingame", 1.0f, null, null, delegate (Transform effect)
			{
				effect.localRotation = Quaternion.Euler(new Vector3(0, 0, 0));
				effect.localPosition = new Vector3(-33.66f, 1.8f, -8.48f);
			}, false);
		}
		
		// SetModeUI must run before _OnPrologue, which parents the game panel under
		// _InGameHudPanel and uses it without a null check.
		SetModeUI();
		StartCoroutine(_OnPrologue());
		

		Immortal<MinNativeMgr>.instance.firstTimeExperience( "PrologueStart" );
	}

	/// <summary>
	/// Looks up the HUD panel once and caches it; later methods use _InGameHudPanel without
	/// checking it, so this runs first from GameStart.
	/// </summary>
	void SetModeUI()
	{
		if (_InGameHudPanel == null)
		{
			_InGameHudPanel = UIMgr.GetUI( "InGameHudPanel" ).GetComponent<InGameHudPanel>();
		}
		if( _InGameHudPanel != null ){
			_InGameHudPanel.SetPrologueModeUI( true );
		}
	}

	/// <summary>
	/// Advances the chapter. While it stays within LastChapter, it runs that chapter's setup,
	/// unfreezes every unit that is not dying and calls CB. Each ModeUpdate coroutine ends by
	/// calling this, which chains the chapters together.
	/// </summary>
	public void StartNextMode(System.Action CB)
	{
		// Once the prologue is ending, no further chapter is started.
		if (IsPrologueEnd) {return;}

		SettingReady = true;
		Immortal<PrologueMgr>.instance.NextChapter( delegate()
		{
			// For example, after chapter 18 NextChapter gives 19, which is above 18, so the
			// prologue ends instead of running setup.
			if( Immortal<PrologueMgr>.instance.NowChapter() <= LastChapter ){
			StartCoroutine( ModeSettingUpdate( delegate()
			{
				for (int i=0; i<Immortal<CharacterMgr>.instance.AllUnits.Count; i++) {
					if (Immortal<CharacterMgr>.instance.AllUnits[i].CurrentState != UnitState.Dying) {
						Immortal<CharacterMgr>.instance.AllUnits[i].StaticState(false, 0.1f);
					}
				}
                // CB is invoked without a null check, so callers pass at least an empty lambda.
                CB();
			} ));
			}else{
				Immortal<MinNativeMgr>.instance.firstTimeExperience( "PrologueComplete" );
				PrologueEnd();
			}
		} );
	}
	/// <summary>
	/// Freezes or releases the leader; on release the leader is also forced into Idle so it does
	/// not resume an earlier state.
	/// </summary>
	void LeaderStatic(bool isStatic)
    {
        Immortal<CharacterMgr>.instance.Leader.StaticState(isStatic, 0.1f);
        if (!isStatic)
        {
            Immortal<CharacterMgr>.instance.Leader.ChangeState(UnitState.Idle, false);
        }
    }

	/// <summary>
	/// Shows the one-time intro panel to players with no cleared tutorials, builds the shared game
	/// panel with a skip button, then starts the first chapter.
	/// </summary>
	IEnumerator _OnPrologue()
	{
        Immortal<UIMgr>.instance.SetLoadingPanel( false );

		// prologue panel ***********************************
		if ( Immortal<NetData>.instance.ListClearTutorialIdx.Count <= 0)
		{   
			System.Action callback = () => {
				IsPrologue = true;
			};
			UIMgr.Open( "Tutorial/ProloguePanel" , callback);
    		IsPrologue = false;

    		// Polls once a second until the panel's close callback sets IsPrologue.
    		while( !IsPrologue)
    		{
    			yield return new WaitForSeconds(1f);
    		}    		
		}

		// The panel field is static and is destroyed in OnDestroy, so it is created again for each
		// new prologue instance.
		if (_PrologueGamePanel == null)
		{
			var prologuePanel = (GameObject)GameObject.Instantiate(Resources.Load("UI/Tutorial/PrologueGamePanel"));
			if (prologuePanel != null)
			{
				prologuePanel.transform.parent = _InGameHudPanel.transform.parent.transform;
				prologuePanel.transform.localPosition = Vector3.zero;
				prologuePanel.transform.localScale = Vector3.one;
				_PrologueGamePanel = prologuePanel.GetComponent<PrologueGamePanel>();
			}
		}

		System.Action skipCallBack = () =>{		
			PrologueSkip();
		};

		_PrologueGamePanel.Init(skipCallBack);

		// Gameplay becomes active only after the first chapter's setup has completed.
		StartNextMode(()=>{
			GameInfoBase.GameActive = true;
		});
	}

	/// <summary>
	/// Prepares the current chapter and waits for the Lea model to load first. Chapters with no
	/// case here (2, 9, 11, 14 and 15) spawn nothing. Afterwards it loads quest data, shows the HUD
	/// and dispatches by chapter: above 15 goes to ModeUpdate_4, above 10 to ModeUpdate_3, above 5
	/// to ModeUpdate_2, and the rest to ModeUpdate_1 (for example, chapter 12 goes to
	/// ModeUpdate_3).
	/// </summary>
	IEnumerator ModeSettingUpdate(System.Action CB)
	{
		while (LeaModel == null)
			yield return null;

		SetModeUI();
		Debug.Log("PrologueMgr.instance.NowChapter() " + Immortal<PrologueMgr>.instance.NowChapter() );
		switch (Immortal<PrologueMgr>.instance.NowChapter())
		{
		case 1:	// Lea's Dialogue && To Knight Model
			{
				LeaModel.transform.position = new Vector3(31.63f, -17.096f, -11.28f);
				LeaModel.transform.rotation = Quaternion.Euler(new Vector3(0, 39.35f, 0));
				break;
			}
		case 3:
			{
				// Kept so this temporary portal can be destroyed after the cutscene and replaced
				// by the in-game portal.
				GameObject fx_portal = null;
				G_GameInfo.SpawnEffect("Effect/_Common/fx_portal_03", 1.0f, null, null, delegate (Transform effect)
				{
					if (effect == null) { return; }
					fx_portal = effect.gameObject;
					effect.localRotation = Quaternion.Euler(new Vector3(0, 0, 0));
					effect.localPosition = new Vector3(-33.66f, 1.8f, -8.48f);
				}, false);

				// cnt counts spawn callbacks; the wait below needs all 11 to arrive.
				int cnt = 0;
				for (int i=0; i<SpawnChapter3Monster_0; i++)
				{
					if (i >= PrologueEnemySpawners.Length) break;
					PrologueEnemySpawners[i].Spawn(3701001, delegate (Unit unit)
					{
						cnt++;
					});
				}
				while (cnt < SpawnChapter3Monster_0) {
					yield return null;
				}

				// When it finds an enemy that has not finished initialising, it resets the index
				// and waits 0.1 s before scanning on.
				for( int j = 0; j<Immortal<CharacterMgr>.instance.TypeUnitDic[eUnitType.Enemy].Count; j++ )
				{
				    if (Immortal<CharacterMgr>.instance.TypeUnitDic[eUnitType.Enemy][j].InitDone == false) {
				        j = 0;
				        yield return new WaitForSeconds(0.1f);
				    }
				}

				// Enemies are hidden and queued here so they can be revealed one at a time during
				// the cutscene.
				List<Unit> EnemyLists = new List<Unit>();

				for( int s = 0; s<Immortal<CharacterMgr>.instance.TypeUnitDic[eUnitType.Enemy].Count; s++ )
				{
					Immortal<CharacterMgr>.instance.TypeUnitDic[eUnitType.Enemy][s].gameObject.SetActive(false);
					EnemyLists.Add(Immortal<CharacterMgr>.instance.TypeUnitDic[eUnitType.Enemy][s]);
				}

				for( int k = 0; k<Immortal<CharacterMgr>.instance.TypeUnitDic[eUnitType.Npc].Count; k++ )
				{
					Immortal<CharacterMgr>.instance.TypeUnitDic[eUnitType.Npc][k].StaticState(false, 0.1f);
				}

				yield return new WaitForSeconds(0.8f);
				if (_PrologueGamePanel != null) {
					_PrologueGamePanel.gameObject.SetActive(false);
				}
				yield return StartCoroutine(_InGameHudPanel._FadeIn(1.0f));

                if (CutSceneObj != null)
                {
                    CutSceneObj.SetActive(true);
                }
				
				string path = "CutScene/Prologue/1/Sequence/Sequence";

				CutSceneMgr.LoadCutScene(path);

				// The option is turned off for the cutscene and restored from OrgHeightPerformence
				// once it ends.
				bool OrgHeightPerformence = GameDefine._GameOptionData.HeightPerformence;
				GameDefine._GameOptionData.HeightPerformence = false;

				bool CutSceneLive = true;

				// The first callback ends the wait loop below; the second hides the cutscene
				// object.
				CutSceneMgr.StartCutScene(()=>{
					CutSceneLive = false;
				}, ()=>{
					if (CutSceneObj != null)
					{
						CutSceneObj.SetActive(false);
					}
				});

				Immortal<SoundHelper>.instance.PlaySound("tuto_back_01", "ingame");
				yield return new WaitForSeconds(0.5f);
				Immortal<UIMgr>.instance.SetLoadingPanel( false );
				// The first enemy appears 9 s into the cutscene, then one every 0.6 s, so the 11th
				// appears at 9 + 10 × 0.6 = 15 s. Reveals happen only while the cutscene is still
				// running.
				float EnemySpawnDelay = 9.0f;
				while (CutSceneLive)
				{
					// The cutscene root is re-placed every frame the cutscene is live.
					if (CutSceneMgr.startRootObj != null)
					{
						CutSceneMgr.startRootObj.transform.position = new Vector3(35, 0, -7.7f);
						CutSceneMgr.startRootObj.transform.rotation = Quaternion.Euler(new Vector3(0, 90, 0));
					}
					if( CutSceneMgr.cutScenePanel != null ){
						// for UISprites bug. Fade Reset
						CutSceneMgr.cutScenePanel.gameObject.SetActive(false);
					}
					yield return null;

					EnemySpawnDelay -= Time.deltaTime;
					if (EnemySpawnDelay <= 0 && EnemyLists.Count > 0)
					{
						EnemySpawnDelay = 0.6f;
						EnemyLists[0].gameObject.SetActive(true);
						EnemyLists[0].StaticState(false, 0.1f);
						EnemyLists[0].PlayAnim(eAnimName.Anim_battleidle, false, 0.1f, false, false);

						G_GameInfo.SpawnEffect("Effect/_Common/fx_portal_03_summon", 1.0f, EnemyLists[0].cachedTransform, EnemyLists[0].cachedTransform, delegate (Transform effect)
						{
						}, false);
						// The queue front is removed only after it has been activated and given
						// its summon effect.
						EnemyLists.RemoveAt(0);
						Immortal<SoundHelper>.instance.PlaySound("tuto_summon_01", "ingame");
					}
				}

				GameDefine._GameOptionData.HeightPerformence = OrgHeightPerformence;

				if (fx_portal != null) {
					GameObject.Destroy(fx_portal);
				}
				// PortalEffect
				G_GameInfo.SpawnEffect("Effect/_Common/fx_portal_03_ingame", 1.0f, null, null, delegate (Transform effect)
				{
					effect.localRotation = Quaternion.Euler(new Vector3(0, 0, 0));
					effect.localPosition = new Vector3(-33.66f, 1.8f, -8.48f);
				}, false);


				if (_PrologueGamePanel != null) {
					_PrologueGamePanel.gameObject.SetActive(true);
				}
				break;
			}
		case 4: // Enemy Spawn
			{
				// Chapters 4 to 8 spawn one group from spawner index 0 in a separate coroutine, so
				// setup does not wait for the spawning.
				StartCoroutine(EnemySpawnUpdate(3701001, SpawnChapter4Monster_0));
				break;
			}
		case 5: // Enemy Spawn
			{
				// Chapter 5 kills the remaining enemies before its new ones spawn.
				ClearEnemy();
				StartCoroutine(EnemySpawnUpdate(3701002, SpawnChapter5Monster_0));
				break;
			}
		case 6:
			{
				StartCoroutine(EnemySpawnUpdate(3701002, SpawnChapter6Monster_0));
				break;
			}
		case 7:
			{
				StartCoroutine(EnemySpawnUpdate(3701003, SpawnChapter7Monster_0));
				break;
			}
		case 8: // Enemy Spawn
			{
				StartCoroutine(EnemySpawnUpdate(3701003, SpawnChapter8Monster_0));
				break;
			}
		case 10: // Enemy Spawn
			{
				StartCoroutine(EnemySpawnUpdate(3701001, SpawnChapter10Monster_0));
				// The offsets 5 and 10 keep the three groups on different spawners.
				StartCoroutine(EnemySpawnUpdate(3701002, SpawnChapter10Monster_1, 5));
				StartCoroutine(EnemySpawnUpdate(3701003, SpawnChapter10Monster_2, 10));
				break;
			}
		case 12: // Enemy Spawn
			{
				StartCoroutine(EnemySpawnUpdate(3701002, SpawnChapter12Monster_0));
				StartCoroutine(EnemySpawnUpdate(3701003, SpawnChapter12Monster_1, 5));
				StartCoroutine(EnemySpawnUpdate(3701004, SpawnChapter12Monster_2, 10));
				break;
			}

		case 13: // Enemy Spawn
			{
				// Same steps as ClearEnemy: kill each enemy that is not dying, then empty the
				// list.
				if (Immortal<CharacterMgr>.instance.TypeUnitDic.ContainsKey(eUnitType.Enemy))
				{
					for (int i = 0; i < Immortal<CharacterMgr>.instance.TypeUnitDic[eUnitType.Enemy].Count; i++)
					{
						if (Immortal<CharacterMgr>.instance.TypeUnitDic[eUnitType.Enemy][i].CurrentState != UnitState.Dying)
						{
							Immortal<CharacterMgr>.instance.TypeUnitDic[eUnitType.Enemy][i].SetDie();
						}
					}
					Immortal<CharacterMgr>.instance.TypeUnitDic[eUnitType.Enemy].Clear();
				}
				StartCoroutine(EnemySpawnUpdate(3701008, SpawnChapter13Monster_0));
				break;
			}
		case 16: // Enemy Spawn
			{
				StartCoroutine(EnemySpawnUpdate(3701004, SpawnChapter16Monster_0));
				break;
			}
		case 17: // Enemy Spawn
			{
				StartCoroutine(EnemySpawnUpdate(3701004, SpawnChapter17Monster_0));
				StartCoroutine(EnemySpawnUpdate(3701009, SpawnChapter17Monster_1));
				break;
			}
		case 18:
			{
				StartCoroutine(EnemySpawnUpdate(4007006, SpawnChapter18Monster_0));
				break;
			}
		}

		// SettingReady is set true in StartNextMode and cleared only after setup finishes.
		SettingReady = false;
		CB();

		// The quest id matches the chapter's tutorial id; for example, chapter 4 gives 80001004.
		Immortal<PrologueMgr>.instance.QuestId = (uint)(Immortal<PrologueMgr>.instance.NowChapter()+80001000);
		QuestInfo = Immortal<LowDataMgr>.instance.GetQuestData((uint)Immortal<PrologueMgr>.instance.QuestId);

		UIMgr.UIShutDownExceptHUD( false );

		if (_InGameHudPanel != null) {
			_InGameHudPanel.Show();
		}

		Singleton<EventListner>.instance.TriggerEvent("changeMenuSwap", false);
		// The counter resets to 0/0 until EnemyDieUpdate sets the chapter's target.
		_InGameHudPanel.SetPrologueBottomInfo(0, 0);

		if( Immortal<PrologueMgr>.instance.NowChapter() > 15 ){
			StartCoroutine( ModeUpdate_4() );
		}else if (Immortal<PrologueMgr>.instance.NowChapter() > 10) {
			StartCoroutine( ModeUpdate_3() );
		}else if (Immortal<PrologueMgr>.instance.NowChapter() > 5) {
			StartCoroutine( ModeUpdate_2() );
		}else{
			StartCoroutine( ModeUpdate_1() );
		}		
	}

    /// <summary>
    /// This waits for the server to reply for the chapter. On an error reply a popup is shown and
    /// the chapter goes on without the server record. An id already in the cleared
    /// list skips the request.
    /// </summary>
    IEnumerator _TutorialCompleteChapter(uint tutorialIdx)
    {
        if (Immortal<NetData>.instance.ListClearTutorialIdx.Contains(tutorialIdx) == false)
        {
            bool isComplete = false;
            // The indicator is shown only while the request is pending and is hidden once any
            // reply arrives.
            Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
            Immortal<MClient>.instance.TutorialComplete(tutorialIdx, delegate (object message)
            {
                if (message is darkload_common_info.ResError)
                {
                    string errMsg = UIHelper.GetNetErrorMessage((message as darkload_common_info.ResError).eError);
                    UIMgr.OpenPopup(string.Empty, errMsg, delegate()
                    {
                    }, null, string.Empty, string.Empty, false, true);
                }
                isComplete = true;
            });
            while (isComplete == false)
            {
                yield return null;
            }
            Immortal<UIMgr>.instance.ShowIndicatorPanel(false);
        }
    }

	/// <summary>
	/// Runs chapters 1 to 5. A typical chapter freezes the leader for a tutorial step, releases it
	/// for combat, waits for the kill count and records completion. It always ends by calling
	/// StartNextMode.
	/// </summary>
	IEnumerator ModeUpdate_1() // Case 1 ~ 5
	{
        switch (Immortal<PrologueMgr>.instance.NowChapter())
        {
            case 1: // Script
                {
                    yield return StartCoroutine(Immortal<TutorialMgr>.instance.StartTutorialReady(80001001));
					yield return StartCoroutine(_TutorialCompleteChapter(80001001));
                        break;
                }
            case 2: // Walk
                {
                    yield return StartCoroutine(Immortal<TutorialMgr>.instance.StartTutorialReady(80001002));

                    // Only one arrow is spawned, even if this chapter runs again.
                    if (ArrowEffectBase != null && ArrowEffect == null)
                    {
						G_GameInfo.SpawnEffect("Effect/_Common/Fx_tuto_arrow_icon", 1.0f, null, ArrowEffectBase.transform, delegate (Transform effect)
						{
							ArrowEffect = effect;
							ArrowEffect.transform.localPosition = Vector3.zero;
							ArrowEffect.transform.localRotation = Quaternion.identity;
						}, false);
                    }
                    LeaderStatic(false);

					// Waits until the leader is within 3 units horizontally (y is copied from the
					// leader) of either (-5, -9.7) or (-5, -6), or until the prologue ends.
					while (true)
					{
						if (IsPrologueEnd) break;

						if (Vector3.Distance(Immortal<CharacterMgr>.instance.Leader.cachedTransform.position, new Vector3(-5.0f, Immortal<CharacterMgr>.instance.Leader.cachedTransform.position.y, -9.7f)) < 3)
							break;
						if (Vector3.Distance(Immortal<CharacterMgr>.instance.Leader.cachedTransform.position, new Vector3(-5.0f, Immortal<CharacterMgr>.instance.Leader.cachedTransform.position.y, -6f)) < 3)
							break;
						
						yield return null;						
					}

					if (ArrowEffect != null) {
						Destroy(ArrowEffect.gameObject);
					}
					ArrowEffect = null;

					// The second step runs first, and completion is then recorded under the
					// chapter id 80001002.
					yield return StartCoroutine(Immortal<TutorialMgr>.instance.StartTutorialReady(800010021));
					yield return StartCoroutine(_TutorialCompleteChapter(80001002));

					break;
                }
            case 3: // Attack
                {
                    if (_InGameHudPanel != null)
                    {
                        _InGameHudPanel.AutoButton.SetActive(true);
                    }
                    LeaderStatic(true);
                    yield return StartCoroutine(Immortal<TutorialMgr>.instance.StartTutorialReady(80001003));

                    LeaderStatic(false);

                    // Chapter 3 waits for 11 kills with no respawning.
                    yield return StartCoroutine(EnemyDieUpdate(SpawnChapter3Monster_0, false));

                    LeaderStatic(true);
                    yield return StartCoroutine(Immortal<TutorialMgr>.instance.StartTutorialReady(800010031));

                    yield return StartCoroutine(_TutorialCompleteChapter(80001003));

					break;
                }
			case 4: // Retry
				{
                    UIMgr.UIShutDownExceptHUD( false );
                    _InGameHudPanel.Show();
                    LeaderStatic(true);
                    yield return StartCoroutine(Immortal<TutorialMgr>.instance.StartTutorialReady(80001004));

					LeaderStatic(false);
					yield return StartCoroutine(EnemyDieUpdate(SpawnChapter4Monster_0));
                    // Chapter 4 records its own completion and then shows step 80001005, so
                    // chapter 5 starts straight into combat.
                    yield return StartCoroutine(_TutorialCompleteChapter(80001004));

					LeaderStatic(true);
                    yield return StartCoroutine(Immortal<TutorialMgr>.instance.StartTutorialReady(80001005));

					break;
				}
			case 5: // HP
				{
					LeaderStatic(false);
					yield return StartCoroutine(EnemyDieUpdate(SpawnChapter5Monster_0));

                    yield return StartCoroutine(_TutorialCompleteChapter(80001005));
					break;
				}
        }

        StartNextMode(()=>{ });
	}

	IEnumerator ModeUpdate_2() // Case 6 ~ 10
	{
		switch (Immortal<PrologueMgr>.instance.NowChapter())
		{
			case 6:	// Position
				{
					LeaderStatic(true);

                    // Only the potion button at index 1 is enabled for this chapter.
                    _InGameHudPanel.PotionButton[1].SetActive(true);
                    yield return StartCoroutine(Immortal<TutorialMgr>.instance.StartTutorialReady(80001006));

					LeaderStatic(false);
					yield return StartCoroutine(EnemyDieUpdate(SpawnChapter6Monster_0));
					yield return StartCoroutine(_TutorialCompleteChapter(80001006));
					break;
				}
			case 7:	// Skill
				{
					LeaderStatic(true);
                    yield return StartCoroutine(Immortal<TutorialMgr>.instance.StartTutorialReady(80001007));

					LeaderStatic(false);
					yield return StartCoroutine(EnemyDieUpdate(SpawnChapter7Monster_0));
					yield return StartCoroutine(_TutorialCompleteChapter(80001007));
					break;
				}
			case 8: // Boss
				{
					LeaderStatic(true);
					yield return StartCoroutine(Immortal<TutorialMgr>.instance.StartTutorialReady(80001008));

					LeaderStatic(false);
					yield return StartCoroutine(EnemyDieUpdate(SpawnChapter8Monster_0));
					yield return StartCoroutine(_TutorialCompleteChapter(80001008));

					break;
				}
			case 9: // Boss_Script
				{
					LeaderStatic(true);
					yield return StartCoroutine(Immortal<TutorialMgr>.instance.StartTutorialReady(80001009));
					yield return StartCoroutine(_TutorialCompleteChapter(80001009));
					break;
				}
			case 10: // Tactics
				{
					LeaderStatic(false);
					// Target is 1 + 1 + 1 = 3 kills unless quest data overrides it.
					yield return StartCoroutine(EnemyDieUpdate(SpawnChapter10Monster_0+SpawnChapter10Monster_1+SpawnChapter10Monster_2));

					LeaderStatic(true);
					yield return StartCoroutine(Immortal<TutorialMgr>.instance.StartTutorialReady(80001010));

					yield return StartCoroutine(_TutorialCompleteChapter(80001010));
					break;
				}
        }

        StartNextMode(()=>{ });
	}

	IEnumerator ModeUpdate_3() // Case 11 ~ 15
	{
		switch (Immortal<PrologueMgr>.instance.NowChapter())
		{
			case 11: // Getting
				{
					LeaderStatic(true);
					yield return StartCoroutine(Immortal<TutorialMgr>.instance.StartTutorialReady(80001011));

					yield return StartCoroutine(_TutorialCompleteChapter(80001011));
					break;
				}
			case 12: // Inventory
				{
					LeaderStatic(false);
					// Target is 5 kills unless quest data overrides it.
					yield return StartCoroutine(EnemyDieUpdate(SpawnChapter12Monster_0+SpawnChapter12Monster_1+SpawnChapter12Monster_2));

					LeaderStatic(true);
					yield return StartCoroutine(Immortal<TutorialMgr>.instance.StartTutorialReady(80001012));

					yield return StartCoroutine(_TutorialCompleteChapter(80001012));
					break;
				}
			case 13:	// Premium
				{
					LeaderStatic(true);
					yield return StartCoroutine(Immortal<TutorialMgr>.instance.StartTutorialReady(80001013));
					
					LeaderStatic(false);
					yield return StartCoroutine(EnemyDieUpdate(SpawnChapter13Monster_0));
					yield return StartCoroutine(_TutorialCompleteChapter(80001013));
					break;
				}
			case 14: // Pre_Raid
				{
					LeaderStatic(true);
					yield return StartCoroutine(Immortal<TutorialMgr>.instance.StartTutorialReady(80001014));

					yield return StartCoroutine(_TutorialCompleteChapter(80001014));
					break;
				}
			case 15: // Raid
				{
					LeaderStatic(true);
					yield return StartCoroutine(Immortal<TutorialMgr>.instance.StartTutorialReady(80001015));

					yield return StartCoroutine(_TutorialCompleteChapter(80001015));
					break;
				}
		}

		StartNextMode(()=>{ });
	}

	IEnumerator ModeUpdate_4()	// Case 16 ~ 18
	{
		switch (Immortal<PrologueMgr>.instance.NowChapter())
		{
        case 16: // PVP
            {
                LeaderStatic(true);
                yield return StartCoroutine(Immortal<TutorialMgr>.instance.StartTutorialReady(80001016));

                LeaderStatic(false);
                yield return StartCoroutine(EnemyDieUpdate(SpawnChapter16Monster_0));
                LeaderStatic(true);
                yield return StartCoroutine(Immortal<TutorialMgr>.instance.StartTutorialReady(800010161));

                yield return StartCoroutine(_TutorialCompleteChapter(80001016));
                break;
            }
			case 17: // Quest
				{
					LeaderStatic(false);
					yield return StartCoroutine(EnemyDieUpdate(SpawnChapter17Monster_0));
					LeaderStatic(true);
					yield return StartCoroutine(Immortal<TutorialMgr>.instance.StartTutorialReady(80001017));

					yield return StartCoroutine(_TutorialCompleteChapter(80001017));
					break;
				}
			case 18: // Guild
				{
					LeaderStatic(true);
					yield return StartCoroutine(Immortal<TutorialMgr>.instance.StartTutorialReady(80001018));

					LeaderStatic(false);
					// Chapter 18 gives 10 s of free movement before its closing step.
					yield return new WaitForSeconds(10f);
					LeaderStatic(true);
					yield return StartCoroutine(Immortal<TutorialMgr>.instance.StartTutorialReady(800010181));

					yield return StartCoroutine(_TutorialCompleteChapter(80001018));
					break;
				}
		}
		// After chapter 18 this call reaches the end branch in StartNextMode.
		StartNextMode(()=>{ });
	}

	/// <summary>
	/// Counts down on every DestroyEnemy event, whichever enemy it belongs to, and updates the HUD
	/// as killed/total. For example, a target of 3 shows 0/3, then 1/3. The listener is removed
	/// once the count reaches 0.
	/// </summary>
	IEnumerator EnemyDieUpdate(int TargetEnemyDieCount, bool ReSpawn = false)
	{
		// Quest data, when loaded, overrides the passed target.
		int enemyAllCnt = (QuestInfo == null) ? TargetEnemyDieCount : (int)QuestInfo.flagValue02;
		int enemyCnt = enemyAllCnt;

		_InGameHudPanel.SetPrologueBottomInfo(enemyAllCnt - enemyCnt, enemyAllCnt);

		System.Action<object> EnemyDieEvent = (object obj) =>
		{
			enemyCnt --;
			_InGameHudPanel.SetPrologueBottomInfo(enemyAllCnt - enemyCnt, enemyAllCnt);
		    if (ReSpawn)
		    {
		        // The event payload is cast to uint and used as a unit id; the replacement spawns
		        // from spawner index 0 with the same low id.
		        StartCoroutine(EnemySpawnUpdate(Immortal<CharacterMgr>.instance.GetUnit((uint)obj).UnitLowID, 1));
		    }
		};
		Singleton<EventListner>.instance.RegisterListner("DestroyEnemy", EnemyDieEvent);

		while (enemyCnt > 0)
		{
			yield return null;
		}
		
		Singleton<EventListner>.instance.RemoveEvent("DestroyEnemy", EnemyDieEvent);
	}

	/// <summary>
	/// Requests count spawns from spawners SpawnIdx onward, 0.4 s apart; for example, count 3 with
	/// SpawnIdx 5 uses spawners 5, 6 and 7 over 1.2 s. Units are unfrozen once initialised, and
	/// after the last request it polls every 0.4 s until none are pending.
	/// </summary>
	IEnumerator EnemySpawnUpdate(int unitid, int count=5, int SpawnIdx=0)
	{
		WaitForSeconds _wait = new WaitForSeconds(0.4f);
		List<Unit> SpawnUnits = new List<Unit>();
		for (int i=SpawnIdx; i<SpawnIdx+count; i++)
		{
		    Debug.Log(unitid);
			PrologueEnemySpawners[i].Spawn(unitid, delegate (Unit unit)
			{
				SpawnUnits.Add(unit);

				G_GameInfo.SpawnEffect("Effect/_Common/fx_portal_03_summon", 1.0f, unit.cachedTransform, unit.cachedTransform, delegate (Transform effect)
				{
				}
				, false);

				for (int j=0; j<SpawnUnits.Count; j++)
				{
					if (SpawnUnits[j].InitDone)
					{
						if (SpawnUnits[j].CurrentState != UnitState.Dying) {
							SpawnUnits[j].StaticState(false, 0.1f);
						}
						// The index is decremented after removal so the element shifted into this
						// slot is still checked.
						SpawnUnits.RemoveAt(j--);
					}
				}

			});

			yield return _wait;
		}
		
		// Units that were not initialised when their callback ran are released here.
		while (SpawnUnits.Count > 0)
		{				
			for (int i=0; i<SpawnUnits.Count; i++) {
				if (SpawnUnits[i].InitDone)
				{
					if (SpawnUnits[i].CurrentState != UnitState.Dying) {
						SpawnUnits[i].StaticState(false, 0.1f);
					}
					SpawnUnits.RemoveAt(i--);
				}
			}

			yield return _wait;
		}
	}

	/// <summary>
	/// Kills each enemy not already dying, then empties the enemy list.
	/// </summary>
	void ClearEnemy()
	{
		if (Immortal<CharacterMgr>.instance.TypeUnitDic.ContainsKey(eUnitType.Enemy))
		{
			for (int i = 0; i < Immortal<CharacterMgr>.instance.TypeUnitDic[eUnitType.Enemy].Count; i++)
			{
				if (Immortal<CharacterMgr>.instance.TypeUnitDic[eUnitType.Enemy][i].CurrentState != UnitState.Dying)
				{
					Immortal<CharacterMgr>.instance.TypeUnitDic[eUnitType.Enemy][i].SetDie();
				}
			}
			Immortal<CharacterMgr>.instance.TypeUnitDic[eUnitType.Enemy].Clear();
		}
	}

	/// <summary>
	/// Post-increment, so the first call returns 1000 and the next returns 1001.
	/// </summary>
	public static int GetNpcSuid()
	{
		return NpcSuid++;
	}

	void PrologueSkip()
	{
		Immortal<MinNativeMgr>.instance.firstTimeExperience( "PrologueSkip" );
		PrologueEnd();
	}

	/// <summary>
	/// The guard makes repeat calls harmless while an end is already running; any earlier end
	/// coroutine is stopped first.
	/// </summary>
	void PrologueEnd()
	{
		if (IsPrologueEnd) { return; }
		if (_PrologueEndCor != null)
		{
			StopCoroutine(_PrologueEndCor);
		}
		_PrologueEndCor = null;
		_PrologueEndCor = StartCoroutine( _PrologueEnd() );
	}
	IEnumerator _PrologueEnd()
	{
		// Set before the first yield so chapter chains stop immediately.
		IsPrologueEnd = true;
		yield return null;
		
		if( Immortal<TutorialMgr>.instance._TutorialPanel != null ){
			Immortal<TutorialMgr>.instance._TutorialPanel.DeletePanel();
		}

		if( _InGameHudPanel != null ){
			_InGameHudPanel.SetPrologueModeUI( false );
		}

		// Entering the lounge stage has to succeed before the tutorial flags are cleared and the
		// scene changes. On an error a popup is shown, and closing it tries the end again.
		Immortal<MClient>.instance.EnterStage( 7001000, landario.StageType.StageType_Town, 0, delegate(object message)
		{
			if ( message is darkload_common_info.ResError )
			{
				string errMsg = UIHelper.GetNetErrorMessage( (message as darkload_common_info.ResError).eError );
				UIMgr.OpenPopup( string.Empty, errMsg, delegate()
				{
					// The flag is reset so PrologueEnd's guard allows the retry.
					IsPrologueEnd = false;
					PrologueEnd();
				}, null, string.Empty, string.Empty, false, true );
			}
			else
			{   
				// The tutorial and prologue flags are cleared only after the stage entry succeeds.
				TutorialMgr.TutorialActive = false;
				PrologueMgr._PrologueActive = false;

				Immortal<SceneManagerCustom>.instance.ActionEvent(_ACTION.GO_TOWN);
				Immortal<UIMgr>.instance.UICamera.enabled = true;

				// Destroying the mode object triggers OnDestroy, which releases the shared game
				// panel.
				Destroy(gameObject);
			}
		} );
	}

	protected override void OnDestroy()
	{
		// The panel is static, so it is destroyed and nulled here to let the next prologue
		// instance build a new one.
		if( _PrologueGamePanel != null )
		{
			_PrologueGamePanel.DestroyPanel();
			_PrologueGamePanel = null;
		}

		base.OnDestroy();
	}
	
}
