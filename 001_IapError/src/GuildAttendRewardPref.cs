/*
 * Represents one row of the attendance reward list. GuildAttendPopup's paging callback binds it
 * with SetData and uses SetActiveCenter to hide spare rows. SetData shows the required attendance
 * days through a localized format string, refills an item slot that is created once and reused on
 * rebinding, and shows the reward name with its count and the guild experience.
 */
using UnityEngine;

public class GuildAttendRewardPref : MonoBehaviour 
{
    public UILabel label_MemberCnt;
    public UILabel label_RewardName;
    public UILabel label_Exp;
    public GameObject go_Center;

    public GameObject go_SlotParent;
    InventorySlot invSlot;
    public GameObject goInvenSlotPref;

    GuildLowData.AttendanceInfo inData;

    public void SetActiveCenter(bool isActive)
    {
        go_Center.SetActive(isActive);
    }

    // 새로 바인드 될 때
    public void SetData(GuildLowData.AttendanceInfo tableData)
    {
        LowDataMgr lowMgr = LowDataMgr.instance;

        inData = tableData;

        // The locale entry's title acts as a format string whose {0} receives the attendance day
        // count.
        label_MemberCnt.text = string.Format(lowMgr.GetLocale(100097).title, inData.gattendanceDay);

        if(invSlot == null)
        {
            invSlot = UIHelper.CreateChildObject<InventorySlot>(go_SlotParent, goInvenSlotPref);
        }
        invSlot.SetData(new InventorySlotInData((eItemType)inData.itemType, (uint)inData.itemGroup, inData.gattendanceReward, 0, (int)inData.grewardcount, 0, false), 0.9f);        

        // The reward item id must exist in the item data, because the name lookup result is used
        // directly.
        label_RewardName.text = string.Format("{0} x {1}", lowMgr.GetLocale(lowMgr.GetItemData(inData.gattendanceReward).itemName).title, inData.grewardcount);
        label_Exp.text = string.Format("길드 경험치 : {0}", inData.grewardGExp.ToString("N0"));
    }
}
