/*
 * Shows a scrolling list of event combination entries, lets the player claim a reward for each
 * one, and refreshes the rows after a successful claim. Init fills the static labels. LateInit,
 * run by the parent panel when this tab is opened, copies the combination table into
 * ListEventAlphabet and builds or rebuilds a paging list over it. The pager calls PagingCallBack
 * for each row, which gives the row its entry plus the claim callback. OnEnable and OnDisable add
 * and remove an "OnGetAlphabet" listener, so an outside broadcast can trigger the same row refresh
 * as a claim.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class EventAlphabetPanel : MonoBehaviour
{
	private EventPanel _Parent;

	public GameObject Center;

	public UILabel AlphabetTitleLbl;

	public UILabel DateLbl;

	public UILabel DescLbl;

	public UIScrollView EventAlphabetScrollView;

	public UIGrid EventAlphabetGrid;

	public GameObject EventAlphabetContentPref;

	private ObjectPaging EventAlphabetPaging;

	private List<EventLowData.EventCombinationInfo> ListEventAlphabet = new List<EventLowData.EventCombinationInfo>();

	public void Init()
	{
		this.DescLbl.text = Immortal<LowDataMgr>.instance.GetLocale(70397u).title;
		// The title and date labels are filled only when manager entry 20001 exists; otherwise
		// they keep whatever text the prefab holds.
		EventLowData.EventManagerInfo eventManager = Immortal<LowDataMgr>.instance.GetEventManager(20001u);
		if (eventManager != null)
		{
			this.AlphabetTitleLbl.text = Immortal<LowDataMgr>.instance.GetLocale(eventManager.eventLocale).title;
			this.DateLbl.text = string.Format("{0} ~ {1}", eventManager.sDate, eventManager.eDate);
		}
	}

	public void SetParent(EventPanel parent)
	{
		this._Parent = parent;
	}

	public void LateInit(params object[] param)
	{
		this.CreateList(true);
	}

	private void CreateList(bool _repos = true)
	{
		this.ListEventAlphabet.Clear();
		List<EventLowData.EventCombinationInfo> eventCombinationInfoList = Immortal<LowDataMgr>.instance.GetEventCombinationInfoList();
		for (int i = 0; i < eventCombinationInfoList.Count; i++)
		{
			this.ListEventAlphabet.Add(eventCombinationInfoList[i]);
		}
		// The scroll panel is put back at its origin before the rows are rebuilt, so an offset
		// left from an earlier visit does not carry over into the new list.
		if (this.EventAlphabetScrollView.transform.localPosition != Vector3.zero)
		{
			this.EventAlphabetScrollView.SetPanelPos(Vector3.zero);
		}
		// The pager is created on the first call only; later calls reuse it and just rebuild for
		// the current entry count.
		if (this.EventAlphabetPaging == null)
		{
			this.EventAlphabetPaging = ObjectPaging.CreatePagingPanel(this.EventAlphabetScrollView.gameObject, this.EventAlphabetGrid.gameObject, this.EventAlphabetContentPref, 1, 5, this.ListEventAlphabet.Count, 1f, new Action<int, GameObject>(this.PagingCallBack), ObjectPaging.eScrollType.Vertical, false);
		}
		else
		{
			this.EventAlphabetPaging.NowCreate(this.ListEventAlphabet.Count);
		}
		if (_repos)
		{
			this.EventAlphabetScrollView.enabled = true;
			this.EventAlphabetScrollView.ResetPosition();
			// Scrolling is switched on only long enough for ResetPosition to work, then stays
			// enabled only with three or more entries.
			this.EventAlphabetScrollView.enabled = (this.ListEventAlphabet.Count > 2);
			this.EventAlphabetScrollView.Press(false);
		}
	}

	private void PagingCallBack(int idx, GameObject sender)
	{
		EventAlphabetContent component = sender.GetComponent<EventAlphabetContent>();
		// A row index past the end of the list gets Init(null) instead of an entry and callback.
		if (this.ListEventAlphabet.Count > idx)
		{
			Action<EventAlphabetContent> recvHandler = new Action<EventAlphabetContent>(this.GetRewardEventAlphabetCallBack);
			component.Init(new object[]
			{
				this.ListEventAlphabet[idx],
				recvHandler
			});
		}
		else
		{
			component.Init(null);
		}
	}

	private void GetRewardEventAlphabetCallBack(EventAlphabetContent content)
	{
		if (content == null || content.GetConbinationInfo == null)
		{
			return;
		}
		// There are three outcomes: at max reward a toast is shown, if claimable a server request
		// is sent, and otherwise a different toast is shown.
		if (content.IsMaxReward)
		{
			Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70408u).title);
		}
		else if (content.IsGetReward())
		{
			Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
			Immortal<MClient>.instance.EventCombinationReward(content.GetConbinationInfo.recipeIdx, 1u, delegate(object message)
			{
				Immortal<UIMgr>.instance.ShowIndicatorPanel(false);
				// On a ResError the indicator is hidden and nothing else happens, so there is no
				// success toast and no refresh.
				if (message is darkload_common_info.ResError)
				{
					return;
				}
				Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70391u).title);
				this.OnGetAlphabet(null);
			});
		}
		else
		{
			Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70393u).title);
		}
	}

	/// <summary>
	/// Redraws the pager for the current count; ListEventAlphabet is not re-read from LowDataMgr
	/// here.
	/// </summary>
	private void OnGetAlphabet(object param)
	{
		if (this.EventAlphabetPaging != null)
		{
			this.EventAlphabetPaging.NowCreate(this.ListEventAlphabet.Count);
		}
	}

	private void OnEnable()
	{
		Singleton<EventListner>.instance.RegisterListner("OnGetAlphabet", new Action<object>(this.OnGetAlphabet));
	}

	private void OnDisable()
	{
		Singleton<EventListner>.instance.RemoveEvent("OnGetAlphabet", new Action<object>(this.OnGetAlphabet));
	}
}
