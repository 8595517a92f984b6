/*
 * Collects the units a skill ability can hit and sends the result on. GetTargetList builds
 * candidates from the ability's applyTarget code. ActiveSkill keeps only candidates inside the
 * ability's angle and reach and caps them at targetCount. ApplySkill then acts by skill type:
 * local prologue damage, a server UseSkill request, or one projectile per target. Callers such as
 * the skill scripts call ActiveSkill once per ability when an animation event fires.
 */
using System.Collections.Generic;
using UnityEngine;

public class SkillAbility
{
	public static bool SkillDebugMode = true;

	/// <summary>
	/// Code 0 returns only the caster. Code 1 puts the caster's current target first, if it is
	/// usable and not the caster, then adds the other live targets. Code 2 returns the live team
	/// list. Any other code returns an empty list.
	/// </summary>
	public static List<Unit> GetTargetList(byte ApplyTarget, Unit _Caster)
	{
		List<Unit> _TargetUnit = new List<Unit>();

		switch (ApplyTarget)
		{
		case 0:
			{
				_TargetUnit.Add(_Caster);
			}	                        
			break;
		case 1:
			{
				// Putting the current target first means the targetCount cap in ActiveSkill keeps
				// it ahead of the other candidates.
				if (_Caster.TargetUnit != null && _Caster.TargetUnit.Usable && _Caster.TargetUnit.nSuid != _Caster.nSuid)
				{
					_TargetUnit.Add(_Caster.TargetUnit);
				}
				
				List<SelectUnitData> _SelectTarget = Immortal<CharacterMgr>.instance.GetLiveTarget(_Caster, Vector3.zero, true);
				
				for (int index = 0 ; index < _SelectTarget.Count ; ++index)
				{
					// The unbraced if skips the current target in this loop, so it is never listed
					// twice. It is skipped even when the check above left it out.
					if(_Caster.TargetUnit != null )
					if (_SelectTarget[index].Owner.nSuid == _Caster.TargetUnit.nSuid)
						continue;
					
					_TargetUnit.Add(_SelectTarget[index].Owner);
				}
			}	                      
			break;
		case 2:
			{
				// This replaces the list, so the caller gets back the list CharacterMgr returned.
				_TargetUnit = Immortal<CharacterMgr>.instance.GetLiveMyTeam(_Caster);
			}	                       
			break;
		}
	
		return _TargetUnit;
	}

	public struct SelectUnitData
	{
		public float magnitude;
		public Unit Owner;
	}

	public static List<Unit> ActiveSkill(Unit _Caster, SkillTablesLowData.InfoInfo _ActionInfo, SkillTablesLowData.AbilityInfo _AbilityInfo, bool normal = false, bool NotUseSkill = false)
	{
		// Reach is the attack range for normal attacks, or the action range otherwise, plus the
		// ability radius. For example, AtkRange 5 plus radius 2 gives 7.
		ushort _Length = normal ? (ushort)(_Caster.CharInfo.AtkRange + _AbilityInfo.radius) : (ushort)(_ActionInfo.range + _AbilityInfo.radius);

		List<SelectUnitData> _SelectTarget = new List<SelectUnitData>();
		List<Unit> _TargetUnit = GetTargetList(_AbilityInfo.applyTarget, _Caster);

		for (int index = 0 ; index < _TargetUnit.Count ; ++index)
		{
			if (_Caster == null || _Caster.cachedTransform == null || _TargetUnit[index] == null || _TargetUnit[index].cachedTransform == null)
				continue;

			// A unit on the caster's exact position, such as the caster itself under applyTarget
			// 0, skips the angle test because there is no direction to measure.
			if (_Caster.cachedTransform.position != _TargetUnit[index].cachedTransform.position)
			{
				if (!MathHelper.InAngle(_Caster.cachedTransform.forward.normalized, _Caster.cachedTransform.position, _TargetUnit[index].cachedTransform.position, _AbilityInfo.angle))
					continue;
			}

            // The range test gets the caster-to-target offset, the reach, and both units' radii.
            if (!MathHelper.IsInRange(_TargetUnit[index].cachedTransform.position - _Caster.cachedTransform.position, _Length, _Caster.CharInfo.radius, _TargetUnit[index].CharInfo.radius))
				continue;

			SelectUnitData _Select = new SelectUnitData();
			_Select.Owner = _TargetUnit[index];

			_SelectTarget.Add(_Select);
		}

		List<Unit> finalTarget = new List<Unit>();

		// A targetCount of 0 is read as 99. With targetCount 3 and five candidates, only the first
		// three in list order are kept.
		int count = _AbilityInfo.targetCount == 0 ? 99 : _AbilityInfo.targetCount;

		for (int index = 0; index < _SelectTarget.Count; ++index)
		{
			finalTarget.Add(_SelectTarget[index].Owner);
			--count;
			if (count <= 0)
				break;
		}

		// NotUseSkill lets a caller get the filtered targets without applying the skill.
		if (finalTarget.Count > 0 && !NotUseSkill)
		{
			ApplySkill(_Caster, finalTarget, _ActionInfo, _AbilityInfo, normal);
		}

		return finalTarget;
	}

	public static void ApplySkill(Unit _Caster, List<Unit> _Targets, SkillTablesLowData.InfoInfo _ActionInfo, SkillTablesLowData.AbilityInfo _AbilityInfo, bool normal = false)
	{
		List<uint> _TargetUid = new List<uint>();

		for (int index = 0; index < _Targets.Count; ++index)
		{
			_TargetUid.Add((uint)_Targets[index].nSuid);
		}

		switch ((SkillType)_AbilityInfo.skillType)
		{
		case SkillType.Attack:
		{
			// In network mode only the main unit acts. Other units leave the case here and do not
			// turn to face the target.
			if(GameInfoBase.NewtorkMode && !_Caster.IsMain) break;

			if(PrologueMgr.PrologueActive())
			{
				// Prologue damage is factorRate times PVE attack, varied by ±5%. For example, 1.5
				// × 100 gives a value between 142.5 and 157.5, truncated to int. Every target
				// takes the same roll.
				float Dam = _AbilityInfo.factorRate * _Caster.MainUnitData._CharStatInfo[eStatusType.PVE].fAtk;
				Dam = UnityEngine.Random.Range(Dam * 0.95f, Dam * 1.05f);
				for(int i = 0; i < _Targets.Count; ++i)
				 Immortal<PrologueMgr>.instance.TakeDam(_Caster, _Targets[i], (int)Dam); 
			}
			else
				Immortal<MClient>.instance.UseSkill((uint)_Caster.nSuid, _AbilityInfo.skillIdx, _AbilityInfo.notiIdx, _TargetUid);
			
			// When called from ActiveSkill the list has at least one unit, so index 0 exists.
			_Caster.cachedTransform.LookAt(_Targets[0].cachedTransform.position);
		}
			break;
		case SkillType.Projecttile:
		{
			// Projectiles spawn locally for every target with no network check, and the caster
			// ends up facing the last target.
			for (int index = 0; index < _Targets.Count; ++index)
			{
				G_GameInfo.SpawnProjectile(Immortal<LowDataMgr>.instance.GetProjecttileInfo(_AbilityInfo.callAbilityIdx), _ActionInfo, _AbilityInfo, _Caster, _Targets[index], normal);
			}
			_Caster.cachedTransform.LookAt(_Targets[_Targets.Count - 1].cachedTransform.position);
		}
			break;
		// Buff, Provoke, AddMp and Heal all send the same UseSkill request with the target ids.
		case SkillType.Buff:
		case SkillType.Provoke:
		case SkillType.AddMp:
		{
			if(GameInfoBase.NewtorkMode && !_Caster.IsMain)break;
			Immortal<MClient>.instance.UseSkill((uint)_Caster.nSuid, _AbilityInfo.skillIdx, _AbilityInfo.notiIdx, _TargetUid);
		}
			break;
		case SkillType.Heal:
		{
			if(GameInfoBase.NewtorkMode && !_Caster.IsMain)break;
			Immortal<MClient>.instance.UseSkill((uint)_Caster.nSuid, _AbilityInfo.skillIdx, _AbilityInfo.notiIdx, _TargetUid);
		}
			break;
		}
	}
}
