/*
 * Shows one exchange listing as a row. Init takes an argument array: the first element is the
 * listing data and the optional second is a selection callback. It then calls UpdateData, which
 * creates an inventory slot under SlotDataParent the first time and fills the name, count, level
 * and cost labels. Clicks on the row and on the slot icon both go to OnClickItem, which hands this
 * row's GameObject to the callback so the owner can call SetSelect to highlight it.
 */
using UnityEngine;
using UnityEngine_UI = UnityEngine.UI;
using System;

public class ExChangeContent : MonoBehaviour
{
    public GameObject Center;

    public GameObject SlotDataParent;         //데이터

    public UISprite SelectSprite;
    public UISprite SellCostIcon;
    public UISprite OneSellCostIcon;

    public UILabel NameLbl;
    public UILabel CntLbl;
    public UILabel LimitLevelLbl;
    public UILabel SelectCostValueLbl;
    public UILabel OneSelectCostValueLbl;

    public InventorySlot SlotData;            //데이터


    /// <summary>
    /// Listing drawn by this row; it is set only by Init with a non-empty array and is exposed
    /// read-only through GetExChangeData.
    /// </summary>
    private NetData.ExChangeData    ExChangeData;

    public NetData.ExChangeData GetExChangeData
    {
        get { return ExChangeData; }
    }

    /// <summary>
    /// Stays null when Init receives only one argument, and clicks then do nothing.
    /// </summary>
    Action<GameObject> callbackSelect;
    // Use this for initialization
    void Awake()
    {
        // Registered on the row itself so a click anywhere on it selects, in addition to the
        // slot-icon click wired in UpdateData.
        UIEventListener.Get(gameObject).onClick = OnClickItem;
    }

    public void Init(params object[] _baseData)
    {
        // Null or empty input only hides Center; the previous ExChangeData and callback are not
        // cleared.
        if (_baseData == null || _baseData.Length == 0)
        {
            Center.SetActive(false);
        }
        else
        {
            Center.SetActive(true);

            if (_baseData.Length > 0)
            {
                // The 'as' casts leave the field null on a wrong type, and UpdateData then draws
                // nothing.
                ExChangeData = _baseData[0] as NetData.ExChangeData;
            }

            if (_baseData.Length > 1)
            {
                callbackSelect = _baseData[1] as Action<GameObject>;
            }


            this.UpdateData();
        }
    }

    public void UpdateData()
    {
        if (ExChangeData != null)
        {
            // Slot is created once from the prefab and reused on later refreshes, so repeated
            // UpdateData calls don't add extra children.
            if (SlotData == null)
            {
                SlotData = UIHelper.CreateChildObject<InventorySlot>(SlotDataParent, Resources.Load("UI/Administer/InventorySlot/InventorySlot") as GameObject);
                SlotData.transform.localPosition = Vector3.zero;
                SlotData.transform.localScale = Vector3.one * 0.8f;
            }

            // Equipment data takes precedence over item data when both are present.
            if (ExChangeData.EquipData != null)
            {
                SlotData.SetData(new InventorySlotInData(ExChangeData.EquipData), 0.9f, false, true, OnClickItem);
                SlotData.SetActiveCountLabel(0);
            }
            else if (ExChangeData.ItemData != null)
            {
                SlotData.SetData(new InventorySlotInData(ExChangeData.ItemData), 0.9f, false, true, OnClickItem);
                SlotData.SetActiveCountLabel(0);
            }

            if (SlotData != null && SlotData.InData != null)
            {
                NameLbl.text    = SlotData.InData.strName;
                // N0 adds group separators and drops decimals, e.g. 12345 becomes 12,345 under a
                // comma-grouping culture.
                CntLbl.text     = SlotData.InData.inInvenCount.ToString("N0");
            }

            LimitLevelLbl.text = SlotData.InData.LimitLevel.ToString();

            SellCostIcon.spriteName = UIHelper.GetCostTypeIcon(ExChangeData.eCostType);
            SellCostIcon.MakePixelPerfect();
            SellCostIcon.transform.localScale = Vector3.one * 0.5f;

            // For Exchange_Division listings CostValue is treated per unit and multiplied by the
            // count, e.g. 150 × 4 shows 600; every other type shows CostValue as is.
            SelectCostValueLbl.text = ExChangeData.eExchangeRegisterType == eExchangeRegisterType.Exchange_Division ? (ExChangeData.CostValue * SlotData.InData.inInvenCount).ToString("N0") : ExChangeData.CostValue.ToString("N0");

            // Bundle listings hide the per-unit cost pair; all other types show it with the same
            // cost icon and the unscaled CostValue.
            if (ExChangeData.eExchangeRegisterType == eExchangeRegisterType.Exchange_Bundle)
            {
                OneSellCostIcon.gameObject.SetActive(false);
                OneSelectCostValueLbl.gameObject.SetActive(false);
            }
            else
            {
                OneSellCostIcon.gameObject.SetActive(true);
                OneSelectCostValueLbl.gameObject.SetActive(true);
                OneSellCostIcon.spriteName = UIHelper.GetCostTypeIcon(ExChangeData.eCostType);
                OneSellCostIcon.MakePixelPerfect();
                OneSellCostIcon.transform.localScale = Vector3.one * 0.5f;
                OneSelectCostValueLbl.text = ExChangeData.CostValue.ToString("N0");
            }
        }
    }

    /// <summary>
    /// Null check lets prefabs without a selection sprite ignore highlight requests.
    /// </summary>
    public void SetSelect(bool _sel)
    {
        if(SelectSprite != null)
        {
            SelectSprite.gameObject.SetActive(_sel);
        }
    }

    /// <summary>
    /// Passes the row's own GameObject rather than the clicked one, so the callback receives the
    /// same object whether the row or the slot icon was clicked.
    /// </summary>
    private void OnClickItem(GameObject go)
    {
        if (callbackSelect != null) callbackSelect(gameObject);
    }
}
