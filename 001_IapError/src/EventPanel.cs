/*
 * Hosts a tabbed event screen. Each tab opens one sub-panel: new/return attendance, normal
 * attendance, event attendance, relay, alphabet or repeat quest. On LateInit, the tab strip is
 * rebuilt from the attendance records the player has and from the event entries whose start and
 * end times include now. The screen closes with a toast if no tab qualifies. Each tab object is
 * named after its enum value; clicks parse that name back to pick the tab, highlight it and show
 * the matching EventPanelGroup entry. Attendance tabs show a NewMark until they are opened on the
 * current day, and that day is tracked per nickname in PlayerPrefs.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class EventPanel : UIBasePanel
{
	/// <summary>
	/// The enum order is used as the index into EventPanelGroup, and the names are used as tab
	/// object names. None means that no tab is chosen.
	/// </summary>
	public enum EventMainTabType
	{
		NewReturnAttendance,
		Attendance,
		EventAttendance,
		Relay,
		Alphabet,
		RepeatQuest,
		None
	}

	/// <summary>
	/// Takes the first tab built while it is still None; after that, only tab clicks change it.
	/// </summary>
	[HideInInspector]
	private EventPanel.EventMainTabType eEventMainTabType = EventPanel.EventMainTabType.None;

	public NewReturnAttendanceEventPanel newReturnAttendanceEventPanel;

	public AttendanceEventPanel attendanceEventPanel;

	public EventAttendanceEventPanel eventAttendanceEventPanel;

	public EventRelayPanel eventRelayPanel;

	public EventAlphabetPanel eventAlphabetPanel;

	public EventRepeatQuestPanel eventRepeatQuestPanel;

	/// <summary>
	/// Holds one group per tab type, indexed by (int)EventMainTabType, so the array order must
	/// follow the enum.
	/// </summary>
	public GameObject[] EventPanelGroup;

	public GameObject EventMainTabPref;

	public UIScrollView EventMainTabScrollView;

	public UIGrid EventMainTabGrid;

	public GameObject BackBtn;

	public UILabel TitleLbl;

	public UILabel GuideLbl;

	private List<GameObject> ListMainTab = new List<GameObject>();

	public override void Init()
	{
		base.Init();
		this.TitleLbl.text = Immortal<LowDataMgr>.instance.GetLocale(38029u).title;
		this.GuideLbl.text = Immortal<LowDataMgr>.instance.GetLocale(70138u).title;
		// The back button plays the cancel sound and steps the UI back by one.
		UIEventListener.Get(this.BackBtn).onClick = delegate(GameObject sender)
		{
			Immortal<SoundHelper>.instance.PlaySound("ui_cancel", "UI", 1f);
			Immortal<UIMgr>.instance.Prev(1);
		};
	}

	private void InitMainTablList()
	{
		// Tabs from an earlier build are destroyed before the strip is rebuilt, so repeated
		// LateInit calls do not stack tabs.
		for (int i = 0; i < this.ListMainTab.Count; i++)
		{
			UnityEngine.Object.Destroy(this.ListMainTab[i]);
		}
		this.ListMainTab.Clear();
		List<EventPanel.EventMainTabType> list = new List<EventPanel.EventMainTabType>();
		AttendanceType attendanceType = AttendanceType.New;
		List<NetData.AttendanceData> listAttendanceData = Immortal<NetData>.instance._listAttendanceData.ListAttendanceData;
		if (listAttendanceData != null)
		{
			// Sorts the shared NetData list in place by ChackType. Because the order is ascending,
			// a type 1 record is checked before a type 2 one. Once NewReturnAttendance is added,
			// the branch is skipped, so if both exist the tab is labelled as New.
			listAttendanceData.Sort((NetData.AttendanceData tmp1, NetData.AttendanceData tmp2) => tmp1.ChackType.CompareTo(tmp2.ChackType));
			for (int i = 0; i < listAttendanceData.Count; i++)
			{
				if (!list.Contains(EventPanel.EventMainTabType.NewReturnAttendance))
				{
					if (listAttendanceData[i].ChackType == 1)
					{
						attendanceType = AttendanceType.New;
						list.Add(EventPanel.EventMainTabType.NewReturnAttendance);
					}
					else if (listAttendanceData[i].ChackType == 2)
					{
						attendanceType = AttendanceType.Reture;
						list.Add(EventPanel.EventMainTabType.NewReturnAttendance);
					}
				}
				if (!list.Contains(EventPanel.EventMainTabType.Attendance) && listAttendanceData[i].ChackType == 3)
				{
					list.Add(EventPanel.EventMainTabType.Attendance);
				}
				if (!list.Contains(EventPanel.EventMainTabType.EventAttendance) && listAttendanceData[i].ChackType == 4)
				{
					list.Add(EventPanel.EventMainTabType.EventAttendance);
				}
			}
		}
		// Relay is added only when the event id is nonzero, its manager entry exists, and now
		// falls strictly between sDate and eDate. DateTime.Parse throws on a date string it cannot
		// read.
		if (Immortal<NetData>.instance._relayEventInfo.EventId != 0u)
		{
			EventLowData.EventManagerInfo eventManager = Immortal<LowDataMgr>.instance.GetEventManager(Immortal<NetData>.instance._relayEventInfo.EventId);
			if (eventManager != null)
			{
				DateTime d = DateTime.Parse(eventManager.sDate);
				DateTime d2 = DateTime.Parse(eventManager.eDate);
				if ((d2 - DateTime.Now).TotalSeconds > 0.0 && (DateTime.Now - d).TotalSeconds > 0.0)
				{
					list.Add(EventPanel.EventMainTabType.Relay);
				}
			}
		}
		// The same window test is applied to the fixed entries that the Alphabet (20001) and
		// RepeatQuest (50001) tabs use.
		if (!list.Contains(EventPanel.EventMainTabType.Alphabet))
		{
			EventLowData.EventManagerInfo eventManager2 = Immortal<LowDataMgr>.instance.GetEventManager(20001u);
			if (eventManager2 != null)
			{
				DateTime d3 = DateTime.Parse(eventManager2.sDate);
				DateTime d4 = DateTime.Parse(eventManager2.eDate);
				if ((d4 - DateTime.Now).TotalSeconds > 0.0 && (DateTime.Now - d3).TotalSeconds > 0.0)
				{
					list.Add(EventPanel.EventMainTabType.Alphabet);
				}
			}
		}
		if (!list.Contains(EventPanel.EventMainTabType.RepeatQuest))
		{
			EventLowData.EventManagerInfo eventManager3 = Immortal<LowDataMgr>.instance.GetEventManager(50001u);
			if (eventManager3 != null)
			{
				DateTime d5 = DateTime.Parse(eventManager3.sDate);
				DateTime d6 = DateTime.Parse(eventManager3.eDate);
				if ((d6 - DateTime.Now).TotalSeconds > 0.0 && (DateTime.Now - d5).TotalSeconds > 0.0)
				{
					list.Add(EventPanel.EventMainTabType.RepeatQuest);
				}
			}
		}
		// The order of the list becomes the tab order: attendance tabs in ChackType order, then
		// Relay, Alphabet and RepeatQuest.
		for (int j = 0; j < list.Count; j++)
		{
			EventPanel.EventMainTabType eventMainTabType = list[j];
			if (this.eEventMainTabType == EventPanel.EventMainTabType.None)
			{
				this.eEventMainTabType = eventMainTabType;
			}
			GameObject gameObject = UnityEngine.Object.Instantiate<GameObject>(this.EventMainTabPref);
			// The object name must be the exact enum name, because OnClickMainTab parses it back
			// and SetMainTab compares against it.
			gameObject.name = eventMainTabType.ToString();
			gameObject.transform.parent = this.EventMainTabGrid.transform;
			gameObject.transform.localPosition = Vector3.zero;
			gameObject.transform.localScale = Vector3.one;
			UILabel component = gameObject.transform.FindChild("Lbl").GetComponent<UILabel>();
			if (component != null)
			{
				switch (eventMainTabType)
				{
				case EventPanel.EventMainTabType.NewReturnAttendance:
					if (attendanceType == AttendanceType.New)
					{
						component.text = Immortal<LowDataMgr>.instance.GetLocale(70122u).title;
					}
					else if (attendanceType == AttendanceType.Reture)
					{
						component.text = Immortal<LowDataMgr>.instance.GetLocale(70123u).title;
					}
					// PlayerPrefs stores, per nickname, the day of the month when this tab was
					// last opened. The flag is raised when the stored day differs from today. A
					// missing key reads as 0, which never matches a day, so a first visit shows
					// the mark. Only the day of the month is compared: for example, a stored 12
					// and today being the 12th of a later month leave the flag unraised here. A
					// flag that is already true stays true.
					string key = Immortal<NetData>.instance.MainNickName + "_AttendanceNewNewReturnCheckDay";
					int @int = PlayerPrefs.GetInt(key, 0);
					if (@int != DateTime.Now.Day)
					{
						Immortal<NetData>.instance._listAttendanceData.IsNewReturn = true;
					}
					gameObject.transform.FindChild("NewMark").gameObject.SetActive(Immortal<NetData>.instance._listAttendanceData.IsNewReturn);
					// Each sub-panel gets Init and its parent when its tab is built; its LateInit
					// waits until the tab is opened.
					this.newReturnAttendanceEventPanel.Init();
					this.newReturnAttendanceEventPanel.SetParent(this);
					break;
				case EventPanel.EventMainTabType.Attendance:
					component.text = Immortal<LowDataMgr>.instance.GetLocale(70124u).title;
					string key2 = Immortal<NetData>.instance.MainNickName + "_AttendanceNewNormalCheckDay";
					int int2 = PlayerPrefs.GetInt(key2, 0);
					if (int2 != DateTime.Now.Day)
					{
						Immortal<NetData>.instance._listAttendanceData.IsNormal = true;
					}
					gameObject.transform.FindChild("NewMark").gameObject.SetActive(Immortal<NetData>.instance._listAttendanceData.IsNormal);
					this.attendanceEventPanel.Init();
					this.attendanceEventPanel.SetParent(this);
					break;
				case EventPanel.EventMainTabType.EventAttendance:
					component.text = Immortal<LowDataMgr>.instance.GetLocale(70145u).title;
					string key3 = Immortal<NetData>.instance.MainNickName + "_AttendanceNewEventCheckDay";
					int int3 = PlayerPrefs.GetInt(key3, 0);
					if (int3 != DateTime.Now.Day)
					{
						Immortal<NetData>.instance._listAttendanceData.IsEvent = true;
					}
					gameObject.transform.FindChild("NewMark").gameObject.SetActive(Immortal<NetData>.instance._listAttendanceData.IsEvent);
					this.eventAttendanceEventPanel.Init();
					this.eventAttendanceEventPanel.SetParent(this);
					break;
				case EventPanel.EventMainTabType.Relay:
				{
					EventLowData.EventManagerInfo eventManager4 = Immortal<LowDataMgr>.instance.GetEventManager(Immortal<NetData>.instance._relayEventInfo.EventId);
					if (eventManager4 != null)
					{
						component.text = Immortal<LowDataMgr>.instance.GetLocale(eventManager4.eventLocale).title;
					}
					// Relay, Alphabet and RepeatQuest tabs never show a NewMark.
					gameObject.transform.FindChild("NewMark").gameObject.SetActive(false);
					this.eventRelayPanel.Init();
					this.eventRelayPanel.SetParent(this);
					break;
				}
				case EventPanel.EventMainTabType.Alphabet:
				{
					EventLowData.EventManagerInfo eventManager5 = Immortal<LowDataMgr>.instance.GetEventManager(20001u);
					if (eventManager5 != null)
					{
						component.text = Immortal<LowDataMgr>.instance.GetLocale(eventManager5.eventLocale).title;
					}
					gameObject.transform.FindChild("NewMark").gameObject.SetActive(false);
					this.eventAlphabetPanel.Init();
					this.eventAlphabetPanel.SetParent(this);
					break;
				}
				case EventPanel.EventMainTabType.RepeatQuest:
				{
					EventLowData.EventManagerInfo eventManager6 = Immortal<LowDataMgr>.instance.GetEventManager(50001u);
					if (eventManager6 != null)
					{
						component.text = Immortal<LowDataMgr>.instance.GetLocale(eventManager6.eventLocale).title;
					}
					gameObject.transform.FindChild("NewMark").gameObject.SetActive(false);
					this.eventRepeatQuestPanel.Init();
					this.eventRepeatQuestPanel.SetParent(this);
					break;
				}
				}
			}
			this.ListMainTab.Add(gameObject);
		}
		// With at least one tab, the guide label is hidden, the grid is laid out, scrolling is
		// enabled only beyond five tabs, and click handlers are attached.
		if (this.ListMainTab.Count > 0)
		{
			this.GuideLbl.gameObject.SetActive(false);
			this.EventMainTabGrid.Reposition();
			this.EventMainTabScrollView.enabled = true;
			this.EventMainTabScrollView.ResetPosition();
			this.EventMainTabScrollView.enabled = (this.ListMainTab.Count > 5);
			this.EventMainTabScrollView.Press(false);
			for (int k = 0; k < this.ListMainTab.Count; k++)
			{
				UIEventListener.Get(this.ListMainTab[k]).onClick = new UIEventListener.VoidDelegate(this.OnClickMainTab);
			}
		}
		else
		{
			this.GuideLbl.gameObject.SetActive(true);
		}
	}

	public override void LateInit()
	{
		base.LateInit();
		this.InitMainTablList();
		// If no tab qualifies, a toast is shown and the screen steps back at once, so nothing
		// below runs.
		if (this.ListMainTab.Count <= 0)
		{
			Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(79013u).title);
			Immortal<UIMgr>.instance.Prev(1);
			return;
		}
		this.SetMainTab();
		if (this.ListMainTab.Count > 0)
		{
			// The first tab object is passed so that its NewMark can be cleared if it is an
			// attendance tab.
			this.SetEventPanelGroup(this.ListMainTab[0]);
		}
	}

	private void OnClickMainTab(GameObject sender)
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);
		// The tab type is recovered from the clicked object's name. Clicking the tab that is
		// already selected does nothing.
		EventPanel.EventMainTabType eventMainTabType = (EventPanel.EventMainTabType)Enum.Parse(typeof(EventPanel.EventMainTabType), sender.name);
		if (eventMainTabType != this.eEventMainTabType)
		{
			this.eEventMainTabType = eventMainTabType;
			this.SetMainTab();
			this.SetEventPanelGroup(sender);
		}
	}

	private void SetMainTab()
	{
		for (int i = 0; i < this.ListMainTab.Count; i++)
		{
			// Only the tab whose name matches the current type keeps its BackGround child active.
			if (this.eEventMainTabType.ToString().Equals(this.ListMainTab[i].name))
			{
				this.ListMainTab[i].transform.FindChild("BackGround").gameObject.SetActive(true);
			}
			else
			{
				this.ListMainTab[i].transform.FindChild("BackGround").gameObject.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Hides every group, shows the one at the selected enum index, and runs that sub-panel's
	/// LateInit. For the three attendance tabs, it also saves today's day under the same key
	/// InitMainTablList reads, clears the flag and hides the sender's NewMark, so the mark stays
	/// off until the day of the month changes.
	/// </summary>
	private void SetEventPanelGroup(GameObject sender)
	{
		for (int i = 0; i < this.EventPanelGroup.Length; i++)
		{
			this.EventPanelGroup[i].SetActive(false);
		}
		// With None selected, every group stays hidden and no sub-panel is started.
		if (this.eEventMainTabType == EventPanel.EventMainTabType.None)
		{
			return;
		}
		this.EventPanelGroup[(int)this.eEventMainTabType].SetActive(true);
		switch (this.eEventMainTabType)
		{
		case EventPanel.EventMainTabType.NewReturnAttendance:
			this.newReturnAttendanceEventPanel.LateInit(new object[0]);
			{
				string key = Immortal<NetData>.instance.MainNickName + "_AttendanceNewNewReturnCheckDay";
				PlayerPrefs.SetInt(key, DateTime.Now.Day);
				Immortal<NetData>.instance._listAttendanceData.IsNewReturn = false;
				sender.transform.FindChild("NewMark").gameObject.SetActive(Immortal<NetData>.instance._listAttendanceData.IsNewReturn);
				break;
			}
		case EventPanel.EventMainTabType.Attendance:
			this.attendanceEventPanel.LateInit(new object[0]);
			{
				string key2 = Immortal<NetData>.instance.MainNickName + "_AttendanceNewNormalCheckDay";
				PlayerPrefs.SetInt(key2, DateTime.Now.Day);
				Immortal<NetData>.instance._listAttendanceData.IsNormal = false;
				sender.transform.FindChild("NewMark").gameObject.SetActive(Immortal<NetData>.instance._listAttendanceData.IsNormal);
				break;
			}
		case EventPanel.EventMainTabType.EventAttendance:
			this.eventAttendanceEventPanel.LateInit(new object[0]);
			{
				string key3 = Immortal<NetData>.instance.MainNickName + "_AttendanceNewEventCheckDay";
				PlayerPrefs.SetInt(key3, DateTime.Now.Day);
				Immortal<NetData>.instance._listAttendanceData.IsEvent = false;
				sender.transform.FindChild("NewMark").gameObject.SetActive(Immortal<NetData>.instance._listAttendanceData.IsEvent);
				break;
			}
		case EventPanel.EventMainTabType.Relay:
			this.eventRelayPanel.LateInit(new object[0]);
			break;
		case EventPanel.EventMainTabType.Alphabet:
			this.eventAlphabetPanel.LateInit(new object[0]);
			break;
		case EventPanel.EventMainTabType.RepeatQuest:
			this.eventRepeatQuestPanel.LateInit(new object[0]);
			break;
		}
	}
}
