/*
 * Shows one production entry from a NetData.ProductionInfo: an equipment or item icon with its
 * tier or grade marker, a name, a description and a success percentage, plus a lock and a button
 * when a design is required but not held. Init stores the info passed as its first argument and
 * calls UpdateData, which fills every widget and sets IsDesign. OnClickTakePlace later reads the
 * same ProductionInfo to find a recipe and open the take-place panel, and other code reads
 * IsDesign and ProductionInfo back through the getters.
 */
using UnityEngine;

public class ProductionContent : MonoBehaviour
{
    public GameObject Center;
    public GameObject Lock;
    public GameObject goBtn_TakePlace;
    public UISprite EquipIcon;
    public UISprite ItemIcon;
    public UISprite SelectSprite;

    public UISprite GradeIcon;
    public UISprite TierIcon;
    public UILabel GradeLbl;

    public UILabel NameLbl;
    public UILabel DescLbl;
    public UILabel PercentLbl;

    /// <summary>
    /// True when the entry's costDesign is 0 or is found in NetData's ListMakeDesignId; UpdateData
    /// sets it, and it decides whether the lock and button show.
    /// </summary>
    bool IsDesign = false;
    NetData.ProductionInfo ProductionInfo = null;

    public bool GetIsDesign => IsDesign;

    public NetData.ProductionInfo GetProductionInfo => ProductionInfo;

    public void Awake()
    {
        // The button caption is read from the locale table once, when the component wakes, and
        // clicks are routed to OnClickTakePlace.
        goBtn_TakePlace.GetComponentInChildren<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(81020).title;

        UIEventListener.Get(goBtn_TakePlace).onClick = OnClickTakePlace;
    }

    public void Init(params object[] _baseData)
    {
        // With no data the whole entry is hidden, and ProductionInfo keeps whatever value it had
        // before.
        if (_baseData == null || _baseData.Length == 0)
        {
            Center.SetActive(false);
            return;
        }

        Center.SetActive(true);

        Lock.transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(70400).title;

        if (_baseData.Length > 0)
        {
            // An argument of another type becomes null through 'as', so UpdateData skips the
            // widgets and the lock and button follow the last IsDesign value.
            ProductionInfo = _baseData[0] as NetData.ProductionInfo;
        }

        UpdateData();
    }

    public void UpdateData()
    {
        if (ProductionInfo != null)
        {
            // Every icon is hidden and the grade text cleared first, so a reused entry never keeps
            // markers from earlier data; only the matching branch below turns them back on.
            EquipIcon.gameObject.SetActive(false);
            ItemIcon.gameObject.SetActive(false);
            GradeIcon.gameObject.SetActive(false);
            TierIcon.gameObject.SetActive(false);
            GradeLbl.text = string.Empty;

            // ItemType 3 is looked up in the equipment table and every other type in the item
            // table; a missing row leaves all icons hidden.
            if (ProductionInfo.ItemType == 3)
            {
                var item = Immortal<LowDataMgr>.instance.GetEquipmentData(ProductionInfo.ItemLink);

                if (item != null)
                {
                    EquipIcon.gameObject.SetActive(true);
                    EquipIcon.spriteName = item.icon;
                    EquipIcon.MakePixelPerfect();
                    // The scale is set after MakePixelPerfect, which sizes the sprite to its
                    // native pixels, so the icon ends up at 70% of that size.
                    EquipIcon.transform.localScale = Vector3.one * 0.7f;

                    TierIcon.gameObject.SetActive(true);
                    TierIcon.spriteName = UIMgr.GetTierIcon(item.itemTier, true);
                    TierIcon.MakePixelPerfect();

                    // For tier 5 this reads "5 " followed by the locale text.
                    GradeLbl.text = string.Format("{0} {1}", item.itemTier, Immortal<LowDataMgr>.instance.GetLocale(70019).title);
                }
            }
            else
            {
                var item = Immortal<LowDataMgr>.instance.GetItemData(ProductionInfo.ItemLink);

                if (item != null)
                {
                    ItemIcon.gameObject.SetActive(true);
                    ItemIcon.spriteName = item.icon;
                    ItemIcon.MakePixelPerfect();
                    ItemIcon.transform.localScale = Vector3.one * 0.7f;

                    if (item.tierVisibleType == (int)eTierType.GRADE)
                    {
                        GradeIcon.gameObject.SetActive(true);
                        // Grade sprites are named by tier, so tier 3 uses "grade_3".
                        GradeIcon.spriteName = "grade_" + item.itemTier;
                        GradeIcon.MakePixelPerfect();
                    }
                    else if (item.tierVisibleType == (int)eTierType.TIER)
                    {
                        TierIcon.gameObject.SetActive(true);
                        TierIcon.spriteName = UIMgr.GetTierIcon(item.itemTier, true);
                        TierIcon.MakePixelPerfect();
                    }

                    GradeLbl.text = string.Format("{0} {1}", item.itemTier, Immortal<LowDataMgr>.instance.GetLocale(70019).title);
                }
            }

            NameLbl.text = Immortal<LowDataMgr>.instance.GetLocale(ProductionInfo.NameId).title;
            DescLbl.text = Immortal<LowDataMgr>.instance.GetLocale(ProductionInfo.NameId).desc;
            // Rate is on a scale of 1,000,000; it is multiplied by 100 before the integer
            // division, so 500,000 gives 50% and 1,000,000 gives 100%.
            PercentLbl.text = string.Format("{0}%", ProductionInfo.Rate * 100 / 1000000);

            // The compose table is checked first, then upgrade, then alchemy. A costDesign of 0
            // means no design is needed; otherwise the design id must be in ListMakeDesignId.
            if (ProductionInfo.ComposeInfoTableInfo != null)
            {
                if (ProductionInfo.ComposeInfoTableInfo.costDesign == 0)
                    IsDesign = true;
                else
                    IsDesign = Immortal<NetData>.instance.ListMakeDesignId.Contains(ProductionInfo.ComposeInfoTableInfo.costDesign);
            }
            else if (ProductionInfo.UpgradeInfoTableInfo != null)
            {
                if (ProductionInfo.UpgradeInfoTableInfo.costDesign == 0)
                    IsDesign = true;
                else
                    IsDesign = Immortal<NetData>.instance.ListMakeDesignId.Contains(ProductionInfo.UpgradeInfoTableInfo.costDesign);
            }
            else
            {
                if (ProductionInfo.AlchemyTableInfo.costDesign == 0)
                    IsDesign = true;
                else
                    IsDesign = Immortal<NetData>.instance.ListMakeDesignId.Contains(ProductionInfo.AlchemyTableInfo.costDesign);
            }
        }

        // The lock and the button are shown together, and only while IsDesign is false.
        Lock.SetActive(!IsDesign);
        goBtn_TakePlace.SetActive(!IsDesign);
    }

	public void SetSelect(bool _sel)
	{
		if(SelectSprite != null)
		{
			SelectSprite.gameObject.SetActive(_sel);
		}
	}

    void OnClickTakePlace(GameObject go)
    {
        // The click sound plays even when there is no data to act on.
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);

        if (ProductionInfo == null)
            return;

        ItemMakingLowData.RecipeListInfo recipe = null;

        // This uses the same table priority as UpdateData, so the recipe belongs to the costDesign
        // that decided IsDesign.
        if (ProductionInfo.ComposeInfoTableInfo != null)
        {
            recipe = Immortal<LowDataMgr>.instance.GetItemMakingRecipe(ProductionInfo.ComposeInfoTableInfo.costDesign);
        }
        else if (ProductionInfo.UpgradeInfoTableInfo != null)
        {
            recipe = Immortal<LowDataMgr>.instance.GetItemMakingRecipe(ProductionInfo.UpgradeInfoTableInfo.costDesign);
        }
        else
        {
            recipe = Immortal<LowDataMgr>.instance.GetItemMakingRecipe(ProductionInfo.AlchemyTableInfo.costDesign);
        }

        // No panel opens when no recipe exists for that costDesign.
        if (recipe != null)
        {
            UIMgr.Open("Production/TakePlacePanel", recipe);
        }
    }
}
