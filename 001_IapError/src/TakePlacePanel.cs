/*
 * Shows one production recipe's result item in a main slot, above a paged list of places where
 * that item can be obtained. Init wires the close button and builds the main slot once. LateInit
 * reads the recipe from parameters[0], then fills the slot and rebuilds the list. ObjectPaging
 * creates TakePlaceContent rows from the prefab, and PagingCallBack fills each one, passing Close
 * so that choosing a place shuts this panel.
 */
using System.Collections.Generic;
using UnityEngine;

public class TakePlacePanel : UIBasePanel
{
    public GameObject CloseBtn;
    public GameObject MainSlotRoot;
    public UILabel MainSlotNameLbl;
    public UIScrollView ScrollView;
    public UIGrid Grid;
    ObjectPaging Paging;
    public GameObject ProductionMaterialContentPref;
    public GameObject TakePlaceContentPref;

    ItemMakingLowData.RecipeListInfo RecipeListInfo;
    ProductionMaterialContent MainSlotContent;
    List<ItemMakingLowData.TakePlaceInfo> ListTakePlace = new List<ItemMakingLowData.TakePlaceInfo>();

    public override void Init()
    {
        base.Init();
        UIEventListener.Get(CloseBtn).onClick = (go) => {
            Immortal<SoundHelper>.instance.PlaySound("ui_cancel", "UI");
            Close();
        };
        // The slot is created only once, so a reopened panel reuses it.
        if(MainSlotContent == null)
        {
            GameObject obj = GameObject.Instantiate(ProductionMaterialContentPref);
            obj.transform.parent = MainSlotRoot.transform;
            obj.transform.localPosition = Vector3.zero;
            obj.transform.localScale = Vector3.one;
            MainSlotContent = obj.GetComponent<ProductionMaterialContent>();
        }
    }

    public override void LateInit()
    {
        base.LateInit();
        if (parameters.Length > 0)
        {
            // If parameters is empty, RecipeListInfo keeps its previous value, which is null on
            // first open.
            RecipeListInfo = parameters[0] as ItemMakingLowData.RecipeListInfo;
        }
        SetMainSlot();
        CreateList();
    }
    
    void SetMainSlot()
    {
        if (MainSlotContent != null)
        {
            MainSlotContent.Init(RecipeListInfo);
            // The slot's own name is blanked, and the name goes into MainSlotNameLbl instead.
            MainSlotContent.SetName(string.Empty);

            // recipeItemType 3 reads the name from the equipment table, and any other type reads
            // it from the item table. A missing entry leaves the label unchanged.
            if (RecipeListInfo.recipeItemType == 3)
            {
                ItemLowData.EquipmentInfo itemInfo = Immortal<LowDataMgr>.instance.GetEquipmentData(RecipeListInfo.recipeItemId);
                if(itemInfo != null)
                {
                    MainSlotNameLbl.text = Immortal<LowDataMgr>.instance.GetLocale(itemInfo.itemName).title;
                }
            }
            else
            {
                ItemLowData.DataInfo tempItemData = Immortal<LowDataMgr>.instance.GetItemData(RecipeListInfo.recipeItemId);
                if(tempItemData != null)
                {
                    MainSlotNameLbl.text = Immortal<LowDataMgr>.instance.GetLocale(tempItemData.itemName).title;
                }        
            }
        }
    }

    void CreateList(bool _repos = true)
    {
        // Cleared first so that reopening the panel does not append a second copy of the places.
        ListTakePlace.Clear();
        if (RecipeListInfo != null)
        {
            List<ItemMakingLowData.TakePlaceInfo> listTakePlace = Immortal<LowDataMgr>.instance.GetItemMakingTakePlace(RecipeListInfo.takePlaceIdx);
            for (int i = 0; i < listTakePlace.Count; i++)
            {
                ListTakePlace.Add(listTakePlace[i]);
            }
        }

        if(ScrollView.transform.localPosition != Vector3.zero)
        {
            ScrollView.SetPanelPos(Vector3.zero);
        }

        // The paging panel is built on first use; after that it is only told the new count.
        if (Paging == null)
        {
            Paging = ObjectPaging.CreatePagingPanel(ScrollView.gameObject, Grid.gameObject, TakePlaceContentPref, 1, 6, ListTakePlace.Count, 1, PagingCallBack, ObjectPaging.eScrollType.Vertical);
        }
        else
        {
            Paging.NowCreate(ListTakePlace.Count);
        }
        if (_repos)
        {
            ScrollView.enabled = true;
            ScrollView.ResetPosition();

            // With more than three places, scrolling stays on. With three or fewer, for example 2,
            // the view is disabled after the reset so it stays still.
            if (ListTakePlace.Count > 3)
            {
                ScrollView.enabled = true;
            }
            else
            {
                ScrollView.enabled = false;
            }
            ScrollView.Press(false);
        }
    }

    void PagingCallBack(int idx, GameObject sender)
    {
        TakePlaceContent content = sender.GetComponent<TakePlaceContent>();
        // Slots past the end of the list get Init(null), which hides their content.
        if (ListTakePlace.Count > idx)
        {
            // TakePlaceContent runs this before hiding the production panel, so picking a place
            // closes this panel first.
            System.Action _callBack = () => {
                Close();
            };
            content.Init(ListTakePlace[idx], _callBack);
        }
        else
        {
            content.Init(null);
        }
    }
}
