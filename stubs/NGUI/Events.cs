// Replacement for the NGUI widget library: event delegates, the event listener, the UI camera and the input/value controls.
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class EventDelegate
{
    public delegate void Callback();

    readonly Callback mCallback;
    // a handler wired in the editor: a behaviour's method by name, kept when the prefab is copied
    [SerializeField] MonoBehaviour mTarget;
    [SerializeField] string mMethodName;
    public bool oneShot;

    public EventDelegate(Callback call) { mCallback = call; }
    public EventDelegate(MonoBehaviour target, string methodName) { mTarget = target; mMethodName = methodName; }

    public bool isValid => mCallback != null || (mTarget != null && mMethodName != null);
    public bool Execute()
    {
        if (mCallback != null) { mCallback(); return true; }
        if (mTarget == null || mMethodName == null) return false;
        // Only a parameterless method is found here, and a missing one makes Invoke fail on a null
        // MethodInfo; NGUI's EventDelegate also supports methods that take parameters.
        mTarget.GetType().GetMethod(mMethodName, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, System.Type.EmptyTypes, null).Invoke(mTarget, null);
        return true;
    }

    /// <summary>
    /// Only the code callback is compared, so two delegates wired in the editor both count as
    /// equal; NGUI also compares the target and the method name.
    /// </summary>
    public override bool Equals(object obj) => obj is Callback c ? c.Equals(mCallback) : obj is EventDelegate d && Equals(d.mCallback, mCallback);
    public override int GetHashCode() => mCallback?.GetHashCode() ?? 0;

    // Runs each entry once; one-shot entries leave the list first, and entries removed by an
    // earlier callback are skipped.
    public static void Execute(List<EventDelegate> list)
    {
        if (list == null) return;
        foreach (EventDelegate del in list.ToArray())
        {
            if (del == null || !list.Contains(del)) continue;
            if (del.oneShot) list.Remove(del);
            // An exception from a callback ends the loop here, so later entries do not run; NGUI
            // catches it, logs it and carries on with the list.
            del.Execute();
        }
    }

    public static bool IsValid(List<EventDelegate> list) => list != null && list.Exists(d => d != null && d.isValid);

    public static EventDelegate Set(List<EventDelegate> list, Callback callback)
    {
        if (list == null) return null;
        list.Clear();
        var del = new EventDelegate(callback);
        list.Add(del);
        return del;
    }

    public static EventDelegate Add(List<EventDelegate> list, Callback callback) => Add(list, callback, false);
    public static EventDelegate Add(List<EventDelegate> list, Callback callback, bool oneShot)
    {
        if (list == null) return null;
        EventDelegate del = list.Find(d => d != null && d.Equals(callback));
        if (del != null) return del;
        del = new EventDelegate(callback) { oneShot = oneShot };
        list.Add(del);
        return del;
    }

    public static bool Remove(List<EventDelegate> list, Callback callback) => list != null && list.RemoveAll(d => d != null && d.Equals(callback)) > 0;
}

// Receives the messages UICamera sends to its object and hands them to the delegates.
public class UIEventListener : MonoBehaviour
{
    public delegate void VoidDelegate(GameObject go);
    public delegate void BoolDelegate(GameObject go, bool state);
    public delegate void VectorDelegate(GameObject go, Vector2 delta);

    public VoidDelegate onClick, onDragStart;
    public BoolDelegate onPress;
    public VectorDelegate onDrag;

    void OnClick() { onClick?.Invoke(gameObject); }
    void OnPress(bool isPressed) { onPress?.Invoke(gameObject, isPressed); }
    void OnDragStart() { onDragStart?.Invoke(gameObject); }
    void OnDrag(Vector2 delta) { onDrag?.Invoke(gameObject, delta); }

    public static UIEventListener Get(GameObject go)
    {
        UIEventListener listener = go.GetComponent<UIEventListener>();
        return listener != null ? listener : go.AddComponent<UIEventListener>();
    }
}

public class UICamera : MonoBehaviour
{
    static readonly List<UICamera> list = new List<UICamera>();

    public static Vector2 lastTouchPosition;
    public static Camera currentCamera;

    public Camera cachedCamera => GetComponent<Camera>();

    public static Camera mainCamera
    {
        get
        {
            list.RemoveAll(c => c == null);
            return list.Count > 0 ? list[0].cachedCamera : null;
        }
    }

    void Awake() { list.Add(this); }
    void OnDestroy() { list.Remove(this); }

    // Delivers an event (OnClick, OnPress, OnDrag, ...) to an active object as input would.
    public static void Notify(GameObject go, string funcName, object obj)
    {
        if (go == null || !go.activeInHierarchy) return;
        currentCamera = mainCamera;
        go.SendMessage(funcName, obj, SendMessageOptions.DontRequireReceiver);
    }
}

public class UIInput : MonoBehaviour
{
    public static UIInput current;
    static UIInput selection;

    public UILabel label;
    public List<EventDelegate> onSubmit = new List<EventDelegate>();
    public List<EventDelegate> onChange = new List<EventDelegate>();
    [SerializeField] string mValue = "";

    public string value
    {
        get => mValue;
        set
        {
            value = value ?? "";
            if (mValue == value) return;
            mValue = value;
            if (label != null) label.text = value;
            Run(onChange);
        }
    }

    public bool isSelected
    {
        get => selection == this;
        // Selection is only this static field: nothing is sent to UICamera and no focus message
        // reaches the object, unlike NGUI, which sets UICamera.selectedObject.
        set { if (value) selection = this; else if (selection == this) selection = null; }
    }

    public void Submit() { Run(onSubmit); }

    void Run(List<EventDelegate> list)
    {
        UIInput before = current;
        current = this;
        EventDelegate.Execute(list);
        current = before;
    }
}

public class UIProgressBar : MonoBehaviour
{
    public static UIProgressBar current;
    public List<EventDelegate> onChange = new List<EventDelegate>();
    [SerializeField] float mValue = 1f;

    public float value
    {
        get => mValue;
        set
        {
            float v = Mathf.Clamp01(value);
            if (mValue == v) return;
            mValue = v;
            UIProgressBar before = current;
            current = this;
            EventDelegate.Execute(onChange);
            current = before;
        }
    }
}

public class UISlider : UIProgressBar { }
