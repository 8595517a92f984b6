/*
 * Shows one material slot of a recipe: the equipment or item icon with its tier or grade marker,
 * and the amount needed, coloured by whether NetData holds enough. Init takes the recipe entry and
 * an optional craft count. UpdateData then multiplies the per-craft amount by that count, using
 * the result both for the label and for the stock check.
 */
using UnityEngine;

public class ProductionMaterialContent : MonoBehaviour
{
    public GameObject Center;

    public UISprite ItemIcon;
    public UISprite EquipIcon;
    public UISprite GradeIcon;
    public UISprite TierIcon;

    public UILabel CntLbl;

    ItemMakingLowData.RecipeListInfo RecipeListInfo = null;
    /// <summary>
    /// The number of crafts; it keeps its previous value when Init receives only one argument.
    /// </summary>
    int CreateCnt = 1;

    public ItemMakingLowData.RecipeListInfo GetRecipeListInfo => RecipeListInfo;

    public void Init(params object[] _baseData)
    {
        if (_baseData == null || _baseData.Length == 0)
        {
            Center.SetActive(false);
            return;
        }

        Center.SetActive(true);

        if (_baseData.Length > 0)
        {
            RecipeListInfo = _baseData[0] as ItemMakingLowData.RecipeListInfo;
        }

        if (_baseData.Length > 1)
        {
            // Unboxing needs a boxed int here; any other boxed type throws InvalidCastException.
            CreateCnt = (int)_baseData[1];
        }

        UpdateData();
    }

    public void UpdateData()
    {
        // Everything starts hidden, so a slot with no recipe or a missing table row shows nothing.
        CntLbl.gameObject.SetActive(false);
        ItemIcon.gameObject.SetActive(false);
        EquipIcon.gameObject.SetActive(false);
        GradeIcon.gameObject.SetActive(false);
        TierIcon.gameObject.SetActive(false);

        if (RecipeListInfo != null)
        {
            if(RecipeListInfo.recipeItemType == (int)eItemType.EQUIP)
            {
                var item = Immortal<LowDataMgr>.instance.GetEquipmentData(RecipeListInfo.recipeItemId);

                if(item != null)
                {
                    EquipIcon.gameObject.SetActive(true);
                    EquipIcon.spriteName = item.icon;
                    EquipIcon.MakePixelPerfect();
                    // The scale is applied after MakePixelPerfect, leaving the icon at 90% of its
                    // native size.
                    EquipIcon.transform.localScale = Vector3.one * 0.9f;

                    TierIcon.gameObject.SetActive(true);
                    TierIcon.spriteName = UIMgr.GetTierIcon(item.itemTier, true);
                    TierIcon.MakePixelPerfect();
                }
            }
            else
            {
                var item = Immortal<LowDataMgr>.instance.GetItemData(RecipeListInfo.recipeItemId);

                if (item != null)
                {
                    ItemIcon.gameObject.SetActive(true);
                    ItemIcon.spriteName = item.icon;
                    ItemIcon.MakePixelPerfect();
                    ItemIcon.transform.localScale = Vector3.one * 0.9f;

                    if (item.tierVisibleType == (int)eTierType.GRADE)
                    {
                        GradeIcon.gameObject.SetActive(true);
                        GradeIcon.spriteName = "grade_" + item.itemTier;
                        GradeIcon.MakePixelPerfect();

                    }
                    else if (item.tierVisibleType == (int)eTierType.TIER)
                    {
                        TierIcon.gameObject.SetActive(true);
                        TierIcon.spriteName = UIMgr.GetTierIcon(item.itemTier, true);
                        TierIcon.MakePixelPerfect();
                    }
                }
            }

            CntLbl.gameObject.SetActive(true);
            // With recipeValue 3 and CreateCnt 4 the label reads "x12"; N0 adds group separators,
            // so 1200 shows as "1,200" under an English culture.
            CntLbl.text = "x" + (RecipeListInfo.recipeValue * CreateCnt).ToString("N0");
            NetData.ItemData Itemdata = Immortal<NetData>.instance.GetItem(RecipeListInfo.recipeItemId);

            // The label is red unless the held stack covers the total: holding 10 of the 12 above
            // gives red, and an item not held at all is red too.
            if (Itemdata != null && Itemdata.nCount >= RecipeListInfo.recipeValue * CreateCnt)
                CntLbl.color = Color.white;
            else
                CntLbl.color = Color.red;
        }
    }

    /// <summary>
    /// This overwrites the count text, and a later UpdateData or Init replaces it again.
    /// </summary>
    public void SetName(string name)
    {
        CntLbl.text = name;
    }

}
