/*
 * Runs three skills picked by UseSkillIdx, after the same selected-skill and view checks as the
 * other skill scripts. Skill 5 pushes the unit backwards over a set distance and sends its
 * position through MClient.ChangeState while the unit is main, then activates its ability where it
 * stops. Skill 6 fires a chain of projectiles after the animation event, one per target up to
 * targetCount. Skill 7 spawns one projectile on the animation event and passes its end-of-flight
 * targets to MClient.UseSkill. EndSkill clears any pending animation callback, so a skill that
 * ended early does not fire from a later event.
 */
using UnityEngine;

public class SkillScript_2120 : SkillScriptBase
{
	public SkillScript_2120()
	{
	}

	public override void StartSkill()
	{
		base.StartSkill();
		if (this.parent.cachedTransform == null || this.parent._SkillController == null || this.parent._SkillController.SelectSkill == null)
		{
			return;
		}
		if (!Immortal<CharacterMgr>.instance.GetResourcesView(this.parent.cachedTransform.position, 35f))
		{
			return;
		}
		int useSkillIdx = this.parent.UseSkillIdx;
		if (useSkillIdx != 5)
		{
			if (useSkillIdx != 6)
			{
				if (useSkillIdx == 7)
				{
					base.StartCoroutine(this.SkillUpdate_7());
				}
			}
			else
			{
				base.StartCoroutine(this.SkillUpdate_6());
			}
		}
		else
		{
			base.StartCoroutine(this.SkillUpdate_5());
		}
	}

	public override void EndSkill()
	{
		base.EndSkill();
		if (this.parent != null && this.parent._AniEvent != null)
		{
			this.parent._AniEvent.callBack = null;
		}
	}

	public override void CachedUpdate()
	{
		base.CachedUpdate();
	}

	private System.Collections.IEnumerator SkillUpdate_5()
	{
		SkillTablesLowData.InfoInfo _Actioninfo = this.parent._SkillController.SelectSkill.Actioninfo;
		SkillTablesLowData.AbilityInfo _SkillAbility = this.parent._SkillController.SelectSkill.SkillAbilityInfo[0];
		string strEffectName = this.parent._ResourceInfo.resourceFile + "_skill_05_01";
		if (this.parent.ModelName.Contains("_cos_"))
		{
			if (this.parent.MainUnitData.nCid == 2110u)
			{
				strEffectName += "_bard_80";
			}
			else if (this.parent.MainUnitData.nCid == 2120u)
			{
				strEffectName += "_bowmaster_80";
			}
		}
		this.parent.SpawnSkillEffect(UnitState.Skill, strEffectName, null, null, 1f, 0, this.parent.cachedTransform);
		strEffectName = this.parent._ResourceInfo.resourceFile + "_skill_05_02";
		this.parent.SpawnSkillEffect(UnitState.Skill, strEffectName, this.parent.cachedTransform, null, 1f, 0, null);
		// The backward movement starts 0.2 s after the effects spawn.
		yield return new WaitForSeconds(0.2f);
		float dis = 0f;
		float SendServerPosDelay = 0.1f;
		for (;;)
		{
			if (this.parent == null)
			{
				yield break;
			}
			// The unit moves at 3× its move speed (2 × 1.5), but dis grows at only 2×, so the 5.5
			// limit is reached after about 8.25 units of travel. E.g. with move speed 4, dis grows
			// 8 per second, so the move takes about 0.69 s and covers 12 × 0.69 ≈ 8.25.
			float MoveSpeed = this.parent.MainUnitData._CharStatInfo[eStatusType.PVE].MoveSpeed * 2f;
			this.parent.cachedTransform.position -= this.parent.cachedTransform.forward * (MoveSpeed * 1.5f * Time.deltaTime);
			dis += MoveSpeed * Time.deltaTime;
			if (this.parent.IsMain)
			{
				// The position is sent at most every 0.1 s during the move, and once more after it
				// so the final spot is reported.
				SendServerPosDelay -= Time.deltaTime;
				if (SendServerPosDelay <= 0f)
				{
					SendServerPosDelay = 0.1f;
					MClient instance = Immortal<MClient>.instance;
					int playerServerIdx = 999;
					System.Collections.Generic.List<float> list = new System.Collections.Generic.List<float>();
					list.Add(0f);
					instance.ChangeState((uint)playerServerIdx, list, this.parent.cachedTransform.position, this.parent.Angle);
				}
			}
			if (dis > 5.5f)
			{
				break;
			}
			yield return null;
		}
		if (this.parent.IsMain)
		{
			MClient instance2 = Immortal<MClient>.instance;
			int playerServerIdx = 999;
			System.Collections.Generic.List<float> list = new System.Collections.Generic.List<float>();
			list.Add(0f);
			instance2.ChangeState((uint)playerServerIdx, list, this.parent.cachedTransform.position, this.parent.Angle);
		}
		// The ability fires once, after the move ends; if parent became null the coroutine has
		// already stopped and it does not fire.
		SkillAbility.ActiveSkill(this.parent, _Actioninfo, _SkillAbility, false, false);
		yield return null;
	}

	private System.Collections.IEnumerator SkillUpdate_6()
	{
		SkillTablesLowData.InfoInfo _Actioninfo = this.parent._SkillController.SelectSkill.Actioninfo;
		System.Collections.Generic.List<SkillTablesLowData.AbilityInfo> _SkillAbilitys = this.parent._SkillController.SelectSkill.SkillAbilityInfo;
		bool NextStep = false;
		this.parent._AniEvent.callBack = delegate(int idx)
		{
			NextStep = true;
			this.parent._AniEvent.callBack = null;
		};
		// The projectiles start only after the animation callback sets NextStep.
		while (!NextStep)
		{
			yield return null;
		}
		// Shots take targets from the front of ActiveSkill's result and remove each target used.
		// When the list empties it is requested again, and the loop ends if it is still empty.
		// E.g. with targetCount 3 and two targets, shots 1 and 2 use the first list and shot 3
		// uses a new one.
		System.Collections.Generic.List<Unit> UseTargetList = SkillAbility.ActiveSkill(this.parent, _Actioninfo, _SkillAbilitys[0], false, true);
		for (int i = 0; i < _SkillAbilitys[0].targetCount; i++)
		{
			if (UseTargetList.Count == 0)
			{
				UseTargetList = SkillAbility.ActiveSkill(this.parent, _Actioninfo, _SkillAbilitys[0], false, true);
			}
			if (UseTargetList.Count == 0)
			{
				break;
			}
			// The first projectile uses ability 0 and the rest use ability 1, all built from
			// ability 0's projectile info.
			if (i == 0)
			{
				G_GameInfo.SpawnProjectile(Immortal<LowDataMgr>.instance.GetProjecttileInfo(_SkillAbilitys[0].callAbilityIdx), _Actioninfo, _SkillAbilitys[0], this.parent, UseTargetList[0], false);
			}
			else
			{
				G_GameInfo.SpawnProjectile(Immortal<LowDataMgr>.instance.GetProjecttileInfo(_SkillAbilitys[0].callAbilityIdx), _Actioninfo, _SkillAbilitys[1], this.parent, UseTargetList[0], false);
			}
			UseTargetList.RemoveAt(0);
			// Shots are 0.05 s apart.
			yield return new WaitForSeconds(0.05f);
			if (this.parent == null)
			{
				yield break;
			}
		}
		yield return null;
	}

	private System.Collections.IEnumerator SkillUpdate_7()
	{
		ProjectTile _ProjectTile = null;
		SkillTablesLowData.InfoInfo _Actioninfo = this.parent._SkillController.SelectSkill.Actioninfo;
		System.Collections.Generic.List<SkillTablesLowData.AbilityInfo> _SkillAbilitys = this.parent._SkillController.SelectSkill.SkillAbilityInfo;
		this.parent._AniEvent.callBack = delegate(int idx)
		{
			_ProjectTile = G_GameInfo.SpawnProjectile(Immortal<LowDataMgr>.instance.GetProjecttileInfo(_SkillAbilitys[0].callAbilityIdx), _Actioninfo, _SkillAbilitys[0], this.parent, null, false);
			this.parent._AniEvent.callBack = null;
		};
		// The coroutine waits here until the animation callback has spawned the projectile.
		while (_ProjectTile == null)
		{
			yield return null;
		}
		// This condition comes down to !NewtorkMode || IsMain, so the hit report is attached only
		// offline or on the main unit.
		if (_ProjectTile != null && ((!GameInfoBase.NewtorkMode || (GameInfoBase.NewtorkMode && this.parent.IsMain)) || !GameInfoBase.NewtorkMode))
		{
			System.Collections.Generic.List<uint> ExplosionLists = new System.Collections.Generic.List<uint>();
			_ProjectTile.EndCustomUpdate = delegate(int count, System.Collections.Generic.List<uint> targetList)
			{
				if (this.parent != null && this.parent.Usable)
				{
					// A count of 1 reports ability 0's skill and notiIdx; any other count reports
					// ability 1's.
					if (count == 1)
					{
						Immortal<MClient>.instance.UseSkill((uint)this.parent.nSuid, _SkillAbilitys[0].skillIdx, _SkillAbilitys[0].notiIdx, targetList, null);
					}
					else
					{
						Immortal<MClient>.instance.UseSkill((uint)this.parent.nSuid, _SkillAbilitys[1].skillIdx, _SkillAbilitys[1].notiIdx, targetList, null);
					}
				}
			};
		}
		// The coroutine stays alive until the projectile is destroyed or its object is
		// deactivated.
		while (!(_ProjectTile == null) && _ProjectTile.gameObject.activeSelf)
		{
			yield return null;
		}
		yield return null;
	}
}
