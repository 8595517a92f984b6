/*
 * Quick chat panel with editable macro messages and recent-message shortcuts. Each macro input is
 * stored in PlayerPrefs under a key built from the player's nickname and the slot index. LateInit
 * loads these with strDefaultValue as the fallback, so every input needs a matching default entry.
 * Editing tracks one input at a time through nowEditingInput and nNowEditingIdx. Clicking another
 * input, submitting or pressing Enter saves the current one. Sending, from a macro or from a
 * recent message, checks the chat open level and ChatMgr.bUseChatInput, sends a normal chat,
 * clears that flag and closes the panel.
 */
using UnityEngine;
using System.Collections.Generic;

public class UserMacroPanel : UIBasePanel {

	/**************************
	 * UI Member boject 
	 * 		게임 오브젝트와 상호 참조를 하지 않으려면 UI 업데이트 코드는 여기에 추가해주세요 
	 **************************/
	public UILabel label_Title;
	public UILabel			TitleLbl;
	public GameObject 		btnClose;

	public GameObject[]		arrGoSelectBtn;		// 전송 버튼
	public UIInput[]		arrUIInput;

	public GameObject		ogPanelObjs;
	/**************************
	 * property
	 **************************/
	private UIInput nowEditingInput;
	private int nNowEditingIdx	= -1;

	/// <summary>
	/// For nickname "Hero" and slot 2 the key is "Hero_Macro_2", so each character keeps its own
	/// macros.
	/// </summary>
	private string strKeyFormat	= "{0}_Macro_{1}";
	private string[] strDefaultValue	= new string[] {
		"안녕 하세요~",
		"잘 부탁 드립니다~",
		"안녕히 가세요!",
		"수고 하셨습니다",
		"빠염!"
	};

	public UILabel[] label_PrevMessage;
	public GameObject[] go_PrevMessage;
	private List<string> list_PrevMessage;


	public override void Init()
	{
		base.Init ();

		TitleLbl.text = "빠른 채팅";
		
		UIEventListener.Get(btnClose).onClick = OnClickClose;
		
		for(int i = 0; i < arrGoSelectBtn.Length; ++i) {
			UIEventListener.Get(arrGoSelectBtn[i]).onClick = OnSendButton;
			// Each button stores its index in UIParameter, so button i sends and saves
			// arrUIInput[i].
			UIParameter.Get(arrGoSelectBtn[i]).intValue = i;
		}
		
		for(int i = 0; i < arrUIInput.Length; ++i) {
			UIEventListener.Get(arrUIInput[i].gameObject).onClick = InputEditOnClick;
			EventDelegate.Set(arrUIInput[i].onSubmit, OnSubmit);
			EventDelegate.Set(arrUIInput[i].onChange, OnChange);
			
			UIParameter.Get(arrUIInput[i].gameObject).intValue	= i;
		}

		for(int i = 0; i < go_PrevMessage.Length; ++i) {
			UIEventListener.Get(go_PrevMessage[i].gameObject).onClick	= OnClick_PrevChatSend;
			UIParameter.Get(go_PrevMessage[i].gameObject).intValue		= i;
		}
		

	}
	
	public override void LateInit()
	{
		base.LateInit();
		
		string strNickName	= Immortal<NetData>.instance.MainUnit.strNick;
		string strValue		= string.Empty;
		
		for(int i = 0; i < arrUIInput.Length; ++i) {
			strValue	= PlayerPrefs.GetString(string.Format(strKeyFormat, strNickName, i), strDefaultValue[i]);
			arrUIInput[i].value	= strValue;
			UIParameter.Get(arrUIInput[i].gameObject).intValue	= i;
		}

		initPrevMessageList();
	}

	// 버튼 텍스트와 저장된 값 변경
	private void SetUIInputMessage(string strMessage, int nIdx)
	{
		if(nIdx >= arrUIInput.Length) {
			return;
		}
		arrUIInput[nIdx].value	= strMessage;
		
		string strNickName	= Immortal<NetData>.instance.MainUnit.strNick;		
		string str	= string.Format(strKeyFormat, strNickName, nIdx);
		PlayerPrefs.SetString(str, strMessage);
	}
	
	// 인풋을 클릭했을때 켯는지 판단
	private void InputEditOnClick(GameObject go)
	{
		int parameter	= UIParameter.Get(go).intValue;
		// Moving to a different input saves and deselects the one being edited. Clicking the same
		// input again keeps editing without saving.
		if(nowEditingInput != null && nNowEditingIdx != -1 && parameter != nNowEditingIdx) {
			SetUIInputMessage(nowEditingInput.value, nNowEditingIdx);
			nowEditingInput.isSelected	= false;
		}
		
		if(0 <= parameter && parameter < arrUIInput.Length) {
			Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");
			nowEditingInput		= arrUIInput[parameter];
			nNowEditingIdx		= parameter;
			nowEditingInput.isSelected	= true;
		} else {
			nowEditingInput		= null;
			nNowEditingIdx		= -1;
		}
	}
	
	// 매크로 전송 버튼 클릭
	private void OnSendButton(GameObject go)
	{
		int nIdx	= UIParameter.Get(go).intValue;
		
		if(0 <= nIdx && nIdx < arrUIInput.Length) {
			// An empty macro is neither saved nor sent.
			if( arrUIInput[nIdx].value.Length <= 0 ){return;}
			SetUIInputMessage(arrUIInput[nIdx].value, nIdx);
			SendChatMessage( arrUIInput[nIdx].value );
		}
	}

	private void SendChatMessage( string strMessage )
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");

		uint uConfigOpenLevel			= Immortal<LowDataMgr>.instance.GetConfigValue("ChatOpenLevel");
		// A player below the configured level gets a toast message and nothing is sent.
		if(uConfigOpenLevel > Immortal<NetData>.instance.MainUnit.nLv) {
			Immortal<UIMgr>.instance.ShowToastMessagePanel( string.Format(Immortal<LowDataMgr>.instance.GetLocale(70185).title, uConfigOpenLevel) );
			return;
		}

		// While the flag is false, the wait message is shown and the text is dropped. A send
		// through this panel clears the flag, so any further send is refused until the flag is
		// true again.
		if( false == ChatMgr.bUseChatInput ) {
			ChatMgr.SetChatWaitMessage();
			return ;
		}

		
		// 전송
		ChatMgr.SendNormalChatMsg( Immortal<NetData>.instance.MainUnit.strNick, strMessage );

		if(ChatMgr.bUseChatInput) {
			ChatMgr.bUseChatInput 	= false;
		}

		Close();

	}
	
	
	// 인풋 값 변경되었을때 호출
	private void OnChange()
	{
		if(nowEditingInput == null) {
			return;
		}
		
		// 마지막이 엔터이면 마지막은 지우기
		if(nowEditingInput.value.Length > 0) {
			// A trailing newline means Enter was pressed. All newlines are stripped and the text
			// is submitted, so Enter saves the macro instead of starting a new line.
			string str	= nowEditingInput.value.Substring(nowEditingInput.value.Length - 1, 1);
			if(str == "\n" || str == string.Empty) {
				nowEditingInput.value	= nowEditingInput.value.Replace("\n", string.Empty);
				OnSubmit();
			} 
		}
	}
	
	// 인풋 완료시 호출
	private void OnSubmit()
	{
		if(nowEditingInput == null) {
			return;
		}
		
		Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");
		// The value is saved under the current slot index, and then editing ends so later OnChange
		// calls return at once.
		SetUIInputMessage(nowEditingInput.value, nNowEditingIdx);
		nowEditingInput.isSelected	= false;
		
		nNowEditingIdx				= -1;
		nowEditingInput				= null;
	}

	// 마지막으로 사용한 채팅 메시지 초기화
	private void initPrevMessageList()
	{
		list_PrevMessage = ChatMgr.GetPrevChatInfoList ();
		for(int i = 0; i < label_PrevMessage.Length; ++i) {
			// Labels beyond the number of recent messages show "-". OnClick_PrevChatSend ignores
			// clicks on those rows because their index is not below the list count.
			if(list_PrevMessage.Count <= i) {
				label_PrevMessage[i].text	= "-";
			} else {
				label_PrevMessage[i].text	= list_PrevMessage[i];
			}
		}
	}

	// 마지막으로 사용한 채팅 클릭
	private void OnClick_PrevChatSend(GameObject go)
	{
		int nIdx	= UIParameter.Get(go).intValue;
		
		if(list_PrevMessage.Count <= nIdx) {
			return;
		}
		SendChatMessage (list_PrevMessage[nIdx]);
	}

	// 닫기 버튼  
	private void OnClickClose(GameObject go)
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_cancel", "UI");
		Close();
	}

}
