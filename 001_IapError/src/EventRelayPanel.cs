/*
 * Shows a stepped relay event. LateInit hides the content and asks the server for relay info
 * through MClient. On success it fills the top card and ruby cost, the step slots and the
 * countdown from NetData._relayEventInfo and the LowDataMgr tables. The countdown coroutine
 * switches between the free reward button and the ruby-cost button, and both click handlers send a
 * reward request and, on success, rerun the same three refresh methods. TimeCoroutine is the
 * single running countdown: RemainTime restarts it and OnDisable stops it. Init must run first,
 * because it is what binds both click handlers.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class EventRelayPanel : MonoBehaviour
{
    /// <summary>
    /// Owning EventPanel, set by SetParent; it is used only to hide the parent before the premium
    /// store opens when rubies are short.
    /// </summary>
    EventPanel _Parent;

    public GameObject Center;

    public GameObject TopInfo;
    public GameObject MainSlotBase;
    public GameObject GetRewardUseCostBtn;
    public GameObject GetRewardBtn;
    public GameObject[] SlotGroup;

    public UILabel RemainTimeTitleLbl;
    public UILabel RemainTimeLbl;
    public UILabel AllClearLbl;

    public UILabel CostValueLbl;
    public UILabel DateLbl;

    /// <summary>
    /// Remaining seconds counted down by _RemainTime; OnClickGetReward refuses to act while this is
    /// above zero.
    /// </summary>
    float CurTime = 0;

    /// <summary>
    /// Handle of the running countdown, kept so RemainTime and OnDisable can stop it.
    /// </summary>
    Coroutine TimeCoroutine;

    /// <summary>
    /// Sets the fixed label texts and binds the two reward buttons; the cost button's text goes on
    /// its child named "name".
    /// </summary>
    public void Init()
    {
        RemainTimeTitleLbl.text = Immortal<LowDataMgr>.instance.GetLocale(70257).title;
        GetRewardUseCostBtn.transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(70258).title;
        AllClearLbl.text = Immortal<LowDataMgr>.instance.GetLocale(70267).title;

        UIEventListener.Get(GetRewardBtn).onClick = OnClickGetReward;
        UIEventListener.Get(GetRewardUseCostBtn).onClick = OnClickGetRewardUseCost;
    }

    public void SetParent(EventPanel parent)
    {
        _Parent = parent;
    }

    public void LateInit(params object[] param)
    {
        Center.SetActive(false);

        // The indicator is turned off first thing in the callback, so it also closes when the
        // server answers with ResError, in which case Center stays hidden.
        Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
        Immortal<MClient>.instance.EventRelayInfo((message) =>
        {
            Immortal<UIMgr>.instance.ShowIndicatorPanel(false);

            if (message is darkload_common_info.ResError)
            {
                return;
            }

            // Center must be active before RemainTime runs, because RemainTime returns without
            // starting the countdown while Center is inactive.
            Center.SetActive(true);
            SetTopInfo();
            CreateList();
            RemainTime();
        });
    }

    /// <summary>
    /// Looks up the table row for the current event id and step and shows it in the main slot, plus
    /// the ruby total from AllClearNeedCost, e.g. "x1,500" with N0 group separators. Nothing
    /// changes if no row matches.
    /// </summary>
    void SetTopInfo()
    {
        EventLowData.EventRelayInfo Info = Immortal<LowDataMgr>.instance.GetEventRelayInfo(Immortal<NetData>.instance._relayEventInfo.EventId, Immortal<NetData>.instance._relayEventInfo.Step);
        if (Info != null)
        {
            MainSlotBase.GetComponent<RelayEventContent>().Init(Info);
            CostValueLbl.text = "x" + AllClearNeedCost().ToString("N0");
        }
    }

    void CreateList()
    {
        List<EventLowData.EventRelayInfo> _relayList = Immortal<LowDataMgr>.instance.GetEventRelayInfoList(Immortal<NetData>.instance._relayEventInfo.EventId);
        if (_relayList != null)
        {
            // Sorting by step ascending makes slot i show the i-th step, whatever order the table
            // list arrives in.
            _relayList.Sort(delegate(EventLowData.EventRelayInfo tmp1, EventLowData.EventRelayInfo tmp2)
            {
                return tmp1.step.CompareTo(tmp2.step);
            });

            // Every slot is hidden first, so slots past the list length stay hidden after a
            // refresh with fewer entries.
            for (int i = 0; i < SlotGroup.Length; ++i)
            {
                SlotGroup[i].SetActive(false);
            }

            for (int i = 0; i < _relayList.Count; ++i)
            {
                // Entries past SlotGroup.Length get no slot; e.g. 30 entries and 20 slots show
                // only the first 20 steps. Null slots and slots without RelayEventContent are
                // skipped.
                if (SlotGroup.Length > i)
                {
                    if (SlotGroup[i] == null)
                        continue;

                    SlotGroup[i].SetActive(true);

                    RelayEventContent Content = SlotGroup[i].GetComponent<RelayEventContent>();
                    if (Content == null)
                        continue;

                    Content.Init(_relayList[i]);
                }
            }

            // The date range comes from the event manager row; if there is none, the label keeps
            // its old text.
            EventLowData.EventManagerInfo manager = Immortal<LowDataMgr>.instance.GetEventManager(Immortal<NetData>.instance._relayEventInfo.EventId);
            if (manager != null)
            {
                DateLbl.text = string.Format("{0} ~ {1}", manager.sDate, manager.eDate);
            }
        }
    }

    void RemainTime()
    {
        if (Center.activeSelf == false)
            return;

        // Any earlier countdown is stopped first, so after a reward refresh two coroutines never
        // write the label and buttons at once.
        if (TimeCoroutine != null)
        {
            StopCoroutine(TimeCoroutine);
            TimeCoroutine = null;
        }

        TimeCoroutine = StartCoroutine(_RemainTime());
    }

    IEnumerator _RemainTime()
    {
        // When Step equals 29, the timer area is swapped for the all-clear label and no countdown
        // runs, so the reward buttons keep whatever state they had.
        if(Immortal<NetData>.instance._relayEventInfo.Step == 29)
        {
            TopInfo.SetActive(false);

            AllClearLbl.gameObject.SetActive(true);
        }
        else
        {
            TopInfo.SetActive(true);

            AllClearLbl.gameObject.SetActive(false);

            // The server value is divided by 1000 to get seconds, e.g. 3725000 gives 3725.
            CurTime = (Immortal<NetData>.instance._relayEventInfo.RemainTime / 1000);

            while (Immortal<NetData>.instance._relayEventInfo.RemainTime > 0)
            {
                if (CurTime > 0)
                {
                    // Splits the seconds, e.g. 3725 gives 1 hour, 2 minutes and 5 seconds. With
                    // hours above zero the label shows the hour and minute parts, otherwise the
                    // minute and second parts, each padded to two digits.
                    uint m_Hour = (uint)(CurTime / 60 / 60);
                    uint m_Minue = (uint)((CurTime / 60) % 60);
                    uint m_Second = (uint)(CurTime % 60);

                    if (m_Hour > 0)
                    {
                        RemainTimeLbl.text = string.Format("{0:00}{1} {2:00}{3}", m_Hour, Immortal<LowDataMgr>.instance.GetLocale(70200).title, m_Minue, Immortal<LowDataMgr>.instance.GetLocale(70201).title);
                    }
                    else
                    {
                        RemainTimeLbl.text = string.Format("{0:00}{1} {2:00}{3}", m_Minue, Immortal<LowDataMgr>.instance.GetLocale(70201).title, m_Second, Immortal<LowDataMgr>.instance.GetLocale(70202).title);
                    }
                }

                // While time remains only the cost button shows; at zero or below only the free
                // button shows.
                GetRewardBtn.SetActive(CurTime <= 0);
                GetRewardUseCostBtn.SetActive(CurTime > 0);

                // One second is taken per pass, matching the one-second wait. The loop ends once
                // CurTime reaches zero after a wait: CurTime 1 is shown, drops to 0, waits, then
                // breaks.
                CurTime--;

                yield return new WaitForSeconds(1f);

                if (CurTime <= 0)
                    break;
            }

            // Reached after the loop, or straight away when RemainTime was zero or less; the
            // buttons are set from the final CurTime and the label gets its ended text.
            GetRewardBtn.SetActive(CurTime <= 0);
            GetRewardUseCostBtn.SetActive(CurTime > 0);

            RemainTimeLbl.text = Immortal<LowDataMgr>.instance.GetLocale(70268).title;
        }
    }

    /// <summary>
    /// Sums rubyCmpleteValue over every relay row whose step is at or above the current Step. For
    /// example, Step 3 with rows for steps 1 to 5 costing 100 each gives 300. An empty list gives
    /// 0.
    /// </summary>
    uint AllClearNeedCost()
    {
        uint _value = 0;

        List<EventLowData.EventRelayInfo> _relayList = Immortal<LowDataMgr>.instance.GetEventRelayInfoList();
        for(int i=0; i< _relayList.Count; ++i)
        {
            if (Immortal<NetData>.instance._relayEventInfo.Step <= _relayList[i].step)
            {
                _value += _relayList[i].rubyCmpleteValue;
            }
        }

        return _value;
    }

    void OnClickGetRewardUseCost(GameObject sender)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);

        // At step 29 or above no request is sent; a toast is shown instead.
        if(Immortal<NetData>.instance._relayEventInfo.Step >= 29)
        {
            Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70220).title);
        }
        else
        {
            uint m_Value = AllClearNeedCost();

            // If rubies fall short, the popup's confirm action hides the parent panel and opens
            // the ruby premium store, and the method returns without sending any request.
            if (UIHelper.IsEnoughAsset(m_Value, eCostType.RUBY) == false)
            {
                UIMgr.OpenPopup("", string.Format(Immortal<LowDataMgr>.instance.GetLocale(70270).title, m_Value.ToString("N0")), delegate
               {
                   if (_Parent != null)
                   {
                       _Parent.Hide();
                   }

                   UIMgr.OpenStorePremium(ePreStoreType.RUBY, 0);
               }
                , delegate { }
                , Immortal<LowDataMgr>.instance.GetLocale(70049).title, Immortal<LowDataMgr>.instance.GetLocale(70005).title);
                return;
            }

            // With enough rubies, confirming sends the all-step reward request; on success the top
            // card, slots and countdown are refreshed before the toast.
            UIMgr.OpenPopup("", string.Format(Immortal<LowDataMgr>.instance.GetLocale(70270).title, m_Value.ToString("N0")), delegate
            {
                Immortal<UIMgr>.instance.ShowIndicatorPanel(true);

                Immortal<MClient>.instance.EventRelayAllReward((message) =>
                {
                    
                    Immortal<UIMgr>.instance.ShowIndicatorPanel(false);

                    if (message is darkload_common_info.ResError)
                    {
                        var error = (message as darkload_common_info.ResError).eError;
                        // Only EVENT_REWARD_TIME_NO gets a popup, whose confirm calls
                        // UIMgr.Prev(1); any other error just returns.
                        switch (error)
                        {
                            // already
                            case darkload_common_info.NetError.EVENT_REWARD_TIME_NO:
                                UIMgr.OpenPopup("", "이미 받은 보상입니다", () => Immortal<UIMgr>.instance.Prev(1), null, "", "");
                                break;
                        }
                        return;
                    }

                   SetTopInfo();
                   CreateList();
                   RemainTime();

                   Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70269).title);
               });
            },
            delegate { },
            Immortal<LowDataMgr>.instance.GetLocale(70004).title, Immortal<LowDataMgr>.instance.GetLocale(70005).title);
        }
    }

    void OnClickGetReward(GameObject sender)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);

        // The free reward is refused while the countdown still has time left.
        if (CurTime > 0)
            return;

        if (Immortal<NetData>.instance._relayEventInfo.Step >= 29)
        {
            Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70220).title);
        }
        else
        {
            Immortal<UIMgr>.instance.ShowIndicatorPanel(true);

            // Same error and success handling as the cost path, but for the single-step reward.
            Immortal<MClient>.instance.EventRelayReward((message) =>
            {
                Immortal<UIMgr>.instance.ShowIndicatorPanel(false);

                if (message is darkload_common_info.ResError)
                {
                    var error = (message as darkload_common_info.ResError).eError;
                    switch (error)
                    {
                        // already
                        case darkload_common_info.NetError.EVENT_REWARD_TIME_NO:
                            UIMgr.OpenPopup("", "이미 받은 보상입니다", () => Immortal<UIMgr>.instance.Prev(1), null, "", "");
                            break;
                    }
                    return;
                }

                SetTopInfo();
                CreateList();
                RemainTime();

                Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70269).title);
            });
        }
    }

    /// <summary>
    /// The handle is cleared as well, so a later RemainTime does not try to stop a finished
    /// coroutine.
    /// </summary>
    private void OnDisable()
    {
        if(TimeCoroutine != null)
        {
            StopCoroutine(TimeCoroutine);
            TimeCoroutine = null;
        }
    }
}
