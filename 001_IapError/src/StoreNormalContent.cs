/*
 * One store slot in a product list. It is fed a store data row and an optional click callback
 * through Init, and UpdateData draws either an equipment or an item icon with tier, cost and name.
 * For equipment it also works out whether the player may buy it and shows the NotGetEquipBase
 * overlay when not. Clicking plays a sound, reports this slot to the callback and then lights the
 * selection marker. Callers clear that marker through UnSelect or SetSelect.
 */
using UnityEngine;

public class StoreNormalContent : MonoBehaviour
{
    public GameObject Center;                   // sort center
    public UISprite IconSprite;                 // 아이템
    public UISprite EquipIconSprite;            // 장비
    public UISprite CostIcon;
    public UISprite TierSprite;

    public UISprite GalaxyBack;

    public UILabel ItemName;
    public UILabel CostLabel;
    public GameObject SelGo;                    // 선택했을 때

    public GameObject NotGetEquipBase;          // 장비인데 구매 X
    public UILabel NotGetEquipLbl;

    public StoreLowData.DataInfo StoreData;
    System.Action<StoreNormalContent> ClickCallback;

    /// <summary>
    /// False only for an equipment row whose data is missing or that UIHelper.IsGetEquipId rejects.
    /// Reset to true at the start of each UpdateData.
    /// </summary>
    private bool IsGetEquip;

    public bool GetIsGetEquip { get { return IsGetEquip; } }
    public void Init(params object[] _baseData)
    {
        // An empty argument list makes the slot blank by hiding Center, with no click handler or
        // data set.
        if (_baseData == null || _baseData.Length == 0)
        {
            Center.SetActive(false);
            return;
        }
        Center.SetActive(true);

        UIEventListener.Get(gameObject).onClick = ContentClick;
        NotGetEquipLbl.text = LowDataMgr.instance.GetLocale(70054).title;

        // Element 0 is cast directly and throws if it is not a store row. Element 1 uses "as", so
        // a wrong type leaves no callback.
        if (0 < _baseData.Length)
            StoreData = (StoreLowData.DataInfo)_baseData[0];
        if (1 < _baseData.Length)
            ClickCallback = _baseData[1] as System.Action<StoreNormalContent>;
        UpdateData();
    }

    /// <summary>
    /// 상점 데이터로 업데이트.
    /// </summary>
    public void UpdateData()
    {
        // All icons are hidden first so a reused slot does not keep icons from its previous row.
        IsGetEquip = true;

        IconSprite.gameObject.SetActive(false);
        EquipIconSprite.gameObject.SetActive(false);
        TierSprite.gameObject.SetActive(false);
        GalaxyBack.gameObject.SetActive(false);

        if (null != StoreData)
        {
            string productName = LowDataMgr.instance.GetLocale(StoreData.productName).title;

            
            // sellType 4 selects the equipment path; every other value is shown as an item.
            if( StoreData.sellType == 4)
            {
                // Starts as false, so if the equipment row is not found, the not-purchasable
                // overlay is shown.
                IsGetEquip = false;

                EquipIconSprite.gameObject.SetActive(true);
                ItemLowData.EquipmentInfo equipInfo = LowDataMgr.instance.GetEquipmentData(StoreData.itemLink);
                if (null != equipInfo)
                {
                    EquipIconSprite.spriteName = equipInfo.icon;
                    EquipIconSprite.MakePixelPerfect();
                    EquipIconSprite.transform.localScale = Vector3.one * 1.3f;

                    if(equipInfo.itemTier > 0)
                    {
                        TierSprite.gameObject.SetActive(true);
                        TierSprite.spriteName = UIMgr.GetTierIcon(equipInfo.itemTier);
                    }

                    // The ownership check applies only to itemType 3 with itemGroup up to 8; other
                    // equipment is always purchasable.
                    if (equipInfo.itemType == 3 &&
                        equipInfo.itemGroup <= 8)
                        IsGetEquip = UIHelper.IsGetEquipId(equipInfo.itemId);
                    else
                        IsGetEquip = true;

                    // Tier 4 and above also shows the galaxy background.
                    if (4 <= equipInfo.itemTier)
                        GalaxyBack.gameObject.SetActive(true);
                }
            }
            else
            {
                IconSprite.gameObject.SetActive(true);
                ItemLowData.DataInfo itemInfo = LowDataMgr.instance.GetItemData(StoreData.itemLink);
                if (null != itemInfo)
                {
                    IconSprite.spriteName = itemInfo.icon;
                    IconSprite.MakePixelPerfect();
                    IconSprite.transform.localScale = Vector3.one * 1.3f;

                    if (itemInfo.itemTier > 0)
                    {
                        TierSprite.gameObject.SetActive(true);
                        TierSprite.spriteName = UIMgr.GetTierIcon(itemInfo.itemTier);
                    }
                }
            }

            uint cost = StoreData.costValue;
            

            CostIcon.spriteName = UIHelper.GetCostTypeIcon((eCostType)StoreData.costType);
            CostIcon.MakePixelPerfect();
            CostIcon.transform.localScale = Vector3.one * 0.4f;


            ItemName.text = productName;
            // "##,##0" groups thousands and keeps at least one digit: 1234567 shows "1,234,567"
            // and 0 shows "0".
            CostLabel.text = cost.ToString("##,##0");

            UnSelect();
        }

        // With no StoreData, IsGetEquip stays true and the overlay is hidden.
        NotGetEquipBase.SetActive(!IsGetEquip);

    }

    public void SetSelect(bool _sel)
    {
        if (null != SelGo)
            SelGo.SetActive(_sel);
    }

    void ContentClick(GameObject go)
    {
        // The callback runs before SelGo turns on, so a callback that clears other slots'
        // selection leaves this one lit.
        SoundHelper.instance.PlaySound("ui_main", "UI");

        if (ClickCallback != null)
            ClickCallback(this);
        SelGo.SetActive(true);
    }

    public void UnSelect()
    {
        SelGo.SetActive(false);
    }

    /// <summary>
    /// Despite the name, true shows the slot content and false hides it.
    /// </summary>
    public void ObjectOff(bool bOn)
    {
        Center.SetActive(bOn);
    }
}
