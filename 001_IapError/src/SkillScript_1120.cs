/*
 * Runs two skills of a unit as coroutines chosen in StartSkill, which first needs a selected skill
 * and a true result from CharacterMgr.GetResourcesView at the unit's position with 35. Skill 5
 * hits nearby targets on the next animation event. Skill 7 spawns an effect, activates three
 * abilities and keeps the effect until the buff duration runs out or the unit becomes unusable.
 * Abilities are read from the selected skill's list by fixed index, so that list needs as many
 * entries as each skill reads.
 */
using UnityEngine;

public class SkillScript_1120 : SkillScriptBase
{
	public SkillScript_1120()
	{
	}

	public override void StartSkill()
	{
		base.StartSkill();
		if (this.parent.cachedTransform == null || this.parent._SkillController == null || this.parent._SkillController.SelectSkill == null)
		{
			return;
		}
		// When this check fails no coroutine starts, so only the base class behavior runs.
		if (!Immortal<CharacterMgr>.instance.GetResourcesView(this.parent.cachedTransform.position, 35f))
		{
			return;
		}
		int useSkillIdx = this.parent.UseSkillIdx;
		// Only indices 5 and 7 have scripted behavior here; any other index does nothing beyond
		// the base class.
		if (useSkillIdx == 5)
		{
			base.StartCoroutine(this.SkillUpdate_5());
		}
		else if (useSkillIdx == 7)
		{
			base.StartCoroutine(this.SkillUpdate_7());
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

	private System.Collections.IEnumerator SkillUpdate_5()
	{
		SkillTablesLowData.InfoInfo _Actioninfo = this.parent._SkillController.SelectSkill.Actioninfo;
		System.Collections.Generic.List<SkillTablesLowData.AbilityInfo> _SkillAbilitys = this.parent._SkillController.SelectSkill.SkillAbilityInfo;
		// This is the same as !NewtorkMode || IsMain: offline every unit applies the hits itself,
		// while online only the main unit does.
		if (!GameInfoBase.NewtorkMode || (GameInfoBase.NewtorkMode && this.parent.IsMain))
		{
			// The hits wait for the next animation event, and the callback clears itself after one
			// run so later events do not apply them again.
			this.parent._AniEvent.callBack = delegate(int idx)
			{
				System.Collections.Generic.List<SkillAbility.SelectUnitData> liveTarget = Immortal<CharacterMgr>.instance.GetLiveTarget(this.parent, this.parent.cachedTransform.position, true);
				int num = 0;
				for (int i = 0; i < liveTarget.Count; i++)
				{
					// The loop stops at the first target farther than ability 0's radius, or after
					// three hits. The first target gets ability 0 and the later ones get ability
					// 1. E.g. with four targets in range, target 1 gets ability 0, targets 2 and 3
					// get ability 1, and target 4 is skipped.
					if (Vector3.Distance(liveTarget[i].Owner.cachedTransform.position, this.parent.cachedTransform.position) > _SkillAbilitys[0].radius)
					{
						break;
					}
					System.Collections.Generic.List<Unit> list = new System.Collections.Generic.List<Unit>();
					list.Add(liveTarget[i].Owner);
					if (num == 0)
					{
						SkillAbility.ApplySkill(this.parent, list, _Actioninfo, _SkillAbilitys[0], false);
					}
					else
					{
						SkillAbility.ApplySkill(this.parent, list, _Actioninfo, _SkillAbilitys[1], false);
					}
					num++;
					if (num >= 3)
					{
						break;
					}
				}
				this.parent._AniEvent.callBack = null;
			};
		}
		yield return null;
	}

	private System.Collections.IEnumerator SkillUpdate_7()
	{
		SkillTablesLowData.InfoInfo _Actioninfo = this.parent._SkillController.SelectSkill.Actioninfo;
		System.Collections.Generic.List<SkillTablesLowData.AbilityInfo> _SkillAbilitys = this.parent._SkillController.SelectSkill.SkillAbilityInfo;
		// The name is the resource file plus a suffix. Models whose name contains "_cos_" add a
		// further suffix picked by nCid.
		string strEffectName = this.parent._ResourceInfo.resourceFile + "_skill_07_berserker";
		if (this.parent.ModelName.Contains("_cos_"))
		{
			if (this.parent.MainUnitData.nCid == 1110u)
			{
				strEffectName += "_paladin_80";
			}
			else if (this.parent.MainUnitData.nCid == 1120u)
			{
				strEffectName += "_swordmaster_80";
			}
		}
		Transform SpawnEffect = null;
		// The effect arrives through the callback; if none is delivered SpawnEffect stays null,
		// which the check at the end allows for.
		this.parent.SpawnSkillEffect(UnitState.End, strEffectName, this.parent.cachedTransform, delegate(Transform effect)
		{
			SpawnEffect = effect;
		}, 1f, 0, null);
		if (!GameInfoBase.NewtorkMode || (GameInfoBase.NewtorkMode && this.parent.IsMain))
		{
			SkillAbility.ActiveSkill(this.parent, _Actioninfo, _SkillAbilitys[0], false, false);
		}
		if (!GameInfoBase.NewtorkMode || (GameInfoBase.NewtorkMode && this.parent.IsMain))
		{
			SkillAbility.ActiveSkill(this.parent, _Actioninfo, _SkillAbilitys[1], false, false);
		}
		if (!GameInfoBase.NewtorkMode || (GameInfoBase.NewtorkMode && this.parent.IsMain))
		{
			SkillAbility.ActiveSkill(this.parent, _Actioninfo, _SkillAbilitys[2], false, false);
		}
		// The level defaults to 1 when SkillLevelDic has no entry for this skill.
		uint lv = 1u;
		if (this.parent.MainUnitData.SkillLevelDic.ContainsKey(_Actioninfo.skillIdx))
		{
			lv = this.parent.MainUnitData.SkillLevelDic[_Actioninfo.skillIdx];
		}
		// Seconds to keep the effect: the buff's base duration plus the per-level addition times
		// the level, scaled by 0.001. E.g. 5000 + 500 × 3 = 6500 gives 6.5.
		float Delay = (float)((long)Immortal<LowDataMgr>.instance.GetBuffInfo(_SkillAbilitys[0].callBuffIdx).buffDurationTime + (long)((ulong)_Actioninfo.addBuffDurationTime * (ulong)lv)) * 0.001f;
		for (;;)
		{
			// Leaving early when the unit is gone or unusable still reaches the effect cleanup
			// below.
			if (this.parent == null || !this.parent.Usable)
			{
				break;
			}
			Delay -= Time.deltaTime;
			if (Delay <= 0f)
			{
				break;
			}
			yield return null;
		}
		if (SpawnEffect != null)
		{
			UnityEngine.Object.Destroy(SpawnEffect.gameObject);
		}
		yield return null;
	}
}
