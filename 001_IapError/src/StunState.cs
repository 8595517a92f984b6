using UnityEngine;

/// <summary>
/// Stunned: the unit stands still in its stun animation until the stun is lifted (the server or
/// the buff's end changes the state).
/// </summary>
public class StunState : UnitStateBase
{
    public StunState()
    {

    }

    public override void OnEnter(System.Action callback)
    {
        base.OnEnter(callback);
        parent.ClearPath();
        parent.PlayAnim(eAnimName.Anim_stun, true, 0.1f, true, false);
    }

    public override void CachedUpdate()
    {
        if (!parent.Animator.IsPlaying(eAnimName.Anim_stun))
        {
            parent.PlayAnim(eAnimName.Anim_stun, false, 0.1f, false, false);
        }
    }
}
