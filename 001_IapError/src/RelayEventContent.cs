/*
 * Renders one step of a relay event reward list. Init stores the step's EventRelayInfo, and
 * UpdateData looks up its reward and shows the equipment or item icon with name and amount. It
 * also turns on GetBase for steps below the player's current step. For the player's current step
 * it starts a coroutine that adds an outline effect and counts the remaining time down once per
 * second. UpdateData destroys the old effect and restarts the coroutine, and OnDisable stops it.
 */
using UnityEngine;
using UnityEngine_UI = UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

public class RelayEventContent : MonoBehaviour
{
    public GameObject Center;
    public GameObject GetBase;

    public UISprite ItemIcon;
    public UISprite EquipIcon;
    public UISprite SpecialBack;

    public UILabel NameLbl;
    public UILabel Cnt;

    public UILabel RemainTimeLbl;

    private EventLowData.EventRelayInfo EventRelayInfo;

    public EventLowData.EventRelayInfo GetEventRelayInfo
    {
        get { return EventRelayInfo; }
    }

    /// <summary>
    /// Effect from the last countdown start; destroyed at the top of each UpdateData so refreshes
    /// don't stack effects.
    /// </summary>
    private GameObject Effect;

    // Use this for initialization
    public void Init(params object[] _baseData)
    {
        if (_baseData == null || _baseData.Length == 0)
        {
            Center.SetActive(false);
        }
        else
        {
            Center.SetActive(true);

            if (_baseData.Length > 0)
            {
                EventRelayInfo = _baseData[0] as EventLowData.EventRelayInfo;
            }

            UpdateData();
        }
    }

    public void UpdateData()
    {
        if (Effect != null) Destroy(Effect);
        Effect = null;

        if (EventRelayInfo != null)
        {
            EventLowData.EventRewardInfo RewardInfo = Immortal<LowDataMgr>.instance.GetEventRewardInfo(EventRelayInfo.rewardIndex);

            // Steps divisible by 7 (7, 14, 21, 28) get the special background; e.g. step 6 does
            // not.
            SpecialBack.gameObject.SetActive(EventRelayInfo.step % 7 == 0);
  

            // Icons and labels are reset first so a reused row never keeps the previous reward
            // when a lookup fails.
            ItemIcon.gameObject.SetActive(false);
            EquipIcon.gameObject.SetActive(false);

            NameLbl.text = string.Empty;
            Cnt.text = string.Empty;

            if (RewardInfo != null)
            {
                // AVATAR rewards resolve through equipment data; every other type resolves through
                // item data.
                if (RewardInfo.itemType == (int)eRewardItemType.AVATAR)
                {
                    ItemLowData.EquipmentInfo EquipInfo = Immortal<LowDataMgr>.instance.GetEquipmentData(RewardInfo.itemLink);
                    if (EquipInfo != null)
                    {
                        EquipIcon.gameObject.SetActive(true);
                        EquipIcon.spriteName = EquipInfo.icon;
                        EquipIcon.MakePixelPerfect();
                        EquipIcon.transform.localScale = Vector3.one * 0.8f;

                        NameLbl.text = Immortal<LowDataMgr>.instance.GetLocale(EquipInfo.itemName).title;
                    }
                }
                else
                {
                    ItemLowData.DataInfo ItemInfo = Immortal<LowDataMgr>.instance.GetItemData(RewardInfo.itemLink);
                    if (ItemInfo != null)
                    {
                        ItemIcon.gameObject.SetActive(true);
                        ItemIcon.spriteName = ItemInfo.icon;
                        ItemIcon.MakePixelPerfect();
                        ItemIcon.transform.localScale = Vector3.one * 0.8f;

                        NameLbl.text = Immortal<LowDataMgr>.instance.GetLocale(ItemInfo.itemName).title;
                    }
                }

                // The amount is shown even if the icon lookup failed, e.g. 1500 gets a group
                // separator and the count suffix.
                Cnt.text = RewardInfo.rewardValue.ToString("N0") + "개";
            }

            if (GetBase!=null)
            {
                // Shown for steps below the player's step, and on every row when the player's step
                // is 29; e.g. player step 5 shows it on steps 1 to 4.
                GetBase.SetActive(Immortal<NetData>.instance._relayEventInfo.Step > EventRelayInfo.step || Immortal<NetData>.instance._relayEventInfo.Step == 29);
            }





            // Coroutines start only on an active object; the previous countdown is stopped first
            // so a row never runs two timers.
            if(gameObject.activeSelf && RemainTimeLbl !=null)
            {
                if (_RaminTime != null) StopCoroutine(_RaminTime);
                _RaminTime = null;
                _RaminTime = StartCoroutine(_RemainTime());
            }
        }
    }

    Coroutine _RaminTime;
    /// <summary>
    /// Only the row whose step equals the player's current step shows a timer and effect; at step
    /// 29, and on every other row, the label stays hidden.
    /// </summary>
    private IEnumerator _RemainTime()
    {

        RemainTimeLbl.gameObject.SetActive(false);

        float CurTime = (float)Immortal<NetData>.instance._relayEventInfo.RemainTime;

        if (Immortal<NetData>.instance._relayEventInfo.Step == 29)
        {
            RemainTimeLbl.gameObject.SetActive(false);
        }
        else if (Immortal<NetData>.instance._relayEventInfo.Step == EventRelayInfo.step)
        {
            // The effect arrives through a callback, so Effect may be set later; steps divisible
            // by 7 get a wider outline to fit the special background.
            Immortal<UIMgr>.instance.GetEffect("fx_event_icon_outline_01", this.transform, (effect) => {

                if (effect != null)
                {
                    if ((EventRelayInfo.step % 7 == 0))
                    {
                        effect.transform.localScale = new Vector3(1.4f, 1.1f, 1.0f);
                    }
                    else
                    {
                        effect.transform.localScale = Vector3.one;
                    }
                }

                Effect = effect;
            });

            RemainTimeLbl.gameObject.SetActive(true);

            // RemainTime is divided by 1000, so it is read as milliseconds; e.g. 3,725,000 gives
            // 3725 seconds.
            CurTime = (float)((Immortal<NetData>.instance._relayEventInfo.RemainTime) / 1000);
            while (Immortal<NetData>.instance._relayEventInfo.RemainTime > 0)
            {
                if (CurTime > 0)
                {
                    // 3725 seconds splits into 1 hour, 2 minutes and 5 seconds; with hours present
                    // the label shows hours and minutes, otherwise minutes and seconds.
                    uint Hour   = (uint)(CurTime / 60 / 60);
                    uint Mintue = (uint)(CurTime / 60 % 60);
                    uint Second = (uint)(CurTime % 60);

                    if(Hour > 0)
                    {
                        RemainTimeLbl.text = string.Format("{0:00}{1} {2:00}{3}", Hour, Immortal<LowDataMgr>.instance.GetLocale((uint)eTEXTID.TIME_HOUR).title, Mintue, Immortal<LowDataMgr>.instance.GetLocale((uint)eTEXTID.TIME_MINITUE).title);
                    }
                    else
                    {
                        RemainTimeLbl.text = string.Format("{0:00}{1} {2:00}{3}", Mintue, Immortal<LowDataMgr>.instance.GetLocale((uint)eTEXTID.TIME_MINITUE).title, Second, Immortal<LowDataMgr>.instance.GetLocale((uint)eTEXTID.TIME_SECOND).title);
                    }
                }

                // Counts down locally each second while the shared RemainTime stays positive, and
                // stops once the local count reaches zero.
                CurTime -= 1;
                yield return new WaitForSeconds(1.0f);
                if (CurTime <= 0.0f) break;
            }

            // Reached when the count runs out or RemainTime was not positive at the start.
            RemainTimeLbl.text = Immortal<LowDataMgr>.instance.GetLocale((uint)eTEXTID.END).title;
        }

    }
    /// <summary>
    /// Stopping here keeps a disabled row from updating a hidden label; UpdateData restarts the
    /// timer when run on an active row.
    /// </summary>
    private void OnDisable()
    {
        if (_RaminTime != null) StopCoroutine(_RaminTime);
        _RaminTime = null;
    }
}
