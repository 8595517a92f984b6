/*
 * Pop-up offering to create, search for, or invite to a party. Init wires the buttons, makes the
 * mask a second close button and fills captions from locale entries; LateInit restarts a coroutine
 * that positions the panel. Search and invite open their own panels and close this one at once,
 * while create waits for the server reply and closes only on success.
 */
using UnityEngine;
using System.Collections;

public class PartyMenu : UIBasePanel
{
	public UILabel label_btn_Create;
	public UILabel label_btn_Search;
	public UILabel label_btn_Invite;
	
	public GameObject go_Mask;
	public GameObject go_btn_Close;
	public GameObject go_btn_Create;
	public GameObject go_btn_Search;
	public GameObject go_btn_Invite;

	Coroutine panelposCor;

	public override void Init()
	{
		base.Init();
		UIEventListener.Get(go_btn_Close).onClick = OnClick_Close;
		UIEventListener.Get(go_btn_Create).onClick = OnClick_Create;
		UIEventListener.Get(go_btn_Search).onClick = OnClick_Search;
		UIEventListener.Get(go_btn_Invite).onClick = OnClick_Invite;
		UIEventListener.Get(go_Mask).onClick = OnClick_Close;
		
		LowDataMgr lo = LowDataMgr.instance;
		label_btn_Create.text = lo.GetLocale(78017).title;
		label_btn_Search.text = lo.GetLocale(78018).title;
		label_btn_Invite.text = lo.GetLocale(78019).title;
	}

	public override void LateInit()
	{
		base.LateInit();

		if(panelposCor != null){
			StopCoroutine(panelposCor);
		}
		panelposCor = StartCoroutine(_SetPanelPos());
	}

	/// <summary>
	/// Waits one frame, then moves the panel to (0, 0, -200); a repeated LateInit stops a pending
	/// run first.
	/// </summary>
	IEnumerator _SetPanelPos()
	{
		yield return null;
		gameObject.transform.localPosition = new Vector3(0.0f,0.0f,-200.0f);
	}
	
	public override PrevReturnType Prev()
	{
		return PrevReturnType.Hide;
	}

	void OnClick_Close(GameObject go)
	{
		SoundHelper.instance.PlaySound("ui_cancel", "UI", 1.0f);
		Close();
	}

	void OnClick_Create(GameObject go)
	{
		SoundHelper.instance.PlaySound("ui_main", "UI", 1.0f);

		UIMgr.instance.ShowIndicatorPanel(true);
		MClient.instance.PartyCreate(
		(object message)=>{
			UIMgr.instance.ShowIndicatorPanel(false);
			if(message is darkload_common_info.ResError){
				darkload_common_info.NetError error = (message as darkload_common_info.ResError).eError;		
				// Web_Error_prior_party_no_room gets its own locale message; every other ResError
				// uses GetNetErrorMessage, and in both cases the menu stays open.
				if(error == darkload_common_info.NetError.Web_Error_prior_party_no_room){
					UIMgr.OpenPopup (string.Empty, LowDataMgr.instance.GetLocale(78052).title, () => {
					}, null, string.Empty, string.Empty, false);
				}else{
					string msg = UIHelper.GetNetErrorMessage(error);
					UIMgr.OpenPopup (string.Empty, msg, () => {
					}, null, string.Empty, string.Empty, false);
				}				
			}else{
				Close();
			}			
		});
	}

	void OnClick_Search(GameObject go)
	{
		SoundHelper.instance.PlaySound("ui_main", "UI", 1.0f);
		UIMgr.Open("PartyGroup/PartySearchPanel");
		Close();
	}

	void OnClick_Invite(GameObject go)
	{
		// Unlike the other buttons, no sound is played before opening the invite panel.
		UIMgr.Open("PartyGroup/PartyInvitePanel");
		Close();
	}
}
