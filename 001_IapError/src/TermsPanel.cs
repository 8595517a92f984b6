/*
 * Terms-of-service consent panel with three agreement checkboxes. Init fills every label from the
 * locale table and wires the buttons: each check button flips its own flag, the all-agree button
 * sets all three, and SetCheck makes the check marks match the flags. The agreement button
 * succeeds only when all three flags are set. It then stores a per-login PlayerPrefs flag, runs
 * the callback passed as the first panel parameter once and closes. Otherwise it shows a toast.
 * LateInit clears the flags each time the panel opens, so consent is never carried over.
 */
using System;
using UnityEngine;

public class TermsPanel : UIBasePanel
{
	public GameObject AgreementBtn;

	public GameObject AllAgreementBtn;
	public GameObject GoWeb1Btn;
	public GameObject GoWeb2Btn;
	public GameObject GoWeb3Btn;
	public GameObject Check1Btn;
	public GameObject Check2Btn;
	public GameObject Check3Btn;
	public GameObject Check1;
	public GameObject Check2;
	public GameObject Check3;

	public UILabel TitleLbl;
	public UILabel GuideLbl;
	public UILabel Desc1Lbl;
	public UILabel Desc2Lbl;
	public UILabel Desc3Lbl;	
	
	/// <summary>
	/// Consent state for the three terms. It is reset in LateInit and drawn by SetCheck, which must
	/// run after any change.
	/// </summary>
	private bool IsCheck1;
	private bool IsCheck2;
	private bool IsCheck3;
	private Action _AgreementCallBack;
	public override void Init()
	{
		base.Init();

		AllAgreementBtn.transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(10011008).title;
		AgreementBtn.transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(70004).title;

		TitleLbl.text = Immortal<LowDataMgr>.instance.GetLocale(10011001).title;
		GuideLbl.text = Immortal<LowDataMgr>.instance.GetLocale(10011005).title;
		Desc1Lbl.text = Immortal<LowDataMgr>.instance.GetLocale(10011002).title;
		Desc2Lbl.text = Immortal<LowDataMgr>.instance.GetLocale(10011003).title;
		Desc3Lbl.text = Immortal<LowDataMgr>.instance.GetLocale(10011004).title;
		AgreementBtn.transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(10011006).title;

		UIEventListener.Get(AgreementBtn).onClick = delegate (GameObject sender)
		{
			Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1.0f);
			if (IsCheck1 && IsCheck2 && IsCheck3)
			{
				// The key is built from the stored LoginID; for example, "abc" gives
				// "abc_OnTermsKey" = 1, so consent is remembered per account on this device.
				PlayerPrefs.SetInt(string.Format("{0}_OnTermsKey", PlayerPrefs.GetString("LoginID")), 1);
				if (_AgreementCallBack != null) _AgreementCallBack();
				// The callback is dropped after use, so repeated clicks before the close cannot
				// run it twice.
				_AgreementCallBack = null;
        		Close();

			}
			else
        		Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(10011007).title);
		};

		UIEventListener.Get(AllAgreementBtn).onClick = delegate (GameObject sender)
		{
			Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1.0f);
			IsCheck1 = true;
			IsCheck2 = true;
			IsCheck3 = true;
			SetCheck();
		};

		UIEventListener.Get(Check1Btn).onClick = delegate (GameObject sender)
		{
			Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1.0f);
			IsCheck1 = !IsCheck1;
			SetCheck();
		};

		UIEventListener.Get(Check2Btn).onClick = delegate (GameObject sender)
		{
			Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1.0f);
			IsCheck2 = !IsCheck2;
			SetCheck();
		};

		UIEventListener.Get(Check3Btn).onClick = delegate (GameObject sender)
		{
			Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1.0f);
			IsCheck3 = !IsCheck3;
			SetCheck();
		};

		// The three link buttons only play a sound and open a fixed external page each; they do
		// not change any check state.
		UIEventListener.Get(GoWeb1Btn).onClick = delegate (GameObject sender)
		{
			Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1.0f);
			Application.OpenURL("http://community.example/terms/35");
		};


		UIEventListener.Get(GoWeb2Btn).onClick = delegate (GameObject sender)
		{
			Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1.0f);
			Application.OpenURL("http://community.example/terms/33");
		};


		UIEventListener.Get(GoWeb3Btn).onClick = delegate (GameObject sender)
		{
			Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1.0f);
			Application.OpenURL("http://community.example/terms/34");
		};
	}

	/// <summary>
	/// The back action closes this panel and reports PrevReturnType.Not to the caller.
	/// </summary>
	public override PrevReturnType Prev()
    {
		Close();
		return PrevReturnType.Not;
    }

    public override void LateInit()
    {
        base.LateInit();

		// The optional first parameter is the action to run after consent; anything that is not an
		// Action leaves it null.
		if (parameters.Length > 0) _AgreementCallBack = parameters[0] as Action;

		IsCheck1 = false;
		IsCheck2 = false;
		IsCheck3 = false;
		SetCheck();
    }

	private void SetCheck()
    {
		Check1.SetActive(IsCheck1);
		Check2.SetActive(IsCheck2);
		Check3.SetActive(IsCheck3);
    }
}
