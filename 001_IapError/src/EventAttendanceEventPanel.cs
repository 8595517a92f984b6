/*
 * Builds the event-attendance calendar. Init looks for an attendance record with ChackType 4 and,
 * if one exists, marks this panel as the event type. LateInit builds the calendar only in that
 * case. CreateList takes the matching record's Index and CheckDay, loads the day list for that
 * type and index, and places one reused grid child per day in a seven-column layout, giving each
 * child its day info and the current CheckDay.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class EventAttendanceEventPanel : MonoBehaviour
{
	public EventPanel _Parent;

	public UILabel TitleLbl;

	public UILabel GuideLbl;

	public UILabel DateLbl;

	public UIGrid Grid;

	public GameObject AttendanceContentPref;

	/// <summary>
	/// Keeps its default value until Init finds a record with ChackType 4; while it is not Event,
	/// LateInit does nothing.
	/// </summary>
	private AttendanceType eAttendanceType;

	private List<NetData.AttendanceInfo> ListDailyCheckInfo = new List<NetData.AttendanceInfo>();

	public void Init()
	{
		if (Immortal<NetData>.instance._listAttendanceData.ListAttendanceData != null)
		{
			for (int i = 0; i < Immortal<NetData>.instance._listAttendanceData.ListAttendanceData.Count; i++)
			{
				if (Immortal<NetData>.instance._listAttendanceData.ListAttendanceData[i].ChackType == 4)
				{
					this.eAttendanceType = AttendanceType.Event;
					break;
				}
			}
		}
	}

	public void SetParent(EventPanel parent)
	{
		this._Parent = parent;
	}

	public void LateInit(params object[] param)
	{
		if (this.eAttendanceType == AttendanceType.Event)
		{
			this.CreateList();
		}
	}

	private void CreateList()
	{
		if (Immortal<NetData>.instance._listAttendanceData.ListAttendanceData != null)
		{
			// Each record's ChackType is compared with the numeric value of eAttendanceType. If no
			// record matches, Index and CheckDay stay 0 and are still used in the lookup below.
			short num = (short)this.eAttendanceType;
			uint num2 = 0u;
			this.SetNormalOrEventBack();
			uint num3 = 0u;
			for (int i = 0; i < Immortal<NetData>.instance._listAttendanceData.ListAttendanceData.Count; i++)
			{
				if ((int)Immortal<NetData>.instance._listAttendanceData.ListAttendanceData[i].ChackType == (int)num)
				{
					num2 = Immortal<NetData>.instance._listAttendanceData.ListAttendanceData[i].Index;
					num3 = Immortal<NetData>.instance._listAttendanceData.ListAttendanceData[i].CheckDay;
					break;
				}
			}
			this.ListDailyCheckInfo.Clear();
			List<NetData.AttendanceInfo> dailyCheckList = Immortal<LowDataMgr>.instance.GetDailyCheckList(num, num2);
			for (int j = 0; j < dailyCheckList.Count; j++)
			{
				this.ListDailyCheckInfo.Add(dailyCheckList[j]);
			}
			// Existing children are hidden first and reused. Only the shortfall is instantiated,
			// and new ones start inactive, so only children that receive data below become
			// visible.
			for (int k = 0; k < this.Grid.transform.childCount; k++)
			{
				this.Grid.transform.GetChild(k).gameObject.SetActive(false);
			}
			for (int l = 0; l < this.ListDailyCheckInfo.Count; l++)
			{
				if (this.Grid.transform.childCount <= l)
				{
					GameObject gameObject = UnityEngine.Object.Instantiate<GameObject>(this.AttendanceContentPref);
					gameObject.transform.parent = this.Grid.transform;
					gameObject.transform.localPosition = Vector3.zero;
					gameObject.transform.localScale = Vector3.one;
					gameObject.SetActive(false);
				}
			}
			for (int m = 0; m < this.ListDailyCheckInfo.Count; m++)
			{
				if (this.Grid.transform.childCount > m)
				{
					GameObject gameObject2 = this.Grid.transform.GetChild(m).gameObject;
					if (gameObject2 != null)
					{
						float num4 = 0f;
						float num5 = 0f;
						float num6 = 135f;
						float num7 = 135f;
						AttendanceContent component = gameObject2.GetComponent<AttendanceContent>();
						// A child without an AttendanceContent component stays hidden and gets no
						// data.
						if (component != null)
						{
							gameObject2.SetActive(true);
							// There are seven columns 135 units apart, with rows going down. For
							// example, day index 9 gives column 2 and row 1, so its position is
							// (270, -135).
							gameObject2.transform.localPosition = new Vector3(num4 + num6 * (float)(m % 7), num5 - num7 * (float)(m / 7), 0f);
							component.Init(new object[]
							{
								this.ListDailyCheckInfo[m],
								num3
							});
						}
					}
				}
			}
			// The date range is taken from the first day entry only and is left unchanged when the
			// list is empty.
			if (this.ListDailyCheckInfo.Count > 0)
			{
				this.DateLbl.text = string.Format("{0} ~ {1}", this.ListDailyCheckInfo[0].sDate, this.ListDailyCheckInfo[0].eDate);
			}
		}
	}

	private void SetNormalOrEventBack()
	{
		if (this.eAttendanceType == AttendanceType.Event)
		{
			this.TitleLbl.text = Immortal<LowDataMgr>.instance.GetLocale(70145u).title;
			this.GuideLbl.text = Immortal<LowDataMgr>.instance.GetLocale(70126u).title;
		}
	}
}
