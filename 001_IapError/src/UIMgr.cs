/*
 * Central UI manager for an NGUI-based Unity client. It builds or adopts the UI root and camera
 * and parents each registered panel under a System, Default or Free holder. It keeps ShowingPanels
 * as a stack whose index 0 is the front panel, with per-type waiting lists for panels that have to
 * queue. Panels come in through Open and AddUI, move to the front when shown (OnShowPanel), to the
 * back when hidden (OnHidePanel) and out when closed (OnClosePanel); Prev, the Escape key and the
 * shutdown helpers walk that order to decide what to hide and what to reveal, and Update closes
 * panels left hidden for too long. Around this core sit helpers for popups, stores, tier text and
 * colours, equipment mapping, localized item, skill and rune text, effect prefab caching, loading
 * and indicator panels, quick-move navigation, and a purchase flow that shares SelectStoreTable
 * and MinNativeMgr's completion callback between the request and the verify handlers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

using UnityEngine;

/// <summary>
/// Singleton MonoBehaviour reached through Immortal&lt;UIMgr&gt;.instance, also written
/// UIMgr.instance. Init overrides the base hook and builds the lists, root and holders, so the
/// instance members below are only usable after it has run.
/// </summary>
public class UIMgr : Immortal<UIMgr>
{
    /// <summary>
    /// Decides how AddUI admits a panel: Next queues it in its type's waiting list, while
    /// Immediately and Ignore go to MoveToShowing. Ignore panels are also skipped by GetFirstUI,
    /// Prev, SetPrev, OnShowPanel and both shutdown helpers, so they take no part in back
    /// navigation.
    /// </summary>
    public enum ShowOption
    {
        Next,
        Immediately,
        Ignore,
    }

    /// <summary>
    /// Values are distinct bits so Clear can test membership with a bitwise AND: System | Default
    /// (3) matches both types, while Free (4) &amp; Default (2) is 0.
    /// </summary>
    public enum UIType
    {
        System      = 0x0001,
        Default     = 0x0002,
        Free        = 0x0004,
    }

    //UI Panel 찾기위함
    public GameObject _uiRootGO;
    /// <summary>
    /// _uiRootGO can be assigned in the Inspector; when it is empty CheckUIRoot instantiates the
    /// root and fills both fields, and AsignToRoot creates the System and Default holders under
    /// _uiCameraGO.
    /// </summary>
    public GameObject _uiCameraGO;

    /// <summary>
    /// Both properties call GetComponent on every access instead of caching, and return null if the
    /// component is not on the object.
    /// </summary>
    public UIRoot UIRoot { get { return _uiRootGO.GetComponent<UIRoot>(); } }
    public UICamera UICamera { get { return _uiCameraGO.GetComponent<UICamera>(); } }

    //카메라 켜고 끄기용
    public void OnCamera(bool on)
    {
        // Toggles only the Unity Camera component; the NGUI UICamera component on the same object
        // is left as it is.
        _uiCameraGO.GetComponent<Camera>().enabled = on;
    }

    /// <summary>
    /// Filled in Init from the layer named UILayer; LayerMask.NameToLayer returns -1 when no layer
    /// has that name.
    /// </summary>
    int _uiLayer;
    public int UILayer { get { return _uiLayer; } }

    //UI Panel 정보
    Dictionary<UIType, List<UIBasePanel>> uiPanelDic;
    /// <summary>
    /// Front-to-back order of managed panels: index 0 is the most recently shown panel, and hidden
    /// panels are moved to the end by OnHidePanel and stay listed until closed or cleared, which is
    /// why GetUI and FindInShowing also find hidden panels. uiPanelDic holds one waiting list per
    /// UIType. Serialized so the list can be inspected in the editor.
    /// </summary>
    [SerializeField] List<UIBasePanel> ShowingPanels;

    //탑재할 UI들
    public GameObject uiDefaultObj;
    public GameObject uiSystemObj;

    public UIBasePanel EndGameUI; //종료시 열어둘 패널

    /// <summary>
    /// Last LoadingPanel opened by SetLoadingPanel, kept so a later SetLoadingPanel(false) can ask
    /// that same panel to hide.
    /// </summary>
    LoadingPanel _LoadingPanel;

    public System.Action TeleportCallBack;
    /// <summary>
    /// Store row chosen by IapRequestPayment; GoogleBillingCallback later reads its product id and
    /// cost, so it must be set before a purchase result arrives.
    /// </summary>
    public StoreLowData.DataInfo SelectStoreTable;

    /// <summary>
    /// Seconds each quick-move coroutine waits before opening its target panel.
    /// </summary>
    float WaitDelay = 0.2f;

    /// <summary>
    /// Static maps that outlive any single instance: EffectLoadingDic maps an effect file name to
    /// its Resources path and is filled by InitEffectPath, while EffectDic caches the loaded prefab
    /// per file name, where a null entry marks a path whose load returned nothing.
    /// </summary>
    static Dictionary<string, string> EffectLoadingDic = new Dictionary<string, string>();
    static Dictionary<string, GameObject> EffectDic = new Dictionary<string, GameObject>();

    /// <summary>
    /// Order matters: CheckUIRoot must set _uiCameraGO before ReconnectRoot places holders under
    /// it, and uiPanelDic needs a list for every UIType before any AddUI, because MoveToWaiting and
    /// MoveToShowing index it without checking.
    /// </summary>
    protected override void Init()
    {
        base.Init();

        CheckUIRoot();

        _uiLayer = LayerMask.NameToLayer("UILayer");

        ShowingPanels = new List<UIBasePanel>();

        // Enum.GetValues yields System, Default and Free, so each of the three types gets an empty
        // waiting list.
        UIType[] uiTypes = (UIType[])Enum.GetValues(typeof(UIType));
        uiPanelDic = new Dictionary<UIType, List<UIBasePanel>>();
        for (int i = 0; i < uiTypes.Length; ++i)
        {
            uiPanelDic.Add(uiTypes[i], new List<UIBasePanel>());
        }

        ReconnectRoot();
        // EffectLoadingDic is static and filled with Dictionary.Add, which throws on a key already
        // present, so InitEffectPath can run only once per process.
        InitEffectPath();
    }

    public void Setup()
    {
    }

    /// <summary>
    /// Single back step without the per-panel Prev() negotiation that Prev uses: the front panel
    /// that is neither a popup nor Ignore is hidden and the next such panel behind it is shown. At
    /// least two listed panels are required.
    /// </summary>
    public void SetPrev()
    {
        if (ShowingPanels.Count < 2)
        {
            Debug.LogWarning("이전 UI로 가기위해 숨겨진 UI가 없습니다.");
            return;
        }

        int p_length = 1;
        for (int i = 0; i < p_length; i++)
        {
            // FindIndex scans from the front, so hideIndex is the topmost non-popup, non-Ignore
            // panel; the second search starts just after it to find the panel that will be
            // revealed.
            int hideIndex = ShowingPanels.FindIndex((basePanel) => { return basePanel.ShowOption != ShowOption.Ignore && basePanel.Popup == false; });
            int nextShowIndex = ShowingPanels.FindIndex((hideIndex + 1), (basePanel) => { return basePanel.ShowOption != ShowOption.Ignore && basePanel.Popup == false; });

            UIBasePanel hidePanel = ShowingPanels[hideIndex];
            UIBasePanel nextShowPanel = ShowingPanels[nextShowIndex];

            // The next panel is shown before the hide starts; OnHidePanel is attached as a
            // one-shot handler, so once this hide fires onHide the hidden panel moves to the back
            // of ShowingPanels.
            nextShowPanel.Show();

            EventDelegate.Add(hidePanel.onHide, OnHidePanel, true);
            hidePanel.Hide();
        }
    }
    /// <summary>
    /// Back action, also triggered by Escape in Update. Some front panels short-circuit it: the
    /// unit-select panel opens the exit dialog, the in-game HUD in town, single and open-stage
    /// modes either sends a menu event or opens the exit dialog, and a SpineBackPanel blocks back
    /// entirely. Otherwise it runs depth back steps, each one letting the front panel choose
    /// through its own Prev() how it leaves.
    /// </summary>
    public void Prev(int depth = 1)
    {
        if (GetFirstUI() != null && GetFirstUI() is SelectUnitPanel)
        {
            UIMgr.Open("GameExitPanel");
            return;
        }

        if (G_GameInfo.GameMode == GAME_MODE.TOWN || G_GameInfo.GameMode == GAME_MODE.SINGLE || G_GameInfo.GameMode == GAME_MODE.OPENSTAGE)
        {
            if (GetFirstUI() != null && GetFirstUI() is InGameHudPanel)
            {
                // While the HUD menu is shown, Escape sends changeMenuSwap with false instead of
                // opening the exit dialog.
                if (InGameHudPanel.isMenuShow)
                {
                    Singleton<EventListner>.instance.TriggerEvent("changeMenuSwap", false);
                    return;
                }
                else
                {
                    UIMgr.Open("GameExitPanel");
                    return;
                }
            }
        }

        if (GetFirstUI() != null && GetFirstUI() is SpineBackPanel)
            return;

        // With fewer than two listed panels there is nothing to reveal, so the step is refused
        // with a warning.
        if (ShowingPanels.Count < 2)
        {
            Debug.LogWarning("이전 UI로 가기위해 숨겨진 UI가 없습니다.");
            return;
        }

        for (int i = 0; i < depth; ++i)
        {
            // Same front-to-back search as SetPrev: the first non-popup, non-Ignore panel is the
            // one to leave, and the next match after it is the candidate to reveal, or -1 when
            // there is none.
            int hideIndex = ShowingPanels.FindIndex((UIBasePanel basePanel) 
                => { return basePanel.ShowOption != UIMgr.ShowOption.Ignore && basePanel.Popup == false; });
            int nextShowIndex = ShowingPanels.FindIndex(hideIndex + 1
                , (UIBasePanel basePanel) => { return basePanel.ShowOption != UIMgr.ShowOption.Ignore && basePanel.Popup == false; });

            // FindIndex returns -1 when no panel qualifies, for example when every listed panel is
            // a popup; that pass is then skipped.
            if (hideIndex < 0 || ShowingPanels.Count <= hideIndex)
            {
                continue;
            }

            UIBasePanel hidePanel = ShowingPanels[hideIndex];
            UIBasePanel nextShowPanel;

            // When IsActiveSelfCheck is set, the panels recorded in BeforeActivePanels are
            // reactivated, last recorded first, on the first back step, and both the list and the
            // flag are reset.
            if (BeforeActivePanels.Count > 0 && IsActiveSelfCheck)
            {
                for (int j = BeforeActivePanels.Count - 1; j > -1; j--)
                {
                    BeforeActivePanels[j].gameObject.SetActive(true);
                }
                BeforeActivePanels.Clear();
                IsActiveSelfCheck = false;
            }

            //---------------------------------------------------
            // 출력이전 상태보고 처리방식 결정
            switch (hidePanel.Prev())
            {
                // None: reveal the panel behind and hide the current one; with no panel behind it,
                // nothing happens.
                case PrevReturnType.None:
                    if (nextShowIndex < 0)
                        break;
                    nextShowPanel = ShowingPanels[nextShowIndex];
                    nextShowPanel.Show();

                    EventDelegate.Add(hidePanel.onHide, OnHidePanel, true);
                    hidePanel.Hide();
                    break;
                // Hide: the current panel hides, and nothing is shown explicitly.
                case PrevReturnType.Hide:
                    EventDelegate.Add(hidePanel.onHide, OnHidePanel, true);
                    hidePanel.Hide();
                    break;
                // Not: the panel refuses to leave, and the step does nothing.
                case PrevReturnType.Not:
                    break;
                // HideAndLastDepth: after the hide starts, SetLastDepth moves the panel to the end
                // of ShowingPanels by name.
                case PrevReturnType.HideAndLastDepth:
                    EventDelegate.Add(hidePanel.onHide, OnHidePanel, true);
                    hidePanel.Hide();
                    SetLastDepth(hidePanel);
                    break;
                // HideEnvetReady: the next panel is not shown here. Its Show is assigned to
                // HideSuccessCB, so it runs when the hidden panel invokes that callback.
                case PrevReturnType.HideEnvetReady:
                    UIBasePanel NextPanel = ShowingPanels[nextShowIndex];
                    EventDelegate.Add(hidePanel.onHide, OnHidePanel, true);
                    hidePanel.Hide();
                    hidePanel.HideSuccessCB = () =>
                    {
                        NextPanel.Show();
                    };
                    break;
                // Close: OnClosePanel is registered one-shot to drop the panel from ShowingPanels,
                // the panel closes, and the next panel is shown after the close call.
                case PrevReturnType.Close:
                    if (nextShowIndex < 0)
                        break;
                    nextShowPanel = ShowingPanels[nextShowIndex];
                    EventDelegate.Add(hidePanel.onClose, OnClosePanel, true);
                    
                    hidePanel.Close();

                    nextShowPanel.Show();
                    break;
            }

        }
    }

    // !!!WARNING!!! 사용할때 해외 변수를 저장하고,
    // 넣어 두는 넘을 막 없애면 않됨. switch 처럼 무조건 설정 해야 하는 넘들만 거시길..
    public static System.Action EnchantPrevCall = null;
    /// <summary>
    /// Static hooks and flags set and consumed by other screens. Being static, they keep their
    /// value across instances and scene loads until something resets them.
    /// </summary>
    public static System.Action BuffItemBuyCall = null;

    /// <summary>
    /// Path of the panel treated as the end screen: the shutdown helpers bring it to the front, and
    /// the level-up helpers only open their panels while it, the content alert or the chat panel is
    /// in front.
    /// </summary>
    public static string strEndPanelName = "InGameHudPanel";
    /// <summary>
    /// While IsActiveSelfCheck is true, the next Prev step reactivates every panel in
    /// BeforeActivePanels and then clears both.
    /// </summary>
    public static bool IsActiveSelfCheck = false;
    public static List<UIBasePanel> BeforeActivePanels = new List<UIBasePanel>();
    /// <summary>
    /// Set by MainUnitLevelUp when the new level unlocks content; CheckNewContentAlertPanel reads
    /// it but never resets it.
    /// </summary>
    public static bool bNeedLevelUpAlert = false;


    /// <summary>
    /// Swaps the list positions of two panels found by name, so their back-navigation order trades
    /// places. When a name is not found its index stays 0, so the other panel trades places with
    /// the front entry; with duplicate names the last match wins.
    /// </summary>
    public void ChangeDepth(string owner, string target)
    {
        int oInd = 0;
        int tInd = 0;
        for (int i = 0; i < ShowingPanels.Count; ++i)
        {
            if (ShowingPanels[i].name == target)
            {
                tInd = i;
            }
            if (ShowingPanels[i].name == owner)
            {
                oInd = i;
            }
        }

        UIBasePanel ownerpanel = ShowingPanels[oInd];
        UIBasePanel targetpanel = ShowingPanels[tInd];

        ShowingPanels[oInd] = targetpanel;
        ShowingPanels[tInd] = ownerpanel;
    }

    /// <summary>
    /// Moves the first panel whose name matches to the end of ShowingPanels, the position hidden
    /// panels occupy; if no name matches, the list is unchanged.
    /// </summary>
    public void SetLastDepth(UIBasePanel panel)
    {
        UIBasePanel targetPanel = null;
        for (int i = 0; i < ShowingPanels.Count; ++i)
        {
            if (ShowingPanels[i].name == panel.name)
            {
                targetPanel = ShowingPanels[i];
                ShowingPanels.RemoveAt(i);
                break;
            }
        }

        if (targetPanel != null)
        {
            ShowingPanels.Add(targetPanel);
        }  
    }

    /// <summary>
    /// Brings a panel to index 0 through OnShowPanel, which also cancels its auto-close record;
    /// Ignore panels are left where they are.
    /// </summary>
    public void SetFirstDepth(UIBasePanel panel)
    {
        OnShowPanel(panel);
    }

    /// <summary>
    /// Front panel for navigation: the first entry that is not Ignore. If every entry is Ignore it
    /// falls back to index 0, and it returns null only for an empty list, so callers such as
    /// MainUnitLevelUp that read .name directly need at least one listed panel.
    /// </summary>
    public UIBasePanel GetFirstUI()
    {
        for (int i = 0; i < ShowingPanels.Count; ++i)
        {
            if (ShowingPanels[i].ShowOption != ShowOption.Ignore)
            {
                return ShowingPanels[i];
            }
        }
    
        if (ShowingPanels.Count == 0)
        {
            return null;
        }

        return ShowingPanels[0];
    }

	/**
	 * Function Name : Open
	 * Function List : uiPath가 나타내는 UI Instant 생성, UI Panel 없으면 LogError
	 */
    public static GameObject Open(string uiPath, params object[] args)
    {
        //이미 열려있다면
        UIBasePanel uiPanel = Immortal<UIMgr>.instance.FindInShowing(uiPath);
        // Opening a path that is already listed, shown or hidden, reuses that panel and passes
        // args to Show instead of creating a second copy; the lookup is by GameObject name.
        if (null != uiPanel)
        {
            uiPanel.Show(args);
        }
        else
        {
            // New panels come from ResourceMgr.InstantiateUI; this method does not put them into
            // ShowingPanels itself, it only names them and hands over args.
            GameObject prefab = ResourceMgr.InstantiateUI(uiPath);

            if (null != prefab)
            {
                uiPanel = prefab.GetComponent<UIBasePanel>();

                if (null == uiPanel)
                {
                    Debug.LogError("UIBasePanel이 존재하지 않는 UI객체입니다.");
                }

                // Naming the panel after uiPath is what lets FindInShowing, GetUI and
                // Close(string) find it later.
                uiPanel.name = uiPath;
                uiPanel.SetParams(args);
            }
        }
        // Returns the panel's GameObject whether it was reused or newly created.
        return uiPanel.gameObject;
    }

    // Instant 하지 않은고 열리지 않은 것도 구분하지 않는다.
    public static GameObject GetUI(string uiPath)
    {
        // Returns null before the manager instance exists, so it can be called early without a
        // separate check.
        if (null == Immortal<UIMgr>.instance)
        {
            return null;
        }

        // Matches by name among listed panels, so a hidden panel sitting at the end is still
        // returned, while one never opened or already closed is not.
        UIBasePanel uiPanel = Immortal<UIMgr>.instance.FindInShowing(uiPath);
        if (null != uiPanel)
        {
            return uiPanel.gameObject;
        }
        return null;
    }

    public static void ClosePanel(string uiPath)
    {
        // Deactivation is deferred: the coroutine waits one frame, then sets the panel's
        // GameObject inactive without calling Close or Hide, so the panel stays in ShowingPanels.
        Task task = new Task(_ClosePanel(uiPath), true);
    }

    static IEnumerator _ClosePanel(string uiPath)
    {
        yield return null;
        GameObject panel = GetUI(uiPath);
        if(null != panel)
        {
            panel.SetActive(false);
        }
    }

    /// <summary>
    /// 강제로 UI 끄기
    /// </summary>
    public static void UIShutDown()
    {
        // Force-hides the UI: the equipment selection is cleared, each listed non-Ignore panel is
        // closed if it is a popup and hidden otherwise, and then the end panel is brought to the
        // front.
        AddEquipMgr.instance.clearEquipList();
        // FindAllInShowing returns a new list, so this loop is not disturbed even if Close or Hide
        // changes ShowingPanels.
        List<UIBasePanel> createdPanels = Immortal<UIMgr>.instance.FindAllInShowing<UIBasePanel>();
        for (int i = 0; i < createdPanels.Count; ++i)
        {
            if (createdPanels[i].ShowOption == UIMgr.ShowOption.Ignore)
                continue;
          
            if (createdPanels[i].Popup)
            {
                createdPanels[i].Close();
            }
            else
            {
                createdPanels[i].Hide();
            }
        }

        // Without a listed end panel the shutdown stops after the sweep.
        GameObject endUI_obj = GetUI(strEndPanelName);
        if (endUI_obj == null) return;

        UIBasePanel EndingPanelBasePanel = endUI_obj.GetComponent<UIBasePanel>();
        UIBasePanel FirstUI = Immortal<UIMgr>.instance.GetFirstUI();
        // Compares by GetHashCode; if the end panel is already in front nothing moves, otherwise
        // SetFirstDepth puts it at index 0.
        if (FirstUI.GetHashCode() == EndingPanelBasePanel.GetHashCode())
        {
            // 아무 것도 하지마셈~!
        }
        else
        {
            Immortal<UIMgr>.instance.SetFirstDepth(EndingPanelBasePanel);
            FirstUI = Immortal<UIMgr>.instance.GetFirstUI();
        }
    }
    /// <summary>
    /// Same sweep as UIShutDown, but HUD panels are left alone. When openIngameHud is true and the
    /// end panel's object is inactive, the HUD is reopened through Open so it goes through Show;
    /// otherwise the end panel is only moved to the front.
    /// </summary>
    public static void UIShutDownExceptHUD(bool openIngameHud = false)
    {
        Debug.Log("Called UIShutDown()");
        AddEquipMgr.instance.clearEquipList();
        List<UIBasePanel> createdPanels = Immortal<UIMgr>.instance.FindAllInShowing<UIBasePanel>();
        for(int i=0; i<createdPanels.Count; ++i)
        {
            if (createdPanels[i].ShowOption == UIMgr.ShowOption.Ignore)
                continue;
            if (createdPanels[i] is InGameHudPanel)
                continue;
            if (createdPanels[i].Popup)
            {
                createdPanels[i].Close();
            }
            else
            {
                createdPanels[i].Hide();
            }
        }

        GameObject endUI_obj = GetUI(strEndPanelName);
        if (endUI_obj == null) return;

        UIBasePanel EndingPanelBasePanel = endUI_obj.GetComponent<UIBasePanel>();
        UIBasePanel FirstUI = Immortal<UIMgr>.instance.GetFirstUI();
        if (FirstUI.GetHashCode() == EndingPanelBasePanel.GetHashCode())
        {
            // 아무 것도 하지마셈~!
        }
        else
        {
            if (openIngameHud && !endUI_obj.gameObject.activeSelf)
            {
                UIMgr.Open("InGameHudPanel");
            }
            else
            {
                Immortal<UIMgr>.instance.SetFirstDepth(EndingPanelBasePanel);
            }
            FirstUI = Immortal<UIMgr>.instance.GetFirstUI();
        }
    }

    /// <summary>
    /// True when the front navigable panel is the end panel, compared by hash code; expects the end
    /// panel to be listed.
    /// </summary>
    public bool isShowingEndpanel()
    {
        GameObject endUI_obj = GetUI(strEndPanelName);

        UIBasePanel EndingPanelBasePanel = endUI_obj.GetComponent<UIBasePanel>();
        UIBasePanel FirtUI = Immortal<UIMgr>.instance.GetFirstUI();
        return FirtUI.GetHashCode() == EndingPanelBasePanel.GetHashCode();
    }

    /// <summary>
    /// ClosePanel, HidePanel 
    /// </summary>
    public static bool Close(GameObject panelGO)
    {
        // Returns false for null, and for objects without UIBasePanel, which are destroyed
        // outright; true means the panel's own Close was called.
        if (null == panelGO)
        {
            return false;
        }

        if (null == panelGO.GetComponent<UIBasePanel>())
        {
            // Panel 이 아닌 object 는 destroy
            GameObject.Destroy(panelGO);

            return false;
        }

        panelGO.GetComponent<UIBasePanel>().Close();

        return true;
    }

    /// <summary>
    /// Closes by path; returns false when no listed panel has that name.
    /// </summary>
    public static bool Close( string uiPath)
    {
        UIBasePanel uiPanel = Immortal<UIMgr>.instance.FindInShowing(uiPath);

        if (null == uiPanel)
        {
            // activing 되지 않았음.
            return false;
        }

        uiPanel.Close();

        return true;
    }

    /// <summary>
    /// Static shortcut for Clear on the singleton; with no argument only Default-type panels are
    /// cleared.
    /// </summary>
    public static void ClearAll( UIType deleteType = UIType.Default )
    {
        Immortal<UIMgr>.instance.Clear(deleteType);
    }

    /// <summary>
    /// Entry point for a panel registering itself with its own UIType and ShowOption.
    /// </summary>
    public void AddUI(UIBasePanel basePanel)
    {
        AddUI(basePanel, basePanel.UIType, basePanel.ShowOption);
    }

    /// <summary>
    /// Every panel passed in is parented, but only Managed panels are tracked; unmanaged ones are
    /// just placed under their holder.
    /// </summary>
    void AddUI(UIBasePanel basePanel, UIType _uiType, ShowOption _showOpt)
    {
        SetToProperParent(basePanel);

        if (!basePanel.Managed)
        {
            return;
        }
      
        // Next panels queue behind the current ones; Immediately and Ignore panels try to show at
        // once, though MoveToShowing still queues them while a System panel is listed.
        switch (_showOpt)
        {
        case ShowOption.Next: MoveToWaiting(basePanel);
            break;
        case ShowOption.Immediately: MoveToShowing(basePanel);
            break;
        case ShowOption.Ignore: MoveToShowing(basePanel);
            break;
        }
    }

    /// <summary>
    /// Removes a panel from its waiting list and from ShowingPanels, then lets UpdateShowList bring
    /// queued panels forward. A panel whose type has no list is ignored completely.
    /// </summary>
    public void RemoveUI(UIBasePanel basePanel)
    {
        if (!uiPanelDic.ContainsKey(basePanel.UIType))
        {
            return;
        }

        uiPanelDic[basePanel.UIType].Remove(basePanel);
        ShowingPanels.Remove(basePanel);

        UpdateShowList();
    }

    /// <summary>
    /// UI Panel을 비우는 함수, 특정 UI Type만 지울 수 도 있음
    /// </summary>
    /// <param name="deleteType"></param>
    public void Clear(UIType deleteType = UIType.Default)
    {
        // Panels flagged NotClear are collected, hidden if active, and put back after the list is
        // emptied, in their old relative order. Null or destroyed entries are dropped.
        List<UIBasePanel> pendingList = new List<UIBasePanel>();

        for (int i = 0; i < ShowingPanels.Count; ++i)
        {
            if (null == ShowingPanels[i] || null == ShowingPanels[i].gameObject)
                continue;

            // Bitwise test against deleteType, so one call can cover several UITypes.
            if (0 == (ShowingPanels[i].UIType & deleteType))
            {
                continue;
            }

            if (ShowingPanels[i].NotClear)
            {
                // 로비에 UI를 날리지 않고 Hide 할때.
                // showNow.Clear 하면 stae Exit 될때 SetActive(false)를 않함.
                pendingList.Add(ShowingPanels[i]);

                if (ShowingPanels[i].gameObject.activeSelf)
                {
                    ShowingPanels[i].Hide();
                }
            }
            else
            {
                // Unity defers Destroy until after the current frame's update, so the object still
                // exists for the rest of this loop.
                GameObject.Destroy(ShowingPanels[i].gameObject);
            }
        }

        ShowingPanels.Clear();

        for (int i = 0; i < pendingList.Count; ++i)
        {
            ShowingPanels.Add(pendingList[i]);
        }
    }

    /// <summary>
    /// First listed panel of type T, front first; null if none.
    /// </summary>
    public T FindInShowing<T>() where T : MonoBehaviour
    {
        return ShowingPanels.Find((basePanel) => { return basePanel is T; }) as T;
    }

    /// <summary>
    /// New list of all listed panels of type T in front-to-back order, safe to iterate while
    /// ShowingPanels changes.
    /// </summary>
    public List<T> FindAllInShowing<T>() where T : MonoBehaviour
    {
        return (ShowingPanels.FindAll(basePanel => basePanel is T)).ConvertAll<T>(bb => bb as T);
    }

    /// <summary>
    /// Lookup by GameObject name, which Open sets to the UI path.
    /// </summary>
    public UIBasePanel FindInShowing(string uiPath)
    {
        return ShowingPanels.Find((basePanel) => { return basePanel.name == uiPath; });
    }

    /// <summary>
    /// First listed panel whose ShowOption is Immediately, whether or not it is active.
    /// </summary>
    public  UIBasePanel FocusedUI()
    {
        return ShowingPanels.Find( (basePanel) => { return basePanel.ShowOption == UIMgr.ShowOption.Immediately; } );
    }

    /// <summary>
    /// Runs the RefreshSlot delegates of each active Immediately panel so it can redraw its
    /// contents.
    /// </summary>
    public void RefreshUI()
    {
        List<UIBasePanel> activeList = ShowingPanels.FindAll((basepanel) => { return basepanel.gameObject.activeSelf && basepanel.ShowOption == ShowOption.Immediately; });

        for (int i = 0; i < activeList.Count; i++)
        {
            if (activeList[i].gameObject.activeSelf)
            {
                if (EventDelegate.IsValid(activeList[i].RefreshSlot) && activeList[i].RefreshSlot == null)
                    continue;
                EventDelegate.Execute(activeList[i].RefreshSlot);
            }
        }
    }



    //-------------------------------------------
    // UI Panel 연계 함수
    //-------------------------------------------
    void CheckUIRoot()
    {
        // A root assigned in the Inspector is kept as is.
        if (_uiRootGO)
        {
            return;
        }

        // Any other UIRoot already in the scene is destroyed before a fresh one is loaded from
        // Resources/UI/UIRoot, so only the manager's root remains.
        UIRoot sameRoot = UnityEngine.GameObject.FindObjectOfType<UIRoot>();

        if (sameRoot)
        {
            GameObject.Destroy(sameRoot.gameObject);
        }
        // The prefab must contain a direct child named UICamera; transform.Find returns null
        // otherwise, and the .gameObject access then throws.
        _uiRootGO = GameObject.Instantiate( Resources.Load("UI/UIRoot") as GameObject );

        _uiCameraGO = _uiRootGO.transform.Find("UICamera").gameObject;

        // Keeps the root, and with it the camera and holders, across scene loads.
        DontDestroyOnLoad(_uiRootGO); // keep a singleton instance
    }

    /// <summary>
    /// System panels live under a holder at local z -2000 and Default panels under one at +2000 on
    /// the camera, giving the two groups separate depth ranges; Free panels are parented straight
    /// to the camera.
    /// </summary>
    void ReconnectRoot()
    {
        AsignToRoot(ref uiSystemObj, UIType.System.ToString(), GetEndPosOfUIType(UIType.System));
        AsignToRoot(ref uiDefaultObj, UIType.Default.ToString(), GetEndPosOfUIType(UIType.Default));
    }

    protected void AsignToRoot(ref GameObject obj, string name, float zPos)
    {
        // Reuses a holder of the same name if the camera already has one, for example when the
        // root came from the Inspector; otherwise creates it at the camera's position and scale.
        Transform child = _uiCameraGO.transform.FindChild(name);
        if (child == null)
        {
            obj = new GameObject(name);
            obj.transform.localScale = _uiCameraGO.transform.lossyScale;
            obj.transform.parent = _uiCameraGO.transform;
            obj.transform.position = _uiCameraGO.transform.position;
        }
        else
        {
            obj = child.gameObject;
        }
        // Only z is forced; x and y keep the holder's current values.
        obj.transform.localPosition = new Vector3(obj.transform.localPosition.x, obj.transform.localPosition.y, zPos);
    }

    /// <summary>
    /// Centres the panel on the root, parents it by UIType, then resets local position and scale so
    /// it sits at its holder's origin; AdjustShowPosition later moves it in z only.
    /// </summary>
    protected void SetToProperParent(UIBasePanel basePanel)
    {
        basePanel.transform.position = _uiRootGO.transform.position;

        switch (basePanel.UIType)
        {
        case UIType.System: basePanel.transform.parent = uiSystemObj.transform;
            break;
        case UIType.Default: basePanel.transform.parent = uiDefaultObj.transform;
            break;
        case UIType.Free: basePanel.transform.parent = _uiCameraGO.transform;
            break;
        }

        basePanel.transform.localPosition = Vector3.zero;
        basePanel.transform.localScale = Vector3.one;
    }

    /// <summary>
    /// Queues a Next panel; a panel already in its waiting list is rejected with a warning.
    /// UpdateShowList then decides whether anything can come forward now.
    /// </summary>
    protected void MoveToWaiting(UIBasePanel basePanel)
    {
        List<UIBasePanel> targetList = uiPanelDic[basePanel.UIType];

        if (targetList.Contains(basePanel))
        {
            Debug.LogWarning("이미 존재하는데 다시 추가하려고 시도함! : " + basePanel, basePanel);
            return;
        }

        targetList.Add(basePanel);
        UpdateShowList();
    }

    protected void MoveToShowing(UIBasePanel basePanel)
    {
        // While any System panel is listed, incoming panels of every type, System included, are
        // deactivated and queued in their type's waiting list instead of being shown.
        if (ShowingPanels.Exists(p => p.UIType == UIMgr.UIType.System))
        {
            if ( basePanel.gameObject.activeSelf )
            {
                basePanel.gameObject.SetActive(false);
            }
            // 현재 시스템관련 UI가 닫히지 않은 상태. 대기시킴
            uiPanelDic[basePanel.UIType].Add(basePanel);
            return;
        }
        else
        {
            AddShowingList(basePanel);
        }
    }

    /// <summary>
    /// Activates the panel, puts it at the front of ShowingPanels and assigns its z.
    /// </summary>
    protected void AddShowingList(UIBasePanel basePanel)
    {
        if (!basePanel.gameObject.activeSelf)
        {
            basePanel.gameObject.SetActive(true);
        }
        ShowingPanels.Insert(0, basePanel);
        AdjustShowPosition(basePanel);
    }

    /// <summary>
    /// Brings queued panels forward: System waiting panels are considered first, and Default only
    /// if no non-Next System panel was shown. An Immediately or Ignore panel is shown and the scan
    /// continues; a Next panel is shown and ends the scan, so at most one Next panel comes forward
    /// per call. Free panels have no pass here.
    /// </summary>
    protected void UpdateShowList()
    {
        bool systemFound = false;

        // System -> Default Order
        List<UIBasePanel> targetList = uiPanelDic[UIType.System];

        for (int i = 0; i < targetList.Count; ++i)
        {
            // A panel that is already active is skipped while other panels are listed; with an
            // empty ShowingPanels even active ones are added again.
            UIBasePanel targetPanel = targetList[i];

            // is already active or showingPanels doesn't have system UI
            if (targetPanel.gameObject.activeSelf && ShowingPanels.Count != 0)
            {
                continue;
            }

            // if can active (not close when opend Default UI)
            if (targetPanel.ShowOption != UIMgr.ShowOption.Next)
            {
                // systemFound only turns true for non-Next System panels; a Next System panel
                // returns at once, which also skips the Default pass.
                systemFound = true;
                AddShowingList(targetPanel);
            }
            else
            {// close all Panels 
                AddShowingList(targetPanel);
                return;
            }
        }

        if (systemFound)
        {
            return;
        }

        // System List not contain panel that show immediately
        targetList = uiPanelDic[UIType.Default];

        for (int i = 0; i < targetList.Count; ++i)
        {
            UIBasePanel targetPanel = targetList[i];

            if (targetPanel.gameObject.activeSelf && ShowingPanels.Count != 0)
            {
                continue;
            }

            if (targetPanel.ShowOption != UIMgr.ShowOption.Next)
            {
                AddShowingList(targetPanel);
            }
            else
            {
                AddShowingList(targetPanel);
                return;
            }
        }
    }

    /// <summary>
    /// Stacks a panel in z among active listed panels of the same UIType and ShowOption: it takes
    /// the one with the lowest local z at or below 0, steps past that panel's ZThickness, then
    /// subtracts the new panel's Depth. Example: peers at -10 and -30, the -30 one with ZThickness
    /// 20, and Depth 5 give -30 - 20 - 5 = -55. With no such peer the result is -Depth.
    /// </summary>
    protected void AdjustShowPosition(UIBasePanel basePanel)
    {
        float z = 0.0f;
        UIBasePanel refBasePanel = null;

        for (int i=0; i<ShowingPanels.Count; i++)
        {
            if (ShowingPanels[i] == basePanel)
            {
                continue;
            }

            if (ShowingPanels[i].UIType != basePanel.UIType)
            {
                continue;
            }

            if (ShowingPanels[i].ShowOption != basePanel.ShowOption)
            {
                continue;
            }

            // Only active peers count. Because z starts at 0, a peer with positive z never passes
            // the z >= test, and on equal z the later peer becomes the reference.
            if (ShowingPanels[i].gameObject.activeSelf)
            {
                if (z >= ShowingPanels[i].transform.localPosition.z)
                {
                    z = ShowingPanels[i].transform.localPosition.z;
                    refBasePanel = ShowingPanels[i];
                }
            }
        }

        if (null != refBasePanel)
        {
            z -= refBasePanel.ZThickness;
        }

        basePanel.transform.localPosition = new Vector3(basePanel.transform.localPosition.x, basePanel.transform.localPosition.y, z - basePanel.Depth);
    }

    /// <summary>
    /// Holder z per type; Free and any other value map to 0, though ReconnectRoot only asks for
    /// System and Default.
    /// </summary>
    protected float GetEndPosOfUIType(UIType _uiType)
    {
        switch (_uiType)
        {
        case UIType.System: return -2000.0f;
        case UIType.Default: return 2000.0f;
        default: return 0.0f;
        }
    }

    //-------------------------------------------
    // 자동 숨김 연계 함수
    //-------------------------------------------
    class HidePanelData
    {
        /// <summary>
        /// One auto-close record: the hidden panel and the Time.time at which it was last hidden.
        /// </summary>
        public UIBasePanel _Panel;
        public float HideTime;
    }

    /// <summary>
    /// Kept oldest-hidden first, since AddHidePanel moves a refreshed record to the end.
    /// </summary>
    List<HidePanelData> HidePanelDatas = new List<HidePanelData>();

    /// <summary>
    /// Drops records whose panel was destroyed, since Unity's == null is true for destroyed
    /// objects; i-- keeps the index on the element that slid into the removed slot.
    /// </summary>
    void HidePanelNullCheck()
    {
        for (int i = 0; i < HidePanelDatas.Count; ++i)
        {
            if (HidePanelDatas[i] == null || HidePanelDatas[i]._Panel == null)
            {
                HidePanelDatas.RemoveAt(i--);
                continue;
            }
        }
    }

    /// <summary>
    /// HidePanel전용!
    /// 숨겨질때 자동 숨김리스트에 담으려면 AddHidePanel을 사용하세요.
    /// </summary>
    /// <param name="panel"></param>
    public void AddHidePanel( UIBasePanel panel )
    {
        // Starts or restarts the auto-close timer for a hidden panel; Update closes it once more
        // than 20 seconds pass without it being shown again.
        HidePanelNullCheck();

        HidePanelData newData = HidePanelDatas.Find((HidePanelData data) => { return data._Panel == panel; });

        if (newData != null)
        {
            newData.HideTime = Time.time;

            HidePanelDatas.Remove(newData);
            HidePanelDatas.Add(newData);
        }
        else
        {
            newData = new HidePanelData();
            newData._Panel = panel;
            newData.HideTime = Time.time;

            HidePanelDatas.Add(newData);
        }
    }

    /// <summary>
    /// Called when a panel is shown: non-Ignore panels move to index 0 and lose any pending
    /// auto-close record, so showing a panel again cancels its timer.
    /// </summary>
    protected void OnShowPanel(UIBasePanel basePanel)
    {
        if (basePanel.ShowOption == UIMgr.ShowOption.Ignore)
        {
            return;
        }

        ShowingPanels.Remove(basePanel);
        ShowingPanels.Insert(0, basePanel);

        HidePanelNullCheck();

        HidePanelData panelData = HidePanelDatas.Find( (HidePanelData data) => { return data._Panel == basePanel; });

        if (panelData != null)
        {
            HidePanelDatas.Remove(panelData);
        }
    }

    /// <summary>
    /// One-shot handler attached before Hide: moves the panel in UIBasePanel.current to the end of
    /// the list, where hidden panels wait to be revealed by Prev.
    /// </summary>
    protected void OnHidePanel()
    {
        ShowingPanels.Remove(UIBasePanel.current);
        ShowingPanels.Add(UIBasePanel.current);
    }

    /// <summary>
    /// One-shot handler attached before Close: removes the panel in UIBasePanel.current from
    /// ShowingPanels.
    /// </summary>
    public void OnClosePanel()
    {
        ShowingPanels.Remove(UIBasePanel.current);
    }

    /// <summary>
    /// Linear search of a prepared Transform array for the first object with the given name; null
    /// if none.
    /// </summary>
    public static GameObject FindElement(Transform[] trn, string name)
    {
        for (int i = 0; i < trn.Length; ++i)
        {
            if (trn[i].gameObject.name == name)
            {
                return trn[i].gameObject;
            }
        }

        return null;
    }

    //TAG Attribute 사용가능
    public static GameObject FindElement(Transform[] trn, string parent, string name)
    {
        // The direct parent's name must match as well, which tells apart same-named children under
        // different parents.
        for (int i = 0; i < trn.Length; ++i)
        {
            if (trn[i].parent != null && trn[i].parent.name == parent && trn[i].gameObject.name == name)
            {
                return trn[i].gameObject;
            }
        }

        return null;
    }

    public static GameObject FindElement(Transform[] trn, string parent, string parent2, string name)
    {
        for (int i = 0; i < trn.Length; ++i)
        {
            // Matches the name, the direct parent parent2 and the grandparent parent, in that
            // nesting order.
            if (trn[i].parent != null &&
                trn[i].parent.name == parent2 &&
                trn[i].parent.parent != null &&
                trn[i].parent.parent.name == parent &&
                trn[i].gameObject.name == name)
            {
                return trn[i].gameObject;
            }
        }
        return null;
    }

    public static GameObject FindElement(GameObject parent, string name)
    {
        // Includes inactive children because of the true argument, and the parent itself is part
        // of the searched array.
        Transform[] trn = parent.GetComponentsInChildren<Transform>(true);

        for (int i = 0; i < trn.Length; ++i)
        {
            if (trn[i].name == name)
            {
                return trn[i].gameObject;
            }
        }

        return null;
    }

    /// <summary>
    /// Adds the Unix seconds to 1970-01-01 00:00, then adds nine hours; 86400 gives 1970-01-02
    /// 09:00. The result's Kind is Unspecified.
    /// </summary>
    public static System.DateTime UnixTimeToDateTime(UInt64 time)
    {
        System.DateTime dt = new DateTime(1970, 1, 1, 0, 0, 0, 0);
        dt = dt.AddSeconds(time);
        dt = dt.AddHours(9);
        return dt;
    }

    /// <summary>
    /// Each frame, Escape performs one back step unless a tutorial is running, and every five
    /// seconds the auto-close list is checked.
    /// </summary>
    void Update()
    {
        //체크하면서 리스트에서 제거하기
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            if (TutorialMgr.TutorialActive == true)
                return;
            Prev(1);
        }


        // HidePanelCheckDelay starts at 0, so the first check runs on the first frame and later
        // ones every 5 seconds.
        HidePanelCheckDelay -= Time.deltaTime;
        if (HidePanelCheckDelay <= 0.0f)
        {
            HidePanelCheckDelay = 5.0f;
            HidePanelNullCheck();

            for (int i = 0; i < HidePanelDatas.Count; ++i)
            {
                // A record expires when it is more than 20 seconds old: hidden at 100 and checked
                // at 121 gives 100 < 101, so the panel is closed and its record removed.
                if (HidePanelDatas[i].HideTime < Time.time - 20)
                {
                    // The HUD panel is never auto-closed; its record is just discarded.
                    if (HidePanelDatas[i]._Panel.name == "InGameHudPanel")
                    {
                        HidePanelDatas.RemoveAt(i--);
                        continue;
                    }
                    HidePanelDatas[i]._Panel.Close();
                    HidePanelDatas.RemoveAt(i--);
                    continue;
                }
            }
        }
    }

    private float HidePanelCheckDelay = 0.0f;

    /// <summary>
    /// Panels to be closed together by IngameHud_ClosePanelCheck; hidden in the Inspector but still
    /// serialized as a public field.
    /// </summary>
    [HideInInspector]
    public List<UIBasePanel> list_goCloseList = new List<UIBasePanel>();

    /// <summary>
    /// Adds a panel only once, with duplicates detected by GetHashCode.
    /// </summary>
    public void AddIngameHudClosePanelList(UIBasePanel panel)
    {
        if (list_goCloseList == null)
            list_goCloseList = new List<UIBasePanel>();

        UIBasePanel ui = list_goCloseList.Find((inData) => { return inData.GetHashCode() == panel.GetHashCode(); });
        if (ui == null)
        {
            list_goCloseList.Add(panel);
        }
    }

    /// <summary>
    /// Closes every collected panel in insertion order, then empties the list.
    /// </summary>
    public void IngameHud_ClosePanelCheck()
    {
        if (list_goCloseList == null)
            return;
        for (int i = 0; i < list_goCloseList.Count ; ++i)
        {
            list_goCloseList[i].Close();
        }
        list_goCloseList.Clear();
    }


    InGameBoardPanel _InGameBoardPanel;

    /// <summary>
    /// Lazily creates the board panel once from Resources/UI/InGame/InGameBoardPanel and caches it.
    /// </summary>
    public InGameBoardPanel GetGameBoardPanel()
    {
        if (_InGameBoardPanel == null)
        {
            GameObject go = Instantiate(Resources.Load("UI/InGame/InGameBoardPanel")) as GameObject;
            // Parented to NGUI's UICamera.mainCamera when one exists; otherwise the panel stays at
            // the scene root.
            if (UICamera.mainCamera != null)
                go.transform.parent = UICamera.mainCamera.transform;
            go.transform.localPosition = new Vector3(0, 0, 2002);
            go.transform.localScale = Vector3.one;
            go.transform.localRotation = Quaternion.identity;
            _InGameBoardPanel = go.GetComponent<InGameBoardPanel>();
        }
        return _InGameBoardPanel;
    }

    //------------------------Effect--------------------------

    #region "LOADING TYPE"

    public void SetLoadingPanel(bool active, System.Action callback = null, eGameTipType type = eGameTipType.Image, eGameTipValue value = eGameTipValue.None)
    {
        // Does nothing while the character tool mode is on.
        if (CharacterTool.bCharTool)
        {
            return;
        }
        if (active)
        {
            // Open receives the tip type and value as bytes plus the callback as panel args, and
            // the panel is cached for the later hide.
            _LoadingPanel = Open("LoadingPanel", (byte)type, (byte)value, callback).GetComponent<LoadingPanel>();
        }
        else
        {
            // Hiding asks the cached panel to run its hide event; if none was opened, the call is
            // ignored.
            if (_LoadingPanel != null)
            {
                _LoadingPanel.SetHideEvent();
            }
        }
    }


    /// <summary>
    /// Picks the loading tip from the next scene action and opens the loading panel. GO_LOGIN is
    /// special: the callback runs at once and no loading panel is opened.
    /// </summary>
    public void SetLoadingPanel(System.Action callback = null, _ACTION _nextAction = _ACTION.GO_EMPTYSCENE)
    {
        if (CharacterTool.bCharTool)
        {
            return;
        }

        eGameTipType type = eGameTipType.Image;
        eGameTipValue value = eGameTipValue.None;

        switch (_nextAction)
        {
        case _ACTION.GO_LOGIN:
            if (callback != null)
            {
                callback();
            }
            return;
        // Actions not listed, PvP and raid all use the plain image tip.
        default:
            type = eGameTipType.Image;
            value = eGameTipValue.None;
            break;
        case _ACTION.GO_STORY:
            type = eGameTipType.Content;
            value = eGameTipValue.Story;
            break;
        case _ACTION.GO_PVPGAME:
            type = eGameTipType.Image;
            value = eGameTipValue.None;
            break;
        case _ACTION.GO_RAIDGAME:
            type = eGameTipType.Image;
            value = eGameTipValue.None;
            break;
        case _ACTION.GO_GOLD_DUNGEON:
            type = eGameTipType.Content;
            value = eGameTipValue.GoldDungeon;
            break;
        case _ACTION.GO_INFINITE_DUNGEON:
            type = eGameTipType.Content;
            value = eGameTipValue.Infinite;
            break;
        case _ACTION.GO_ARENA:
            type = eGameTipType.Content;
            value = eGameTipValue.ChampionBridge;
            break;
        case _ACTION.GO_COLOSSEUM:
            type = eGameTipType.Content;
            value = eGameTipValue.Coloseum;
            break;
        case _ACTION.GO_ABYSS:
            type = eGameTipType.Content;
            value = eGameTipValue.Abyss;
            break;
        case _ACTION.GO_GUILD_DUNGEON:
            type = eGameTipType.Content;
            value = eGameTipValue.GuildDungeon;
            break;
        }

        _LoadingPanel = Open("LoadingPanel", (byte)type, (byte)value, callback).GetComponent<LoadingPanel>();
    }
    #endregion

    #region "Effect"

    void InitEffectPath()
    {
        // Registry of effect prefabs GetEffect can load; names not derived from these paths cannot
        // be requested.
        string[] effectPaths =
        {
            "Effect/_UI/fx_skill_ui",
            "Effect/_UI/fx_quest_ui",
            "Effect/_UI/fx_success_enchant_ui",
            "Effect/_UI/fx_success_enchant_ui02",
            "Effect/_UI/fx_fail_enchant_ui",
            "Effect/_UI/fx_rune_enchant_ui",
            "Effect/_UI/fx_rune_open_ui",
            "Effect/_UI/fx_rune_compose_ui",
            "Effect/_UI/fx_rune_change",
            "Effect/_UI/fx_item_blessing",
            "Effect/_UI/fx_item_blessing_bg",
            "Effect/_UI/fx_item_advance_01",
            "Effect/_UI/fx_item_advance_01_sub",
            "Effect/_UI/fx_lobby_bg_fire",
            "Effect/_UI/fx_dailycheck_check_01",
            "Effect/_UI/fx_number_01",
            "Effect/_UI/fx_number_02",
            "Effect/_UI/fx_number_03",
            "Effect/_UI/fx_number_go",
            "Effect/_UI/fx_level_up",
            "Effect/_UI/fx_circle_bigout_ui",
            "Effect/_UI/fx_square_reflect_01",
            "Effect/_UI/fx_event_icon_outline_01",
            "Effect/_UI/Fx_teleport_01_out",
            "Effect/_UI/Fx_teleport_01_in",
            "Effect/_UI/fx_victory_deco_01",
            "Effect/_UI/fx_pk_alarm",
            "Effect/_Common/fx_skill_area_01",
            "Effect/_Common/Fx_box_open",
            "Effect/_Common/fx_portal_03_summon",
            "Effect/_Prologue/fx_prologue_01",
            "Effect/_Prologue/fx_prologue_02",
            "Effect/_Prologue/fx_prologue_03",
            "Effect/_Prologue/fx_prologue_04",
            "Effect/_Prologue/fx_prologue_05",
            "Effect/_Prologue/fx_prologue_12",
            "Effect/_Prologue/fx_prologue_13",
            "Effect/_Prologue/fx_prologue_14",
            "Effect/_Prologue/fx_prologue_16",
            "Effect/_Prologue/fx_prologue_18",
            "Effect/_Prologue/fx_prologue_19",
            "Effect/_Prologue/fx_prologue_22",
            "Effect/_Prologue/fx_prologue_23",
            "Effect/_UI/card/fx_card_opacity_01",
            "Effect/_UI/card/fx_card_rare_01",
            "Effect/_UI/card/fx_card_reflect_01",
            "Effect/_UI/card/fx_cardarea_01",
            "Effect/_UI/card/fx_cardopen_w_01",
            "Effect/_UI/card/fx_card_opacity_big_01",
            "Effect/_UI/card/fx_card_opacity_big_02",
            "Effect/_UI/card/fx_rune_cardopen_back",
            "Effect/_UI/card/fx_rune_cardopen_card",
            "Effect/_UI/card/fx_rune_cardopen_front",
            "Effect/_UI/card/fx_card_openline_01",
            "Effect/_CutScene/1-4/fx_forestgolem_crack",
            "Effect/_CutScene/1-4/fx_forestgolem_cutscene",
            "Effect/_CutScene/1-4/fx_lubey_cutscene_skill_01",
            "Effect/_CutScene/2-4/fx_bear_01_cutscene",
            "Effect/_CutScene/2-4/fx_bear_01_rune",
            "Effect/_CutScene/2-4/fx_white_out",
            "Effect/_CutScene/3-4/fx_karon_sword_fire",
            "Effect/_CutScene/3-4/fx_karon_tornado",
            "Effect/_CutScene/3-4/Fx_karon_01_skill_01",
            "Effect/_CutScene/3-4/fx_lubey_cutscene_idle_02",
            "Effect/_CutScene/4-1/fx_torins_crystal",
            "Effect/_CutScene/4-1/fx_torins_crystal_up",
            "Effect/_CutScene/4-4/fx_hakim_cutscene",
            "Effect/_CutScene/5-4/fx_beelphegor_01_skill_01",
            "Effect/_CutScene/5-4/fx_beelphegor_cutscene",
            "Effect/_CutScene/5-4/fx_beelphegor_idle",
            "Effect/_CutScene/5-4/fx_coeld_cracklight",
            "Effect/_CutScene/5-4/fx_darklord_w_throw",
            "Effect/_CutScene/6-4/fx_balbatos_cutscene",
            "Effect/_CutScene/6-4/fx_balbatos_idle",
            "Effect/_CutScene/6-4/fx_lubey_cutscene_skill_02",
            "Effect/_CutScene/6-4/fx_cutscene_6_4_blackfog",
            "Effect/_CutScene/7-4/Fx_leviathan_01_cutscene_01",
            "Effect/_CutScene/7-4/FX_leviathan_01_attack_01",
            "Effect/_CutScene/7-4/FX_leviathan_01_attack_02",
            "Effect/_CutScene/7-4/FX_leviathan_01_skill_01",
            "Effect/_CutScene/7-5/fx_darklord_01_cutscene_01",
            "Effect/_CutScene/7-5/fx_darklord_01_stun_cutscen_02",
            "Effect/_CutScene/7-5/fx_darklord_01_stun_cutscene_02_impact",
            "Effect/_CutScene/7-5/fx_pc_cutscene_7_5_01",
            "Effect/_CutScene/7-5/fx_pc_cutscene_7_5_01_impact",
            "Effect/_CutScene/7-5/fx_darklord_01_cut_attack_01",
            "Effect/_CutScene/7-5/fx_darklord_01_cut_battleidle",
            "Effect/_CutScene/7-5/Fx_darklord_01_attack01_1.5",
            "Effect/_CutScene/2-4/fx_pc_holly_aura",
            "Effect/_CutScene/7-5/fx_pc_cutscene_7_5_aura",
            "Effect/_CutScene/5-4/fx_beelphegor_death",
            "Effect/_CutScene/6-4/fx_balbatos_death",
            "Effect/_CutScene/7-4/Fx_leviathan_01_death",
            "Effect/_CutScene/golddragon_01/Fx_cam_in_01",
            "Effect/_CutScene/golddragon_01/Fx_cam_in_02",
            "Effect/_CutScene/golddragon_01/Fx_cam_out_01",
            "Effect/_CutScene/golddragon_01/Fx_cam_out_02",
            "Effect/_CutScene/golddragon_01/Fx_cloud_burst",
            "Effect/_CutScene/golddragon_01/Fx_golddragon_01_cutscean",
            "Effect/_CutScene/golddragon_01/Fx_golddragon_01_portal",
            "Effect/_CutScene/golddragon_01/Fx_golddungeon_smoke",
        };

        // 키는 경로의 마지막 이름
        for (int i = 0; i < effectPaths.Length; ++i)
        {
            // The key is the text after the last '/', so Effect/_UI/fx_skill_ui is stored under
            // fx_skill_ui; two paths ending in the same name would make Add throw.
            string path = effectPaths[i];
            EffectLoadingDic.Add(path.Substring(path.LastIndexOf('/') + 1), path);
        }
    }

    /// <summary>
    /// Spawns a cached effect prefab under parent and hands it to call. On a cache miss for a
    /// registered name it loads the prefab through LocalLoadEffect and then calls itself again,
    /// which takes the cached branch; unregistered names only log in test mode and call is not
    /// invoked.
    /// </summary>
    public void GetEffect(string fileName, Transform parent, System.Action<GameObject> call, float destroyTime = 5f, int nMaxRenderQueue = -1, int nMinRenderQueue = -1, int layer = 5)
    {
        if (EffectDic.ContainsKey(fileName))
        {
            // A cached null means the Resources load returned nothing, and the request ends
            // without calling call.
            if (EffectDic[fileName] == null)
            {
                return;
            }

            GameObject effect = GameObject.Instantiate(EffectDic[fileName]) as GameObject;
            effect.name = fileName;
            if (parent != null)
            {
                effect.transform.parent = parent;
            }
            // The local transform is reset after parenting, so the instance sits at the parent's
            // origin with zero rotation and unit scale; without a parent these are world values.
            effect.transform.localPosition = Vector3.zero;
            effect.transform.localEulerAngles = Vector3.zero;
            effect.transform.localScale = Vector3.one;

            // When nMaxRenderQueue is positive, every SetRenderQueue under the effect, ordered by
            // current renderQueue highest first, gets a queue counted down from the maximum and
            // clamped at nMinRenderQueue. Example: max 3010, min 3008 and four components give
            // 3010, 3009, 3008, 3008.
            if (nMaxRenderQueue > 0)
            {
                SetRenderQueue[] queues = effect.GetComponentsInChildren<SetRenderQueue>();
                List<SetRenderQueue> queueList = new List<SetRenderQueue>();
                if (queues != null && queues.Length > 0)
                {
                    for (int i = 0; i < queues.Length; ++i)
                    {
                        queueList.Add(queues[i]);
                    }
                }

                // 높은 renderQueue 부터 정렬
                queueList.Sort((SetRenderQueue data1, SetRenderQueue data2) => { return data2.renderQueue.CompareTo(data1.renderQueue); });

                for (int i = 0; i < queueList.Count; ++i)
                {
                    int queue = nMaxRenderQueue - i;
                    if (queue < nMinRenderQueue)
                    {
                        queue = nMinRenderQueue;
                    }
                    queueList[i].SetQueue(queue);
                }
            }

            // Default layer is 5; NGUITools.SetLayer applies it to the effect and all its
            // children.
            NGUITools.SetLayer(effect, layer);
            call(effect);

            // A destroyTime below 0.3, including 0 or a negative value, keeps the effect alive, so
            // the caller then owns its lifetime.
            if (destroyTime >= 0.3f)
            {
                GameObject.Destroy(effect, destroyTime);
            }
        }
        else
        {
            if (EffectLoadingDic.ContainsKey(fileName))
            {
                // The retry closure captures every argument, so the second GetEffect call behaves
                // as the first would have with the prefab already cached.
                Task task = new Task(LocalLoadEffect(fileName, () =>
                {
                    GetEffect(fileName, parent, call, destroyTime, nMaxRenderQueue, nMinRenderQueue, layer);
                }), true);
                return;
            }

            if (GameDefine.TestMode)
            {
                Debug.Log("이펙트가 없습니다 " + fileName);
            }
        }
    }

    /// <summary>
    /// Loads synchronously with Resources.Load, caches the result even when it is null, and waits
    /// one frame before running call. If the name is already cached, for example by an earlier
    /// request, call runs without loading or waiting.
    /// </summary>
    IEnumerator LocalLoadEffect(string filename, System.Action call)
    {
        if (EffectLoadingDic.ContainsKey(filename) && !EffectDic.ContainsKey(filename))
        {
            GameObject effect = Resources.Load(EffectLoadingDic[filename]) as GameObject;
            EffectDic.Add(filename, effect);
            yield return null;
        }

        if (call != null)
        {
            call();
        }
    }

    #endregion


    /// <summary>
    /// The toast panel receives msg as its only argument.
    /// </summary>
    public void ShowToastMessagePanel(string msg)
    {
        Open("ToastMessagePanel", msg);
    }

    public void ShowToastMessagePanelType2(string msg, ToastMessagePanelType2.ToastMessageType toastMessageType, float duration = 1.5f, float YPos = -121)
    {
        // Passes msg and YPos as panel args, then sets the toast type and duration on the
        // component.
        GameObject go = Open("ToastMessagePanelType2", msg, YPos);
        if (go != null)
            go.GetComponent<ToastMessagePanelType2>().SetToastMessage(toastMessageType, duration);
    }

    public void ShowSystemToastMessagePanel(string msg, float duration)
    {
        Open("System_ToastMessagePanel", msg, duration);
    }

    /// <summary>
    /// 팝업 3버튼 설정하기 in UIMgr.cs
    /// </summary>
    /// <param name="_NameStr"></param>
    /// <param name="_InfoStr"></param>
    /// <param name="_Button1_CB"></param>
    /// <param name="_Button2_CB"></param>
    /// <param name="_Button3_CB"></param>
    /// <param name="Button1_Str"></param>
    /// <param name="Button2_Str"></param>
    /// <param name="Button3_Str"></param>
    /// <param name="useclosebtn"></param>
    /// <returns></returns>
    public static PopupThreeBtnPanel OpenPopupThreeBtn(string _NameStr, string _InfoStr, System.Action _Button1_CB, System.Action _Button2_CB = null, System.Action _Button3_CB = null, string Button1_Str = "", string Button2_Str = "", string Button3_Str = "", bool useclosebtn = true)
    {
        // Open reuses a listed PopupThreeBtnPanel, so calling this while one is listed
        // reconfigures that panel; text is set before the callbacks.
        PopupThreeBtnPanel pop = Open("PopupThreeBtnPanel").GetComponent<PopupThreeBtnPanel>();
        pop.SetupText(_InfoStr, _NameStr);
        pop.SetupCB(_Button1_CB, _Button2_CB, _Button3_CB, Button1_Str, Button2_Str, Button3_Str, useclosebtn);
        return pop;
    }

    /// <summary>
    /// 팝업 설정하기 in UIMgr.cs
    /// </summary>
    /// <param name="_NameStr"></param>
    /// <param name="_InfoStr"></param>
    /// <param name="_Button1_CB"></param>
    /// <param name="_Button2_CB"></param>
    /// <param name="Button1_Str"></param>
    /// <param name="Button2_Str"></param>
    /// <param name="ButtonChange"></param>
    /// <param name="useclosebtn"></param>
    /// <returns></returns>
    public static PopupPanel OpenPopup(string _NameStr, string _InfoStr, System.Action _Button1_CB, System.Action _Button2_CB = null, 
                                       string Button1_Str = "", string Button2_Str = "", bool ButtonChange = false, bool useclosebtn = true)
    {
        // Same reuse rule: opening while a PopupPanel is listed reconfigures it. ButtonChange
        // additionally calls ButtonPosChange.
        PopupPanel pop = Open("PopupPanel").GetComponent<PopupPanel>();
        pop.SetupText(_InfoStr, _NameStr);
        pop.SetupCB(_Button1_CB, _Button2_CB, Button1_Str, Button2_Str, useclosebtn);

        if (ButtonChange == true)
        {
            pop.ButtonPosChange();
        }

        return pop;
    }

    /// <summary>
    /// 팝업 단순 확인 //ok버튼만 있는 팝업
    /// </summary>
    /// <param name="_NameStr"></param>
    /// <param name="_InfoStr"></param>
    /// <param name="_Button1_CB"></param>
    /// <param name="_Button2_CB"></param>
    /// <param name="Button1_Str"></param>
    /// <param name="Button2_Str"></param>
    /// <param name="ButtonChange"></param>
    public static void OpenSimplePopup(string _NameStr, string _InfoStr, System.Action _Button1_CB, System.Action _Button2_CB = null, string Button1_Str = "", string Button2_Str = "", bool ButtonChange = false)
    {
        // Uses the PopupSimplePanel prefab with the same PopupPanel component, and the close
        // button is always enabled.
        PopupPanel pop = Open("PopupSimplePanel").GetComponent<PopupPanel>();
        pop.SetupText(_InfoStr, _NameStr);
        pop.SetupCB(_Button1_CB, _Button2_CB, Button1_Str, Button2_Str, true);

        if (ButtonChange == true)
        {
            pop.ButtonPosChange();
        }
    }

    /// <summary>
    /// 팝업 단순 확인 //ok버튼만 있는 팝업, 재료 정보 표시
    /// </summary>
    /// <param name="_NameStr"></param>
    /// <param name="_InfoStr"></param>
    /// <param name="_Button1_CB"></param>
    /// <param name="_Button2_CB"></param>
    /// <param name="Button1_Str"></param>
    /// <param name="Button2_Str"></param>
    /// <param name="ButtonChange"></param>
    public static void OpenIntroRequestPopup(string _NameStr, string _InfoStr, string _IconName, uint nHaveCnt, uint nUseCnt, System.Nullable<Vector3> vIconScale, System.Action _Button1_CB, System.Action _Button2_CB = null, string Button1_Str = "", string Button2_Str = "", bool ButtonChange = false)
    {
        // Besides text and callbacks, sets the cost line from the icon name, owned count, used
        // count and optional icon scale.
        IntroRequestPopupPanel pop = Open("IntroRequestPopupPanel").GetComponent<IntroRequestPopupPanel>();
        pop.SetupText(_InfoStr, _NameStr);
        pop.SetupCB(_Button1_CB, _Button2_CB, Button1_Str, Button2_Str);
        pop.SetCost(_IconName, nHaveCnt, nUseCnt, vIconScale);
        if (ButtonChange == true)
        {
            pop.ButtonPosChange();
        }
    }
    //------------------------------------------
    public static void OpenPopup_UseAsset(string _NameStr, string _strMessage, eCostType eCostType, uint nCostValue, System.Action _Button1_CB, System.Action _Button2_CB = null, bool ButtonChange = false)
    {
        // Asset-button popup with two callbacks plus a cost type and amount.
        PopupPanel_AssetBtn pop = Open("PopupPanel_AssetBtn").GetComponent<PopupPanel_AssetBtn>();
        pop.SetupText(_strMessage, _NameStr);
        pop.SetupCB(_Button1_CB, _Button2_CB);
        pop.SetCost(eCostType, nCostValue);

        if (ButtonChange == true)
        {
            pop.ButtonPosChange();
        }
    }

    /// <summary>
    /// inputField을 표시하는 큰 팝업창
    /// </summary>
    /// <param name="_NameStr"></param>
    /// <param name="_InfoStr"></param>
    /// <param name="_Button1_CB"></param>
    /// <param name="_Button2_CB"></param>
    /// <param name="Button1_Str"></param>
    /// <param name="Button2_Str"></param>
    /// <returns></returns>
    public static UIInputPanel OpenUIInputPopup(string _NameStr, string _InfoStr, System.Action _Button1_CB, System.Action<string> _Button2_CB = null, string Button1_Str = "", string Button2_Str = "")
    {
        // The second callback takes a string, unlike the other popup helpers.
        UIInputPanel ui = Open("UIInputPanel").GetComponent<UIInputPanel>();
        ui.SetupText(_InfoStr, _NameStr);
        ui.SetupCB(_Button1_CB, _Button2_CB, Button1_Str, Button2_Str);
        return ui;
    }


    /// <summary>
    /// 삭제되는 데이타
    /// </summary>
    public static void DeleteData()
    {
        // Clears client data held for the current account: notices, tutorial progress, attendance
        // list and the prologue panel. GoSelectCharPage expects this to have run first.
        ChatMgr.GameNotice1 = string.Empty;
        ChatMgr.ListNotice.Clear();

        TutorialMgr.instance.AllClear();
        NetData.instance.ListClearTutorialIdx.Clear();

        // The attendance list may be null, so it is only cleared when present.
        if (NetData.instance._listAttendanceData.ListAttendanceData != null)
            NetData.instance._listAttendanceData.ListAttendanceData.Clear();

        // The prologue panel is destroyed and its static reference cleared.
        if (PrologueGameinfo._PrologueGamePanel != null)
        {
            PrologueGameinfo._PrologueGamePanel.DestroyPanel();
            PrologueGameinfo._PrologueGamePanel = null;
        }
    }

    /// <summary>
    /// _PrologueGamePanel를 삭제하기 전에 DeleteData를 실행하고 이 함수를 실행해야 됨
    /// </summary>
    public static void GoSelectCharPage()
    {
        // Turns off prologue mode on the HUD when the HUD is listed.
        GameObject ui_InGameHudpanel = UIMgr.GetUI("InGameHudPanel");
        if (ui_InGameHudpanel != null)
        {
			InGameHudPanel script = ui_InGameHudpanel.GetComponent<InGameHudPanel>();
			if (script != null)
			{
				script.SetPrologueModeUI(false);
			}
        }

		Immortal<SoundHelper>.instance.PlaySound("ui_main" , "UI");

        TutorialMgr.instance.AllClear();
        NetData.instance.ListClearTutorialIdx.Clear();

        if (NetData.instance._listAttendanceData.ListAttendanceData != null)
            NetData.instance._listAttendanceData.ListAttendanceData.Clear();

        // Connection values default to empty and zero and are filled only when a server was
        // selected.
        string ip = string.Empty;
        ushort port = 0;
        string AuthKey = string.Empty;
        ulong authID = 0;


        // Server info and credentials are copied out before NetData's GameObject is destroyed
        // below, because they are needed to reconnect and are written back into NetData.instance
        // once the character list arrives.
        NetData.ServerInfo backupSetverInfo = NetData.instance.SelectServerInfo;
        if (NetData.instance.SelectServerInfo != null)
        {
            ip = backupSetverInfo.strIp;
            port = (ushort)backupSetverInfo.nPort;
            AuthKey = NetData.instance.strAuthKey;
            authID = NetData.instance.nAuid;
        }


        MClient.instance.ClearGC();
        // DestroyImmediate removes NetData's object at once rather than after the frame.
        GameObject.DestroyImmediate(NetData.instance.gameObject);
        
        // Without a saved LoginID the player goes back to the login flow; otherwise the client
        // reconnects and fetches the character list.
        string loginID = PlayerPrefs.GetString("LoginID", string.Empty);
        if(string.IsNullOrEmpty(loginID))
        {
            SceneManagerCustom.instance.ActionEvent(_ACTION.GO_LOGIN, null);
        }
        else
        {
            // The indicator is shown around each server call and hidden in its callback; either
            // failure shows an error popup whose button resets the client, destroys NetData and
            // returns to login.
            UIMgr.instance.ShowIndicatorPanel(true);
            MClient.instance.StartGame(ip, port, authID, AuthKey, true, (login) =>
            {
                UIMgr.instance.ShowIndicatorPanel(false);
                if (login is darkload_common_info.ResError)
                {
                    UIMgr.OpenPopup("ERROR", "로그인에 실패하였습니다 : " + (login as darkload_common_info.ResError).eError.ToString(), () =>
                    {
                        MClient.instance.ClearClient();
                        GameObject.DestroyImmediate(NetData.instance.gameObject);
                        SceneManagerCustom.instance.ActionEvent(_ACTION.GO_LOGIN, null);
                    }, null, string.Empty, string.Empty, false, true);
                    return;
                }

                UIMgr.instance.ShowIndicatorPanel(true);
                MClient.instance.GetCharList((message) =>
                {
                    UIMgr.instance.ShowIndicatorPanel(false);
                    if (message is darkload_common_info.ResError)
                    {
                        UIMgr.OpenPopup(string.Empty, "캐릭터 정보 호출에 실패하였습니다 : " + (message as darkload_common_info.ResError).eError.ToString(), () =>
                        {
                            MClient.instance.ClearClient();
                            GameObject.DestroyImmediate(NetData.instance.gameObject);
                            SceneManagerCustom.instance.ActionEvent(_ACTION.GO_LOGIN, null);
                        }, null, string.Empty, string.Empty, false, true);
                        return;
                    }

                    // On success the select-character action runs with UIShutDown as its callback,
                    // then the saved server info and credentials are restored.
                    SceneManagerCustom.instance.ActionEvent(_ACTION.GO_SELECTCHAR, () =>
                    {
                        UIShutDown();
                    });

                    NetData.instance.SelectServerInfo = backupSetverInfo;
                    NetData.instance.nAuid = authID;
                    NetData.instance.strAuthKey = AuthKey;
                });
            });
        }
    }

    // 아이템 정보 + 스토어 조합으로 정보 표시.
    public static void OpenBuyPopup(ItemLowData.DataInfo itemTableInfo, ItemLowData.EquipmentInfo equipTableInfo, eCostType costType, int count, int totalCost, System.Action _Button1_CB, System.Action _Button2_CB = null, string Button1_Str = "", string Button2_Str = "", bool ButtonChange = false)
    {
        // Store purchase popup filled from the item and equipment table rows plus cost type, count
        // and total cost.
        PopupBuyPanel pop = Open("Store/PopupBuyPanel").GetComponent<PopupBuyPanel>();
        pop.SetupInfo(itemTableInfo, equipTableInfo, costType, count, totalCost);
        pop.SetupCB(_Button1_CB, _Button2_CB, Button1_Str, Button2_Str);

        if (ButtonChange == true)
        {
            pop.ButtonPosChange();
        }
    }

    public static void OpenPopupPackageBuyPanel(StoreLowData.DataInfo storeInfo, System.Action _Button1_CB, string Button1_Str = "")
    {
        PopupPackageBuyPanel pop = Open("PopupPackageBuyPanel").GetComponent<PopupPackageBuyPanel>();
        pop.SetupInfo(storeInfo);
        pop.SetupCB(_Button1_CB, Button1_Str);
    }

    /// <summary>
    /// The GoodsLack panel receives the cost type and an optional callback as args.
    /// </summary>
    public static void OpenGoodsLackPopup(eCostType costType, System.Action _movedCallback = null)
    {
        UIMgr.Open("GoodsLack/GoodsLackPanel", costType, _movedCallback);   
    }

    public static void OpenPopupRewardItem(string title,string desc ="")
    {        
        UIMgr.Open("PopupRewardPanel", title,desc);
    }

    [HideInInspector]
    public List<string> atlasSetlist = new List<string>();

    GameObject _IndicatorPanel;    

    /// <summary>
    /// Creates the indicator under the System holder on first use, then only toggles it; callers
    /// pair true before a server request with false in its callback.
    /// </summary>
    public void ShowIndicatorPanel(bool active = true)
    {
        if (_IndicatorPanel == null)
        {
            _IndicatorPanel = GameObject.Instantiate(Resources.Load("UI/IndicatorPanel")) as GameObject;

            _IndicatorPanel.transform.parent = uiSystemObj.transform;
            _IndicatorPanel.transform.localPosition = Vector3.zero;
            _IndicatorPanel.transform.localRotation = Quaternion.identity;
            _IndicatorPanel.transform.localScale = Vector3.one;
        }

        _IndicatorPanel.SetActive(active);
    }

	/// <summary>
	/// Store panel args are the main store type, the category as int and an optional store id, 0 by
	/// default.
	/// </summary>
	public static GameObject OpenStoreNormal(eNorStoreType category = eNorStoreType.ETC, uint storeId = 0)
	{
		return UIMgr.Open("Store/StorePanel", new object[] { eStoreMainType.Normal, (int)category, storeId });
	}
	public static GameObject OpenStorePremium(ePreStoreType category = ePreStoreType.PACKAGE, uint storeId = 0)
	{
        // When GameDefine.isCloseBeta is set, a request for the PACKAGE tab is redirected to
        // GACHA.
        if (GameDefine.isCloseBeta)
        {
            if (category == ePreStoreType.PACKAGE)
            {
                category = ePreStoreType.GACHA;
            }
        }
        return UIMgr.Open("Store/StorePanel", new object[] { eStoreMainType.Premium, (int)category, storeId });
    }
    public static GameObject OpenStoreRegular(eRegularStoreType category = eRegularStoreType.Mileage, uint storeId = 0)
    {
        return UIMgr.Open("Store/StorePanel", new object[] { eStoreMainType.Regular, (int)category, storeId });
    }

    public static GameObject OpenInventory(AdministerPanel.AdministerMainTab category)
    {
        return UIMgr.Open("Administer/AdministerPanel", new object[] { category });
    }
    public static GameObject OpenQuestPanel(QuestPanel.LeftTabType category)
    {
        return UIMgr.Open("Quest/QuestPanel", new object[] { category });
    }

    public static GameObject OpenRunePage(RunePage.eRuneTab category)
    {
        return UIMgr.Open("RunePage/RunePage", new object[] { category });
    }
    
    /// <summary>
    /// Args go to the panel; the ok callback receives slot data and an int, the cancel callback
    /// only slot data.
    /// </summary>
    public static GameObject OpenItemDevidePopup(System.Action<InventorySlotInData, int> _CallbackOk, System.Action<InventorySlotInData> _CallbackCancel, params object[] args)
    {
        GameObject go = Open("ItemDevide/ItemDevidePanel", args);
        go.GetComponent<ItemDevidePanel>().setCallback(_CallbackOk, _CallbackCancel);
        return go;
    }

    public static GameObject OpenDungeon(SelectDungeonPanel.DungeonType category)
    {
        return UIMgr.Open("SelectDungeonPanel", new object[] { category });
    }

    /// <summary>
    /// Returns the first SimpleAssetInPanel already under go (active objects only), or instantiates
    /// one, parents it to go with a reset transform and sets its asset page callback. The callback
    /// is only applied to a newly created panel.
    /// </summary>
    public static SimpleAssetInPanel AtachSimpleAssetInPanel(GameObject go, System.Action callbackAssetPage = null)
	{
        SimpleAssetInPanel _SimpleAssetInPanel = null;
		_SimpleAssetInPanel = go.GetComponentInChildren<SimpleAssetInPanel>();
		if (_SimpleAssetInPanel != null)
		{
			return _SimpleAssetInPanel;
		}

        GameObject SimpleAssetInPanelPrefab = ResourceMgr.InstantiateUI("AssetInfo/SimpleAssetInPanel");
        SimpleAssetInPanelPrefab.transform.parent = go.transform;
        SimpleAssetInPanelPrefab.transform.localPosition = Vector3.zero;
        SimpleAssetInPanelPrefab.transform.localRotation = Quaternion.identity;
		SimpleAssetInPanelPrefab.transform.localScale = Vector3.one;
        _SimpleAssetInPanel = SimpleAssetInPanelPrefab.GetComponent<SimpleAssetInPanel>();

		_SimpleAssetInPanel.setAssetPageCallback(callbackAssetPage);

		return _SimpleAssetInPanel;
	}

	/// <summary>
	/// Reports a first-time event keyed LevelUp_ plus the level, opens the level-up panel only when
	/// the end panel, the content alert or chat is in front, and raises the content alert flag if
	/// this level unlocks content.
	/// </summary>
	public static void MainUnitLevelUp(uint nLv)
	{
		Immortal<MinNativeMgr>.instance.firstTimeExperience("LevelUp_" + nLv.ToString());

		// GetFirstUI must return a panel here; its name is the path it was opened with.
		string uiName = UIMgr.instance.GetFirstUI().name;
		if (uiName == strEndPanelName || uiName == "LevelUpPanel/ContentAlertPanel" || uiName == "Chatting/ChattingPanel")
		{
			Open("LevelUpPanel/LevelUpPanel", nLv);
		}

		if (CheckOpenContent(nLv))
		{
			bNeedLevelUpAlert = true;
			CheckNewContentAlertPanel();
		}
	}

	/// <summary>
	/// Opens the content alert only while bNeedLevelUpAlert is set, one of the three allowed panels
	/// is in front and the scene state is town, open stage or game; otherwise the flag waits for a
	/// later call.
	/// </summary>
	public static void CheckNewContentAlertPanel()
	{
		_STATE state =  SceneManagerCustom.instance.CurrState();
		string uiName = UIMgr.instance.GetFirstUI().name;
		if (bNeedLevelUpAlert)
		{
			if( uiName == strEndPanelName || uiName == "LevelUpPanel/ContentAlertPanel" || uiName == "Chatting/ChattingPanel")
			{
				if ( state == _STATE.TOWN || state == _STATE.OPENSTAGE || state == _STATE.GAME)
				{
					Open("LevelUpPanel/ContentAlertPanel", true);
				}
			}
		}
	}

	/// <summary>
	/// True when any leveling guide row has openLevel equal to nLevel, found by a linear scan.
	/// </summary>
	public static bool CheckOpenContent(uint nLevel)
	{
		LowDataMgr low = LowDataMgr.instance;
		List<LevelingGuideLowData.InfoInfo> list = low.GetLevelingGuideInfo();
		for (int i = 0; i < list.Count; ++i)
		{
			if (list[i].openLevel == nLevel)
			{
				return true;
			}
		}
		return false;
	}


    /// <summary>
    /// Tiers 1 to 7 each have a fixed RGBA colour; tier 0 and anything above 7 use tier 1's colour.
    /// </summary>
    public static Color GetTierColor(uint nTier)
    {
        Color color = Color.white;
        switch (nTier)
        {
        case 1: color = new Color32(214, 214, 214, 255);
            break;
        case 2: color = new Color32(124, 247, 255, 255);
            break;
        case 3: color = new Color32(106,255,102, 255);
            break;
        case 4: color = new Color32(215, 94, 255, 255);
            break;
        case 5: color = new Color32(253, 8, 18, 255);
            break;
        case 6: color = new Color32(252, 98, 1, 255);
            break;
        case 7: color = new Color32(249, 201, 1, 255);
            break;
        default: color = new Color32(214, 214, 214, 255);
            break;
        }

        return color;
    }

    public static string GetTierColorToBBCode(uint nTier)
    {
        return GetColorToBBCode(GetTierColor(nTier));
    }

    /// <summary>
    /// Builds an NGUI colour tag [RRGGBB] from the channels scaled to 0-255 and truncated, with
    /// alpha dropped. Color.white gives [FFFFFF]; a red of 0.5 gives 127, written 7F.
    /// </summary>
    public static string GetColorToBBCode(Color _color)
    {
        string toBBString = string.Empty;
        toBBString = string.Format("[{0}{1}{2}]",
                                                ((int)(_color.r * 255)).ToString("X2"),
                                                ((int)(_color.g * 255)).ToString("X2"),
                                                ((int)(_color.b * 255)).ToString("X2"));
        return toBBString;
    }

    /// <summary>
    /// Sprite name per tier, falling back to grade_d for unknown tiers; isSmall appends _small, so
    /// tier 3 small is grade_b_small.
    /// </summary>
    public static string GetTierIcon(uint nTier, bool isSmall = false)
    {
        string strTierIcon = string.Empty;
        switch (nTier)
        {
        case 1: strTierIcon = "grade_d";
            break;
        case 2: strTierIcon = "grade_c";
            break;
        case 3: strTierIcon = "grade_b";
            break;
        case 4: strTierIcon = "grade_a";
            break;
        case 5: strTierIcon = "grade_s";
            break;
        case 6: strTierIcon = "grade_e";
            break;
        case 7: strTierIcon = "grade_l";
            break;
        default: strTierIcon = "grade_d";
            break;
        }

        if (isSmall)
        {
            strTierIcon = string.Format("{0}_small", strTierIcon);
        }

        return strTierIcon;
    }



    /// <summary>
    /// Tier letter, optionally wrapped in an NGUI colour tag closed by [-]; tier 2 with useBBCode
    /// gives [67CDD4]C[-]. Unknown tiers read as tier 1.
    /// </summary>
    public static string GetTierName(uint nTier, bool useBBCode = false)
    {
        string strTierChar = string.Empty;
        switch (nTier)
        {
        case 1: 
            strTierChar = "D";
            if (useBBCode)
            {
                strTierChar = string.Format("[A7A7A8]{0}[-]", strTierChar);
            }
            break;
        case 2: 
            strTierChar = "C";
            if (useBBCode)
            {
                strTierChar = string.Format("[67CDD4]{0}[-]", strTierChar);
            }
            break;
        case 3: 
            strTierChar = "B";
            if (useBBCode)
            {
                strTierChar = string.Format("[6AFF66]{0}[-]", strTierChar);
            }
            break;
        case 4: 
            strTierChar = "A";
            if (useBBCode)
            {
                strTierChar = string.Format("[D144FF]{0}[-]", strTierChar);
            }
            break;
        case 5: 
            strTierChar = "S";
            if (useBBCode)
            {
                strTierChar = string.Format("[FF1935]{0}[-]", strTierChar);
            }
            break;
        case 6: 
            strTierChar = "R";
            if (useBBCode)
            {
                strTierChar = string.Format("[FE5C00]{0}[-]", strTierChar);
            }
            break;
        case 7: 
            strTierChar = "L";
            if (useBBCode)
            {
                strTierChar = string.Format("[E19C06]{0}[-]", strTierChar);
            }
            break;
        default: 
            strTierChar = "D";
            if (useBBCode)
            {
                strTierChar = string.Format("[A7A7A8]{0}[-]", strTierChar);
            }
            break;
        }
        return strTierChar;
    }

    /// <summary>
    /// Groups slot types: the main weapon alone is Weapon, the sub weapon counts as Armor with the
    /// worn pieces, the four jewellery slots are Accessories, and anything else returns Max.
    /// </summary>
    public static eEquipGroupType EquipGroup(eEquipSlotType EquipSlotType)
    {
        switch(EquipSlotType)
        {
            case eEquipSlotType.Weapon_Main:
                return eEquipGroupType.Weapon;

            case eEquipSlotType.Weapon_Sub:
            case eEquipSlotType.Helmet:
            case eEquipSlotType.Armor:
            case eEquipSlotType.Pants:
            case eEquipSlotType.Glove:
            case eEquipSlotType.Cloak:
            case eEquipSlotType.Shoes:
                return eEquipGroupType.Armor;

            case eEquipSlotType.Necklace:
            case eEquipSlotType.Ring:
            case eEquipSlotType.Belt:
            case eEquipSlotType.Earring:
                return eEquipGroupType.Accessories;
        }

        return eEquipGroupType.Max;
    }

    /// <summary>
    /// Maps a mount position to the slot type it accepts; the four ring and two earring positions
    /// collapse to a single Ring or Earring type, and unknown positions return Max.
    /// </summary>
    public static eEquipSlotType getEquipAbleSlotType(eEquipMountSlot eMountSlot)
    {
        switch(eMountSlot)
        {
            case eEquipMountSlot.Weapon:
                return eEquipSlotType.Weapon_Main;
            case eEquipMountSlot.SubWeapon:
                return eEquipSlotType.Weapon_Sub;
            case eEquipMountSlot.Helmet:
                return eEquipSlotType.Helmet;
            case eEquipMountSlot.Armor:
                return eEquipSlotType.Armor;
            case eEquipMountSlot.Pants:
                return eEquipSlotType.Pants;
            case eEquipMountSlot.Gloves:
                return eEquipSlotType.Glove;
            case eEquipMountSlot.Cloak:
                return eEquipSlotType.Cloak;
            case eEquipMountSlot.Shoes:
                return eEquipSlotType.Shoes;
            case eEquipMountSlot.Necklace:
                return eEquipSlotType.Necklace;
            case eEquipMountSlot.Ring1:
            case eEquipMountSlot.Ring2:
            case eEquipMountSlot.Ring3:
            case eEquipMountSlot.Ring4:
                return eEquipSlotType.Ring;
            case eEquipMountSlot.Belt:
                return eEquipSlotType.Belt;
            case eEquipMountSlot.Earring1:
            case eEquipMountSlot.Earring2:
                return eEquipSlotType.Earring;
        }
        return eEquipSlotType.Max;
    }

    /// <summary>
    /// Casts a raw item group to its slot type only for known slot values; anything else returns
    /// Max instead of an undefined enum value.
    /// </summary>
    public static eEquipSlotType getEquipAbleSlotType(uint ItemGroup)
    {
        switch (ItemGroup)
        {
            case (uint)eEquipSlotType.Weapon_Main:
                return eEquipSlotType.Weapon_Main;
            case (uint)eEquipSlotType.Weapon_Sub:
                return eEquipSlotType.Weapon_Sub;
            case (uint)eEquipSlotType.Helmet:
                return eEquipSlotType.Helmet;
            case (uint)eEquipSlotType.Armor:
                return eEquipSlotType.Armor;
            case (uint)eEquipSlotType.Pants:
                return eEquipSlotType.Pants;
            case (uint)eEquipSlotType.Glove:
                return eEquipSlotType.Glove;
            case (uint)eEquipSlotType.Cloak:
                return eEquipSlotType.Cloak;
            case (uint)eEquipSlotType.Shoes:
                return eEquipSlotType.Shoes;
            case (uint)eEquipSlotType.Necklace:
                return eEquipSlotType.Necklace;
            case (uint)eEquipSlotType.Ring:
                return eEquipSlotType.Ring;
            case (uint)eEquipSlotType.Belt:
                return eEquipSlotType.Belt;
            case (uint)eEquipSlotType.Earring:
                return eEquipSlotType.Earring;
        }
        return eEquipSlotType.Max;
    }

	/// <summary>
	/// Empty-slot sprite name per item group; both weapon groups share one sprite and unknown
	/// groups return an empty string.
	/// </summary>
	public static string GetEquipSpriteName(uint ItemGroup)
	{
		string s = string.Empty;

		switch (ItemGroup)
		{
		case (uint)eEquipSlotType.Weapon_Main:
			s = "weapon_slot";
			break;
		case (uint)eEquipSlotType.Weapon_Sub:
			s = "weapon_slot";
			break;
		case (uint)eEquipSlotType.Helmet:
			s = "helmet_slot";
			break;
		case (uint)eEquipSlotType.Armor:
			s = "body_slot";
			break;
		case (uint)eEquipSlotType.Pants:
			s = "pants_slot";
			break;
		case (uint)eEquipSlotType.Glove:
			s = "globe_slot";
			break;
		case (uint)eEquipSlotType.Cloak:
			s = "robe_slot";
			break;
		case (uint)eEquipSlotType.Shoes:
			s = "shoes_slot";
			break;
		case (uint)eEquipSlotType.Necklace:
			s = "necklace_slot";
			break;
		case (uint)eEquipSlotType.Ring:
			s = "ring_slot";
			break;
		case (uint)eEquipSlotType.Belt:
			s = "belt_slot";
			break;
		case (uint)eEquipSlotType.Earring:
			s = "earing_slot";
			break;
		}

		return s;
	}

    public static string GetEquipGroupName(uint ItemGroup)
    {
        // Locale ids run consecutively from 15016 by item group, starting at group 1, so group 3
        // reads id 15018; the title is wrapped in square brackets.
        string s = string.Format("[{0}]", Immortal<LowDataMgr>.instance.GetLocale(15016 + (ItemGroup-1)).title);
        return s;
    }

    //아이템타입으로 TextDefine 사용
    public static string strGetItemType(byte itemType, byte itemGroup)
    {
        // Locale 15050 is the text returned when the type or group matches no case below.
        string str = Immortal<LowDataMgr>.instance.GetLocale(15050).title;

        // itemGroup is read according to itemType: as an equipment slot for Equip, as a non-usable
        // kind for Non_Usable, and as a usable kind for Usable.
        if (itemType == (byte)eItemType.Equip)
        {
            switch ((eEquipSlotType)itemGroup)
            {
                case eEquipSlotType.Weapon_Main:
                    str = Immortal<LowDataMgr>.instance.GetLocale(15016).title;
                    break;
                case eEquipSlotType.Weapon_Sub:
                    str = Immortal<LowDataMgr>.instance.GetLocale(15017).title;
                    break;
                case eEquipSlotType.Helmet:
                    str = Immortal<LowDataMgr>.instance.GetLocale(15018).title;
                    break;
                case eEquipSlotType.Armor:
                    str = Immortal<LowDataMgr>.instance.GetLocale(15019).title;
                    break;
                case eEquipSlotType.Pants:
                    str = Immortal<LowDataMgr>.instance.GetLocale(15020).title;
                    break;
                case eEquipSlotType.Glove:
                    str = Immortal<LowDataMgr>.instance.GetLocale(15021).title;
                    break;
                case eEquipSlotType.Cloak:
                    str = Immortal<LowDataMgr>.instance.GetLocale(15022).title;
                    break;
                case eEquipSlotType.Shoes:
                    str = Immortal<LowDataMgr>.instance.GetLocale(15023).title;
                    break;
                case eEquipSlotType.Necklace:
                    str = Immortal<LowDataMgr>.instance.GetLocale(15024).title;
                    break;
                case eEquipSlotType.Ring:
                    str = Immortal<LowDataMgr>.instance.GetLocale(15025).title;
                    break;
                case eEquipSlotType.Belt:
                    str = Immortal<LowDataMgr>.instance.GetLocale(15026).title;
                    break;
                case eEquipSlotType.Earring:
                    str = Immortal<LowDataMgr>.instance.GetLocale(15027).title;
                    break;
            }
        }
        else if (itemType == (byte)eItemType.Non_Usable)
        {
            switch ((eETC_UnUsable)itemGroup)
            {
                case eETC_UnUsable.ETC:
                    str = Immortal<LowDataMgr>.instance.GetLocale(15028).title;
                    break;
                case eETC_UnUsable.EquipEnchantScroll:
                    str = Immortal<LowDataMgr>.instance.GetLocale(15029).title;
                    break;
                case eETC_UnUsable.SkillEnchantScroll:
                    str = Immortal<LowDataMgr>.instance.GetLocale(15030).title;
                    break;
                case eETC_UnUsable.Alchemy_Material:
                    str = Immortal<LowDataMgr>.instance.GetLocale(15036).title;
                    break;
            }
        }
        else if (itemType == (byte)eItemType.Usable)
        {
            switch ((eETC_Usable)itemGroup)
            {
                case eETC_Usable.HealPotion:
                    str = Immortal<LowDataMgr>.instance.GetLocale(15031).title;
                    break;
                case eETC_Usable.SpeedPotion:
                    str = Immortal<LowDataMgr>.instance.GetLocale(15032).title;
                    break;
                case eETC_Usable.TransPotion:
                    str = Immortal<LowDataMgr>.instance.GetLocale(15033).title;
                    break;
                case eETC_Usable.GachaTicket:
                    str = Immortal<LowDataMgr>.instance.GetLocale(15034).title;
                    break;
                case eETC_Usable.EllaBless:
                    str = Immortal<LowDataMgr>.instance.GetLocale(15040).title;
                    break;
                case eETC_Usable.MakingDesign:
                    str = Immortal<LowDataMgr>.instance.GetLocale(15037).title;
                    break;
                case eETC_Usable.NickNameChange:
                case eETC_Usable.GuildNameChange:
                    str = Immortal<LowDataMgr>.instance.GetLocale(15041).title;
                    break;
                case eETC_Usable.QuestScroll:
                    str = Immortal<LowDataMgr>.instance.GetLocale(15042).title;
                    break;
                case eETC_Usable.Alchemy_HealPotion:
                case eETC_Usable.Alchemy_DefPotion:
                case eETC_Usable.Alchemy_AttPotion:
                case eETC_Usable.Alchemy_AttHitPotion:
                case eETC_Usable.Alchemy_MPTickPotion:
                    str = Immortal<LowDataMgr>.instance.GetLocale(15039).title;
                    break;
                case eETC_Usable.Alchemy_Scroll:
                    str = Immortal<LowDataMgr>.instance.GetLocale(15038).title;
                    break;
            }
        }

        return str;
    }

    /// <summary>
    /// 스킬 Value 문자열 생성
    /// </summary>
    public string strGetSkillValue(SkillTablesLowData.InfoInfo skillInfo, uint nSkillLevel)
    {
        // Fills the skill's locale format string with values from its ability rows, in row order,
        // so the placeholders {0}, {1} and so on must follow that order; string.Format throws if
        // the format refers to more values than were produced.
        string strSkillValue = string.Empty;

        LowDataMgr low = LowDataMgr.instance;
        string strDefaultFormat = low.GetLocale(skillInfo.skillValueDesc).title;

        //설명, "+#1[####]%" "+#2[####]s" 형식
        List<SkillTablesLowData.AbilityInfo> listAbilityInfo = LowDataMgr.instance.GetSkillInfo_SkillIdx((int)skillInfo.unitIdx, skillInfo.skillIdx);

        //파라미터화
        List<string> listParameter = new List<string>();
        // Rates are shown as percents with the format ##.##, which drops trailing zeros and prints
        // nothing for 0: factorRate 0.5 plus addFactorRate 0.02 at level 5 gives (0.5 + 0.1) * 100
        // = 60, written 60.
        for (int i = 0; i < listAbilityInfo.Count; i++)
        {
            switch ((SkillType)listAbilityInfo[i].skillType)
            {
                 case SkillType.Attack:
                 case SkillType.Projecttile:
                     listParameter.Add(((listAbilityInfo[i].factorRate + skillInfo.addFactorRate * nSkillLevel) * 100).ToString("##.##"));
                    break;
                // Buff rows add the buff's rate only when it is non-zero, and always its duration;
                // durations are milliseconds turned into seconds, so 3000 + 500 * 2 = 4000 gives
                // 4.
                case SkillType.Buff:
                    {
                        SkillTablesLowData.BuffInfo buffInfo = LowDataMgr.instance.GetBuffInfo(listAbilityInfo[i].callBuffIdx);
                        if (buffInfo.factorRate != 0.0f)
                        {
                            listParameter.Add(((buffInfo.factorRate + skillInfo.addFactorRate * nSkillLevel) * 100).ToString("##.##"));
                        }
                        listParameter.Add(((float)(buffInfo.buffDurationTime + skillInfo.addBuffDurationTime * nSkillLevel) * 0.001f).ToString("##.##"));
                    }
                    break;
                // Heal and AddMp use the base factor alone when addFactorRate is 0; AddMp also
                // appends a % sign to its value.
                case SkillType.Heal:
                    if (skillInfo.addFactorRate == 0)
                    {
                        listParameter.Add((listAbilityInfo[i].factorRate * 100).ToString("##.##"));
                    }
                    else
                    {
                        listParameter.Add(((listAbilityInfo[i].factorRate + skillInfo.addFactorRate * nSkillLevel) * 100).ToString("##.##"));
                    }
                    break;
                // Provoke contributes no value; the raw format text is kept unless other rows
                // produced values, in which case the Format call below replaces it.
                case SkillType.Provoke:
                    strSkillValue = strDefaultFormat;
                    break;
                case SkillType.AddMp:
                    if (skillInfo.addFactorRate == 0)
                    {
                        listParameter.Add(string.Format("{0}%", (listAbilityInfo[i].factorRate * 100).ToString("##.##")));
                    }
                    else
                    {
                        listParameter.Add(string.Format("{0}%",  ((listAbilityInfo[i].factorRate + skillInfo.addFactorRate * nSkillLevel) * 100).ToString("##.##")));
                    }
                    break;
            }
        }

        // With no values the result stays empty, unless a Provoke row set the raw text.
        if (listParameter.Count > 0)
            strSkillValue = string.Format(strDefaultFormat, listParameter.ToArray());

        return strSkillValue;
    }

    public string strGetRuneOptionValue(uint nOptionID)
    {
        // 옵션 정보
        RuneLowData.AddOptionInfo optionInfo = Immortal<LowDataMgr>.instance.GetRuneAddOptionInfo(nOptionID);
        // A missing option or buff row gives an empty string.
        if (optionInfo == null)
            return string.Empty;

        // 버프 정보
        SkillTablesLowData.BuffInfo buffInfo = Immortal<LowDataMgr>.instance.GetBuffInfo(optionInfo.callBuffIdx);
        if (buffInfo == null)
            return string.Empty;

        LowDataMgr low = LowDataMgr.instance;
        // The final text is locale 70103 filled with the option kind label, the effect value and
        // the option's own description.
        string strDefaultFormat = low.GetLocale(70103).title;
        string strFlagType = string.Empty;
        string strRate = string.Empty;
        string strFactorRate = string.Empty;

        // 옵션 타입 별 메시지 설정
        if (optionInfo.flagType == (int)eRuneOptionType.Mainstat)
        {
            // Main and sub stat options get their own label; other flag types leave it empty.
            strFlagType = low.GetLocale(70132).title;
        }
        else if (optionInfo.flagType == (int)eRuneOptionType.Substat)
        {
            strFlagType = low.GetLocale(70133).title;
        }

        // 발동 Rate 설정
        float num1 = (float)buffInfo.rate * 0.0001f;
        // The trigger rate is stored in units of 0.0001: 15000 becomes 1.5 and prints with F1 as
        // 1.5, while 20000 becomes 2 and prints with N0 as 2.
        if ((int)num1 < num1)
        {
            strRate = num1.ToString("F1");
        }
        else
        {
            strRate = num1.ToString("N0");
        }

        // 효과 수치 설정
        float num2 = buffInfo.factorRate;
        switch ((eBuffType)buffInfo.buffType)
        {
            // % 처리
            case eBuffType.Attack:
            case eBuffType.Def:
            case eBuffType.CriticalRate:
            case eBuffType.AvoidRate:
            case eBuffType.AttackSpeed:
            case eBuffType.MagicAtack:
            case eBuffType.ManaShield:
            case eBuffType.Speed:
            case eBuffType.Transformation:
            case eBuffType.HPPotion:
            case eBuffType.HPPotionRecover_addPer:
            case eBuffType.Hit_Per:
            case eBuffType.AttackAdd_Per:
            case eBuffType.DecDamage_Per:
                if ((int)buffInfo.buffType != (int)eBuffType.HPPotionRecover_addPer)
                {
                    num2 *= 100f;
                }
                // 이해할수 없는 값일 경우 변경
                if ((int)num2 < num2)
                {
                    strFactorRate = num2.ToString("F1");
                }
                else
                {
                    strFactorRate = num2.ToString("N0");
                }
                strFactorRate = string.Format("{0}%", strFactorRate);
                break;
            // 절대치
            case eBuffType.Attack_absolute:
            // Absolute buffs print the raw value with the same whole-or-one-decimal rule and no %
            // sign.
            case eBuffType.Defffence_absolute:
            case eBuffType.MagicAttack_absolute:
            case eBuffType.MpRecover_absolute:
            case eBuffType.Hit_absolute:
            case eBuffType.AttackAdd_absolute:
            case eBuffType.DecDamage_absolute:
            case eBuffType.HolyAttack_absolute:
            case eBuffType.HolyDefense_absolute:
            case eBuffType.StunResist_absolute:
                // 이해할수 없는 값일 경우 변경
                if ((int)num2 < num2)
                {
                    strFactorRate = num2.ToString("F1");
                }
                else
                {
                    strFactorRate = num2.ToString("N0");
                }
                break;
            // 팩터를 사용하지않는 스텟은 "" 값으로 설정
            case eBuffType.Stun:
                // Stun, and any buff type not listed, leaves the value empty.
                break;
        }

        return string.Format(strDefaultFormat, strFlagType, strFactorRate, low.GetLocale(optionInfo.desc).title);
    }

    #region Limited Time Function

    /// <summary>
    /// End and current times are in milliseconds: the coroutine adds deltaTime * 1000 to
    /// _LimitCurTime each frame.
    /// </summary>
    public double _LimitEndTime = 0.0;
    /// <summary>
    /// The getter returns remaining seconds, so end 60000 and current 15000 give 45; the setter
    /// writes the elapsed current time, not the remaining time.
    /// </summary>
    public double AbyssBossLimitTime
    {
        get
        {
            return (_LimitEndTime - _LimitCurTime) / 1000.0;
        }
        set
        {
            _LimitCurTime = value;
        }
    }
    double _LimitCurTime = 0.0;
    Coroutine _AbyssBossLimitTimeCor = null;

    //----------------------------------------------------------------
    public void StartAbyssBossLimitTime()
    {
        // Restarting stops any running countdown first, so only one coroutine advances
        // _LimitCurTime.
        if (_AbyssBossLimitTimeCor != null)
        {
            StopCoroutine(_AbyssBossLimitTimeCor);
        }
        _AbyssBossLimitTimeCor = null;
        _AbyssBossLimitTimeCor = StartCoroutine(_AbyssBossLimitTime());
    }

    IEnumerator _AbyssBossLimitTime()
    {
        // Runs until the current time passes the end time, then resets it to 0, which makes
        // IsAbyssBossLimitTime false again.
        while ((_LimitEndTime - _LimitCurTime) >= 0.0f)
        {
            _LimitCurTime += Time.deltaTime * 1000f;
            yield return null;
        }
        _LimitCurTime = 0.0;
    }
    /// <summary>
    /// True only while the countdown is under way: current above 0 and below end.
    /// </summary>
    public bool IsAbyssBossLimitTime()
    {
        if (_LimitEndTime > _LimitCurTime && _LimitCurTime > 0)
            return true;
        return false;
    }

    #endregion



    /// <summary>
    /// Applies the auto-battle transformation: reads the chosen transform id, refuses with a toast
    /// if the main unit's level is below the table's needLevel, then asks the server to use the
    /// potion; on success it plays the effect, swaps the leader's model and saves the id in
    /// PlayerPrefs.
    /// </summary>
    public void LeaderTransformation()
    {
        uint SelectTransformaionId = (uint)NetData.instance.AutoBattle.AutoTransformationId;
        CharacterLowData.TransformInfo transformTable = LowDataMgr.instance.GetTransformInfo(SelectTransformaionId);
        // An id with no table row does nothing.
        if(transformTable == null)
        {
            return;
        }
        
        if (transformTable.needLevel > NetData.instance.MainUnit.nLv)
        {
            UIMgr.instance.ShowToastMessagePanel("레벨이 부족합니다");
            return;
        }

        Immortal<SoundHelper>.instance.PlaySound("ui_main" , "UI");
        MClient.instance.UsePotion((uint)CharacterMgr.instance.Leader.nSuid, 1501003,
                                         transformTable.transformId, 1, (message) =>
        {
            if(message is darkload_common_info.ResError)
            {
                return;
            }

            CharacterMgr.instance.Leader.SpawnEffect("Fx_transform_01", CharacterMgr.instance.Leader.cachedTransform);
            CharacterMgr.instance.Leader.ChangeModel(transformTable.resourceId);
            NetData.instance.AutoBattle.AutoTransformationId = (int)SelectTransformaionId;
            // The key is the nickname followed by _AutoTransformationId, so each character keeps
            // its own choice.
            PlayerPrefs.SetInt(NetData.instance.MainUnit.strNick + "_AutoTransformationId", NetData.instance.AutoBattle.AutoTransformationId);
        });

    }

    #region Platform Billing
    /// <summary>
    /// Starts a purchase for a store row: the row and completion callback are stored for the later
    /// result handlers, then the flow depends on GameDefine.MaketType; other market types do
    /// nothing further.
    /// </summary>
    public void IapRequestPayment(uint storeid, System.Action completeCallBack = null)
    {
        uint platfrom = 0;
        SelectStoreTable = LowDataMgr.instance.GetStoreData(storeid);
        // MinNativeMgr holds the callback until GoogleBillingCallback or GoogleBillingFixConsume
        // runs it once and clears it.
        MinNativeMgr.instance.IapCompleteCallBack = completeCallBack;

        if (GameDefine.MaketType == eMaketType.onestore)
        {
            UIMgr.instance.ShowIndicatorPanel(true);
            // onestore: only a payment TID is requested here; errors are logged and the indicator
            // hidden, and nothing else happens in this method.
            MClient.instance.OneStoreCashPaymentTID(storeid, (message) =>
                {
                    UIMgr.instance.ShowIndicatorPanel(false);

                    if (message is darkload_common_info.ResError)
                    {
						Debug.Log((message as darkload_common_info.ResError).eError);
                        return;
                    }

                    
                });
            
        }
        else if (GameDefine.MaketType == eMaketType.google)
        {
            platfrom = (uint)ePlatform.AOS;
            UIMgr.instance.ShowIndicatorPanel(true);
            // Google: the server issues a TID first; on error the player sees the mapped message
            // and the stored completion callback is dropped.
            MClient.instance.IAPIssueTID(storeid, platfrom, (message) =>
            {
                UIMgr.instance.ShowIndicatorPanel(false);

                if (message is darkload_common_info.ResError)
                {
                    string str = UIHelper.GetNetErrorMessage((message as darkload_common_info.ResError).eError);
                    UIMgr.OpenPopup(string.Empty, str, () =>
                    {
                        
                    }, null, string.Empty, string.Empty, false, true);
                    Debug.Log((message as darkload_common_info.ResError).eError);
                    MinNativeMgr.instance.IapCompleteCallBack = null;
                    return;
                }

                quarotor.ResIAPIssueTID resWipIssueTID = message as quarotor.ResIAPIssueTID;

                string productID = string.Empty;
                // The TID becomes the developer payload sent with the billing request, and the
                // payment id is kept in nIAPKey for the later verify call.
                string developerPayload = resWipIssueTID.strTID;
                MinNativeMgr.instance.nIAPKey = (uint)resWipIssueTID.nPaymentId;
                uint idx = 0;
                string[] tidArray = resWipIssueTID.strTID.Split('_');
                // The TID must have at least three '_'-separated parts with a numeric third part;
                // uint.Parse throws otherwise.
                idx = uint.Parse(tidArray[2]);
                if (SelectStoreTable != null)
                {
                    // The product id stays empty when no store row was found.
                    productID = SelectStoreTable.googleProductId; 
                }

                if (GameDefine.TestMode)
                {
                    Debug.Log(productID);
                    Debug.Log(developerPayload);
                    Debug.Log(MinNativeMgr.instance.nIAPKey.ToString());
                }
                // The billing result comes back asynchronously to GoogleBillingCallback.
                MinNativeMgr.instance.Req_GoogleBilling(productID, developerPayload, GoogleBillingCallback);
            });
        }
    }

    /// <summary>
    /// Recovery pass for purchases that were paid but not finished: onestore re-requests payment
    /// info, and Google fetches the unconsumed list and feeds it to GoogleBillingFixConsume.
    /// </summary>
    public void FixBilling()
    {
        if (GameDefine.MaketType == eMaketType.onestore)
        {
            MinNativeMgr.instance.ReRequestPaymentInfo();
        }
        else if (GameDefine.MaketType == eMaketType.google)
        {
            MinNativeMgr.instance.Req_GetGoogleConsumeList(GoogleBillingFixConsume);
        }
    }

    public void GoogleBillingCallback(NativeData nativeData)
    {
        if(nativeData.Success == true)
        {
            // Reports the purchase through the plugin's purchase call with SelectStoreTable's
            // product id and cost, so SelectStoreTable must still hold the row set by
            // IapRequestPayment.
            IgaworksUnityAOS.IgaworksUnityPluginAOS.Adbrix.purchase(
                                            SelectStoreTable.productId, 
                                            SelectStoreTable.costValue, 
                                    "KRW", GameDefine.PlatformType.ToString());

            uint platfrom = (uint)ePlatform.AOS;
            // InfoStr is '*'-separated: part 0 is the order JSON and part 2 the purchase token, so
            // at least three parts are expected.
            string[] items = nativeData.InfoStr.Split('*');
            string orderData = items[0];
            string purchaseToken = items[2];
            string orderID = string.Empty;
            JSONObject orderJson = new JSONObject(orderData);
            orderID = orderJson["orderId"].ToString();
            // JSONObject.ToString keeps the JSON quotes, so quotes and backslashes are trimmed
            // from both ends: "abc" in quotes becomes abc.
            orderID = orderID.Trim('\\', '"');
            UIMgr.instance.ShowIndicatorPanel(true);
            // Server verification uses the order id, the raw order JSON and the nIAPKey saved when
            // the TID was issued.
            MClient.instance.IAPVerify(orderID, string.Empty, orderData, MinNativeMgr.instance.nIAPKey, platfrom, (message) =>
            {
                UIMgr.instance.ShowIndicatorPanel(false);

                if (message is darkload_common_info.ResError)
                {
                    quarotor.ResIAPVerify resIapVerify = message as quarotor.ResIAPVerify;
                    string str = string.Empty;

                    // When the error is the already-processed code and the response carries a
                    // receiving nickname, the message includes that nickname.
                    if ((int)(message as darkload_common_info.ResError).eError == (int)eResultcode.RC_IAP_ONESTORE_BILLING_ALREADY_PROCESSED_PURCHASE &&
                        resIapVerify.strRecvUserNickSpecified)
                    {
                        str = UIHelper.GetNetErrorMessage((message as darkload_common_info.ResError).eError, resIapVerify.strRecvUserNick);
                    }
                    else
                    {
                        str = UIHelper.GetNetErrorMessage((message as darkload_common_info.ResError).eError);
                    }

                    UIMgr.OpenPopup(string.Empty, str, () => 
                    {
                    
                    }, null, string.Empty, string.Empty, false, true);
                    Debug.Log((message as darkload_common_info.ResError).eError);
                    return;
                }
				// The token is consumed only after the server has verified the order; a failed
				// verify leaves it unconsumed.
				MinNativeMgr.instance.GoogleBillingConsume(purchaseToken);
                ShowToastMessagePanel(LowDataMgr.instance.GetLocale(60132).title);

                // The completion callback runs at most once and is cleared afterwards.
                if (MinNativeMgr.instance.IapCompleteCallBack != null)
                {
                    MinNativeMgr.instance.IapCompleteCallBack();
                }
                MinNativeMgr.instance.IapCompleteCallBack = null;
            });
        }
        else
        {
            // On failure InfoStr holds a numeric code, and int.Parse throws if it is not a number;
            // known codes show a toast, anything else a popup.
            int _cancelvalue = int.Parse(nativeData.InfoStr);
            switch (_cancelvalue)
            {
                case 1001:
                    {
                        ShowToastMessagePanel(LowDataMgr.instance.GetLocale(60146).title);
                        break;
                    }
                case 1005:
                    {
                        ShowToastMessagePanel(LowDataMgr.instance.GetLocale(60133).title);
                        break;
                    }
                case 2001:
                    {
                        ShowToastMessagePanel(LowDataMgr.instance.GetLocale(60146).title);
                        break;
                    }
                default:
                    {
                        UIMgr.OpenPopup(string.Empty, LowDataMgr.instance.GetLocale(60138).title, () =>
                        {

                        }, null, string.Empty, string.Empty, false, true);
                        break;
                    }
            }
        }
    }

    public void GoogleBillingFixConsume(NativeData nativeData)
    {
        // An empty result or an empty JSON array means there is nothing to recover, so the native
        // callback is cleared and the pass ends.
        if(string.IsNullOrEmpty(nativeData.InfoStr))
        {
            MinNativeMgr.instance.ClearIAPCallback();
            return;
        }
        else if (nativeData.InfoStr == "[]")
        {
            MinNativeMgr.instance.ClearIAPCallback();
            return;
        }
        string[] items = nativeData.InfoStr.Split('*');
        // Results with fewer than three '*'-separated parts are ignored without clearing the
        // native callback.
        if (items == null || items.Length == 0 || items.Length < 3)
        {
            return;
        }
        uint platfrom = (uint)ePlatform.AOS;
        string orderData = items[0];
        string purchaseToken = items[2];
        string orderID = string.Empty;
        JSONObject orderJson = new JSONObject(orderData);
        orderID = orderJson["orderId"].ToString();
        orderID = orderID.Trim('\\', '"');
        // The key comes from the developer payload, which carries the TID: its first '_'-separated
        // part, stripped of quotes and backslashes, is parsed, so "12_34_56" gives 12; a missing
        // or non-numeric payload leaves 0.
        JSONObject payload = orderJson["developerPayload"];
        string strPayload = string.Empty;
        uint payloadIdx = 0;
        if (payload != null)
        {
            strPayload = payload.ToString();
            Debug.Log(strPayload);
            string[] arrPayload = strPayload.Split('_');
            if (arrPayload != null && arrPayload.Length > 0)
            {
                arrPayload[0] = arrPayload[0].Trim('\\', '"');
                uint.TryParse(arrPayload[0], out payloadIdx);
            }
        }
        UIMgr.instance.ShowIndicatorPanel(true);
        // Verification mirrors GoogleBillingCallback, but with the key recovered from the payload
        // instead of nIAPKey.
        MClient.instance.IAPVerify(orderID, string.Empty, orderData, payloadIdx, platfrom, (message) =>
        {
            UIMgr.instance.ShowIndicatorPanel(false);

            if (message is darkload_common_info.ResError)
            {
                quarotor.ResIAPVerify resIapVerify = message as quarotor.ResIAPVerify;
                string str = string.Empty;

                // For the already-processed and wrong-TID errors the token is consumed anyway;
                // other errors leave it unconsumed.
                if ((int)(message as darkload_common_info.ResError).eError == (int)eResultcode.RC_IAP_ONESTORE_BILLING_ALREADY_PROCESSED_PURCHASE || (int)(message as darkload_common_info.ResError).eError == (int)eResultcode.RC_IAP_ONESTORE_BILLING_WRONG_TID)
                {
                    MinNativeMgr.instance.GoogleBillingConsume(purchaseToken);
                }

                str = UIHelper.GetNetErrorMessage((message as darkload_common_info.ResError).eError);
                UIMgr.OpenPopup(string.Empty, str, () =>
                {

                }, null, string.Empty, string.Empty, false, true);
                Debug.Log((message as darkload_common_info.ResError).eError);
                return;
            }

			// On success: consume the token, show the recovery toast and run the stored completion
			// callback once.
			MinNativeMgr.instance.GoogleBillingConsume(purchaseToken);

            ShowToastMessagePanel(LowDataMgr.instance.GetLocale(60148).title);

            if (MinNativeMgr.instance.IapCompleteCallBack != null)
            {
                MinNativeMgr.instance.IapCompleteCallBack();
            }
            MinNativeMgr.instance.IapCompleteCallBack = null;
        });
    }

    #endregion

    /// <summary>
    /// Navigates from a list of strings: element 0 is an eQuickMoveFirstValue, and several targets
    /// also need elements 1 and 2 as integers. Those targets open after WaitDelay in a coroutine
    /// that then runs endCallBack; direct targets open at once and call endCallBack themselves.
    /// </summary>
    public void QuickMove(List<string> _listQuickValue, System.Action endCallBack = null)
    {
        List<string> listQuick = _listQuickValue;
        // An empty list does nothing and endCallBack is not called.
        if(listQuick.Count <= 0)
        {
            return;
        }

        int tempQuickFirstValue;
        // A non-numeric first element, or non-numeric sub-values where they are needed, also end
        // without calling endCallBack.
        if(int.TryParse(listQuick[0], out tempQuickFirstValue))
        {
            eQuickMoveFirstValue firstValue = (eQuickMoveFirstValue)tempQuickFirstValue;
            switch(firstValue)
            {
                case eQuickMoveFirstValue.Inventory:
                    // For Inventory with elements 1 and 2 equal to "2" and "3", _IventoryMove
                    // opens the skill main tab and selects its Training sub-tab after 0.2 seconds.
                    if(listQuick.Count > 2)
                    {
                        int tempval1;
                        if (int.TryParse(listQuick[1], out tempval1))
                        {
                            int tempval2;
                            if (int.TryParse(listQuick[2], out tempval2))
                            {
                                StartCoroutine(_IventoryMove(tempval1, tempval2, endCallBack));
                            }
                        }
                    }
                    break;
                case eQuickMoveFirstValue.Pet:
                    UIMgr.Open("Pet/PetPurchasePanel");
                    if (endCallBack != null)
                    {
                        endCallBack();
                    }
                    break;
                case eQuickMoveFirstValue.Battle:
                    UIMgr.Open("RealTimePvpPanel");
                    if (endCallBack != null)
                    {
                        endCallBack();
                    }
                    break;
                case eQuickMoveFirstValue.Dungeon:
                    if (listQuick.Count > 2)
                    {
                        int tempval1;
                        if (int.TryParse(listQuick[1], out tempval1))
                        {
                            int tempval2;
                            if (int.TryParse(listQuick[2], out tempval2))
                            {
                                StartCoroutine(_DungeonMove(tempval1, tempval2, endCallBack));
                            }
                        }
                    }
                    break;
                case eQuickMoveFirstValue.Rune:
                    if (listQuick.Count > 2)
                    {
                        int tempval1;
                        if (int.TryParse(listQuick[1], out tempval1))
                        {
                            int tempval2;
                            if (int.TryParse(listQuick[2], out tempval2))
                            {
                                StartCoroutine(_RunePageMove(tempval1, tempval2, endCallBack));
                            }
                        }
                    }
                    break;
                // Event and Rank do nothing and do not call endCallBack.
                case eQuickMoveFirstValue.Event:
                    break;
                case eQuickMoveFirstValue.Quest:
                    if (listQuick.Count > 2)
                    {
                        int tempval1;
                        if (int.TryParse(listQuick[1], out tempval1))
                        {
                            int tempval2;
                            if (int.TryParse(listQuick[2], out tempval2))
                            {
                                StartCoroutine(_QuestMove(tempval1, tempval2, endCallBack));
                            }
                        }
                    }
                    break;
                case eQuickMoveFirstValue.Guild:
                    UIMgr.Open("Guild/Guildpanel");
                    if (endCallBack != null)
                    {
                        endCallBack();
                    }
                    break;
                case eQuickMoveFirstValue.Rank:
                    break;
                case eQuickMoveFirstValue.Option:
                    UIMgr.Open("OptionPanel");
                    if (endCallBack != null)
                    {
                        endCallBack();
                    }
                    break;
                case eQuickMoveFirstValue.Store:
                    if (listQuick.Count > 2)
                    {
                        int tempval1;
                        if (int.TryParse(listQuick[1], out tempval1))
                        {
                            int tempval2;
                            if (int.TryParse(listQuick[2], out tempval2))
                            {
                                StartCoroutine(_StoreMove(tempval1, tempval2, endCallBack));
                            }
                        }
                    }
                    break;
                case eQuickMoveFirstValue.EllaBless:
                    UIMgr.Open("EllaBless/EllaBlessPanel");
                    break;
                case eQuickMoveFirstValue.Production:
                    UIMgr.Open("Production/ProductionPanel");
                    if (endCallBack != null)
                    {
                        endCallBack();
                    }
                    break;
                case eQuickMoveFirstValue.Portal:
                    UIMgr.Open("Portal/PortalPanel");
                    if (endCallBack != null)
                    {
                        endCallBack();
                    }
                    break;
                case eQuickMoveFirstValue.Exchange:
                    UIMgr.Open("ExChange/ExChangePanel");
                    if (endCallBack != null)
                    {
                        endCallBack();
                    }
                    break;
                case eQuickMoveFirstValue.UpgradeClass:
                    // Below the configured ClassUpgradeLevel the upgrade info panel opens; at or
                    // above it, only the three listed base job ids get the selection panel, and
                    // others get a toast.
                    if (Immortal<NetData>.instance.MainUnit.nLv < LowDataMgr.instance.GetConfigValue("ClassUpgradeLevel"))
                    {
                        UIMgr.Open("UpgradeClass/UpgradeClassPanel");
                    }
                    else if(NetData.instance.MainUnit.nCid == (uint)eJobType.Default ||
                            NetData.instance.MainUnit.nCid == (uint)eJobType.Knight ||
                            NetData.instance.MainUnit.nCid == (uint)eJobType.Mage)
                    {
                        UIMgr.Open("UpgradeClass/SelectUpgradeClassPanel");
                    }
                    else
                    {
                        UIMgr.instance.ShowToastMessagePanel("이미 전직을 하였습니다");
                    }

                    if (endCallBack != null)
                    {
                        endCallBack();
                    }
                    break;
                 
            }
        }
    }

    /// <summary>
    /// The main tab is quickValue1 - 1, so 1 opens the first tab; quickValue2 then selects a
    /// sub-tab within that main tab. Unmatched pairs leave the panel on the tab OpenInventory
    /// opened.
    /// </summary>
    private IEnumerator _IventoryMove(int quickValue1, int quickValue2, System.Action endCallBack = null)
    {
        yield return new WaitForSeconds(WaitDelay);
        GameObject panel = OpenInventory((AdministerPanel.AdministerMainTab)(quickValue1 - 1));
        if (panel != null)
        {
            AdministerPanel administerPanel = panel.GetComponent<AdministerPanel>();
            if (administerPanel != null)
            {
                switch (quickValue1)
                {
                    case 1:
                        switch (quickValue2)
                        {
                            case 1: administerPanel.DirectMainTabChange(AdministerPanel.AdministerMainTab.Inventory, eInvenTabType.All); break;
                            case 2: administerPanel.DirectMainTabChange(AdministerPanel.AdministerMainTab.Inventory, eInvenTabType.Equip); break;
                            case 3: administerPanel.DirectMainTabChange(AdministerPanel.AdministerMainTab.Inventory, eInvenTabType.Etc); break;
                        }
                        break;
                    case 2:
                        switch (quickValue2)
                        {
                            case 1: administerPanel.DirectmainTabChange(AdministerPanel.AdministerMainTab.Skill, Administer_Skill.eSkillTabType.Skill); break;
                            case 2: administerPanel.DirectmainTabChange(AdministerPanel.AdministerMainTab.Skill, Administer_Skill.eSkillTabType.Carve); break;
                            case 3: administerPanel.DirectmainTabChange(AdministerPanel.AdministerMainTab.Skill, Administer_Skill.eSkillTabType.Training); break;
                            case 4: administerPanel.DirectmainTabChange(AdministerPanel.AdministerMainTab.Skill, Administer_Skill.eSkillTabType.Grace); break;
                        }
                        break;
                    case 3:
                        switch (quickValue2)
                        {
                            case 1: administerPanel.DirectMainTabChange(AdministerPanel.AdministerMainTab.Enchant, eInvenTabType.Weapon); break;
                            case 2: administerPanel.DirectMainTabChange(AdministerPanel.AdministerMainTab.Enchant, eInvenTabType.Armor); break;
                            case 3: administerPanel.DirectMainTabChange(AdministerPanel.AdministerMainTab.Enchant, eInvenTabType.Accessories); break;
                        }
                        break;
                    case 4:
                        switch (quickValue2)
                        {
                            case 1: administerPanel.DirectMainTabChange(AdministerPanel.AdministerMainTab.Extraction, eInvenTabType.Equip); break;
                            case 2: administerPanel.DirectMainTabChange(AdministerPanel.AdministerMainTab.Extraction, eInvenTabType.NonEquip); break;
                        }
                        break;
                    case 5:
                        {
                            switch(quickValue2)
                            {
                                case 1:
                                    administerPanel.DirectMainTabChange(AdministerPanel.AdministerMainTab.Sell, eInvenTabType.Etc);
                                    break;
                            }
                        }
                        break;
                }
            }
        }
        if (endCallBack != null)
        {
            endCallBack();
        }
    }

    private IEnumerator _StoreMove(int quickValue1, int quickValue2, System.Action endCallBack = null)
    {
        yield return new WaitForSeconds(WaitDelay);
        // The category is quickValue2 - 1 floored at 0, so 3 gives 2 and 0 gives 0; quickValue1
        // picks the normal (1) or premium (2) store, and other values open nothing but still call
        // endCallBack.
        int category2Value = quickValue2 - 1;
        if(category2Value < 0)
        {
            category2Value = 0;
        }

        switch(quickValue1)
        {
            case 1:
                UIMgr.OpenStoreNormal((eNorStoreType)category2Value);
                break;
            case 2:
                UIMgr.OpenStorePremium((ePreStoreType)category2Value);
                break;
        }

        if (endCallBack != null)
        {
            endCallBack();
        }
    }

    private IEnumerator _QuestMove(int quickValue1, int quickValue2, System.Action endCallBack = null)
    {
        yield return new WaitForSeconds(WaitDelay);
        // The tab is quickValue1 - 1 floored at 0, and quickValue2 is not used; _RunePageMove and
        // _DungeonMove follow the same rule.
        int category1Value = quickValue1 - 1;
        if (category1Value < 0)
        {
            category1Value = 0;
        }
        UIMgr.OpenQuestPanel((QuestPanel.LeftTabType)category1Value);
        if (endCallBack != null)
        {
            endCallBack();
        }
    }

    private IEnumerator _RunePageMove(int quickValue1, int quickValue2, System.Action endCallBack = null)
    {
        yield return new WaitForSeconds(WaitDelay);
        int category1Value = quickValue1 - 1;
        if (category1Value < 0)
        {
            category1Value = 0;
        }
        UIMgr.OpenRunePage((RunePage.eRuneTab)category1Value);
        if (endCallBack != null)
        {
            endCallBack();
        }
    }

    private IEnumerator _DungeonMove(int quickValue1, int quickValue2, System.Action endCallBack = null)
    {
        yield return new WaitForSeconds(WaitDelay);
        int e = quickValue1 - 1;
        if (e < 0)
        {
            e = 0;
        }
        UIMgr.OpenDungeon((SelectDungeonPanel.DungeonType)e);
        if (endCallBack != null)
        {
            endCallBack();
        }
    }

    public void OpenToastQuestRewardPanel(NetData.QuestData QuestData, System.Action finishCallBack = null)
    {
        UIMgr.Open("Quest/ToastQuestRewardPanel", QuestData, finishCallBack);
    }

    /// <summary>
    /// Moves the leader to pos facing angle. With isCheckMesh the target snaps to a nearby nav mesh
    /// point when one is found. In an open stage the server performs the teleport and callback runs
    /// only on success; otherwise the leader teleports locally and callback runs right away.
    /// </summary>
    public void TeleportCharacter(bool isOpenStage, Vector3 pos, float angle, bool isCheckMesh = true, System.Action callback = null)
    {
		// Without a leader there is no teleport and no callback.
		if (CharacterMgr.instance.Leader == null)
		{ return; }

        if (isCheckMesh)
        {
            Vector3? nearPos = UIHelper.GetNearNavMesh(pos);
            if (nearPos.HasValue)
            {
                pos = nearPos.Value;
            }
        }

        if (isOpenStage)
        {
            MClient.instance.TeleportCharacter(pos, angle, (message) =>
            {
                if (message is darkload_common_info.ResError)
                {
                    UIMgr.OpenPopup(string.Empty, "ERROR", () =>
                    {

                    }, null, string.Empty, string.Empty, false, true);
                    return;
                }

                if (callback != null)
                {
                    callback();
                }
            });
        }
        else
        {
			CharacterMgr.instance.Leader.Teleport(pos, angle);
            if (callback != null)
            {
                callback();
            }
        }
    }

    /// <summary>
    /// Same category rule as _StoreMove: quickValue2 - 1 floored at 0, with quickValue1 choosing
    /// the normal or premium store.
    /// </summary>
    private IEnumerator _ProductionMove(int quickValue1, int quickValue2, System.Action endCallBack = null)
    {
        yield return new WaitForSeconds(WaitDelay);
        int value = quickValue2 - 1;
        if (value < 0)
        {
            value = 0;
        }

        switch (quickValue1)
        {
            case 1:
                UIMgr.OpenStoreNormal((eNorStoreType)value);
                break;
            case 2:
                UIMgr.OpenStorePremium((ePreStoreType)value);
                break;
        }

        if (endCallBack != null)
        {
            endCallBack();
        }
    }

    /// <summary>
    /// AllHide shuts down every panel except the HUD and then opens the HUD; otherwise only the
    /// production panel is hidden, if it is listed.
    /// </summary>
    public void ProductionPanelHide(bool AllHide = true)
    {
        if (AllHide)
        {
            UIMgr.UIShutDownExceptHUD();
            UIMgr.Open("InGameHudPanel");
        }
        else
        {
            GameObject go = UIMgr.GetUI("Production/ProductionPanel");
            if (go != null)
            {
                go.GetComponent<ProductionPanel>().Hide();
            }
        }
    }

	/// <summary>
	/// Opens at most one recommendation popup per call: the first popup row that is in use, inside
	/// its date range and past its stored next-show time. Returns true when such a row was found,
	/// even if its type ended up opening nothing.
	/// </summary>
	public bool Check_OpenAbleRecommendPackagePanel()
	{
		List<popUpLowData.DataInfo> listInfo = LowDataMgr.instance.GetPopupInfoList();
		if (listInfo != null)
		{
			for (int i = 0; i < listInfo.Count; i++)
			{
				if (listInfo[i].popUpUse == (uint)eIsUse.None)
                    continue;

                if (!UIHelper.IsUseDateCheck(listInfo[i].sDate, listInfo[i].eDate))
                    continue;

                // A PlayerPrefs key per character id and popup id holds the next time this popup
                // may show.
                string strCharInfo = string.Format("{0}_{1}_recommendpopup_timecheck", NetData.instance.MainUnit.nCuid, listInfo[i].id);
				string strResetTime = PlayerPrefs.GetString(strCharInfo, string.Empty);
				System.DateTime nextResetDate = System.DateTime.Now;
				// TryParse sets the value to DateTime.MinValue when parsing fails, so a missing or
				// empty entry makes the popup due at once.
				System.DateTime.TryParse(strResetTime, out nextResetDate);

				if (System.DateTime.Now >= nextResetDate)
				{
                    if (listInfo[i].popType == (byte)eRecommendPopupType.Banner)       //배너팝업
					{
						UIMgr.Open("RecommendPackage/RecommendPackagePanel", RecommendPackagePanel.PanelType.Banner);
					}
					else if (listInfo[i].popType == (byte)eRecommendPopupType.List)       //일반팝업
					{
						if (listInfo[i].id == (uint)ePopupTestEventId.Normal)
						{
							UIMgr.Open("RecommendPackage/RecommendPackagePanel", RecommendPackagePanel.PanelType.Normal);
						}
						else if (listInfo[i].id == (uint)ePopupTestEventId.PackageNormal)
						{
							UIMgr.Open("RecommendPackage/RecommendPackagePanel", RecommendPackagePanel.PanelType.PackagePopup);
						}
                    }
                    else if (listInfo[i].popType == (byte)eRecommendPopupType.Normal)  //패키지팝업
                    {
                        // The package popup opens only if at least one linked store item is still
                        // below its purchase limit.
                        List<popUpLowData.BannerSlotDataInfo> listbannerslot = LowDataMgr.instance.GetBannerSlotDataInfoList(listInfo[i].id);
                        if (listbannerslot != null)
                        {
                            int nNeedBuyCountPackageCnt = 0;
                            for (int j = 0; j < listbannerslot.Count; ++j)
                            {
                                uint buyCount = 0;
                                if (NetData.instance.dic_userStoreBuyCnt.ContainsKey(listbannerslot[j].linkIndex))
                                {
                                    buyCount = NetData.instance.dic_userStoreBuyCnt[listbannerslot[j].linkIndex];
                                }

                                StoreLowData.DataInfo storeInfo = LowDataMgr.instance.GetStoreData(listbannerslot[j].linkIndex);

                                // An item is skipped only when it was bought and the count reached
                                // preLimit: preLimit 1 with one purchase skips it, while an item
                                // never bought always counts.
                                if (buyCount > 0 && storeInfo != null && buyCount >= storeInfo.preLimit)
                                {
                                    continue;
                                }
                                nNeedBuyCountPackageCnt++;
                            }

                            if (nNeedBuyCountPackageCnt > 0)
                            {
                                UIMgr.Open("RecommendPackage/RecommendPackagePanel", RecommendPackagePanel.PanelType.BuyCount);
                            }
                        }
                    }

					// The next allowed time is now plus popUpTime seconds, so 3600 delays the
					// popup by an hour; it is written with DateTime.ToString and read back with
					// TryParse, both in the current culture.
					PlayerPrefs.SetString(strCharInfo, System.DateTime.Now.AddSeconds(listInfo[i].popUpTime).ToString());
					return true;
				}
			}
		}
		return false;
	}

    /// <summary>
    /// Appends one reward entry per currency with a positive amount, in a fixed order; null info or
    /// all-zero amounts add nothing.
    /// </summary>
    public void AddRewardCost(landario.ChangeMoneyInfo info)
    {
        if (info == null)
            return;

        // Each amount is cast to uint only after the positive check, so no negative value is
        // converted.
        if (info.nGold > 0)
        {
            NetData.instance.ListRewardItem.Add(new NetData.DropItemInfo(eCostType.GOLD, (uint)info.nGold));
        }
        if (info.nRuby > 0)
        {
            NetData.instance.ListRewardItem.Add(new NetData.DropItemInfo(eCostType.RUBY, (uint)info.nRuby));
        }
        if (info.nDia > 0)
        {
            NetData.instance.ListRewardItem.Add(new NetData.DropItemInfo(eCostType.DIA, (uint)info.nDia));
        }
        if (info.nMithril > 0)
        {
            NetData.instance.ListRewardItem.Add(new NetData.DropItemInfo(eCostType.MITHRIL, (uint)info.nMithril));
        }
        if (info.nAchievement > 0)
        {
            NetData.instance.ListRewardItem.Add(new NetData.DropItemInfo(eCostType.ACHIEVEMENT, (uint)info.nAchievement));
        }
        if (info.nHonor > 0)
        {
            NetData.instance.ListRewardItem.Add(new NetData.DropItemInfo(eCostType.HONOR, (uint)info.nHonor));
        }
        if(info.nHolyWater > 0)
        {
            NetData.instance.ListRewardItem.Add(new NetData.DropItemInfo(eCostType.HOLYWATER, (uint)info.nHolyWater));
        }
        if (info.nKingdomsCoin > 0)
        {
            NetData.instance.ListRewardItem.Add(new NetData.DropItemInfo(eCostType.KINGDOMSCOIN, (uint)info.nKingdomsCoin));
        }
        if (info.nGuildMoney > 0)
        {
            NetData.instance.ListRewardItem.Add(new NetData.DropItemInfo(eCostType.GUILDCOIN, (uint)info.nGuildMoney));
        }
        if (info.nMileage > 0)
        {
            NetData.instance.ListRewardItem.Add(new NetData.DropItemInfo(eCostType.MILEAGE, (uint)info.nMileage));
        }
        if (info.nVipToken > 0)
        {
            NetData.instance.ListRewardItem.Add(new NetData.DropItemInfo(eCostType.VIPPOINT, (uint)info.nVipToken));
        }
        if(info.nDarkcoin > 0)
        {
            NetData.instance.ListRewardItem.Add(new NetData.DropItemInfo(eCostType.DARKCOIN, (uint)info.nDarkcoin));
        }
    }
}
