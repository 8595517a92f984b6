/*
 * One selectable awakening option row: Init stores the owning panel and the data, shows the stat
 * text and clears the highlight, and a click reports the row back to the panel.
 */
using UnityEngine;

public class CharAwakeChoiceOptionObject : MonoBehaviour 
{
	public UILabel OptionLabel;
	public GameObject SelectSprite;

	private CharAwakePanel ParentPanel;
	public NetData.CharacterAwakeInfo MainData;

	void Awake()
	{
		// ParentPanel is set only in Init, so Init must run before the row can be clicked.
		UIEventListener.Get(gameObject).onClick = (GameObject obj)=>
		{
			ParentPanel.SelectOptionObject(this);
		};
	}

	public void Init(CharAwakePanel _CharAwakePanel, NetData.CharacterAwakeInfo Data, uint StatusType, float StatusValue)
	{
		ParentPanel = _CharAwakePanel;
		MainData = Data;
		OptionLabel.text = UIHelper.GetStatusStr(StatusType, StatusValue);
		SelectSprite.SetActive(false);
	}
}
