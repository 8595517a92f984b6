/*
 * Moves the unit along a path set up before this state and plays the move animation. When
 * MoveToPath reports the path is done, the unit goes Idle if it is offline or the main network
 * unit; a non-main network unit only plays battleidle. Entering resets the combo, and exiting
 * clears the path.
 */
using UnityEngine;

public class MoveState : UnitStateBase
{
    public MoveState()
    {

    }

    public override void OnEnter(System.Action callback)
    {
        base.OnEnter(callback);

        parent.PlayAnim(eAnimName.Anim_move, false, 0.1f, true, false);

        // Resetting the combo makes the next Attack start again from Anim_attack1.
        parent.CurCombo = 0;
    }

    public override void OnExit(System.Action callback)
    {
        // The path is cleared before the base exit, so a later state does not keep following it.
        parent.ClearPath();

        base.OnExit(callback);
    }

    public override void CachedUpdate()
    {
        // 이동 패스를 따라 계속 이동함.
        if (parent.MoveToPath(1, false) == false)
        {
            if ((GameInfoBase.NewtorkMode && parent.IsMain) || (!GameInfoBase.NewtorkMode))
            {
                parent.ChangeState(UnitState.Idle); // 이동이 끝났으니 대기상태로 변경
            }
            else
            {
                if (!parent.Animator.IsPlaying(eAnimName.Anim_battleidle))
                {
                    parent.PlayAnim(eAnimName.Anim_battleidle, true, 0.5f, false);
                }
            }
        }
        else
        {
            // Restarts the move animation whenever it is not current or has stopped, while the
            // path is still being followed.
            if (parent.Animator.CurrentAnim != eAnimName.Anim_move ||
                parent.Animator != null && parent.Animator.Animation != null && !parent.Animator.IsPlaying(eAnimName.Anim_move))
            {
                parent.PlayAnim(eAnimName.Anim_move, false, 0.1f, true, false);
            }
        }

        base.CachedUpdate();
    }


}
