/*
 * Draws one quick-slot button from an add-slot table row. UpdateData compares the main unit's
 * level with the row's open level and shows either the lock or the slot content, and GetIsLock and
 * GetIsEmpty expose that result to callers.
 */
using UnityEngine;

public class QuickSlotBtn : MonoBehaviour
{
    public GameObject       Center          = null;
    public GameObject       Lock            = null;
    public UISprite         EmptyIcon       = null;
    public UISprite         ItemIcon        = null;
    public UILabel          CntLbl          = null;

    private AddSlotDataLowData.DataInfo AddSlotInfo    = null;
    private uint                        ItemId          = 0;
    private uint                        ItemCnt         = 0;

    /// <summary>
    /// Both start true and stay so until UpdateData reaches a branch that changes them.
    /// </summary>
    private bool                        IsLock          = true;
    private bool                        IsEmpty         = true;

    public AddSlotDataLowData.DataInfo  GetAddSlotInfo  { get { return AddSlotInfo; } }
    public bool                         GetIsLock       { get { return IsLock; } }
    public bool                         GetIsEmpty      { get { return IsEmpty; } }

    #region 기본 설정/변경

    public void Init(params object[] _baseData)
    {
        // Both halves are hidden first, and with no data only the lock shows. Otherwise index 0 is
        // taken as the table row; a wrong type leaves it null, so UpdateData changes nothing and
        // both halves stay hidden.
        Center.SetActive(false);
        Lock.SetActive(false);

        if (_baseData == null || _baseData.Length == 0)
        {
            Center.SetActive(false);
            Lock.SetActive(true);
            return;
        }

        if (_baseData.Length > 0)
        {
            AddSlotInfo = _baseData[0] as AddSlotDataLowData.DataInfo;
        }

        UpdateData();
    }

    public void UpdateData()
    {
        if(AddSlotInfo != null)
        {
            // Locked while the main unit's level is below slotOpenLv: level 9 against an open
            // level of 10 locks, and level 10 unlocks.
            if(Immortal<NetData>.instance.MainUnit.nLv < AddSlotInfo.slotOpenLv)
            {
                Lock.SetActive(true);
                Center.SetActive(false);

                IsLock = true;
                IsEmpty = true;
            }
            else
            {
                Lock.SetActive(false);
                Center.SetActive(true);

                IsLock = false;

                // ItemId is never set in this class, so this empty branch is what runs. The slot
                // is unlocked here.
                if (ItemId == 0)
                {
                    EmptyIcon.gameObject.SetActive(true);
                    ItemIcon.gameObject.SetActive(false);
                    CntLbl.gameObject.SetActive(false);
                }
                else
                {
                    IsLock = false;
                    // A slot holding an item with a zero count still counts as empty; the icon and
                    // count show only when the item table has the id.
                    IsEmpty = (ItemCnt == 0) ? true : false;

                    ItemLowData.DataInfo ItemInfo = Immortal<LowDataMgr>.instance.GetItemData(ItemId);
                    if(ItemInfo != null)
                    {
                        EmptyIcon.gameObject.SetActive(false);
                        ItemIcon.gameObject.SetActive(true);
                        CntLbl.gameObject.SetActive(true);

                        ItemIcon.spriteName = ItemInfo.icon;
                        ItemIcon.MakePixelPerfect();
                        CntLbl.text = ItemCnt.ToString("N0");
                    }
                }
            }
        }
    }
    #endregion
}
