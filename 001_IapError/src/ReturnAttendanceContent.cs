/*
 * Fills one day's slot of a return-attendance board: the day label, a completion marker and one
 * child object per reward entry. Equipment and other items are looked up in different tables.
 */
using UnityEngine;

public class ReturnAttendanceContent : MonoBehaviour {

    public UILabel DayLbl;
    public GameObject CompleteBase;
    public GameObject[] Contents;

    public void Init(uint CheckDay, NetData.AttendanceInfo data, System.Collections.Generic.List<DailyCheckLowData.DailyCheckRewardInfo> infos)
    {
        DayLbl.text = data.progressCnt.ToString() + "일";
        // Days up to and including CheckDay count as done: with CheckDay 3, days 1 to 3 show the
        // marker and day 4 does not.
        CompleteBase.gameObject.SetActive(data.progressCnt <= CheckDay);

        // Slots beyond infos.Count are hidden. Reward entries beyond Contents.Length are not
        // shown.
        for (int i = 0; i < Contents.Length; i++)
        {
            if (infos.Count <= i)
            {
                Contents[i].SetActive(false);
            }
            else
            {
                Contents[i].SetActive(true);
                // Entries with itemType 3 use the EquipIcon sprite and the equipment table; all
                // other types use ItemIcon and the item table.
                Contents[i].transform.FindChild("EquipIcon").gameObject.SetActive(infos[i].itemType == 3);
                Contents[i].transform.FindChild("ItemIcon").gameObject.SetActive(!(infos[i].itemType == 3));

                // Group separators are added, so a rewardValue of 1500 shows as "x1,500".
                Contents[i].transform.FindChild("CntLbl").GetComponent<UILabel>().text = string.Format("x{0:#,##0}", infos[i].rewardValue);

                if (infos[i].itemType == 3)
                {
                    var Data = Immortal<LowDataMgr>.instance.GetEquipmentData(infos[i].itemLink);
                    Contents[i].transform.FindChild("EquipIcon").GetComponent<UISprite>().spriteName = Data.icon;
                    Contents[i].transform.FindChild("NameLbl").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(Data.itemName).title;
                    Contents[i].transform.FindChild("EquipIcon").GetComponent<UISprite>().MakePixelPerfect();
                }
                else
                {
                    var Data = Immortal<LowDataMgr>.instance.GetItemData(infos[i].itemLink);
                    Contents[i].transform.FindChild("ItemIcon").GetComponent<UISprite>().spriteName = Data.icon;
                    Contents[i].transform.FindChild("NameLbl").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(Data.itemName).title;
                    Contents[i].transform.FindChild("ItemIcon").GetComponent<UISprite>().MakePixelPerfect();
                }
            }
        }
    }
}
