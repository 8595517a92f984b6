/*
 * Shows one ingredient row of a production recipe. Init stores a recipe entry and an optional
 * callback. UpdateData looks the entry up in LowDataMgr as either equipment or a plain item, then
 * fills the icon, name, tier badge and, for items, a have/need count. Equipment rows then go
 * through SetIuid, which sets the empty markers from the player's equipment list in NetData. The
 * take-place button opens the TakePlacePanel for the same entry and then runs the stored callback.
 * Init must run first, since it wires the button and stores the entry that the other methods read.
 */
using UnityEngine;

public class ProductionRecipeContent : MonoBehaviour
{
    public enum ProductionEquipResultType
    {
        None=0,//nothing
        Equip,//장비
    }

    public ProductionEquipResultType eProductionEquipResultType = ProductionEquipResultType.None;

    /// <summary>
    /// Works with SetIuid to decide whether the empty back and empty icon show; UpdateData resets
    /// it to 0 on every refresh.
    /// </summary>
    private ulong Iuid = 0;
    
    public GameObject       Center          = null;
    public GameObject       TakePlaceBtn    = null;
    
    public UISprite         EmptyBack       = null;
    public UISprite         EmptyIcon       = null;
    public UISprite         EquipIcon       = null;
    public UISprite         ItemIcon        = null;
    public UISprite         TierIcon        = null;

    public UILabel          NameLbl         = null;
    public UILabel          CntLbl          = null;

    private ItemMakingLowData.RecipeListInfo RecipeListInfo     = null;

    private System.Action                    TakePlaceCallBack  = null;

    public ItemMakingLowData.RecipeListInfo GetRecipeListInfo { get { return RecipeListInfo; } }

    #region 기본 설정/변경

    /// <summary>
    /// Arguments arrive untyped: index 0 should be a RecipeListInfo and index 1 a System.Action,
    /// and a wrong type becomes null through 'as' rather than throwing. With no arguments the row
    /// is hidden, and the recipe and callback stored by an earlier call stay in place.
    /// </summary>
    public void Init(params object[] _baseData)
    {
        if(_baseData == null || _baseData.Length == 0)
        {
            Center.SetActive(false);
            return;
        }

        Center.SetActive(true);

        // Assigning onClick rather than adding to it means a second Init replaces the handler
        // instead of stacking duplicate clicks.
        UIEventListener.Get(TakePlaceBtn).onClick = OnClickTakePlace;

        if(_baseData.Length > 0)
        {
            RecipeListInfo = _baseData[0] as ItemMakingLowData.RecipeListInfo;
        }
        if(_baseData.Length > 1)
        {
            TakePlaceCallBack = _baseData[1] as System.Action;
        }
        
        UpdateData();
    }

    public void UpdateData()
    {
        // Each refresh first hides the equipment, item and tier icons and clears the count, so a
        // row reused for another recipe keeps none of them; one of the two branches below then
        // fills it according to the entry's item type.
        Iuid = 0;

        EquipIcon.gameObject.SetActive(false);
        ItemIcon.gameObject.SetActive(false);
        TierIcon.gameObject.SetActive(false);
        CntLbl.text = string.Empty;

        if(RecipeListInfo != null)
        {
            if(RecipeListInfo.recipeItemType == (int)eItemType.EQUIP)
            {
                ItemLowData.EquipmentInfo EquipInfo = Immortal<LowDataMgr>.instance.GetEquipmentData(RecipeListInfo.recipeItemId);
                if(EquipInfo != null)
                {
                    // 장비 아이콘 부착
                    EquipIcon.gameObject.SetActive(true);
                    EquipIcon.spriteName = EquipInfo.icon;
                    // MakePixelPerfect first sizes the sprite to its source art, and the 0.7 scale
                    // then shrinks that native size, so the two steps must stay in this order;
                    // every icon below follows the same pattern.
                    EquipIcon.MakePixelPerfect();
                    EquipIcon.transform.localScale = Vector3.one * 0.7f;

                    // 장비 이름 출력
                    NameLbl.text = Immortal<LowDataMgr>.instance.GetLocale(EquipInfo.itemName).title;

                    // 티어 아이콘 부착
                    if (EquipInfo.itemTier > 0)
                    {
                        TierIcon.gameObject.SetActive(true);
                        TierIcon.spriteName = UIMgr.GetTierIcon(EquipInfo.itemTier);
                        TierIcon.MakePixelPerfect();
                        TierIcon.transform.localScale = Vector3.one * 0.7f;
                    }
                }

                // Iuid was just reset to 0, so this call always shows EmptyBack. It shows
                // EmptyIcon only when the player holds, outside storage, an equipment item with
                // this recipe id.
                SetIuid(Iuid);
            }
            else
            {
                ItemLowData.DataInfo ItemInfo = Immortal<LowDataMgr>.instance.GetItemData(RecipeListInfo.recipeItemId);
                if(ItemInfo != null)
                {
                    // 재료 아이콘 부착
                    ItemIcon.gameObject.SetActive(true);
                    ItemIcon.spriteName = ItemInfo.icon;
                    ItemIcon.MakePixelPerfect();
                    ItemIcon.transform.localScale = Vector3.one * 0.7f;

                    // 재료 이름 출력
                    NameLbl.text = Immortal<LowDataMgr>.instance.GetLocale(ItemInfo.itemName).title;

                    // The count starts as 0/need and is overwritten only if NetData holds this
                    // item; need is formatted with N0 grouping, so 1500 shows as 1,500.
                    CntLbl.text = string.Format("{0}/{1}", 0, RecipeListInfo.recipeValue.ToString("N0"));
                    NetData.ItemData ItemData = Immortal<NetData>.instance.GetItem(RecipeListInfo.recipeItemId);
                    if(ItemData != null)
                    {
                        CntLbl.text = string.Format("{0}/{1}", ItemData.nCount, RecipeListInfo.recipeValue.ToString("N0"));
                    }
                    // Red whenever the player holds less than the recipe value or none at all:
                    // holding 3 of 5 gives "3/5" in red, and holding 5 gives white.
                    CntLbl.color = (ItemData != null && ItemData.nCount >= RecipeListInfo.recipeValue) ? Color.white : Color.red;

                    // 티어 아이콘 부착
                    if (ItemInfo.itemTier > 0)
                    {
                        TierIcon.gameObject.SetActive(true);
                        TierIcon.spriteName = UIMgr.GetTierIcon(ItemInfo.itemTier);
                        TierIcon.MakePixelPerfect();
                        TierIcon.transform.localScale = Vector3.one * 0.7f;
                    }
                }

                // Plain materials never show the empty markers; only the equipment branch sets
                // them, through SetIuid.
                EmptyIcon.gameObject.SetActive(false);
                EmptyBack.gameObject.SetActive(false);
            }

            // Shown only for entries with a nonzero takePlaceIdx; with no recipe stored, the whole
            // block is skipped and the button keeps its previous state.
            TakePlaceBtn.SetActive(RecipeListInfo.takePlaceIdx != 0);
        }
    }

    #endregion
    #region 이벤트

    private void OnClickTakePlace(GameObject sender)
    {
        // The sound plays before the null check, so a click on a row without a recipe still sounds
        // but opens nothing; the callback runs only after UIMgr.Open has been asked for the panel.
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1);

        if(RecipeListInfo == null)
        {
            return;
        }

        UIMgr.Open("Production/TakePlacePanel", new System.Object[] { RecipeListInfo });

        if(TakePlaceCallBack != null)
        {
            TakePlaceCallBack();
        }
    }

    #endregion
    //==================================================================================
    public void SetIuid(ulong iuid)
    {
        // Reads RecipeListInfo without a null check, so a recipe must already be stored.
        // isEquipEmpty becomes true when any EquipItemDatas entry has the recipe's item id and
        // isStorage false. EmptyBack follows Iuid == 0 alone, while EmptyIcon needs both
        // conditions, so any nonzero iuid hides both.
        Iuid = iuid;

        bool isEquipEmpty = false;
        for (int i = 0; i < Immortal<NetData>.instance.EquipItemDatas.Count; i++)
        {
            if (Immortal<NetData>.instance.EquipItemDatas[i].nItemId == RecipeListInfo.recipeItemId && !Immortal<NetData>.instance.EquipItemDatas[i].isStorage)
            {
                isEquipEmpty = true;
                break;
            }
        }
        EmptyIcon.gameObject.SetActive(isEquipEmpty && Iuid == 0);
        EmptyBack.gameObject.SetActive(Iuid == 0);
    }
}
