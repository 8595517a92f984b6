/*
 * Builds the attendance-check grid on an event panel from attendance data held by NetData. Init
 * scans that data for an entry whose check type is 3 and sets the panel to Normal. LateInit then
 * calls CreateList, but only when the type is Normal. CreateList takes the map index and check day
 * from the first entry of the panel's type and fetches the day list from LowDataMgr. It then
 * reuses or clones grid children, lays them out seven to a row and hands each one its day and the
 * check day.
 */
using UnityEngine;
using System.Collections.Generic;

public class AttendanceEventPanel : MonoBehaviour
{
  	public EventPanel  _Parent;                              // 부모 포인터

    public UILabel                  TitleLbl;                       // 제목
    public UILabel                  GuideLbl;                       // 우측 하단 내용
    public UILabel                  DateLbl;                        // 기간
    public UIGrid                   Grid;
    public GameObject               AttendanceContentPref;

    /// <summary>
    /// Written only by Init, and read by LateInit, CreateList and SetNormalOrEventBack; if Init
    /// finds no matching entry, it keeps whatever value it held before.
    /// </summary>
    AttendanceType                  eAttendanceType;                    //출석체크의 현재 타입이뭔지 세이브

    /// <summary>
    /// Cleared and refilled from LowDataMgr on every CreateList call; entry i is shown by grid
    /// child i.
    /// </summary>
    List<NetData.AttendanceInfo>    ListDailyCheckInfo = new List<NetData.AttendanceInfo>();    // 출석체크정보

    /// <summary>
    /// 초기화함수
    /// </summary>
    public void Init()
    {
        // A null list leaves eAttendanceType unchanged, so LateInit may then build nothing.
        if (Immortal<NetData>.instance._listAttendanceData.ListAttendanceData != null)
        {
            for (int i = 0; i < Immortal<NetData>.instance._listAttendanceData.ListAttendanceData.Count; i++)
            {
                // The first entry with check type 3 selects Normal and ends the scan.
                if (Immortal<NetData>.instance._listAttendanceData.ListAttendanceData[i].ChackType == 3)
                {
                    eAttendanceType = AttendanceType.Normal;
                    break;
                }
            }
        }
    }

    /// <summary>
    /// 부모 포인터 셋팅
    /// </summary>
    /// <param name="parent"></param>
    public void SetParent(EventPanel parent)
    {
        _Parent = parent;
    }

    public void LateInit(params object[] param)
    {
        // Any type other than Normal leaves the grid and labels as they were.
        if (eAttendanceType == AttendanceType.Normal)
        {
            CreateList();
        }
    }

    /// <summary>
    /// 출석체크 리스트를 채움
    /// </summary>
    private void CreateList()
    {
        if (Immortal<NetData>.instance._listAttendanceData.ListAttendanceData != null)
        {
            // The enum value is cast so it can be compared with each entry's ChackType.
            short checkType = (short)(eAttendanceType);
            // MapIndex and CheckDay stay 0 when no entry matches, so GetDailyCheckList receives
            // map index 0 and every content receives check day 0.
            uint MapIndex = 0;     // 출석체크의 맵
            uint CheckDay = 0;     // 출석체크일

            SetNormalOrEventBack();

            for (int i = 0; i < Immortal<NetData>.instance._listAttendanceData.ListAttendanceData.Count; i++)
            {
                if (Immortal<NetData>.instance._listAttendanceData.ListAttendanceData[i].ChackType == checkType)
                {
                    MapIndex = Immortal<NetData>.instance._listAttendanceData.ListAttendanceData[i].Index;
                    CheckDay = Immortal<NetData>.instance._listAttendanceData.ListAttendanceData[i].CheckDay;
                    break;
                }
            }

            // Cleared first so that repeated LateInit calls do not pile up entries from earlier
            // runs.
            ListDailyCheckInfo.Clear();

            List<NetData.AttendanceInfo> tList = Immortal<LowDataMgr>.instance.GetDailyCheckList(checkType, MapIndex);
            for (int i = 0; i < tList.Count; i++)
            {
                ListDailyCheckInfo.Add(tList[i]);
            }

            // Every existing child is hidden first, so children beyond the new entry count stay
            // hidden.
            for (int i = 0; i < Grid.transform.childCount; i++)
            {
                Grid.transform.GetChild(i).gameObject.SetActive(false);
            }

            for (int i = 0; i < ListDailyCheckInfo.Count; i++)
            {
                // Clones only the shortfall: with 10 children and 12 entries, i = 10 and i = 11
                // each add one clone, because childCount grows as each clone is parented.
                if (Grid.transform.childCount <= i)
                {
                    GameObject cloneobj = Instantiate(AttendanceContentPref) as GameObject;
                    cloneobj.transform.parent = Grid.transform;
                    cloneobj.transform.localPosition = Vector3.zero;
                    cloneobj.transform.localScale = Vector3.one;
                    cloneobj.SetActive(false);
                }
            }

            for (int i = 0; i < ListDailyCheckInfo.Count; i++)
            {
                if (Grid.transform.childCount > i)
                {
                    GameObject gridTrfObj = Grid.transform.GetChild(i).gameObject;
                    if (gridTrfObj != null)
                    {
                        // 아이템 높이 길이 알맞게 배치해준다.
                        float StartCloneObjPosX = 0;
                        float StartCloneObjPosy = 0;
                        float MovePosX = 135;
                        float MovePosY = 135;

                        AttendanceContent content = gridTrfObj.GetComponent<AttendanceContent>();
                        // A child without an AttendanceContent component stays hidden and gets no
                        // position.
                        if (content != null)
                        {
                            gridTrfObj.SetActive(true);
                            // Seven columns, 135 apart: for i = 9, the column is 9 % 7 = 2 and the
                            // row is 9 / 7 = 1, giving (270, -135).
                            gridTrfObj.transform.localPosition = new Vector3(StartCloneObjPosX + (MovePosX * (i % 7)), StartCloneObjPosy - (MovePosY * (i / 7)), 0);
                            content.Init(ListDailyCheckInfo[i], CheckDay);
                        }
                    }
                }
            }

            // The period is taken from the first entry only; an empty list leaves the date label
            // unchanged.
            if (ListDailyCheckInfo.Count > 0)
            {
                DateLbl.text = string.Format("{0} ~ {1}", ListDailyCheckInfo[0].sDate, ListDailyCheckInfo[0].eDate); //출석체크날짜정보
            }
        }
    }

    private void SetNormalOrEventBack()
    {
        // Only Normal is handled; any other type leaves the title and guide labels untouched.
        switch ((AttendanceType)(eAttendanceType))
        {
            case AttendanceType.Normal:
                {
                    TitleLbl.text = Immortal<LowDataMgr>.instance.GetLocale(70124).title;
                    GuideLbl.text = string.Empty;
                }break;
        }
    }
}
