/*
 * Shows one party invitation as an item in a scrolling list, with the party's title, up to
 * PartyList.Length member slots and a countdown in seconds until the invitation expires. Init
 * takes the party data and two callbacks in a params array and wires the buttons. UpdateData then
 * fills the title and slots and starts the countdown coroutine. The signup and cancel buttons play
 * a sound and pass this instance back to the owner's callback, which reads GetPartyInfo. When the
 * countdown runs out, the matching party is removed from the shared invite list and an event asks
 * the list to rebuild.
 */
using UnityEngine;
using System;
using System.Collections;

public class PartyInviteContent : MonoBehaviour
{
    public GameObject Center;
    public GameObject SignupBtn;
    public GameObject CancelBtn;
    public GameObject[] PartyList;
    public UILabel TitleLbl;
    public UILabel ExpireTimeLbl;

    private Action<PartyInviteContent> SignupCallBack;
    private Action<PartyInviteContent> CancelCallBack;

    private NetData.PartyInfo PartyInfo;
    private Coroutine ExpireRoutine;

    public NetData.PartyInfo GetPartyInfo
    {
        get
        {
            return PartyInfo;
        }
    }

    /// <summary>
    /// Arguments are positional: [0] is the party info, [1] the signup callback and [2] the cancel
    /// callback. An entry of the wrong type becomes null. A missing entry keeps whatever an earlier
    /// Init set. A null or empty array only hides Center, which is how the list blanks spare items.
    /// </summary>
    public void Init(params object[] _baseData)
    {
        if (_baseData == null || _baseData.Length == 0)
        {
            Center.SetActive(false);
            return;
        }

        Center.SetActive(true);
        // Assigning onClick replaces any earlier handler, so calling Init again on a reused item
        // does not stack handlers.
        UIEventListener.Get(SignupBtn).onClick = OnClickSignupBtn;
        UIEventListener.Get(CancelBtn).onClick = OnClickCancelBtn;
        if(_baseData.Length > 0)
        {
            PartyInfo = _baseData[0] as NetData.PartyInfo;
        }
        if(_baseData.Length > 1)
        {
            SignupCallBack = _baseData[1] as Action<PartyInviteContent>;
        }
        if (_baseData.Length > 2)
        {
            CancelCallBack = _baseData[2] as Action<PartyInviteContent>;
        }
        UpdateData();
    }

    private void UpdateData()
    {
        if (PartyInfo != null)
        {
            // Stage invitations share one fixed locale title. For other kinds, the stage index
            // value itself is used as the locale id.
            if ((int)PartyInfo.eStageIdx == (int)eContentType.STAGE)
            {
                TitleLbl.text = Immortal<LowDataMgr>.instance.GetLocale(90002).title;
            }
            else
            {
                TitleLbl.text = Immortal<LowDataMgr>.instance.GetLocale((uint)PartyInfo.eStageIdx).title;
            }

            SetSlotData();
            OnExpireTime();
        }
    }


    private void SetSlotData()
    {
        // Slot i shows member i of the party list, and slots past the member count show their
        // Empty child instead. For example, 2 members and 4 slots fill slots 0 and 1 and mark
        // slots 2 and 3 empty. Null slot entries are skipped.
        for(int i = 0; i < PartyList.Length; i++)
        {
            if(PartyList[i] == null)
            {
                continue;
            }

            GameObject center = PartyList[i].transform.FindChild("Center").gameObject;
            GameObject empty = PartyList[i].transform.FindChild("Empty").gameObject;
            center.SetActive(false);
            empty.SetActive(false);
            if (PartyInfo.listPartyMemberInfo != null && PartyInfo.listPartyMemberInfo.Count > i)
            {
                center.SetActive(true);
                GameObject leaderBase = center.transform.FindChild("LeaderBase").gameObject;
                UISprite classIcon = center.transform.FindChild("classIcon").GetComponent<UISprite>();
                UILabel level = center.transform.FindChild("level").GetComponent<UILabel>();
                UILabel nickname = center.transform.FindChild("nickname").GetComponent<UILabel>();
                UILabel guildName = center.transform.FindChild("guildName").GetComponent<UILabel>();

                if(leaderBase != null)
                {
                    // Only the first member in the list gets the leader marker.
                    leaderBase.SetActive(i == 0);
                }
                if(classIcon != null)
                {
                    classIcon.spriteName = UIHelper.GetClassIconName(PartyInfo.listPartyMemberInfo[i].nCid);
                    // MakePixelPerfect resizes the sprite to its native size, so the half scale
                    // has to be applied after it.
                    classIcon.MakePixelPerfect();
                    classIcon.transform.localScale = Vector3.one * 0.5f;
                }
                if(level != null)
                {
                    level.text = string.Format("Lv.{0}", PartyInfo.listPartyMemberInfo[i].nLv);
                }
                if(nickname != null)
                {
                    nickname.text = PartyInfo.listPartyMemberInfo[i].strNickName;
                }
                if(guildName != null)
                {
                    guildName.text = PartyInfo.listPartyMemberInfo[i].strGuildName;
                }
            }
            else
            {
                empty.SetActive(true);
            }
        }
    }

    private void OnClickSignupBtn(GameObject sender)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);
        if(SignupCallBack != null)
        {
            SignupCallBack(this);
        }
    }

    private void OnClickCancelBtn(GameObject sender)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_cancel", "UI", 1f);
        if(CancelCallBack != null)
        {
            CancelCallBack(this);
        }
    }

    /// <summary>
    /// Stopping the previous coroutine keeps a reused item from running two countdowns for
    /// different invitations at once.
    /// </summary>
    private void OnExpireTime()
    {
        if (ExpireRoutine != null)
        {
            StopCoroutine(ExpireRoutine);
        }
        ExpireRoutine = StartCoroutine(_OnExpireTime());
    }

    private IEnumerator _OnExpireTime()
    {
        float delay = 1f;
        System.Text.StringBuilder builder = new System.Text.StringBuilder();
        DateTime expireDate = PartyInfo.dtInviteLimitTime;
        // Remaining seconds are worked out once from the local clock and then counted down by one
        // per tick. For example, a limit 12.6 s away starts the count at 13. An invitation that
        // has already expired skips the loop and is removed at once.
        int expireTime = Mathf.RoundToInt((float)(expireDate - DateTime.Now).TotalSeconds);

        while (expireTime > 0)
        {
            if (builder.Length > 0)
            {
                builder.Remove(0, builder.Length);
            }
            builder.Append("남은 시간 : ");
            builder.Append(expireTime);
            builder.Append("초");
            ExpireTimeLbl.text = builder.ToString();

            // The label shows the value before it is decremented, so the last number shown is 1.
            expireTime--;

            yield return new WaitForSeconds(delay);
        }

        // Only the first entry with the same party index is removed.
        for(int i = 0; i < Immortal<NetData>.instance._partyInviteList.Count; i++)
        {
            if(Immortal<NetData>.instance._partyInviteList[i].nPartyIdx == PartyInfo.nPartyIdx)
            {
                Immortal<NetData>.instance._partyInviteList.RemoveAt(i);
                break;
            }
        }

        // Passing true makes the invite panel rebuild its list and reset the scroll position.
        Singleton<EventListner>.instance.TriggerEvent("OnPartyInviteCreateList", true);
    }
}
