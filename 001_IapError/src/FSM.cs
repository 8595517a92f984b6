using System.Collections.Generic;

namespace FSM
{
    /// <summary>
    /// State machine of a unit: one component per state, only the current one enabled (its Update
    /// runs CachedUpdate). ChangeState runs OnExit of the old state and OnEnter of the new one.
    /// </summary>
    public class FSM<TEvent, TState, TOwner>
    {
        TOwner owner;
        Dictionary<TState, FSMState<TOwner>> states = new Dictionary<TState, FSMState<TOwner>>();
        Dictionary<TState, Dictionary<TEvent, TState>> events = new Dictionary<TState, Dictionary<TEvent, TState>>();
        FSMState<TOwner> current;

        public TState Current_State { get; private set; }
        public bool IsEnable { get; private set; }

        public FSM(TOwner _owner)
        {
            owner = _owner;
        }

        public void AddState(TState key, FSMState<TOwner> state)
        {
            state.parent = owner;
            state.enabled = false;
            states[key] = state;
        }

        /// <summary>
        /// Transition taken when evt is raised in state from (kept for the owner's use).
        /// </summary>
        public void RegistEvent(TState from, TEvent evt, TState to)
        {
            if (!events.ContainsKey(from))
            {
                events.Add(from, new Dictionary<TEvent, TState>());
            }
            events[from][evt] = to;
        }

        public FSMState<TOwner> Current()
        {
            return current;
        }

        /// <summary>
        /// Refused (false) while disabled or for a state that was never added. The same state is
        /// entered again.
        /// </summary>
        public bool ChangeState(TState newState)
        {
            FSMState<TOwner> next;
            if (!IsEnable || !states.TryGetValue(newState, out next))
            {
                return false;
            }

            if (current != null)
            {
                current.OnExit(null);
                current.enabled = false;
            }

            current = next;
            Current_State = newState;
            current.enabled = true;
            current.OnEnter(null);
            return true;
        }

        public void Enable(bool on)
        {
            IsEnable = on;
            if (current != null)
            {
                current.enabled = on;
            }
        }

        /// <summary>
        /// Enables the machine and enters state.
        /// </summary>
        public void Enable(TState state)
        {
            IsEnable = true;
            ChangeState(state);
        }
    }
}
