using UnityEngine;

/// <summary>
/// Knock-back: the unit slides along the push direction, slowing down over the animation time,
/// then changes to the state given with the push.
/// </summary>
public class PushState : UnitStateBase
{
    Vector3 direction;
    float power;
    float startTime;
    float duration;
    UnitState nextState = UnitState.Idle;
    bool pushing;

    public PushState()
    {

    }

    public override void OnEnter(System.Action callback)
    {
        base.OnEnter(callback);
        pushing = false;
    }

    public override void Push(eAnimName animName, Vector3 _direction, float _power, float animTime, UnitState _nextState)
    {
        direction = _direction;
        power = _power;
        duration = Mathf.Max(animTime, 0.01f);
        startTime = Time.time;
        nextState = _nextState;
        pushing = true;
        parent.PlayAnim(animName, false, 0.1f, true, false);
    }

    public override void CachedUpdate()
    {
        if (!pushing)
        {
            return;
        }

        float ratio = (Time.time - startTime) / duration;
        if (ratio >= 1f)
        {
            pushing = false;
            parent.ChangeState(nextState);
            return;
        }

        // The speed falls linearly to zero, so the whole slide covers power / 2 * duration.
        parent.cachedTransform.position += direction * (power * (1f - ratio) * Time.deltaTime);
    }
}
