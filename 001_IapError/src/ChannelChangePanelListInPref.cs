/*
 * One row of the channel list. SetData stores the channel and a selection callback and shows the
 * channel's number and state. A click on goCenter hands the row's GameObject back to the panel
 * through that callback.
 */
using UnityEngine;

public class ChannelChangePanelListInPref : MonoBehaviour
{
	public GameObject goCenter;
	public GameObject goSelectLine;
	public UILabel channelName;
	public UILabel channelState;

	NetData.ChannelInfo _inData;
	public NetData.ChannelInfo inData { get { return _inData; } }

	System.Action<GameObject> callbackThisItem;

	void Start()
	{
		// The listener is bound in Start, but it reacts only after SetData has stored a callback;
		// clicks before that do nothing.
		UIEventListener.Get(goCenter).onClick = OnClick_SelectItem;
	}

	public void SetActiveCenter(bool isActive)
	{
		goCenter.SetActive(isActive);
	}

	public void SetSelectLine(bool isActive)
	{
		goSelectLine.SetActive(isActive);
	}
	public void SetData(NetData.ChannelInfo data, System.Action<GameObject> callbackSelect)
	{
		_inData = data;
		callbackThisItem = callbackSelect;

		// Shows the channel id plus one, with thousands separators, inside the localized format;
		// for example, id 0 shows as 1.
		channelName.text = System.String.Format(Immortal<LowDataMgr>.instance.GetLocale(70337).title, ((uint)(_inData.ChannelId + 1)).ToString("N0"));
		channelState.text = UIHelper.GetChannelStateString(_inData.eState);
	}

	public void OnClick_SelectItem(GameObject go)
	{
		if (callbackThisItem != null)
			callbackThisItem(this.gameObject);
	}
}
