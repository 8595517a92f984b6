// Stand-in for the Unity engine: MonoBehaviour, coroutines, Invoke timers and yield instructions.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Coroutines and Invoke timers live in shared lists on EngineLoop and are found there by owner
    /// and method name. A Coroutine runs enumerators on a stack, so a yielded enumerator runs
    /// nested, and each wait lasts at least until a later frame.
    /// </summary>
    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public Coroutine StartCoroutine(IEnumerator routine) => StartCoroutine(routine, null);
        public Coroutine StartCoroutine(string methodName) => StartCoroutine(methodName, null);
        public Coroutine StartCoroutine(string methodName, object value)
        {
            var m = EngineLoop.FindMethod(GetType(), methodName);
            if (m == null) { Debug.LogError("Coroutine '" + methodName + "' couldn't be started: no such method on " + GetType().Name); return null; }
            return StartCoroutine((IEnumerator)m.Invoke(this, m.GetParameters().Length == 1 ? new[] { value } : null), methodName);
        }
        Coroutine StartCoroutine(IEnumerator routine, string methodName)
        {
            if (routine == null) return null;
            if (go == null || !go.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
                return null;
            }
            var c = new Coroutine(this, routine, methodName);
            EngineLoop.coroutines.Add(c);
            c.Step();
            return c;
        }
        public void StopCoroutine(Coroutine routine) { if (routine != null) routine.done = true; }
        public void StopCoroutine(IEnumerator routine) { foreach (var c in EngineLoop.coroutines) if (c.owner == (object)this && c.routine == routine) c.done = true; }
        public void StopCoroutine(string methodName) { foreach (var c in EngineLoop.coroutines) if (c.owner == (object)this && c.method == methodName) c.done = true; }
        public void StopAllCoroutines() { foreach (var c in EngineLoop.coroutines) if (c.owner == (object)this) c.done = true; }

        public void Invoke(string methodName, float time) => EngineLoop.invokes.Add(new Invocation { owner = this, method = methodName, at = Time.time + time, repeat = -1f });
        public void InvokeRepeating(string methodName, float time, float repeatRate) => EngineLoop.invokes.Add(new Invocation { owner = this, method = methodName, at = Time.time + time, repeat = repeatRate });
        public void CancelInvoke() => EngineLoop.invokes.RemoveAll(i => i.owner == (object)this);
        public void CancelInvoke(string methodName) => EngineLoop.invokes.RemoveAll(i => i.owner == (object)this && i.method == methodName);
        public bool IsInvoking() => EngineLoop.invokes.Exists(i => i.owner == (object)this);
        public bool IsInvoking(string methodName) => EngineLoop.invokes.Exists(i => i.owner == (object)this && i.method == methodName);

        public static void print(object message) => Debug.Log(message);

        // calls a message method by name, public or not, as the engine does; false when there is none
        internal bool Message(string methodName, object arg)
        {
            var m = EngineLoop.FindMethod(GetType(), methodName);
            if (m == null) return false;
            object result = null;
            try { result = m.Invoke(this, m.GetParameters().Length == 1 ? new[] { arg } : null); }
            catch (Exception e) { Debug.LogException(e is System.Reflection.TargetInvocationException t ? t.InnerException : e); }
            if (result is IEnumerator routine) StartCoroutine(routine);
            return true;
        }
    }

    internal sealed class Invocation
    {
        public MonoBehaviour owner;
        public string method;
        public float at, repeat;
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction { }

    /// <summary>
    /// Unlike Unity's class, this one does not implement IEnumerator, so it works only as a yielded
    /// value, never as a routine to start.
    /// </summary>
    public abstract class CustomYieldInstruction
    {
        public abstract bool keepWaiting { get; }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour owner;
        internal readonly IEnumerator routine;
        internal readonly string method;
        internal bool done;
        readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        object wait;
        float resumeAt;
        int yieldFrame;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine, string method)
        {
            this.owner = owner; this.routine = routine; this.method = method;
            stack.Push(routine);
        }

        /// <summary>
        /// WaitForEndOfFrame falls to the last case, so with the frame check in Step it resumes on
        /// the next frame, whereas Unity resumes it at the end of the same frame.
        /// </summary>
        bool Waiting => wait switch
        {
            WaitForSeconds _ => Time.time < resumeAt,
            Coroutine c => !c.done,
            CustomYieldInstruction y => y.keepWaiting,
            AsyncOperation op => !op.isDone,
            _ => false,
        };

        // runs the routine until its next yield that has to wait
        internal void Step()
        {
            while (!done)
            {
                if (wait != null && (Time.frameCount <= yieldFrame || Waiting)) return;
                wait = null;
                var e = stack.Peek();
                bool moved;
                try { moved = e.MoveNext(); }
                catch (Exception ex) { Debug.LogException(ex); done = true; return; }
                if (!moved)
                {
                    stack.Pop();
                    if (stack.Count == 0) done = true;
                    continue;
                }
                var y = e.Current;
                if (y is IEnumerator nested) { stack.Push(nested); continue; }
                wait = y ?? stack;
                yieldFrame = Time.frameCount;
                if (y is WaitForSeconds w) resumeAt = Time.time + w.seconds;
            }
        }
    }
}
