/*
 * Shows one finished trade in the history list. Init takes an argument array whose first element
 * is the trade record and calls UpdateData. UpdateData creates an inventory slot the first time,
 * then fills the name, count, level, cost and trade time. Unlike the listing row it wires no click
 * handling, so these rows are display-only.
 */
using UnityEngine;
using UnityEngine_UI = UnityEngine.UI;
using System;

public class ExChangeHistoryContent : MonoBehaviour
{
    public GameObject Center;

    public GameObject SlotDataParent;         //데이터

    public UISprite GetCostIcon;

    public UILabel NameLbl;
    public UILabel CntLbl;
    public UILabel LimitLevelLbl;
    public UILabel GetCostValueLbl;
    public UILabel TradeTimeLbl;

    public InventorySlot SlotData;            //데이터


    private NetData.ExChangeData    ExChangeData;

    public NetData.ExChangeData GetExChangeData
    {
        get { return ExChangeData; }
    }


    // Use this for initialization
    public void Init(params object[] _baseData)
    {
        // Empty input only hides Center; the last record stays in ExChangeData.
        if (_baseData == null || _baseData.Length == 0)
        {
            Center.SetActive(false);
        }
        else
        {
            Center.SetActive(true);

            if (_baseData.Length > 0)
            {
                ExChangeData = _baseData[0] as NetData.ExChangeData;
            }

            this.UpdateData();
        }
    }

    public void UpdateData()
    {
        if (ExChangeData != null)
        {
            if (SlotData == null)
            {
                // Created once under SlotDataParent at 0.8 scale and reused when a pooled row is
                // refreshed.
                SlotData = UIHelper.CreateChildObject<InventorySlot>(SlotDataParent, Resources.Load("UI/Administer/InventorySlot/InventorySlot") as GameObject);
                SlotData.transform.localPosition = Vector3.zero;
                SlotData.transform.localScale = Vector3.one * 0.8f;
            }

            if (ExChangeData.EquipData != null)
            {
                // No click callback is passed here, unlike the listing row.
                SlotData.SetData(new InventorySlotInData(ExChangeData.EquipData), 0.9f, false, true);
                SlotData.SetActiveCountLabel(0);
            }
            else if (ExChangeData.ItemData != null)
            {
                SlotData.SetData(new InventorySlotInData(ExChangeData.ItemData), 0.9f, false, true);
                SlotData.SetActiveCountLabel(0);
            }

            LimitLevelLbl.text = SlotData.InData.LimitLevel.ToString();

            CntLbl.text = SlotData.InData.inInvenCount.ToString("N0");

            if (SlotData != null && SlotData.InData != null)
            {
                NameLbl.text = SlotData.InData.strName;
            }

            GetCostIcon.spriteName = UIHelper.GetCostTypeIcon(ExChangeData.eCostType);
            GetCostIcon.MakePixelPerfect();
            GetCostIcon.transform.localScale = Vector3.one * 0.5f;


            // Shows CostValue unscaled, whatever the register type.
            GetCostValueLbl.text = ExChangeData.CostValue.ToString("N0");



            // Cleared first so an unparseable strDate leaves the label blank instead of showing a
            // previous row's time.
            TradeTimeLbl.text = string.Empty;
            DateTime CheckTime = DateTime.Now;
            if (DateTime.TryParse(ExChangeData.strDate, out CheckTime))
            {
                // Date goes on the first line and the zero-padded time on the second, e.g. 9:05:03
                // renders as 09, 05 and 03.
                TradeTimeLbl.text = string.Format("{0}년 {1}월 {2}일\n{3:00}시 {4:00}분 {5:00}초", CheckTime.Year, CheckTime.Month, CheckTime.Day, CheckTime.Hour, CheckTime.Minute, CheckTime.Second);
            }
        }
    }
}
