/*
 * Shows one auction slot and runs its countdown. The slot's data is the NetData auction entry
 * whose AuctionIdx matches AuctionId. Init stores the owning MainAuctionPanel, calls SetData, and
 * wires a click that hands this object back through the panel's SelectItem. SetData fills in the
 * name, icon, grade, currency icon, count and current bid, then restarts the TimeUpdate coroutine.
 * When the countdown runs out, the coroutine marks the slot inactive, waits five seconds and asks
 * the client to fetch the auction info again.
 */
using UnityEngine;
using System.Collections;


public class AuctionObject : MonoBehaviour
{
    public GameObject SelectSprite;
    public UISprite ItemSprite;
    public UISprite EquipSprite;
    public UISprite CostSprite;
    public UISprite ItemGradeSprite;
    public UILabel ItemNameLabel;
    public UILabel LimitLabel;
    public UILabel NowTenderValueLabel;
    public UILabel CountLabel;
    /// <summary>
    /// Holds the localized description of the matched item. It keeps its earlier value when the
    /// item type is neither 3 nor 4/5.
    /// </summary>
    public string ItemInfo = string.Empty;

    /// <summary> 경매 정보 인덱스 </summary>
    public uint AuctionId;

    /// <summary> 선택된 경매 정보</summary>
    public landario.MainAuctionInfo SelectMainAuctionInfo;

    private MainAuctionPanel parent;
    /// <summary>
    /// True only while TimeUpdate sees time left. Init and SetData reset it to false.
    /// </summary>
    public bool AuctionActive;

    public void Init(MainAuctionPanel _parent, uint _AuctionId)
    {
        parent = _parent;
        AuctionId = _AuctionId;
        SetData();
        UIEventListener.Get(gameObject).onClick = (obj) => { parent.SelectItem(this); };
        SelectSprite.SetActive(false);
        // StartCoroutine runs TimeUpdate up to its first yield right away, so the true it sets
        // there is overwritten here. The flag becomes true again on the next one-second tick.
        AuctionActive = false;
    }

    public void SetData()
    {
        AuctionActive = false;
        // Linear search by AuctionIdx. If nothing matches, no label changes, no countdown starts,
        // and SelectMainAuctionInfo keeps its previous value.
        for (int i = 0; i < Immortal<NetData>.instance.AuctionList.Count; i++)
        {
            if (Immortal<NetData>.instance.AuctionList[i].AuctionIdx == AuctionId)
            {
                SelectMainAuctionInfo = Immortal<NetData>.instance.AuctionList[i];

                // Type 3 shows only EquipSprite and types 4 or 5 show only ItemSprite. Any other
                // type hides both icons.
                EquipSprite.gameObject.SetActive(Immortal<NetData>.instance.AuctionList[i].ItemType == 3);
                ItemSprite.gameObject.SetActive((Immortal<NetData>.instance.AuctionList[i].ItemType == 4 || Immortal<NetData>.instance.AuctionList[i].ItemType == 5));

                if (Immortal<NetData>.instance.AuctionList[i].ItemType == 3)//장비
                {
                    var equipmentData = Immortal<LowDataMgr>.instance.GetEquipmentData(Immortal<NetData>.instance.AuctionList[i].ItemId);

                    ItemNameLabel.text = Immortal<LowDataMgr>.instance.GetLocale(equipmentData.itemName).title;
                    ItemInfo = Immortal<LowDataMgr>.instance.GetLocale(equipmentData.itemName).desc;

                    EquipSprite.spriteName = equipmentData.icon;
                    EquipSprite.MakePixelPerfect();
                    // MakePixelPerfect resizes the sprite to its native size, so the 0.8 scale
                    // must be applied after it.
                    EquipSprite.transform.localScale = Vector3.one * 0.8f;
                    ItemGradeSprite.spriteName = UIMgr.GetTierIcon(equipmentData.itemTier, false);
                }
                else if (Immortal<NetData>.instance.AuctionList[i].ItemType == 4 || Immortal<NetData>.instance.AuctionList[i].ItemType == 5) // 소모품
                {
                    var itemData = Immortal<LowDataMgr>.instance.GetItemData(Immortal<NetData>.instance.AuctionList[i].ItemId);

                    ItemNameLabel.text = Immortal<LowDataMgr>.instance.GetLocale(itemData.itemName).title;
                    ItemInfo = Immortal<LowDataMgr>.instance.GetLocale(itemData.itemName).desc;

                    ItemSprite.spriteName = itemData.icon;
                    ItemSprite.MakePixelPerfect();
                    ItemSprite.transform.localScale = Vector3.one * 0.8f;
                    ItemGradeSprite.spriteName = UIMgr.GetTierIcon(itemData.itemTier, false);
                }

                var auctionInfo = Immortal<LowDataMgr>.instance.GetAuctionGroupInfo(Immortal<NetData>.instance.AuctionList[i].AuctionIdx);
                // Only buy types 2, 3 and 12 change the currency icon. Any other value leaves the
                // previous spriteName in place.
                if (auctionInfo.itemBuyType == 2)               //루비
                    CostSprite.spriteName = "icon_goods_ruby";
                else if (auctionInfo.itemBuyType == 3)         //다이아
                    CostSprite.spriteName = "icon_goods_diamond";
                else if (auctionInfo.itemBuyType == 12)         //교환권
                    CostSprite.spriteName = "icon_goods_exchange";

                CountLabel.text = string.Format("x{0}", Immortal<NetData>.instance.AuctionList[i].ItemValue);
                // The grouping format turns a bid of 1234567 into "1,234,567".
                NowTenderValueLabel.text = string.Format("{0:#,##0}", Immortal<NetData>.instance.AuctionList[i].TenderValue);

                // Stopping first keeps only one countdown running when SetData is called again for
                // the same slot.
                StopAllCoroutines();
                StartCoroutine(TimeUpdate());

                break;
            }
        }
    }

    IEnumerator TimeUpdate()
    {
        WaitForSeconds wait = new WaitForSeconds(1.0f);

        // The seconds are copied once and counted down by 1 per tick. For example, 3725 shows as 1
        // hour 2 minutes 5 seconds, and the shown span always equals the remaining count.
        float EndTime_Second = SelectMainAuctionInfo.EndTime_Second;

        while (SelectMainAuctionInfo != null)
        {
            System.DateTime NowTime = System.DateTime.Now;
            System.DateTime EndTime = System.DateTime.Now.AddSeconds(EndTime_Second);

            System.TimeSpan ResultTime = EndTime - NowTime;

            // Since EndTime is built from now plus the remaining seconds, this branch holds while
            // the count is above zero.
            if (NowTime < EndTime)
            {
                AuctionActive = true;
                LimitLabel.text = string.Format("종료시간 {0}시간 {1}분 {2}초 남음", ResultTime.Hours, ResultTime.Minutes, ResultTime.Seconds);
            }
            else
            {
                AuctionActive = false;
                LimitLabel.text = "판매 종료(상품 교체중)";
                yield return new WaitForSeconds(5.0f);
                // After the five-second notice the slot requests fresh auction info with a null
                // callback, and the break ends this coroutine.
                Immortal<MClient>.instance.GetAuctionInfo(null);
                break;
            }
            yield return wait;

            EndTime_Second -= 1;
        }
    }
}
