/*
 * Shows the new-player or returning-player attendance board. Init picks the mode from the first
 * NetData attendance entry whose type is New or Reture, and LateInit builds the board only when
 * one of those was found. CreateList takes that entry's Index and CheckDay and loads the day list
 * for that type and index from LowDataMgr. It then fills either ReturnAttendanceContent items,
 * made once and re-inited later, or AttendanceContent grid children laid out seven per row.
 */
using UnityEngine;
using System.Collections.Generic;

public class NewReturnAttendanceEventPanel : MonoBehaviour
{
    public EventPanel _Parent;
    public UILabel TitleLbl;
    public UILabel GuideLbl;
    public UILabel DateLbl;
    public UIGrid Grid;
    public GameObject AttendanceContentPref;
    public GameObject ReturnAttendanceContentPref;

    /// <summary>
    /// If Init finds no matching entry this keeps its earlier value, which at first is the enum's
    /// default.
    /// </summary>
    private AttendanceType eAttendanceType;

    private List<NetData.AttendanceInfo> ListDailyCheckInfo = new List<NetData.AttendanceInfo>();
    private List<ReturnAttendanceContent> ReturnAttendanceContents = new List<ReturnAttendanceContent>();

    public void Init()
    {
        if (Immortal<NetData>.instance._listAttendanceData.ListAttendanceData != null)
        {
            for (int i = 0; i < Immortal<NetData>.instance._listAttendanceData.ListAttendanceData.Count; ++i)
            {
                // The first entry that is New or Reture decides the mode; later entries are not
                // checked.
                if (Immortal<NetData>.instance._listAttendanceData.ListAttendanceData[i].ChackType == (short)AttendanceType.New)
                {
                    eAttendanceType = AttendanceType.New;
                    break;
                }
                else if (Immortal<NetData>.instance._listAttendanceData.ListAttendanceData[i].ChackType == (short)AttendanceType.Reture)
                {
                    eAttendanceType = AttendanceType.Reture;
                    break;
                }
            }
        }
    }

    public void SetParent(EventPanel parent)
    {
        _Parent = parent;
    }

    public void LateInit(params object[] param)
    {
        if (eAttendanceType == AttendanceType.New || eAttendanceType == AttendanceType.Reture)
        {
            CreateList();
        }
    }

    void CreateList()
    {
        if (Immortal<NetData>.instance._listAttendanceData.ListAttendanceData != null)
        {
            //CheckDay

            short _ChackType = (short)eAttendanceType;
            uint _Index = 0;

            //eAttendanceType 텍스트 설정
            SetNormalOrEventBack();

            uint _AttexdanceDay = 0;
            // The first entry of the chosen type supplies Index and CheckDay; if none matches,
            // both stay 0.
            for(int i=0; i< Immortal<NetData>.instance._listAttendanceData.ListAttendanceData.Count; ++i)
            {
                if(Immortal<NetData>.instance._listAttendanceData.ListAttendanceData[i].ChackType == _ChackType)
                {
                    _Index = Immortal<NetData>.instance._listAttendanceData.ListAttendanceData[i].Index;
                    _AttexdanceDay = Immortal<NetData>.instance._listAttendanceData.ListAttendanceData[i].CheckDay;
                    break;
                }
            }

            ListDailyCheckInfo.Clear();
            List<NetData.AttendanceInfo> _Buffer = Immortal<LowDataMgr>.instance.GetDailyCheckList(_ChackType, _Index);
            for (int i = 0; i < _Buffer.Count; ++i)
            {
                ListDailyCheckInfo.Add(_Buffer[i]);
            }

            if (eAttendanceType == AttendanceType.Reture)
            {
                // Return items are created once, one per day entry, and parented to the grid at
                // local position zero and scale one. Later calls re-Init the existing items,
                // pairing item i with day entry i.
                if (ReturnAttendanceContents.Count == 0)
                {
                    for (int i = 0; i < ListDailyCheckInfo.Count; ++i)
                    {
                        GameObject each = Instantiate(ReturnAttendanceContentPref);
                        each.transform.parent = Grid.transform;
                        each.transform.localPosition = Vector3.zero;
                        each.transform.localScale = Vector3.one;

                        ReturnAttendanceContents.Add(each.GetComponent<ReturnAttendanceContent>());

                        ReturnAttendanceContents[ReturnAttendanceContents.Count - 1].Init(_AttexdanceDay, 
                                    ListDailyCheckInfo[i], 
                                    Immortal<LowDataMgr>.instance.GetDailyCheckRewardInfos(ListDailyCheckInfo[i].rewardIdx));
                    }
                }
                else
                {
                    for (int i = 0; i < ReturnAttendanceContents.Count; ++i)
                    {
                        ReturnAttendanceContents[i].Init(_AttexdanceDay,
                                    ListDailyCheckInfo[i],
                                    Immortal<LowDataMgr>.instance.GetDailyCheckRewardInfos(ListDailyCheckInfo[i].rewardIdx));
                    }
                }
            }
            else
            {
                //initialize
                for (int i = 0; i < Grid.transform.childCount; ++i)
                {
                    // Every grid child is hidden first, so extra children left from a longer
                    // earlier list stay hidden.
                    Grid.transform.GetChild(i).gameObject.SetActive(false);
                }

                //check
                for (int i = 0; i < ListDailyCheckInfo.Count; ++i)
                {
                    // Children are added until there is one per day entry; new ones start inactive
                    // and are shown by the next loop.
                    if (Grid.transform.childCount <= i)
                    {
                        GameObject each = Instantiate(AttendanceContentPref);
                        each.transform.parent = Grid.transform;
                        each.transform.localPosition = Vector3.zero;
                        each.transform.localScale = Vector3.one;
                        each.SetActive(false);
                    }
                }


                for (int i = 0; i < ListDailyCheckInfo.Count; ++i)
                {
                    if (Grid.transform.childCount > i)
                    {
                        GameObject each = Grid.transform.GetChild(i).gameObject;
                        if (each != null)
                        {
                            float ox = 0;
                            float oy = 0;

                            float wx = 135;
                            float wy = 135;

                            AttendanceContent _buf = each.GetComponent<AttendanceContent>();
                            if (_buf != null)
                            {
                                each.SetActive(true);

                                // Items are placed seven per row at 135 spacing, with rows going
                                // downward; e.g. i = 9 lands at (270, -135). Only children with an
                                // AttendanceContent are shown.
                                each.transform.localPosition = new Vector3(ox + wx * (i % 7), oy - wy * (i / 7), 0);
                                _buf.Init(ListDailyCheckInfo[i], _AttexdanceDay);
                            }
                        }
                    }
                }
            }


            if (ListDailyCheckInfo.Count > 0)
            {              
                // The date range is taken from the first day entry.
                DateLbl.text = string.Format("{0} ~ {1}", ListDailyCheckInfo[0].sDate, ListDailyCheckInfo[0].eDate);
            }
        }
    }

    /// <summary>
    /// Sets the title and guide by mode, with the guide text formatted with 30; any other mode
    /// leaves both labels unchanged.
    /// </summary>
    void SetNormalOrEventBack()
    {
        switch (eAttendanceType)
        {
            case AttendanceType.New:
                TitleLbl.text = Immortal<LowDataMgr>.instance.GetLocale((uint)70122).title;
                GuideLbl.text = string.Format(Immortal<LowDataMgr>.instance.GetLocale((uint)70125).title, 30);
                break;
            case AttendanceType.Reture:
                TitleLbl.text = Immortal<LowDataMgr>.instance.GetLocale((uint)70123).title;
                GuideLbl.text = string.Format(Immortal<LowDataMgr>.instance.GetLocale((uint)70125).title, 30);
                break;
            default:
                break;
        }
    }
}
