/*
 * Wraps one Funapi TCP session for the game client: the constructor opens it, and each public
 * request method fills a protobuf request, wraps it with FunapiMessage.CreateFunMessage and sends
 * it under its req_ message type, leaving every reply to the handler passed in. Session and
 * transport callbacks share a set of private flags that decide, when the session stops, whether to
 * quit after a first failed connect, offer a return to the login screen, or call Reconnect. A
 * login request is sent only after the session reports it has opened, through a seed request and a
 * cookie callback. Two requests arm a response timeout whose expiry closes the waiting indicator.
 */
using System;
using UnityEngine;
using Fun;
using funapi.network.fun_message;
using System.Collections.Generic;
using quarotor;
using landario;
using darkload_auth_info;

/// <summary>
/// Keeps the connection identity (address, port, account id and key) as well as the session, so it
/// can rebuild the session in Reconnect and send a fresh login every time a session opens.
/// </summary>
public class GameClient
{
	/// <summary>
	/// The live session. Every request method calls SendMessage on it with no null check, so the
	/// session must have been created before any of them runs.
	/// </summary>
	public FunapiSession _funSession;
	/// <summary>
	/// Kept so that Reconnect, when it has to build a new session, can subscribe the same
	/// received-message handler to it.
	/// </summary>
	public FunapiSession.ReceivedMessageHandler _rh;
	
	/// <summary>
	/// Server address, reused by Reconnect when it has to create a fresh session.
	/// </summary>
	private string _ip = string.Empty;

	/// <summary>
	/// Port given to Connect both in the constructor and in the rebuild path of Reconnect.
	/// </summary>
	private ushort _port;
	
	/// <summary>
	/// Account id copied into each login request, so a re-opened session logs in as the same
	/// account.
	/// </summary>
	private ulong _auid;
	/// <summary>
	/// Key copied into each login request together with the account id.
	/// </summary>
	private string _authkey = string.Empty;

	/// <summary>
	/// Set true on the transport's kStarted and set back to false nowhere in this class; once a
	/// first connect has succeeded, the quit-the-game branch of the kStopped handler can no longer
	/// be reached.
	/// </summary>
	private bool _is_connected = false;

	/// <summary>
	/// Set on connection failure or timeout and cleared on kOpened or kStarted; read together with
	/// _is_connected to tell a first failed connect from a later drop.
	/// </summary>
	private bool _is_server_connect_failed = false;
	/// <summary>
	/// Set by kClosed and by connection failure or timeout; when the session later stops, it routes
	/// to the return-to-login popup instead of an automatic reconnect.
	/// </summary>
	private bool _is_server_session_closed = false;
	
	/// <summary>
	/// Set by Close(true) and cleared on kOpened, kStarted or a failed connect; while set, the
	/// kStopped handler returns at once, so a stop the client asked for shows no popup and starts
	/// no reconnect.
	/// </summary>
	private bool _is_client_closed = false;
	/// <summary>
	/// Set at the start of each Reconnect call and cleared on kOpened, kStarted or a failed
	/// connect; if the session stops again while it is still set, the handler shows the login popup
	/// rather than reconnecting a second time.
	/// </summary>
	private bool _is_recconected = false;
	/// <summary>
	/// Reset to zero whenever a session opens.
	/// </summary>
	private ushort _reconnect_count = 0;

	/// <summary>
	/// Sent as the isReconnected field of every login request built in OnSessionEvent.
	/// </summary>
	private bool _is_character_select = false;
	
	/// <summary>
	/// Stores the identity values, creates the session, registers the callbacks, then starts a TCP
	/// connection with protobuf encoding. The callbacks are attached before Connect, so they are in
	/// place for the first attempt's events. If Create returns null, nothing is registered or
	/// connected and the object holds a null session, which every later request method would
	/// dereference.
	/// </summary>
	public GameClient(string ip, ushort port, ulong auid, string authkey, bool isCharSelect, FunapiSession.ReceivedMessageHandler rh)
	{
		_ip = ip;
		_port = port;
		_auid = auid;
		_authkey = authkey;

		_is_character_select = isCharSelect;

		// Session reliability is off and the session id is sent only once for the session built
		// here.
		SessionOption option = new SessionOption();
		option.sessionReliability = false;
		option.sendSessionIdOnlyOnce = true;
		
		// Create takes only the address; the port is supplied later to Connect.
		_funSession = FunapiSession.Create(ip, option);

		// Guards the registration and the connect; a null session leaves the client idle with no
		// events ever arriving.
		if(_funSession != null)
		{
			// Session events drive the login and the stop handling; transport events set the
			// failure flags those rely on.
			_funSession.SessionEventCallback += OnSessionEvent;
			_funSession.TransportEventCallback += OnTransportEvent;
			_funSession.TransportErrorCallback += OnTransportError;
			// The caller's handler receives every incoming message; this class parses no responses
			// itself.
			_funSession.ReceivedMessageCallback += rh;

			// Needed for the timeouts armed by UsePotion and SummonSingleElite to close the
			// waiting indicator.
			_funSession.ResponseTimeoutCallback += OnResponseTimeout;

			// Stored only after registration so Reconnect can attach the same handler to a rebuilt
			// session.
			_rh = rh;
	
			// Factory에 Fun.Protocol과 옵션을 넘겨주면 해당 Protocol에 맞는 Transport단이 생성되며 이벤트를 받기 위한 작업들이 완료 된다
			TcpTransportOption tcp_opt = new TcpTransportOption();
			// The transport is set to reconnect on its own and to give up on a connect attempt
			// after five seconds.
			tcp_opt.AutoReconnect = true;
			tcp_opt.ConnectionTimeout = 5.0f; // 접속 타임아웃 5.0초.
			tcp_opt.DisableNagle = true; // Recv TCP_NODELAY on/off (default off)
			tcp_opt.EnablePing = true;// PING off시에 Reconnect 관련해서는 SequenceValidation과 같이 사용하여야 함.
			// With a 30-second interval and a 300-second timeout, ten ping intervals can pass
			// without an answer before the ping times out.
			tcp_opt.PingIntervalSeconds = 30;
			tcp_opt.PingTimeoutSeconds = 300.0f;
			// Sequence checking is switched on alongside the ping, as the existing note on
			// EnablePing asks for reconnect handling.
			tcp_opt.SequenceValidation = true;
			
			// The result of the attempt arrives through OnTransportEvent as kStarted,
			// kConnectionFailed or kConnectionTimedOut; on success the session then raises
			// kOpened, which triggers the login.
			_funSession.Connect(TransportProtocol.kTcp, FunEncoding.kProtobuf, port, tcp_opt);
		}
	}
	
	/// <summary>
	/// Passing true marks the stop as requested by the client, so the kStopped branch of
	/// OnSessionEvent returns without a popup or a reconnect. The default false leaves that flag as
	/// it was, so a stop caused here can still end in Reconnect or a popup, depending on the other
	/// flags. The flag is set even when the session is not connected and nothing is stopped.
	/// </summary>
	public void Close(bool isDisconn = false)
	{
		if(isDisconn)
			_is_client_closed = true;

		// Stop is called only while the session exists and reports Connected; otherwise the call
		// changes nothing beyond the flag.
		if(_funSession != null && _funSession.Connected)
		{
			Debug.Log("Close");
			_funSession.Stop();
		}
	}
	
	/// <summary>
	/// Marks the attempt first, so if this reconnect ends in another stop the handler shows the
	/// login popup instead of looping. With a session present it calls Connect with only the
	/// protocol; with no session it builds a new one from the stored address, port and handler.
	/// </summary>
	public void Reconnect()
	{
		_is_recconected = true;
		
		if(_funSession != null)
		{
			Debug.Log("Try Reconnect");
			// Reuses the existing session object, so its registered callbacks and handler stay in
			// place.
			_funSession.Connect(TransportProtocol.kTcp);
		}
		else
		{
			// The rebuilt session sends the session id with each message, unlike the one made in
			// the constructor.
			SessionOption option = new SessionOption();
			option.sessionReliability = false;
			option.sendSessionIdOnlyOnce = false;
		
			// The stored address from the constructor is reused, so a rebuilt session targets the
			// same server.
			_funSession = FunapiSession.Create(_ip, option);

			if(_funSession != null)
			{
				// The same three event handlers as the constructor are attached, so flag handling
				// and login work the same on the new session.
				_funSession.SessionEventCallback += OnSessionEvent;
				_funSession.TransportEventCallback += OnTransportEvent;
				_funSession.TransportErrorCallback += OnTransportError;
				// Replies keep going to the handler given to the constructor.
				_funSession.ReceivedMessageCallback += _rh;

				TcpTransportOption tcp_opt = new TcpTransportOption();
				tcp_opt.AutoReconnect = true;
				tcp_opt.ConnectionTimeout = 5.0f; // 접속 타임아웃 5.0초.
				tcp_opt.DisableNagle = true; // Recv TCP_NODELAY on/off (default off)
				tcp_opt.EnablePing = true;// PING off시에 Reconnect 관련해서는 SequenceValidation과 같이 사용하여야 함.
				// This path pings every 5 seconds and times out after 10, so a dead link shows up
				// after about two missed intervals rather than the 300 seconds set in the
				// constructor; sequence checking is not switched on here.
				tcp_opt.PingIntervalSeconds = 5;
				tcp_opt.PingTimeoutSeconds = 10.0f;
				
				// Connects with the stored port and protobuf encoding, as the constructor does.
				_funSession.Connect(TransportProtocol.kTcp, FunEncoding.kProtobuf, _port, tcp_opt);
			}
		}
	}

	// 캐릭터 리스트 가져오기
	public void GetCharList()
	{
		// Each request method below follows the same three steps: build a new request, wrap it
		// with CreateFunMessage under its req_ type, and send it under that same type. The type
		// given to both calls must match, and any reply reaches only the received-message handler.
		ReqCharList request = new ReqCharList();
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_CharList);
		
		_funSession.SendMessage(MessageType.req_CharList, fun_message);
	}
	
	// 캐릭터 생성
	public void CreateCharacter(ushort cid, string nick)
	{
		ReqCreateChar request = new ReqCreateChar();

		// The ushort id is widened to uint, which cannot lose data; 65535 is sent as 65535.
		request.nCid = (uint)cid;
		// The nickname is sent as given; no length or content check is made here.
		request.strNick = nick;

		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_CreateChar);
		
		_funSession.SendMessage(MessageType.req_CreateChar, fun_message);
	}

	// 캐릭터 삭제
	public void DeleteCharacter(ulong cuid)
	{
		ReqDeleteChar request = new ReqDeleteChar();
		
		// Identifies the character by its unique id; no confirmation is asked before sending.
		request.nCuid = cuid;

		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_DeleteChar);
		
		_funSession.SendMessage(MessageType.req_DeleteChar, fun_message);
	}

	// 캐릭터 선택
	public void SelectCharacter(ulong cuid)
	{
		ReqSelectChar request = new ReqSelectChar();
		// Uses the same kind of character uid as DeleteCharacter.
		request.nCuid = cuid;

		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_SelectChar);
		_funSession.SendMessage(MessageType.req_SelectChar, fun_message);
	}

	// 스테이지 입장
	public void EnterStage(uint stageid, StageType type, uint channelno, uint monsterid)
	{
		// All four values are sent as given; nothing here ties the monster id to the stage.
		ReqEnterStage request = new ReqEnterStage();
		request.nStageId = stageid;
		request.eStageType = type;
		request.nChannelNo = channelno;
		request.nMonsterId = monsterid;

		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_EnterStage);
		_funSession.SendMessage(MessageType.req_EnterStage, fun_message);
	}

	public void ChannelInfo(uint stageid, StageType type)
	{
		// Takes the same stage id and type pair that EnterStage sends, without a channel or
		// monster.
		ReqChannelInfo request = new ReqChannelInfo();
		request.nStageId = stageid;
		request.eStageType = type;
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_ChannelInfo);
		_funSession.SendMessage(MessageType.req_ChannelInfo, fun_message);
	}
	
	// 스킬 사용
	public void UseSkill(uint caster_suid, uint skillid, uint notiid, List<uint> listTarget)
	{
		ReqUseSkill request = new ReqUseSkill();
		
		// Caster, skill and notification id are copied straight into the request.
		request.nCasterSuid = caster_suid;
		request.nSkillId = skillid;
		request.nNotiId = notiid;
		// The caller's target ids are appended in order; an empty list sends the skill with no
		// targets.
		request.listTargetSuid.AddRange(listTarget);

		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_UseSkill);
		
		_funSession.SendMessage(MessageType.req_UseSkill, fun_message);
	}

	// 아이템 장착
	public void EquipItem(EquipSlot slot, ulong equipIuid)
	{
		ReqEquip request = new ReqEquip();

		// Equips by item uid into the given slot; unequipping needs only the uid.
		request.eSlot = slot;
		request.nEquipIuid = equipIuid;

		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_Equip);
		
		_funSession.SendMessage(MessageType.req_Equip, fun_message);
	}

	// 아이템 해제
	public void UnEquipItem(ulong unequipIuid)
	{
		ReqUnEquip request = new ReqUnEquip();

		// No slot is sent; only the item uid picks what is removed.
		request.nUnEquipIuid = unequipIuid;

		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_UnEquip);
		
		_funSession.SendMessage(MessageType.req_UnEquip, fun_message);
	}
	
	// 룬 장착
	public void EquipRune(ulong equipiuid, RuneSlotType slottype, uint slot)
	{
		ReqRuneEquip request = new ReqRuneEquip();
		// Names the rune by uid, plus the slot type and the slot number within it.
		request.nRuneEquipIuid = equipiuid;
		request.nRuneSlotType = slottype;
		request.usSlot = slot;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_RuneEquip);
		_funSession.SendMessage(MessageType.req_RuneEquip, fun_message);
	}
	
	// 룬 해제
	public void UnEquipRune(ulong equipiuid, RuneSlotType slottype, uint itemid)
	{
		ReqUnRuneEquip request = new ReqUnRuneEquip();
		// Unequip sends the uid, the slot type and an item id, but no slot number.
		request.nUnRuneEquipIuid = equipiuid;
		request.nRuneSlotType = slottype;
		request.nItemId = itemid;

		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_UnRuneEquip);
		_funSession.SendMessage(MessageType.req_UnRuneEquip, fun_message);
	}
	
	// 룬 합성
	public void ComposeRune(List<ulong> listMaterial)
	{
		ReqRuneCompose request = new ReqRuneCompose();
		// Material uids are appended in the order given; an empty list sends a compose request
		// with no materials.
		request.listMaterialIuid.AddRange(listMaterial);
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_RuneCompose);
		_funSession.SendMessage(MessageType.req_RuneCompose, fun_message);
	}
	
	// 프리미엄 슬롯 오픈
	public void RunePremiumSlotOpen(uint premiumslotnum, RuneSlotType slottype)
	{
		ReqRunePremiumSlotOpen request = new ReqRunePremiumSlotOpen();
		// The premium slot number and the rune slot type are forwarded unchanged.
		request.nPremiumSlotNum = premiumslotnum;
		request.nRuneSlotType = slottype;

		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_RunePremiumSlotOpen);
		_funSession.SendMessage(MessageType.req_RunePremiumSlotOpen, fun_message);
	}

	// 상점 아이템 구매
	public void BuyStoreItem(uint storeId, uint count)
	{
		ReqBuyStoreItem request = new ReqBuyStoreItem();

		// The count is sent as given; zero is passed through with no check here.
		request.nStoreId = storeId;
		request.nCount = count;
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_BuyStoreItem);
		
		_funSession.SendMessage(MessageType.req_BuyStoreItem, fun_message);
	}

	public void ExtractionItem(List<ulong> listIuid)
	{
		ReqExtractionItem request = new ReqExtractionItem();
		
		// Every listed item uid is appended to the single request, so many items go in one
		// message.
		request.listIuid.AddRange(listIuid);
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_ExtractionItem);
		
		_funSession.SendMessage(MessageType.req_ExtractionItem, fun_message);
	}
	
	// 아이템 팔기
	public void SellItem(List<SellItemInfo> listSellItem)
	{
		ReqSellItem request = new ReqSellItem();
		// Each SellItemInfo entry is appended as given to the request's list.
		request.listSellItemInfo.AddRange(listSellItem);
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_SellItem);
		
		_funSession.SendMessage(MessageType.req_SellItem, fun_message);
	}

	// 아이템 강화
	public void EnchantItem(List<ulong> listIuid, uint enchantItemId)
	{
		ReqEnchantItem request = new ReqEnchantItem();
		// The listed item uids and the enchant item id travel together in one request.
		request.listIuid.AddRange(listIuid);
		request.nEnchantItemId = enchantItemId;

		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_EnchantItem);
		
		_funSession.SendMessage(MessageType.req_EnchantItem, fun_message);
	}

	// 소비 아이템 사용
	public void UsePotion(uint suid, uint itemid, uint subdata, ushort count)
	{
		// Along with SummonSingleElite, one of only two requests here that arm a response timeout
		// after sending.
		ReqUsePotion request = new ReqUsePotion();

		request.nSuid = suid;
		request.nItemId = itemid;
		
		// For subdata 0 the field is never assigned, so it keeps whatever a fresh request holds;
		// any non-zero value, such as 1 or 7, is written.
		if (subdata != 0)
		{
			request.nSubData = subdata; // subdata == 0 경우 생략, == 1 지정
		}

		// The ushort count converts to the request field as given.
		request.nCount = count;

		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_UsePotion);
		_funSession.SendMessage(MessageType.req_UsePotion, fun_message);
		// After sending, arms a 10-second wait keyed by the response type's name; if res_UsePotion
		// does not arrive in time, OnResponseTimeout parses that name back and closes the waiting
		// indicator.
		_funSession.SetResponseTimeout(MessageType.res_UsePotion.ToString(), 10.0f);
	}
	
	// 강화석 사용
	public void UpgradeItem(ulong iuid)
	{
		ReqUpgradeItem request = new ReqUpgradeItem();
		// Only the target item's uid is sent.
		request.nIuid = iuid;

		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_UpgradeItem);
		
		_funSession.SendMessage(MessageType.req_UpgradeItem, fun_message);
	}

	// 스킬 레벨업
	public void UpgradeSkillLv(uint skillid)
	{
		ReqUpgradeSkillLv request = new ReqUpgradeSkillLv();
		// Only the skill id is sent; level and cost are not part of the request.
		request.nSkillId = skillid;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_UpgradeSkillLv);
		
		_funSession.SendMessage(MessageType.req_UpgradeSkillLv, fun_message);
	}
	
	// 패시브 스킬 레벨업
	public void UpgradeSkillPassiveLv(uint skillpassiveid)
	{
		ReqUpgradeSkillPassiveLv request = new ReqUpgradeSkillPassiveLv();
		// The passive skill is named by its own id field, separate from the active skill id.
		request.nSkillPassiveId = skillpassiveid;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_UpgradeSkillPassiveLv);
		
		_funSession.SendMessage(MessageType.req_UpgradeSkillPassiveLv, fun_message);
	}

	// 강화석 사용 (장비)
	public void BlessItem(ulong iuid)
	{
		// Builds a bless request carrying the equipment's item uid.
		ReqBlessItem request = new ReqBlessItem();
		request.nIuid = iuid; // cheat든 아니든, 무조건 해당의 장비의 IUID값을 보냄

		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_BlessItem);

		_funSession.SendMessage(MessageType.req_BlessItem, fun_message);
	}

	// 엘리트 소환하기
	public void SummonSingleElite()
	{
		// The request carries no fields; the server knows the context from the session.
		ReqSummonSingleElite request = new ReqSummonSingleElite();
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_SummonSingleElite);
		_funSession.SendMessage(MessageType.req_SummonSingleElite, fun_message);
		// Same 10-second timeout pattern as UsePotion, keyed by res_SummonSingleElite.
		_funSession.SetResponseTimeout(MessageType.res_SummonSingleElite.ToString(), 10.0f);
	}
	
	// 던전 입장하기
	public void EnterDungeon(uint dungeonid, bool usecost = false)
	{
		// Solo entry: only the dungeon id and the cost flag are set, with the flag false by
		// default; the member list stays empty.
		ReqEnterDungeon request = new ReqEnterDungeon();
		request.nDungeonId = dungeonid;
		request.isUseCost = usecost;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_EnterDungeon);
		
		_funSession.SendMessage(MessageType.req_EnterDungeon, fun_message);
	}
	
	// 파티 던전 입장하기
	public void EnterDungeon(uint dungeonid, List<ulong> listmembercuid)
	{
		// Party entry under the same message type: member uids are appended and the cost flag is
		// never assigned, so the two overloads differ only in these fields.
		ReqEnterDungeon request = new ReqEnterDungeon();
		request.nDungeonId = dungeonid;
		request.listMemberCuid.AddRange(listmembercuid);
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_EnterDungeon);
		
		_funSession.SendMessage(MessageType.req_EnterDungeon, fun_message);
	}

	// 던전 시작하기
	public void StartDungeon()
	{
		// An empty request; it carries no dungeon id.
		ReqStartDungeon request = new ReqStartDungeon();
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_StartDungeon);
		
		_funSession.SendMessage(MessageType.req_StartDungeon, fun_message);
	}

	// 무한던전 보상받기
	public void RewardInfinityDungeon()
	{
		// An empty request; no dungeon or floor id is sent.
		ReqRewardInfinityDungeon request = new ReqRewardInfinityDungeon();
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_RewardInfinityDungeon);
		
		_funSession.SendMessage(MessageType.req_RewardInfinityDungeon, fun_message);
	}

	// 캐릭터 상태 변화하기
	public void ChangeState(uint state, List<float> listData, Vector3 position, float angle)
	{
		ReqChangeCharState request = new ReqChangeCharState();

		// The numeric state and its float arguments travel together; their meaning is decided by
		// the receiver.
		request.nState = state;
		// Float values are appended in the order given; an empty list sends the state with no
		// data.
		request.listData.AddRange(listData);
		// Position and facing are converted by Vector3ToPositionInfo, the same conversion
		// TeleportCharacter uses.
		request.infoPosition = Vector3ToPositionInfo(position, angle);

		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_ChangeCharState);
		
		_funSession.SendMessage(MessageType.req_ChangeCharState, fun_message);
	}

	// 해당 컨텐츠에 입장하기
	public void EnterRoom(RoomType type, uint channelno = 0, uint contentsid = 0)
	{
		ReqEnterRoom request = new ReqEnterRoom();

		// With the defaults, channel and contents id are both sent as 0.
		request.eRoomType = type;
		request.nChannelNo = channelno;

		request.nContentsId = contentsid;

		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_EnterRoom);
		
		_funSession.SendMessage(MessageType.req_EnterRoom, fun_message);
	}

	// 해당 컨텐츠 입장하기
	public void LoadingCompleteNetworkRoom()
	{
		// An empty request with no room or stage id.
		ReqLoadingComplete request = new ReqLoadingComplete();
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_LoadingComplete);
		
		_funSession.SendMessage(MessageType.req_LoadingComplete, fun_message);
	}
	
	public void LeaveRoom()
	{
		// An empty request; no room type is given.
		ReqLeaveRoom request = new ReqLeaveRoom();

		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_LeaveRoom);

		_funSession.SendMessage(MessageType.req_LeaveRoom, fun_message);
	}

	public void GetEnterRoomData()
	{
		// An empty request; it takes nothing from the current room.
		ReqGetEnterRoomData request = new ReqGetEnterRoomData();
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_GetEnterRoomData);

		_funSession.SendMessage(MessageType.req_GetEnterRoomData, fun_message);
	}
	
	// 부활하기
	public void Revival(RevivalType type, CostType cost_type)
	{
		ReqRevival request = new ReqRevival();
		// Revival type and cost type are forwarded as a pair.
		request.eType = type;
		request.eCostType = cost_type;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_Revival);
		
		_funSession.SendMessage(MessageType.req_Revival, fun_message);
	}
	
	// 어비스 매칭하기
	public void TryMatchingAbyss(bool usecost)
	{
		ReqMatchAbyss request = new ReqMatchAbyss();

		// Only the cost flag is sent with the matching request.
		request.isUseCost = usecost;

		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_MatchAbyss);
		
		_funSession.SendMessage(MessageType.req_MatchAbyss, fun_message);
	}
	
	// 어비스 매칭취소 하기
	public void CancelMatchingAbyss()
	{
		// An empty request; it names no match.
		ReqMatchCancelAbyss request = new ReqMatchCancelAbyss();
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_MatchCancelAbyss);
		
		_funSession.SendMessage(MessageType.req_MatchCancelAbyss, fun_message);
	}
	
	// 경매 입찰하기
	public void AuctionAbyss(uint bidding)
	{
		ReqAuctionAbyss request = new ReqAuctionAbyss();
		// The bidding price is sent as given, with no bound checked here.
		request.nBiddingPrice = bidding;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_AuctionAbyss);
		
		_funSession.SendMessage(MessageType.req_AuctionAbyss, fun_message);
	}

	// 챔피언 브릿지 대상자 리스트받기
	public void ChampionBridgeTargetList()
	{
		// An empty request for the target list.
		ReqChampionBridgeTargetList request = new ReqChampionBridgeTargetList();
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_ChampionBridgeTargetList);
		
		_funSession.SendMessage(MessageType.req_ChampionBridgeTargetList, fun_message);
	}
	
	// 챔피언 브릿지 신청하기
	public void ChampionBridge(ulong targetCuid, bool usecost)
	{
		ReqChampionBridge request = new ReqChampionBridge();
		// Target character uid and cost flag are sent together.
		request.nTargetCuid = targetCuid;
		request.isUseCost = usecost;
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_ChampionBridge);
		
		_funSession.SendMessage(MessageType.req_ChampionBridge, fun_message);
	}
	
	// 챔피언 시작하기
	public void StartChampionBridge()
	{
		// An empty request that names no target.
		ReqChampionBridgeStart request = new ReqChampionBridgeStart();
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_ChampionBridgeStart);
		
		_funSession.SendMessage(MessageType.req_ChampionBridgeStart, fun_message);
	}
	
	// 챔피언 브릿지 히스토리 겟
	public void GetChampionBridgeHistory()
	{
		// An empty request that takes no page or range.
		ReqChampionBridgeHistory request = new ReqChampionBridgeHistory();
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_ChampionBridgeHistory);
		
		_funSession.SendMessage(MessageType.req_ChampionBridgeHistory, fun_message);
	}

	// 챔피언 브릿지 보상받기
	public void RewardChampionBridge()
	{
		// An empty request naming no reward.
		ReqRewardChampionBridge request = new ReqRewardChampionBridge();
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_RewardChampionBridge);
		
		_funSession.SendMessage(MessageType.req_RewardChampionBridge, fun_message);
	}

	// 메일함 정보 요청하기
	public void GetMailInfo()
	{
		// An empty request for the whole mailbox.
		ReqMailInfo request = new ReqMailInfo();
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_MailInfo);
		
		_funSession.SendMessage(MessageType.req_MailInfo, fun_message);
	}

	// 해당 메일함 정보 변경하기
	public void MailUpdateInfo(ulong mailid, MailStateType updatestatetype)
	{
		ReqMailInfoUpdate request = new ReqMailInfoUpdate();
		// Changes one mail, named by id, to the given state.
		request.nMailid = mailid;
		request.eUpdateStateType = updatestatetype;

		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_MailInfoUpdate);
		
		_funSession.SendMessage(MessageType.req_MailInfoUpdate, fun_message);
	}

	// 모든 메일함 정보 변경하기
	public void MailAllUpdateInfo(MailStateType updatestatetype)
	{
		ReqMailInfoAllUpdate request = new ReqMailInfoAllUpdate();
		// Same state change as MailUpdateInfo but with no mail id, applied by the receiver to the
		// whole mailbox.
		request.eUpdateStateType = updatestatetype;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_MailInfoAllUpdate);
		
		_funSession.SendMessage(MessageType.req_MailInfoAllUpdate, fun_message);
	}
	
	// 퀘스트 보상받기
	public void QuestReward(uint questid)
	{
		ReqQuestReward request = new ReqQuestReward();
		// Quest rewards are claimed by quest id.
		request.nQuestId = questid;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_QuestReward);
		
		_funSession.SendMessage(MessageType.req_QuestReward, fun_message);
	}

	// 데일리 퀘스트 보상
	public void QuestDailyReward(ulong quid)
	{
		ReqQuestDailyReward request = new ReqQuestDailyReward();
		// Daily quests are named by a ulong uid rather than the uint quest id used by QuestReward.
		request.nQuid = quid;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_QuestDailyReward);
		
		_funSession.SendMessage(MessageType.req_QuestDailyReward, fun_message);
	}

	// 데일리 미션 정보
	public void MissionDailyReward(ulong muid)
	{
		ReqMissionDailyReward request = new ReqMissionDailyReward();
		// Daily missions are named by their own ulong uid.
		request.nMuid = muid;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_MissionDailyReward);
		
		_funSession.SendMessage(MessageType.req_MissionDailyReward, fun_message);
	}

	// 무료 갱신 1회, 유료 갱신 5회 제한
	public void MissionDailyRefresh(ulong muid, bool isFreeRefresh)
	{
		ReqMissionDailyRefresh request = new ReqMissionDailyRefresh();
		// The free/paid choice is sent as a flag; the refresh limits in the existing note are not
		// counted on this side.
		request.nMuid = muid;
		request.isFreeRefresh = isFreeRefresh;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_MissionDailyRefresh);
		
		_funSession.SendMessage(MessageType.req_MissionDailyRefresh, fun_message);
	}
	
	public void GuildCreate(string strname, uint nemblem, uint nbackground, GuildAcceptCaseType eacceptcase, uint nchecklv)
	{
		// All five guild settings are copied straight from the arguments.
		ReqGuildCreate request = new ReqGuildCreate();
		request.strName = strname;
		request.nEmblem = nemblem;
		request.nBackGround = nbackground;
		request.eAcceptCase = eacceptcase;
		request.nCheckLv = nchecklv;
		
		// Logs the five values in order: name, emblem, background, accept case and check level.
		Fun.FunDebug.Log("ReqGuildCreate Name {0} {1} {2} {3} {4}", request.strName, request.nEmblem, request.nBackGround, request.eAcceptCase, request.nCheckLv);
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_GuildCreate);
		_funSession.SendMessage(MessageType.req_GuildCreate, fun_message);
	}
	
	public void GuildDelete(ulong nguildid)
	{
		ReqGuildDelete request = new ReqGuildDelete();
		// Names the guild to delete by its id.
		request.nGuildId = nguildid;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_GuildDelete);
		_funSession.SendMessage(MessageType.req_GuildDelete, fun_message);
	}
	
	public void GuildAddMember(ulong nguildid)
	{
		ReqGuildAddMember request = new ReqGuildAddMember();
		// Asks to join the given guild; no character uid is sent, so the sender is the member.
		request.nGuildId = nguildid;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_GuildAddMember);
		_funSession.SendMessage(MessageType.req_GuildAddMember, fun_message);
	}
	
	public void GuildMemberOrderOut(ulong nguildid, ulong nmembercuid)
	{
		ReqGuildMemberOrderOut request = new ReqGuildMemberOrderOut();
		// Guild id and member character uid together name who is removed.
		request.nGuildId = nguildid;
		request.nMemberCuid = nmembercuid;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_GuildMemberOrderOut);
		_funSession.SendMessage(MessageType.req_GuildMemberOrderOut, fun_message);
	}
	
	public void GuildLeave(ulong nguildid)
	{
		ReqGuildLeave request = new ReqGuildLeave();
		// Only the guild id is sent; the sender is the member who leaves.
		request.nGuildId = nguildid;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_GuildLeave);
		_funSession.SendMessage(MessageType.req_GuildLeave, fun_message);
	}
	
	public void GuildRanking(uint nlastseedcount)
	{
		ReqGuildRanking request = new ReqGuildRanking();
		// The last-seed count is passed through for the receiver to page results from.
		request.nLastSeedCount = nlastseedcount;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_GuildRanking);
		_funSession.SendMessage(MessageType.req_GuildRanking, fun_message);
	}
	
	public void GuildRecommendation(uint nlastseedcount)
	{
		ReqGuildRecommendation request = new ReqGuildRecommendation();
		// Uses the same last-seed paging value as GuildRanking.
		request.nLastSeedCount = nlastseedcount;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_GuildRecommendation);
		_funSession.SendMessage(MessageType.req_GuildRecommendation, fun_message);
	}
	
	public void GuildMemberInfo(ulong nguildid)
	{
		ReqGuildMemberInfo request = new ReqGuildMemberInfo();
		// Asks for member data of the given guild.
		request.nGuildId = nguildid;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_GuildMemberInfo);
		_funSession.SendMessage(MessageType.req_GuildMemberInfo, fun_message);
	}
	
	public void GuildNoticeUpdate(ulong nguildid, string strnotice)
	{
		ReqGuildNotice request = new ReqGuildNotice();
		// The notice text replaces the guild's notice under the given guild id.
		request.nGuildId = nguildid;
		request.strNotice = strnotice;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_GuildNotice);
		_funSession.SendMessage(MessageType.req_GuildNotice, fun_message);
	}
	
	public void GuildMemberManagement(ulong nmemberid, GuildPositionType epositiontype)
	{
		ReqGuildMemberManagement request = new ReqGuildMemberManagement();
		// Sends the member id and the position to change it to.
		request.nMemberId = nmemberid;
		request.eChangePosition = epositiontype;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_GuildMemberManagement);
		_funSession.SendMessage(MessageType.req_GuildMemberManagement, fun_message);
	}
	
	public void GuildMemberAttendance()
	{
		// An empty request; attendance is taken for the sender.
		ReqGuildMemberAttendance request = new ReqGuildMemberAttendance();
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_GuildMemberAttendance);
		_funSession.SendMessage(MessageType.req_GuildMemberAttendance, fun_message);
	}
	
	public void GuildAttendanceReward()
	{
		// An empty request claiming the attendance reward.
		ReqGuildAttendanceReward request = new ReqGuildAttendanceReward();
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_GuildAttendanceReward);
		_funSession.SendMessage(MessageType.req_GuildAttendanceReward, fun_message);
	}
	
	public void GuildDonation(uint ngold)
	{
		ReqGuildDonation request = new ReqGuildDonation();
		// The gold amount is sent as given; zero or a large value is not checked here.
		request.nGold = ngold;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_GuildDonation);
		_funSession.SendMessage(MessageType.req_GuildDonation, fun_message);
	}
	
	public void GuildMaxDonationRefresh()
	{
		// An empty request for a donation-limit refresh.
		ReqGuildMaxDonationRefresh request = new ReqGuildMaxDonationRefresh();
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_GuildMaxDonationRefresh);
		_funSession.SendMessage(MessageType.req_GuildMaxDonationRefresh, fun_message);
	}
	
	public void GuildMainInfo()
	{
		// An empty request for the guild's main info.
		ReqGuildMainInfo request = new ReqGuildMainInfo();
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_GuildMainInfo);
		_funSession.SendMessage(MessageType.req_GuildMainInfo, fun_message);
	}
	
	public void GuildNoticeBoardAdd(string strnotice)
	{
		ReqGuildNoticeBoardAdd request = new ReqGuildNoticeBoardAdd();
		// Adds a board entry holding only its text; the id is not chosen here.
		request.strNotice = strnotice;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_GuildNoticeBoardAdd);
		_funSession.SendMessage(MessageType.req_GuildNoticeBoardAdd, fun_message);
	}
	
	public void GuildNoticeBoardDelete(ulong nnoticeid)
	{
		// Deletes a board entry by its id.
		ReqGuildNoticeBoardDelete request = new ReqGuildNoticeBoardDelete();
		request.nNoticeId = nnoticeid;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_GuildNoticeBoardDelete);
		_funSession.SendMessage(MessageType.req_GuildNoticeBoardDelete, fun_message);
	}
	
	public void GuildNoticeBoardUpdate(ulong nnoticeid, string strnotice)
	{
		ReqGuildNoticeBoardUpdate request = new ReqGuildNoticeBoardUpdate();
		// Update needs both the entry id and the new text.
		request.nNoticeId = nnoticeid;
		request.strNotice = strnotice;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_GuildNoticeBoardUpdate);
		_funSession.SendMessage(MessageType.req_GuildNoticeBoardUpdate, fun_message);
	}
	
	public void GuildNoticeBoardSelect()
	{
		// An empty request for the board's entries.
		ReqGuildNoticeBoardSelect request = new ReqGuildNoticeBoardSelect();
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_GuildNoticeBoardSelect);
		_funSession.SendMessage(MessageType.req_GuildNoticeBoardSelect, fun_message);
	}
	
	public void GuildHistorySelect()
	{
		// An empty request using the ReqGuildHistory type.
		ReqGuildHistory request = new ReqGuildHistory();
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_GuildHistory);
		_funSession.SendMessage(MessageType.req_GuildHistory, fun_message);
	}
	
	public void GuildBuffList()
	{
		// An empty request for the buff list.
		ReqGuildBuffList request = new ReqGuildBuffList();
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_GuildBuffList);
		_funSession.SendMessage(MessageType.req_GuildBuffList, fun_message);
	}
	
	public void GuildBuffLvUp(uint nbuffid)
	{
		ReqGuildBuffLvUp request = new ReqGuildBuffLvUp();
		// Levels up the buff named by id.
		request.nBuffId = nbuffid;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_GuildBuffLvUp);
		_funSession.SendMessage(MessageType.req_GuildBuffLvUp, fun_message);
	}
	
	public void GuildBuffBuy(uint nbuffid)
	{
		ReqGuildBuffBuy request = new ReqGuildBuffBuy();
		// Buys the buff named by id, the same id field used by GuildBuffLvUp.
		request.nBuffId = nbuffid;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_GuildBuffBuy);
		_funSession.SendMessage(MessageType.req_GuildBuffBuy, fun_message);
	}
	
	public void GuildLvUp()
	{
		// An empty request; the guild is the sender's own.
		ReqGuildLvUp request = new ReqGuildLvUp();
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_GuildLvUp);
		_funSession.SendMessage(MessageType.req_GuildLvUp, fun_message);
	}
	
	public void GuildJoinCheckUpdate(uint nchecklv, GuildAcceptCaseType eacceptcase)
	{
		ReqGuildJoinCheckUpdate request = new ReqGuildJoinCheckUpdate();
		// Updates the join level check and the accept case, the same pair that GuildCreate sets.
		request.nCheckLv = nchecklv;
		request.eAcceptCase = eacceptcase;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_GuildJoinCheckUpdate);
		_funSession.SendMessage(MessageType.req_GuildJoinCheckUpdate, fun_message);
	}
	
	public void GuildStandByJoin()
	{
		// An empty request for pending join entries.
		ReqGuildStandByJoin request = new ReqGuildStandByJoin();
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_GuildStandByJoin);
		_funSession.SendMessage(MessageType.req_GuildStandByJoin, fun_message);
	}

	// 길드레이드 정보
	public void GetGuildRaidInfo()
	{
		// An empty request for guild raid info.
		ReqGuildRaidInfo request = new ReqGuildRaidInfo();
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_GuildRaidInfo);
		_funSession.SendMessage(MessageType.req_GuildRaidInfo, fun_message);
	}
	
	// 길드레이드 랭킹
	public void GetGuildRaidRankingInfo()
	{
		// An empty request for guild raid ranking.
		ReqGuildRaidRankingInfo request = new ReqGuildRaidRankingInfo();
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_GuildRaidRankingInfo);
		_funSession.SendMessage(MessageType.req_GuildRaidRankingInfo, fun_message);
	}

	// 월드보스 채널 정보
	public void GetWorldBossChannel()
	{
		// An empty request for world boss channels.
		ReqWorldBossChannel request = new ReqWorldBossChannel();
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_WorldBossChannel);
		_funSession.SendMessage(MessageType.req_WorldBossChannel, fun_message);
	}
	
	// 월드보스 정보
	public void GetWorldBossInfo(uint ContentsId)
	{
		ReqWorldBossInfo request = new ReqWorldBossInfo();
		// The argument is copied into the lower-case contentsid field.
		request.contentsid = ContentsId;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_WorldBossInfo);
		_funSession.SendMessage(MessageType.req_WorldBossInfo, fun_message);
	}
	
	// 채팅하기
	public void Chating(ChatType etype, string strmessage, string strrecvernickname)
	{
		ReqChating request = new ReqChating();
		// Chat type, text and receiver nickname are sent together.
		request.eChatType = etype;
		request.strMessage = strmessage;
		request.strRecverNickName = strrecvernickname;

		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_Chating);
		_funSession.SendMessage(MessageType.req_Chating, fun_message);
	}
	
	public void ChatingRoomOut(string strrecvernickname)
	{
		ReqChatingRoomOut request = new ReqChatingRoomOut();
		// Leaves the chat room with the named receiver.
		request.strRecverNickName = strrecvernickname;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_ChatingRoomOut);
		_funSession.SendMessage(MessageType.req_ChatingRoomOut, fun_message);
	}
	
	public void PersonChatInfo()
	{
		// An empty request for person-chat info.
		ReqPersonChatInfo request = new ReqPersonChatInfo();
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_PersonChatInfo);
		_funSession.SendMessage(MessageType.req_PersonChatInfo, fun_message);
	}
	
	public void PersonChatSearch(string strnickname)
	{
		ReqPersonChatSearch request = new ReqPersonChatSearch();
		// Searches by nickname exactly as given.
		request.strNickName = strnickname;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_PersonChatSearch);
		_funSession.SendMessage(MessageType.req_PersonChatSearch, fun_message);
	}
	
	public void PersonChatList()
	{
		// An empty request for the person-chat list.
		ReqPersonChatList request = new ReqPersonChatList();
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_PersonChatList);
		_funSession.SendMessage(MessageType.req_PersonChatList, fun_message);
	}
	
	public void GuildSearchByName(string strname)
	{
		ReqGuildSearchByName request = new ReqGuildSearchByName();
		// Searches guilds by the name as given.
		request.strName = strname;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_GuildSearchByName);
		_funSession.SendMessage(MessageType.req_GuildSearchByName, fun_message);
	}
	
	public void GuildDungeonMemberInfo(ulong nmemberid)
	{
		ReqGuildDungeonMemberInfo request = new ReqGuildDungeonMemberInfo();
		// The argument is named nmemberid but fills nMemberCuid.
		request.nMemberCuid = nmemberid;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_GuildDungeonMemberInfo);
		_funSession.SendMessage(MessageType.req_GuildDungeonMemberInfo, fun_message);
	}
	
	public void GuildDungeonSimpleClear(uint ndungeonid)
	{
		ReqGuildDungeonSimpleClear request = new ReqGuildDungeonSimpleClear();
		// Asks for a quick clear of the given dungeon.
		request.nDungeonId = ndungeonid;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_GuildDungeonSimpleClear);
		_funSession.SendMessage(MessageType.req_GuildDungeonSimpleClear, fun_message);
	}
	
	public void StepClearStoryDungeon(ushort step)
	{
		ReqStepClearStoryDungeon request = new ReqStepClearStoryDungeon();
		// The ushort step is sent as is.
		request.nStep = step;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_StepClearStoryDungeon);
		_funSession.SendMessage(MessageType.req_StepClearStoryDungeon, fun_message);
	}

	// 던전 소탕하기
	public void SweepStoryDungeon(uint chapterid)
	{
		ReqSweepStoryDungeon request = new ReqSweepStoryDungeon();
		// Sweeps by chapter id, not by stage id.
		request.nChapterId = chapterid;

		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_SweepStoryDungeon);
		_funSession.SendMessage(MessageType.req_SweepStoryDungeon, fun_message);
	}
	
	public void GuildQuestInfo()
	{
		// An empty request for guild quest info.
		ReqGuildQuestInfo request = new ReqGuildQuestInfo();
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_GuildQuestInfo);
		_funSession.SendMessage(MessageType.req_GuildQuestInfo, fun_message);
	}
	
	public void GuildQuestReward(uint nquestid)
	{
		ReqGuildQuestReward request = new ReqGuildQuestReward();
		// Claims a guild quest reward by quest id.
		request.nQuestId = nquestid;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_GuildQuestReward);
		_funSession.SendMessage(MessageType.req_GuildQuestReward, fun_message);
	}
	
	public void GuildIconChange(uint nemblem, uint nbackground)
	{
		ReqGuildIconChange request = new ReqGuildIconChange();
		// Emblem and background are the same pair of values GuildCreate sends.
		request.nEmblem = nemblem;
		request.nBackGround = nbackground;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_GuildIconChange);
		_funSession.SendMessage(MessageType.req_GuildIconChange, fun_message);
	}
	
	public void GuildStandByJoinCancle(ulong nguildid)
	{
		ReqGuildStandByJoinCancle request = new ReqGuildStandByJoinCancle();
		// Cancels the standby join for the given guild.
		request.nGuildId = nguildid;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_GuildStandByJoinCancle);
		_funSession.SendMessage(MessageType.req_GuildStandByJoinCancle, fun_message);
	}
	
	public void TeleportCharacter(Vector3 position, float angle)
	{
		// The target position goes through Vector3ToPositionInfo before sending.
		ReqTeleportCharacter request = new ReqTeleportCharacter();
		request.infoPosition = Vector3ToPositionInfo(position, angle);
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_TeleportCharacter);
		_funSession.SendMessage (MessageType.req_TeleportCharacter, fun_message);
	}
	
	public void ReloadTable()
	{
		// An empty request using the ReqReloadTable type.
		ReqReloadTable request = new ReqReloadTable();
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_ReloadTable);
		_funSession.SendMessage (MessageType.req_ReloadTable, fun_message);
	}
	
	// 캐시지불
	public void CashPayment(uint ncash)
	{
		ReqCashPayment request = new ReqCashPayment();
		// The cash amount is sent unchanged.
		request.nCash = ncash;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_CashPayment);
		_funSession.SendMessage(MessageType.req_CashPayment, fun_message);
	}
	
	// VIP 데일리 보상
	public void VipDailyReward()
	{
		// An empty request claiming the VIP daily reward.
		ReqVipDailyReward request = new ReqVipDailyReward();
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_VipDailyReward);
		_funSession.SendMessage(MessageType.req_VipDailyReward, fun_message);
	}
	
	// 엘라의 축복 구매하기
	public void EllaBlessBuy(uint nblessid)
	{
		ReqEllaBlessBuy request = new ReqEllaBlessBuy();
		// Buys the bless named by id.
		request.nBlessId = nblessid;

		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_EllaBlessBuy);
		_funSession.SendMessage(MessageType.req_EllaBlessBuy, fun_message);
	}

	// 엘라의 축복 아이템 사용
	public void UseEllaBlessItem(uint nitemid, uint ncount)
	{
		ReqUseEllaBlessItem request = new ReqUseEllaBlessItem();

		// Item id and count are sent as given.
		request.nItemId = nitemid;
		request.nCount = ncount;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_UseEllaBlessItem);
		_funSession.SendMessage(MessageType.req_UseEllaBlessItem, fun_message);
	}
	
	// 창고에 넣기
	public void InStroageItem(ItemType etype, uint nitemid, ulong niuid, uint ncount)
	{
		// For storage both an item id and an item uid are sent, along with the type and count.
		ReqInStroageItem request = new ReqInStroageItem();
		request.eItemType = etype;
		request.nItemId = nitemid;
		request.nIuid = niuid;
		request.nCount = ncount;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_InStroageItem);
		_funSession.SendMessage(MessageType.req_InStroageItem, fun_message);
	}
	
	// 창고에서 빼기
	public void OutStroageItem(ItemType etype, uint nitemid, ulong niuid, uint ncount)
	{
		// Mirrors InStroageItem with the same four fields, sent under the out-of-storage type.
		ReqOutStroageItem request = new ReqOutStroageItem();
		request.eItemType = etype;
		request.nItemId = nitemid;
		request.nIuid = niuid;
		request.nCount = ncount;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_OutStroageItem);
		_funSession.SendMessage(MessageType.req_OutStroageItem, fun_message);
	}
	
	// 룬 변환 
	public void RuneChange(List<ulong> listMaterial)
	{
		ReqRuneChange request = new ReqRuneChange();
		// Material uids are appended in order, as in ComposeRune.
		request.listMaterialIuid.AddRange(listMaterial);
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_RuneChange);
		_funSession.SendMessage(MessageType.req_RuneChange, fun_message);
	}

	// 의상 장착
	public void CostumeEquip(uint nItemId)
	{
		ReqCostumeEquip request = new ReqCostumeEquip();
		// Costumes are named by item id, not item uid.
		request.nItemId = nItemId;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_CostumeEquip);
		_funSession.SendMessage(MessageType.req_CostumeEquip, fun_message);
	}
	
	// 의상 해제
	public void CostumeUnEquip(uint nItemId)
	{
		ReqCostumeUnEquip request = new ReqCostumeUnEquip();
		// Same single field as CostumeEquip.
		request.nItemId = nItemId;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_CostumeUnEquip);
		_funSession.SendMessage(MessageType.req_CostumeUnEquip, fun_message);
	}
	
	// 튜토리얼 완료
	public void TutorialComplete(uint nTutorialId)
	{
		ReqTutorialComplete request = new ReqTutorialComplete();
		// Reports the tutorial by id.
		request.nTutorialId = nTutorialId;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_TutorialComplete);
		_funSession.SendMessage(MessageType.req_TutorialComplete, fun_message);
	}
	
	// 길드 테스트
	public void GuildTest(uint nLv)
	{
		// Builds and sends an empty ReqGuildTest message.
		ReqGuildTest request = new ReqGuildTest();
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_GuildTest);
		_funSession.SendMessage(MessageType.req_GuildTest, fun_message);
	}

	// 이벤트 릴레이
	public void EventRelayInfo()
	{
		// An empty request for relay event info.
		ReqEventRelayInfo request = new ReqEventRelayInfo();
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_EventRelayInfo);
		_funSession.SendMessage(MessageType.req_EventRelayInfo, fun_message);
	}

	//이벤트 릴레이 보상받기
	public void EventRelayReward()
	{
		// An empty request claiming one relay reward.
		ReqEventRelayReward request = new ReqEventRelayReward();
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_EventRelayReward);
		_funSession.SendMessage(MessageType.req_EventRelayReward, fun_message);
	}

	// 이벤트 릴레이 한방에 보상받기
	public void EventRelayAllReward()
	{
		// An empty request claiming all relay rewards at once.
		ReqEventRelayAllReward request = new ReqEventRelayAllReward();
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_EventRelayAllReward);
		_funSession.SendMessage(MessageType.req_EventRelayAllReward, fun_message);
	}
	
	// 차단리스트 추가
	public void BlockListAdd(string strBlockNickName)
	{
		ReqBlockListAdd request = new ReqBlockListAdd();
		// Blocking is done by nickname, not by character uid.
		request.strNickName = strBlockNickName;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_BlockListAdd);
		_funSession.SendMessage(MessageType.req_BlockListAdd, fun_message);
	}
	
	// 차단리스트 삭제
	public void BlockListDelete(string strBlockNickName)
	{
		ReqBlockListDelete request = new ReqBlockListDelete();
		// Removal also goes by nickname.
		request.strNickName = strBlockNickName;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_BlockListDelete);
		_funSession.SendMessage(MessageType.req_BlockListDelete, fun_message);
	}
	
	// 최초 펫 선택 
	public void FirstPetUpdate(uint nPetId)
	{
		ReqFirstPetUpdate request = new ReqFirstPetUpdate();
		// Sends the chosen pet id.
		request.nPetId = nPetId;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_FirstPetUpdate);
		_funSession.SendMessage(MessageType.req_FirstPetUpdate, fun_message);
	}

	// 개인 채팅 - 상대방 메세지 읽음 처리하기
	public void PersonChatReadInfoUpdate(ulong nSenderCuid)
	{
		ReqPersonChatReadInfoUpdate request = new ReqPersonChatReadInfoUpdate();
		// Marks messages from the sender's character uid as read.
		request.nSenderCuid = nSenderCuid;

		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_PersonChatReadInfoUpdate);
		_funSession.SendMessage(MessageType.req_PersonChatReadInfoUpdate, fun_message);
	}
	
	// 던전 입장권 구매
	public void EnterDungeonFreeTicketBuy(TicketType eType, uint nBuyCount)
	{
		ReqEnterDungeonFreeTicketBuy request = new ReqEnterDungeonFreeTicketBuy();
		// Ticket type and count are sent as given.
		request.eType = eType;
		request.nBuyCount = nBuyCount;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_EnterDungeonFreeTicketBuy);
		_funSession.SendMessage(MessageType.req_EnterDungeonFreeTicketBuy, fun_message);
	}

	// 던전 엘리트 스테이지 오픈
	public void OpenEliteStageByRuby(uint stageid)
	{
		ReqOpenEliteStageByRuby request = new ReqOpenEliteStageByRuby();
		// Opens the elite stage given by stage id.
		request.nStageId = stageid;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_OpenEliteStageByRuby);
		_funSession.SendMessage(MessageType.req_OpenEliteStageByRuby, fun_message);
	}

	// 현재 스테이지 몬스터 킬수 갱신하기
	public void StageMonsterKillCount(uint stageid)
	{
		ReqStageMonsterKillCount request = new ReqStageMonsterKillCount();
		// Asks for the kill count of the given stage.
		request.nStageId = stageid;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_StageMonsterKillCount);
		_funSession.SendMessage(MessageType.req_StageMonsterKillCount, fun_message);
	}

	/// 제작 관련

	// 제작도면 사용
	public void UseMakeDesign(uint nDesignId, uint ncount)
	{
		ReqUseMakeDesign request = new ReqUseMakeDesign();
		// Design id and count are sent as given.
		request.nDesignId = nDesignId;
		request.nCount = ncount;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_UseMakeDesign);
		_funSession.SendMessage(MessageType.req_UseMakeDesign, fun_message);
	}
	
	// 연금 생성
	public void AlchemyMakeItem(uint nAlchemyMakeId, uint nCount)
	{
		ReqAlchemyMakeItem request = new ReqAlchemyMakeItem();
		// Alchemy recipe id and count are sent as given.
		request.nAlchemyMakeId = nAlchemyMakeId;
		request.nCount = nCount;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_AlchemyMakeItem);
		_funSession.SendMessage(MessageType.req_AlchemyMakeItem, fun_message);
	}
	
	// 조합 생성
	public void ComposeMakeItem(uint nComposeMakeId, ulong nIuid)
	{
		ReqComposeMakeItem request = new ReqComposeMakeItem();
		// The compose recipe id is paired with one item uid.
		request.nComposeMakeId = nComposeMakeId;
		request.nIuid = nIuid;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_ComposeMakeItem);
		_funSession.SendMessage(MessageType.req_ComposeMakeItem, fun_message);
	}

	/// Quick Slot 관련

	/// 퀵슬롯 추가 갯수 갱신 (null data 포함하여 만큼) -> 실제 퀵슬롯 항목 추가시 Quick Slot Message 통해 갱신
	public void QuickSlotAdd(uint nSlotNum)
	{
		// Only the number of slots is sent; the slot contents are set later through
		// QuickSlotItemUpdate.
		ReqQuickSlotAdd request = new ReqQuickSlotAdd();
		request.nSlotNum = nSlotNum;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_QuickSlotAdd);
		_funSession.SendMessage(MessageType.req_QuickSlotAdd, fun_message);
	}

	///  퀵슬롯의 선택된 아이템 갱신 -> 추가된(null) 공간을 덮어쓰는 방식
	public void QuickSlotItemUpdate(uint nSlotNum, uint nItemId)
	{
		ReqQuickSlotItemUpdate request = new ReqQuickSlotItemUpdate();
		// A new QuickSlotInfo is built and attached, then filled with the slot number and item id.
		request.infoQuickSlot = new QuickSlotInfo();
		request.infoQuickSlot.nSlotNum = nSlotNum;
		request.infoQuickSlot.nItemId = nItemId;
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_QuickSlotItemUpdate);
		_funSession.SendMessage(MessageType.req_QuickSlotItemUpdate, fun_message);
	}

	// 튜토리얼 전용 포션 사용
	public void TutorialUsePotion(uint suid, uint itemid, uint subdata, ushort count)
	{
		// Same fields and subdata rule as UsePotion, but sent under the tutorial type and without
		// a response timeout.
		ReqTutorialUsePotion request = new ReqTutorialUsePotion();

		request.nSuid = suid;
		request.nItemId = itemid;
		
		// For subdata 0 the field is left unassigned, as in UsePotion.
		if (subdata != 0)
		{
			request.nSubData = subdata; // subdata == 0 경우 생략, == 1 지정
		}

		request.nCount = count;

		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_TutorialUsePotion);
		_funSession.SendMessage(MessageType.req_TutorialUsePotion, fun_message);
	}

	// 콜로세움 보상
	public void RewardColosseum()
	{
		// An empty request claiming the colosseum reward.
		ReqRewardColosseum request = new ReqRewardColosseum();

		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_RewardColosseum);
		_funSession.SendMessage(MessageType.req_RewardColosseum, fun_message);
	}
	
	// 랭킹 요청
	public void Ranking(RankingType type, uint subdata)
	{
		ReqRanking request = new ReqRanking();
		// The meaning of subdata depends on the ranking type chosen.
		request.eRankingType = type;
		request.nSubData = subdata;

		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_Ranking);
		_funSession.SendMessage(MessageType.req_Ranking, fun_message);
	}
	
	// 푸쉬 메시지 수신동의 변경
	public void SetPushState(bool agree_normal_push, bool agree_night_push)
	{
		ReqSetPushState request = new ReqSetPushState();
		// Both push consents are sent together, so both must be given even when only one changes.
		request.isNormalPushAgree = agree_normal_push;
		request.isNightPushAgree = agree_night_push;
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_SetPushState);
		_funSession.SendMessage(MessageType.req_SetPushState, fun_message);
	}
	
	//월드 채팅 횟수 구매
	public void WorldChatingCountBuy()
	{
		// An empty request buying more world chat uses.
		ReqWorldChatingCountBuy request = new ReqWorldChatingCountBuy();
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_WorldChatingCountBuy);
		_funSession.SendMessage(MessageType.req_WorldChatingCountBuy, fun_message);
	}
	
	// 장비 교환소 등록하기
	public void ExchangeItemRegister(ExchangeType eType, CostType eCostType, uint nCostVlaue, ulong nItemIuid, uint nItemId, ItemType eItemType, uint nCount)
	{
		ReqExchangeItemRegister request = new ReqExchangeItemRegister();
		// All seven listing values are copied straight into the request; the argument spelled
		// nCostVlaue fills nCostValue.
		request.eType = eType;
		request.eCostType = eCostType;
		request.nCostValue = nCostVlaue;
		request.nItemIuid = nItemIuid;
		request.nItemId = nItemId;
		request.eItemType = eItemType;
		request.nCount = nCount;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_ExchangeItemRegister);
		_funSession.SendMessage(MessageType.req_ExchangeItemRegister, fun_message);
	}
	// 장비 교환소 정보 획득하기
	public void ExchangeItemSelect(ItemType eItemType, uint nItemGroup, uint nItemClass, CostType eCostType, uint nItemId, byte nEnchant)
	{
		// Search filters are sent as given, including the byte enchant level.
		ReqExchangeItemSelect request = new ReqExchangeItemSelect();
		request.eCostType = eCostType;
		request.eItemType = eItemType;
		request.nItemGroup = nItemGroup;
		request.nItemClass = nItemClass;
		request.nItemId = nItemId;
		request.nEnchant = nEnchant;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_ExchangeItemSelect);
		_funSession.SendMessage(MessageType.req_ExchangeItemSelect, fun_message);
	}
	
	// 장비 교환소 아이템 구입하기
	public void ExchangeItemBuy(ulong nExchangeIdx, uint nCount)
	{
		ReqExchangeItemBuy request = new ReqExchangeItemBuy();
		// Buys from the listing named by index, with the count given.
		request.nExchangeIdx = nExchangeIdx;
		request.nCount = nCount;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_ExchangeItemBuy);
		_funSession.SendMessage(MessageType.req_ExchangeItemBuy, fun_message);
	}

	// 장비 잠그기
	public void EquipLock(ulong nIuid, bool isLock)
	{
		ReqEquipLock request = new ReqEquipLock();

		// The flag both locks and unlocks: true locks, false unlocks.
		request.nIuid = nIuid;
		request.isLock = isLock;

		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_EquipLock);
		_funSession.SendMessage(MessageType.req_EquipLock, fun_message);
	}
	
	// 닉네임 변경하기
	public void NickNameChange(string strChangeNick)
	{
		ReqNickNameChange request = new ReqNickNameChange();
		// The new nickname is sent as given, with no check here.
		request.strChangeNick = strChangeNick;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_NickNameChange);
		_funSession.SendMessage(MessageType.req_NickNameChange, fun_message);
	}
	
	// 컨텐츠 튜토리얼 SKIP
	public void SkipTutorial(uint nTutorialId)
	{
		ReqSkipTutorial request = new ReqSkipTutorial();
		// Skips the tutorial named by id.
		request.nTutorialId = nTutorialId;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_SkipTutorial);
		_funSession.SendMessage(MessageType.req_SkipTutorial, fun_message);
	}

	// 교환창에 등록한 내 아이템 정보
	public void ExchangeMyItemList(uint nPageNum)
	{
		ReqExchangeMyItemList request = new ReqExchangeMyItemList();
		// Pages the player's own listings by page number.
		request.nPageNum = nPageNum;
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_ExchangeMyItemList);
		_funSession.SendMessage(MessageType.req_ExchangeMyItemList, fun_message);
	}
	
	// 교환창에 등록한 내 아이템 회수
	public void ExchangeMyItemRecovery(ulong nExchangeIdx)
	{
		ReqExchangeMyItemRecovery request = new ReqExchangeMyItemRecovery();
		// Recovers the listing named by index.
		request.nExchangeIdx = nExchangeIdx;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_ExchangeMyItemRecovery);
		_funSession.SendMessage(MessageType.req_ExchangeMyItemRecovery, fun_message);
	}
	
	// 교환창에 등록한 내 히스토리 정보 불러오기
	public void ExchangeMyHistory(uint nPageNum, ExchangeHistoryType eType)
	{
		ReqExchangeMyHistory request = new ReqExchangeMyHistory();
		// Page number and history type are sent together.
		request.nPageNum = nPageNum;
		request.eType = eType;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_ExchangeMyHistory);
		_funSession.SendMessage(MessageType.req_ExchangeMyHistory, fun_message);
	}
	
	// 장비교환창 등록 최대 갯수 증가하기
	public void ExchangeMaxCountUp()
	{
		// An empty request raising the listing limit.
		ReqExchangeMaxCountUp request = new ReqExchangeMaxCountUp();
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_ExchangeMaxCountUp);
		_funSession.SendMessage(MessageType.req_ExchangeMaxCountUp, fun_message);
	}

	// 파티 생성하기
	public void PartyCreate()
	{
		// An empty request creating a party.
		ReqPartyCreate request = new ReqPartyCreate();
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_PartyCreate);
		_funSession.SendMessage(MessageType.req_PartyCreate, fun_message);
	}

	// 파티 스테이지 선택하기
	public void PartyStageChoice(uint nStageId)
	{
		ReqPartyStageChoice request = new ReqPartyStageChoice();
		// Sets the party's stage by id.
		request.nStageId = nStageId;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_PartyStageChoice);
		_funSession.SendMessage(MessageType.req_PartyStageChoice, fun_message);
	}

	// 파티 자동 가입 옵션
	public void PartyAutoJoinOption(bool isAutoJoinOption)
	{
		ReqPartyAutoJoinOption request = new ReqPartyAutoJoinOption();
		// Sends the auto-join flag as given.
		request.isAutoJoin = isAutoJoinOption;
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_PartyAutoJoinOption);
		_funSession.SendMessage(MessageType.req_PartyAutoJoinOption, fun_message);
	}
	
	// 파티 검색
	public void PartySearch(uint nStageId, uint nPageNum)
	{
		ReqPartySearch request = new ReqPartySearch();
		// Searches one stage's parties, one page at a time.
		request.nStageId = nStageId;
		request.nPageNum = nPageNum;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_PartySearch);
		_funSession.SendMessage(MessageType.req_PartySearch, fun_message);
	}
	
	// 파티 가입
	public void PartyJoin(ulong nPartyId)
	{
		ReqPartyJoin request = new ReqPartyJoin();
		// Joins the party named by id.
		request.nPartyId = nPartyId;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_PartyJoin);
		_funSession.SendMessage(MessageType.req_PartyJoin, fun_message);
	}
	
	// 파티 가입 대기 -> 파과 시키기
	public void PartyJoinAckUserReject(ulong nCuid)
	{
		ReqPartyJoinAckUserReject request = new ReqPartyJoinAckUserReject();
		// Reject and accept each name the waiting character by uid.
		request.nCuid = nCuid;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_PartyJoinAckUserReject);
		_funSession.SendMessage(MessageType.req_PartyJoinAckUserReject, fun_message);
	}
	
	// 파티 가입 대기 -> 허락 시키기
	public void PartyJoinAckUserAccept(ulong nCuid)
	{
		ReqPartyJoinAckUserAccept request = new ReqPartyJoinAckUserAccept();
		// Same single field as the reject request.
		request.nCuid = nCuid;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_PartyJoinAckUserAccept);
		_funSession.SendMessage(MessageType.req_PartyJoinAckUserAccept, fun_message);
	}
	
	// 파티 나가기
	public void PartyOut()
	{
		// An empty request; the sender leaves the current party.
		ReqPartyOut request = new ReqPartyOut();
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_PartyOut);
		_funSession.SendMessage(MessageType.req_PartyOut, fun_message);
	}
	
	// 파티 멤버 강퇴
	public void PartyMemberOrderOut(ulong nMemberCuid)
	{
		ReqPartyMemberOrderOut request = new ReqPartyMemberOrderOut();
		// Removes the member named by character uid.
		request.nMemberCuid = nMemberCuid;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_PartyMemberOrderOut);
		_funSession.SendMessage(MessageType.req_PartyMemberOrderOut, fun_message);
	}

	// 파티 매니저 변경
	public void PartyManagerChange(ulong nCuid)
	{
		ReqPartyManagerChange request = new ReqPartyManagerChange();
		// Hands the manager role to the named character.
		request.nCuid = nCuid;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_PartyManagerChange);
		_funSession.SendMessage(MessageType.req_PartyManagerChange, fun_message);
	}
	
	// 파티 멤버 다른 채널로 이동
	public void PartyMemberTeleport(ulong nMemberCuid)
	{
		ReqPartyMemberTeleport request = new ReqPartyMemberTeleport();
		// Moves the named member.
		request.nMemberCuid = nMemberCuid;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_PartyMemberTeleport);
		_funSession.SendMessage(MessageType.req_PartyMemberTeleport, fun_message);
	}
	
	// 초대 -> 친구에게 초대 보내기
	public void PartyInvitation(ulong nInvitationCuid)
	{
		ReqPartyInvitation request = new ReqPartyInvitation();
		// Invites the character named by uid.
		request.nInvitationCuid = nInvitationCuid;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_PartyInvitation);
		_funSession.SendMessage(MessageType.req_PartyInvitation, fun_message);
	}
	
	// 초대 -> 대기중인 초대 수락
	public void PartyInvitationApply(ulong nPartyId, bool isApply)
	{
		ReqPartyInvitationApply request = new ReqPartyInvitationApply();
		// One request answers an invite: isApply true accepts and false declines.
		request.nPartyId = nPartyId;
		request.isApply = isApply;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_PartyInvitationApply);
		_funSession.SendMessage(MessageType.req_PartyInvitationApply, fun_message);
	}
	
	// 닉네임으로 파티 정보 가져오기
	public void ChatingGetPartyId(string strNick)
	{
		ReqChatingGetPartyId request = new ReqChatingGetPartyId();
		// Looks up a party id from a nickname.
		request.strNick = strNick;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_ChatingGetPartyId);
		_funSession.SendMessage(MessageType.req_ChatingGetPartyId, fun_message);
	}

	// PVP 히스토리 가져오기
	public void PvPHistory()
	{
		// An empty request for PvP history.
		ReqPvPHistory request = new ReqPvPHistory();
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_PvPHistory);
		_funSession.SendMessage(MessageType.req_PvPHistory, fun_message);
	}

	// 조합 이벤트 보상받기
	public void EventCombinationReward(uint nRecipeId, uint nCount)
	{
		ReqEventCombinationReward request = new ReqEventCombinationReward();
		// Recipe id and count are sent together.
		request.nRecipeId = nRecipeId;
		request.nCount = nCount;

		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_EventCombinationReward);
		_funSession.SendMessage(MessageType.req_EventCombinationReward, fun_message);
	}
	
	// 파티 초대 신청 거부 옵션
	public void PartyInvitationOption(bool isApply)
	{
		ReqPartyInvitationOption request = new ReqPartyInvitationOption();
		// A single flag sets whether invites are accepted.
		request.isApply = isApply;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_PartyInvitationOption);
		_funSession.SendMessage(MessageType.req_PartyInvitationOption, fun_message);
	}

	// 원스토어 상품 구매 (결제 티켓 발급)
	public void OneStoreCashPaymentTID(uint nStoreId)
	{
		ReqOneStoreCashPaymentTID request = new ReqOneStoreCashPaymentTID();
		// Asks the server for a payment ticket for the store item; the result comes back through
		// the handler.
		request.nStoreId = nStoreId;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_OneStoreCashPaymentTID);
		_funSession.SendMessage(MessageType.req_OneStoreCashPaymentTID, fun_message);
	}
	
	// 원스토어 상품 구매 검증 (결재 티켓 발급 받은 것 검증)
	public void OneStoreCashPaymentVerify(string strTxId, string strAppId, string strSignData, ulong paymentId)
	{
		ReqOneStoreCashPaymentVerify request = new ReqOneStoreCashPaymentVerify();
		// The transaction id, app id, sign data and payment id are forwarded unchanged; no check
		// of them is made on this side.
		request.strTxId = strTxId;
		request.strAppId = strAppId;
		request.strSignData = strSignData;
		request.nPaymentId = paymentId;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_OneStoreCashPaymentVerify);
		_funSession.SendMessage(MessageType.req_OneStoreCashPaymentVerify, fun_message);
	}

	// IAP 결제 티켓 발급하기
	public void IAPIssueTID(uint nStoreId, uint nStoreType)
	{
		// Same ticket step as OneStoreCashPaymentTID, but with a store type value added.
		ReqIAPIssueTID request = new ReqIAPIssueTID();
		request.nStoreId = nStoreId; // 시도할 상점 id
		request.nStoreType = nStoreType; // 시도할 상점 type ( 구글, 애플 등 )
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_IAPIssueTID);
		_funSession.SendMessage(MessageType.req_IAPIssueTID, fun_message);
	}
	
	// IAP 결제하기
	public void IAPVerify(string strTxId, string strAppId, string strSignData, ulong paymentId, uint nStoreType)
	{
		ReqIAPVerify request = new ReqIAPVerify();
		// Same four fields as OneStoreCashPaymentVerify plus the store type, so the receiver knows
		// which store to verify against.
		request.strTxId = strTxId;
		request.strAppId = strAppId;
		request.strSignData = strSignData;
		request.nPaymentId = paymentId;
		request.nStoreType = nStoreType;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_IAPVerify);
		_funSession.SendMessage(MessageType.req_IAPVerify, fun_message);
	}
	
	// 쿠폰 사용하기
	public void UseCoupon(string strCoupon)
	{
		ReqUseCoupon request = new ReqUseCoupon();
		// The coupon string is sent as given.
		request.strCoupon = strCoupon;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_UseCoupon);
		_funSession.SendMessage(MessageType.req_UseCoupon, fun_message);
	}

	// 푸쉬키 설정하기
	public void SetPushKey(ClientType eClientType, string strPushKey)
	{
		ReqSetPushKey request = new ReqSetPushKey();
		
		// The enum is cast to uint because the request field is numeric.
		request.nClientType = (uint)eClientType;
		request.strPushKey = strPushKey;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_SetPushKey);
		_funSession.SendMessage(MessageType.req_SetPushKey, fun_message);
	}

	// 핑퐁 부르기
	public void Ping()
	{
		// An application-level ping sent as a normal message, separate from the transport ping set
		// in the options.
		ReqPing request = new ReqPing();
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_Ping);
		_funSession.SendMessage(MessageType.req_Ping, fun_message);
	}

	// 닉네임 변경 하기 (아이템 대체)
	public void NickNameChangeUseItem(string strNewNick)
	{
		ReqNickNameChangeUseItem request = new ReqNickNameChangeUseItem();
		// Same field name as NickNameChange but sent under the use-item type.
		request.strChangeNick = strNewNick;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_NickNameChangeUseItem);
		_funSession.SendMessage(MessageType.req_NickNameChangeUseItem, fun_message);
	}

	// 길드명 변경하기 (아이템 대체)
	public void GuildNameChangeUseItem(string strNewName)
	{
		ReqGuildNameChangeUseItem request = new ReqGuildNameChangeUseItem();
		// The new guild name is sent as given.
		request.strGuildName = strNewName;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_GuildNameChangeUseItem);
		_funSession.SendMessage(MessageType.req_GuildNameChangeUseItem, fun_message);
	}

	// 버프 지우기
	public void RemoveBuff(uint BuffIdx)
	{
		ReqRemoveBuff request = new ReqRemoveBuff();
		// Removes the buff at the given index.
		request.nRemoveBuffIdx = BuffIdx;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_RemoveBuff);
		_funSession.SendMessage(MessageType.req_RemoveBuff, fun_message);
	}

	// 직업업그레이드 하기
	public void UpgradeClass(uint UpgradeClassId)
	{
		ReqUpgradeClass request = new ReqUpgradeClass();
		// Sends the target class id.
		request.nUpgradeClassId = UpgradeClassId;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_UpgradeClass);
		_funSession.SendMessage(MessageType.req_UpgradeClass, fun_message);
	}
	
	// 퀘스트 스크롤 사용하기
	public void UseQuestScroll(uint ItemId, QuestScrollType eQuestScrollType)
	{
		ReqUseQuestScroll request = new ReqUseQuestScroll();
		// Item id and scroll type are sent together.
		request.nItemId = ItemId;
		request.eQuestScrollType = eQuestScrollType;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_UseQuestScroll);
		_funSession.SendMessage(MessageType.req_UseQuestScroll, fun_message);
	}
	
	// 퀘스트 스크롤 대기열 취소하기
	public void CancelQuestScroll(uint QuestId)
	{
		ReqCancelQuestScroll request = new ReqCancelQuestScroll();
		// Cancels the queued scroll quest by id.
		request.nQuestId = QuestId;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_CancelQuestScroll);
		_funSession.SendMessage(MessageType.req_CancelQuestScroll, fun_message);
	}
	
	// 퀘스트 스크롤 보상받기
	public void ScrollQuestReward(uint QuestId)
	{
		ReqScrollQuestReward request = new ReqScrollQuestReward();
		// Claims the scroll quest reward by id.
		request.nQuestId = QuestId;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_ScrollQuestReward);
		_funSession.SendMessage(MessageType.req_ScrollQuestReward, fun_message);
	}
	
	// 보스 스테이지 시간 회복
	public void ChargeSingleStageTime()
	{
		// An empty request recharging stage time.
		ReqChargeSingleStageTime request = new ReqChargeSingleStageTime();
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_ChargeSingleStageTime);
		_funSession.SendMessage(MessageType.req_ChargeSingleStageTime, fun_message);	
	}

	public void TakeGuildMaster()
	{
		// An empty request using the ReqTakeGuildMaster type.
		ReqTakeGuildMaster request = new ReqTakeGuildMaster();
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_TakeGuildMaster);
		_funSession.SendMessage(MessageType.req_TakeGuildMaster, fun_message);
	}
	
	// 기타 아이템 갯수 갱신
	public void OtherItemCountRefresh(uint nItemId)
	{
		// Refreshes the count for one item id.
		ReqOtherItemCountRefresh request = new ReqOtherItemCountRefresh();
		request.nItemId = nItemId;
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_OtherItemCountRefresh);
		_funSession.SendMessage(MessageType.req_OtherItemCountRefresh, fun_message);	
	}
	
	// 펫아이템 쓰기
	public void UsePetItem(uint itemId)
	{
		// Uses the pet item named by id.
		ReqUsePetItem request = new ReqUsePetItem();
		request.nItemId = itemId;
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_UsePetItem);
		_funSession.SendMessage(MessageType.req_UsePetItem, fun_message);	
	}
	
	// 시드 값 가져오기
	public void GetSeed()
	{
		// An empty request for a seed value.
		ReqGetSeed request = new ReqGetSeed();
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_GetSeed);
		_funSession.SendMessage(MessageType.req_GetSeed, fun_message);	
	}
	
	// 다른 유저 위치 조회
	public void FindUserLocation(string strTargetNick)
	{
		ReqFindUserLocation request = new ReqFindUserLocation();
		// Looks up a user's location by nickname.
		request.strTargetNick = strTargetNick;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_FindUserLocation);
		_funSession.SendMessage(MessageType.req_FindUserLocation, fun_message);	
	}
	
	//복수나로 이동하기
	public void RevengeTeleport(uint nIdx, string strTargetNick, CostType eCostType)
	{
		ReqRevengeTeleport request = new ReqRevengeTeleport();
		// Index, target nickname and cost type are sent together.
		request.nIdx = nIdx;
		request.strTargetNick = strTargetNick;
	  request.eCostType = eCostType;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_RevengeTeleport);
		_funSession.SendMessage(MessageType.req_RevengeTeleport, fun_message);	
	}
	
	// 경매소 조회
	public void GetAuctionInfo()
	{
		// An empty request for auction house info.
		ReqAuctionInfo request = new ReqAuctionInfo();
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_AuctionInfo);
		_funSession.SendMessage(MessageType.req_AuctionInfo, fun_message);	
	}
	
	// 경매소 입찰
	public void AuctionTender(uint AuctionId, ulong AuctionCuid, uint TenderValue)
	{
		ReqAuctionTender request = new ReqAuctionTender();
		// Auction id, auction character uid and bid value are copied straight into the request.
		request.AuctionId = AuctionId;
		request.AuctionCuid = AuctionCuid;
		request.TenderValue = TenderValue;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_AuctionTender);
		_funSession.SendMessage(MessageType.req_AuctionTender, fun_message);	
	}
	
	/// <summary>
	/// Copies x, y and z into a new mVector and stores the angle beside it; for example (1, 2, 3)
	/// with angle 90 becomes infoPosition (1, 2, 3) and fAngle 90.
	/// </summary>
	public PositionInfo Vector3ToPositionInfo(Vector3 position, float angle)
	{
		PositionInfo info = new PositionInfo();
		info.infoPosition = new mVector(); //position
		info.fAngle = angle;
		
		info.infoPosition.x = position.x;
		info.infoPosition.y = position.y;
		info.infoPosition.z = position.z;
		
		return info;
	}
	
	// 서버 세션 이벤트
	void OnSessionEvent(SessionEventType type, string session_id)
	{
		// A newly opened session resets every failure flag and the reconnect count, then starts
		// the login chain.
		if(type == SessionEventType.kOpened)
		{
			Debug.Log("OnSessionEvent - kOpened");

			_is_server_session_closed = false;
			_is_server_connect_failed = false;

			_is_client_closed = false;
			_is_recconected = false;
			_reconnect_count = 0;

			// Login is sent from two nested callbacks: first the seed is fetched, then a cookie is
			// built from Immortal<NetData>.instance.strSeed, and only the inner callback sends
			// ReqLogin; nothing here passes the seed argument of the outer callback along.
			Immortal<MClient>.instance.GetSeed(
				data2 =>
				{
					Immortal<MinNativeMgr>.instance.GetXignCodeCookie(Immortal<NetData>.instance.strSeed, data =>
					{
						ReqLogin request = new ReqLogin();
						request.nAuid = _auid;
						request.strAuthkey = _authkey;
						// The isReconnected field is filled from the constructor's
						// character-select flag, not from _is_recconected.
						request.isReconnected = _is_character_select;
						request.strCookie = data.InfoStr; // 쿠키 추가
						var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.req_Login);

						// Sent on the same session whose opening started this chain.
						_funSession.SendMessage(MessageType.req_Login, fun_message);
					});
				});
		}
		else if(type == SessionEventType.kChanged)
		{
			Debug.Log("OnSessionEvent - kChanged");
		}
		else if(type == SessionEventType.kClosed)
		{
			Debug.Log("OnSessionEvent - kClosed");

			// Marks the session as closed so that the following kStopped shows the return-to-login
			// popup instead of reconnecting.
			_is_server_session_closed = true;
		}
		else if(type == SessionEventType.kStopped)
		{
			Debug.Log("OnSessionEvent - kStopped");

			// A stop requested through Close(true) ends here with no popup and no reconnect.
			if(_is_client_closed)
				return;
			
			// Only a connect that failed before any success reaches this branch. Trace: the first
			// attempt times out, so failure and closed flags are true while _is_connected is still
			// false, and the quit popup opens; the same timeout after an earlier kStarted leaves
			// _is_connected true and falls to the login popup.
			if(_is_server_connect_failed && !_is_connected)
			{
				Immortal<UIMgr>.instance.ShowIndicatorPanel(false);
				
				UIMgr.OpenPopup(
					"접속 실패",
					"서버에 연결을 할 수 없습니다.\n게임을 종료합니다.",
					()=>
					{
						// Both buttons of this popup quit the application.
						Application.Quit(); // 게임 종료 (팝업 Yes 버튼)
					},
					()=>
					{
						Application.Quit(); // 게임종료 (팝업 No 버튼)
					},
					"게임종료", string.Empty);
			}
			else if(_is_server_session_closed || _is_recconected)
			{
				// Removes an open tutorial panel before the popup is shown.
				if(Immortal<TutorialMgr>.instance._TutorialPanel != null)
					UnityEngine.Object.Destroy(Immortal<TutorialMgr>.instance._TutorialPanel.gameObject);
				
				Immortal<UIMgr>.instance.ShowIndicatorPanel(false);
				
				// Reached when the server closed the session, a connect failed after an earlier
				// success, or a Reconnect attempt itself ended in a stop.
				UIMgr.OpenPopup(
					"접속 해제",
					"서버와의 연결이 끊어졌습니다.\n로그인 화면으로 돌아가시겠습니까?",
					()=>
					{
						// The login button clears the client, destroys the NetData object at once,
						// then asks the scene manager to go to the login screen.
						Immortal<MClient>.instance.ClearClient();

						UnityEngine.Object.DestroyImmediate(Immortal<NetData>.instance.gameObject);

						// 로그인화면 이동
						Immortal<SceneManagerCustom>.instance.ActionEvent(_ACTION.GO_LOGIN, null);
					},
					()=>
					{
						// The second button quits.
						Application.Quit(); // 게임 종료
					},
					"로그인화면", "게임종료");
			}
			else
			{
				// With no flag explaining the stop, one reconnect is tried; Reconnect sets
				// _is_recconected, so if this attempt stops too, the next kStopped takes the popup
				// branch.
				Reconnect();
			}
		}
	}
	
	// 연결 상태 이벤트
	void OnTransportEvent(TransportProtocol protocol, TransportEventType type)
	{
		// A started transport clears every failure flag and records that a connection has
		// succeeded at least once.
		if (type == TransportEventType.kStarted)
		{
			Debug.Log("OnTransportEvent - kStarted");

			_is_connected = true;

			_is_client_closed = false;
			_is_recconected = false;

			_is_server_session_closed = false;
			_is_server_connect_failed = false;
		}
		else if (type == TransportEventType.kStopped)
		{
			Debug.Log("OnTransportEvent - kStopped");
		}
		else if (type == TransportEventType.kConnectionFailed)
		{
			Debug.Log("OnTransportEvent - kConnectionFailed");

			// A failed connect clears the client and reconnect flags and sets both the closed and
			// failed flags, so the following kStopped picks the quit popup if no connection has
			// ever started, or the login popup otherwise.
			_is_client_closed = false;
			_is_recconected = false;

			_is_server_session_closed = true;
			_is_server_connect_failed = true;
		}
		else if (type == TransportEventType.kConnectionTimedOut)
		{
			Debug.Log("OnTransportEvent - kConnectionTimedOut");

			// A timed-out connect sets the same flags as a failed one and leads to the same
			// choice.
			_is_client_closed = false;
			_is_recconected = false;
			
			_is_server_session_closed = true;
			_is_server_connect_failed = true;
		}
		else if (type == TransportEventType.kDisconnected)
		{
			// kStopped and kDisconnected only log here; the flag decisions are left to the
			// session's events.
			Debug.Log("OnTransportEvent - kDisconnected");
		}
	}
	
	// 전송 에러 이벤트
	void OnTransportError(TransportProtocol protocol, TransportError type)
	{
		// Transport errors are only logged; none of them changes a flag or starts a reconnect.
		if (type.type == TransportError.Type.kStartingFailed)
		{
			Debug.Log("OnTransportError - kStartingFailed");
		}
		else if (type.type == TransportError.Type.kConnectingFailed)
		{
			Debug.Log("OnTransportError - kConnectingFailed");
		}
		else if (type.type == TransportError.Type.kInvalidSequence)
		{
			Debug.Log("OnTransportError - kInvalidSequence");
		}
		else if (type.type == TransportError.Type.kEncryptionFailed)
		{
			Debug.Log("OnTransportError - kEncryptionFailed");
		}
		else if (type.type == TransportError.Type.kSendingFailed)
		{
			Debug.Log("OnTransportError - kSendingFailed");
		}
		else if (type.type == TransportError.Type.kReceivingFailed)
		{
			Debug.Log("OnTransportError - kReceivingFailed");
		}
		else if (type.type == TransportError.Type.kRequestFailed)
		{
			Debug.Log("OnTransportError - kRequestFailed");
		}
		else if (type.type == TransportError.Type.kDisconnected)
		{
			Debug.Log("OnTransportError - kDisconnected");
		}
		else if (type.type == TransportError.Type.kNone)
		{
			Debug.Log("OnTransportError - kNone");
		}
	}
	
	void OnResponseTimeout(string msg_type)
	{
		// The message name is parsed back into the enum; Enum.Parse throws ArgumentException for a
		// name that matches no MessageType member, and the names armed in UsePotion and
		// SummonSingleElite come from ToString, so they match.
		MessageType t = (MessageType)Enum.Parse(typeof(MessageType), msg_type);
		switch (t)
		{
			// 이 메시지 목록에 해당하는 메시지들은 제한 시간이 있는 메시지임.
			case MessageType.res_UsePotion:
			// The two listed cases fall through into default, so any timed-out message type closes
			// the waiting indicator in the same way.
			case MessageType.res_SummonSingleElite:
			default: // 타임아웃 시 대기 표시창을 닫음
				Immortal<UIMgr>.instance.ShowIndicatorPanel(false);
				break;
		}
	}
}
