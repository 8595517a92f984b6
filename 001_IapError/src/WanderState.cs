using UnityEngine;

/// <summary>
/// Wandering: a slow walk to a point near the unit's start position (the server gives the path
/// in network play), then back to Idle.
/// </summary>
public class WanderState : UnitStateBase
{
    protected float wanderDistance = 5f;

    public WanderState()
    {

    }

    public override void OnEnter(System.Action callback)
    {
        base.OnEnter(callback);

        if (!GameInfoBase.NewtorkMode)
        {
            Vector3 home = parent.StartPos != Vector3.zero ? parent.StartPos : parent.cachedTransform.position;
            Vector3 offset = Random.insideUnitSphere * wanderDistance;
            offset.y = 0f;
            parent.CalculatePath(home + offset);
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
        if (parent.MoveToPath(0.5f, false) == false)
        {
            parent.ChangeState(UnitState.Idle);
        }
    }
}
