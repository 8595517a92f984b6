using UnityEngine;

/// <summary>
/// Return: a unit that gave up its chase walks back to its start position, then goes Idle.
/// </summary>
public class ReturnState : UnitStateBase
{
    public ReturnState()
    {

    }

    public override void OnEnter(System.Action callback)
    {
        base.OnEnter(callback);

        parent.TargetUnit = null;
        if (parent.StartPos != Vector3.zero)
        {
            parent.CalculatePath(parent.StartPos);
        }
        parent.PlayAnim(eAnimName.Anim_move, false, 0.1f, true, false);
    }

    public override void OnExit(System.Action callback)
    {
        parent.ClearPath();
        base.OnExit(callback);
    }

    public override void CachedUpdate()
    {
        if (parent.MoveToPath(1, false) == false)
        {
            parent.ChangeState(UnitState.Idle);
        }
    }
}
