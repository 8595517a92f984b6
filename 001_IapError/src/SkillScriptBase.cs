/*
 * A per-unit component that runs one skill's animation cycle. Init sets the owning unit, and
 * StartSkill faces the target, plays the clip, spawns area markers, effects and sound, then sets
 * SkillActive. While SkillActive is set, Update calls CachedUpdate, which sends the unit to Idle
 * once the clip stops or is replaced. Subclasses set NotUpdate to hold off that check during
 * multi-stage skills, and EndSkill resets both flags.
 */
using System.Collections.Generic;
using UnityEngine;

public class SkillScriptBase : MonoBehaviour
{
	//스킬 사용자
	public Unit parent;
	eAnimName aniName;

	/// <summary>
	/// Holds an absolute Time.time deadline, not a duration.
	/// </summary>
	float AnimLength = 0.0f;

	public bool SkillActive = false;
	protected bool NotUpdate = false;

	public void Init(Unit _parent)
	{
		parent = _parent;
		SkillActive = false;
	}

	public virtual void StartSkill()
	{
		if (parent.TargetUnit != null && 
		    parent._SkillController.SelectSkill != null &&
		    parent._SkillController.SelectSkill.Actioninfo.needTarget == 1)
			parent.cachedTransform.LookAt(parent.TargetUnit.cachedTransform);
		
		// UseSkillIdx counts from 1 and maps onto consecutive eAnimName entries: index 1 gives
		// Anim_attack1, and index 2 gives the entry after it.
		aniName = (eAnimName)((int)eAnimName.Anim_attack1 + (parent.UseSkillIdx - 1));

		parent.PlayAnim(aniName, false, 0.1f, false, false);
		// A 2 s clip started at time 10 gives a deadline of 10 + 1.4 = 11.4.
		AnimLength = Time.time + parent.Animator.GetAnimLength(aniName) * 0.7f;

		
		// Boss and elite units, when CreateAI is set, skip the area markers and the skill effect.
		// The empty branch does nothing.
		if (AIBase.CreateAI != null && (parent.UnitType == eUnitType.Boss || parent.UnitType == eUnitType.EliteEnemy))
		{}
		else{

			// A targeted boss area is placed at the target's position only in STORY mode with a
			// target. An untargeted area follows the caster's transform.
			if (parent != null && parent._SkillController.IsFieldBossEffect(parent.UseSkillIdx - 1))
			{
				if (parent._SkillController.IsBossSkillEffectTargetting(parent.UseSkillIdx - 1))
				{
					if (G_GameInfo.GameMode == GAME_MODE.STORY)
						if (parent.TargetUnit != null)
							parent._SkillController.CreateSkillArea(null, parent.TargetUnit.cachedTransform.position);
				}
				else
				{
					parent._SkillController.CreateSkillArea(parent.cachedTransform);
				}
			}

			
			parent.SpawnSkillEffect(UnitState.Skill, parent.Animator.GetAnimEffectName(aniName));
		}

		// Only skill indices 1 to 7 have sound entries. Any other index leaves the name empty, and
		// no sound plays.
		string strSndName = string.Empty;

		if (parent.UseSkillIdx == 1)
		{
			strSndName = parent._ResourceInfo.sndSkill1;
		}
		else if (parent.UseSkillIdx == 2)
		{
			strSndName = parent._ResourceInfo.sndSkill2;
		}
		else if (parent.UseSkillIdx == 3)
		{
			strSndName = parent._ResourceInfo.sndSkill3;
		}
		else if (parent.UseSkillIdx == 4)
		{
			strSndName = parent._ResourceInfo.sndSkill4;
		}
		else if (parent.UseSkillIdx == 5)
		{
			strSndName = parent._ResourceInfo.sndSkill5;
		}
		else if (parent.UseSkillIdx == 6)
		{
			strSndName = parent._ResourceInfo.sndSkill6;
		}
		else if (parent.UseSkillIdx == 7)
		{
			strSndName = parent._ResourceInfo.sndSkill7;
		}
		
		// Empty names and the value "0" are both skipped.
		if (strSndName != string.Empty && strSndName != "0")
		{
			// Sound plays for the main unit and for every non-BlueTeam unit. Other BlueTeam units
			// play it only when the OtherPlayerSound option is on.
			if (parent.IsMain || (parent.UnitType != eUnitType.BlueTeam) || ((parent.UnitType == eUnitType.BlueTeam) && GameDefine._GameOptionData.OtherPlayerSound)) 
			{
				// For skills 5 to 7 with "_cos_" in the name, a suffix is chosen by nCid. The nCid
				// values are distinct, so at most one suffix is added, and other nCid values get
				// none.
				if(strSndName.Contains("_cos_") && (5 <= parent.UseSkillIdx && parent.UseSkillIdx <= 7))
				{
					if(parent.MainUnitData.nCid == 1110 )
                        strSndName += "_paladin_80";
					else if(parent.MainUnitData.nCid == 1120 )
                        strSndName += "_swordmaster_80";

					if(parent.MainUnitData.nCid == 2110 )
						strSndName += "_bard_80";
					else if(parent.MainUnitData.nCid == 2120 )
						strSndName += "_bowmaster_80";

					if(parent.MainUnitData.nCid == 3110 )
						strSndName += "_mage_80";
					else if(parent.MainUnitData.nCid == 3120 )
						strSndName += "_priest_80";
				}

                Immortal<SoundHelper>.instance.PlaySound(strSndName, string.Format("ingame/{0}", parent._ResourceInfo.resourceFile), 1.2F);
			}
		}

		// Subclasses that set NotUpdate must do so after calling base.StartSkill, because this
		// reset would undo it.
		NotUpdate = false;
		SkillActive = true;
	}

	public virtual void EndSkill()
	{
		// Skill effects are cleared only when the skill ends before the 70% deadline.
		if (AnimLength > Time.time)
		{
			parent.ClearEffect(UnitState.Skill);
		}

		SkillActive = false;
		NotUpdate = false;

		// Dropping the animation-event callback stops ability lambdas set by subclasses from
		// firing after the skill ends.
		if (parent._AniEvent != null)
			parent._AniEvent.callBack = null;

	}
	
	void Update()
	{
		if (!SkillActive)
			return;
	
		CachedUpdate();
	}

	public virtual void CachedUpdate()
	{
		if (NotUpdate)
			return;
		// In network mode this method never returns a non-main unit to Idle.
		if(GameInfoBase.NewtorkMode && !parent.IsMain)   return;

        if (parent.Animator != null && parent.Animator.Animation != null)
        {
            // Ends the skill when the clip stops or another animation plays. In network mode the
            // main unit also reports Idle with position and angle.
            if (!parent.Animator.Animation.isPlaying || parent.Animator.CurrentAnim != aniName)
            {
                SkillActive = false;
                parent.ChangeState(UnitState.Idle);

                if (GameInfoBase.NewtorkMode && parent.IsMain)
                    Immortal<MClient>.instance.ChangeState((uint)UnitState.Idle, new List<float>() { 0.0f }, parent.cachedTransform.position, parent.Angle);

            }
        }
	}
}
