/*
 * Drives the guild attendance popup, which has three tabs. The first tab compares today's
 * attendance with yesterday's and offers the reward earned from yesterday's count. The second
 * lists counted members who have not attended, and the third lists the reward tiers. Init wires
 * the buttons, sets fixed label text and builds the reward tier list once from the attendance
 * table. LateInit splits the member list passed in parameters[0] into counted members and
 * non-attendees, then opens the INFO tab. Tab changes go through SetTab, which rebuilds only the
 * page being shown. Claiming a reward sends a server request and redraws the claim button from the
 * user's guild member data.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using darkload_common_info;
using quarotor;
using landario;

public class GuildAttendPopup : UIBasePanel
{
    /// <summary>
    /// The enum value is also the index into go_TabBtns, label_TabBtns, spr_TabBtns and go_TabObjs,
    /// so those inspector arrays must be ordered INFO, CURRENT, REWARDINFO.
    /// </summary>
    public enum eGUILDATTEND_POPUPTAB
    {
        INFO,
        CURRENT,
        REWARDINFO,
        MAX
    }

    public UILabel label_MainTitle;

    public GameObject go_CloseBtn;
    public GameObject[] go_TabBtns;
    public UILabel[] label_TabBtns;
    public UISprite[] spr_TabBtns;

    public GameObject[] go_TabObjs;

    public UILabel label_Info_CurrentTitle;
    public UILabel label_Info_CurrentValue;

    public UILabel label_Info_PrevTitle;
    public UILabel label_Info_PrevValue;

    public GameObject go_RewardGroup;
    public GameObject go_NoRewardGroup;
    public UILabel label_NoRewardDesc;

    public UILabel label_AlreadyRewardRecv;

    public UILabel label_Info_RewardItem_Title;
    public UILabel label_Info_RewardItem_Value;
    public GameObject go_RewardItemParent;
    public GameObject goInvenSlotPref;
    /// <summary>
    /// Created on the first INFO draw that finds a reward, then reused and refilled on every later
    /// visit instead of spawning another slot.
    /// </summary>
    InventorySlot rewardItem = null;


    public UILabel label_Info_RewardGuildExp_Title;
    public UILabel label_Info_RewardGuildExp_Value;

    public GameObject go_Info_Btn_GetReward;
    public UILabel label_Info_Btn_GetReward;

    public UILabel label_Current_Title;
    public UILabel label_Current_Value;

    public UIScrollView scrollView_NotAttendMember;
    public UIGrid grid_NotAttendMember;
    /// <summary>
    /// Stays null until the CURRENT tab is first drawn; after that, drawScrollView_NotAttendMemeber
    /// refills the same panel.
    /// </summary>
    ObjectPaging paging_NotAttendMember;
    public GameObject go_NotAttendPref;

    public UIScrollView scrollView_Reward;
    public UIGrid grid_Reward;
    ObjectPaging paging_Reward;
    public GameObject go_RewardPref;

    /// <summary>
    /// Written only by SetTab; changeTabBtn and changeTabPage read it to pick the highlighted
    /// button and visible page.
    /// </summary>
    private eGUILDATTEND_POPUPTAB eCurrentTab;

    /// <summary>
    /// list_MemberList holds every member counted for attendance, and list_NotAttendMember holds
    /// the subset who have not attended; both are rebuilt in LateInit and feed the counts on the
    /// INFO and CURRENT tabs.
    /// </summary>
    private List<NetData.GuildMemberData> list_MemberList = new List<NetData.GuildMemberData>();
    private List<NetData.GuildMemberData> list_NotAttendMember = new List<NetData.GuildMemberData>();

    private GuildLowData.ConfigInfo guildConfig = null;

    /// <summary>
    /// Yesterday's attendance count from the server response; it is displayed and also serves as
    /// the key for the reward lookup.
    /// </summary>
    private int nPrevAttendCnt;

    /// <summary>
    /// One entry per distinct reward, sorted by required attendance day; built once in Init and
    /// shown on the REWARDINFO tab.
    /// </summary>
    private List<GuildLowData.AttendanceInfo> list_Reward = new List<GuildLowData.AttendanceInfo>();

    public override void Init()
    {
        base.Init();

        LowDataMgr lowMgr = LowDataMgr.instance;
        
        // Each button stores its index in UIParameter, and OnClick_TabBtns casts it back to the
        // enum, so button i opens tab i.
        for(int i=0; i<go_TabBtns.Length; ++i)
        {
            UIParameter.Get(go_TabBtns[i]).intValue = i;
            UIEventListener.Get(go_TabBtns[i]).onClick = OnClick_TabBtns;
        }

        UIEventListener.Get(go_CloseBtn).onClick = delegate (GameObject go)
        {
            SoundHelper.instance.PlaySound("ui_main", "UI");
            Close();
        };

        UIEventListener.Get(go_Info_Btn_GetReward).onClick = OnClick_RecvRewardItem;
        
        // 길드 출석 보상
        label_MainTitle.text = "출석";
        label_TabBtns[(int)eGUILDATTEND_POPUPTAB.INFO].text = "출석정보";
        label_TabBtns[(int)eGUILDATTEND_POPUPTAB.CURRENT].text = "출석현황";
        label_TabBtns[(int)eGUILDATTEND_POPUPTAB.REWARDINFO].text = lowMgr.GetLocale(100091).title;
        label_Info_Btn_GetReward.text = "보상받기";
        label_Info_CurrentTitle.text = "현재 출석 인원";
        label_Info_PrevTitle.text = "어제 출석 인원";
        label_Info_RewardItem_Title.text = lowMgr.GetLocale(100094).title;
        label_Info_RewardGuildExp_Title.text = lowMgr.GetLocale(100085).title;
        label_Current_Title.text = lowMgr.GetLocale(100095).title;
        label_NoRewardDesc.text = "받을 수 있는 보상이 없습니다.";
        label_AlreadyRewardRecv.text = "보상을 이미 수령하였습니다.";




        // Collapses table entries that share the same grewardarray into one row. If a day-10 entry
        // is met first and a day-5 entry with the same grewardarray comes later, 10 > 5, so day 5
        // replaces it. The lowest day per reward therefore wins regardless of dictionary order.
        list_Reward.Clear();
        Dictionary<byte, GuildLowData.AttendanceInfo> attendDic = LowDataMgr.instance.GetGuildAttendDic();
        Dictionary<byte, GuildLowData.AttendanceInfo>.Enumerator iter = attendDic.GetEnumerator();
        while (iter.MoveNext())
        {
            GuildLowData.AttendanceInfo sameReward = list_Reward.Find((GuildLowData.AttendanceInfo listData) =>
            {
                return listData.grewardarray == iter.Current.Value.grewardarray;
            });

            if(sameReward == null)
            {
                list_Reward.Add(iter.Current.Value);
            }
            else
            {
                // When the days are equal or the stored day is lower, the existing entry stays.
                if(sameReward.gattendanceDay > iter.Current.Value.gattendanceDay)
                {
                    list_Reward.Remove(sameReward);
                    list_Reward.Add(iter.Current.Value);
                }
            }
        }

        // Sorting by day makes the list read from the smallest requirement up, e.g. days 15, 5, 10
        // become 5, 10, 15.
        list_Reward.Sort((GuildLowData.AttendanceInfo data1, GuildLowData.AttendanceInfo data2) =>
        {
            return data1.gattendanceDay.CompareTo(data2.gattendanceDay);
        });
    }


    public override void LateInit()
    {
        base.LateInit();

        // Without parameters the member lists keep whatever they held before, so a first open with
        // no data shows "0 / 0".
        if (parameters != null && parameters.Length > 0)
        {
            // 길드 멤버들을 분석하여 출석한 멤버, 미출석 멤버를 구분합니다.
            ResGuildMemberAttendance info = parameters[0] as ResGuildMemberAttendance;

            // parameters[0] must be a ResGuildMemberAttendance; with any other type the `as` cast
            // yields null and info.listGuildMember is dereferenced anyway.
            list_MemberList.Clear();
            list_NotAttendMember.Clear();

            // Only members whose position compares at or above SecondMaster enter either list; all
            // others are ignored for every count on this popup.
            for (int i = 0; i < info.listGuildMember.Count; ++i)
            {
                // 길드장 부길드장만 리스트에 추가
                if (info.listGuildMember[i].ePosition >= GuildPositionType.SecondMaster)
                {
                    list_MemberList.Add(new NetData.GuildMemberData(info.listGuildMember[i]));

                    // Attended members go only into list_MemberList, so attended =
                    // list_MemberList.Count - list_NotAttendMember.Count.
                    if (info.listGuildMember[i].isAttendance == true)
                        continue;
                    else
                        list_NotAttendMember.Add(new NetData.GuildMemberData(info.listGuildMember[i]));
                }
            }

            nPrevAttendCnt = (int)info.nYesterdayAttendanceCount;
        }

        // The popup always opens on INFO, even if another tab was showing before.
        SetTab(eGUILDATTEND_POPUPTAB.INFO);
    }

    /// <summary>
    /// Public so other code can switch tabs; it records the tab before changeTabBtn and
    /// changeTabPage read it.
    /// </summary>
    public void SetTab(eGUILDATTEND_POPUPTAB eTab)
    {
        eCurrentTab = eTab;

        changeTabBtn();
        changeTabPage();
    }

    private void changeTabBtn()
    {
        for(int i=0; i < spr_TabBtns.Length; ++i)
        {
            // Only the sprite whose index equals the current tab is active, which marks the
            // selected button.
            spr_TabBtns[i].gameObject.SetActive((int)eCurrentTab == i);
        }
    }

    private void changeTabPage()
    {
        for(int i=0; i<go_TabObjs.Length; ++i)
        {
            go_TabObjs[i].gameObject.SetActive((int)eCurrentTab == i);
        }

        // Only the chosen tab is redrawn, so each tab's data is rebuilt every time it is opened.
        switch(eCurrentTab)
        {
            case eGUILDATTEND_POPUPTAB.INFO:
                lateInitInfo();
                break;

            case eGUILDATTEND_POPUPTAB.CURRENT:
                lateInitCurrent();
                break;

            case eGUILDATTEND_POPUPTAB.REWARDINFO:
                lateInitRewardInfo();
                break;
        }   
    }

    private void lateInitInfo()
    {
        // For example, 10 counted members with 3 not attended shows "7 / 10".
        label_Info_CurrentValue.text = string.Format("{0} / {1}", list_MemberList.Count - list_NotAttendMember.Count, list_MemberList.Count);
        label_Info_PrevValue.text = string.Format("{0}", nPrevAttendCnt);

        // The reward tier is looked up by yesterday's count; a null result means no tier matches,
        // so the no-reward group is shown instead.
        GuildLowData.AttendanceInfo data = LowDataMgr.instance.GetGuildAttendInfo((byte)nPrevAttendCnt);
        if (data==null)
        {
            go_RewardGroup.SetActive(false);
            go_NoRewardGroup.SetActive(true);
        }
        else
        {
            go_RewardGroup.SetActive(true);
            go_NoRewardGroup.SetActive(false);
            // 보상
            LowDataMgr lowMgr = LowDataMgr.instance;
            // GetItemData's result is used without a null check, so every gattendanceReward in the
            // table must be a known item id.
            label_Info_RewardItem_Value.text = string.Format("{0} x {1}", lowMgr.GetLocale(lowMgr.GetItemData(data.gattendanceReward).itemName).title, data.grewardcount);
            if(rewardItem == null)
            {
                rewardItem = UIHelper.CreateChildObject<InventorySlot>(go_RewardItemParent, goInvenSlotPref);
            }
            // The reused slot is refilled with this tier's item type, group, id and count each
            // time INFO is drawn.
            rewardItem.SetData(new InventorySlotInData((eItemType)data.itemType, (uint)data.itemGroup, data.gattendanceReward, 0, (int)data.grewardcount, 0, false), 0.9f);


            // "N0" adds group separators and no decimals, e.g. 12345 becomes "12,345" in cultures
            // that use commas.
            label_Info_RewardGuildExp_Value.text = data.grewardGExp.ToString("N0");
            // 보상 수령 처리
            if (NetData.instance._userGuildMemberData.isAlreadyAttendanceReward)
            {
                // Once the reward is claimed, the notice replaces the claim button;
                // SendProtocall_RecvRewardItem repeats this toggle after a successful claim.
                label_AlreadyRewardRecv.gameObject.SetActive(true);
                go_Info_Btn_GetReward.SetActive(false);
            }
            else
            {
                label_AlreadyRewardRecv.gameObject.SetActive(false);
                go_Info_Btn_GetReward.SetActive(true);
            }                
        }
    }

    private void lateInitCurrent()
    {
        // The numerator here is the non-attendee count, e.g. "3 / 10" for 3 absent out of 10.
        label_Current_Value.text = string.Format("{0} / {1}", list_NotAttendMember.Count, list_MemberList.Count);

        drawScrollView_NotAttendMemeber();
    }

    private void lateInitRewardInfo()
    {
        drawScrollView_RewardInfo();
    }

    #region CURRENT
    /// <summary>
    /// 미출석 길드 멤버리스트
    /// </summary>
    private void drawScrollView_NotAttendMemeber()
    {
        // At or below this many entries the list is not scrollable, so with 2 non-attendees the
        // scroll view is disabled, and with 5 it is enabled.
        int nMaxRow = 3;

        if(paging_NotAttendMember == null)
        {
            paging_NotAttendMember = ObjectPaging.CreatePagingPanel(scrollView_NotAttendMember.gameObject,
                                                                     grid_NotAttendMember.gameObject,
                                                                     go_NotAttendPref,
                                                                     1,
                                                                    8,
                                                                    list_NotAttendMember.Count,
                                                                    0.0f,
                                                                    callbackPaging_NotAttendMemeber,
                                                                    ObjectPaging.eScrollType.Vertical);
        }
        else
        {
            // On later visits, momentum and spring are cleared and the panel is moved back to its
            // start before refilling, so the list reopens from the top.
            scrollView_NotAttendMember.currentMomentum = Vector3.zero;
            scrollView_NotAttendMember.DisableSpring();
            scrollView_NotAttendMember.SetPanelPos(Vector3.zero);
            paging_NotAttendMember.NowCreate(list_NotAttendMember.Count);
        }

        scrollView_NotAttendMember.enabled = !(nMaxRow >= list_NotAttendMember.Count);
    }

    private void callbackPaging_NotAttendMemeber(int nIdx, GameObject go)
    {
        GuildMemberListPref listPref = go.GetComponent<GuildMemberListPref>();

        // The paging panel can call back with indexes past the end of the list; those spare items
        // hide their content instead of reading out of range.
        if (nIdx >= list_NotAttendMember.Count)
        {
            listPref.SetActiveCenter(false);
            return;
        }

        listPref.SetActiveCenter(true);
        listPref.SetData(list_NotAttendMember[nIdx], eGUILD_ALIGN.WEEKPOINT);
    }
    #endregion

    #region REWARDINFO
    private void drawScrollView_RewardInfo()
    {
        int nMaxRow = 3;
        // Uses the same create-once and refill-later pattern as the non-attendee list, here driven
        // by list_Reward.
        if (paging_Reward == null)
        {
            paging_Reward = ObjectPaging.CreatePagingPanel(scrollView_Reward.gameObject,
                                                                     grid_Reward.gameObject,
                                                                     go_RewardPref,
                                                                     1,
                                                                    8,
                                                                    list_Reward.Count,
                                                                    0.0f,
                                                                    callbackPaging_RewardInfo,
                                                                    ObjectPaging.eScrollType.Vertical);
        }
        else
        {
            scrollView_Reward.currentMomentum = Vector3.zero;
            scrollView_Reward.DisableSpring();
            scrollView_Reward.SetPanelPos(Vector3.zero);
            paging_Reward.NowCreate(list_Reward.Count);
        }

        // For example, 5 reward tiers is more than 3, so scrolling stays enabled.
        scrollView_Reward.enabled = !(nMaxRow >= list_Reward.Count);
    }

    private void callbackPaging_RewardInfo(int nIdx, GameObject go)
    {
        GuildAttendRewardPref prefScript = go.GetComponent<GuildAttendRewardPref>();

        if (nIdx >= list_Reward.Count)
        {
            prefScript.SetActiveCenter(false);
            return;
        }

        prefScript.SetActiveCenter(true);
        prefScript.SetData(list_Reward[nIdx]);
    }
    #endregion

    private void OnClick_TabBtns(GameObject go)
    {
        SoundHelper.instance.PlaySound("ui_main", "UI");

        // Reads back the index stored on the button in Init.
        eGUILDATTEND_POPUPTAB eTab = (eGUILDATTEND_POPUPTAB)UIParameter.Get(go).intValue;
        SetTab(eTab);
    }

    private void OnClick_RecvRewardItem(GameObject go)
    {
        SoundHelper.instance.PlaySound("ui_main", "UI");

        // When the local flag already says claimed, no request is sent and only a notice is shown.
        if(NetData.instance._userGuildMemberData.isAlreadyAttendanceReward)
        {
            UIMgr.OpenPopup(String.Empty, "이미 보상을 수령하셧습니다.", () =>
            {
                return;
            }, null, String.Empty, String.Empty, false, true);
        }
        else
        {
            SendProtocall_RecvRewardItem();
        }
    }

    void SendProtocall_RecvRewardItem()
    {
        // The indicator stays up until the response arrives; the callback hides it first on both
        // the error and success paths.
        UIMgr.instance.ShowIndicatorPanel(true);
        MClient.instance.GuildAttendanceReward(delegate (object message)
        {
            UIMgr.instance.ShowIndicatorPanel(false);

            // On error, the popup shows the error enum's name, and the button state is left
            // unchanged.
            if (message is ResError)               // 에러 처리
            {
                UIMgr.OpenPopup(String.Empty, string.Format("출석보상 수령 에러 : {0}", (message as ResError).eError.ToString()), () =>
                {
                    return;
                }, null, String.Empty, String.Empty, false, true);
            }
            else
            {
                // UI 정보 갱신
                Singleton<EventListner>.instance.TriggerEvent("changeGuildPageState", eGUILDPAGESTATE.Main_Info);

                // The flag is read again after the response, so the claim button and notice follow
                // whatever value the user's guild data now holds.
                if (NetData.instance._userGuildMemberData.isAlreadyAttendanceReward)
                {
                    label_AlreadyRewardRecv.gameObject.SetActive(true);
                    go_Info_Btn_GetReward.SetActive(false);
                }
                else
                {
                    label_AlreadyRewardRecv.gameObject.SetActive(false);
                    go_Info_Btn_GetReward.SetActive(true);
                }

                UIMgr.OpenPopup(String.Empty, "출석보상 수령완료.", () =>
                {
                    return;
                }, null, String.Empty, String.Empty, false, true);
            }
        });
    }
}
