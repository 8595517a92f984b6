/*
 * Shows the detail view for one production recipe and sends the request that crafts it. It handles
 * compose, upgrade and alchemy recipes. The parent panel calls Init once to wire the buttons, then
 * SetDetailInfo each time a recipe is picked. SetDetailInfo stores the ProductionInfo, rebuilds
 * the paged material list, the cost footer and the alchemy max-count label. Clicking a material
 * row that needs equipment opens a mini inventory, which writes the chosen piece into
 * SelectEquipuIuid. The create button checks unlocked designs, currency and materials, then calls
 * ComposeMakeItem or AlchemyMakeItem and refreshes the view when the reply is not a ResError.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class Administer_ProductionDetailPanel : MonoBehaviour
{
    private const int CreateDefaultCnt = 1;

    /// <summary>
    /// Owning panel; used to show an item's detail on the left and to hide everything after the
    /// store is opened. It is set only by Init, so Init must run before any click handler fires.
    /// </summary>
    private ProductionPanel _Parent;

    public GameObject CreateBtn;

    public GameObject CloseBtn;

    public GameObject MainItemDetailBtn;

    public GameObject MainItemParent;

    public GameObject InventorySlotPref;

    /// <summary>
    /// Built on the first SetDetailInfo call and reused afterwards, so the main item slot object is
    /// never duplicated.
    /// </summary>
    private InventorySlot MainItemSlot;

    public UILabel TitleLbl;

    public UILabel NeedMaterialTitleLbl;

    public UILabel TopItemNameLbl;

    public UILabel MaxCreateCountLbl;

    /// <summary>
    /// Current recipe. Exactly one of its three table infos is expected to be set, and the branches
    /// below pick which one drives each path.
    /// </summary>
    private NetData.ProductionInfo ProductionInfo;

    /// <summary>
    /// Instance id of the equipment picked for a type-3 material; 0 means nothing is selected yet.
    /// </summary>
    private ulong SelectEquipuIuid;

    private Action CloseCallBack;

    private Action CreateCallBack;

    public UIScrollView RecipeScrollView;

    public UIGrid RecipeGrid;

    private ObjectPaging Paging;

    public GameObject ProductionRecipeContentPref;

    public GameObject AlchemyBottomBase;

    public GameObject ComposeBottomBase;

    public GameObject SubCreateAlchemyCnt_1;

    public GameObject SubCreateAlchemyCnt_10;

    public GameObject AddCreateAlchemyCnt_1;

    public GameObject AddCreateAlchemyCnt_10;

    public UISprite CreateComposeCostIcon;

    public UISprite CreateAlchemyCostIcon;

    public UILabel CreateComposeCostValueTitleLbl;

    public UILabel CreateComposeCostValueLbl;

    public UILabel CreateAlchemyCostValueTitleLbl;

    public UILabel CreateAlchemyCostValueLbl;

    public UILabel CreateAlchemyCntLbl;

    /// <summary>
    /// Number of alchemy batches to craft at once. The minus buttons clamp it to at least 1, and
    /// SetCreateCnt lowers it to what the player can afford.
    /// </summary>
    private int CreateCnt = 1;

    /// <summary>
    /// Materials of the current recipe, sorted by their array field. The pager callback indexes
    /// into this list.
    /// </summary>
    private List<ItemMakingLowData.RecipeListInfo> ListRecipe = new List<ItemMakingLowData.RecipeListInfo>();

    /// <summary>
    /// Wires the close, detail and create buttons and the count buttons once, so handlers are not
    /// stacked on repeated SetDetailInfo calls.
    /// </summary>
    public void Init(ProductionPanel parent)
    {
        this._Parent = parent;

        this.TitleLbl.text = "상세 정보";
        this.NeedMaterialTitleLbl.text = "필요 재료";
        this.BottomInit();
        UIEventListener.Get(this.CloseBtn).onClick = delegate (GameObject sender)
        {
            Immortal<SoundHelper>.instance.PlaySound("ui_cancel", "UI", 1f);
            if (this.CloseCallBack != null)
            {
                this.CloseCallBack();
            }
        };
        UIEventListener.Get(this.MainItemDetailBtn).onClick = delegate (GameObject sender)
        {
            Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);
            // The slot may not exist yet if SetDetailInfo has never run, so both it and its data
            // are checked.
            if (this.MainItemSlot != null && this.MainItemSlot.InData != null)
            {
                this._Parent.SetLeftDetailPanel(this.MainItemSlot.InData);
            }
        };
        UIEventListener.Get(this.CreateBtn).onClick = new UIEventListener.VoidDelegate(this.OnClickCreateBtn);
    }

    public void Show(bool _show)
    {
        base.gameObject.SetActive(_show);
    }

    /// <summary>
    /// Order matters here: ProductionInfo must be stored before CreateRecipeList, SetBottomInfo and
    /// SetMaxCreateCount, because all three read it.
    /// </summary>
    public void SetDetailInfo(InventorySlotInData itemData, NetData.ProductionInfo productionInfo, Action closeCallBack = null, Action createCallBack = null)
    {
        this.Show(true);
        this.CloseCallBack = closeCallBack;
        this.CreateCallBack = createCallBack;
        this.ProductionInfo = productionInfo;
        // Clears any equipment chosen for a previous recipe so it cannot be submitted with this
        // one.
        this.SelectEquipuIuid = 0uL;
        if (this.MainItemSlot == null)
        {
            this.MainItemSlot = UIHelper.CreateChildObject<InventorySlot>(this.MainItemParent, this.InventorySlotPref, null);
        }
        this.MainItemSlot.SetData(itemData, 0.9f, false, true, null, null, null);
        this.CreateRecipeList();
        this.TopItemNameLbl.text = this.MainItemSlot.InData.strName;
        this.SetBottomInfo();
        this.SetMaxCreateCount();
    }

    /// <summary>
    /// Checks run in this order: design unlocked, currency, then materials. Each failure shows its
    /// own message and stops. The tutorial step is completed only when no early return is hit.
    /// </summary>
    private void OnClickCreateBtn(GameObject sender)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);

        if (this.ProductionInfo == null)
        {
            return;
        }

        if (this.IsDesignCheck())
        {
            uint costValue = this.ProductionInfo.CostValue;
            // For alchemy this checks the cost of a single batch. The footer and SetCreateCnt
            // account for CreateCnt separately.
            if (!UIHelper.IsEnoughAsset(costValue, this.ProductionInfo.CostType))
            {
                // The confirm action opens the gold store for GOLD costs and the ruby store for
                // any other type, then hides the parent panel so the store is visible.
                UIMgr.OpenPopup(string.Empty, string.Format(Immortal<LowDataMgr>.instance.GetLocale(70025u).title, UIHelper.GetCostTypeName(this.ProductionInfo.CostType)), delegate
                {
                    if (this.ProductionInfo.CostType == eCostType.GOLD)
                    {
                        UIMgr.OpenStorePremium(ePreStoreType.GOLD, 0u);
                    }
                    else
                    {
                        UIMgr.OpenStorePremium(ePreStoreType.RUBY, 0u);
                    }
                    if (this._Parent != null)
                    {
                        this._Parent.Hide();
                    }
                }, delegate
                {
                }, Immortal<LowDataMgr>.instance.GetLocale(70049u).title, Immortal<LowDataMgr>.instance.GetLocale(70005u).title, false, true);
                return;
            }

            if (!this.IsMakeItem())
            {
                Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70278u).title);
                return;
            }

            // Compose and upgrade recipes consume one selected equipment instance and always craft
            // once. Alchemy instead sends CreateCnt and uses no equipment.
            if (this.ProductionInfo.ComposeInfoTableInfo != null || this.ProductionInfo.UpgradeInfoTableInfo != null)
            {
                Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
                // The loading indicator is hidden as soon as any reply arrives. The view is
                // refreshed only on success, so a ResError leaves it unchanged.
                Immortal<MClient>.instance.ComposeMakeItem(this.ProductionInfo.index, this.SelectEquipuIuid, delegate (object message)
                {
                    Immortal<UIMgr>.instance.ShowIndicatorPanel(false);
                    if (message is darkload_common_info.ResError)
                    {
                        return;
                    }
                    this.CreateRecipeList();
                    this.SetBottomInfo();
                    UIMgr.OpenPopupRewardItem(Immortal<LowDataMgr>.instance.GetLocale(81019u).title, string.Empty);
                });
            }
            else
            {
                // On success the count goes back to 1 before the list, footer and max label are
                // rebuilt from the new inventory.
                Immortal<MClient>.instance.AlchemyMakeItem(this.ProductionInfo.index, (uint)this.CreateCnt, delegate (object message)
                {
                    if (message is darkload_common_info.ResError)
                    {
                        return;
                    }
                    this.CreateCnt = 1;
                    this.CreateRecipeList();
                    this.SetBottomInfo();
                    this.SetMaxCreateCount();
                    UIMgr.OpenPopupRewardItem(Immortal<LowDataMgr>.instance.GetLocale(81019u).title, string.Empty);
                });
            }
        }
        else
        {
            // The message is filled with the locale title of the recipe's design id.
            Immortal<UIMgr>.instance.ShowToastMessagePanel(string.Format(Immortal<LowDataMgr>.instance.GetLocale(70282u).title, Immortal<LowDataMgr>.instance.GetLocale(this.GetCostDesign()).title));
        }
        // Runs right after the request is sent, not when the reply arrives.
        Immortal<TutorialMgr>.instance.TutorialComplete(80001014u, 101405, null);
    }

    /// <summary>
    /// Each table is checked in turn, so a later non-null table overwrites an earlier one. Upgrade
    /// wins over compose, and compose wins over alchemy.
    /// </summary>
    private uint GetCostDesign()
    {
        uint result = 0u;
        if (this.ProductionInfo != null)
        {
            if (this.ProductionInfo.AlchemyTableInfo != null)
            {
                result = this.ProductionInfo.AlchemyTableInfo.costDesign;
            }
            if (this.ProductionInfo.ComposeInfoTableInfo != null)
            {
                result = this.ProductionInfo.ComposeInfoTableInfo.costDesign;
            }
            if (this.ProductionInfo.UpgradeInfoTableInfo != null)
            {
                result = this.ProductionInfo.UpgradeInfoTableInfo.costDesign;
            }
        }
        return result;
    }

    private bool IsDesignCheck()
    {
        uint designId = this.GetCostDesign();
        // A design id of 0 means no design is required. Any other id must be in the player's
        // unlocked design list.
        return designId == 0u || Immortal<NetData>.instance.ListMakeDesignId.Contains(designId);
    }

    /// <summary>
    /// Compose and upgrade are tested before alchemy. If neither of those is set, AlchemyTableInfo
    /// is dereferenced directly. A null recipe list counts as makeable.
    /// </summary>
    private bool IsMakeItem()
    {
        if (this.ProductionInfo.ComposeInfoTableInfo != null)
        {
            List<ItemMakingLowData.RecipeListInfo> itemMakingRecipeList = Immortal<LowDataMgr>.instance.GetItemMakingRecipeList(this.ProductionInfo.ComposeInfoTableInfo.recipeList);
            if (itemMakingRecipeList != null)
            {
                for (int i = 0; i < itemMakingRecipeList.Count; i++)
                {
                    // Type-3 entries are matched as one equipment instance: the selected piece
                    // must exist and its item id must equal the recipe id. Other entries need an
                    // owned stack of at least recipeValue.
                    if (itemMakingRecipeList[i].recipeItemType == 3)
                    {
                        NetData.EquipItemData equipitem = Immortal<NetData>.instance.GetEquipitem((uint)this.SelectEquipuIuid);
                        if (equipitem == null || equipitem.nItemId != itemMakingRecipeList[i].recipeItemId)
                        {
                            return false;
                        }
                        if (this.SelectEquipuIuid == 0uL)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        NetData.ItemData item = Immortal<NetData>.instance.GetItem(itemMakingRecipeList[i].recipeItemId);
                        if (item == null)
                        {
                            return false;
                        }
                        if (item.nCount < (long)((ulong)itemMakingRecipeList[i].recipeValue))
                        {
                            return false;
                        }
                    }
                }
            }
        }
        else if (this.ProductionInfo.UpgradeInfoTableInfo != null)
        {
            List<ItemMakingLowData.RecipeListInfo> itemMakingRecipeList2 = Immortal<LowDataMgr>.instance.GetItemMakingRecipeList(this.ProductionInfo.UpgradeInfoTableInfo.recipeList);
            if (itemMakingRecipeList2 != null)
            {
                for (int j = 0; j < itemMakingRecipeList2.Count; j++)
                {
                    if (itemMakingRecipeList2[j].recipeItemType == 3)
                    {
                        NetData.EquipItemData equipitem2 = Immortal<NetData>.instance.GetEquipitem((uint)this.SelectEquipuIuid);
                        if (equipitem2 == null || equipitem2.nItemId != itemMakingRecipeList2[j].recipeItemId)
                        {
                            return false;
                        }
                        if (this.SelectEquipuIuid == 0uL)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        NetData.ItemData item2 = Immortal<NetData>.instance.GetItem(itemMakingRecipeList2[j].recipeItemId);
                        if (item2 == null)
                        {
                            return false;
                        }
                        if (item2.nCount < (long)((ulong)itemMakingRecipeList2[j].recipeValue))
                        {
                            return false;
                        }
                    }
                }
            }
        }
        else
        {
            List<ItemMakingLowData.RecipeListInfo> itemMakingRecipeList3 = Immortal<LowDataMgr>.instance.GetItemMakingRecipeList(this.ProductionInfo.AlchemyTableInfo.recipeList);
            if (itemMakingRecipeList3 != null)
            {
                for (int k = 0; k < itemMakingRecipeList3.Count; k++)
                {
                    NetData.ItemData item3 = Immortal<NetData>.instance.GetItem(itemMakingRecipeList3[k].recipeItemId);
                    if (item3 == null)
                    {
                        return false;
                    }
                    // Alchemy scales the need by the batch count. For example, recipeValue 3 with
                    // CreateCnt 4 needs at least 12 owned.
                    if (item3.nCount < (long)((ulong)itemMakingRecipeList3[k].recipeValue) * this.CreateCnt)
                    {
                        return false;
                    }
                }
            }
        }
        return true;
    }

    /// <summary>
    /// Rebuilds the material list and refreshes the pager. It is called after every count change
    /// and every successful craft, so rows show the current owned amounts.
    /// </summary>
    private void CreateRecipeList()
    {
        this.ListRecipe.Clear();
        if (this.ProductionInfo != null)
        {
            if (this.ProductionInfo.ComposeInfoTableInfo != null)
            {
                List<ItemMakingLowData.RecipeListInfo> itemMakingRecipeList = Immortal<LowDataMgr>.instance.GetItemMakingRecipeList(this.ProductionInfo.ComposeInfoTableInfo.recipeList);
                for (int i = 0; i < itemMakingRecipeList.Count; i++)
                {
                    this.ListRecipe.Add(itemMakingRecipeList[i]);
                }
            }
            else if (this.ProductionInfo.AlchemyTableInfo != null)
            {
                List<ItemMakingLowData.RecipeListInfo> itemMakingRecipeList2 = Immortal<LowDataMgr>.instance.GetItemMakingRecipeList(this.ProductionInfo.AlchemyTableInfo.recipeList);
                for (int j = 0; j < itemMakingRecipeList2.Count; j++)
                {
                    this.ListRecipe.Add(itemMakingRecipeList2[j]);
                }
            }
            else if (this.ProductionInfo.UpgradeInfoTableInfo != null)
            {
                List<ItemMakingLowData.RecipeListInfo> itemMakingRecipeList3 = Immortal<LowDataMgr>.instance.GetItemMakingRecipeList(this.ProductionInfo.UpgradeInfoTableInfo.recipeList);
                for (int k = 0; k < itemMakingRecipeList3.Count; k++)
                {
                    this.ListRecipe.Add(itemMakingRecipeList3[k]);
                }
            }
            // Rows are shown in the order of each entry's array value, not the table order.
            this.ListRecipe.Sort((ItemMakingLowData.RecipeListInfo tmp1, ItemMakingLowData.RecipeListInfo tmp2) => tmp1.array.CompareTo(tmp2.array));
        }

        // Scrolls back to the top before the pager is rebuilt.
        if (RecipeScrollView.transform.localPosition != Vector3.zero)
            RecipeScrollView.SetPanelPos(Vector3.zero);
                        
                
        // The pager is created once and later just re-populated with the new row count.
        if (Paging == null)
        {
            Paging = ObjectPaging.CreatePagingPanel(RecipeScrollView.gameObject, RecipeGrid.gameObject, ProductionRecipeContentPref,
            1, 6, ListRecipe.Count, 1f, new Action<int, GameObject>(ResultPagingCallBack), ObjectPaging.eScrollType.Vertical, false);
        }
        else
        {
            Paging.NowCreate(ListRecipe.Count);
        }
        RecipeScrollView.enabled = true;
        RecipeScrollView.ResetPosition();
        // The scroll view is enabled only to reset its position. It stays scrollable only when
        // there are more than three rows.
        RecipeScrollView.enabled = ListRecipe.Count > 3;
        RecipeScrollView.Press(false);
    }

    /// <summary>
    /// Called by the pager for each visible row object. Row objects are reused, so an index past
    /// the list end gets Init(null) to blank the row.
    /// </summary>
    private void ResultPagingCallBack(int idx, GameObject sender)
    {
        if (TutorialMgr.TutorialActive)
        {
            // During the tutorial, the row object named ProductionRecipeContent_1 is tagged as the
            // tutorial target.
            if (sender.name == "ProductionRecipeContent_1")
            {
                sender.tag = "TUTORIAL_TARGET_PANEL";
            }
        }

        ProductionRecipeContent content = sender.GetComponent<ProductionRecipeContent>();
        if (this.ListRecipe.Count > idx)
        {
            Action takePlaceCallBack = new Action(this.TakePlaceCallBack);
            content.Init(new object[]
            {
                this.ListRecipe[idx],
                takePlaceCallBack
            });
            UIEventListener.Get(sender).onClick = new UIEventListener.VoidDelegate(this.OnClickRecipteEquip);
        }
        else
        {
            content.Init(null);
        }
    }

    private void TakePlaceCallBack()
    {
    }

    /// <summary>
    /// Only type-3 rows react. Other materials do nothing, and a type-3 id with no equipment data
    /// is ignored.
    /// </summary>
    private void OnClickRecipteEquip(GameObject sender)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);

        ProductionRecipeContent content = sender.GetComponent<ProductionRecipeContent>();
        if (content == null || content.GetRecipeListInfo == null)
        {
            return;
        }

        if (content.GetRecipeListInfo.recipeItemType == 3)
        {
            ItemLowData.EquipmentInfo equipmentData = Immortal<LowDataMgr>.instance.GetEquipmentData(content.GetRecipeListInfo.recipeItemId);
            if (equipmentData == null)
            {
                return;
            }
            // The same filter value and recipe item id are passed both on open and through
            // setFilter.
            MiniInventoryPanel miniInvenPanel = UIMgr.Open("MiniInventory/MiniInventoryPanel", new object[]
            {
                8404992,
                content.GetRecipeListInfo.recipeItemId
            }).GetComponent<MiniInventoryPanel>();
            if (miniInvenPanel != null)
            {
                miniInvenPanel.setFilter(8404992, content.GetRecipeListInfo.recipeItemId);
                miniInvenPanel.setCallback(delegate (InventorySlotInData data, int num)
                {
                    if (data != null)
                    {
                        if (data.EquipData != null)
                        {
                            // Locked pieces and pieces mounted in a slot are rejected with a
                            // message. A piece with a different item id is ignored silently and
                            // the panel stays open.
                            if (data.EquipData.isLock)
                            {
                                Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70352u).title);
                                return;
                            }
                            if (data.EquipData.eSlot != eEquipMountSlot.Empty)
                            {
                                Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(81021u).title);
                                return;
                            }
                            if (content.GetRecipeListInfo.recipeItemId == data.EquipData.nItemId)
                            {
                                // Stores the chosen instance for IsMakeItem and the compose
                                // request, and shows it on the clicked row.
                                this.SelectEquipuIuid = data.EquipData.nIuid;
                                content.SetIuid(this.SelectEquipuIuid);
                                miniInvenPanel.Close();
                            }
                        }
                    }
                });
                // Item groups below 9 open the equipment tab; all others open the accessories tab.
                if (equipmentData.itemGroup < 9u)
                {
                    miniInvenPanel.SetInvenTabType(new eInvenTabType[]
                    {
                        eInvenTabType.Equip
                    });
                }
                else if (equipmentData.itemGroup >= 9u)
                {
                    miniInvenPanel.SetInvenTabType(new eInvenTabType[]
                    {
                        eInvenTabType.Accessories
                    });
                }
            }
        }
    }

    /// <summary>
    /// Sets the fixed footer labels, including "-1", "-10", "+1" and "+10" built from one locale
    /// format, and wires the four count buttons.
    /// </summary>
    private void BottomInit()
    {
        this.CreateComposeCostValueTitleLbl.text = "제작 비용";
        this.CreateAlchemyCostValueTitleLbl.text = Immortal<LowDataMgr>.instance.GetLocale(81017u).title;
        this.SubCreateAlchemyCnt_1.transform.FindChild("name").GetComponent<UILabel>().text = string.Format("-{0}", string.Format(Immortal<LowDataMgr>.instance.GetLocale(79006u).title, new object[]
        {
            1
        }));
        this.SubCreateAlchemyCnt_10.transform.FindChild("name").GetComponent<UILabel>().text = string.Format("-{0}", string.Format(Immortal<LowDataMgr>.instance.GetLocale(79006u).title, new object[]
        {
            10
        }));
        this.AddCreateAlchemyCnt_1.transform.FindChild("name").GetComponent<UILabel>().text = string.Format("+{0}", string.Format(Immortal<LowDataMgr>.instance.GetLocale(79006u).title, new object[]
        {
            1
        }));
        this.AddCreateAlchemyCnt_10.transform.FindChild("name").GetComponent<UILabel>().text = string.Format("+{0}", string.Format(Immortal<LowDataMgr>.instance.GetLocale(79006u).title, new object[]
        {
            10
        }));
        UIEventListener.Get(this.SubCreateAlchemyCnt_1).onClick = delegate (GameObject sender)
        {
            Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);
            // Decreases only clamp to 1 and never re-check affordability, since a smaller count
            // costs no more.
            this.CreateCnt--;
            if (this.CreateCnt < 1)
            {
                this.CreateCnt = 1;
            }
            this.SetBottomInfo();
            this.CreateRecipeList();
        };
        UIEventListener.Get(this.SubCreateAlchemyCnt_10).onClick = delegate (GameObject sender)
        {
            Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);
            this.CreateCnt -= 10;
            if (this.CreateCnt < 1)
            {
                this.CreateCnt = 1;
            }
            this.SetBottomInfo();
            this.CreateRecipeList();
        };
        UIEventListener.Get(this.AddCreateAlchemyCnt_1).onClick = delegate (GameObject sender)
        {
            Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);
            // Increases may overshoot, so SetCreateCnt trims the value back to what is affordable.
            this.CreateCnt++;
            this.SetCreateCnt();
            this.SetBottomInfo();
            this.CreateRecipeList();
        };
        UIEventListener.Get(this.AddCreateAlchemyCnt_10).onClick = delegate (GameObject sender)
        {
            Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);
            this.CreateCnt += 10;
            this.SetCreateCnt();
            this.SetBottomInfo();
            this.CreateRecipeList();
        };
    }

    /// <summary>
    /// Steps CreateCnt down one at a time until both materials and currency cover the whole batch,
    /// stopping at 1. For example, after +10 gives 11 but only 4 batches are affordable, counts 11
    /// down to 5 fail and the loop ends at 4.
    /// </summary>
    private void SetCreateCnt()
    {
        if (this.ProductionInfo == null)
        {
            return;
        }
        // This first product is recomputed inside the loop before use.
        uint num = (uint)this.CreateCnt * this.ProductionInfo.CostValue;
        while (this.CreateCnt > 1)
        {
            num = (uint)this.CreateCnt * this.ProductionInfo.CostValue;
            if (this.IsMakeItem() && UIHelper.IsEnoughAsset(num, this.ProductionInfo.CostType))
            {
                break;
            }
            this.CreateCnt--;
        }
    }

    /// <summary>
    /// Counts up from 0 until a batch size fails the material or currency check, then steps back
    /// one. For example, 5 owned with recipeValue 2 passes at 0, 1 and 2 and fails at 3, so the
    /// maximum is 2. The label is shown only for alchemy recipes.
    /// </summary>
    private void SetMaxCreateCount()
    {
        int num = 0;
        this.MaxCreateCountLbl.gameObject.SetActive(false);
        if (this.ProductionInfo != null && this.ProductionInfo.AlchemyTableInfo != null)
        {
            List<ItemMakingLowData.RecipeListInfo> itemMakingRecipeList = Immortal<LowDataMgr>.instance.GetItemMakingRecipeList(this.ProductionInfo.AlchemyTableInfo.recipeList);
            uint num2 = (uint)num * this.ProductionInfo.CostValue;
            while (true)
            {
                bool flag = true;
                num2 = (uint)num * this.ProductionInfo.CostValue;
                if (itemMakingRecipeList != null)
                {
                    for (int i = 0; i < itemMakingRecipeList.Count; i++)
                    {
                        NetData.ItemData item = Immortal<NetData>.instance.GetItem(itemMakingRecipeList[i].recipeItemId);
                        if (item == null)
                        {
                            // A missing material item fails every size, so the result is 0.
                            flag = false;
                        }
                        else if (item.nCount < (long)((ulong)itemMakingRecipeList[i].recipeValue) * num)
                        {
                            flag = false;
                        }
                    }
                }
                if (!flag || !UIHelper.IsEnoughAsset(num2, this.ProductionInfo.CostType))
                {
                    break;
                }
                num++;
            }
            // The loop exits on the first failing size, so the previous size is the last one that
            // passed.
            if (num > 0)
            {
                num--;
            }
            this.MaxCreateCountLbl.gameObject.SetActive(true);
            this.MaxCreateCountLbl.text = string.Format(Immortal<LowDataMgr>.instance.GetLocale(81022u).title, num.ToString("N0"));
            if (num > 0)
            {
                this.MaxCreateCountLbl.color = Color.white;
                return;
            }
            // A maximum of 0 is drawn in red; otherwise the label is white.
            this.MaxCreateCountLbl.color = new Color32(205, 21, 19, byte.MaxValue);
        }
    }

    /// <summary>
    /// Hides both footers, then shows one. Compose and upgrade share the compose footer with a
    /// fixed cost. Alchemy shows the cost times CreateCnt, so costValue 100 with CreateCnt 3
    /// displays 300.
    /// </summary>
    private void SetBottomInfo()
    {
        this.ComposeBottomBase.SetActive(false);
        this.AlchemyBottomBase.SetActive(false);
        if (this.ProductionInfo.ComposeInfoTableInfo != null)
        {
            ComposeBottomBase.SetActive(true);
            CreateComposeCostIcon.spriteName = UIHelper.GetCostTypeIcon((eCostType)this.ProductionInfo.ComposeInfoTableInfo.costType);
            CreateComposeCostIcon.MakePixelPerfect();
            CreateComposeCostIcon.transform.localScale = Vector3.one * 0.4f;
            CreateComposeCostValueLbl.text = this.ProductionInfo.ComposeInfoTableInfo.costValue.ToString("N0");
        }
        else if (this.ProductionInfo.UpgradeInfoTableInfo != null)
        {
            ComposeBottomBase.SetActive(true);
            CreateComposeCostIcon.spriteName = UIHelper.GetCostTypeIcon((eCostType)this.ProductionInfo.UpgradeInfoTableInfo.costType);
            CreateComposeCostIcon.MakePixelPerfect();
            CreateComposeCostIcon.transform.localScale = Vector3.one * 0.4f;
            CreateComposeCostValueLbl.text = this.ProductionInfo.UpgradeInfoTableInfo.costValue.ToString("N0");
        }
        else
        {
            AlchemyBottomBase.SetActive(true);
            CreateAlchemyCostIcon.spriteName = UIHelper.GetCostTypeIcon((eCostType)this.ProductionInfo.AlchemyTableInfo.costType);
            CreateAlchemyCostIcon.MakePixelPerfect();
            CreateAlchemyCostIcon.transform.localScale = Vector3.one * 0.4f;
            CreateAlchemyCostValueLbl.text = (this.ProductionInfo.AlchemyTableInfo.costValue * this.CreateCnt).ToString("N0");
            CreateAlchemyCntLbl.text = this.CreateCnt.ToString("N0");
        }
    }
}
