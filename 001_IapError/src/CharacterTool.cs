/*
 * Drives a standalone character viewer scene. Awake and Start prepare the scene, then the _Init
 * coroutine waits for asset download and opens CharacterToolPanel with the monster resource id
 * list and a reference back to this component. The panel then calls CreateModel to swap the unit
 * under CharRoot, and PlayAnimation to put that unit into idle, attack, skill or dying states,
 * with a fixed target enemy standing nearby. CreateModel must run first, because PlayAnimation and
 * Update act only on _MainUnit.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class CharacterTool : MonoBehaviour
{
	public static bool bCharTool = false;
	public static bool bStart = false;

	private bool bInit = false;
	private bool bAttackStart = false;
	private bool bPanelOpened = false;
	private Unit _MainUnit;
	private Unit _TargetUnit;
	
	private Animation _Anim;
	
	private uint CreateId = 0;
	List<uint> ListMonsterResourceId = new List<uint>();
	
	public Camera MainCamera;
	public GameObject CharRoot;
	
	private GameInfoBase GameInfo;
	private float atkAnimLength = 0f;
	private float CameraZoomValue = 1f;

    public static float SKILL_START_TIME = 0.0f;
	
	void Awake()
	{
		bCharTool = true;
		Immortal<SoundHelper>.instance.DestroySelf();
		
		// bStart is static, so only the first Awake in the process caps the frame rate at 60 and
		// opens the loading panel that Start later closes.
		if (bStart == false)
		{
			Application.targetFrameRate = 60;
			
			Immortal<SceneManagerCustom>.instance._StartLoadingPanel = UIMgr.Open("StartLoadingPanel").GetComponent<StartLoadingPanel>();
			
			bStart = true;
		}
	}
	
	
	private System.Collections.IEnumerator _Init()
	{
		Immortal<UIMgr>.instance.ShowToastMessagePanel("캐릭터 툴");
		yield return null;
		
		List<uint> ListModelId = new List<uint>();
		
		ListMonsterResourceId.Clear();
		List<MonsterLowData.BaseDataInfo> ListMonster = Immortal<LowDataMgr>.instance.GetMonsterBaseList();
		for (int i = 0; i < ListMonster.Count; i++)
		{
			ListMonsterResourceId.Add(ListMonster[i].monsterId);
		}
	
		// Polls once per frame until AssetDownLoad reports loaded and one resource unit model has
		// finished loading. The load callback destroys each loaded object at once, so these loads
		// only confirm that the models can be loaded.
		while (bInit == false)
		{
			if (Singleton<AssetDownLoad>.instance.isLoad && bInit == false)
			{	
				foreach (var info in Immortal<LowDataMgr>.instance.GetResourceUnitDic().Values)
				{
					ListModelId.Add(info.resourceId);
				}
				
				for (int i = 0; i < ListModelId.Count; i++)
				{
					UIHelper.LoadResourceUnit(ListModelId[i], transform, new Vector3(0f, 1f, 0f), (GameObject obj) =>
					{
						bInit = true;
						Destroy(obj);
					});						
				}
			}
			
			yield return null;
		}
		
		// Start opens the panel itself when assets were already loaded, so bPanelOpened stops a
		// second panel here.
		if (bStart == true && bPanelOpened == false)
		{
			GameObject panelObj = UIMgr.Open("CharacterTool/CharacterToolPanel", ListMonsterResourceId);
			panelObj.GetComponent<CharacterToolPanel>()._CharTool = this;
			bPanelOpened = true;
		}
		
		// Shows the first resource unit model with class id 1000 as the initial unit.
		if (ListModelId.Count > 0)
		{
			CreateModel(ListModelId[0], 1000, true);
		}
		
		NetData.EnemyData _enemy = new NetData.EnemyData();
		_enemy.nCid = (int)3001001;
		// Spawns the fixed target enemy at (3, 1.05, 3), beside the main unit at (0, 1.05, 0).
		// PlayAnimation points attacks at this unit.
		GameInfoBase.SpawnEnemy((byte)3, eUnitType.Enemy, _enemy, eStatusType.PVE, new Vector3(3.0f, 1.05f, 3.0f), Quaternion.identity,
			(Unit unit) =>
			{
				_TargetUnit = unit;
				_TargetUnit.transform.parent = CharRoot.transform;
				_TargetUnit.name = "TARGET";
				
				_TargetUnit.UnitLowID = 3001001;
				_TargetUnit.nSuid = 100;
				_TargetUnit.StaticState(false, 0.1f);
				_TargetUnit.transform.FindChild("MinimapDot").gameObject.SetActive(false);
			});
	}
	
	void Start()
	{
		GameObject obj = UIMgr.GetUI("StartLoadingPanel");
		if (obj != null)
		{
			obj.GetComponent<UIBasePanel>().Close();
		}
		
		obj = UIMgr.GetUI("StartLoadingPanel");
		if (obj != null)
		{
			obj.GetComponent<UIBasePanel>().Close();
		}
		
		StartCoroutine(_Init());
		
		// The panel opens here only when assets are already loaded at Start; otherwise _Init opens
		// it once loading has finished.
		if (bStart == true && Singleton<AssetDownLoad>.instance.isLoad && bInit == false)
		{	
			GameObject panelObj = UIMgr.Open("CharacterTool/CharacterToolPanel", ListMonsterResourceId);
			panelObj.GetComponent<CharacterToolPanel>()._CharTool = this;
			bPanelOpened = true;
		}
	}
	
	void Update()
	{
		if (_MainUnit == null)
			return;
		
		InputKey();
	}

	public void SetCharRootScale(float scale)
	{
		CharRoot.transform.localScale = Vector3.one * scale;
	}
	
	void InputKey()
	{
		// Holding D or A turns CharRoot one degree per frame around the Y axis, so about 60
		// degrees per second at the 60 fps cap.
		if (Input.GetKey(KeyCode.D))
		{
			CharRoot.transform.Rotate(-Vector3.up * 1f);
		}
		if (Input.GetKey(KeyCode.A))
		{
			CharRoot.transform.Rotate(Vector3.up * 1f);
		}		
	}
	
	public void CreateModel(uint _id, uint _classId, bool bPc = true)
	{
		// Requesting the model already shown only shows a toast and keeps the current unit.
		if (CreateId == _id) 
		{
			Immortal<UIMgr>.instance.ShowToastMessagePanel("같은 캐릭터 입니다");
			return;
		}
		
		if (_MainUnit != null)
			Destroy(_MainUnit.gameObject);
		// Every swap resets the CharRoot scale to 1, so a scale typed into the panel must be
		// entered again after changing model.
		SetCharRootScale(1.0f);
		_MainUnit = null;
		
		CreateId = _id;
		
		if (bPc)
		{
			NetData.UnitData _pc = new NetData.UnitData();
			_pc.nCid = (int)CreateId;
			_pc.nCuid = 1;
			
			GameObject _obj = Instantiate(Resources.Load("Units/Unit")) as GameObject;
			_obj.transform.parent = CharRoot.transform;
			_obj.name = "UNIT_" + CreateId;
			Unit _pcObj = _obj.GetComponent<Unit>();
			_pcObj.transform.position = new Vector3(0.0f, 1.05f, 0.0f);
			_pcObj.transform.rotation = new Quaternion(0f, 0f, 0f, 1f);
			_pcObj.UnitLowID = (int)_classId;
			_pcObj.nSuid = 1;
			
			// The PC path builds the unit synchronously and registers it as NetData's main unit
			// data and CharacterMgr's leader before ChangeModel receives CreateId. UnitLowID takes
			// the class id, not the model id.
			Immortal<NetData>.instance.MainUnit = _pc;
			_pcObj.Init((byte)0, 0, _pc, eStatusType.PVE);
			_MainUnit = _pcObj;
			Immortal<CharacterMgr>.instance.Leader = _pcObj;
			
			_pcObj.ChangeModel(CreateId);
			_pcObj.StaticState(false, 0.1f);
		}
		else
		{
			NetData.EnemyData _enemy = new NetData.EnemyData();
			_enemy.nCid = (int)CreateId;
			
			// The monster path sets _MainUnit and the leader inside the SpawnEnemy callback, and
			// uses the monster id for both the name and UnitLowID.
			GameInfoBase.SpawnEnemy((byte)3, eUnitType.Enemy, _enemy, eStatusType.PVE, new Vector3(0.0f, 1.05f, 0.0f), Quaternion.identity, 
			(Unit pc)=>	{
				pc.transform.parent = CharRoot.transform;
				pc.name = "ENEMY_" + CreateId;
				pc.UnitLowID = (int)CreateId;
				pc.nSuid = 1;
				pc.StaticState(false, 0.1f);
				_MainUnit = pc;
				Immortal<CharacterMgr>.instance.Leader = pc;	
			});	
		}
		
		_MainUnit.CurCombo = 0;
		atkAnimLength = 0f;
		_MainUnit.AttackEnd = true;
		
		PlayAnimation(eAnimName.Anim_idle, false);
		
		if (GameInfo == null)
		{
			GameInfo = gameObject.AddComponent<GameInfoBase>();
		}
		
		// Clears the cached Animation so that the next PlayAnimation looks it up on the new unit.
		_Anim = null;
		_MainUnit.transform.FindChild("MinimapDot").gameObject.SetActive(false);
	}
	
	public void PlayAnimation(eAnimName eAni, bool bPc)
	{
		if (_MainUnit != null)
		{
			_MainUnit.TargetUnit = null;
			
			if (_Anim == null)
			{
				_Anim = _MainUnit.GetComponentInChildren<Animation>();
			}
			
			switch(eAni)
			{
				case eAnimName.Anim_attack1:
				case eAnimName.Anim_attack2:
				case eAnimName.Anim_attack3:
				case eAnimName.Anim_attack4:
					_MainUnit.TargetUnit = _TargetUnit;
					_MainUnit.CurCombo = 0;
					Attack(eAni, bPc);
					break;
				case eAnimName.Anim_skill1:
					this.Skill(eAni, bPc);
					break;
				case eAnimName.Anim_skill2:
					this.Skill(eAni, bPc);
					break;
				case eAnimName.Anim_skill3:
					this.Skill(eAni, bPc);
					break;
				case eAnimName.Anim_skill4:
					this.Skill(eAni, bPc);
					break;
				
				case eAnimName.Anim_die:
					Die(eAni, bPc);
					break;
				default:
					if (_Anim != null)
					{
						_Anim.Play(UnitAnimator.DefaultAniNameDic[eAni]);
					}
					break;
			}
		}
	}
	
	private void Attack(eAnimName eAni, bool bPc)
	{
			_MainUnit.UseSkillIdx = 0;
			_MainUnit.FirstAttackType = true;
			if(_MainUnit.TargetUnit != null)
				_MainUnit.LookAt(_MainUnit.TargetUnit.transform.position);
		eAnimName _eAni = eAni;
		if (bPc)
		{
			// PlayAnimation sets CurCombo to 0 just before this call, so a PC request plays
			// Anim_attack1 whichever attack was picked. A monster request plays the chosen clip.
			_eAni = eAnimName.Anim_attack1 + _MainUnit.CurCombo;
		}

		_MainUnit.ChangeState(UnitState.Attack);
			_MainUnit.PlayAnim(_eAni, false);
	}
	
	private void Skill(eAnimName eAni, bool bPc)
	{
		switch (eAni)
		{
		case eAnimName.Anim_skill1:
			_MainUnit.UseSkillIdx = 1;
			break;
		case eAnimName.Anim_skill2:
			_MainUnit.UseSkillIdx = 2;
			break;
		case eAnimName.Anim_skill3:
			_MainUnit.UseSkillIdx = 3;
			break;
		case eAnimName.Anim_skill4:
			_MainUnit.UseSkillIdx = 4;
			break;
		}
		// SKILL_START_TIME is public and static, so other code can read when the skill started.
		// The skill controller gets the index before the state changes to Skill.
		SKILL_START_TIME = Time.time;
		_MainUnit._SkillController.UseSkillUpdate(_MainUnit.UseSkillIdx);
		_MainUnit.ChangeState(UnitState.Skill);
		_MainUnit.PlayAnim(eAni, false);
	}
	
	private void Die(eAnimName eAni, bool bPc)
	{	
		_MainUnit.ChangeState(UnitState.Dying);
		_MainUnit.PlayAnim(eAni, false);
	}
}
