/*
 * Fills one chat row from a ChatData entry and sends nickname clicks back to its owner. setData
 * stores the entry and the optional callback. A null entry hides the Center content and leaves the
 * old labels as they were. System, item broadcast, area boss item broadcast and GM notice messages
 * accept encoding markup and hide both the rank icon and the timestamp. Other types show the time,
 * and they show the rank icon only for a non-zero rank id. Awake wires the name label so that a
 * click passes this row's GameObject, not the label, to the callback.
 */
using UnityEngine;
using darkload_common_info;

public class ChattingSlot : MonoBehaviour {

	public GameObject			Center;
	public UILabel 				label_Name;			//메시지를 보낸 유저의 닉네임 
	public UILabel 				label_Message;		//채팅 메시지
	public UILabel 				label_Time;			//메시지를 보낸 시간
	public UISprite				spr_ChampionsRank;

	private System.Action<GameObject> _callbackSelectNickName;
	private ChatData chatData;
	public ChatData inData { get { return chatData; }}

	void Awake(){
		UIEventListener.Get(label_Name.gameObject).onClick = onClick_NickName;
	}

	public void setData(ChatData data, System.Action<GameObject> selectNickName = null)
	{
		chatData 			= data;
		// The callback is replaced on every call, so passing none clears any earlier handler, and
		// later nickname clicks then do nothing.
		_callbackSelectNickName = selectNickName;

		if (chatData == null) {
			Center.SetActive(false);
			return;
		} 

		Center.SetActive(true);
		
		label_Name.text 	= chatData.strUserName;
		label_Message.supportEncoding = chatData.eType == eChatType.Chat_System ||
										chatData.eType == eChatType.Chat_BroadCast_GetItem ||
		                                chatData.eType == eChatType.Chat_BroadCast_AreaBossGetItem ||
		                                chatData.eType == eChatType.Chat_GmNotice;
		label_Message.text 	= chatData.strMessage;

		Color color			= ChatMgr.getChatLabelColor (chatData.eType );

		label_Name.color  = label_Message.color = color;

		if (chatData.eType == eChatType.Chat_System ||
		    chatData.eType == eChatType.Chat_BroadCast_GetItem ||
		    chatData.eType == eChatType.Chat_BroadCast_AreaBossGetItem ||
		    chatData.eType == eChatType.Chat_GmNotice) {

			spr_ChampionsRank.gameObject.SetActive (false);
			label_Time.gameObject.SetActive (false);
		} else {
			spr_ChampionsRank.gameObject.SetActive (chatData.nChampionBridgeRankId != 0);
			label_Time.gameObject.SetActive (true);
			spr_ChampionsRank.spriteName = UIHelper.GetChampionBridgeIconName (chatData.nChampionBridgeRankId);
			spr_ChampionsRank.MakePixelPerfect ();
			spr_ChampionsRank.transform.localScale = Vector3.one * 0.5f;
			label_Time.text 	= chatData.recvMsgTime.ToString ("HH:mm:ss");
		}
	}

	public void onClick_NickName(GameObject go ){

		if (_callbackSelectNickName != null) 
		{
			_callbackSelectNickName (this.gameObject );
		}

	}
}
