// Replacement for the NGUI widget library: grid layout, scroll view, drag forwarding and the panel spring.
using System.Collections.Generic;
using UnityEngine;

public class UIGrid : MonoBehaviour
{
    public enum Arrangement { Horizontal, Vertical }

    public Arrangement arrangement = Arrangement.Horizontal;
    public int maxPerLine = 0;
    public float cellWidth = 200f;
    public float cellHeight = 200f;
    public bool hideInactive = true;
    bool mReposition;

    public bool repositionNow { set { if (value) { mReposition = true; enabled = true; } } }

    // The children in sibling order (active ones only when hideInactive).
    public List<Transform> GetChildList()
    {
        var list = new List<Transform>();
        for (int i = 0; i < transform.childCount; ++i)
        {
            Transform t = transform.GetChild(i);
            if (!hideInactive || t.gameObject.activeSelf) list.Add(t);
        }
        return list;
    }

    // Places child i at cell (i % maxPerLine, i / maxPerLine), along x then down y (or down then across).
    public virtual void Reposition()
    {
        mReposition = false;
        List<Transform> list = GetChildList();
        for (int i = 0; i < list.Count; ++i)
        {
            int along = maxPerLine > 0 ? i % maxPerLine : i, across = maxPerLine > 0 ? i / maxPerLine : 0;
            int x = arrangement == Arrangement.Horizontal ? along : across;
            int y = arrangement == Arrangement.Horizontal ? across : along;
            float z = list[i].localPosition.z;
            list[i].localPosition = new Vector3(x * cellWidth, -y * cellHeight, z);
        }
    }

    void Start() { Reposition(); }
    void Update() { if (mReposition) Reposition(); }
}

// Scrolling moves this object and shifts the panel's clip offset the other way, so the content
// stays in place in panel space and the view slides over it.
public class UIScrollView : MonoBehaviour
{
    public enum Movement { Horizontal, Vertical, Unrestricted }
    public delegate void OnDragNotification();

    public Movement movement = Movement.Horizontal;
    public OnDragNotification onDragFinished;
    public Vector3 currentMomentum { get; set; }
    public bool mShouldMove;
    bool mPressed;
    UIPanel mPanel;

    public UIPanel panel
    {
        get
        {
            if (mPanel == null) mPanel = GetComponent<UIPanel>();
            if (mPanel == null) mPanel = gameObject.AddComponent<UIPanel>();
            return mPanel;
        }
    }

    // The rect of the child widgets, in panel space.
    public virtual Bounds bounds
    {
        get
        {
            var b = new Bounds();
            bool any = false;
            foreach (UIWidget w in GetComponentsInChildren<UIWidget>())
            {
                Vector2 po = w.pivotOffset;
                Vector3 min = transform.InverseTransformPoint(w.transform.position) - new Vector3(po.x * w.width, po.y * w.height, 0f);
                if (!any) b = new Bounds(min, Vector3.zero);
                else b.Encapsulate(min);
                b.Encapsulate(min + new Vector3(w.width, w.height, 0f));
                any = true;
            }
            return b;
        }
    }

    public virtual void MoveRelative(Vector3 relative)
    {
        transform.localPosition += relative;
        panel.clipOffset -= new Vector2(relative.x, relative.y);
    }

    // Project addition: scrolls so that the view starts at pos of the content (clip offset = pos).
    public void SetPanelPos(Vector3 pos)
    {
        DisableSpring();
        currentMomentum = Vector3.zero;
        Vector2 offset = panel.clipOffset;
        MoveRelative(new Vector3(offset.x - pos.x, offset.y - pos.y, 0f));
    }

    public void ResetPosition() { SetPanelPos(Vector3.zero); }

    public void DisableSpring()
    {
        SpringPanel sp = NGUITools.Existing<SpringPanel>(gameObject);
        if (sp != null) sp.enabled = false;
    }

    public void Press(bool pressed)
    {
        if (pressed)
        {
            currentMomentum = Vector3.zero;
            DisableSpring();
            mShouldMove = true;
        }
        else if (mPressed) onDragFinished?.Invoke();
        mPressed = pressed;
    }

    internal void Drag(Vector2 delta)
    {
        if (!mPressed || !mShouldMove || !enabled) return;
        if (movement == Movement.Horizontal) delta.y = 0f;
        else if (movement == Movement.Vertical) delta.x = 0f;
        currentMomentum = new Vector3(delta.x, delta.y, 0f);
        MoveRelative(currentMomentum);
    }
}

// Put on items inside a scroll view: pressing and dragging them scrolls the view.
public class UIDragScrollView : MonoBehaviour
{
    public UIScrollView scrollView;

    UIScrollView Find() => scrollView != null ? scrollView : scrollView = NGUITools.FindInParents<UIScrollView>(gameObject);

    void OnPress(bool pressed) { Find()?.Press(pressed); }
    void OnDrag(Vector2 delta) { Find()?.Drag(delta); }
}

// Eases the scroll view on this object towards target (its local position) over the frames.
public class SpringPanel : MonoBehaviour
{
    public delegate void OnFinished();

    public Vector3 target;
    public float strength = 10f;
    public OnFinished onFinished;

    void Update()
    {
        Vector3 before = transform.localPosition;
        Vector3 after = Vector3.Lerp(before, target, Mathf.Clamp01(strength * Time.deltaTime));
        bool done = (after - target).sqrMagnitude < 0.01f;
        if (done) after = target;
        UIScrollView sv = NGUITools.Existing<UIScrollView>(gameObject);
        if (sv != null) sv.MoveRelative(after - before);
        else transform.localPosition = after;
        if (done) { enabled = false; onFinished?.Invoke(); }
    }

    public static SpringPanel Begin(GameObject go, Vector3 pos, float strength)
    {
        SpringPanel sp = go.GetComponent<SpringPanel>();
        if (sp == null) sp = go.AddComponent<SpringPanel>();
        sp.target = pos;
        sp.strength = strength;
        sp.onFinished = null;
        sp.enabled = true;
        return sp;
    }
}
