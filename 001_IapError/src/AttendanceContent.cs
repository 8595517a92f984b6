/*
 * Shows one day's cell on an attendance board. Init takes the day's AttendanceInfo and the current
 * check day, then UpdateData fills in the day label, the reward icon, its name and count from the
 * low-data tables, marks the cell complete and calls CheckEffect. CheckEffect plays a check effect
 * and a scale tween only on the cell whose day equals the check day, and only while the matching
 * attendance period flag in NetData is set. The spawned effect is kept so that the next UpdateData
 * removes it before drawing again.
 */
using UnityEngine;

//출석부 컨텐츠 ( 매일 매일 ) 출현하는 아이콘
public class AttendanceContent : MonoBehaviour
{
    public UnityEngine.GameObject CompleteBase;
    public UISprite EquipIcon;
    public UISprite ItemIcon;
    public UISprite CompleteIcon;
    public UILabel NameLbl;
    public UILabel CntLbl;
    public UILabel DayLbl;

    /// <summary>
    /// Compared with progressCnt: cells at or before this day show as complete, and the cell equal
    /// to it gets the effect.
    /// </summary>
    private uint                   CheckDay;                 //체크해야 하는 데이 - 완료날짜에 GameObject 를 체크 
    private NetData.AttendanceInfo DailyCheckInfo;           //기본 데이터 
    /// <summary>
    /// Set from the GetEffect callback, so it stays null until the effect has been created;
    /// UpdateData destroys it.
    /// </summary>
    private GameObject             ChekcEffectObj     = null;//하루 , 이틀, 연속 출석부 에서 사용하기 위한 이펙트 GameObject

    public NetData.AttendanceInfo GetDailyCheckInfo { get { return DailyCheckInfo; } }

    //초기화
    public void Init(params object[] _baseData)
    {
        // With no arguments the cell keeps its previous data and is not redrawn.
        if( _baseData == null || _baseData.Length == 0)
            return;

        if (_baseData.Length > 0)
            DailyCheckInfo = _baseData[0] as NetData.AttendanceInfo;

        if (_baseData.Length > 1)
            CheckDay = (uint)_baseData[1];

        UpdateData();
    }

    //데이터 최신값으로 갱신
    public void UpdateData()
    {
        // Removing the effect from an earlier call first keeps repeated Init calls from stacking
        // effects on the same cell.
        if( ChekcEffectObj != null)
        {
            GameObject.Destroy(ChekcEffectObj);
        }
        ChekcEffectObj = null;
        
        if (DailyCheckInfo != null)
        {
            DayLbl.text = string.Format("{0}일", DailyCheckInfo.progressCnt);           //몇일

            // Both icons and the name are cleared first, so a cell reused for another reward shows
            // nothing stale if its lookups fail.
            ItemIcon.gameObject.SetActive(false);
            EquipIcon.gameObject.SetActive(false);
            NameLbl.text = string.Empty;

            DailyCheckLowData.DailyCheckRewardInfo info = Immortal<LowDataMgr>.instance.GetDailyCheckRewardInfo(DailyCheckInfo.rewardIdx);
            if(info != null)
            {
                // Item type 3 is looked up in the equipment table; every other type goes to the
                // general item table.
                if (info.itemType == 3)
                {
                    ItemLowData.EquipmentInfo equipData = Immortal<LowDataMgr>.instance.GetEquipmentData(info.itemLink);
                    if (equipData != null)
                    {
                        EquipIcon.gameObject.SetActive(true);                          //장비 이미지 셋               
                        EquipIcon.spriteName = equipData.icon;
                        EquipIcon.MakePixelPerfect();

                        NameLbl.text = Immortal<LowDataMgr>.instance.GetLocale(equipData.itemName).title;
                    }
                }
                else
                {
                    ItemLowData.DataInfo itemData = Immortal<LowDataMgr>.instance.GetItemData(info.itemLink);
                    if (itemData != null)
                    {
                        ItemIcon.gameObject.SetActive(true);                            //아이템 이미지 셋
                        ItemIcon.spriteName = itemData.icon;
                        ItemIcon.MakePixelPerfect();

                        NameLbl.text = Immortal<LowDataMgr>.instance.GetLocale(itemData.itemName).title;
                    }
                }
            }
            // N0 adds group separators, e.g. a rewardValue of 1500 shows as x1,500 under an
            // English culture; a missing reward row leaves the count empty.
            CntLbl.text = info != null ? "x" + info.rewardValue.ToString("N0") : string.Empty;   //아이템 갯수 셋

            // Example: with CheckDay 5, cells for days 1 to 5 show complete and day 6 onward do
            // not; a CheckDay of 0 marks none.
            CompleteBase.SetActive(DailyCheckInfo.progressCnt <= CheckDay);                //체크 날짜랑 비교 처리
            CheckEffect();
        }
    }

    //하루고, 이틀 고, 연속출석체크고 출석한거 이펙트 처리
    private void CheckEffect()
    {
        // Types 1 and 2 share the new/return period flag, 3 uses the normal flag and 4 the event
        // flag; any other type does nothing and leaves the icon's scale as it was.
        switch ( DailyCheckInfo.checkType)
        {
            case 1: //신규
            case 2: //복귀       
                if (Immortal<NetData>.instance._listAttendanceData.IsNewReturn && DailyCheckInfo.progressCnt == CheckDay)       //현재 신규 기간인지 확인
                {
                   // The callback fires once the effect is ready and stores it, so UpdateData can
                   // destroy it on the next refresh.
                   Immortal<UIMgr>.instance.GetEffect("fx_dailycheck_check_01", CompleteIcon.transform,
                                                       (GameObject effect) => { ChekcEffectObj = effect; }, 
                                                       5.0f, 
                                                       -1, -1, 5);
                    TweenScale tween = CompleteIcon.GetComponent<TweenScale>();
                    if (tween != null)
                    {
                        // Resetting before playing restarts the pop from its first frame each time
                        // the cell is redrawn.
                        tween.ResetToBeginning();
                        tween.PlayForward();
                    }
                }
                else
                    CompleteIcon.transform.localScale = Vector3.one;            
            break;
            case 3: //일반
                if (Immortal<NetData>.instance._listAttendanceData.IsNormal && DailyCheckInfo.progressCnt == CheckDay)       //현재 일변 기간인지 확인
                {           
                     Immortal<UIMgr>.instance.GetEffect("fx_dailycheck_check_01", CompleteIcon.transform,
                                                         (GameObject effect) => { ChekcEffectObj = effect; },
                                                         5.0f,
                                                         -1, -1, 5);
                    TweenScale tween = CompleteIcon.GetComponent<TweenScale>();
                    if(tween != null)
                    {
                        tween.ResetToBeginning();
                        tween.PlayForward();
                    }
                }
                else
                    CompleteIcon.transform.localScale = Vector3.one;
               break;
            case 4: //이벤트
                if (Immortal<NetData>.instance._listAttendanceData.IsEvent && DailyCheckInfo.progressCnt == CheckDay)        //현재 이벤트 기간인지 확인
                {
                   Immortal<UIMgr>.instance.GetEffect("fx_dailycheck_check_01", CompleteIcon.transform,
                                                        (GameObject effect) => { ChekcEffectObj = effect; },
                                                        5.0f,
                                                        -1, -1, 5);
                    TweenScale tween = CompleteIcon.GetComponent<TweenScale>();
                    if(tween != null)
                    {
                        tween.ResetToBeginning();
                        tween.PlayForward();
                    }     
                }
                else
                    CompleteIcon.transform.localScale = Vector3.one;
                break;
        }
    }
}
