/*
 * Flies a spawned projectile each frame and reports the units it hits. Init must run first: it
 * resets the per-shot state that Update reads. The penetrate setting picks the mode. With 0 the
 * projectile homes on one target and reports on arrival; with 1 it flies straight ahead and
 * reports new units within range every frame until its distance runs out. Hits go to a custom
 * callback if one is set, or else to a prologue damage call or a skill request. MyDestroy clears
 * Live, which stops Update and the pending model spawn, then pools or destroys the object and its
 * model.
 */
using UnityEngine;
using System.Collections.Generic;
using PathologicalGames;

public class ProjectTile : MonoBehaviour {
	public Unit Caster;
	public Unit Target;
	private SkillTablesLowData.InfoInfo ActionInfo;
	private SkillTablesLowData.ProjectileInfo projecttile;
	private SkillTablesLowData.AbilityInfo AbilityInfo;

	public Transform cachedTransform;

	/// <summary>
	/// Ids already hit in penetrate mode over the whole flight. Only Init clears it, so a unit is
	/// not reported again on later frames.
	/// </summary>
	private List<uint> TakeLists = new List<uint> ();
	private bool Live;
	private float MaxDistance;
	private GameObject Model;

	/// <summary>
	/// Pre-incremented before each callback call, so the first call passes 1.
	/// </summary>
	private int EndCount = 0;

	private List<uint> targetList = new List<uint>();
	private List<Unit> SelectTargets = new List<Unit>();


	/// <summary>
	/// When set, replaces the skill or prologue hit report. In homing mode it also replaces the
	/// self-destroy on arrival. Init nulls it, so assign it after Init.
	/// </summary>
	public System.Action<int, List<uint>> EndCustomUpdate;

	void Awake()
	{
		cachedTransform = transform;
	}
	void OnDestroy()
	{
		cachedTransform = null;
	}

	public void Init(SkillTablesLowData.ProjectileInfo _projecttile, SkillTablesLowData.InfoInfo _ActionInfo, SkillTablesLowData.AbilityInfo _AbilityInfo, Unit owner, Unit target, bool normal = false)
	{
		this.EndCustomUpdate = null;
		this.EndCount = 0;
		this.projecttile = _projecttile;
		this.ActionInfo = _ActionInfo;
		this.AbilityInfo = _AbilityInfo;
		this.Caster = owner;
		this.Target = target;
		this.Live = true;
		this.MaxDistance = this.projecttile.maxDistance;
		this.TakeLists.Clear ();

		this.CreateModel ();
	}
		
	private void CreateModel()
	{
		//Effect
		if (Immortal<CharacterMgr>.instance.GetResourcesView(transform.position, 35f) == false || Camera.main == null) {
			return;
		}

		string path = "Projectile/" + Caster._ResourceInfo.resourceFile + "/" + this.projecttile.prefab;
		G_GameInfo.SpawnEffect ( path
		                                                            , 1.0f
		                                                            , cachedTransform
		                                                            , cachedTransform
		                                                          , delegate(Transform _model)
		{
				// The spawn may finish after MyDestroy has run. The model is then released at once
				// instead of being kept.
				if(Live == false)
				{
					FxMakerPoolItem poolItem = _model.GetComponent<FxMakerPoolItem>();
					if(poolItem != null)
					{
						poolItem.ManualDespawn();						
					}
					else
					{
						Destroy(_model.gameObject);
					}
					return;
				}

				this.Model = _model.gameObject;
		},true);
	}
	void Update()
	{
		if (Live == false)
			return;
		
		if (Caster != null && Caster.Usable == true && !object.ReferenceEquals(Caster, null)) 
		{
			// Homing needs a usable target. Losing the target, or a penetrate value other than 0
			// or 1, ends the projectile.
			if (projecttile.penetrate == 0 && Target != null && !object.ReferenceEquals(Target, null) && Target.Usable == true)
			{
				this.MoveUpdate();
			} 
			else if (projecttile.penetrate == 1) 
			{
				MoveUpdate_Penetrate ();
			} 
			else 
			{
				this.MyDestroy();
			}
		}
		else
		{
			this.MyDestroy();
		}
	}
	private void MoveUpdate()
	{
		BoxCollider boxCollider = Target._BoxCollider;
		// Aims at half the collider height above the target's pivot, or 1 unit up when there is no
		// collider.
		float targetHalfHeight = boxCollider != null ? boxCollider.bounds.size.y / 2.0f : 1f;
		if (targetHalfHeight < 0) 
		{
			targetHalfHeight *= -1;
		}
		Vector3 targetPos = Target.cachedTransform.position;
		targetPos.y += targetHalfHeight;
		Vector3 dircetion = (targetPos - (cachedTransform.position)).normalized;
		// Projectiles from non-main normal units fly 10% faster, for example moveSpeed 10 becomes
		// 11.
		float moveSpeed = (int)Caster.UnitType == (int)UNIT_TYPE.NORMAL && !Caster.IsMain ? projecttile.moveSpeed * 1.10f : projecttile.moveSpeed;

		cachedTransform.position += dircetion * (moveSpeed * Time.deltaTime);
		cachedTransform.LookAt(targetPos);

		// Arrival is accepted within 1.2 frame steps so the projectile doesn't overshoot. For
		// example, speed 10 and deltaTime 0.02 give a step of 0.2, so a hit counts within 0.24.
		if (Vector3.Distance (targetPos, cachedTransform.position) <= moveSpeed * Time.deltaTime * 1.2f) 
		{
			List<uint> targetLists = new List<uint> ();
			targetLists.Add ((uint)Target.nSuid);
			// Extra units beyond the primary target: targetCount 3 allows 2 more. The first unit
			// farther than trueRange stops the search, so units after it in the list are never
			// checked.
			int pierce = this.projecttile.targetCount - 1;
			if (pierce > 0) 
			{
				List<Unit> Targets = GetTargetList ( AbilityInfo.applyTarget);
				for(int i = 0 ; i < Targets.Count ; i ++)
				{
					if(Targets[i].nSuid == Target.nSuid)
						continue;
					
					if(Vector3.Distance(this.transform.position , Targets[i].cachedTransform.position) > projecttile.trueRange)
						break;
					
					targetLists.Add ((uint)Targets[i].nSuid);
					pierce--;
					if(pierce <= 0)
						break;
				}
			}


			if(EndCustomUpdate == null)
			{
				// Only a local game, or the main caster in network mode, reports the hit.
				if(GameInfoBase.NewtorkMode == false || (GameInfoBase.NewtorkMode == true && Caster.IsMain == true))
				{
					if(PrologueMgr.PrologueActive() == true)
					{
						// Damage is factorRate times PVE attack, varied by ±5% and truncated to
						// int. For example, 2 × 100 gives a value from 190 to 210.
						float Damage = (float)AbilityInfo.factorRate * Caster.MainUnitData._CharStatInfo[eStatusType.PVE].fAtk;
						Immortal<PrologueMgr>.instance.TakeDam(Caster, Target
							, (int)UnityEngine.Random.Range(Damage * 0.95f, Damage * 1.05f));
					}
					else
					{
						Immortal<MClient>.instance.UseSkill ((uint)Caster.nSuid, AbilityInfo.skillIdx, AbilityInfo.notiIdx, targetLists, null);
					}
				}
			}

			if(ActionInfo != null)
			{
				// An effectTarget of "0" means no hit effect.
				if(AbilityInfo.effectTarget != "0")
				{
					Caster.SpawnSkillEffect(UnitState.End, Caster._ResourceInfo.resourceFile + "_" + AbilityInfo.effectTarget, null, delegate(Transform trn ) 
					{
						trn.transform.position = Target.cachedTransform.position;
						trn.transform.rotation = Target.cachedTransform.rotation;
					}, 1, 0, null);
				}
			}

			if(EndCustomUpdate != null)
			{
				// The projectile stays alive and keeps homing, so the callback's owner decides
				// when it ends.
				EndCustomUpdate (++EndCount, targetLists);
			}
			else
			{
				this.MyDestroy();
			}
		}
	}
	private void MoveUpdate_Penetrate()
	{
		float moveSpeed = (int)Caster.UnitType == (int)UNIT_TYPE.NORMAL && !Caster.IsMain ? projecttile.moveSpeed * 1.10f : projecttile.moveSpeed;

		// Flies along its current facing, which is set by whoever placed it.
		cachedTransform.position += cachedTransform.forward * (moveSpeed * Time.deltaTime);
		cachedTransform.LookAt ( cachedTransform.position + cachedTransform.forward * 1.0f);

		// These lists only hold this frame's new hits; TakeLists keeps the history.
		targetList.Clear();
		SelectTargets.Clear ();
		if(GameInfoBase.NewtorkMode == false || (GameInfoBase.NewtorkMode == true && Caster.IsMain == true))
		{
			List<Unit> Targets = GetTargetList ( AbilityInfo.applyTarget);
			for(int i = 0 ; i < Targets.Count ; i ++)
			{
				if(TakeLists.Find(delegate(uint data) {
					return (long)data == Targets[i].nSuid;
				}) != 0)
					continue;

				if(Vector3.Distance(this.transform.position , Targets[i].cachedTransform.position) > projecttile.trueRange)
					break;
				
				targetList.Add ((uint)Targets[i].nSuid);
				TakeLists.Add ((uint)Targets[i].nSuid);
				SelectTargets.Add (Targets [i]);
			}

			if(EndCustomUpdate == null)
			{
				if (targetList.Count > 0)
				{
					Immortal<MClient>.instance.UseSkill ((uint)Caster.nSuid, AbilityInfo.skillIdx, AbilityInfo.notiIdx, targetList, null);
				}
			}

			if(EndCustomUpdate != null)
			{
				if (targetList.Count > 0)
				{
					EndCustomUpdate (++EndCount, targetList);
				}
			}
		}

		if(ActionInfo != null)
		{
			if(AbilityInfo.effectTarget != "0")
			{
				for(int i = 0 ; i < SelectTargets.Count ; i ++)
				{
					Caster.SpawnSkillEffect(UnitState.End, Caster._ResourceInfo.resourceFile + "_" + AbilityInfo.effectTarget, SelectTargets[i].cachedTransform, null , 1, 0, null);
				}
			}
		}

		// Range is used up by distance travelled. For example, maxDistance 20 at speed 10 lasts
		// about 2 seconds.
		MaxDistance -= moveSpeed * Time.deltaTime;
		if (MaxDistance <= 0)
		{
			this.MyDestroy();
		}
	}
	public void MyDestroy()
	{
		// Unity's overloaded null check catches an object that is already destroyed.
		if (this == null) 
		{
			return;
		}

		// Clears the callback and Live first, so a later Update or model spawn callback does
		// nothing.
		this.EndCustomUpdate = null;
		this.Live = false;
		if (PoolManager.Pools != null && PoolManager.Pools ["Orgprojectile"] != null && PoolManager.Pools ["Orgprojectile"].IsSpawned (gameObject.transform)) 
		{
			PoolManager.Pools ["Orgprojectile"].Despawn (gameObject.transform, PoolManager.Pools ["Orgprojectile"].group);
		} 
		else
		{
			Destroy (gameObject);
		}

		if(Model != null )
		{
			FxMakerPoolItem poolItem = Model.GetComponent<FxMakerPoolItem>();
			if(poolItem != null)
			{
				poolItem.ManualDespawn();						
			}
			else
			{
				Destroy(Model);
			}
			Model = null;
		}
	}

	/// <summary>
	/// applyTarget 1 collects the owners from GetLiveTarget around the projectile; 2 uses the
	/// caster's team list. Any other value gives an empty list, so there are no extra hits.
	/// </summary>
	public List<Unit> GetTargetList(byte ApplyTarget)
	{
		List<Unit> Targets = new List<Unit> ();

		switch (ApplyTarget) 
		{
		case 1:
			List<SkillAbility.SelectUnitData> list = Immortal<CharacterMgr>.instance.GetLiveTarget (Caster, transform.position, true);
			for (int i = 0; i < list.Count; ++i) 
			{
				Targets.Add (list [i].Owner);
			}
			break;
		case 2:
			Targets = Immortal<CharacterMgr>.instance.GetLiveMyTeam (Caster);
			break;
		}

		return Targets;
	}
}
