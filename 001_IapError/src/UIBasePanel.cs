using System.Collections.Generic;

using UnityEngine;

/// <summary>
/// Base of every panel that UIMgr opens. Init runs once (Awake). On Start the panel joins UIMgr
/// (AddUI) and LateInit runs; LateInit runs again on every Show, so panels reread parameters
/// there. Hide switches the panel off and leaves it in UIMgr's list (closed after 20 s hidden);
/// Close takes it out of the list and destroys it. OnEnable, OnDisable and Update are left to the
/// panels that declare them.
/// </summary>
public class UIBasePanel : MonoBehaviour
{
    /// <summary>
    /// The panel whose onHide or onClose delegates are running.
    /// </summary>
    public static UIBasePanel current;

    public UIMgr.UIType UIType = UIMgr.UIType.Default;
    public UIMgr.ShowOption ShowOption = UIMgr.ShowOption.Immediately;
    public bool Popup = false;
    /// <summary>
    /// False: UIMgr only parents and places the panel, without tracking it.
    /// </summary>
    public bool Managed = true;
    /// <summary>
    /// True: UIMgr.Clear hides the panel instead of destroying it.
    /// </summary>
    public bool NotClear = false;
    public float Depth = 0f;
    public float ZThickness = 10f;

    public List<EventDelegate> onHide = new List<EventDelegate>();
    public List<EventDelegate> onClose = new List<EventDelegate>();
    public List<EventDelegate> RefreshSlot = new List<EventDelegate>();
    public System.Action HideSuccessCB;

    protected object[] parameters = new object[0];
    protected bool mStarted = false;

    protected virtual void Awake()
    {
        Init();
    }

    protected virtual void Start()
    {
        mStarted = true;
        Immortal<UIMgr>.instance.AddUI(this);
        LateInit();
    }

    public virtual void Init()
    {
    }

    /// <summary>
    /// Runs after SetParams on the first Start, and on every Show.
    /// </summary>
    public virtual void LateInit()
    {
    }

    public void SetParams(object[] args)
    {
        parameters = args ?? new object[0];
    }

    /// <summary>
    /// Shows the panel again and brings it to the front. Without arguments the previous parameters
    /// are kept, as UIMgr.Prev shows a panel back with none.
    /// </summary>
    public virtual void Show(params object[] args)
    {
        if (args != null && args.Length > 0)
        {
            parameters = args;
        }

        if (!gameObject.activeSelf)
        {
            gameObject.SetActive(true);
        }

        Immortal<UIMgr>.instance.SetFirstDepth(this);

        // Not started yet: Start runs LateInit.
        if (mStarted)
        {
            LateInit();
        }
    }

    /// <summary>
    /// Back navigation answer; popups and panels without their own answer close.
    /// </summary>
    public virtual PrevReturnType Prev()
    {
        return PrevReturnType.Close;
    }

    public virtual void Hide()
    {
        current = this;
        EventDelegate.Execute(onHide);
        current = null;

        gameObject.SetActive(false);
        Immortal<UIMgr>.instance.AddHidePanel(this);
    }

    public virtual void Close()
    {
        current = this;
        EventDelegate.Execute(onClose);
        current = null;

        Immortal<UIMgr>.instance.RemoveUI(this);
        Destroy(gameObject);
    }

    public virtual void OnDestroy()
    {
        if (Immortal<UIMgr>.IsValid)
        {
            Immortal<UIMgr>.instance.RemoveUI(this);
        }
    }
}
