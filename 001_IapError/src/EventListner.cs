/*
 * Keeps a list of handlers for each event name. TriggerEvent calls every handler under that name
 * in the order they were registered, giving each as many of the first two arguments as its
 * delegate type takes. A handler can be reached and removed only under the exact key it was added
 * with.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// Named events between panels, handlers and managers. Handlers take no argument, one or two;
/// TriggerEvent passes its arguments in order (missing ones as null). A listener registered
/// without a key is keyed by its handler's name.
/// </summary>
public class EventListner : Singleton<EventListner>
{
    public static class EventName
    {
        public const string AddItemToInven = "AddItemToInven";
        public const string AssetUpdate = "AssetUpdate";
        public const string CheckMainTabDot = "CheckMainTabDot";
        public const string ColosseumEnd = "ColosseumEnd";
        public const string RunePageUpdate = "RunePageUpdate";
        public const string SimpleAssetUpdate = "SimpleAssetUpdate";
        public const string UserinfoUpdate = "UserinfoUpdate";
        public const string refreshEXP = "refreshEXP";
        public const string refreshUserStatus = "refreshUserStatus";
        public const string setMainUnitChar = "setMainUnitChar";
        public const string setWeightDebuff = "setWeightDebuff";
    }

    Dictionary<string, List<Delegate>> listeners = new Dictionary<string, List<Delegate>>();

    public void RegisterListner(string key, Action handler) { Add(key, handler); }
    public void RegisterListner(string key, Action<object> handler) { Add(key, handler); }
    public void RegisterListner(string key, Action<object, object> handler) { Add(key, handler); }

    /// <summary>
    /// Two handlers whose methods share a name, such as OnRefresh on two panels, land under the
    /// same key, and both run when that name is triggered.
    /// </summary>
    public void RegisterListner(Action handler)
    {
        Add(handler.Method.Name, handler);
    }

    public void RemoveEvent(string key, Action handler) { Remove(key, handler); }
    public void RemoveEvent(string key, Action<object> handler) { Remove(key, handler); }
    public void RemoveEvent(string key, Action<object, object> handler) { Remove(key, handler); }

    public void RemoveEvent(Action handler)
    {
        Remove(handler.Method.Name, handler);
    }

    void Add(string key, Delegate handler)
    {
        List<Delegate> list;
        if (!listeners.TryGetValue(key, out list))
        {
            list = new List<Delegate>();
            listeners.Add(key, list);
        }
        // Duplicates are kept: a handler registered twice runs twice per trigger, and each
        // RemoveEvent removes one of the copies.
        list.Add(handler);
    }

    void Remove(string key, Delegate handler)
    {
        List<Delegate> list;
        if (listeners.TryGetValue(key, out list))
        {
            // An unknown key or handler is ignored, and an emptied list stays in the dictionary.
            list.Remove(handler);
        }
    }

    /// <summary>One argument, its type named by the caller (TriggerEvent&lt;object&gt;).</summary>
    public void TriggerEvent<T>(string key, T arg)
    {
        TriggerEvent(key, new object[] { arg });
    }

    public void TriggerEvent(string key, params object[] args)
    {
        object arg0 = (args != null && args.Length > 0) ? args[0] : null;
        // With no arguments both values are null, and a third or later argument is never
        // delivered.
        object arg1 = (args != null && args.Length > 1) ? args[1] : null;

        List<Delegate> list;
        // TryGetValue throws on a null key, so a null name is checked first and triggers nothing.
        if (key != null && listeners.TryGetValue(key, out list))
        {
            // A handler may add or remove listeners while it runs.
            foreach (Delegate d in list.ToArray())
            {
                // A handler that throws stops the rest of this loop, and the exception reaches the
                // caller of TriggerEvent.
                if (d is Action)
                    ((Action)d)();
                else if (d is Action<object>)
                    ((Action<object>)d)(arg0);
                else if (d is Action<object, object>)
                    ((Action<object, object>)d)(arg0, arg1);
            }
        }
    }
}
