/*
 * Counts down before returning the player to town, with cancel available. LateInit takes an
 * optional callback and description and restarts the updateTime coroutine. The coroutine refuses
 * to start while the leader is in battle mode or stunned, then counts down fLimitTime seconds.
 * After that it leaves the network room first in colosseum or guild raid, runs the callback if one
 * was given, or otherwise enters the town stage. Cancel, and main-character damage while the panel
 * is enabled, stop the countdown through closePanel.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Text;

using landario;

public class ReturnDelayPanel : UIBasePanel {
	/// <summary>
	/// Countdown length in seconds shown by updateTime.
	/// </summary>
	float fLimitTime = 5.0f;

	public UILabel label_MainDesc;
	public UILabel label_LimitTime;
	public UILabel label_BtnCancel;

	public GameObject go_BtnCancel;

	float fCurTime = 0.0f;
	/// <summary>
	/// Kept so that a new LateInit and closePanel can stop a running countdown.
	/// </summary>
	Coroutine timeCoroutine = null;
	string strCurTimeMessageFormat;
	public Action callbackReturnDelay;
	private StringBuilder strBuilder;
	
	// 모든 UI Panel 이 가져야 할 Functions
	public override void Init() {
		base.Init();
		setStatic();
		UIEventListener.Get(go_BtnCancel).onClick = onClickCancel;
	}

	public override void LateInit() {
		base.LateInit();
		// Reset on every opening, so a callback from an earlier use is not reused.
		callbackReturnDelay = null;
		if (parameters.Length > 0)
			callbackReturnDelay = (Action)parameters[0];
		if (parameters.Length > 1)
			label_MainDesc.text = (string)parameters[1];
		else
			label_MainDesc.text = Immortal<LowDataMgr>.instance.GetLocale(70017).title;
		if (null != timeCoroutine)
			StopCoroutine(timeCoroutine);
		timeCoroutine = StartCoroutine(updateTime());
	}

    void OnEnable()
    {
        // The damage listener is registered only while the panel is enabled.
        Singleton<EventListner>.instance.RegisterListner("MainCharTakeDamege", new Action<object>(MainCharTakeDamege));
    }
    void OnDisable()
    {
        Singleton<EventListner>.instance.RemoveEvent("MainCharTakeDamege", new Action<object>(MainCharTakeDamege));
    }

    /// <summary>
    /// Any damage to the main character aborts the return with a toast.
    /// </summary>
    void MainCharTakeDamege(object obj)
    {
        Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70428).title);
        closePanel();

    }


	// 빽버튼 체크
	public override PrevReturnType Prev() {
		// The back key does not close this panel.
		return PrevReturnType.Not;
	}

	void setStatic() {
		label_MainDesc.text = Immortal<LowDataMgr>.instance.GetLocale(70017).title;
		label_BtnCancel.text = Immortal<LowDataMgr>.instance.GetLocale(70005).title;
		strCurTimeMessageFormat = Immortal<LowDataMgr>.instance.GetLocale(70018).title;
	}

	/// <summary>
	/// Checks whether the return may start, then counts down fLimitTime seconds before returning.
	/// </summary>
	IEnumerator updateTime() {
		strBuilder = new StringBuilder();
		fCurTime = 0.0f;
		Unit _Leader = Immortal<CharacterMgr>.instance.Leader;

        if (_Leader != null && _Leader.BattleMode() == true)
        {
            Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(30054).title);
            Close();
            yield break;
        }

		if (_Leader != null)
		{
            if (_Leader.CurrentState == UnitState.Stun)
            {
                Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(30053).title);
                closePanel();
                yield break;
            }

            // Dying and End states are left alone; any other state is switched to Idle before the
            // countdown.
            if (_Leader.CurrentState != UnitState.Dying && _Leader.CurrentState != UnitState.End)
            {
                _Leader.ChangeState(UnitState.Idle, false);
            }
		}

		// The label shows the remaining time rounded up. The first frame shows 5. With fCurTime
		// 1.2 it shows ceil(3.8) = 4. Time is added after the yield.
		while (fCurTime < fLimitTime)
		{
			strBuilder.Length = 0;
			strBuilder.AppendFormat(strCurTimeMessageFormat, Mathf.CeilToInt(fLimitTime - fCurTime));
			label_LimitTime.text = strBuilder.ToString();
			yield return null;
			fCurTime += Time.deltaTime;
		}

		// In these two modes the network room is left first. The town entry runs only when the
		// leave reply is not a ResError; on error a popup opens and the panel stays open.
		if (G_GameInfo.GameMode == GAME_MODE.COLOSSEUM || G_GameInfo.GameMode == GAME_MODE.GUILD_RAID)
		{
			Immortal<MClient>.instance.LeaveNetworkRoom((object message) =>
				{
					if (message is darkload_common_info.ResError)
					{
						darkload_common_info.ResError _error = message as darkload_common_info.ResError;
						var msg = UIHelper.GetNetErrorMessage(_error.eError);
						UIMgr.OpenPopup(string.Empty, msg, ()=> {});
					}
					else
					{
						GoTown();
						closePanel();
					}
				}
			);
		}
		else
		{
			// A supplied callback replaces the town trip.
			if (null != callbackReturnDelay)
			{
				callbackReturnDelay();
				closePanel();
			}
			else
			{
				GoTown();
				closePanel();
			}
		}
		yield break;
	}

	void onClickCancel(GameObject go) {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1.0f);
        closePanel();
	}

	void GoTown()
	{
		// The town entry uses stage 7001000 as the town stage; the scene changes only after the
		// server replies without an error.
		Immortal<MClient>.instance.EnterStage(7001000 , StageType.StageType_Town , 0u , (message) => 
		{
			if(message is darkload_common_info.ResError)
			{
				darkload_common_info.ResError _error = message as darkload_common_info.ResError;
				
				var msg = UIHelper.GetNetErrorMessage(_error.eError);
				UIMgr.OpenPopup(string.Empty, msg, ()=> {});
			}
			else
			{
				
				Immortal<SceneManagerCustom>.instance.EnterStage(null);
			}
		});

	}
	/// <summary>
	/// Stops the countdown before closing, so updateTime does not continue on a closed panel.
	/// </summary>
	void closePanel() {
		if (null != timeCoroutine)
			StopCoroutine(timeCoroutine);

		Close();
	}
}
