/*
 * A two-button confirm popup that also shows a cost icon and amount. Button 1 runs the confirm
 * callback; button 2, the close button and back navigation all run the cancel callback. Each path
 * invokes its callback once, clears it, then closes the panel. SetupCB stores the callbacks and
 * repositions the panel a frame later; SetCost fills in the price.
 */
using UnityEngine;

public class PopupPanel_AssetBtn : UIBasePanel
{
    public GameObject[] Button;
    public GameObject btn_Close;
    public UILabel NameLabel;
    public UILabel InfoLabel;

    public UILabel label_Cancel;
    public UISprite sprCostIcon;
    public UILabel label_CostValue;

    private System.Action Button1_CB;
    private System.Action Button2_CB;

    private Vector3 vDefalutIconScale = new Vector3(0.6f, 0.6f, 0.6f);


    public override void Init()
    {
        base.Init();

        label_Cancel.text = Immortal<LowDataMgr>.instance.GetLocale(70005).title;

        UIEventListener.Get(Button[0]).onClick = (sender) =>
        {
            Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");
            // Here the callback runs before Close, the reverse of PopupPanel.
            if (Button1_CB != null)
                Button1_CB();
            Button1_CB = null;

            this.Close();
        };

        UIEventListener.Get(Button[1]).onClick = (sender) =>
        {
            Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");
            if (Button2_CB != null)
                Button2_CB();
            Button2_CB = null;

            this.Close();
        };

        UIEventListener.Get(btn_Close).onClick = (sender) =>
        {
            Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");
            if (Button2_CB != null)
                Button2_CB();
            Button2_CB = null;

            this.Close();
        };
    }

    /// <summary>
    /// Back takes the cancel path and closes the panel itself, then returns Not.
    /// </summary>
    public override PrevReturnType Prev()
    {
        if (Button2_CB != null)
            Button2_CB();
        Button2_CB = null;

        Close();
        return PrevReturnType.Not;
    }

    public void SetupText(string strDesc, string _NameStr = "")
    {
        InfoLabel.text = strDesc;

        // An empty name leaves NameLabel with its current text; no default is applied.
        if (_NameStr != string.Empty)
            NameLabel.text = _NameStr;
    }

    public void SetupCB(System.Action _Button1_CB, System.Action _Button2_CB = null)
    {
        Button1_CB = _Button1_CB;
        Button2_CB = _Button2_CB;

        StartCoroutine(_SetPanelPos());
    }



    public void SetCost(eCostType eCostType, uint nCostValue)
    {
        sprCostIcon.spriteName = UIHelper.GetCostTypeIcon(eCostType);
        // "N0" adds group separators and no decimals, e.g. 12500 becomes "12,500" in a culture
        // using commas.
        label_CostValue.text = nCostValue.ToString("N0");
        sprCostIcon.MakePixelPerfect();
        // Set after MakePixelPerfect so the icon ends at the fixed 0.6 scale.
        sprCostIcon.transform.localScale = vDefalutIconScale;
    }


    System.Collections.IEnumerator _SetPanelPos()
    {
        yield return null;

        gameObject.transform.localPosition = new Vector3(0f, 0f, -1000f);
    }

    public void ButtonPosChange()
    {
        Vector3 vTemp = Button[0].transform.position;
        Button[0].transform.position = Button[1].transform.position;
        Button[1].transform.position = vTemp;
    }
}
