using UnityEngine;

/// <summary>
/// Skill state: the unit's skill script (its class script when it has one, else the common one)
/// plays the selected skill and changes back to Idle when it ends.
/// </summary>
public class SkillState : UnitStateBase
{
    SkillScriptBase script;

    public SkillState()
    {

    }

    public override void OnEnter(System.Action callback)
    {
        base.OnEnter(callback);

        parent.ClearPath();
        script = parent._SkillScriptJob != null ? parent._SkillScriptJob : parent._SkillScriptBase;
        if (script != null)
        {
            script.StartSkill();
        }
    }

    public override void OnExit(System.Action callback)
    {
        if (script != null && script.SkillActive)
        {
            script.EndSkill();
        }
        script = null;

        base.OnExit(callback);
    }

    public override void CachedUpdate()
    {
        // The skill script runs its own update while SkillActive.
    }
}
