/*
 * Lets the player move to another channel of the current stage. LateInit requests the channel list
 * only in open stage or town mode; in any other mode it shows a toast and closes. The response
 * fills _listChannel and the paged scroll view, and tapping a row stores its ChannelId and redraws
 * the highlight. The change button runs a chain of checks and then asks the server to enter the
 * stage on the chosen channel, loading the stage on success. _listChannel and nSelectChannelId are
 * shared by the paging callback, the row click callback and the network callbacks.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ChannelChangePanel : UIBasePanel
{
	public UILabel		label_MainTitle;
	public GameObject	go_Btn_Close;
	public GameObject	go_Btn_Refresh;
	public GameObject	go_Btn_Change;
	public UILabel		label_Btn_Refresh, label_Btn_Change;

	public UIScrollView scrollView;
	public UIGrid grid;

	private ObjectPaging objPaging;

	public GameObject go_ListInPref;
	/// <summary>
	/// The number of channels up to which the list does not scroll.
	/// </summary>
	int nHoldCnt = 5;
	/// <summary>
	/// -1 means no channel is selected; any other value is a zero-based ChannelId as stored in the
	/// list.
	/// </summary>
	int nSelectChannelId = -1;
	List<NetData.ChannelInfo> _listChannel = new List<NetData.ChannelInfo>();

	/// <summary>
	/// Starts at MinValue so the first refresh press always passes the three-second check.
	/// </summary>
	System.DateTime dtListRefreshTime = System.DateTime.MinValue;

	public override void Init ()
	{
		base.Init ();

		UIEventListener.Get(go_Btn_Close).onClick = (GameObject go) =>
		{
			Immortal<SoundHelper>.instance.PlaySound("ui_cancel", "UI", 1f);
			this.Close();
		};
		UIEventListener.Get(go_Btn_Refresh).onClick = OnClick_Refresh;
		UIEventListener.Get(go_Btn_Change).onClick = OnClick_Change;

		label_MainTitle.text = Immortal<LowDataMgr>.instance.GetLocale(70348).title;
		label_Btn_Change.text = Immortal<LowDataMgr>.instance.GetLocale(70348).title;
		label_Btn_Refresh.text = Immortal<LowDataMgr>.instance.GetLocale(70349).title;
	}

	public override void LateInit ()
	{
		base.LateInit ();

		_listChannel.Clear();
		nSelectChannelId = Immortal<NetData>.instance.nChannelNo;
		if (G_GameInfo.GameMode == GAME_MODE.OPENSTAGE 
			|| G_GameInfo.GameMode == GAME_MODE.TOWN)
			SendProtocall_ChannelInfo ();
		else
		{
			Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70343).title);
			Close ();
		}
	}

	private void OnClick_Refresh(GameObject go)
	{
		// Presses within three seconds of the last accepted one are ignored; for example, presses
		// at 10.0 s and 12.5 s send one request. The automatic request from LateInit does not set
		// this time.
		if ((System.DateTime.Now - this.dtListRefreshTime).TotalSeconds < 3.0)
		{
			return;
		}
		Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);
		this.dtListRefreshTime = System.DateTime.Now;
		if (G_GameInfo.GameMode == GAME_MODE.OPENSTAGE 
			|| G_GameInfo.GameMode == GAME_MODE.TOWN)
			SendProtocall_ChannelInfo();
		else
		{
			Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70343).title);
			this.Close();
		}
	}

	private void OnClick_Change(GameObject go)
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);
		// The checks run in order: no selection, already on that channel, leader in battle,
		// channel not in the latest list, channel full. The first one that matches shows its
		// message and stops.
		if (nSelectChannelId < 0)
		{
			UIMgr.OpenPopup (string.Empty, Immortal<LowDataMgr>.instance.GetLocale(70344).title, () => {}, null);
			return;
		}
		else if (nSelectChannelId == Immortal<NetData>.instance.nChannelNo)
		{
			Immortal<UIMgr>.instance.ShowToastMessagePanel (Immortal<LowDataMgr>.instance.GetLocale(70345).title);
			return;
		}
		else if (Immortal<CharacterMgr>.instance.Leader.BattleMode())
		{// 배틀시 채널 이동불가
			Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(30054).title);
			return;
		}

		NetData.ChannelInfo channel = null;
		// The whole list is scanned and the last matching entry is kept.
		for (int i = 0; i < _listChannel.Count; i++)
		{
			if ((int)_listChannel[i].ChannelId == nSelectChannelId)
			{
				channel = _listChannel[i];
			}
		}

		if (channel == null)
		{
			Immortal<UIMgr>.instance.ShowToastMessagePanel (Immortal<LowDataMgr>.instance.GetLocale(70346).title);
			return;
		}
		else if (channel.eState == eCHANNEL_STATE.Full)
		{
			Immortal<UIMgr>.instance.ShowToastMessagePanel (Immortal<LowDataMgr>.instance.GetLocale(70347).title);
			return;
		}

		// Close runs right after the request is issued and does not wait for the reply.
		SendProtocall_ChangeChannel();
		Close();
	}

	private void drawScrollView(bool isRefresh)
	{
		if (objPaging == null)
		{
			objPaging = ObjectPaging.CreatePagingPanel (
				scrollView.gameObject, grid.gameObject, go_ListInPref, 
				1, 8, _listChannel.Count, 
				0f, callbackPaging, ObjectPaging.eScrollType.Vertical
			);
		}
		else
		{
			// A refresh returns the list to the top and stops any fling. A selection change passes
			// false, so the scroll position stays where it is.
			if (isRefresh)
			{
				scrollView.currentMomentum = Vector3.zero;
				scrollView.DisableSpring();
				scrollView.SetPanelPos(Vector3.zero);
			}
			objPaging.NowCreate(_listChannel.Count);
		}

		// Scrolling is allowed only with more than nHoldCnt channels; for example, 5 channels stay
		// fixed and 6 scroll.
		scrollView.enabled = _listChannel.Count > nHoldCnt;
	}
	private void callbackPaging(int idx, GameObject go)
	{
		ChannelChangePanelListInPref slotCurrent = go.GetComponent<ChannelChangePanelListInPref>();

		// Pooled rows past the end of the list get their content hidden rather than removed.
		if (_listChannel.Count <= idx)
		{
			slotCurrent.SetActiveCenter(false);
			return;
		}

		slotCurrent.SetActiveCenter(true);
		slotCurrent.SetSelectLine(nSelectChannelId == (int)_listChannel[idx].ChannelId);
		slotCurrent.SetData(_listChannel[idx], callbackSelectIdx);
	}

	/// <summary>
	/// 해당 스테이지의 채널정보를 요청한다.
	/// </summary>
	private void SendProtocall_ChannelInfo()
	{
		Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
		Immortal<MClient>.instance.ChannelInfo(
			Immortal<NetData>.instance.nStageId,
			Immortal<NetData>.instance.eStageType,
			(message) =>
			{
				Immortal<UIMgr>.instance.ShowIndicatorPanel(false);
				quarotor.ResChannelInfo resMsg = message as quarotor.ResChannelInfo;

				// The list is rebuilt from the response and the selection reset to the current
				// channel, so any pending pick is dropped on each refresh.
				_listChannel.Clear();
				NetData.ChannelInfo info = null;
				for (int i = 0; i < resMsg.listChannel.Count; i++)
				{
					info = new NetData.ChannelInfo();
					info.ChannelId = resMsg.listChannel[i].nChannelId ;
					info.nCurrent = resMsg.listChannel[i].nCurrentUser;
					info.nMax = resMsg.listChannel[i].nMaxUser;

					// The state comes from the current and maximum user counts; OnClick_Change
					// later refuses channels whose state is Full.
					info.eState = UIHelper.GetChannelState(info.nCurrent, info.nMax);

					_listChannel.Add(info);
				}

				nSelectChannelId = Immortal<NetData>.instance.nChannelNo;
				drawScrollView(true);
			}
		);
	}

	/// <summary>
	/// 선택한 채널로 이동을 요청한다.
	/// </summary>
	private void SendProtocall_ChangeChannel()
	{
		Unit Leader = Immortal<CharacterMgr>.instance.Leader;
		if (Leader != null)
		{
			// A stunned leader blocks the move. Otherwise a leader that is neither dying nor ended
			// is forced to Idle before the request is sent.
			if (Leader.CurrentState == UnitState.Stun)
			{
				Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(30053).title);
				return;
			}
			else if (Leader.CurrentState != UnitState.Dying && Leader.CurrentState != UnitState.End)
			{
				Leader.ChangeState(UnitState.Idle, false);
			}
		}

		Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
		// The channel number sent is the zero-based id plus one; for example, ChannelId 2 is
		// requested as 3, which matches the number shown on its row.
		Immortal<MClient>.instance.EnterStage(
			Immortal<NetData>.instance.nStageId,
			Immortal<NetData>.instance.eStageType,
			((uint)nSelectChannelId+1),
			(message) =>
			{
				Immortal<UIMgr>.instance.ShowIndicatorPanel(false);
				// An error reply only shows its message. Any other reply loads the stage on the
				// new channel.
				if (message is darkload_common_info.ResError)
				{// 방이 꽉차면 오류처리(방이 문제가 있으므로 서버시간에서 강제빠짐당할수도 있다.)
					string msgError = UIHelper.GetNetErrorMessage(((darkload_common_info.ResError)message).eError);
					Immortal<UIMgr>.instance.ShowToastMessagePanel(msgError);
				}
				else
				{
					Immortal<SceneManagerCustom>.instance.EnterStage (null);
				}
			}
		);
	}

	//채널 아이템 이벤트 콜백
	private void callbackSelectIdx(GameObject go)
	{
		ChannelChangePanelListInPref item = go.GetComponent<ChannelChangePanelListInPref>();
		if (item != null)
		{
			Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);
			nSelectChannelId = (int)item.inData.ChannelId;
			// Redraws without a refresh, so only the highlight moves.
			drawScrollView(false);
		}
	}

	// 처음 나올때 포지션 조절
	public void SetPanelPosition(Vector3 pos)
	{
		StartCoroutine(_SetPanelPosition(pos));
	}

	IEnumerator _SetPanelPosition(Vector3 pos)
	{
		// Waiting one frame means the position is applied after the rest of the current frame has
		// run, so it replaces any position set during that frame.
		yield return null;
		this.transform.localPosition = pos;
	}
}
