using UnityEngine;

namespace FSM
{
    /// <summary>
    /// One state of an FSM, as a component of the owner's object. Runs CachedUpdate every frame
    /// while it is the current state (the FSM enables only that one).
    /// </summary>
    public class FSMState<TOwner> : MonoBehaviour
    {
        public TOwner parent;

        public virtual void OnEnter(System.Action callback)
        {
            if (callback != null)
            {
                callback();
            }
        }

        public virtual void OnExit(System.Action callback)
        {
            if (callback != null)
            {
                callback();
            }
        }

        public virtual void CachedUpdate()
        {
        }

        protected virtual void Update()
        {
            CachedUpdate();
        }
    }
}
