/*
 * A popup with up to three buttons. Init wires the click handlers once; SetupCB stores one
 * callback per button, shows only the buttons that have one, lays them out in a row, and
 * repositions the panel a frame later. Every button closes the panel, then runs its callback once
 * and clears it. The optional close button only closes, and Prev blocks back navigation when
 * SetupCB disabled the close button.
 */
using UnityEngine;

public class PopupThreeBtnPanel : UIBasePanel
{
    public GameObject[] Button;
    public GameObject CloseBtn;
    public UILabel[] ButtonLabel;
    public UILabel NameLabel;
    public UILabel InfoLabel;

    private System.Action Button1_CB;
    private System.Action Button2_CB;
    private System.Action Button3_CB;

    /// <summary>
    /// True until SetupCB says otherwise, so back navigation works by default.
    /// </summary>
    private bool UseCloseBtn = true;

    public override void Init()
    {
        base.Init();

        UIEventListener.Get(Button[0]).onClick = (sender) =>
        {
            Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");
            // Close comes before the callback; clearing afterwards means a second click runs
            // nothing until SetupCB is called again.
            this.Close();
            if (Button1_CB != null)
                Button1_CB();
            Button1_CB = null;
        };

        UIEventListener.Get(Button[1]).onClick = (sender) =>
        {
            Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");
            this.Close();
            if (Button2_CB != null)
                Button2_CB();
            Button2_CB = null;
        };

        UIEventListener.Get(Button[2]).onClick = (sender) =>
        {
            Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");
            this.Close();
            if (Button3_CB != null)
                Button3_CB();
            Button3_CB = null;
        };


        if (CloseBtn != null)
        {
            // None of the three callbacks runs when this is pressed.
            UIEventListener.Get(CloseBtn).onClick = (sender) =>
            {
                Immortal<SoundHelper>.instance.PlaySound("ui_cancel", "UI");
                this.Close();
            };
        }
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
            this.NameLabel.text = Immortal<LowDataMgr>.instance.GetLocale(70044).title;
        }
    }

    public void SetupCB(System.Action _Button1_CB ,System.Action _Button2_CB = null,System.Action _Button3_CB = null, string Button1_Str = "", string Button2_Str = "",string Button3_Str ="", bool useclosebtn = true)
    {
        Button1_CB = _Button1_CB;
        Button2_CB = _Button2_CB;
        Button3_CB = _Button3_CB;
        // An empty label string falls back to a locale default; the second and third buttons share
        // entry 70005.
        if (Button1_Str != string.Empty)
            ButtonLabel[0].text = Button1_Str;
        else
            ButtonLabel[0].text = Immortal<LowDataMgr>.instance.GetLocale(70004).title;

        if (Button2_Str != string.Empty)
            ButtonLabel[1].text = Button2_Str;
        else
            ButtonLabel[1].text = Immortal<LowDataMgr>.instance.GetLocale(70005).title;

        if (Button3_Str != string.Empty)
            ButtonLabel[2].text = Button3_Str;
        else
            ButtonLabel[2].text = Immortal<LowDataMgr>.instance.GetLocale(70005).title;

        // A button is shown only when it has a callback, so passing null hides it.
        Button[0].SetActive(Button1_CB != null);
        Button[1].SetActive(Button2_CB != null);
        Button[2].SetActive(Button3_CB != null);

        // Only three layouts set x: all three at -200, 0, 200; buttons 1 and 2 at -150 and 150;
        // button 1 alone at 0. Other mixes, such as buttons 1 and 3, keep the x the buttons
        // already had; y and z are always kept.
        if (Button1_CB != null && Button2_CB != null && Button3_CB != null)
        {
            Button[0].transform.localPosition = new Vector3(-200, Button[0].transform.localPosition.y, Button[0].transform.localPosition.z);
            Button[1].transform.localPosition = new Vector3(0, Button[1].transform.localPosition.y, Button[1].transform.localPosition.z);
            Button[2].transform.localPosition = new Vector3(200, Button[2].transform.localPosition.y, Button[2].transform.localPosition.z);
        }
        else if (Button1_CB != null && Button2_CB != null && Button3_CB == null)
        {
            Button[0].transform.localPosition = new Vector3(-150, Button[0].transform.localPosition.y, Button[0].transform.localPosition.z);
            Button[1].transform.localPosition = new Vector3(150, Button[1].transform.localPosition.y, Button[1].transform.localPosition.z);
        }
        else if (Button1_CB != null && Button2_CB == null && Button3_CB == null)
        {
            Button[0].transform.localPosition = new Vector3(0, Button[0].transform.localPosition.y, Button[0].transform.localPosition.z);
        }

        // Stored for Prev and used to show or hide CloseBtn.
        UseCloseBtn = useclosebtn;
        if (CloseBtn != null)
            CloseBtn.SetActive(UseCloseBtn);

        StartCoroutine(_SetPanelPos());
    }

    System.Collections.IEnumerator _SetPanelPos()
    {
        // Waits one frame, then puts the panel at the origin with z -1000, after any positioning
        // done in the frame SetupCB ran.
        yield return null;

        gameObject.transform.localPosition = new Vector3(0f, 0f, -1000f);
    }
}
