using System;
using UnityEngine;
using Fun;
using funapi.network.fun_message;
using System.Collections.Generic;
using quarotor;
using landario;
using darkload_auth_info;

public class GameClient
{
	public FunapiSession _funSession;
	public FunapiSession.ReceivedMessageHandler _rh;
	
	private string _ip = string.Empty;

	private ushort _port;
	
	private ulong _auid;
	private string _authkey = string.Empty;

	private bool _is_connected = false;

	private bool _is_server_connect_failed = false;
	private bool _is_server_session_closed = false;
	
	private bool _is_client_closed = false;
	private bool _is_recconected = false;
	private ushort _reconnect_count = 0;

	private bool _is_character_select = false;
	
	/// <summary>
	/// The constructor stores the credentials used later by the login step in OnSessionEvent,
	/// creates the session and starts the TCP connect at once. Login is not sent here; it waits for
	/// the kOpened session event.
	/// </summary>
	public GameClient(string ip, ushort port, ulong auid, string authkey, bool isCharSelect, FunapiSession.ReceivedMessageHandler rh)
	{
		_ip = ip;
		_port = port;
		_auid = auid;
		_authkey = authkey;

		_is_character_select = isCharSelect;

		SessionOption option = new SessionOption();
		// Session reliability is off. After a drop, recovery depends on the transport's
		// AutoReconnect and on Reconnect() in this class.
		option.sessionReliability = false;
		// The constructor sends the session id only once. The new-session path in Reconnect sets
		// this to false instead.
		option.sendSessionIdOnlyOnce = true;
		
		_funSession = FunapiSession.Create(ip, option);

		if(_funSession != null)
		{
			_funSession.SessionEventCallback += OnSessionEvent;
			_funSession.TransportEventCallback += OnTransportEvent;
			_funSession.TransportErrorCallback += OnTransportError;
			// The caller's message handler is stored in _rh so that Reconnect can attach it to a
			// newly created session.
			_funSession.ReceivedMessageCallback += rh;

			// Only the session made by this constructor gets the response-timeout callback. The
			// one made in Reconnect does not register it.
			_funSession.ResponseTimeoutCallback += OnResponseTimeout;

			_rh = rh;
	
			// Factory에 Fun.Protocol과 옵션을 넘겨주면 해당 Protocol에 맞는 Transport단이 생성되며 이벤트를 받기 위한 작업들이 완료 된다
			TcpTransportOption tcp_opt = new TcpTransportOption();
			tcp_opt.AutoReconnect = true;
			tcp_opt.ConnectionTimeout = 5.0f; // 접속 타임아웃 5.0초.
			tcp_opt.DisableNagle = true; // Recv TCP_NODELAY on/off (default off)
			tcp_opt.EnablePing = true;// PING off시에 Reconnect 관련해서는 SequenceValidation과 같이 사용하여야 함.
			// Here a ping goes out every 30 s and the link is judged dead after 300 s of silence.
			// The reconnect path uses 5 s and 10 s.
			tcp_opt.PingIntervalSeconds = 30;
			tcp_opt.PingTimeoutSeconds = 300.0f;
			// Sequence validation is enabled only here; the session built in Reconnect does not
			// set it.
			tcp_opt.SequenceValidation = true;
			
			// The connect is asynchronous. Results arrive through OnTransportEvent and
			// OnSessionEvent, not as a return value.
			_funSession.Connect(TransportProtocol.kTcp, FunEncoding.kProtobuf, port, tcp_opt);
		}
	}
	
	/// <summary>
	/// Close(true) marks the close as client-requested so kStopped does nothing. Close() without
	/// the argument stops the session but leaves kStopped free to reconnect or show a popup.
	/// </summary>
	public void Close(bool isDisconn = false)
	{
		if(isDisconn)
			_is_client_closed = true;

		// Stop is called only on a connected session. Closing an unconnected session changes just
		// the flag.
		if(_funSession != null && _funSession.Connected)
		{
			Debug.Log("Close");
			_funSession.Stop();
		}
	}
	
	public void Reconnect()
	{
		// The flag is set before connecting. If this attempt ends in kStopped before kStarted or
		// kOpened clears it, the return-to-login popup is shown instead of another retry.
		_is_recconected = true;
		
		// An existing session is reconnected with its original options. A new session is built
		// only when none exists.
		if(_funSession != null)
		{
			Debug.Log("Try Reconnect");
			// This overload reuses the protocol, encoding, port and options already given to the
			// session.
			_funSession.Connect(TransportProtocol.kTcp);
		}
		else
		{
			SessionOption option = new SessionOption();
			option.sessionReliability = false;
			// Unlike the constructor, this path sends the session id with every message.
			option.sendSessionIdOnlyOnce = false;
		
			_funSession = FunapiSession.Create(_ip, option);

			if(_funSession != null)
			{
				_funSession.SessionEventCallback += OnSessionEvent;
				_funSession.TransportEventCallback += OnTransportEvent;
				_funSession.TransportErrorCallback += OnTransportError;
				// The handler saved by the constructor is reattached so received messages still
				// reach the same receiver.
				_funSession.ReceivedMessageCallback += _rh;

				TcpTransportOption tcp_opt = new TcpTransportOption();
				tcp_opt.AutoReconnect = true;
				tcp_opt.ConnectionTimeout = 5.0f; // 접속 타임아웃 5.0초.
				tcp_opt.DisableNagle = true; // Recv TCP_NODELAY on/off (default off)
				tcp_opt.EnablePing = true;// PING off시에 Reconnect 관련해서는 SequenceValidation과 같이 사용하여야 함.
				// Faster failure detection on the rebuilt session: a 5 s ping and a 10 s timeout,
				// against 30 s and 300 s in the constructor.
				tcp_opt.PingIntervalSeconds = 5;
				tcp_opt.PingTimeoutSeconds = 10.0f;
				
				_funSession.Connect(TransportProtocol.kTcp, FunEncoding.kProtobuf, _port, tcp_opt);
			}
		}
	}

	// 캐릭터 리스트 가져오기
	public void GetCharList()
	{
		ReqCharList request = new ReqCharList();
		// Each request follows the same pattern: build the protobuf message, wrap it with its
		// MessageType, then send it under that same type. The type passed to CreateFunMessage and
		// the one passed to SendMessage must match.
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_CHAR_LIST);
		
		_funSession.SendMessage(MessageType.REQ_CHAR_LIST, fun_message);
	}
	
	// 캐릭터 생성
	public void CreateCharacter(ushort cid, string nick)
	{
		ReqCreateChar request = new ReqCreateChar();

		// The ushort is widened to the uint field without loss; any value from 0 to 65535 fits.
		request.nCid = (uint)cid;
		request.strNick = nick;

		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_CREATE_CHAR);
		
		_funSession.SendMessage(MessageType.REQ_CREATE_CHAR, fun_message);
	}

	// 캐릭터 삭제
	public void DeleteCharacter(ulong cuid)
	{
		ReqDeleteChar request = new ReqDeleteChar();
		
		request.nCuid = cuid;

		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_DELETE_CHAR);
		
		_funSession.SendMessage(MessageType.REQ_DELETE_CHAR, fun_message);
	}

	// 캐릭터 선택
	public void SelectCharacter(ulong cuid)
	{
		ReqSelectChar request = new ReqSelectChar();
		request.nCuid = cuid;

		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_SELECT_CHAR);
		_funSession.SendMessage(MessageType.REQ_SELECT_CHAR, fun_message);
	}

	// 스테이지 입장
	public void EnterStage(uint stageid, StageType type, uint channelno, uint monsterid)
	{
		ReqEnterStage request = new ReqEnterStage();
		request.nStageId = stageid;
		request.eStageType = type;
		request.nChannelNo = channelno;
		request.nMonsterId = monsterid;

		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_ENTER_STAGE);
		_funSession.SendMessage(MessageType.REQ_ENTER_STAGE, fun_message);
	}

	public void ChannelInfo(uint stageid, StageType type)
	{
		ReqChannelInfo request = new ReqChannelInfo();
		request.nStageId = stageid;
		request.eStageType = type;
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_CHANNEL_INFO);
		_funSession.SendMessage(MessageType.REQ_CHANNEL_INFO, fun_message);
	}
	
	// 스킬 사용
	public void UseSkill(uint caster_suid, uint skillid, uint notiid, List<uint> listTarget)
	{
		ReqUseSkill request = new ReqUseSkill();
		
		request.nCasterSuid = caster_suid;
		request.nSkillId = skillid;
		request.nNotiId = notiid;
		// The targets are appended to the request's list, so an empty list sends a skill with no
		// targets.
		request.listTargetSuid.AddRange(listTarget);

		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_USE_SKILL);
		
		_funSession.SendMessage(MessageType.REQ_USE_SKILL, fun_message);
	}

	// 아이템 장착
	public void EquipItem(EquipSlot slot, ulong equipIuid)
	{
		ReqEquip request = new ReqEquip();

		request.eSlot = slot;
		request.nEquipIuid = equipIuid;

		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_EQUIP_ITEM);
		
		_funSession.SendMessage(MessageType.REQ_EQUIP_ITEM, fun_message);
	}

	// 아이템 해제
	public void UnEquipItem(ulong unequipIuid)
	{
		ReqUnEquip request = new ReqUnEquip();

		request.nUnEquipIuid = unequipIuid;

		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_UNEQUIP_ITEM);
		
		_funSession.SendMessage(MessageType.REQ_UNEQUIP_ITEM, fun_message);
	}
	
	// 룬 장착
	public void EquipRune(ulong equipiuid, RuneSlotType slottype, uint slot)
	{
		ReqRuneEquip request = new ReqRuneEquip();
		request.nRuneEquipIuid = equipiuid;
		request.nRuneSlotType = slottype;
		request.usSlot = slot;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_RUNE_EQUIP);
		_funSession.SendMessage(MessageType.REQ_RUNE_EQUIP, fun_message);
	}
	
	// 룬 해제
	public void UnEquipRune(ulong equipiuid, RuneSlotType slottype, uint itemid)
	{
		ReqUnRuneEquip request = new ReqUnRuneEquip();
		request.nUnRuneEquipIuid = equipiuid;
		request.nRuneSlotType = slottype;
		request.nItemId = itemid;

		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_RUNE_UNEQUIP);
		_funSession.SendMessage(MessageType.REQ_RUNE_UNEQUIP, fun_message);
	}
	
	// 룬 합성
	public void ComposeRune(List<ulong> listMaterial)
	{
		ReqRuneCompose request = new ReqRuneCompose();
		// The material ids are appended in the caller's order.
		request.listMaterialIuid.AddRange(listMaterial);
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_RUNE_COMPOSE);
		_funSession.SendMessage(MessageType.REQ_RUNE_COMPOSE, fun_message);
	}
	
	// 프리미엄 슬롯 오픈
	public void RunePremiumSlotOpen(uint premiumslotnum, RuneSlotType slottype)
	{
		ReqRunePremiumSlotOpen request = new ReqRunePremiumSlotOpen();
		request.nPremiumSlotNum = premiumslotnum;
		request.nRuneSlotType = slottype;

		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_RUNE_PREMIUM_SLOT_OPEN);
		_funSession.SendMessage(MessageType.REQ_RUNE_PREMIUM_SLOT_OPEN, fun_message);
	}

	// 상점 아이템 구매
	public void BuyStoreItem(uint storeId, uint count)
	{
		ReqBuyStoreItem request = new ReqBuyStoreItem();

		request.nStoreId = storeId;
		request.nCount = count;
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_BUY_STORE_ITEM);
		
		_funSession.SendMessage(MessageType.REQ_BUY_STORE_ITEM, fun_message);
	}

	public void ExtractionItem(List<ulong> listIuid)
	{
		ReqExtractionItem request = new ReqExtractionItem();
		
		// All item ids are sent in one request.
		request.listIuid.AddRange(listIuid);
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_EXTRACTION_ITEM);
		
		_funSession.SendMessage(MessageType.REQ_EXTRACTION_ITEM, fun_message);
	}
	
	// 아이템 팔기
	public void SellItem(List<SellItemInfo> listSellItem)
	{
		ReqSellItem request = new ReqSellItem();
		// All sell entries are sent in one message.
		request.listSellItemInfo.AddRange(listSellItem);
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_SELL_ITEM);
		
		_funSession.SendMessage(MessageType.REQ_SELL_ITEM, fun_message);
	}

	// 아이템 강화
	public void EnchantItem(List<ulong> listIuid, uint enchantItemId)
	{
		ReqEnchantItem request = new ReqEnchantItem();
		// The item ids are appended, and the enchant item id is set as a separate field.
		request.listIuid.AddRange(listIuid);
		request.nEnchantItemId = enchantItemId;

		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_ENCHANT_ITEM);
		
		_funSession.SendMessage(MessageType.REQ_ENCHANT_ITEM, fun_message);
	}

	// 소비 아이템 사용
	public void UsePotion(uint suid, uint itemid, uint subdata, ushort count)
	{
		ReqUsePotion request = new ReqUsePotion();

		request.nSuid = suid;
		request.nItemId = itemid;
		
		// A zero subdata leaves nSubData unset, so the field is left out of the message rather
		// than sent as 0.
		if (subdata != 0)
		{
			request.nSubData = subdata; // subdata == 0 경우 생략, == 1 지정
		}

		request.nCount = count;

		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_USE_POTION);
		_funSession.SendMessage(MessageType.REQ_USE_POTION, fun_message);
		// A 10-second response timeout is registered under the response type's name. If
		// RES_USE_POTION does not arrive in time, OnResponseTimeout hides the indicator.
		_funSession.SetResponseTimeout(MessageType.RES_USE_POTION.ToString(), 10.0f);
	}
	
	// 강화석 사용
	public void UpgradeItem(ulong iuid)
	{
		ReqUpgradeItem request = new ReqUpgradeItem();
		request.nIuid = iuid;

		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_UPGRADE_ITEM);
		
		_funSession.SendMessage(MessageType.REQ_UPGRADE_ITEM, fun_message);
	}

	// 스킬 레벨업
	public void UpgradeSkillLv(uint skillid)
	{
		ReqUpgradeSkillLv request = new ReqUpgradeSkillLv();
		request.nSkillId = skillid;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_UPGRADE_SKILLLV);
		
		_funSession.SendMessage(MessageType.REQ_UPGRADE_SKILLLV, fun_message);
	}
	
	// 패시브 스킬 레벨업
	public void UpgradeSkillPassiveLv(uint skillpassiveid)
	{
		ReqUpgradeSkillPassiveLv request = new ReqUpgradeSkillPassiveLv();
		request.nSkillPassiveId = skillpassiveid;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_UPGRADE_SKILL_PASSIVE_LV);
		
		_funSession.SendMessage(MessageType.REQ_UPGRADE_SKILL_PASSIVE_LV, fun_message);
	}

	// 강화석 사용 (장비)
	public void BlessItem(ulong iuid)
	{
		ReqBlessItem request = new ReqBlessItem();
		// The equipment's IUID is always sent, whether or not the cheat path is used.
		request.nIuid = iuid; // cheat든 아니든, 무조건 해당의 장비의 IUID값을 보냄

		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_BLESS_ITEM);

		_funSession.SendMessage(MessageType.REQ_BLESS_ITEM, fun_message);
	}

	// 엘리트 소환하기
	public void SummonSingleElite()
	{
		ReqSummonSingleElite request = new ReqSummonSingleElite();
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_SUMMON_SINGLEELITE);
		_funSession.SendMessage(MessageType.REQ_SUMMON_SINGLEELITE, fun_message);
		// Same 10-second timeout as UsePotion, keyed by the RES_SUMMON_SINGLEELITE name that
		// OnResponseTimeout parses back.
		_funSession.SetResponseTimeout(MessageType.RES_SUMMON_SINGLEELITE.ToString(), 10.0f);
	}
	
	// 던전 입장하기
	public void EnterDungeon(uint dungeonid, bool usecost = false)
	{
		ReqEnterDungeon request = new ReqEnterDungeon();
		request.nDungeonId = dungeonid;
		// The solo overload sends a cost flag that defaults to false. The party overload below
		// does not set it.
		request.isUseCost = usecost;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_ENTER_DUNGEON);
		
		_funSession.SendMessage(MessageType.REQ_ENTER_DUNGEON, fun_message);
	}
	
	// 파티 던전 입장하기
	public void EnterDungeon(uint dungeonid, List<ulong> listmembercuid)
	{
		ReqEnterDungeon request = new ReqEnterDungeon();
		request.nDungeonId = dungeonid;
		// The party overload sends the member CUIDs instead of a cost flag, through the same
		// REQ_ENTER_DUNGEON type.
		request.listMemberCuid.AddRange(listmembercuid);
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_ENTER_DUNGEON);
		
		_funSession.SendMessage(MessageType.REQ_ENTER_DUNGEON, fun_message);
	}

	// 던전 시작하기
	public void StartDungeon()
	{
		ReqStartDungeon request = new ReqStartDungeon();
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_START_DUNGEON);
		
		_funSession.SendMessage(MessageType.REQ_START_DUNGEON, fun_message);
	}

	// 무한던전 보상받기
	public void RewardInfinityDungeon()
	{
		ReqRewardInfinityDungeon request = new ReqRewardInfinityDungeon();
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_REWARD_INFINITYDUNGEON);
		
		_funSession.SendMessage(MessageType.REQ_REWARD_INFINITYDUNGEON, fun_message);
	}

	// 캐릭터 상태 변화하기
	public void ChangeState(uint state, List<float> listData, Vector3 position, float angle)
	{
		ReqChangeCharState request = new ReqChangeCharState();

		request.nState = state;
		// The state data floats are appended in the caller's order.
		request.listData.AddRange(listData);
		// The position is converted through Vector3ToPositionInfo so state changes and teleports
		// send the same wire format.
		request.infoPosition = Vector3ToPositionInfo(position, angle);

		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_CHANGE_CHAR_STATE);
		
		_funSession.SendMessage(MessageType.REQ_CHANGE_CHAR_STATE, fun_message);
	}

	// 해당 컨텐츠에 입장하기
	public void EnterRoom(RoomType type, uint channelno = 0, uint contentsid = 0)
	{
		ReqEnterRoom request = new ReqEnterRoom();

		request.eRoomType = type;
		// Channel and contents id default to 0 when the caller leaves them out.
		request.nChannelNo = channelno;

		request.nContentsId = contentsid;

		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_ENTER_ROOM);
		
		_funSession.SendMessage(MessageType.REQ_ENTER_ROOM, fun_message);
	}

	// 해당 컨텐츠 입장하기
	public void LoadingCompleteNetworkRoom()
	{
		ReqLoadingComplete request = new ReqLoadingComplete();
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_LOADING_COMPLETE);
		
		_funSession.SendMessage(MessageType.REQ_LOADING_COMPLETE, fun_message);
	}
	
	public void LeaveRoom()
	{
		ReqLeaveRoom request = new ReqLeaveRoom();

		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_LEAVE_ROOM);

		_funSession.SendMessage(MessageType.REQ_LEAVE_ROOM, fun_message);
	}

	public void GetEnterRoomData()
	{
		ReqGetEnterRoomData request = new ReqGetEnterRoomData();
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_GET_ENTERROOM_DATA);

		_funSession.SendMessage(MessageType.REQ_GET_ENTERROOM_DATA, fun_message);
	}
	
	// 부활하기
	public void Revival(RevivalType type, CostType cost_type)
	{
		ReqRevival request = new ReqRevival();
		request.eType = type;
		request.eCostType = cost_type;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_REVIVAL);
		
		_funSession.SendMessage(MessageType.REQ_REVIVAL, fun_message);
	}
	
	// 어비스 매칭하기
	public void TryMatchingAbyss(bool usecost)
	{
		ReqMatchAbyss request = new ReqMatchAbyss();

		request.isUseCost = usecost;

		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_MATCHING_ABYSS);
		
		_funSession.SendMessage(MessageType.REQ_MATCHING_ABYSS, fun_message);
	}
	
	// 어비스 매칭취소 하기
	public void CancelMatchingAbyss()
	{
		ReqMatchCancelAbyss request = new ReqMatchCancelAbyss();
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_MATCHINGCANCEL_ABYSS);
		
		_funSession.SendMessage(MessageType.REQ_MATCHINGCANCEL_ABYSS, fun_message);
	}
	
	// 경매 입찰하기
	public void AuctionAbyss(uint bidding)
	{
		ReqAuctionAbyss request = new ReqAuctionAbyss();
		request.nBiddingPrice = bidding;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_AUCTION_ABYSS);
		
		_funSession.SendMessage(MessageType.REQ_AUCTION_ABYSS, fun_message);
	}

	// 챔피언 브릿지 대상자 리스트받기
	public void ChampionBridgeTargetList()
	{
		ReqChampionBridgeTargetList request = new ReqChampionBridgeTargetList();
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_CHAMPIONBRIDGE_TARGETLIST);
		
		_funSession.SendMessage(MessageType.REQ_CHAMPIONBRIDGE_TARGETLIST, fun_message);
	}
	
	// 챔피언 브릿지 신청하기
	public void ChampionBridge(ulong targetCuid, bool usecost)
	{
		ReqChampionBridge request = new ReqChampionBridge();
		request.nTargetCuid = targetCuid;
		request.isUseCost = usecost;
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_CHAMPIONBRIDGE);
		
		_funSession.SendMessage(MessageType.REQ_CHAMPIONBRIDGE, fun_message);
	}
	
	// 챔피언 시작하기
	public void StartChampionBridge()
	{
		ReqChampionBridgeStart request = new ReqChampionBridgeStart();
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_CHAMPIONBRIDGE_START);
		
		_funSession.SendMessage(MessageType.REQ_CHAMPIONBRIDGE_START, fun_message);
	}
	
	// 챔피언 브릿지 히스토리 겟
	public void GetChampionBridgeHistory()
	{
		ReqChampionBridgeHistory request = new ReqChampionBridgeHistory();
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_CHAMPIONBRIDGE_HISTORY);
		
		_funSession.SendMessage(MessageType.REQ_CHAMPIONBRIDGE_HISTORY, fun_message);
	}

	// 챔피언 브릿지 보상받기
	public void RewardChampionBridge()
	{
		ReqRewardChampionBridge request = new ReqRewardChampionBridge();
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_REWARD_CHAMPIONBRIDGE);
		
		_funSession.SendMessage(MessageType.REQ_REWARD_CHAMPIONBRIDGE, fun_message);
	}

	// 메일함 정보 요청하기
	public void GetMailInfo()
	{
		ReqMailInfo request = new ReqMailInfo();
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_MAIL_INFO);
		
		_funSession.SendMessage(MessageType.REQ_MAIL_INFO, fun_message);
	}

	// 해당 메일함 정보 변경하기
	public void MailUpdateInfo(ulong mailid, MailStateType updatestatetype)
	{
		ReqMailInfoUpdate request = new ReqMailInfoUpdate();
		request.nMailid = mailid;
		request.eUpdateStateType = updatestatetype;

		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_MAIL_INFO_UPDATE);
		
		_funSession.SendMessage(MessageType.REQ_MAIL_INFO_UPDATE, fun_message);
	}

	// 모든 메일함 정보 변경하기
	public void MailAllUpdateInfo(MailStateType updatestatetype)
	{
		ReqMailInfoAllUpdate request = new ReqMailInfoAllUpdate();
		request.eUpdateStateType = updatestatetype;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_MAIL_ALL_UPDATE);
		
		_funSession.SendMessage(MessageType.REQ_MAIL_ALL_UPDATE, fun_message);
	}
	
	// 퀘스트 보상받기
	public void QuestReward(uint questid)
	{
		ReqQuestReward request = new ReqQuestReward();
		request.nQuestId = questid;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_QUEST_REWARD);
		
		_funSession.SendMessage(MessageType.REQ_QUEST_REWARD, fun_message);
	}

	// 데일리 퀘스트 보상
	public void QuestDailyReward(ulong quid)
	{
		ReqQuestDailyReward request = new ReqQuestDailyReward();
		request.nQuid = quid;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_QUEST_DAILY_REWARD);
		
		_funSession.SendMessage(MessageType.REQ_QUEST_DAILY_REWARD, fun_message);
	}

	// 데일리 미션 정보
	public void MissionDailyReward(ulong muid)
	{
		ReqMissionDailyReward request = new ReqMissionDailyReward();
		request.nMuid = muid;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_MISSION_DAILY_REWARD);
		
		_funSession.SendMessage(MessageType.REQ_MISSION_DAILY_REWARD, fun_message);
	}

	// 무료 갱신 1회, 유료 갱신 5회 제한
	public void MissionDailyRefresh(ulong muid, bool isFreeRefresh)
	{
		ReqMissionDailyRefresh request = new ReqMissionDailyRefresh();
		request.nMuid = muid;
		request.isFreeRefresh = isFreeRefresh;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_MISSION_DAILY_REFRESH);
		
		_funSession.SendMessage(MessageType.REQ_MISSION_DAILY_REFRESH, fun_message);
	}
	
	public void GuildCreate(string strname, uint nemblem, uint nbackground, GuildAcceptCaseType eacceptcase, uint nchecklv)
	{
		ReqGuildCreate request = new ReqGuildCreate();
		request.strName = strname;
		request.nEmblem = nemblem;
		request.nBackGround = nbackground;
		request.eAcceptCase = eacceptcase;
		request.nCheckLv = nchecklv;
		
		// The guild creation fields are logged before sending.
		Fun.FunDebug.Log("ReqGuildCreate Name {0} {1} {2} {3} {4}", request.strName, request.nEmblem, request.nBackGround, request.eAcceptCase, request.nCheckLv);
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_GUILD_CREATE);
		_funSession.SendMessage(MessageType.REQ_GUILD_CREATE, fun_message);
	}
	
	public void GuildDelete(ulong nguildid)
	{
		ReqGuildDelete request = new ReqGuildDelete();
		request.nGuildId = nguildid;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_GUILD_DELETE);
		_funSession.SendMessage(MessageType.REQ_GUILD_DELETE, fun_message);
	}
	
	public void GuildAddMember(ulong nguildid)
	{
		ReqGuildAddMember request = new ReqGuildAddMember();
		request.nGuildId = nguildid;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_GUILD_ADDMEMBER);
		_funSession.SendMessage(MessageType.REQ_GUILD_ADDMEMBER, fun_message);
	}
	
	public void GuildMemberOrderOut(ulong nguildid, ulong nmembercuid)
	{
		ReqGuildMemberOrderOut request = new ReqGuildMemberOrderOut();
		request.nGuildId = nguildid;
		request.nMemberCuid = nmembercuid;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_GUILD_MEMBER_ORDEROUT);
		_funSession.SendMessage(MessageType.REQ_GUILD_MEMBER_ORDEROUT, fun_message);
	}
	
	public void GuildLeave(ulong nguildid)
	{
		ReqGuildLeave request = new ReqGuildLeave();
		request.nGuildId = nguildid;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_GUILD_LEAVE);
		_funSession.SendMessage(MessageType.REQ_GUILD_LEAVE, fun_message);
	}
	
	public void GuildRanking(uint nlastseedcount)
	{
		ReqGuildRanking request = new ReqGuildRanking();
		request.nLastSeedCount = nlastseedcount;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_GUILD_RANKING);
		_funSession.SendMessage(MessageType.REQ_GUILD_RANKING, fun_message);
	}
	
	public void GuildRecommendation(uint nlastseedcount)
	{
		ReqGuildRecommendation request = new ReqGuildRecommendation();
		request.nLastSeedCount = nlastseedcount;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_GUILD_RECOMMENDAION);
		_funSession.SendMessage(MessageType.REQ_GUILD_RECOMMENDAION, fun_message);
	}
	
	public void GuildMemberInfo(ulong nguildid)
	{
		ReqGuildMemberInfo request = new ReqGuildMemberInfo();
		request.nGuildId = nguildid;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_GUILD_MEMBER_INFO);
		_funSession.SendMessage(MessageType.REQ_GUILD_MEMBER_INFO, fun_message);
	}
	
	public void GuildNoticeUpdate(ulong nguildid, string strnotice)
	{
		ReqGuildNotice request = new ReqGuildNotice();
		request.nGuildId = nguildid;
		request.strNotice = strnotice;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_GUILD_NOTICE_UPDATE);
		_funSession.SendMessage(MessageType.REQ_GUILD_NOTICE_UPDATE, fun_message);
	}
	
	public void GuildMemberManagement(ulong nmemberid, GuildPositionType epositiontype)
	{
		ReqGuildMemberManagement request = new ReqGuildMemberManagement();
		request.nMemberId = nmemberid;
		request.eChangePosition = epositiontype;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_GUILD_MEMBER_MANAGEMENT);
		_funSession.SendMessage(MessageType.REQ_GUILD_MEMBER_MANAGEMENT, fun_message);
	}
	
	public void GuildMemberAttendance()
	{
		ReqGuildMemberAttendance request = new ReqGuildMemberAttendance();
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_GUILD_MEMBER_ATTENDANCE);
		_funSession.SendMessage(MessageType.REQ_GUILD_MEMBER_ATTENDANCE, fun_message);
	}
	
	public void GuildAttendanceReward()
	{
		ReqGuildAttendanceReward request = new ReqGuildAttendanceReward();
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_GUILD_MEMBER_ATTENDANCE_REWARD);
		_funSession.SendMessage(MessageType.REQ_GUILD_MEMBER_ATTENDANCE_REWARD, fun_message);
	}
	
	public void GuildDonation(uint ngold)
	{
		ReqGuildDonation request = new ReqGuildDonation();
		request.nGold = ngold;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_GUILD_DONATION);
		_funSession.SendMessage(MessageType.REQ_GUILD_DONATION, fun_message);
	}
	
	public void GuildMaxDonationRefresh()
	{
		ReqGuildMaxDonationRefresh request = new ReqGuildMaxDonationRefresh();
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_GUILD_MAX_DONATION_INFO_REFRESH);
		_funSession.SendMessage(MessageType.REQ_GUILD_MAX_DONATION_INFO_REFRESH, fun_message);
	}
	
	public void GuildMainInfo()
	{
		ReqGuildMainInfo request = new ReqGuildMainInfo();
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_GUILD_MAIN_INFO);
		_funSession.SendMessage(MessageType.REQ_GUILD_MAIN_INFO, fun_message);
	}
	
	public void GuildNoticeBoardAdd(string strnotice)
	{
		ReqGuildNoticeBoardAdd request = new ReqGuildNoticeBoardAdd();
		request.strNotice = strnotice;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_GUILD_NOTICE_BOARD_ADD);
		_funSession.SendMessage(MessageType.REQ_GUILD_NOTICE_BOARD_ADD, fun_message);
	}
	
	public void GuildNoticeBoardDelete(ulong nnoticeid)
	{
		ReqGuildNoticeBoardDelete request = new ReqGuildNoticeBoardDelete();
		request.nNoticeId = nnoticeid;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_GUILD_NOTICE_BOARD_DELETE);
		_funSession.SendMessage(MessageType.REQ_GUILD_NOTICE_BOARD_DELETE, fun_message);
	}
	
	public void GuildNoticeBoardUpdate(ulong nnoticeid, string strnotice)
	{
		ReqGuildNoticeBoardUpdate request = new ReqGuildNoticeBoardUpdate();
		request.nNoticeId = nnoticeid;
		request.strNotice = strnotice;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_GUILD_NOTICE_BOARD_UPDATE);
		_funSession.SendMessage(MessageType.REQ_GUILD_NOTICE_BOARD_UPDATE, fun_message);
	}
	
	public void GuildNoticeBoardSelect()
	{
		ReqGuildNoticeBoardSelect request = new ReqGuildNoticeBoardSelect();
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_GUILD_NOTICE_BOARD_SELECT);
		_funSession.SendMessage(MessageType.REQ_GUILD_NOTICE_BOARD_SELECT, fun_message);
	}
	
	public void GuildHistorySelect()
	{
		ReqGuildHistory request = new ReqGuildHistory();
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_GUILD_HISTORY);
		_funSession.SendMessage(MessageType.REQ_GUILD_HISTORY, fun_message);
	}
	
	public void GuildBuffList()
	{
		ReqGuildBuffList request = new ReqGuildBuffList();
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_GUILD_BUFF_LIST);
		_funSession.SendMessage(MessageType.REQ_GUILD_BUFF_LIST, fun_message);
	}
	
	public void GuildBuffLvUp(uint nbuffid)
	{
		ReqGuildBuffLvUp request = new ReqGuildBuffLvUp();
		request.nBuffId = nbuffid;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_GUILD_BUFF_LVUP);
		_funSession.SendMessage(MessageType.REQ_GUILD_BUFF_LVUP, fun_message);
	}
	
	public void GuildBuffBuy(uint nbuffid)
	{
		ReqGuildBuffBuy request = new ReqGuildBuffBuy();
		request.nBuffId = nbuffid;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_GUILD_BUFF_BUY);
		_funSession.SendMessage(MessageType.REQ_GUILD_BUFF_BUY, fun_message);
	}
	
	public void GuildLvUp()
	{
		ReqGuildLvUp request = new ReqGuildLvUp();
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_GUILD_LVUP);
		_funSession.SendMessage(MessageType.REQ_GUILD_LVUP, fun_message);
	}
	
	public void GuildJoinCheckUpdate(uint nchecklv, GuildAcceptCaseType eacceptcase)
	{
		ReqGuildJoinCheckUpdate request = new ReqGuildJoinCheckUpdate();
		request.nCheckLv = nchecklv;
		request.eAcceptCase = eacceptcase;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_GUILD_JOIN_CHECK_UPDATE);
		_funSession.SendMessage(MessageType.REQ_GUILD_JOIN_CHECK_UPDATE, fun_message);
	}
	
	public void GuildStandByJoin()
	{
		ReqGuildStandByJoin request = new ReqGuildStandByJoin();
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_GUILD_STANDBY_JOIN);
		_funSession.SendMessage(MessageType.REQ_GUILD_STANDBY_JOIN, fun_message);
	}

	// 길드레이드 정보
	public void GetGuildRaidInfo()
	{
		ReqGuildRaidInfo request = new ReqGuildRaidInfo();
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_GUILD_RAID_INFO);
		_funSession.SendMessage(MessageType.REQ_GUILD_RAID_INFO, fun_message);
	}
	
	// 길드레이드 랭킹
	public void GetGuildRaidRankingInfo()
	{
		ReqGuildRaidRankingInfo request = new ReqGuildRaidRankingInfo();
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_GUILD_RAID_RANKING);
		_funSession.SendMessage(MessageType.REQ_GUILD_RAID_RANKING, fun_message);
	}

	// 월드보스 채널 정보
	public void GetWorldBossChannel()
	{
		ReqWorldBossChannel request = new ReqWorldBossChannel();
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_WORLDBOSS_CHANNEL_INFO);
		_funSession.SendMessage(MessageType.REQ_WORLDBOSS_CHANNEL_INFO, fun_message);
	}
	
	// 월드보스 정보
	public void GetWorldBossInfo(uint ContentsId)
	{
		ReqWorldBossInfo request = new ReqWorldBossInfo();
		request.contentsid = ContentsId;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_WORLDBOSS_INFO);
		_funSession.SendMessage(MessageType.REQ_WORLDBOSS_INFO, fun_message);
	}
	
	// 채팅하기
	public void Chating(ChatType etype, string strmessage, string strrecvernickname)
	{
		ReqChating request = new ReqChating();
		request.eChatType = etype;
		request.strMessage = strmessage;
		request.strRecverNickName = strrecvernickname;

		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_CHATING);
		_funSession.SendMessage(MessageType.REQ_CHATING, fun_message);
	}
	
	public void ChatingRoomOut(string strrecvernickname)
	{
		ReqChatingRoomOut request = new ReqChatingRoomOut();
		request.strRecverNickName = strrecvernickname;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_CHATING_ROOMOUT);
		_funSession.SendMessage(MessageType.REQ_CHATING_ROOMOUT, fun_message);
	}
	
	public void PersonChatInfo()
	{
		ReqPersonChatInfo request = new ReqPersonChatInfo();
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_PERSONCHAT_INFO);
		_funSession.SendMessage(MessageType.REQ_PERSONCHAT_INFO, fun_message);
	}
	
	public void PersonChatSearch(string strnickname)
	{
		ReqPersonChatSearch request = new ReqPersonChatSearch();
		request.strNickName = strnickname;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_PERSONCHAT_SEARCH);
		_funSession.SendMessage(MessageType.REQ_PERSONCHAT_SEARCH, fun_message);
	}
	
	public void PersonChatList()
	{
		ReqPersonChatList request = new ReqPersonChatList();
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_PERSONCHAT_LIST);
		_funSession.SendMessage(MessageType.REQ_PERSONCHAT_LIST, fun_message);
	}
	
	public void GuildSearchByName(string strname)
	{
		ReqGuildSearchByName request = new ReqGuildSearchByName();
		request.strName = strname;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_GUILD_SEARCH_NAME);
		_funSession.SendMessage(MessageType.REQ_GUILD_SEARCH_NAME, fun_message);
	}
	
	public void GuildDungeonMemberInfo(ulong nmemberid)
	{
		ReqGuildDungeonMemberInfo request = new ReqGuildDungeonMemberInfo();
		request.nMemberCuid = nmemberid;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_GUILD_DUNGEON_MEMBER_INFO);
		_funSession.SendMessage(MessageType.REQ_GUILD_DUNGEON_MEMBER_INFO, fun_message);
	}
	
	public void GuildDungeonSimpleClear(uint ndungeonid)
	{
		ReqGuildDungeonSimpleClear request = new ReqGuildDungeonSimpleClear();
		request.nDungeonId = ndungeonid;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_GUILD_DUNGEON_SIMPLE_CLEAR);
		_funSession.SendMessage(MessageType.REQ_GUILD_DUNGEON_SIMPLE_CLEAR, fun_message);
	}
	
	public void StepClearStoryDungeon(ushort step)
	{
		ReqStepClearStoryDungeon request = new ReqStepClearStoryDungeon();
		request.nStep = step;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_SIMPLE_CLEAR_STORY_DUNGEON);
		_funSession.SendMessage(MessageType.REQ_SIMPLE_CLEAR_STORY_DUNGEON, fun_message);
	}

	// 던전 소탕하기
	public void SweepStoryDungeon(uint chapterid)
	{
		ReqSweepStoryDungeon request = new ReqSweepStoryDungeon();
		request.nChapterId = chapterid;

		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_SWEEP_STORY_DUNGEON);
		_funSession.SendMessage(MessageType.REQ_SWEEP_STORY_DUNGEON, fun_message);
	}
	
	public void GuildQuestInfo()
	{
		ReqGuildQuestInfo request = new ReqGuildQuestInfo();
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_GUILD_QUEST_INFO);
		_funSession.SendMessage(MessageType.REQ_GUILD_QUEST_INFO, fun_message);
	}
	
	public void GuildQuestReward(uint nquestid)
	{
		ReqGuildQuestReward request = new ReqGuildQuestReward();
		request.nQuestId = nquestid;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_GUILD_QUEST_REWARD);
		_funSession.SendMessage(MessageType.REQ_GUILD_QUEST_REWARD, fun_message);
	}
	
	public void GuildIconChange(uint nemblem, uint nbackground)
	{
		ReqGuildIconChange request = new ReqGuildIconChange();
		request.nEmblem = nemblem;
		request.nBackGround = nbackground;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_GUILD_ICON_CHANGE);
		_funSession.SendMessage(MessageType.REQ_GUILD_ICON_CHANGE, fun_message);
	}
	
	public void GuildStandByJoinCancle(ulong nguildid)
	{
		ReqGuildStandByJoinCancle request = new ReqGuildStandByJoinCancle();
		request.nGuildId = nguildid;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_GUILD_STANDBY_JOIN_CANCLE);
		_funSession.SendMessage(MessageType.REQ_GUILD_STANDBY_JOIN_CANCLE, fun_message);
	}
	
	public void TeleportCharacter(Vector3 position, float angle)
	{
		ReqTeleportCharacter request = new ReqTeleportCharacter();
		// Uses the same conversion as ChangeState.
		request.infoPosition = Vector3ToPositionInfo(position, angle);
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_TELEPORT_CHARACTER);
		_funSession.SendMessage (MessageType.REQ_TELEPORT_CHARACTER, fun_message);
	}
	
	public void ReloadTable()
	{
		ReqReloadTable request = new ReqReloadTable();
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_RELOAD_TABLE);
		_funSession.SendMessage (MessageType.REQ_RELOAD_TABLE, fun_message);
	}
	
	// 캐시지불
	public void CashPayment(uint ncash)
	{
		ReqCashPayment request = new ReqCashPayment();
		request.nCash = ncash;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_CASH_PAYMENT);
		_funSession.SendMessage(MessageType.REQ_CASH_PAYMENT, fun_message);
	}
	
	// VIP 데일리 보상
	public void VipDailyReward()
	{
		ReqVipDailyReward request = new ReqVipDailyReward();
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_VIP_DAILY_REWARD);
		_funSession.SendMessage(MessageType.REQ_VIP_DAILY_REWARD, fun_message);
	}
	
	// 엘라의 축복 구매하기
	public void EllaBlessBuy(uint nblessid)
	{
		ReqEllaBlessBuy request = new ReqEllaBlessBuy();
		request.nBlessId = nblessid;

		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_ELLA_BLESS_BUY);
		_funSession.SendMessage(MessageType.REQ_ELLA_BLESS_BUY, fun_message);
	}

	// 엘라의 축복 아이템 사용
	public void UseEllaBlessItem(uint nitemid, uint ncount)
	{
		ReqUseEllaBlessItem request = new ReqUseEllaBlessItem();

		request.nItemId = nitemid;
		request.nCount = ncount;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_USE_ELLA_BLESS_ITEM);
		_funSession.SendMessage(MessageType.REQ_USE_ELLA_BLESS_ITEM, fun_message);
	}
	
	// 창고에 넣기
	public void InStroageItem(ItemType etype, uint nitemid, ulong niuid, uint ncount)
	{
		ReqInStroageItem request = new ReqInStroageItem();
		request.eItemType = etype;
		request.nItemId = nitemid;
		request.nIuid = niuid;
		request.nCount = ncount;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_INSTROAGE_ITEM);
		_funSession.SendMessage(MessageType.REQ_INSTROAGE_ITEM, fun_message);
	}
	
	// 창고에서 빼기
	public void OutStroageItem(ItemType etype, uint nitemid, ulong niuid, uint ncount)
	{
		ReqOutStroageItem request = new ReqOutStroageItem();
		request.eItemType = etype;
		request.nItemId = nitemid;
		request.nIuid = niuid;
		request.nCount = ncount;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_OUTSTROAGE_ITEM);
		_funSession.SendMessage(MessageType.REQ_OUTSTROAGE_ITEM, fun_message);
	}
	
	// 룬 변환 
	public void RuneChange(List<ulong> listMaterial)
	{
		ReqRuneChange request = new ReqRuneChange();
		request.listMaterialIuid.AddRange(listMaterial);
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_RUNE_CHANGE);
		_funSession.SendMessage(MessageType.REQ_RUNE_CHANGE, fun_message);
	}

	// 의상 장착
	public void CostumeEquip(uint nItemId)
	{
		ReqCostumeEquip request = new ReqCostumeEquip();
		request.nItemId = nItemId;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_COSTUME_EQUIP);
		_funSession.SendMessage(MessageType.REQ_COSTUME_EQUIP, fun_message);
	}
	
	// 의상 해제
	public void CostumeUnEquip(uint nItemId)
	{
		ReqCostumeUnEquip request = new ReqCostumeUnEquip();
		request.nItemId = nItemId;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_COSTUME_UNEQUIP);
		_funSession.SendMessage(MessageType.REQ_COSTUME_UNEQUIP, fun_message);
	}
	
	// 튜토리얼 완료
	public void TutorialComplete(uint nTutorialId)
	{
		ReqTutorialComplete request = new ReqTutorialComplete();
		request.nTutorialId = nTutorialId;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_TUTORIAL_COMPLETE);
		_funSession.SendMessage(MessageType.REQ_TUTORIAL_COMPLETE, fun_message);
	}
	
	// 길드 테스트
	public void GuildTest(uint nLv)
	{
		ReqGuildTest request = new ReqGuildTest();
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_GUILD_TEST);
		_funSession.SendMessage(MessageType.REQ_GUILD_TEST, fun_message);
	}

	// 이벤트 릴레이
	public void EventRelayInfo()
	{
		ReqEventRelayInfo request = new ReqEventRelayInfo();
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_EVENT_RELAY_INFO);
		_funSession.SendMessage(MessageType.REQ_EVENT_RELAY_INFO, fun_message);
	}

	//이벤트 릴레이 보상받기
	public void EventRelayReward()
	{
		ReqEventRelayReward request = new ReqEventRelayReward();
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_EVENT_RELAY_REWARD);
		_funSession.SendMessage(MessageType.REQ_EVENT_RELAY_REWARD, fun_message);
	}

	// 이벤트 릴레이 한방에 보상받기
	public void EventRelayAllReward()
	{
		ReqEventRelayAllReward request = new ReqEventRelayAllReward();
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_EVENT_RELAY_ALL_REWARD);
		_funSession.SendMessage(MessageType.REQ_EVENT_RELAY_ALL_REWARD, fun_message);
	}
	
	// 차단리스트 추가
	public void BlockListAdd(string strBlockNickName)
	{
		ReqBlockListAdd request = new ReqBlockListAdd();
		request.strNickName = strBlockNickName;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_BLOCKLIST_ADD);
		_funSession.SendMessage(MessageType.REQ_BLOCKLIST_ADD, fun_message);
	}
	
	// 차단리스트 삭제
	public void BlockListDelete(string strBlockNickName)
	{
		ReqBlockListDelete request = new ReqBlockListDelete();
		request.strNickName = strBlockNickName;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_BLOCKLIST_DELETE);
		_funSession.SendMessage(MessageType.REQ_BLOCKLIST_DELETE, fun_message);
	}
	
	// 최초 펫 선택 
	public void FirstPetUpdate(uint nPetId)
	{
		ReqFirstPetUpdate request = new ReqFirstPetUpdate();
		request.nPetId = nPetId;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_FIRST_PET_UPDATE);
		_funSession.SendMessage(MessageType.REQ_FIRST_PET_UPDATE, fun_message);
	}

	// 개인 채팅 - 상대방 메세지 읽음 처리하기
	public void PersonChatReadInfoUpdate(ulong nSenderCuid)
	{
		ReqPersonChatReadInfoUpdate request = new ReqPersonChatReadInfoUpdate();
		request.nSenderCuid = nSenderCuid;

		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_PERSONCHAT_READ_INFO_UPDATE);
		_funSession.SendMessage(MessageType.REQ_PERSONCHAT_READ_INFO_UPDATE, fun_message);
	}
	
	// 던전 입장권 구매
	public void EnterDungeonFreeTicketBuy(TicketType eType, uint nBuyCount)
	{
		ReqEnterDungeonFreeTicketBuy request = new ReqEnterDungeonFreeTicketBuy();
		request.eType = eType;
		request.nBuyCount = nBuyCount;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_ENTER_DUNGEON_FREETICKET_BUY);
		_funSession.SendMessage(MessageType.REQ_ENTER_DUNGEON_FREETICKET_BUY, fun_message);
	}

	// 던전 엘리트 스테이지 오픈
	public void OpenEliteStageByRuby(uint stageid)
	{
		ReqOpenEliteStageByRuby request = new ReqOpenEliteStageByRuby();
		request.nStageId = stageid;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_OPEN_ELITESTAGE_RUBY);
		_funSession.SendMessage(MessageType.REQ_OPEN_ELITESTAGE_RUBY, fun_message);
	}

	// 현재 스테이지 몬스터 킬수 갱신하기
	public void StageMonsterKillCount(uint stageid)
	{
		ReqStageMonsterKillCount request = new ReqStageMonsterKillCount();
		request.nStageId = stageid;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_MONSTERKILLCOUNT_STAGE);
		_funSession.SendMessage(MessageType.REQ_MONSTERKILLCOUNT_STAGE, fun_message);
	}

	/// 제작 관련

	// 제작도면 사용
	public void UseMakeDesign(uint nDesignId, uint ncount)
	{
		ReqUseMakeDesign request = new ReqUseMakeDesign();
		request.nDesignId = nDesignId;
		request.nCount = ncount;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_USE_MAKEDESIGN);
		_funSession.SendMessage(MessageType.REQ_USE_MAKEDESIGN, fun_message);
	}
	
	// 연금 생성
	public void AlchemyMakeItem(uint nAlchemyMakeId, uint nCount)
	{
		ReqAlchemyMakeItem request = new ReqAlchemyMakeItem();
		request.nAlchemyMakeId = nAlchemyMakeId;
		request.nCount = nCount;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_ALCHEMY_MAKE_ITEM);
		_funSession.SendMessage(MessageType.REQ_ALCHEMY_MAKE_ITEM, fun_message);
	}
	
	// 조합 생성
	public void ComposeMakeItem(uint nComposeMakeId, ulong nIuid)
	{
		ReqComposeMakeItem request = new ReqComposeMakeItem();
		request.nComposeMakeId = nComposeMakeId;
		request.nIuid = nIuid;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_COMPOSE_MAKE_ITEM);
		_funSession.SendMessage(MessageType.REQ_COMPOSE_MAKE_ITEM, fun_message);
	}

	/// Quick Slot 관련

	/// 퀵슬롯 추가 갯수 갱신 (null data 포함하여 만큼) -> 실제 퀵슬롯 항목 추가시 Quick Slot Message 통해 갱신
	public void QuickSlotAdd(uint nSlotNum)
	{
		ReqQuickSlotAdd request = new ReqQuickSlotAdd();
		request.nSlotNum = nSlotNum;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_QUICKSLOT_ADD);
		_funSession.SendMessage(MessageType.REQ_QUICKSLOT_ADD, fun_message);
	}

	///  퀵슬롯의 선택된 아이템 갱신 -> 추가된(null) 공간을 덮어쓰는 방식
	public void QuickSlotItemUpdate(uint nSlotNum, uint nItemId)
	{
		ReqQuickSlotItemUpdate request = new ReqQuickSlotItemUpdate();
		// infoQuickSlot is set to a new QuickSlotInfo before its fields are written.
		request.infoQuickSlot = new QuickSlotInfo();
		request.infoQuickSlot.nSlotNum = nSlotNum;
		request.infoQuickSlot.nItemId = nItemId;
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_QUICKSLOT_ITEM_UPDATE);
		_funSession.SendMessage(MessageType.REQ_QUICKSLOT_ITEM_UPDATE, fun_message);
	}

	// 튜토리얼 전용 포션 사용
	public void TutorialUsePotion(uint suid, uint itemid, uint subdata, ushort count)
	{
		ReqTutorialUsePotion request = new ReqTutorialUsePotion();

		request.nSuid = suid;
		request.nItemId = itemid;
		
		// Same rule as UsePotion: a zero subdata leaves nSubData unset.
		if (subdata != 0)
		{
			request.nSubData = subdata; // subdata == 0 경우 생략, == 1 지정
		}

		request.nCount = count;

		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_TUTORIAL_USE_POTION);
		_funSession.SendMessage(MessageType.REQ_TUTORIAL_USE_POTION, fun_message);
	}

	// 콜로세움 보상
	public void RewardColosseum()
	{
		ReqRewardColosseum request = new ReqRewardColosseum();

		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_REWARD_COLOSSEUM);
		_funSession.SendMessage(MessageType.REQ_REWARD_COLOSSEUM, fun_message);
	}
	
	// 랭킹 요청
	public void Ranking(RankingType type, uint subdata)
	{
		ReqRanking request = new ReqRanking();
		request.eRankingType = type;
		request.nSubData = subdata;

		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_RANKING);
		_funSession.SendMessage(MessageType.REQ_RANKING, fun_message);
	}
	
	// 푸쉬 메시지 수신동의 변경
	public void SetPushState(bool agree_normal_push, bool agree_night_push)
	{
		ReqSetPushState request = new ReqSetPushState();
		request.isNormalPushAgree = agree_normal_push;
		request.isNightPushAgree = agree_night_push;
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_SET_PUSH_STATE);
		_funSession.SendMessage(MessageType.REQ_SET_PUSH_STATE, fun_message);
	}
	
	//월드 채팅 횟수 구매
	public void WorldChatingCountBuy()
	{
		ReqWorldChatingCountBuy request = new ReqWorldChatingCountBuy();
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_WORLD_CHATING_COUNTBUY);
		_funSession.SendMessage(MessageType.REQ_WORLD_CHATING_COUNTBUY, fun_message);
	}
	
	// 장비 교환소 등록하기
	public void ExchangeItemRegister(ExchangeType eType, CostType eCostType, uint nCostVlaue, ulong nItemIuid, uint nItemId, ItemType eItemType, uint nCount)
	{
		ReqExchangeItemRegister request = new ReqExchangeItemRegister();
		request.eType = eType;
		request.eCostType = eCostType;
		request.nCostValue = nCostVlaue;
		request.nItemIuid = nItemIuid;
		request.nItemId = nItemId;
		request.eItemType = eItemType;
		request.nCount = nCount;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_EXCHANGEITEM_REGISTER);
		_funSession.SendMessage(MessageType.REQ_EXCHANGEITEM_REGISTER, fun_message);
	}
	// 장비 교환소 정보 획득하기
	public void ExchangeItemSelect(ItemType eItemType, uint nItemGroup, uint nItemClass, CostType eCostType, uint nItemId, byte nEnchant)
	{
		ReqExchangeItemSelect request = new ReqExchangeItemSelect();
		request.eCostType = eCostType;
		request.eItemType = eItemType;
		request.nItemGroup = nItemGroup;
		request.nItemClass = nItemClass;
		request.nItemId = nItemId;
		request.nEnchant = nEnchant;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_EXCHANGE_ITEMSELECT);
		_funSession.SendMessage(MessageType.REQ_EXCHANGE_ITEMSELECT, fun_message);
	}
	
	// 장비 교환소 아이템 구입하기
	public void ExchangeItemBuy(ulong nExchangeIdx, uint nCount)
	{
		ReqExchangeItemBuy request = new ReqExchangeItemBuy();
		request.nExchangeIdx = nExchangeIdx;
		request.nCount = nCount;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_EXHANGEITEM_BUY);
		_funSession.SendMessage(MessageType.REQ_EXHANGEITEM_BUY, fun_message);
	}

	// 장비 잠그기
	public void EquipLock(ulong nIuid, bool isLock)
	{
		ReqEquipLock request = new ReqEquipLock();

		request.nIuid = nIuid;
		request.isLock = isLock;

		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_EQUIP_LOCK);
		_funSession.SendMessage(MessageType.REQ_EQUIP_LOCK, fun_message);
	}
	
	// 닉네임 변경하기
	public void NickNameChange(string strChangeNick)
	{
		ReqNickNameChange request = new ReqNickNameChange();
		request.strChangeNick = strChangeNick;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_NICKNAME_CHANGE);
		_funSession.SendMessage(MessageType.REQ_NICKNAME_CHANGE, fun_message);
	}
	
	// 컨텐츠 튜토리얼 SKIP
	public void SkipTutorial(uint nTutorialId)
	{
		ReqSkipTutorial request = new ReqSkipTutorial();
		request.nTutorialId = nTutorialId;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_SKIP_TUTORIAL);
		_funSession.SendMessage(MessageType.REQ_SKIP_TUTORIAL, fun_message);
	}

	// 교환창에 등록한 내 아이템 정보
	public void ExchangeMyItemList(uint nPageNum)
	{
		ReqExchangeMyItemList request = new ReqExchangeMyItemList();
		request.nPageNum = nPageNum;
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_EXCHANGE_MYITEMLIST);
		_funSession.SendMessage(MessageType.REQ_EXCHANGE_MYITEMLIST, fun_message);
	}
	
	// 교환창에 등록한 내 아이템 회수
	public void ExchangeMyItemRecovery(ulong nExchangeIdx)
	{
		ReqExchangeMyItemRecovery request = new ReqExchangeMyItemRecovery();
		request.nExchangeIdx = nExchangeIdx;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_EXCHANGE_MYITEMRECOVERY);
		_funSession.SendMessage(MessageType.REQ_EXCHANGE_MYITEMRECOVERY, fun_message);
	}
	
	// 교환창에 등록한 내 히스토리 정보 불러오기
	public void ExchangeMyHistory(uint nPageNum, ExchangeHistoryType eType)
	{
		ReqExchangeMyHistory request = new ReqExchangeMyHistory();
		request.nPageNum = nPageNum;
		request.eType = eType;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_EXCHANGE_MYHISTORY);
		_funSession.SendMessage(MessageType.REQ_EXCHANGE_MYHISTORY, fun_message);
	}
	
	// 장비교환창 등록 최대 갯수 증가하기
	public void ExchangeMaxCountUp()
	{
		ReqExchangeMaxCountUp request = new ReqExchangeMaxCountUp();
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_EXCHANGE_MAXCOUNTUP);
		_funSession.SendMessage(MessageType.REQ_EXCHANGE_MAXCOUNTUP, fun_message);
	}

	// 파티 생성하기
	public void PartyCreate()
	{
		ReqPartyCreate request = new ReqPartyCreate();
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_PARTY_CREATE);
		_funSession.SendMessage(MessageType.REQ_PARTY_CREATE, fun_message);
	}

	// 파티 스테이지 선택하기
	public void PartyStageChoice(uint nStageId)
	{
		ReqPartyStageChoice request = new ReqPartyStageChoice();
		request.nStageId = nStageId;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_PARTY_STAGE_CHOICE);
		_funSession.SendMessage(MessageType.REQ_PARTY_STAGE_CHOICE, fun_message);
	}

	// 파티 자동 가입 옵션
	public void PartyAutoJoinOption(bool isAutoJoinOption)
	{
		ReqPartyAutoJoinOption request = new ReqPartyAutoJoinOption();
		request.isAutoJoin = isAutoJoinOption;
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_PARTY_AUTO_JOIN_OPTION);
		_funSession.SendMessage(MessageType.REQ_PARTY_AUTO_JOIN_OPTION, fun_message);
	}
	
	// 파티 검색
	public void PartySearch(uint nStageId, uint nPageNum)
	{
		ReqPartySearch request = new ReqPartySearch();
		request.nStageId = nStageId;
		request.nPageNum = nPageNum;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_PARTY_SEARCH);
		_funSession.SendMessage(MessageType.REQ_PARTY_SEARCH, fun_message);
	}
	
	// 파티 가입
	public void PartyJoin(ulong nPartyId)
	{
		ReqPartyJoin request = new ReqPartyJoin();
		request.nPartyId = nPartyId;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_PARTY_JOIN);
		_funSession.SendMessage(MessageType.REQ_PARTY_JOIN, fun_message);
	}
	
	// 파티 가입 대기 -> 파과 시키기
	public void PartyJoinAckUserReject(ulong nCuid)
	{
		ReqPartyJoinAckUserReject request = new ReqPartyJoinAckUserReject();
		request.nCuid = nCuid;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_PARTY_JOIN_ACK_USER_REJECT);
		_funSession.SendMessage(MessageType.REQ_PARTY_JOIN_ACK_USER_REJECT, fun_message);
	}
	
	// 파티 가입 대기 -> 허락 시키기
	public void PartyJoinAckUserAccept(ulong nCuid)
	{
		ReqPartyJoinAckUserAccept request = new ReqPartyJoinAckUserAccept();
		request.nCuid = nCuid;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_PARTY_JOIN_ACK_USER_ACCEPT);
		_funSession.SendMessage(MessageType.REQ_PARTY_JOIN_ACK_USER_ACCEPT, fun_message);
	}
	
	// 파티 나가기
	public void PartyOut()
	{
		ReqPartyOut request = new ReqPartyOut();
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_PARTY_OUT);
		_funSession.SendMessage(MessageType.REQ_PARTY_OUT, fun_message);
	}
	
	// 파티 멤버 강퇴
	public void PartyMemberOrderOut(ulong nMemberCuid)
	{
		ReqPartyMemberOrderOut request = new ReqPartyMemberOrderOut();
		request.nMemberCuid = nMemberCuid;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_PARTY_MEMBER_ORDER_OUT);
		_funSession.SendMessage(MessageType.REQ_PARTY_MEMBER_ORDER_OUT, fun_message);
	}

	// 파티 매니저 변경
	public void PartyManagerChange(ulong nCuid)
	{
		ReqPartyManagerChange request = new ReqPartyManagerChange();
		request.nCuid = nCuid;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_PARTY_MANAGER_CHANGE);
		_funSession.SendMessage(MessageType.REQ_PARTY_MANAGER_CHANGE, fun_message);
	}
	
	// 파티 멤버 다른 채널로 이동
	public void PartyMemberTeleport(ulong nMemberCuid)
	{
		ReqPartyMemberTeleport request = new ReqPartyMemberTeleport();
		request.nMemberCuid = nMemberCuid;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_PARTY_MEMBER_TELEPORT);
		_funSession.SendMessage(MessageType.REQ_PARTY_MEMBER_TELEPORT, fun_message);
	}
	
	// 초대 -> 친구에게 초대 보내기
	public void PartyInvitation(ulong nInvitationCuid)
	{
		ReqPartyInvitation request = new ReqPartyInvitation();
		request.nInvitationCuid = nInvitationCuid;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_PARTY_INVITATION);
		_funSession.SendMessage(MessageType.REQ_PARTY_INVITATION, fun_message);
	}
	
	// 초대 -> 대기중인 초대 수락
	public void PartyInvitationApply(ulong nPartyId, bool isApply)
	{
		ReqPartyInvitationApply request = new ReqPartyInvitationApply();
		request.nPartyId = nPartyId;
		request.isApply = isApply;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_PARTY_INVITATION_APPLY);
		_funSession.SendMessage(MessageType.REQ_PARTY_INVITATION_APPLY, fun_message);
	}
	
	// 닉네임으로 파티 정보 가져오기
	public void ChatingGetPartyId(string strNick)
	{
		ReqChatingGetPartyId request = new ReqChatingGetPartyId();
		request.strNick = strNick;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_CHATING_GET_PARTYID);
		_funSession.SendMessage(MessageType.REQ_CHATING_GET_PARTYID, fun_message);
	}

	// PVP 히스토리 가져오기
	public void PvPHistory()
	{
		ReqPvPHistory request = new ReqPvPHistory();
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_PVP_HISTORY);
		_funSession.SendMessage(MessageType.REQ_PVP_HISTORY, fun_message);
	}

	// 조합 이벤트 보상받기
	public void EventCombinationReward(uint nRecipeId, uint nCount)
	{
		ReqEventCombinationReward request = new ReqEventCombinationReward();
		request.nRecipeId = nRecipeId;
		request.nCount = nCount;

		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_RECIPE_EVENT_REWARD);
		_funSession.SendMessage(MessageType.REQ_RECIPE_EVENT_REWARD, fun_message);
	}
	
	// 파티 초대 신청 거부 옵션
	public void PartyInvitationOption(bool isApply)
	{
		ReqPartyInvitationOption request = new ReqPartyInvitationOption();
		request.isApply = isApply;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_PARTY_INVITATION_OPTION);
		_funSession.SendMessage(MessageType.REQ_PARTY_INVITATION_OPTION, fun_message);
	}

	// 원스토어 상품 구매 (결제 티켓 발급)
	public void OneStoreCashPaymentTID(uint nStoreId)
	{
		ReqOneStoreCashPaymentTID request = new ReqOneStoreCashPaymentTID();
		request.nStoreId = nStoreId;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_ONE_STORE_CASH_PAYMENT_TID);
		_funSession.SendMessage(MessageType.REQ_ONE_STORE_CASH_PAYMENT_TID, fun_message);
	}
	
	// 원스토어 상품 구매 검증 (결재 티켓 발급 받은 것 검증)
	public void OneStoreCashPaymentVerify(string strTxId, string strAppId, string strSignData, ulong paymentId)
	{
		ReqOneStoreCashPaymentVerify request = new ReqOneStoreCashPaymentVerify();
		request.strTxId = strTxId;
		request.strAppId = strAppId;
		request.strSignData = strSignData;
		// The payment id sent here is the one returned for the ticket issued by
		// OneStoreCashPaymentTID.
		request.nPaymentId = paymentId;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_ONE_STORE_CASH_PAYMENT_VERIFY);
		_funSession.SendMessage(MessageType.REQ_ONE_STORE_CASH_PAYMENT_VERIFY, fun_message);
	}

	// IAP 결제 티켓 발급하기
	public void IAPIssueTID(uint nStoreId, uint nStoreType)
	{
		ReqIAPIssueTID request = new ReqIAPIssueTID();
		request.nStoreId = nStoreId; // 시도할 상점 id
		// The store type is sent as a raw number. The issue and verify requests must use the same
		// value.
		request.nStoreType = nStoreType; // 시도할 상점 type ( 구글, 애플 등 )
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_IAP_ISSUE_TID);
		_funSession.SendMessage(MessageType.REQ_IAP_ISSUE_TID, fun_message);
	}
	
	// IAP 결제하기
	public void IAPVerify(string strTxId, string strAppId, string strSignData, ulong paymentId, uint nStoreType)
	{
		ReqIAPVerify request = new ReqIAPVerify();
		request.strTxId = strTxId;
		request.strAppId = strAppId;
		request.strSignData = strSignData;
		// The payment id ties this verification to the earlier IAPIssueTID request.
		request.nPaymentId = paymentId;
		// This store type must match the one sent to IAPIssueTID for the same payment.
		request.nStoreType = nStoreType;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_IAP_VERIFY);
		_funSession.SendMessage(MessageType.REQ_IAP_VERIFY, fun_message);
	}
	
	// 쿠폰 사용하기
	public void UseCoupon(string strCoupon)
	{
		ReqUseCoupon request = new ReqUseCoupon();
		request.strCoupon = strCoupon;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_USE_COUPON);
		_funSession.SendMessage(MessageType.REQ_USE_COUPON, fun_message);
	}

	// 푸쉬키 설정하기
	public void SetPushKey(ClientType eClientType, string strPushKey)
	{
		ReqSetPushKey request = new ReqSetPushKey();
		
		// The enum is sent as its underlying number, because the wire field is a uint.
		request.nClientType = (uint)eClientType;
		request.strPushKey = strPushKey;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_SET_PUSH_KEY);
		_funSession.SendMessage(MessageType.REQ_SET_PUSH_KEY, fun_message);
	}

	// 핑퐁 부르기
	public void Ping()
	{
		ReqPing request = new ReqPing();
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_PING);
		// This is an application-level ping message, separate from the transport ping set in the
		// TCP options.
		_funSession.SendMessage(MessageType.REQ_PING, fun_message);
	}

	// 닉네임 변경 하기 (아이템 대체)
	public void NickNameChangeUseItem(string strNewNick)
	{
		ReqNickNameChangeUseItem request = new ReqNickNameChangeUseItem();
		request.strChangeNick = strNewNick;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_NICKNAME_CHANGE_ITEM);
		_funSession.SendMessage(MessageType.REQ_NICKNAME_CHANGE_ITEM, fun_message);
	}

	// 길드명 변경하기 (아이템 대체)
	public void GuildNameChangeUseItem(string strNewName)
	{
		ReqGuildNameChangeUseItem request = new ReqGuildNameChangeUseItem();
		request.strGuildName = strNewName;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_GUILD_NAME_CHANGE);
		_funSession.SendMessage(MessageType.REQ_GUILD_NAME_CHANGE, fun_message);
	}

	// 버프 지우기
	public void RemoveBuff(uint BuffIdx)
	{
		ReqRemoveBuff request = new ReqRemoveBuff();
		request.nRemoveBuffIdx = BuffIdx;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_REMOVE_BUFF);
		_funSession.SendMessage(MessageType.REQ_REMOVE_BUFF, fun_message);
	}

	// 직업업그레이드 하기
	public void UpgradeClass(uint UpgradeClassId)
	{
		ReqUpgradeClass request = new ReqUpgradeClass();
		request.nUpgradeClassId = UpgradeClassId;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_UPGRADE_CLASS);
		_funSession.SendMessage(MessageType.REQ_UPGRADE_CLASS, fun_message);
	}
	
	// 퀘스트 스크롤 사용하기
	public void UseQuestScroll(uint ItemId, QuestScrollType eQuestScrollType)
	{
		ReqUseQuestScroll request = new ReqUseQuestScroll();
		request.nItemId = ItemId;
		request.eQuestScrollType = eQuestScrollType;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_USE_QUEST_SCROLL);
		_funSession.SendMessage(MessageType.REQ_USE_QUEST_SCROLL, fun_message);
	}
	
	// 퀘스트 스크롤 대기열 취소하기
	public void CancelQuestScroll(uint QuestId)
	{
		ReqCancelQuestScroll request = new ReqCancelQuestScroll();
		request.nQuestId = QuestId;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_CANCEL_QUEST_SCROLL);
		_funSession.SendMessage(MessageType.REQ_CANCEL_QUEST_SCROLL, fun_message);
	}
	
	// 퀘스트 스크롤 보상받기
	public void ScrollQuestReward(uint QuestId)
	{
		ReqScrollQuestReward request = new ReqScrollQuestReward();
		request.nQuestId = QuestId;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_SCROLL_QUEST_REWARD);
		_funSession.SendMessage(MessageType.REQ_SCROLL_QUEST_REWARD, fun_message);
	}
	
	// 보스 스테이지 시간 회복
	public void ChargeSingleStageTime()
	{
		ReqChargeSingleStageTime request = new ReqChargeSingleStageTime();
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_CHARGE_SINGLESTAGE_TIME);
		_funSession.SendMessage(MessageType.REQ_CHARGE_SINGLESTAGE_TIME, fun_message);	
	}

	public void TakeGuildMaster()
	{
		ReqTakeGuildMaster request = new ReqTakeGuildMaster();
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_TAKE_GUILDMASTER);
		_funSession.SendMessage(MessageType.REQ_TAKE_GUILDMASTER, fun_message);
	}
	
	// 기타 아이템 갯수 갱신
	public void OtherItemCountRefresh(uint nItemId)
	{
		ReqOtherItemCountRefresh request = new ReqOtherItemCountRefresh();
		request.nItemId = nItemId;
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_OTHER_ITEM_COUNT_REFRESH);
		_funSession.SendMessage(MessageType.REQ_OTHER_ITEM_COUNT_REFRESH, fun_message);	
	}
	
	// 펫아이템 쓰기
	public void UsePetItem(uint itemId)
	{
		ReqUsePetItem request = new ReqUsePetItem();
		request.nItemId = itemId;
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_USE_PETITEM);
		_funSession.SendMessage(MessageType.REQ_USE_PETITEM, fun_message);	
	}
	
	// 시드 값 가져오기
	public void GetSeed()
	{
		ReqGetSeed request = new ReqGetSeed();
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_GET_SEED);
		_funSession.SendMessage(MessageType.REQ_GET_SEED, fun_message);	
	}
	
	// 다른 유저 위치 조회
	public void FindUserLocation(string strTargetNick)
	{
		ReqFindUserLocation request = new ReqFindUserLocation();
		request.strTargetNick = strTargetNick;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_FIND_USER_LOCATION);
		_funSession.SendMessage(MessageType.REQ_FIND_USER_LOCATION, fun_message);	
	}
	
	//복수나로 이동하기
	public void RevengeTeleport(uint nIdx, string strTargetNick, CostType eCostType)
	{
		ReqRevengeTeleport request = new ReqRevengeTeleport();
		request.nIdx = nIdx;
		request.strTargetNick = strTargetNick;
	  // The cost type is sent with the target nick and index in one request.
	  request.eCostType = eCostType;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_REVENGE_TELEPORT);
		_funSession.SendMessage(MessageType.REQ_REVENGE_TELEPORT, fun_message);	
	}
	
	// 경매소 조회
	public void GetAuctionInfo()
	{
		ReqAuctionInfo request = new ReqAuctionInfo();
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_AUCTION_INFO);
		_funSession.SendMessage(MessageType.REQ_AUCTION_INFO, fun_message);	
	}
	
	// 경매소 입찰
	public void AuctionTender(uint AuctionId, ulong AuctionCuid, uint TenderValue)
	{
		ReqAuctionTender request = new ReqAuctionTender();
		request.AuctionId = AuctionId;
		request.AuctionCuid = AuctionCuid;
		request.TenderValue = TenderValue;
		
		var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_AUCTION_TENDER);
		_funSession.SendMessage(MessageType.REQ_AUCTION_TENDER, fun_message);	
	}
	
	/// <summary>
	/// This copies the Vector3 components into a new protobuf position and attaches the facing
	/// angle. For example, (1, 2, 3) with angle 90 gives infoPosition x=1, y=2, z=3 and fAngle=90.
	/// </summary>
	public PositionInfo Vector3ToPositionInfo(Vector3 position, float angle)
	{
		PositionInfo info = new PositionInfo();
		// infoPosition is set to a new mVector before x, y and z are assigned, because the fields
		// are written on that object.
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
		if(type == SessionEventType.kOpened)
		{
			Debug.Log("OnSessionEvent - kOpened");

			// A newly opened session clears every failure and close flag, so the next kStopped is
			// judged only on what happens after this point.
			_is_server_session_closed = false;
			_is_server_connect_failed = false;

			_is_client_closed = false;
			_is_recconected = false;
			_reconnect_count = 0;

			// Login is a chain of two callbacks: fetch the seed first, then the anti-cheat cookie
			// built from that seed, and only then send REQ_LOGIN. The cookie call reads
			// NetData.strSeed, so the seed request has to complete before it. Reordering these
			// steps would send a cookie built from a stale or empty seed.
			Immortal<MClient>.instance.GetSeed(
				data2 =>
				{
					Immortal<MinNativeMgr>.instance.GetXignCodeCookie(Immortal<NetData>.instance.strSeed, data =>
					{
						ReqLogin request = new ReqLogin();
						request.nAuid = _auid;
						request.strAuthkey = _authkey;
						// isReconnected carries the isCharSelect flag given to the constructor,
						// not the _is_recconected reconnect flag. The server is told "reconnected"
						// only when this client was created for character select.
						request.isReconnected = _is_character_select;
						// The cookie string comes from the second callback, so REQ_LOGIN is never
						// sent before the cookie is available.
						request.strCookie = data.InfoStr; // 쿠키 추가
						var fun_message = FunapiMessage.CreateFunMessage(request, MessageType.REQ_LOGIN);

						_funSession.SendMessage(MessageType.REQ_LOGIN, fun_message);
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

			// Only the flag is set at close. The popup decision waits for kStopped, which reads
			// this flag.
			_is_server_session_closed = true;
		}
		else if(type == SessionEventType.kStopped)
		{
			Debug.Log("OnSessionEvent - kStopped");

			// A client-requested close (Close(true)) ends handling here, so no popup and no
			// reconnect follow a deliberate shutdown.
			if(_is_client_closed)
				return;
			
			// This branch is taken only when the transport never reached kStarted during this
			// object's life and a connect failure or timeout was reported. Nothing has connected
			// yet, so the only choice offered is to quit. Both popup buttons quit.
			if(_is_server_connect_failed && !_is_connected)
			{
				Immortal<UIMgr>.instance.ShowIndicatorPanel(false);
				
				UIMgr.OpenPopup(
					"접속 실패",
					"서버에 연결을 할 수 없습니다.\n게임을 종료합니다.",
					()=>
					{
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
				// The tutorial panel is destroyed first so it cannot stay over the disconnect
				// popup.
				if(Immortal<TutorialMgr>.instance._TutorialPanel != null)
					UnityEngine.Object.Destroy(Immortal<TutorialMgr>.instance._TutorialPanel.gameObject);
				
				Immortal<UIMgr>.instance.ShowIndicatorPanel(false);
				
				UIMgr.OpenPopup(
					"접속 해제",
					"서버와의 연결이 끊어졌습니다.\n로그인 화면으로 돌아가시겠습니까?",
					()=>
					{
						// The order matters: clear client state, destroy NetData immediately, then
						// change scene. The login scene then starts without the old NetData
						// object.
						Immortal<MClient>.instance.ClearClient();

						UnityEngine.Object.DestroyImmediate(Immortal<NetData>.instance.gameObject);

						// 로그인화면 이동
						Immortal<SceneManagerCustom>.instance.ActionEvent(_ACTION.GO_LOGIN, null);
					},
					()=>
					{
						Application.Quit(); // 게임 종료
					},
					"로그인화면", "게임종료");
			}
			else
			{
				// Reached only when stopped with no close, failure or earlier reconnect flag set,
				// so exactly one automatic reconnect is tried before the popup path takes over.
				Reconnect();
			}
		}
	}
	
	// 연결 상태 이벤트
	void OnTransportEvent(TransportProtocol protocol, TransportEventType type)
	{
		if (type == TransportEventType.kStarted)
		{
			Debug.Log("OnTransportEvent - kStarted");

			// _is_connected is set here and never cleared in this class. After the first
			// successful start, the "connection failed, quit" branch of kStopped can no longer be
			// chosen.
			_is_connected = true;

			// A successful transport start clears the same flags as kOpened, so a reconnect that
			// reaches kStarted counts as recovered even before the session reopens.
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

			// Clearing _is_client_closed means a failure reported after a user Close still reaches
			// the popup logic in kStopped.
			_is_client_closed = false;
			_is_recconected = false;

			// A failed connect or a timeout sets both failure flags. kStopped then shows the quit
			// popup if no connection ever succeeded, or the return-to-login popup otherwise.
			_is_server_session_closed = true;
			_is_server_connect_failed = true;
		}
		else if (type == TransportEventType.kConnectionTimedOut)
		{
			Debug.Log("OnTransportEvent - kConnectionTimedOut");

			_is_client_closed = false;
			_is_recconected = false;
			
			_is_server_session_closed = true;
			_is_server_connect_failed = true;
		}
		else if (type == TransportEventType.kDisconnected)
		{
			Debug.Log("OnTransportEvent - kDisconnected");
		}
	}
	
	// 전송 에러 이벤트
	void OnTransportError(TransportProtocol protocol, TransportError type)
	{
		// Transport errors are only logged here. Recovery decisions are made in OnTransportEvent
		// and OnSessionEvent, not in this handler.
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
		// The name is parsed back into MessageType. Enum.Parse throws ArgumentException for a name
		// that is not a MessageType member. The timeouts set in this class pass
		// MessageType.X.ToString(), so those names always parse.
		MessageType t = (MessageType)Enum.Parse(typeof(MessageType), msg_type);
		// Every case, listed or not, falls through to the same action: hide the waiting indicator
		// so the UI is not stuck after a missing response.
		switch (t)
		{
			// 이 메시지 목록에 해당하는 메시지들은 제한 시간이 있는 메시지임.
			case MessageType.RES_USE_POTION:
			case MessageType.RES_SUMMON_SINGLEELITE:
			default: // 타임아웃 시 대기 표시창을 닫음
				Immortal<UIMgr>.instance.ShowIndicatorPanel(false);
				break;
		}
	}
}
