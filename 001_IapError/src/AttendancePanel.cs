/*
 * Drives the attendance popup, which can show several boards one after another in the same panel.
 * LateInit collects the distinct board types found in NetData's attendance list, orders them by
 * descending enum value and calls CreateList. CreateList removes the first type from that queue
 * and draws its board. Prev draws the next queued board, or closes the panel once none remain.
 * CreateList reuses the grid's child cells, instantiating more from the prefab only when needed,
 * and lays them out seven per row before handing each cell its AttendanceInfo and the current
 * check day.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

//먼슬리 체크 타입(각각 흰달에 적힌 글자 설명)
public enum AttendanceType
{
    /// <summary>
    /// The numeric values match the ChackType and checkType numbers compared in this panel and in
    /// AttendanceContent.
    /// </summary>
    New = 1,    //신규
    Reture,     //복귀
    Normal,     //월간 일반
    Event,      //월간 이벤트
}

public class AttendancePanel : UIBasePanel {

    public GameObject CloseBtn;                     //닫기 버튼
    public GameObject TitleBase;                    //타이틀 베이스
    public UISprite MainFrame;
    public UILabel TitleLbl;                        //타이틀
    public UILabel GuideLbl;                        //설명
    public UIGrid Grid;                             //아이템 담길 곳

    public GameObject AttendanceContentPref;        //아이템 pref

    /// <summary>
    /// A queue of boards still to show; each CreateList call removes its head, so it shrinks by one
    /// per board drawn.
    /// </summary>
    private List<AttendanceType> ListAttendanceType = new List<AttendanceType>();             //줄 출석부 아이템종류
    /// <summary>
    /// Holds the reward entries for the board now shown and is rebuilt on every CreateList call.
    /// </summary>
    private List<NetData.AttendanceInfo> ListDailyCheckInfo = new List<NetData.AttendanceInfo>();

    public override void Init()
    {
        base.Init();

        //닫기 버튼
        UIEventListener.Get(CloseBtn).onClick = (go) =>
        {
            Immortal<SoundHelper>.instance.PlaySound("ui_cancel", "UI", 1.0f);

            Immortal<UIMgr>.instance.Prev(1);
        };
	}

    public override PrevReturnType Prev()
    {
        // With the queue empty the panel closes; otherwise the next board replaces the current one
        // in the same panel.
        if(ListAttendanceType.Count == 0)
            Close();
        else
            CreateList();
        return PrevReturnType.Not;
    }
    public override void LateInit()
    {
        base.LateInit();

        // Clearing first keeps types from an earlier LateInit out of the queue.
        ListAttendanceType.Clear();
        //어떤 종류의 출석부가 있는지 리스트 컨트롤
        if (Immortal<NetData>.instance._listAttendanceData.ListAttendanceData != null)
        {
            for (int i = 0; i < Immortal<NetData>.instance._listAttendanceData.ListAttendanceData.Count; i++)
            {
                // The else-if chain adds at most one type per entry, and Contains skips types
                // already queued, so each type appears once however many entries share it.
                if(!ListAttendanceType.Contains(AttendanceType.Normal) && Immortal<NetData>.instance._listAttendanceData.ListAttendanceData[i].ChackType == 3)
                    ListAttendanceType.Add(AttendanceType.Normal);
                else if(!ListAttendanceType.Contains(AttendanceType.New) && Immortal<NetData>.instance._listAttendanceData.ListAttendanceData[i].ChackType == 1)
                    ListAttendanceType.Add(AttendanceType.New);
                else if (!ListAttendanceType.Contains(AttendanceType.Reture) && Immortal<NetData>.instance._listAttendanceData.ListAttendanceData[i].ChackType == 2)
                    ListAttendanceType.Add(AttendanceType.Reture);
                else if (!ListAttendanceType.Contains(AttendanceType.Event) && Immortal<NetData>.instance._listAttendanceData.ListAttendanceData[i].ChackType == 4)
                    ListAttendanceType.Add(AttendanceType.Event);
            }
        }
        //출석부 정렬 처리 ( 이벤트 , 월간일반 , 컴 백 , 뉴비 )
        ListAttendanceType.Sort(delegate (AttendanceType type1, AttendanceType type2)
        {
            // Negating CompareTo sorts by descending enum value; e.g. entries of types New and
            // Event queue Event first, then New.
            return type1.CompareTo(type2) * (-1);
        });

        CreateList();
    }

    //출석기 줄 만들기
    private void CreateList()
    {
        // An empty queue or a missing list leaves the current board as it is.
        if (ListAttendanceType.Count > 0 && Immortal<NetData>.instance._listAttendanceData.ListAttendanceData != null)
        {
            AttendanceType type = ListAttendanceType[0];
            // Removing the head here is what lets each Prev call advance to the next board.
            ListAttendanceType.RemoveAt(0);

            short typeNum = 0;                  //신규,일반,복귀,이벤트 타입 넘버
            uint dailyCheckType = 0;            //데일리 체크에서 줄에 해당하는 단위 값
            // Maps the enum to the number stored in ChackType, e.g. Reture becomes 2.
            switch (type)
            {
                case AttendanceType.Normal:
                    {
                        typeNum = 3;
                    }
                    break;
                case AttendanceType.New:
                    {
                        typeNum = 1;
                    }
                    break;
                case AttendanceType.Reture:
                    {
                        typeNum = 2;
                    }
                    break;
                case AttendanceType.Event:
                    {
                        typeNum = 4;
                    }
                    break;
            }

            SetNormalOrEventBack(type);

            // Only the first list entry with a matching type is used; if none matches, both the
            // board index and the check day stay 0.
            uint currentCheckDay = 0;
            //데일리 체크 종류로 데일리 체크 타입찾기
            for (int i = 0; i < Immortal<NetData>.instance._listAttendanceData.ListAttendanceData.Count; i++)
            {
                if(Immortal<NetData>.instance._listAttendanceData.ListAttendanceData[i].ChackType == typeNum)
                {
                    dailyCheckType = Immortal<NetData>.instance._listAttendanceData.ListAttendanceData[i].Index;
                    currentCheckDay = Immortal<NetData>.instance._listAttendanceData.ListAttendanceData[i].CheckDay;
                    break;
                }
            }

            //체크 한 부분 체크 날 체크
            ListDailyCheckInfo.Clear();
            // Entries come from the low-data table for this type and board index, and their order
            // sets the order of cells on the grid.
            List<NetData.AttendanceInfo> allList = Immortal<LowDataMgr>.instance.GetDailyCheckList(typeNum, dailyCheckType);          //종류에 해당하는 데일리 체크 값 가져오기
            for (int i = 0; i < allList.Count; i++)
            {
                ListDailyCheckInfo.Add(allList[i]);
            }
            
            //기존에 생성된 항목 모두 끄기
            for (int i = 0; i < Grid.transform.childCount; i++)
            {
                // Every cell is switched off first, so cells beyond this board's count stay hidden
                // when a shorter board follows a longer one.
                Grid.transform.GetChild(i).gameObject.SetActive(false);
            }
            for (int i = 0; i < ListDailyCheckInfo.Count; i++)                  //카운트 만큼 생성
            {
                // Cells are pooled: a new one is instantiated only when the grid has no child at
                // this index, so growing from 7 to 28 entries adds 21.
                if (Grid.transform.childCount <= i)
                {
                    GameObject createObject = GameObject.Instantiate(AttendanceContentPref) as GameObject;
                    createObject.transform.parent = Grid.transform;
                    createObject.transform.localPosition = Vector3.zero;
                    createObject.transform.localScale = Vector3.one;
                    // New cells start inactive; the next loop activates only the cells it
                    // initialises.
                    createObject.SetActive(false);                                                              //초기 꺼진상태로 만들기
                }
            }

            // 출석 부 초기화
            for (int i = 0; i < ListDailyCheckInfo.Count; i++)
            {
                if (Grid.transform.childCount > i)
                {
                    GameObject content = Grid.transform.GetChild(i).gameObject;
                    if (content != null)
                    {
                        float posX = 0f;
                        float posY = 0f;
                        float gapX = 120f;
                        float gapY = 120f;

                        AttendanceContent notiItem = content.GetComponent<AttendanceContent>();
                        if (notiItem != null)
                        {
                            content.SetActive(true);
                            // Seven cells per row, 120 apart in both directions: entry 9 sits at
                            // column 2, row 1, i.e. (240, -120) relative to the grid.
                            content.transform.localPosition = new Vector3(posX + (gapX * (i % 7)), posY - (gapY * (i / 7)), 0);
                            // currentCheckDay is passed boxed as a uint, which matches the uint
                            // cast in AttendanceContent.Init.
                            notiItem.Init(ListDailyCheckInfo[i], currentCheckDay);
                        }
                    }
                }
            }
        }
    }

    //출석타입 체크하고 기존 설정 변경하기
    private void SetNormalOrEventBack(AttendanceType type)
    {
        // Event, New and Reture boards use the short frame (height 290) with a guide text; Normal
        // and any other type fall to default, which uses the tall frame (height 550), moves the
        // grid and title up, and clears the guide.
        switch (type)
        {
            case AttendanceType.Event:
                {
                    // The event title is a fixed string, while the other titles come from the
                    // locale table.
                    TitleLbl.text = "이벤트 연속 출석부";                                                       //타이틀                    
                    GuideLbl.text =  Immortal<LowDataMgr>.instance.GetLocale(70126u).title;      //상단 설명
                   
                    Grid.transform.localPosition  = new Vector3(-360, 0, 0);
                    TitleBase.transform.localPosition = new Vector3(0, 113f, 0);
                    MainFrame.height = 290;
                   
                }
                break;
            case AttendanceType.New:
                {
                    TitleLbl.text = Immortal<LowDataMgr>.instance.GetLocale(70122u).title;                                  //타이틀                    
                    // The locale text is a format string, and 30 fills its first placeholder.
                    GuideLbl.text = string.Format(Immortal<LowDataMgr>.instance.GetLocale(70125u).title, 30);      //상단 설명 

                    Grid.transform.localPosition = new Vector3(-360, 0, 0);
                    TitleBase.transform.localPosition = new Vector3(0, 113f, 0);
                    MainFrame.height = 290;
                }
                break;
            case AttendanceType.Reture:
                {
                    TitleLbl.text = Immortal<LowDataMgr>.instance.GetLocale(70123u).title;                                  //타이틀                    
                    GuideLbl.text = string.Format(Immortal<LowDataMgr>.instance.GetLocale(70125u).title, 30);      //상단 설명 

                    Grid.transform.localPosition = new Vector3(-360, 0, 0);
                    TitleBase.transform.localPosition = new Vector3(0, 113f, 0);
                    MainFrame.height = 290;
                }
                break;
            default:
                {
                    TitleLbl.text = Immortal<LowDataMgr>.instance.GetLocale(70124u).title;                   //타이틀                    
                    GuideLbl.text = string.Empty;                                                                                              //상단 설명
                                        
                    Grid.transform.localPosition = new Vector3(-360, 150, 0);
                    TitleBase.transform.localPosition = new Vector3(0, 250f, 0);
                    MainFrame.height = 550;
                }
                break;
        }
    }
}
