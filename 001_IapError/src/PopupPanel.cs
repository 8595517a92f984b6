/*
 * A one- or two-button confirm popup. Init wires the click handlers once; callers then use
 * SetupText and SetupCB, which store the callbacks, set labels, reveal the second button only when
 * both callbacks exist, and reposition the panel a frame later. Each button closes the panel, then
 * runs its callback once and clears it.
 */
using UnityEngine;

public class PopupPanel : UIBasePanel
{
    public GameObject[] Button;
    public GameObject CloseBtn;
    public UILabel[] ButtonLabel;
    public UILabel NameLabel;
    public UILabel InfoLabel;

    private System.Action Button1_CB;
    private System.Action Button2_CB;

    /// <summary>
    /// Set by SetupCB; Prev reads it and it drives CloseBtn visibility.
    /// </summary>
    private bool UseCloseBtn = true;

    public override void Init()
    {
        base.Init();

        UIEventListener.Get(Button[0]).onClick = (sender) =>
        {
            Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");
            // Close runs before the callback, and clearing afterwards means a repeated click does
            // nothing until SetupCB supplies a new one.
            this.Close();
            if (Button1_CB != null)
                Button1_CB();
            Button1_CB = null;
        };

        UIEventListener.Get(Button[1]).onClick = (sender) =>
        {
            Immortal<SoundHelper>.instance.PlaySound("ui_cancel", "UI");
            this.Close();
            if (Button2_CB != null)
                Button2_CB();
            Button2_CB = null;
        };

        if (CloseBtn != null)
        {
            // Only closes; neither callback runs.
            UIEventListener.Get(CloseBtn).onClick = (sender) =>
            {
                Immortal<SoundHelper>.instance.PlaySound("ui_cancel", "UI");
                this.Close();
            };
        }

        // Starts hidden; SetupCB reveals it when both callbacks are given.
        this.Button[1].gameObject.SetActive(false);
    }

    public override PrevReturnType Prev()
    {
        if (!UseCloseBtn)
        {
            return PrevReturnType.Not;
        }

        return base.Prev();
    }

    public void SetupText(string _InfoStr, string _NameStr = "")
    {
        this.InfoLabel.text = _InfoStr;

        if (string.IsNullOrEmpty(_NameStr) == false)
        {
            this.NameLabel.text = _NameStr;
        }
        else
        {
            // An empty or null name falls back to locale entry 70044.
            this.NameLabel.text = Immortal<LowDataMgr>.instance. GetLocale(70044).title;
        }
    }

    public void SetupCB(System.Action _Button1_CB, System.Action _Button2_CB = null, string Button1_Str = "", string Button2_Str = "", bool useclosebtn = true)
    {
        Button1_CB = _Button1_CB;
        Button2_CB = _Button2_CB;
        if (Button1_Str != string.Empty)
            ButtonLabel[0].text = Button1_Str;
        else
            ButtonLabel[0].text = Immortal<LowDataMgr>.instance. GetLocale(70004).title;

        if (Button2_Str != string.Empty)
            ButtonLabel[1].text = Button2_Str;
        else
            ButtonLabel[1].text = Immortal<LowDataMgr>.instance. GetLocale(70005).title;

        // With both callbacks the first button moves to (110, -133, 0); with one callback nothing
        // is moved or hidden here.
        if (Button1_CB != null && Button2_CB != null)
        {
            Button[0].transform.localPosition = new Vector3(110, -133, 0);
            Button[1].gameObject.SetActive(true);
        }
        UseCloseBtn = useclosebtn;
        if (CloseBtn != null)
            CloseBtn.SetActive(UseCloseBtn);
        StartCoroutine(_SetPanelPos());
    }


    System.Collections.IEnumerator _SetPanelPos()
    {
        // Waits one frame, then places the panel at the origin with z -1000, after any positioning
        // done in the frame SetupCB ran.
        yield return null;

        gameObject.transform.localPosition = new Vector3(0f, 0f, -1000f);
    }

    public void ButtonPosChange()
    {
        // Swaps the world positions of the two buttons.
        Vector3 vTemp = Button[0].transform.position;
        Button[0].transform.position = Button[1].transform.position;
        Button[1].transform.position = vTemp;
    }

    public void SetBtnPos(Vector3 okPos,Vector3 cancelPos)
    {
        Button[0].transform.localPosition = okPos;
        Button[1].transform.localPosition = cancelPos;
    }
}
