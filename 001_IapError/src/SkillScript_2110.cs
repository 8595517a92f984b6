/*
 * Runs three skills as coroutines picked by UseSkillIdx in StartSkill, after the same
 * selected-skill and view checks as the other skill scripts. Skill 5 activates two abilities on
 * the next animation event. Skill 6 places an area effect at the target's position when the
 * animation event fires. For ten seconds after that, it keeps gathering nearby non-boss targets
 * and sends their ids to MClient.UseSkill. Skill 7 plays a two-part animation and then channels,
 * pulsing abilities for up to eight seconds while NotUpdate is set. It then clears its effects and
 * returns the unit to idle.
 */
using UnityEngine;

public class SkillScript_2110 : SkillScriptBase
{
	public SkillScript_2110()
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

	private System.Collections.IEnumerator SkillUpdate_5()
	{
		// Skill 5 checks parent and _AniEvent before it registers its callback.
		if (this.parent == null || this.parent._AniEvent == null)
		{
			yield break;
		}
		SkillTablesLowData.InfoInfo _Actioninfo = this.parent._SkillController.SelectSkill.Actioninfo;
		System.Collections.Generic.List<SkillTablesLowData.AbilityInfo> _SkillAbilitys = this.parent._SkillController.SelectSkill.SkillAbilityInfo;
		if (!GameInfoBase.NewtorkMode || (GameInfoBase.NewtorkMode && this.parent.IsMain))
		{
			// Both abilities fire on the same animation event, then the callback removes itself.
			this.parent._AniEvent.callBack = delegate(int idx)
			{
				SkillAbility.ActiveSkill(this.parent, _Actioninfo, _SkillAbilitys[0], false, false);
				SkillAbility.ActiveSkill(this.parent, _Actioninfo, _SkillAbilitys[1], false, false);
				this.parent._AniEvent.callBack = null;
			};
		}
		yield return null;
	}

	private System.Collections.IEnumerator SkillUpdate_6()
	{
		SkillTablesLowData.InfoInfo _Actioninfo = this.parent._SkillController.SelectSkill.Actioninfo;
		System.Collections.Generic.List<SkillTablesLowData.AbilityInfo> _SkillAbilitys = this.parent._SkillController.SelectSkill.SkillAbilityInfo;
		// Center is taken once at the start, so the area stays where the target was even if the
		// target moves; it is raised 0.2 on y.
		Vector3 Center = this.parent.TargetUnit.cachedTransform.position;
		Center.y += 0.2f;
		// The animation callback sets Ready to false; until then the coroutine waits one frame at
		// a time.
		bool Ready = true;
		System.Collections.Generic.List<Transform> Effects = new System.Collections.Generic.List<Transform>();
		// This callback is set regardless of network mode, so the area effect is spawned on every
		// client; only the target search below is gated.
		this.parent._AniEvent.callBack = delegate(int idx)
		{
			string strEffectName = this.parent._ResourceInfo.resourceFile + "_skill_06_H";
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
			this.parent.SpawnSkillEffect(UnitState.End, strEffectName, null, delegate(Transform effect)
			{
				// Each spawned effect is placed at Center and kept in Effects so the cleanup after
				// the loop can remove it.
				effect.transform.position = Center;
				Effects.Add(effect);
			}, 1f, 0, null);
			Ready = false;
			this.parent._AniEvent.callBack = null;
		};
		while (Ready)
		{
			yield return null;
		}
		// The area lasts 10 s. The first search comes after 1 s and later ones every 0.5 s, so
		// with steady frames there are roughly 18 searches, at 1.0, 1.5, … 9.5 s.
		float TotalTime = 10f;
		float SearchDelay = 1f;
		int LoopCount = 0;
		while (TotalTime > 0f)
		{
			TotalTime -= Time.deltaTime;
			if (TotalTime <= 0f)
			{
				break;
			}
			if (!GameInfoBase.NewtorkMode || (GameInfoBase.NewtorkMode && this.parent.IsMain))
			{
				SearchDelay -= Time.deltaTime;
				if (SearchDelay <= 0f)
				{
					SearchDelay = 0.5f;
					System.Collections.Generic.List<SkillAbility.SelectUnitData> liveTarget = Immortal<CharacterMgr>.instance.GetLiveTarget(this.parent, Center, true);
					System.Collections.Generic.List<uint> list = new System.Collections.Generic.List<uint>();
					for (int i = 0; i < liveTarget.Count; i++)
					{
						// The scan stops at the first target more than 5 from Center. Bosses and
						// targets with buff 211060 active are skipped, and collection stops once
						// ability 0's targetCount ids are gathered.
						if (Vector3.Distance(Center, liveTarget[i].Owner.cachedTransform.position) > 5f)
						{
							break;
						}
						if (liveTarget[i].Owner.UnitType != eUnitType.Boss)
						{
							if (!liveTarget[i].Owner._BuffController.GetBuffActive(211060u))
							{
								list.Add((uint)liveTarget[i].Owner.nSuid);
								if (list.Count >= _SkillAbilitys[0].targetCount)
								{
									break;
								}
							}
						}
					}
					if (list.Count > 0)
					{
						// The first search sends ability 0's notiIdx and later ones send ability
						// 1's, both with ability 0's skillIdx. LoopCount grows even when no target
						// was found, so after an empty first search every later send uses ability
						// 1's notiIdx.
						if (LoopCount == 0)
						{
							Immortal<MClient>.instance.UseSkill((uint)this.parent.nSuid, _SkillAbilitys[0].skillIdx, _SkillAbilitys[0].notiIdx, list, null);
						}
						else
						{
							Immortal<MClient>.instance.UseSkill((uint)this.parent.nSuid, _SkillAbilitys[0].skillIdx, _SkillAbilitys[1].notiIdx, list, null);
						}
					}
					LoopCount++;
				}
			}
			yield return null;
		}
		// Effects with an FxMakerPoolItem are handed back through ManualDespawn; others are
		// destroyed.
		for (int i = 0; i < Effects.Count; i++)
		{
			if (Effects[i] != null)
			{
				FxMakerPoolItem component = Effects[i].GetComponent<FxMakerPoolItem>();
				if (component != null)
				{
					component.ManualDespawn();
				}
				else
				{
					UnityEngine.Object.Destroy(Effects[i].gameObject);
				}
			}
		}
		Effects.Clear();
		yield return null;
	}

	private System.Collections.IEnumerator SkillUpdate_7()
	{
		// NotUpdate is held true for the whole skill and set back to false after the channel loop.
		this.NotUpdate = true;
		SkillTablesLowData.InfoInfo _Actioninfo = this.parent._SkillController.SelectSkill.Actioninfo;
		System.Collections.Generic.List<SkillTablesLowData.AbilityInfo> _SkillAbilitys = this.parent._SkillController.SelectSkill.SkillAbilityInfo;
		Transform SpawnEffect = null;
		this.parent.Animator.PlayAnim("skill_07_01", eAnimName.Anim_skill7, false, 0.1f, false, true);
		string strEffectName = this.parent._ResourceInfo.resourceFile + "_skill_07_01";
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
		this.parent.SpawnSkillEffect(UnitState.End, strEffectName, this.parent.cachedTransform, null, 1f, 0, null);
		// This waits for the first clip to finish. If the Animator or its Animation is gone, the
		// coroutine ends without the second phase.
		for (;;)
		{
			if (this.parent.Animator == null || this.parent.Animator.Animation == null)
			{
				yield break;
			}
			if (!this.parent.Animator.Animation.isPlaying)
			{
				break;
			}
			yield return null;
		}
		this.parent.Animator.PlayAnim("skill_07_02", eAnimName.Anim_skill7, false, 0.1f, false, true);
		strEffectName = this.parent._ResourceInfo.resourceFile + "_skill_07_02";
		string strRangeEffect = this.parent._ResourceInfo.resourceFile + "_skill_07_range";
		if (this.parent.ModelName.Contains("_cos_"))
		{
			if (this.parent.MainUnitData.nCid == 2110u)
			{
				strEffectName += "_bard_80";
				strRangeEffect += "_bard_80";
			}
			else if (this.parent.MainUnitData.nCid == 2120u)
			{
				strEffectName += "_bowmaster_80";
				strRangeEffect += "_bowmaster_80";
			}
		}
		this.parent.SpawnSkillEffect(UnitState.Skill, strEffectName, this.parent.cachedTransform, null, 1f, 0, null);
		this.parent.SpawnSkillEffect(UnitState.Skill, strRangeEffect, this.parent.cachedTransform, delegate(Transform effect)
		{
			SpawnEffect = effect;
			// The range effect is scaled to 7 on x and z with 0 on y.
			SpawnEffect.localScale = new Vector3(7f, 0f, 7f);
		}, 1f, 0, null);
		// Abilities 0 and 2 fire once when the channel begins, on every client; the repeats in the
		// loop are gated by network mode.
		SkillAbility.ActiveSkill(this.parent, _Actioninfo, _SkillAbilitys[0], false, false);
		SkillAbility.ActiveSkill(this.parent, _Actioninfo, _SkillAbilitys[2], false, false);
		// The channel ends after 8 s or when the unit leaves the Skill state. The first pulse
		// comes at 1.5 s and then one every 2 s, so pulses fall at 1.5, 3.5, 5.5 and 7.5 s.
		float SkillTotalTime = 8f;
		float SkillDelay = 1.5f;
		for (;;)
		{
			if (this.parent == null || this.parent.CurrentState != UnitState.Skill)
			{
				break;
			}
			if ((GameInfoBase.NewtorkMode && this.parent.IsMain) || !GameInfoBase.NewtorkMode)
			{
				SkillDelay -= Time.deltaTime;
				if (SkillDelay <= 0f)
				{
					SkillDelay = 2f;
					SkillAbility.ActiveSkill(this.parent, _Actioninfo, _SkillAbilitys[1], false, false);
					SkillAbility.ActiveSkill(this.parent, _Actioninfo, _SkillAbilitys[2], false, false);
				}
			}
			SkillTotalTime -= Time.deltaTime;
			if (SkillTotalTime <= 0f)
			{
				break;
			}
			yield return null;
		}
		if (this.parent != null)
		{
			// ClearEffect handles effects spawned under UnitState.Skill; the range effect is
			// destroyed separately below.
			this.parent.ClearEffect(UnitState.Skill);
		}
		if (SpawnEffect != null)
		{
			UnityEngine.Object.Destroy(SpawnEffect.gameObject);
		}
		this.NotUpdate = false;
		this.parent.PlayAnim(eAnimName.Anim_idle, false, 0.1f, false, false);
		yield return null;
	}
}
