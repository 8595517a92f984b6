/*
 * Skill behaviour for one unit type, adding staged logic for skills 5, 6 and 7 on top of the base
 * start. After base.StartSkill it stops unless the caster has a transform, a skill controller and
 * a selected skill, and GetResourcesView at radius 35 succeeds. Skill 5 hooks two abilities onto
 * the animation event, skill 6 charges at the target and then strikes, and skill 7 plays three
 * phases around a buff timer. Skills 6 and 7 set NotUpdate so the base idle check cannot end them
 * between phases. Abilities are applied only offline or by the main unit.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SkillScript_1110 : SkillScriptBase
{
	public override void StartSkill()
	{
		base.StartSkill();

		// The base animation, effects and sound have already started even when this returns early.
		if (parent.cachedTransform == null || parent._SkillController == null || parent._SkillController.SelectSkill == null
		    || Immortal<CharacterMgr>.instance.GetResourcesView(parent.cachedTransform.position, 35.0f) == false)
			return;
		

		if (parent.UseSkillIdx == 5)
		{
			StartCoroutine(SkillUpdate_5());
		}
		else if (parent.UseSkillIdx == 6)
		{
			StartCoroutine(SkillUpdate_6());
		}
		else if (parent.UseSkillIdx == 7)
		{
			StartCoroutine(SkillUpdate_7());
		}
	}

	public override void EndSkill()
	{
		base.EndSkill();
	}

	public override void CachedUpdate()
	{
		base.CachedUpdate();
	}

	IEnumerator SkillUpdate_5()
	{
		SkillTablesLowData.InfoInfo _Actioninfo = parent._SkillController.SelectSkill.Actioninfo;
		List<SkillTablesLowData.AbilityInfo> _SkillAbilitys = parent._SkillController.SelectSkill.SkillAbilityInfo;

		// Both abilities fire each time the animation event runs, so the selected skill needs at
		// least two ability entries. This callback stays set until EndSkill clears it.
		if (!GameInfoBase.NewtorkMode || (GameInfoBase.NewtorkMode && parent.IsMain))
			parent._AniEvent.callBack = (int idx)=>
					{
						SkillAbility.ActiveSkill(parent, _Actioninfo, _SkillAbilitys[0]);
						SkillAbility.ActiveSkill(parent, _Actioninfo, _SkillAbilitys[1]);
					};

		yield return null;
	}

	IEnumerator SkillUpdate_6()
	{
		// Holds off the base idle check while the staged clips play.
		NotUpdate = true;
		SkillTablesLowData.InfoInfo _Actioninfo = parent._SkillController.SelectSkill.Actioninfo;
		SkillTablesLowData.AbilityInfo _SkillAbility = parent._SkillController.SelectSkill.SkillAbilityInfo[0];
		SkillTablesLowData.AbilityInfo _SkillAbility_Buff = parent._SkillController.SelectSkill.SkillAbilityInfo[1];
		
		parent.Animator.PlayAnim("skill_06_01", eAnimName.Anim_skill6, false, 0.1f);
		string strEffectName = parent._ResourceInfo.resourceFile + "_skill_06_01";
		// Costume models get a suffix chosen by nCid. Other nCid values get no suffix.
		if (parent.ModelName.Contains("_cos_"))
		{
			if (parent.MainUnitData.nCid == 1110)
                strEffectName += "_paladin_80";
            else if (parent.MainUnitData.nCid == 1120)
                strEffectName += "_swordmaster_80";

		}
		Transform Effect = null;
		// The callback stores the spawned effect so every exit path can destroy it. The null
		// checks cover the case where it was never set.
		parent.SpawnSkillEffect(UnitState.Skill, strEffectName, parent.cachedTransform, (effect)=> {Effect = effect;});
		 
		yield return new WaitForSeconds(0.2f);
		 
		float dis = 0.0f;
		float SendServerPosDelay = 0.1f;
		// Each frame the unit moves forward at 6 times its PVE MoveSpeed. At MoveSpeed 4 that is
		// 24 units/s, so the 12-unit cap is reached after 0.5 s.
		while (true)
		{
			// If the target is lost, the charge ends with no strike: the unit goes idle, releases
			// NotUpdate and removes the effect.
			if (parent == null || parent.TargetUnit == null || !parent.TargetUnit.Usable)
			{
				parent.PlayAnim(eAnimName.Anim_idle, false, 0.1f);
				NotUpdate = false;
				
				if (Effect != null)
					Destroy(Effect.gameObject);
				
				yield break;
			}
			
			float MoveSpeed = parent.MainUnitData._CharStatInfo[eStatusType.PVE].MoveSpeed * 6.0f;
			
			parent.cachedTransform.position += parent.cachedTransform.forward * (MoveSpeed * Time.deltaTime);
			dis += MoveSpeed * Time.deltaTime;

			// Position is sent with state code 999 about every 0.1 s while charging.
			if (!GameInfoBase.NewtorkMode || (GameInfoBase.NewtorkMode && parent.IsMain))
			{
				SendServerPosDelay -= Time.deltaTime;
				if (SendServerPosDelay <= 0.0f)
				{
					SendServerPosDelay = 0.1f;
					Immortal<MClient>.instance.ChangeState(999, new List<float>() { 0.0f }, parent.cachedTransform.position, parent.Angle);
				}
			}
			
			// Getting within 3 units of the target ends the charge and starts the strike.
			if (Vector3.Distance(parent.cachedTransform.position, parent.TargetUnit.cachedTransform.position) < 3.0f)
				break;
			
			// Travelling more than 12 units cancels the skill the same way as losing the target.
			if (dis > 12.0f)
			{
				parent.PlayAnim(eAnimName.Anim_idle, false, 0.1f);
				NotUpdate = false;
				
				if (Effect != null)
					Destroy(Effect.gameObject);
				
				yield break;
			}
			
			yield return null;
		}
		 
		if (Effect != null)
			Destroy(Effect.gameObject);

		// The stop position is sent once more, so the last report matches where the charge ended.
		if (!GameInfoBase.NewtorkMode || (GameInfoBase.NewtorkMode && parent.IsMain))
			Immortal<MClient>.instance.ChangeState(999, new List<float>() { 0.0f }, parent.cachedTransform.position, parent.Angle);
		 
		parent.Animator.PlayAnim("skill_06_02", eAnimName.Anim_skill6, false, 0.1f);
		strEffectName = parent._ResourceInfo.resourceFile + "_skill_06_02";
		if (parent.ModelName.Contains("_cos_"))
		{
			if (parent.MainUnitData.nCid == 1110)
                strEffectName += "_paladin_80";
            else if (parent.MainUnitData.nCid == 1120)
                strEffectName += "_swordmaster_80";
		}
		parent.SpawnSkillEffect(UnitState.Skill, strEffectName, parent.cachedTransform, (effect)=> {Effect = effect;});
		
		if (!GameInfoBase.NewtorkMode || (GameInfoBase.NewtorkMode && parent.IsMain))
			parent._AniEvent.callBack = (int idx)=>
					{
						SkillAbility.ActiveSkill(parent, _Actioninfo, _SkillAbility);
						SkillAbility.ActiveSkill(parent, _Actioninfo, _SkillAbility_Buff);

						parent._AniEvent.callBack = null;

					};

		// After 0.6 s NotUpdate is released, so the base check can end the skill. The effect
		// destroyed here is the strike effect stored by the second spawn.
		yield return new WaitForSeconds(0.6f);
		 
		NotUpdate = false;
		if (Effect != null)
			Destroy(Effect.gameObject);

		yield return null;
	}

	IEnumerator SkillUpdate_7()
	{
		NotUpdate = true;
		// Collects the effects from all three phases so they can be destroyed together.
		List<Transform> Effect = new List<Transform>();
		
		SkillTablesLowData.InfoInfo _Actioninfo = parent._SkillController.SelectSkill.Actioninfo;
		List<SkillTablesLowData.AbilityInfo> _SkillAbilitys = parent._SkillController.SelectSkill.SkillAbilityInfo;
		
		parent.Animator.PlayAnim("skill_07_01", eAnimName.Anim_skill7, false, 0.1f);
		string strEffectName = parent._ResourceInfo.resourceFile + "_skill_07_01";
		if (parent.ModelName.Contains("_cos_"))
		{
			if (parent.MainUnitData.nCid == 1110)
                strEffectName += "_paladin_80";
            else if (parent.MainUnitData.nCid == 1120)
                strEffectName += "_swordmaster_80";
		}
		parent.SpawnSkillEffect(UnitState.Skill, strEffectName, parent.cachedTransform, (effect)=> {Effect.Add(effect);});
		 
		// Waits for the first clip to finish. If the Animator or Animation is missing, the
		// coroutine exits at once.
		while (true)
		{
			if (parent.Animator == null || parent.Animator.Animation == null)
			{
				yield break;
			}
			else
			{
				if (!parent.Animator.Animation.isPlaying)
					break;
			}

			yield return null;
		}
		 
		parent.Animator.PlayAnim("skill_07_02", eAnimName.Anim_skill7, false, 0.1f);
		strEffectName = parent._ResourceInfo.resourceFile + "_skill_07_02";
		if (parent.ModelName.Contains("_cos_"))
		{
			if (parent.MainUnitData.nCid == 1110)
                strEffectName += "_paladin_80";
            else if (parent.MainUnitData.nCid == 1120)
                strEffectName += "_swordmaster_80";
		}

		parent.SpawnSkillEffect(UnitState.Skill, strEffectName, parent.cachedTransform, (effect)=> {Effect.Add(effect);});
		 
		// The two abilities are applied 0.2 s apart.
		if (!GameInfoBase.NewtorkMode || (GameInfoBase.NewtorkMode && parent.IsMain))
		 	SkillAbility.ActiveSkill(parent, _Actioninfo, _SkillAbilitys[0]);
		yield return new WaitForSeconds(0.2f);

		if (!GameInfoBase.NewtorkMode || (GameInfoBase.NewtorkMode && parent.IsMain))
		 	SkillAbility.ActiveSkill(parent, _Actioninfo, _SkillAbilitys[1]);
		yield return new WaitForSeconds(0.2f);
		 
		// The skill level defaults to 1 when the dictionary has no entry.
		uint lv = 1;
		if (parent.MainUnitData.SkillLevelDic.ContainsKey(_Actioninfo.skillIdx))
			lv = parent.MainUnitData.SkillLevelDic[_Actioninfo.skillIdx];
		 
		// Duration in milliseconds is the base buff time plus the per-level bonus times level,
		// then converted to seconds. For example, (5000 + 500 × 3) × 0.001 gives 6.5 s.
		float SkillTime = (Immortal<LowDataMgr>.instance.GetBuffInfo(_SkillAbilitys[0].callBuffIdx).buffDurationTime + _Actioninfo.addBuffDurationTime * lv) * 0.001f;
		 
		while (true)
		{
			if (parent == null || !parent.Usable)
				break;
			
			if (parent.CurrentState != UnitState.Skill)
			{
				 // On leaving the Skill state early, the local or main unit asks the server to
				 // remove whichever of the two ability buffs is still active.
				 if (!GameInfoBase.NewtorkMode || (GameInfoBase.NewtorkMode && parent.IsMain))
				 {
					 if (parent._BuffController.GetBuffData(_SkillAbilitys[0].callBuffIdx) != null)
						 Immortal<MClient>.instance.RemoveBuff(_SkillAbilitys[0].callBuffIdx);
					 
					 if (parent._BuffController.GetBuffData(_SkillAbilitys[1].callBuffIdx) != null)
						  Immortal<MClient>.instance.RemoveBuff(_SkillAbilitys[1].callBuffIdx);
				 }

				break;
			}
			
			SkillTime -= Time.deltaTime;
			
			if (SkillTime <= 0.0f)
				break;
			
			yield return null;
		}

		// Leaving the skill state early (stunned, killed or another action) skips the finishing
		// animation and the forced idle, so the new state's animation stays; the effects go.
		if (parent == null || !parent.Usable || parent.CurrentState != UnitState.Skill)
		{
			NotUpdate = false;
			for (int i = 0; i < Effect.Count; ++i)
			{
				if (Effect[i] != null)
					Destroy(Effect[i].gameObject);
			}
			Effect.Clear();
			yield break;
		}
		 
		// The finishing phase plays the closing clip and effect, goes idle after 0.2 s, and
		// destroys every collected effect.
		parent.Animator.PlayAnim("skill_07_03", eAnimName.Anim_skill7, false, 0.1f);
		strEffectName = parent._ResourceInfo.resourceFile + "_skill_07_03";
		if (parent.ModelName.Contains("_cos_"))
		{
			if (parent.MainUnitData.nCid == 1110)
                strEffectName += "_paladin_80";
            else if (parent.MainUnitData.nCid == 1120)
                strEffectName += "_swordmaster_80";
		}
		parent.SpawnSkillEffect(UnitState.Skill, strEffectName, parent.cachedTransform, (effect)=> {Effect.Add(effect);});
		 
		yield return new WaitForSeconds(0.2f);
		 
		NotUpdate = false;
		parent.PlayAnim(eAnimName.Anim_idle, false, 0.1f);

		for (int i = 0; i < Effect.Count; ++i)
		{
			if (Effect[i] != null)
				Destroy(Effect[i].gameObject);
		}

		Effect.Clear();

		yield return null;
	}
}
