/*
 * A confirmation popup for a purchase. It shows an item or equipment icon with its name, total
 * count and total cost, and offers one or two buttons that run caller-supplied callbacks. Init
 * wires the buttons and hides the second one. SetupInfo fills in the display, and SetupCB then
 * stores the callbacks, sets the button labels and shows the second button only when both
 * callbacks are given. Each callback runs at most once, because it is cleared before the panel
 * closes.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PopupBuyPanel : UIBasePanel
{
    public GameObject[] Button;
    public UILabel[] ButtonLabel;
    public GameObject ItemBase;
    public GameObject EquipBase;
    public UISprite ItemIcon;
    public UISprite EquipIcon;
    public UISprite CostIcon;
    public UILabel TitleLbl;
    public UILabel NameLbl;
    public UILabel QuestionLbl;
    public UILabel TotalCountTitleLbl;
    public UILabel TotalCountLbl;
    public UILabel TotalCostTitleLbl;
    public UILabel TotalCostLbl;
    

    //---------------------------------------------------------------------------------------
    System.Action Button1_CB;
    System.Action Button2_CB;


    /// <summary>
    /// Sets the fixed labels from locale data and hooks both buttons. It hides Button[1], so it
    /// must run before SetupCB, which may show it again.
    /// </summary>
    public override void Init()
    {
        base.Init();

        TitleLbl.text = LowDataMgr.instance.GetLocale(70044).title;
        QuestionLbl.text = LowDataMgr.instance.GetLocale(60121).title;
        TotalCountTitleLbl.text = "총 갯수";
        TotalCostTitleLbl.text = LowDataMgr.instance.GetLocale(60112).title;

        UIEventListener.Get(Button[0]).onClick = delegate (GameObject sender)
        {
            SoundHelper.instance.PlaySound("ui_main", "UI");

            // The callback is cleared after it runs, so any later close path cannot call it a
            // second time.
            if (Button1_CB != null)
                Button1_CB();
            Button1_CB = null;
            Close();
        };
        UIEventListener.Get(Button[1]).onClick = delegate (GameObject sender)
        {
            SoundHelper.instance.PlaySound("ui_main", "UI");

            if (Button2_CB != null)
                Button2_CB();
            Button2_CB = null;
            Close();
        };
        Button[1].gameObject.SetActive(false);
    }

    // 뒤로가기 버튼으로 닫히면 Cancel
    public override PrevReturnType Prev()
    {
        // Closing with back counts as pressing the second (cancel) button. Its callback runs once
        // and is cleared. Returning PrevReturnType.Not leaves the rest of the back handling to the
        // caller.
        if (Button2_CB != null)
            Button2_CB();
        Button2_CB = null;

        Close();
        return PrevReturnType.Not;
    }

    public void SetupInfo(ItemLowData.DataInfo itemTableInfo, ItemLowData.EquipmentInfo equipTableInfo
        , eCostType costType, int count, int totalCost)
    {
        ItemBase.SetActive(false);
        EquipBase.SetActive(false);
        // An item takes priority over equipment. If both are null, neither base is shown and
        // NameLbl keeps its old text.
        if (itemTableInfo != null)
        {
            ItemBase.SetActive(true);
            ItemIcon.spriteName = itemTableInfo.icon;
            ItemIcon.MakePixelPerfect();
            NameLbl.text = LowDataMgr.instance.GetLocale(itemTableInfo.itemName).title;
        }
        else if(equipTableInfo != null)
        {
            EquipBase.SetActive(true);
            EquipIcon.spriteName = equipTableInfo.icon;
            EquipIcon.MakePixelPerfect();
            NameLbl.text = LowDataMgr.instance.GetLocale(equipTableInfo.itemName).title;
        }

        // "N0" adds group separators and no decimals; for example, 12345 shows as "12,345" in
        // cultures that group with commas.
        TotalCountLbl.text = count.ToString("N0");
        TotalCostLbl.text = totalCost.ToString("N0");
        CostIcon.spriteName = UIHelper.GetCostTypeIcon(costType);
        CostIcon.MakePixelPerfect();
        CostIcon.transform.localScale = Vector3.one * 0.4f;
    }

    public void SetupCB(System.Action _Button1_CB, System.Action _Button2_CB = null, string Button1_Str="", string Button2_Str="")
    {
        Button1_CB = _Button1_CB;
        Button2_CB = _Button2_CB;

        // Only an exactly empty string falls back to the default locale label.
        if (Button1_Str != string.Empty)
            ButtonLabel[0].text = Button1_Str;
        else
            ButtonLabel[0].text = LowDataMgr.instance.GetLocale(70004).title;

        if (Button2_Str != string.Empty)
            ButtonLabel[1].text = Button2_Str;
        else
            ButtonLabel[1].text = LowDataMgr.instance.GetLocale(70005).title;

        // With two callbacks, Button[0] moves right to (110, -157) and Button[1] is shown. With
        // one callback, the layout set in Init stays.
        if (Button1_CB != null && Button2_CB != null)
        {
            Button[0].transform.localPosition = new Vector3(110, -157, 0);
            Button[1].gameObject.SetActive(true);
        }

        StartCoroutine(_SetPanelPos());
    }

    IEnumerator _SetPanelPos()
    {
        // Waits one frame before forcing z to -1000.
        yield return null;
        gameObject.transform.localPosition = new Vector3(0, 0, -1000);
    }

    public void ButtonPosChange()
    {
        // Swaps the two buttons' world positions; calling it twice restores them.
        Vector3 firstPos = Button[0].transform.position;
        Button[0].transform.position = Button[1].transform.position;
        Button[1].transform.position = firstPos;
    }
}
