/*
 * Two-tab PvP panel. The Info tab shows the local player's PvP tendency bar, condition text and
 * the PvP/PvE bonuses for their PvP level. The History tab requests the PvP history from the
 * server and shows it in a paged scroll list. Tab buttons are matched to PvpTabType by their
 * GameObject name, and each button's index in TabGroup must equal its enum value for the highlight
 * to line up. Every redraw goes through SetPvpPanel, which also updates the new-history indicator.
 * While enabled, the panel listens for OnPvpInfo to refresh the bar and for OnNewPvpInfoIcon to
 * refresh the indicator.
 */
using UnityEngine;

public class PVPCondition : UIBasePanel {

	private enum PvpTabType
	{
		Info,
		History
	}
    /// <summary>
    /// Starts as Info, the enum's first value, so the panel opens on the info tab.
    /// </summary>
    private PvpTabType ePvpTabType;

    public UILabel RevengeInfoLabel;
    public GameObject go_Close;

    public GameObject PvpInfoBase;
    public GameObject PvpHistoryBase;

    public GameObject NewPvpInfoIcon;

    public GameObject[] TabGroup;

    public UISlider slider;

    public UILabel TitleLbl;
    public UILabel PvpConditionLbl;
    public UILabel TendencyLbl;
    public UILabel PvpInfoDescLbl;
    public UILabel BonusTitleLbl;
    public UILabel PvpTitleLbl;
    public UILabel PvpValueLbl;
    public UILabel PveTitleLbl;
    public UILabel PveValueLbl;
    public UILabel devideName1;
    public UILabel devideName2;
    public UILabel devideName3;
    public UILabel label_HistoryNone;

    public GameObject PvpHistoryCenter;
    public UIScrollView PvpHistoryScrollView;
    public UIGrid PvpHistoryGrid;
    /// <summary>
    /// Created on the first successful history response; later responses only resize it with
    /// NowCreate.
    /// </summary>
    private ObjectPaging PvpHistoryPaging = null;

    public GameObject PvpHistoryContentPref;

    public override void Init()
    {
        base.Init();
        // Assumes at least two tabs, each with a child named "name" holding its label.
        TabGroup[0].transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(100040).title;
        TabGroup[1].transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(70322).title;
        TitleLbl.text = Immortal<LowDataMgr>.instance.GetLocale(70389).title;
        PvpInfoDescLbl.text = Immortal<LowDataMgr>.instance.GetLocale(70375).title;
        devideName1.text = Immortal<LowDataMgr>.instance.GetLocale(70386).title;
        devideName1.color = UIHelper.GetChaoticColor(1);
        devideName2.text = Immortal<LowDataMgr>.instance.GetLocale(70387).title;
        devideName2.color = UIHelper.GetChaoticColor(2);
        devideName3.text = Immortal<LowDataMgr>.instance.GetLocale(70388).title;
        devideName3.color = UIHelper.GetChaoticColor(3);
        RevengeInfoLabel.text = Immortal<LowDataMgr>.instance.GetLocale(78058).title;

        label_HistoryNone.text = Immortal<LowDataMgr>.instance.GetLocale(70390).title;

        UIEventListener.Get(go_Close).onClick = delegate(GameObject go)
        {
            Immortal<SoundHelper>.instance.PlaySound("ui_cancel", "UI", 1); 
            Close();
        };

        // All tabs share one handler, which tells them apart by GameObject name.
        for (int i = 0; i < TabGroup.Length; ++i)
        {
            UIEventListener.Get(TabGroup[i]).onClick = OnClickTab;
        }
    }

    public override void LateInit()
    {
        base.LateInit();
        SetTab();
        SetPvpPanel();
    }

    void OnClickTab(GameObject sender)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1);
        // Enum.Parse throws if a button's name is not exactly "Info" or "History".
        PvpTabType eTab = (PvpTabType)System.Enum.Parse(typeof(PvpTabType), sender.name);
        // Clicking the already selected tab does nothing, so the history is not requested again.
        if (eTab != ePvpTabType)
        {
            ePvpTabType = eTab;
            SetTab();
            SetPvpPanel();
        }
    }

    void SetTab()
    {
        for (int i = 0; i < TabGroup.Length; ++i)
        {
            // Only the tab whose index equals the current enum value gets its "SelectSprite"
            // shown.
            if ((int)ePvpTabType == i)
            {
                TabGroup[i].transform.FindChild("SelectSprite").gameObject.SetActive(true);
            }
            else
            {
                TabGroup[i].transform.FindChild("SelectSprite").gameObject.SetActive(false);
            }
        }
    }

    void SetPvpPanel()
    {
        // Both pages are hidden first, so exactly one is visible after the switch.
        PvpInfoBase.SetActive(false);
        PvpHistoryBase.SetActive(false);

        switch (ePvpTabType)
        {
            case PvpTabType.Info:
                PvpInfoBase.SetActive(true);
                SetSlider();
                break;
            case PvpTabType.History:
                PvpHistoryBase.SetActive(true);
                CreateHistoryList();
                break;
        }
        // Called directly with null so the indicator updates now; on the History tab this also
        // clears IsNewPvp. The event then lets HUD listeners update their own icon.
        OnNewPvpInfoIcon(null);
        Singleton<EventListner>.instance.TriggerEvent("OnNewHudPvpInfoIcon");
    }

    void OnPvpInfo(object param)
    {
        SetSlider();
    }

    void SetSlider()
    {
        // PvP level 0 picks one condition text and any other level picks another; the colour comes
        // from the level through GetChaoticColor.
        if (Immortal<NetData>.instance.MainUnit.nPvpLv == 0)
        {
            PvpConditionLbl.text = Immortal<LowDataMgr>.instance.GetLocale(70384).title;
        }
        else
        {
            PvpConditionLbl.text = Immortal<LowDataMgr>.instance.GetLocale(70385).title;
        }
        PvpConditionLbl.color = UIHelper.GetChaoticColor((byte)Immortal<NetData>.instance.MainUnit.nPvpLv);

        TendencyLbl.text = "0%";

        // Tendency as a fraction of the configured "pvpConditionMaxValue"; for example, tendency
        // 300 with a max of 1000 gives 0.3, shown as "30.00 %".
        slider.value = (float)Immortal<NetData>.instance.MainUnit.nPvpTendency / (float)Immortal<LowDataMgr>.instance.GetConfigValue("pvpConditionMaxValue");
        TendencyLbl.text = string.Format("{0:N2} %", slider.value * 100f);

        // Bonuses are stored as fractions and shown as percent, so 0.15 becomes "15%". With no
        // entry for the level, both labels keep their previous text.
        PvPRulesLowData.PvPTendencyInfo info = Immortal<LowDataMgr>.instance.GetPvPTendencyInfo((byte)Immortal<NetData>.instance.MainUnit.nPvpLv);
        if (info != null)
        {
            PvpValueLbl.text = (info.bonusPvP * 100f).ToString() + "%";
            PveValueLbl.text = (info.bonusPvE * 100f).ToString() + "%";
        }
    }

    /// <summary>
    /// Hides the list and shows the busy indicator until the server answers. On a ResError the
    /// indicator goes away but the list stays hidden. Pass _repos as false to keep the current
    /// scroll position.
    /// </summary>
    void CreateHistoryList(bool _repos = true)
    {
        PvpHistoryCenter.SetActive(false);
        Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
        Immortal<MClient>.instance.PvPHistory((object message) =>
        {
            Immortal<UIMgr>.instance.ShowIndicatorPanel(false);
            if (message is darkload_common_info.ResError)
            {
                return;
            }
            PvpHistoryCenter.SetActive(true);

            if (PvpHistoryPaging == null)
            {
                // The paging panel calls PvpHistoryPagingCallBack to fill a row object with the
                // entry at a given index.
                PvpHistoryPaging = ObjectPaging.CreatePagingPanel(PvpHistoryScrollView.gameObject, PvpHistoryGrid.gameObject, PvpHistoryContentPref, 1, 7, Immortal<NetData>.instance.ListPvpHistoryInfo.Count, 1f, PvpHistoryPagingCallBack,ObjectPaging.eScrollType.Vertical);
            }
            else
            {
                PvpHistoryPaging.NowCreate(Immortal<NetData>.instance.ListPvpHistoryInfo.Count);
            }

            // The view is enabled for the reset to the start, then left scrollable only with more
            // than four entries, so short lists stay fixed.
            if (_repos == true)
            {
                PvpHistoryScrollView.enabled = true;
                PvpHistoryScrollView.ResetPosition();
                PvpHistoryScrollView.enabled = (Immortal<NetData>.instance.ListPvpHistoryInfo.Count > 4) ? true : false;
                PvpHistoryScrollView.Press(false);
            }

            // The empty-history text shows only when the list has no entries.
            label_HistoryNone.gameObject.SetActive((Immortal<NetData>.instance.ListPvpHistoryInfo.Count <= 0));
        });
    }

    /// <summary>
    /// An index past the end of the list gets Init(null), which hides that row's content.
    /// </summary>
    void PvpHistoryPagingCallBack(int idx, GameObject sender)
    {
        PvpHistoryContent content = sender.GetComponent<PvpHistoryContent>();
        if (Immortal<NetData>.instance.ListPvpHistoryInfo.Count > idx)
        {
            content.Init(Immortal<NetData>.instance.ListPvpHistoryInfo[idx]);
        }
        else
        {
            content.Init(null);
        }
    }

    /// <summary>
    /// Listeners are added on enable and removed on disable, so a hidden panel does not react to
    /// these events.
    /// </summary>
    void OnEnable()
    {
        Singleton<EventListner>.instance.RegisterListner("OnPvpInfo", OnPvpInfo);
        Singleton<EventListner>.instance.RegisterListner("OnNewPvpInfoIcon", OnNewPvpInfoIcon);
    }

    void OnDisable()
    {
        Singleton<EventListner>.instance.RemoveEvent("OnPvpInfo", OnPvpInfo);
        Singleton<EventListner>.instance.RemoveEvent("OnNewPvpInfoIcon", OnNewPvpInfoIcon);
    }

    /// <summary>
    /// Viewing the History tab marks the history as seen, and the indicator then mirrors the
    /// IsNewPvp flag.
    /// </summary>
    void OnNewPvpInfoIcon(object param)
    {
        if (ePvpTabType == PvpTabType.History) 
        {
            Immortal<NetData>.instance.IsNewPvp = false;
        }
        NewPvpInfoIcon.SetActive(Immortal<NetData>.instance.IsNewPvp);		
	}
}
