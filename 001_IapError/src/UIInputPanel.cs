using UnityEngine;
using System.Collections;
using System;

public class UIInputPanel : UIBasePanel
{
	public GameObject[] Button;
	public UILabel[] ButtonLabel;
	public UILabel NameLabel;
	public UILabel InfoLabel;
	public UIInput _uiInput;
	/// <summary>
	/// Cleared after each click, so a callback set by SetupCB runs at most once unless SetupCB is
	/// called again.
	/// </summary>
	System.Action					Button1_CB;
	System.Action<string>			Button2_CB;


	public override void Init ()
	{
		base.Init ();
		EventDelegate.Set (_uiInput.onSubmit, onSubmit);
		UIEventListener.Get (Button [0]).onClick = delegate {
			Immortal<SoundHelper>.instance.PlaySound ("ui_cancel", "UI", 1f);
			if (Button1_CB != null)
				Button1_CB ();
			Button1_CB = null;
			Close ();
		};
		// The confirm button hands the input's current text to the callback before clearing it and
		// closing.
		UIEventListener.Get (Button [1]).onClick = delegate {
			Immortal<SoundHelper>.instance.PlaySound ("ui_main", "UI", 1f);
			if (Button2_CB != null)
				Button2_CB (_uiInput.value);
			Button2_CB = null;
			Close ();
		};
	}


	public void SetupText (string _InfoStr, string _NameStr = "")
	{
		InfoLabel.text = _InfoStr;
		// An empty name leaves the label's earlier text in place; SetupCB treats empty button
		// strings the same way.
		if (_NameStr != string.Empty)
			NameLabel.text = _NameStr;
	}


	public void SetupCB (System.Action _Button1_CB , System.Action<string> _Button2_CB = null, string Button1_Str = "", string Button2_Str = "")
	{
		Button1_CB = _Button1_CB;
		Button2_CB = _Button2_CB;
		if (Button1_Str != string.Empty)
			ButtonLabel [0].text = Button1_Str;
		if (Button2_Str != string.Empty)
			ButtonLabel [1].text = Button2_Str;
		// The position is applied on the next frame, after this call returns.
		StartCoroutine (_SetPanelPos ());
	}


	IEnumerator _SetPanelPos()
	{
		yield return null; //因為介面被 UIFitWindow 覆蓋到 所以只好這樣解
		gameObject.transform.localPosition = new Vector3 (0f, 0f, -1000f);
	}


	void onSubmit()
	{
		// Submitting adds a line break rather than confirming, so only the second button returns
		// the text.
		_uiInput.value += "\n";
	}

}
