/*
 * Shows details of another guild, passed in as the panel's first parameter. It has an info tab and
 * a member tab that loads on demand, and a user without a guild can apply to the guild or cancel a
 * pending application. Init sets labels and button handlers. LateInit reads the target guild,
 * chooses whether the apply or the cancel button is visible, then opens the info tab. Tab switches
 * toggle sprites and pages by index, then fill that tab. Every server request shows an indicator,
 * and the apply and cancel requests close the panel after their popup, whether they succeed or
 * fail.
 */
using UnityEngine;

using System.Collections.Generic;

public class GuildDetailPanel : UIBasePanel
{
    /// <summary>
    /// Values double as indexes into goTabBtns, sprTabBtns and goTabInfoObjects, so the arrays must
    /// be ordered like the enum. MAX has no case in changeTabPage.
    /// </summary>
    public enum eGUILDDETAIL_TAB
    {
        INFO, MAMBER, MAX
    }

    public GameObject[] goTabBtns;
    public UISprite[] sprTabBtns;
    public UILabel[] labelTabBtns;

    public GameObject[] goTabInfoObjects;

    public GameObject go_BtnApply;
    public GameObject go_BtnClose;
    public GameObject go_Btn_ApplyCancel;


    public GameObject go_GuildEmblemParent;

    /// <summary>
    /// Created on the first info-tab display and reused after that.
    /// </summary>
    GuildEmblemPref script_GuildEmblem;
    public GameObject go_GuildEmblemPref;

    public UILabel label_MainTitle;
    public UILabel label_BtnApply;
    public UILabel label_BtnApply_Cancel;
    public UILabel label_GuildLv;
    public UILabel label_GuildName;
    public UILabel label_GuildRank;
    public UILabel label_GuildMemeberCnt;
    public UILabel label_NoticeTitle;
    public UILabel label_NoticeValue;
    public UILabel label_SiegeTitle;
    public UILabel label_SiegeValue;

    public UIScrollView scrollview_MemberList;
    public UIGrid Grid_MemberList;
    /// <summary>
    /// Built by the first drawMemberScroll call and refilled with NowCreate on later calls.
    /// </summary>
    ObjectPaging paging_MemberList;
    public GameObject GuildMemeberListPref;

    eGUILDDETAIL_TAB eCurrentTab;

    NetData.GuildData destGuildData;
    /// <summary>
    /// Null means the member fetch still has to run. LateInit resets it, so each opening fetches
    /// the list again.
    /// </summary>
    List<NetData.GuildMemberData> destGuildMemberList;

    public override void Init()
    {
        base.Init();

        LowDataMgr dataMgr = Immortal<LowDataMgr>.instance;
        label_MainTitle.text = dataMgr.GetLocale(100039).title;
        labelTabBtns[0].text = dataMgr.GetLocale(100040).title;
        labelTabBtns[1].text = dataMgr.GetLocale(100041).title;
        label_BtnApply.text = dataMgr.GetLocale(100048).title;
        label_BtnApply_Cancel.text = dataMgr.GetLocale(100061).title;
        label_SiegeTitle.text = dataMgr.GetLocale(100045).title;
        label_NoticeTitle.text = dataMgr.GetLocale(100047).title;

        UIEventListener.Get(go_BtnApply).onClick = OnClickApply;
        UIEventListener.Get(go_Btn_ApplyCancel).onClick = OnClickCancelApply;

        // Each tab button stores its array index, which OnClickTabBtns casts back to
        // eGUILDDETAIL_TAB. Button i must therefore stand for enum value i.
        for (int i = 0; i < goTabBtns.Length; i++)
        {
            UIParameter.Get(goTabBtns[i]).intValue = i;
            UIEventListener.Get(goTabBtns[i]).onClick = OnClickTabBtns;
        }
        UIEventListener.Get(go_BtnClose).onClick = OnClickClose;
    }

    public override void LateInit()
    {
        base.LateInit();

        // Clears data left from an earlier opening so nothing from a previous guild is shown or
        // reused.
        destGuildData = null;
        destGuildMemberList = null;

        if (parameters != null && parameters.Length > 0)
        {
            destGuildData = (NetData.GuildData)parameters[0];
        }

        if (destGuildData == null)
        {
            UnityEngine.Debug.Log("길드정보 존재하지 않음");
            // The info tab reads destGuildData directly, so without it the panel closes at once.
            Close();
            return;
        }

        NetData.GuildData user_guildData = Immortal<NetData>.instance._userGuildData;

        if (user_guildData != null && user_guildData.nGuildId > 0)
        {
            // NO. 이미 가입한 길드가 존재함.
            go_BtnApply.SetActive(false);
            go_Btn_ApplyCancel.SetActive(false);
        }
        else
        {
            // Exactly one of the two buttons is shown: cancel if this guild's id is already in the
            // user's application list, apply otherwise.
            NetData.GuildData apply_guildData = Immortal<NetData>.instance._userGuildApplyList.Find(indata => indata.nGuildId == destGuildData.nGuildId);

            if (apply_guildData != null)
            {
                go_Btn_ApplyCancel.SetActive(true);
                go_BtnApply.SetActive(false);
            }
            else
            {
                go_Btn_ApplyCancel.SetActive(false);
                go_BtnApply.SetActive(true);
            }
        }

        SetTab(eGUILDDETAIL_TAB.INFO);
    }

    void LateInitInfo()
    {
        LowDataMgr dataMgr = Immortal<LowDataMgr>.instance;

        if (script_GuildEmblem == null)
        {
            script_GuildEmblem = UIHelper.CreateChildObject<GuildEmblemPref>(go_GuildEmblemParent, go_GuildEmblemPref);

            script_GuildEmblem.setVisibleSpr(6);
        }

        script_GuildEmblem.setIcon(eGUILDICON_TYPE.BACKGROUND, destGuildData.nBackGround);
        script_GuildEmblem.setIcon(eGUILDICON_TYPE.ICON, destGuildData.nIcon);

        label_GuildLv.text = string.Format("Lv.{0}", destGuildData.nLv);
        label_GuildName.text = destGuildData.strName;

        // N0 adds group separators, so a rank of 1234 reads as 1,234 under an en-US culture.
        label_GuildRank.text = string.Format(dataMgr.GetLocale(100043).title, destGuildData.nRank.ToString("N0"));
        // Slot {0} gets the current member count and slot {1} gets the configured gmaxmember
        // limit.
        label_GuildMemeberCnt.text = string.Format(dataMgr.GetLocale(100044).title, destGuildData.nMemberCount, Immortal<LowDataMgr>.instance.GetConfigValue("gmaxmember").ToString("N0"));
        label_SiegeValue.text = dataMgr.GetLocale(100046).title;

        label_NoticeValue.text = destGuildData.strNotice;
    }

    void LateInitMember()
    {
        // Fetches only while no list is cached, so going back to the member tab reuses the earlier
        // result until LateInit clears it.
        if (destGuildMemberList == null)
        {
            NetData _netData = Immortal<NetData>.instance;

            Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
            Immortal<MClient>.instance.GuildMemberInfo(destGuildData.nGuildId, (message) =>
            {
                // NO. 대기창 닫기
                Immortal<UIMgr>.instance.ShowIndicatorPanel(false);

                // NO. 에러발생시
                if (message is darkload_common_info.ResError)
                {
                    UIMgr.OpenPopup(string.Empty, "길드원 정보 갱신 실패 : " + (message as darkload_common_info.ResError).eError.ToString(), () =>
                    {
                    });
                    // A failed fetch closes the whole panel, not just the member tab.
                    Close();

                    return;
                }

                destGuildMemberList = new List<NetData.GuildMemberData>();
                destGuildMemberList.Clear();

                // Reads the result from the shared NetData._targetGuildMemberList rather than from
                // message. Only members whose ePosition value is 2 or higher are kept.
                for (int i = 0; i < _netData._targetGuildMemberList.Count; i++)
                {
                    if ((int)_netData._targetGuildMemberList[i].ePosition >= 2)
                    {
                        destGuildMemberList.Add(_netData._targetGuildMemberList[i]);
                    }
                }

                // Sorts by ePosition in descending order (data2 compared with data1), so position
                // 4 comes before position 3. List.Sort is not stable, so members with equal
                // positions have no fixed order.
                destGuildMemberList.Sort((data1, data2) => { return data2.ePosition.CompareTo(data1.ePosition); });

                drawMemberScroll();
            });
        }
    }

    void drawMemberScroll()
    {
        // Rows that fit without scrolling. Scrolling is enabled only above this, so 4 members
        // leave the view fixed and 5 let it scroll.
        int cellCnt = 4;
        if (paging_MemberList == null)
        {
            // The first call builds the pager over the member count, with pagingMemberScroll
            // filling each row.
            paging_MemberList = ObjectPaging.CreatePagingPanel(scrollview_MemberList.gameObject, Grid_MemberList.gameObject, GuildMemeberListPref,
                1, 7, destGuildMemberList.Count, 0.0f,
                pagingMemberScroll, ObjectPaging.eScrollType.Vertical, false);
        }
        else
        {
            // Later calls stop any motion and move the panel back to the start before rebuilding
            // for the new count.
            scrollview_MemberList.currentMomentum = Vector3.zero;
            scrollview_MemberList.DisableSpring();
            scrollview_MemberList.SetPanelPos(Vector3.zero);
            paging_MemberList.NowCreate(destGuildMemberList.Count);
        }
    
        scrollview_MemberList.enabled = cellCnt < destGuildMemberList.Count;
 
    }

    void pagingMemberScroll(int nIdx, GameObject go)
    {
        GuildDetailMemberInPref script = go.GetComponent<GuildDetailMemberInPref>();

        // Indexes at or past the end of the list hide the row's center content instead of filling
        // it.
        if (nIdx >= destGuildMemberList.Count)
        {
            script.SetActiveCenter(false);
            return;
        }
        else
        {
            script.SetActiveCenter(true);
        }

        // No callback is passed, so clicking a member row here does nothing.
        script.SetData(destGuildMemberList[nIdx]);
    }

    void OnClickApply(GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);

        LowDataMgr dataMgr = Immortal<LowDataMgr>.instance;

        string strDesc = string.Empty;

        // NO. 길드창설 가능 최소 레벨
        uint nMinimumLevel = Immortal<LowDataMgr>.instance.GetConfigValue("GuildFoundNeedLevel");
        // This check and the ones below re-read NetData at click time rather than relying on the
        // button state set in LateInit. Each failure shows a one-button popup and stops.
        if (Immortal<NetData>.instance.MainUnit.nLv < nMinimumLevel)
        {
            strDesc = string.Format(dataMgr.GetLocale(100108).title, nMinimumLevel.ToString("N0"));
            UIMgr.OpenPopup(string.Empty, strDesc, () =>
            {
            });
            return;
        }

        // NO. 이미 가입한 길드가 존재하는가?
        NetData.GuildData user_guildData = Immortal<NetData>.instance._userGuildData;
        if (user_guildData != null && user_guildData.nGuildId > 0)
        {
            UIMgr.OpenPopup(string.Empty, dataMgr.GetLocale(100109).title, () =>
            {
            });
            return;
        }

        // NO. 이미 가입신청되어있는 경우
        NetData.GuildData apply_guildData = Immortal<NetData>.instance._userGuildApplyList.Find(indata => indata.nGuildId == destGuildData.nGuildId);
        if (apply_guildData != null)
        {
            strDesc = dataMgr.GetLocale(100118).title;
            UIMgr.OpenPopup(string.Empty, strDesc, () =>
            {
            });
            return;
        }

        


        strDesc = string.Format( Immortal<LowDataMgr>.instance.GetLocale(100135).title,destGuildData.strName);

        // The first callback sends the join request and the second does nothing.
        UIMgr.OpenPopup(dataMgr.GetLocale(100002).title, strDesc, () =>
        {
            SendProtocall_GuildApply();
        }, () =>
        {
        });

    }

    void OnClickCancelApply(GameObject go)
    {
        string strDesc = string.Empty;

        // NO. 신청 가입된 길드가 있나?
        NetData.GuildData apply_guildData = Immortal<NetData>.instance._userGuildApplyList.Find(indata => indata.nGuildId == destGuildData.nGuildId);
        // Guards against cancelling when this guild is no longer in the user's application list.
        if (apply_guildData == null)
        {
            strDesc = Immortal<LowDataMgr>.instance.GetLocale(100136).title;
            UIMgr.OpenPopup(string.Empty, strDesc, () =>
            {
            });
            return;
        }

        strDesc = string.Format(Immortal<LowDataMgr>.instance.GetLocale(100111).title, destGuildData.strName);

        UIMgr.OpenPopup(Immortal<LowDataMgr>.instance.GetLocale(100061).title, strDesc, () =>
        {
            SendProtocall_GuildApplyCancel();
        }, () =>
        {

        });
    }

    void OnClickTabBtns(GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);

        int nClickIdx = UIParameter.Get(go).intValue;

        SetTab((eGUILDDETAIL_TAB)nClickIdx);
    }

    void OnClickClose(GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_cancel", "UI", 1f);

        Close();
    }

    void SetTab(eGUILDDETAIL_TAB eTab)
    {
        // eCurrentTab changes only here. It must be set before the highlight and page updates,
        // since both read it.
        eCurrentTab = eTab;

        changeTabBtn();
        changeTabPage();
    }

    void changeTabBtn()
    {
        for (int i = 0; i < sprTabBtns.Length; i++)
        {
            bool isSelect = (int)eCurrentTab == i;
            // Only the selected tab's sprite stays active.
            sprTabBtns[i].gameObject.SetActive(isSelect);
        }
    }

    void changeTabPage()
    {
        for (int i = 0; i < goTabInfoObjects.Length; i++)
        {
            bool isSelect = (int)eCurrentTab == i;
            goTabInfoObjects[i].gameObject.SetActive(isSelect);
        }

        // Runs on every switch. The info tab redraws from destGuildData each time, while the
        // member tab fetches only while its list is null.
        switch (eCurrentTab)
        {
            case eGUILDDETAIL_TAB.INFO: LateInitInfo(); break;
            case eGUILDDETAIL_TAB.MAMBER: LateInitMember(); break;
        }
    }

    void SendProtocall_GuildApply()
    {
        // NO. 대기창 표시
        Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
        Immortal<MClient>.instance.GuildAddMember(destGuildData.nGuildId, (message) =>
        {
            // NO. 대기창 닫기
            Immortal<UIMgr>.instance.ShowIndicatorPanel(false);

            // NO. 에러발생시
            if (message is darkload_common_info.ResError)
            {
                UIMgr.OpenPopup(string.Empty, "길드 가입신청 실패 : " + (message as darkload_common_info.ResError).eError.ToString(), () =>
                {

                });

                Close();
                return;
            }

            quarotor.ResGuildAddMember recvData = message as quarotor.ResGuildAddMember;

            // 재가입 대기시간 적용 & 길드 가입 조건
            UnityEngine.Debug.Log("재가입시간~" + recvData.nStandByJoinTime.ToString());
            string strDesc = string.Empty;
            // A positive nStandByJoinTime means a rejoin wait applies. The remaining time is
            // GuildJoinLimit minus that value, divided by 1000, so both are in milliseconds:
            // 86400000 - 3600000 gives 82800 seconds.
            if (recvData.nStandByJoinTime > 0)
            {
                strDesc = string.Format(Immortal<LowDataMgr>.instance.GetLocale(100107).title, UIHelper.GetTotalSecToString((Immortal<LowDataMgr>.instance.GetConfigValue("GuildJoinLimit") - recvData.nStandByJoinTime) / 1000, true));
            }
            else if (destGuildData.eAcceptCase == landario.GuildAcceptCaseType.Automatic) {
                strDesc = Immortal<LowDataMgr>.instance.GetLocale(100110).title;
            }
            else {
                strDesc = Immortal<LowDataMgr>.instance.GetLocale(70106).title;
            }

            UIMgr.OpenPopup(string.Empty, strDesc, () =>
            {

            });
            // Closes on success too, so the button state is only worked out again when the panel
            // next opens.
            Close();
        });
    }

    void SendProtocall_GuildApplyCancel()
    {
        // NO. 대기창 표시
        Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
        Immortal<MClient>.instance.GuildStandByJoinCancle(destGuildData.nGuildId, (message) =>
        {
            // NO. 대기창 닫기
            Immortal<UIMgr>.instance.ShowIndicatorPanel(false);

            // NO. 에러발생시
            if (message is darkload_common_info.ResError)
            {
                UIMgr.OpenPopup(string.Empty, "길드 가입신청 취소 실패 : " + (message as darkload_common_info.ResError).eError.ToString(), () =>
                {
                });

                Close();
                return;
            }

            // After the cancel succeeds, the panel closes once the locale 100112 popup is shown.
            UIMgr.OpenPopup(string.Empty, Immortal<LowDataMgr>.instance.GetLocale(100112).title, () =>
            {
            });
            Close();
        });
    }
}
