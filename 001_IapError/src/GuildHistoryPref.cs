using landario;
using System;
using UnityEngine;

/// <summary>
/// 길드 히스토리
/// </summary>
public class GuildHistoryPref : MonoBehaviour
{
    public GameObject go_Center;

    public UILabel label_Desc;
    public UILabel label_Time;

    GuildHistoryInfo _HitoryData;
    GuildLowData.HistoryInfo historyTable;

    public GuildHistoryInfo inData { get { return _HitoryData; } }

    public void SetActiveCenter(bool isActive)
    {
        go_Center.SetActive(isActive);
    }

    /// <summary>
    /// 데이터 셋
    /// </summary>
    /// <param name="info"></param>
    public void SetData(GuildHistoryInfo info)
    {
        _HitoryData = info;

        // 로우 데이터
        historyTable = Immortal<LowDataMgr>.instance.GetGuildHistoryInfo(_HitoryData.nHistoryId);

        // 설명
        string noughtDesc = Immortal<LowDataMgr>.instance.GetLocale(historyTable.ghistoryName).title;

        // Each id fills the locale format with a different set of the strTemp fields; ids not
        // listed leave label_Desc unchanged.
        switch(_HitoryData.nHistoryId)
        {
            case 1:
                //길드 변경	님이 [c96400]%s[-] 길드에 가입했습니다.
                label_Desc.text = string.Format(noughtDesc, _HitoryData.strTemp1, _HitoryData.strTemp2, _HitoryData.strTemp3);
                break;
            case 2:
                //길드 추방	님이 길드를 탈퇴했습니다.
                label_Desc.text = string.Format(noughtDesc, _HitoryData.strTemp1);
                break;
            case 3:
                //길드 추방	님이 길드에서 추방 되었습니다.
                label_Desc.text = string.Format(noughtDesc, _HitoryData.strTemp1);
                break;
            case 4:
                //id 4	%s님을 [c96400]%s[-](으)로 직위 변경했습니다.
                label_Desc.text = string.Format(noughtDesc, _HitoryData.strTemp1, UIHelper.GetGuildPositionName((GuildPositionType)int.Parse(_HitoryData.strTemp2)));
                break;
            case 5:
                //id 5	%s님의 권한이 [c96400]%s[-]에서 [c96400]%s[-]으로 변경되었습니다.
                label_Desc.text = string.Format(noughtDesc, _HitoryData.strTemp1, _HitoryData.strTemp2, _HitoryData.strTemp3);
                break;
            case 6:
                //id 6	길드 창설	길드 공용 창고가 개방되었습니다! [c96400]%s[-]로 값어치를 늘려보세요!
                label_Desc.text = string.Format(noughtDesc, _HitoryData.strTemp1, int.Parse(_HitoryData.strTemp2).ToString("N0"));
                break;
            case 7:
                // 업적명을 가져 온다.
                string str = Immortal<LowDataMgr>.instance.GetLocale(Immortal<LowDataMgr>.instance.GetGuildAchievementInfo((uint)int.Parse(_HitoryData.strTemp1)).achievementname).title; 
                
                // 타겟 상점명을 받아 오려고 했으나 데이터가 없어서 값기준으로 바로 출력한다.
                string strNumber = "0";

                if (!string.IsNullOrEmpty(_HitoryData.strTemp2))
                    strNumber = _HitoryData.strTemp2;
                
                label_Desc.text = string.Format(noughtDesc, string.Format(str, strNumber));
                break;
            case 8:
                // 8	길드 레벨업!	길드 레벨이 [c96400]%s[-]가 되었습니다. 축하드립니다!
                label_Desc.text = string.Format(noughtDesc, _HitoryData.strTemp1);
                break;
            case 9:
                // 9	길드 상점 구매	[c96400]%s[-]님이 [c96400]%s[-]{을,를} 구매했습니다. 부럽군요!
                StoreLowData.DataInfo storeInfo = Immortal<LowDataMgr>.instance.GetStoreData((uint)int.Parse(_HitoryData.strTemp2));
                string storeName = Immortal<LowDataMgr>.instance.GetLocale(storeInfo.productName).title;

                label_Desc.text = string.Format(noughtDesc, _HitoryData.strTemp1, storeName);
                break;
            case 10:
                // 10	길드 보너스	길드 [c96400]%s[-]의 [c96400]업적[-]목표에 도달하였습니다. 총가치를 늘리세요!
                label_Desc.text = string.Format(noughtDesc, _HitoryData.strTemp1, _HitoryData.strTemp2);
                break;
            case 11:
                // 11	길드 보너스	투혼 패시브가 추가되었습니다.
                label_Desc.text = string.Format(noughtDesc, _HitoryData.strTemp1);
                break;
            case 12:
                // 12	길드 보너스	공격력 패시브가 추가되었습니다.
                label_Desc.text = string.Format(noughtDesc, _HitoryData.strTemp1);
                break;
        }

        // 등록 시간
        if (!string.IsNullOrEmpty(_HitoryData.strRegDate))
        {
            string lastTime = string.Empty;
            if (!string.IsNullOrEmpty(_HitoryData.strRegDate))
                lastTime = string.Format(Immortal<LowDataMgr>.instance.GetLocale(100064).title, UIHelper.GetTotalSecToString((System.DateTime.Now - DateTime.Parse(_HitoryData.strRegDate)).TotalSeconds,true));
            label_Time.text = lastTime;
        }
    }
}
