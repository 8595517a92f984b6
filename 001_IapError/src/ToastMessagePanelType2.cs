/*
 * A toast whose display style is picked by the caller. LateInit stores the message and an optional
 * y position (default -121) and applies the position one frame later. The caller must then call
 * SetToastMessage, which restarts _Play. _Play shows the text in the requested style, then starts
 * the fade tween, whose end calls Finish to hide the panel.
 */
using System.Collections;
using UnityEngine;

public class ToastMessagePanelType2 : UIBasePanel
{
	public TweenAlpha _TweenAlpha;
	public UISprite Center;
	public UILabel MessageLbl;
	private Coroutine PlayCor;

	private string msg = string.Empty;
	private float fYPos = -121.0f;

	public enum ToastMessageType
	{
		Normal,
		Spread,
		CountDown,
	}
	private ToastMessageType eToastMessageType;

	public override void Init()
	{
		base.Init();
	}

	public override void LateInit()
	{
		base.LateInit();

		// The background stays invisible until _Play runs, so the toast shows nothing before
		// SetToastMessage is called.
		Center.alpha = 0.0f;

		if (parameters == null || parameters.Length == 0)
		{
			Finish();
			return;
		}

		msg = (string)parameters[0];

		fYPos = -121.0f;
		if (parameters.Length > 1)
			fYPos = (float)parameters[1];

		StartCoroutine(_SetPanelPos());
	}

	private IEnumerator _SetPanelPos()
    {
		yield return null;
		gameObject.transform.localPosition = new Vector3(0.0f, fYPos, 0.0f);
    }

	private void Finish()
	{
		Hide();
		MessageLbl.text = string.Empty;
	}

	public void SetToastMessage(ToastMessageType type, float duration)
	{
		eToastMessageType = type;
		// Any running play coroutine is stopped first, so only one sequence drives the label and
		// tween.
		if (PlayCor != null) StopCoroutine(PlayCor);
		PlayCor = null;
		_TweenAlpha.enabled = false;
		PlayCor = StartCoroutine(_Play(duration));
	}

	private IEnumerator _Play(float duration)
	{
		yield return null;

		Center.alpha = 1.0f;

		if (eToastMessageType == ToastMessageType.CountDown)
		{
			// In CountDown, msg is a format string filled with the seconds left; a duration of 3.4
			// rounds to 3 and shows 3, 2, 1, one second each, with no extra wait before the fade.
			int allCount = Mathf.RoundToInt(duration);

			for (int i = 0; i < allCount; i++)
			{
				MessageLbl.text = string.Format(msg, (allCount - i));

				yield return new WaitForSeconds(1.0f);
			}
		}
		else
		{
			MessageLbl.text = msg;

			switch (eToastMessageType)
			{
				case ToastMessageType.Spread:
					{
						float scale = 0.0f;
						while (scale < 1.0f)
						{
							// Spread widens the background from 0 at 20 units per second, taking
							// about 0.05 s. The scale can overshoot 1, so it is set back to 1
							// below.
							scale += Time.deltaTime * 20.0f;
							Center.transform.localScale = new Vector3(scale, 1.0f, 1.0f);

							yield return null;
						}
					}
					break;
			}

			Center.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
			yield return new WaitForSeconds(duration);
		}

		_TweenAlpha.ResetToBeginning();
		_TweenAlpha.PlayForward();
		_TweenAlpha.SetOnFinished(new EventDelegate.Callback(Finish));
	}

	void OnDisable()
	{
		MessageLbl.text = string.Empty;
	}
}
