/*
 * A currency overview page lists how much the player holds of each cost type and shows details for
 * one selected type. Awake builds lookup tables from the grid's child rows and fills in their
 * names and icons. LateInit then fills in the amounts and shows details for the starting type,
 * GOLD. While the component is enabled, an "AssetUpdate" event refreshes the amounts. Clicking a
 * row changes the selection, and clicking one of the two direct-move buttons passes that type's
 * quick-move list to UIMgr.QuickMove, which can then hide the parent panel.
 */
using UnityEngine;
using System.Collections.Generic;

public class Administer_Asset : MonoBehaviour
{
    public AdministerPanel parentPanel;

    public UISprite spr_SelectAsset;
    public UILabel label_SelectTitle;
    public UILabel label_SelectDesc;
    public UILabel label_SelectDesc_Detail;
    public UIGrid grid_DirectMoveBtn;
    public GameObject[] go_Btn_DirectMove;
    /// <summary>
    /// Built in initComponent to match go_Btn_DirectMove index for index, holding each button's
    /// child label.
    /// </summary>
    UILabel[] label_btn_DirectMove;

    public UIGrid grid;

    /// <summary>
    /// These collections are keyed by the eCostType that initComponent derives from each grid
    /// child's position.
    /// </summary>
    List<GameObject> list_AssetGroup;
    Dictionary<eCostType, UILabel> list_AssetTitle;
    Dictionary<eCostType, UILabel> list_AssetValue;
    Dictionary<eCostType, UISprite> list_AssetIcon;
    Dictionary<eCostType, UISprite> list_AssetSelectLine;

    eCostType eSelectCostType;
    /// <summary>
    /// Null until setDetailInfo first runs; OnClick_DirectMove reads it for the quick-move lists of
    /// the current selection.
    /// </summary>
    GoodsInfoLowData.InfoInfo goodsInfoTable;

    private void OnEnable()
    {
        // Registered here and removed in OnDisable, so amounts are only refreshed by the event
        // while the component is enabled.
        Singleton<EventListner>.instance.RegisterListner("AssetUpdate", AssetUpdate);
    }

    private void OnDisable()
    {
        Singleton<EventListner>.instance.RemoveEvent("AssetUpdate", AssetUpdate);
    }

    void Awake()
    {
        initComponent();
        setDefaultData();

        eSelectCostType = eCostType.GOLD;
    }

    public void LateInit()
    {
        // LateInit relies on the dictionaries filled in Awake, so it must be called after Awake
        // has run.
        AssetUpdate(null);
        setDetailInfo(eSelectCostType);
    }

    void initComponent()
    {
        if(list_AssetGroup == null)
            list_AssetGroup = new List<GameObject>();
        if(list_AssetTitle == null)
            list_AssetTitle = new Dictionary<eCostType, UILabel>();
        if(list_AssetValue == null)
            list_AssetValue = new Dictionary<eCostType, UILabel>();
        if(list_AssetIcon == null)
            list_AssetIcon = new Dictionary<eCostType, UISprite>();
        if(list_AssetSelectLine == null)
            list_AssetSelectLine = new Dictionary<eCostType, UISprite>();

        // Clearing first lets a repeat call rebuild the tables; otherwise Dictionary.Add would
        // throw on keys that already exist.
        list_AssetGroup.Clear();
        list_AssetTitle.Clear();
        list_AssetValue.Clear();
        list_AssetIcon.Clear();
        list_AssetSelectLine.Clear();

        List<Transform> tempList = grid.GetChildList();
        for(int i=0;i<tempList.Count;i++)
        {
            eCostType each;
            // Child indexes map to enum values with 11 skipped: index 0 gives 1, index 9 gives 10,
            // index 10 gives 12.
            if(i >= 10)
                each = (eCostType)(i+2);
            else
                each = (eCostType)(i+1);

            UIEventListener.Get(tempList[i].gameObject).onClick = onClick_Asset;
            // Stores the enum value on the row so onClick_Asset can read back which type was
            // clicked.
            UIParameter.Get(tempList[i].gameObject).intValue = (int)each;

            list_AssetGroup.Add(tempList[i].gameObject);
            list_AssetTitle.Add(each, tempList[i].FindChild("label_Title").GetComponent<UILabel>());
            list_AssetValue.Add(each, tempList[i].FindChild("label_Value").GetComponent<UILabel>());
            list_AssetIcon.Add(each, tempList[i].FindChild("spr_Icon").GetComponent<UISprite>());
            list_AssetSelectLine.Add(each, tempList[i].FindChild("spr_SelectLine").GetComponent<UISprite>());
        }

        label_btn_DirectMove = new UILabel[go_Btn_DirectMove.Length];
        for(int i = 0; i < go_Btn_DirectMove.Length; i++)
        {
            label_btn_DirectMove[i] = go_Btn_DirectMove[i].GetComponentInChildren<UILabel>();
            UIEventListener.Get(go_Btn_DirectMove[i]).onClick = OnClick_DirectMove;
            // The stored index is what OnClick_DirectMove reads, and it only acts on 0 and 1.
            UIParameter.Get(go_Btn_DirectMove[i]).intValue = i;
        }
    }

    void setDefaultData()
    {
        Dictionary<eCostType, UILabel>.Enumerator itr_1 = list_AssetTitle.GetEnumerator();
        while(itr_1.MoveNext())
            itr_1.Current.Value.text = UIHelper.GetCostTypeName(itr_1.Current.Key);

        Dictionary<eCostType, UISprite>.Enumerator itr_2 = list_AssetIcon.GetEnumerator();
        while(itr_2.MoveNext())
        {
            itr_2.Current.Value.spriteName = UIHelper.GetCostTypeIcon(itr_2.Current.Key);
            itr_2.Current.Value.MakePixelPerfect();
            // The scale is applied after MakePixelPerfect, so the icon ends up at 0.6 of its
            // pixel-perfect size.
            itr_2.Current.Value.transform.localScale = Vector3.one * 0.6f;
        }
    }
    
    void AssetUpdate(object obj)
    {
        Dictionary<eCostType, UILabel>.Enumerator itr_1 = list_AssetValue.GetEnumerator();
        while(itr_1.MoveNext())
            itr_1.Current.Value.text = Immortal<NetData>.instance._AssetData.GetHaveCost(itr_1.Current.Key).ToString("N0");
    }

    void setDetailInfo(eCostType eCostType)
    {
        LowDataMgr lowDataMgr = Immortal<LowDataMgr>.instance;
        eSelectCostType = eCostType;

        Dictionary<eCostType, UISprite>.Enumerator itr_1 = list_AssetSelectLine.GetEnumerator();
        while(itr_1.MoveNext())
            itr_1.Current.Value.gameObject.SetActive(eSelectCostType == itr_1.Current.Key);

        spr_SelectAsset.spriteName = UIHelper.GetCostTypeIcon(eSelectCostType);
        spr_SelectAsset.MakePixelPerfect();
        spr_SelectAsset.transform.localScale = Vector3.one * 0.8f;
        label_SelectTitle.text = UIHelper.GetCostTypeName(eSelectCostType);
        label_SelectDesc.text = UIHelper.GetCostTypeDesc(eSelectCostType);

        goodsInfoTable = lowDataMgr.GetGoodsInfo(eSelectCostType);
        label_SelectDesc_Detail.text = lowDataMgr.GetLocale(goodsInfoTable.desc).title;

        // A button is shown only if its list is non-empty and its first entry parses to a nonzero
        // number, so ["0"] hides it and ["3"] shows it; a non-numeric entry makes int.Parse throw.
        if(goodsInfoTable.quickMove1.list.Count <= 0 || int.Parse(goodsInfoTable.quickMove1.list[0]) == 0)
            go_Btn_DirectMove[0].SetActive(false);
        else
            go_Btn_DirectMove[0].SetActive(true);

        if(goodsInfoTable.quickMove2.list.Count <= 0 || int.Parse(goodsInfoTable.quickMove2.list[0]) == 0)
            go_Btn_DirectMove[1].SetActive(false);
        else
            go_Btn_DirectMove[1].SetActive(true);


        // If the locale lookup returns null, the button keeps its previous text.
        LocaleLowData.DataInfo dataInfo = lowDataMgr.GetLocale(goodsInfoTable.quickName1);
        if(dataInfo != null)
            label_btn_DirectMove[0].text = dataInfo.title;

        dataInfo = lowDataMgr.GetLocale(goodsInfoTable.quickName2);
        if(dataInfo != null)
            label_btn_DirectMove[1].text = dataInfo.title;

        // Lays the grid out again after the buttons have been shown or hidden.
        grid_DirectMoveBtn.Reposition();

    }

    void onClick_Asset(GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);
        eCostType eCostType = (eCostType)UIParameter.Get(go).intValue;
        setDetailInfo(eCostType);
    }

    void OnClick_DirectMove(GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);
        int iParam = UIParameter.Get(go).intValue;

        // Nothing happens before a selection has loaded goodsInfoTable or when no parent panel is
        // assigned.
        if(goodsInfoTable == null || parentPanel == null)
            return;

        if(iParam != 0 && iParam != 1)
            return;

        
        if(iParam == 0)
        {
            // The callback hides the parent panel unless the list's first entry parses to 1.
            Immortal<UIMgr>.instance.QuickMove(goodsInfoTable.quickMove1.list, delegate()
            {
                if(goodsInfoTable.quickMove1.list.Count > 0)
                {
                    if(int.Parse(goodsInfoTable.quickMove1.list[0]) != 1)
                        parentPanel.Hide();
                }
            });
        }
        else if(iParam == 1)
        {
            Immortal<UIMgr>.instance.QuickMove(goodsInfoTable.quickMove2.list,
            delegate()
            {
                if(goodsInfoTable.quickMove2.list.Count > 0)
                {
                    if(int.Parse(goodsInfoTable.quickMove2.list[0]) != 1)
                        parentPanel.Hide();
                }
            });
        }
    }
}
