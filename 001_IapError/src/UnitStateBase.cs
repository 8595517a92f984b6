using UnityEngine;

/// <summary>
/// Base of the unit states (IdleState, MoveState, ...), added to the unit's object by Unit.Init_FSM.
/// </summary>
public class UnitStateBase : FSM.FSMState<Unit>
{
    /// <summary>
    /// Knock-back asked of the current state; only PushState moves the unit.
    /// </summary>
    public virtual void Push(eAnimName animName, Vector3 direction, float power, float animTime, UnitState nextState)
    {
    }
}
