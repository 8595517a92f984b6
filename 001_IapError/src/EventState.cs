/*
 * Unit state that only runs the base enter and exit and does nothing each frame.
 */
using UnityEngine;

public class EventState : UnitStateBase
{
    public EventState()
    {

    }
    
    public override void OnEnter(System.Action callback)
    {
        base.OnEnter(callback);
    }

    public override void CachedUpdate()
    {

    }

    public override void OnExit(System.Action callback)
    {

        base.OnExit(callback);
    }
}
