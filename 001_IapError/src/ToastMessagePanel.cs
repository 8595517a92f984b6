/*
 * Shows the string given as the first parameter, sizes the background to the label plus 50 in each
 * dimension, restarts every alpha tween and moves the panel to a fixed spot. With no parameter it
 * hides, and OnDisable clears the text.
 */
using UnityEngine;

public class ToastMessagePanel : UIBasePanel
{
	public TweenAlpha[] _TweenAlpha;
	public UISprite Back;
	public UILabel infoLabel;

	public override void Init()
	{
		base.Init();
	}

	public override void LateInit()
	{
		base.LateInit();

		if (parameters == null || parameters.Length == 0)
		{
			Hide();
			infoLabel.text = string.Empty;
			return;
		}

		infoLabel.text = (string)parameters[0];

		Back.width = infoLabel.width + 50;
		Back.height = infoLabel.height + 50;


		for (int i = 0; i < _TweenAlpha.Length; i++)
		{
			_TweenAlpha[i].ResetToBeginning();
			_TweenAlpha[i].PlayForward();
		}

		transform.localPosition = new Vector3(0.0f, -121.0f, 0.0f);
	}

	void OnDisable()
	{
		infoLabel.text = string.Empty;
	}
}
