/*
 * Wraps two server connections behind one set of request methods: an AuthClient for login and the
 * server list, and a GameClient for everything after it, with one RecvHandler handling the replies
 * of both. Most request methods first store the caller's callback in the RecvHandler under the
 * name of the reply message type, then ask the GameClient to send the request. When a reply
 * arrives, the connection passes it to _recver.OnMessage, which can look the callback up by that
 * name. Calls must run in the order InitClient, StartAuth, StartGame, because StartGame closes the
 * auth connection and most game methods do nothing while no GameClient exists. A few methods build
 * a request message themselves and send it straight through the GameClient's session.
 */
using Fun;
using funapi.network.fun_message;
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Derives from Immortal&lt;MClient&gt;. Other code in this file reaches shared helpers through
/// Immortal&lt;T&gt;.instance. Holds no state beyond the two connections, the auth port and the
/// shared reply handler.
/// </summary>
public class MClient : Immortal<MClient> {
	/// <summary>
	/// Auth connection. StartAuth sets it; StartGame, ClearClient and ClearGC close it and set it
	/// to null. ServerListRefresh only sends while it is non-null.
	/// </summary>
	AuthClient _ac = null;
	/// <summary>
	/// Game connection. StartGame creates it, but only when it is null, so a live connection is
	/// reused. ClearClient and ClearGC close it and set it to null. Nearly every request method
	/// checks it for null before sending.
	/// </summary>
	GameClient _gc = null;
	/// <summary>
	/// Holds 0 until InitClient stores a value. StartAuth reads it when it builds the AuthClient,
	/// so InitClient must run first.
	/// </summary>
	UInt16 _auth_server_port;
	/// <summary>
	/// One handler shared by both connections for the object's whole life. Its OnMessage is the
	/// sink passed to each connection, and AddCBDic stores callbacks keyed by the reply type's name
	/// string.
	/// </summary>
	RecvHandler _recver = new RecvHandler ();

	/// <summary>
	/// Does no setup. The port and the reply handler are prepared later, in InitClient.
	/// </summary>
	public MClient() {

	}

	/// <summary>
	/// Stores the auth port, then prepares the reply handler. With no argument, the port default in
	/// the signature is used.
	/// </summary>
	public void InitClient(UInt16 auth_port = 12101) {
		_auth_server_port = auth_port;
		// Init runs before RegisterRecvHandler. ClearClient repeats the same pair in the same
		// order after clearing.
		_recver.Init ();
		_recver.RegisterRecvHandler ();
	}

	/// <summary>
	/// Full reset. It closes both connections if present, then rebuilds the reply handler so it
	/// ends in the state InitClient leaves it in. The stored auth port is kept, so StartAuth can
	/// follow without calling InitClient again.
	/// </summary>
	public void ClearClient() {
		if (_ac != null) {
			_ac.Close ();
			_ac = null;
		}
		if (_gc != null) {
			// The game connection is closed with the argument true, while the auth connection's
			// Close takes none.
			_gc.Close (true);
			_gc = null;
		}

		// This runs after both connections are closed. ClearHandler empties the handler, then Init
		// and RegisterRecvHandler repeat InitClient's sequence.
		_recver.ClearHandler ();
		_recver.Init ();
		_recver.RegisterRecvHandler ();
	}

	/// <summary>
	/// Differs from ClearClient in two ways: it re-registers handlers before closing the
	/// connections, and it never calls _recver.Init. Both _ac and _gc still end up null.
	/// </summary>
	public void ClearGC() {
		_recver.ClearHandler ();
		_recver.RegisterRecvHandler ();

		if (_ac != null) {
			_ac.Close ();
			_ac = null;
		}
		if (_gc != null) {
			_gc.Close (true);
			_gc = null;
		}
	}

	// 접속인증
	public void StartAuth(string ip, string id, string push_key, bool isPushAgree
                                , darkload_auth_info.ClientType client_type, string email, string phonenum
                                , RecvHandler.MessageHandler _authentication_cb = null) {

		// The authentication callback is stored before the AuthClient is built, so it is already
		// keyed under res_Authentication when the new connection delivers that reply to OnMessage.
		_recver.AddCBDic( MessageType.res_Authentication.ToString(), _authentication_cb );

		// Uses the port stored by InitClient. The connection's incoming messages are routed to the
		// shared handler's OnMessage.
		_ac = new AuthClient ( ip, _auth_server_port, id, push_key, isPushAgree, client_type, email, phonenum, _recver.OnMessage );
	}
	// 서버리스트 재요청
	public void ServerListRefresh( RecvHandler.MessageHandler _authentication_cb = null ) {

		// Needs a live auth connection. After StartGame has closed _ac, this call sends nothing
		// and stores no callback.
		if (_ac != null) {
			_recver.AddCBDic (MessageType.res_ServerListRefresh.ToString (), _authentication_cb);
			_ac.ServerListRefresh ();
		}
	}

	/// <summary>
	/// Switches from the auth stage to the game stage. The auth connection is dropped first, then a
	/// GameClient is created if none exists, and the login callback is keyed under res_Login.
	/// </summary>
	public void StartGame(string ip, UInt16 port, UInt64 auid, string authkey, bool isCharacterSelect = false, RecvHandler.MessageHandler _login_cb = null) {

		// The auth connection is closed unconditionally here. From this point, ServerListRefresh
		// and any further auth replies no longer apply.
		if (_ac != null) {
			_ac.Close ();
			_ac = null;
		}

		// If a GameClient already exists, it is kept, and ip, port, auid, authkey and
		// isCharacterSelect from this call are not used.
		if (_gc == null) {
			_gc = new GameClient (ip, port, auid, authkey, isCharacterSelect, _recver.OnMessage);
		}

		// The login callback is stored after the GameClient is constructed. Its reply still
		// reaches _recver.OnMessage and is looked up by the res_Login key.
		_recver.AddCBDic( MessageType.res_Login.ToString(), _login_cb );
	}

	// 캐릭터리스트 얻기
	public void GetCharList( RecvHandler.MessageHandler _cb = null ) {

		// Shows the pattern most methods below follow: when _gc is null nothing is sent and _cb is
		// not stored, so the caller gets no callback and no error. Otherwise the callback is keyed
		// by the reply type name, then the GameClient sends the request.
		if (_gc != null) {
			_recver.AddCBDic (MessageType.res_CharList.ToString (), _cb);
			_gc.GetCharList ();
		}
	}

	// 캐릭터 생성
	public void CreateCharacter ( UInt16 cid, string nick, RecvHandler.MessageHandler _cb = null ) {

		// The callback is keyed under res_CreateChar. The character id and nickname go to the
		// GameClient unchanged.
		if (_gc != null) {
			_recver.AddCBDic (MessageType.res_CreateChar.ToString (), _cb);
			_gc.CreateCharacter ( cid, nick );
		}
	}

	// 캐릭터 삭제
	public void DeleteCharacter( UInt64 cuid, RecvHandler.MessageHandler _cb = null ) {

		// The callback is keyed under res_DeleteChar, and the character uid is passed through.
		if (_gc != null) {
			_recver.AddCBDic (MessageType.res_DeleteChar.ToString (), _cb);
			_gc.DeleteCharacter ( cuid );
		}
	}

	// 캐릭터 선택
	public void SelectCharacter(UInt64 cuid, RecvHandler.MessageHandler _cb = null) {

		// The callback is keyed under res_SelectChar before the selection request is sent.
		if (_gc != null) {
			_recver.AddCBDic (MessageType.res_SelectChar.ToString (), _cb);
			_gc.SelectCharacter ( cuid );
		}
	}

	// 스테이지 입장
	public void EnterStage(UInt32 stageid, landario.StageType type, UInt32 channelno, RecvHandler.MessageHandler _cb = null) {

		// This overload passes 0 as the GameClient's last EnterStage argument, where the other
		// overload passes its monsterid. Both overloads key their callback under res_EnterStage.
		if (_gc != null) {
			_recver.AddCBDic (MessageType.res_EnterStage.ToString (), _cb);
			_gc.EnterStage (stageid, type, channelno, 0);
		}
	}

    public void EnterStage(UInt32 stageid, landario.StageType type, UInt32 channelno, UInt32 monsterid, RecvHandler.MessageHandler _cb = null)
    {

        // Same guard and key as the overload above. Here the caller supplies the monster id
        // instead of 0.
        if (_gc != null)
        {
            _recver.AddCBDic(MessageType.res_EnterStage.ToString(), _cb);
            _gc.EnterStage(stageid, type, channelno, monsterid);
        }
    }

    // 채널정보 얻기
    public void ChannelInfo(uint stageid, landario.StageType type, RecvHandler.MessageHandler _cb = null) {

		// The callback is keyed under res_ChannelInfo. The stage id and stage type are passed
		// through.
		if (_gc != null) {
			_recver.AddCBDic (MessageType.res_ChannelInfo.ToString (), _cb);
			_gc.ChannelInfo (stageid, type);
		}
	}

	// 스킬사용
	public void UseSkill(UInt32 caster_suid, UInt32 skillid, UInt32 notiid, List<UInt32> listTarget, RecvHandler.MessageHandler _cb = null) {

		if (_gc != null) {
			// The callback is keyed under a noti_ message type, not a res_ type, so it runs when
			// that notification arrives through OnMessage.
			_recver.AddCBDic (MessageType.noti_UseSkill.ToString (), _cb);
			_gc.UseSkill (caster_suid, skillid, notiid, listTarget);
		}
	}

	// 장비변경사용
	public void EquipItem(eEquipMountSlot slot, ulong equipIuid, RecvHandler.MessageHandler _cb = null) {

		if (_gc != null) {
			_recver.AddCBDic (MessageType.res_Equip.ToString (), _cb);
			// The client-side slot value is converted by NetData.convertEquipMountSlot before it
			// reaches the GameClient. The item uid goes through unchanged.
			_gc.EquipItem(NetData.convertEquipMountSlot(slot), equipIuid);
		}
	}

	// 장비해제 사용
	public void UnEquipItem(ulong unequipIuid, RecvHandler.MessageHandler _cb = null) {

		if (_gc != null) {
			// Only the item uid is sent. The reply is keyed under res_UnEquip.
			_recver.AddCBDic (MessageType.res_UnEquip.ToString (), _cb);
			_gc.UnEquipItem (unequipIuid);
		}
	}

	// 룬 장착
	public void EquipRune(UInt64 equipiuid, landario.RuneSlotType slottype, UInt32 slot, RecvHandler.MessageHandler _cb = null) {

		if (_gc != null) {
			// The callback is keyed under res_RuneEquip. The equipped item uid, slot type and slot
			// number are passed through in that order.
			_recver.AddCBDic (MessageType.res_RuneEquip.ToString (), _cb);
			_gc.EquipRune (equipiuid, slottype, slot);
		}
	}

	// 룬 해제
	public void UnEquipRune(UInt64 unequipiuid, landario.RuneSlotType slottype, UInt32 itemid, RecvHandler.MessageHandler _cb = null) {

		if (_gc != null) {
			// The callback is keyed under res_UnRuneEquip, with uid, slot type and item id passed
			// on.
			_recver.AddCBDic (MessageType.res_UnRuneEquip.ToString (), _cb);
			_gc.UnEquipRune (unequipiuid, slottype, itemid);
		}
	}

	// 룬 조합
	public void ComposeRune(List<UInt64> listMaterial, RecvHandler.MessageHandler _cb = null) {

		if (_gc != null) {
			// The material uid list is handed to the GameClient as given. The reply is keyed under
			// res_RuneCompose.
			_recver.AddCBDic (MessageType.res_RuneCompose.ToString (), _cb);
			_gc.ComposeRune (listMaterial);
		}
	}

	//룬 프리미엄 슬롯 열기
	public void RunePremiumSlotOpen(UInt32 premiumslotnum, landario.RuneSlotType slottype, RecvHandler.MessageHandler _cb = null)
	{
		if(_gc != null)
		{
			// The callback is keyed under res_RunePremiumSlotOpen before the slot number and slot
			// type are sent.
			_recver.AddCBDic (MessageType.res_RunePremiumSlotOpen.ToString (), _cb);
			_gc.RunePremiumSlotOpen(premiumslotnum, slottype);
		}
	}

	/* 만물상점
	 */

    // 구입
    public void BuyStoreItem(UInt32 storeId, UInt32 count, RecvHandler.MessageHandler _cb = null) {

		if (_gc != null) {
			// The callback is keyed under res_BuyStoreItem. The store id and count are sent
			// unchanged.
			_recver.AddCBDic (MessageType.res_BuyStoreItem.ToString (), _cb);
			_gc.BuyStoreItem (storeId, count);
		}
	}

	// 추출
    public void ExtractionItem(List<UInt64> listIuid, RecvHandler.MessageHandler _cb = null) {

		if (_gc != null) {
			// The uid list goes out as one request, and a single callback is keyed under
			// res_ExtractionItem.
			_recver.AddCBDic (MessageType.res_ExtractionItem.ToString (), _cb);
			_gc.ExtractionItem (listIuid);
		}
	}

	// 판매
    public void SellItem(List<landario.SellItemInfo> listSellItem, RecvHandler.MessageHandler _cb = null) {

		if (_gc != null) {
			// The list of sell entries is forwarded as is, and the reply is keyed under
			// res_SellItem.
			_recver.AddCBDic (MessageType.res_SellItem.ToString (), _cb);
			_gc.SellItem (listSellItem);
		}
	}

	// 보조재료로 인챈트
    public void EnchantItem(List<UInt64> listIuid, UInt32 enchantItemId, RecvHandler.MessageHandler _cb = null) {

		if (_gc != null) {
			// Both the target item uids and the enchant material item id are forwarded. The reply
			// is keyed under res_EnchantItem.
			_recver.AddCBDic (MessageType.res_EnchantItem.ToString (), _cb);
			_gc.EnchantItem (listIuid, enchantItemId);
		}
	}

	// 포션 사용
	public void UsePotion(UInt32 suid, UInt32 itemid, UInt32 subdata, UInt16 count = 1, RecvHandler.MessageHandler _cb = null) {

		if (_gc != null) {
            // 튜토리얼 변신포션 효과음
            if (itemid == 1501003) Immortal<SoundHelper>.instance.PlaySound("pc_transform", "UI", 1f);
			// The sound above plays when the request is made, before any reply and whatever the
			// server answers. Only that one item id triggers it. The count defaults to 1.
			_recver.AddCBDic (MessageType.res_UsePotion.ToString (), _cb);
			_gc.UsePotion (suid, itemid, subdata, count);
		}
	}

	// 장비강화
	public void UpgradeItem(UInt64 iuid, RecvHandler.MessageHandler _cb = null) {

		if (_gc != null) {
			// The callback is keyed under res_UpgradeItem, and only the item uid is sent.
			_recver.AddCBDic (MessageType.res_UpgradeItem.ToString (), _cb);
			_gc.UpgradeItem (iuid);
		}
	}

	// 스킬레벨 업그레이드
	public void UpgradeSkillLv(UInt32 skillid, RecvHandler.MessageHandler _cb = null) {

		if (_gc != null) {
			// The callback is keyed under res_UpgradeSkillLv before the skill id is sent.
			_recver.AddCBDic (MessageType.res_UpgradeSkillLv.ToString (), _cb);
			_gc.UpgradeSkillLv(skillid);
		}
	}

	// 패시브 업그레이드
	public void UpgradeSkillPassiveLv(UInt32 skillpassiveid, RecvHandler.MessageHandler _cb = null) {

		if (_gc != null) {
			// Passive skills use their own reply key, res_UpgradeSkillPassiveLv, separate from the
			// active skill upgrade above.
			_recver.AddCBDic (MessageType.res_UpgradeSkillPassiveLv.ToString (), _cb);
			_gc.UpgradeSkillPassiveLv(skillpassiveid);
		}
	}

	// 장비축복으로 프리미엄 속성 부여
	public void BlessItem(UInt64 iuid, RecvHandler.MessageHandler _cb = null) {

		if (_gc != null) {
			// The callback is keyed under res_BlessItem, with the item uid forwarded.
			_recver.AddCBDic (MessageType.res_BlessItem.ToString (), _cb);
			_gc.BlessItem (iuid);
		}
	}

	// 정예몬스터 소환
	public void SummonSingleElite(RecvHandler.MessageHandler _cb = null) {

		if (_gc != null) {
			// Takes no arguments. The request is sent as is, and the reply is keyed under
			// res_SummonSingleElite.
			_recver.AddCBDic (MessageType.res_SummonSingleElite.ToString (), _cb);
			_gc.SummonSingleElite ();
		}
	}

	// 일반, 특수던전 입장
	public void EnterDungeon(UInt32 dungeonid, bool usecost = false, RecvHandler.MessageHandler _cb = null) {

		if (_gc != null) {
			// usecost defaults to false. This overload and the party overload below share the
			// res_EnterDungeon key.
			_recver.AddCBDic (MessageType.res_EnterDungeon.ToString (), _cb);
			_gc.EnterDungeon (dungeonid, usecost);
		}
	}

	// 일반, 특수 던전 입장 ( 파티 관련 )
	public void EnterDungeon(UInt32 dungeonid, List<UInt64> nmembercuid, RecvHandler.MessageHandler _cb = null) 
    {
		if (_gc != null) 
        {
			// The party overload passes the member character uid list in place of usecost, under
			// the same res_EnterDungeon key.
			_recver.AddCBDic (MessageType.res_EnterDungeon.ToString (), _cb);
			_gc.EnterDungeon (dungeonid, nmembercuid);
		}
	}

	// 일반, 특수던전 시작
	public void StartDungeon(RecvHandler.MessageHandler _cb = null) {

		if (_gc != null) {
			// The callback is keyed under res_StartDungeon. The request carries no arguments.
			_recver.AddCBDic (MessageType.res_StartDungeon.ToString (), _cb);
			_gc.StartDungeon ();
		}
	}

	// 무한던전 보상수령
	public void RewardInfinityDungeon(RecvHandler.MessageHandler _cb = null) {

		if (_gc != null) {
			// The callback is keyed under res_RewardInfinityDungeon, and the request carries no
			// arguments.
			_recver.AddCBDic(MessageType.res_RewardInfinityDungeon.ToString(), _cb);
			_gc.RewardInfinityDungeon();
		}
	}

	#region 게임진행 NetworkRoom
	// 상태변경
	public void ChangeState(UInt32 state, List<float> listData, Vector3 position, float angle) {

		// Takes no callback. State changes go out with no reply handler stored here.
		if (_gc != null) {

			// The value 999 is diverted to SavePosition, which sends only position and angle, so
			// listData is dropped for it. Every other state goes to the GameClient with all four
			// arguments.
			if (state == 999)
				SavePosition (position, angle);
			else
				_gc.ChangeState (state, listData, position, angle);
		}
	}

	// 이동한 위치 값 보관
	public void SavePosition(Vector3 position, float angle) {

		// Precondition: _gc must be non-null, because it is used without a check. ChangeState
		// checks it before calling. The request is built here, and no callback is stored.
		quarotor.ReqSavePosition info = new quarotor.ReqSavePosition ();

		// The GameClient converts the Unity position and angle into the message's position
		// structure.
		info.infoPosition = _gc.Vector3ToPositionInfo (position, angle);

		// The message is created with req_SavePosition and sent under the same type through the
		// GameClient's session.
		FunMessage fun_message = FunapiMessage.CreateFunMessage( info, MessageType.req_SavePosition );
		_gc._funSession.SendMessage( MessageType.req_SavePosition, fun_message );
	}

	// 진입
	public void EnterNetworkRoom(landario.RoomType type, RecvHandler.MessageHandler _cb = null, UInt32 channelno = 0, UInt32 contentsid = 0) {

		// channelno and contentsid default to 0 and are passed through, while type selects the
		// room kind. The callback is keyed under res_EnterRoom.
		if (_gc != null) {
			_recver.AddCBDic (MessageType.res_EnterRoom.ToString (), _cb);
			_gc.EnterRoom (type, channelno, contentsid);
		}
	}

	// 로딩완료
	public void LoadingComplete(RecvHandler.MessageHandler _cb = null) {

		if (_gc != null) {
			// The callback is keyed under res_LoadingComplete, and then the GameClient's
			// network-room loading-complete request is sent.
			_recver.AddCBDic (MessageType.res_LoadingComplete.ToString (), _cb);
			_gc.LoadingCompleteNetworkRoom ();
		}
	}

	// 퇴장
	public void LeaveNetworkRoom(RecvHandler.MessageHandler _cb = null) {

		if (_gc != null) {
			// The callback is keyed under res_LeaveRoom before the leave request is sent.
			_recver.AddCBDic (MessageType.res_LeaveRoom.ToString (), _cb);
			_gc.LeaveRoom ();
		}
	}

	// 진입 정보 얻기
	public void GetEnterRoomData() {

		// No callback parameter. Any reply is handled by whatever RegisterRecvHandler set up in
		// the shared handler.
		if (_gc != null) {
			_gc.GetEnterRoomData ();
		}
	}

	// 부활
	public void Revival(landario.RevivalType type, landario.CostType cost_type, RecvHandler.MessageHandler _cb = null) {

		if (_gc != null) {
			// Revival type and cost type go out together, and the reply is keyed under
			// res_Revival.
			_recver.AddCBDic (MessageType.res_Revival.ToString (), _cb);
			_gc.Revival (type, cost_type);
		}
	}

	// 블리자드 필드 매칭 시도
	public void TryMatchingBlizzardField (bool usecost, RecvHandler.MessageHandler _cb = null)
	{
		// Built here rather than through a GameClient method. usecost is copied into the message's
		// isUseCost field.
		if (_gc != null) {
			quarotor.ReqMatchBlizzardField info = new quarotor.ReqMatchBlizzardField ();

			info.isUseCost = usecost;

			// Created with req_MatchBlizzardField and sent under the same type. The callback is
			// stored after the send, keyed under res_MatchBlizzardField.
			FunMessage fun_message = FunapiMessage.CreateFunMessage( info, MessageType.req_MatchBlizzardField );
			_gc._funSession.SendMessage( MessageType.req_MatchBlizzardField, fun_message );
			_recver.AddCBDic (MessageType.res_MatchBlizzardField.ToString (), _cb);
		}
	}

	// 블리자드 필드 매칭 취소
	public void CancelMatchingBlizzardField (RecvHandler.MessageHandler _cb = null)
	{
		// The cancel request has no fields set. It is created and sent under
		// req_MatchCancelBlizzardField.
		if (_gc != null) {
			quarotor.ReqMatchCancelBlizzardField info = new quarotor.ReqMatchCancelBlizzardField ();

			FunMessage fun_message = FunapiMessage.CreateFunMessage( info, MessageType.req_MatchCancelBlizzardField );
			_gc._funSession.SendMessage( MessageType.req_MatchCancelBlizzardField, fun_message );
		}
	}
	#endregion // Network Room

	#region 초월의 다리
	// 초월의 다리 매칭 시도
	public void TryMatchingAbyss(bool usecost, RecvHandler.MessageHandler _cb = null)
	{
		if (_gc != null) {
			// The callback is keyed under res_MatchAbyss, and usecost is forwarded.
			_recver.AddCBDic (MessageType.res_MatchAbyss.ToString (), _cb);
			_gc.TryMatchingAbyss (usecost);
		}
	}

	// 초월의 다리 매칭 취소
	public void CancelMatchingAbyss(RecvHandler.MessageHandler _cb = null)
	{
		if (_gc != null) {
			// Cancellation has its own reply key, res_MatchCancelAbyss.
			_recver.AddCBDic (MessageType.res_MatchCancelAbyss.ToString (), _cb);
			_gc.CancelMatchingAbyss ();
		}
	}

	// 초월의다리(수렁) 경매등록
	public void AuctionAbyss(UInt32 bidding, RecvHandler.MessageHandler _cb = null)
	{
		if (_gc != null) {
			// The bid amount is forwarded, and the reply is keyed under res_AuctionAbyss.
			_recver.AddCBDic (MessageType.res_AuctionAbyss.ToString (), _cb);
			_gc.AuctionAbyss (bidding);
		}
	}
	#endregion // 초월의 다리

	#region 챔피언의 다리
	// 챔피언의 다리 타겟 유저정보
	public void ChampionBridgeTargetList(RecvHandler.MessageHandler _cb = null)
	{
		if (_gc != null) {
			// The callback is keyed under res_ChampionBridgeTargetList. The request carries no
			// arguments.
			_recver.AddCBDic (MessageType.res_ChampionBridgeTargetList.ToString (), _cb);
			_gc.ChampionBridgeTargetList ();
		}
	}

	// 챔피언의 다리 도전하기.
	public void ChampionBridge(UInt64 targetCuid, bool usecost, RecvHandler.MessageHandler _cb = null)
	{
		if (_gc != null) {
			// The target's character uid and the cost flag are forwarded, and the reply is keyed
			// under res_ChampionBridge.
			_recver.AddCBDic (MessageType.res_ChampionBridge.ToString (), _cb);
			_gc.ChampionBridge (targetCuid, usecost);
		}
	}

	// 챔피언의 다리 진행하기(자동)
	public void StartChampionBridge(RecvHandler.MessageHandler _cb = null)
	{
		if (_gc != null) {
			// The callback is keyed under res_ChampionBridgeStart, a different key from the
			// challenge request above.
			_recver.AddCBDic (MessageType.res_ChampionBridgeStart.ToString (), _cb);
			_gc.StartChampionBridge ();
		}
	}

	// 챔피언의 다리 결과 정보 요청
	public void GetChampionBridgeHistory(RecvHandler.MessageHandler _cb = null)
	{
		if (_gc != null) {
			// The callback is keyed under res_ChampionBridgeHistory.
			_recver.AddCBDic (MessageType.res_ChampionBridgeHistory.ToString (), _cb);
			_gc.GetChampionBridgeHistory ();
		}
	}

	// 챔피언의 다리 보상받기
	public void RewardChampionBridge(RecvHandler.MessageHandler _cb = null)
	{
		if (_gc != null) {
			// The callback is keyed under res_RewardChampionBridge.
			_recver.AddCBDic (MessageType.res_RewardChampionBridge.ToString (), _cb);
			_gc.RewardChampionBridge ();
		}
	}
	#endregion // 챔피언의 다리

	#region 우편관련
	/// <summary>
	/// Requests the mail list. The reply arrives under res_MailInfo.
	/// </summary>
	public void GetMailInfo(RecvHandler.MessageHandler _cb = null)
	{
		if (_gc != null) {
			// The GameClient sends the request only after the callback is stored.
			_recver.AddCBDic (MessageType.res_MailInfo.ToString (), _cb);
			_gc.GetMailInfo ();
		}
	}

	/// <summary>
	/// Updates one mail's state. The reply key is res_MailInfoUpdate.
	/// </summary>
	public void MailUpdateInfo(UInt64 mailid, landario.MailStateType updatestatetype, RecvHandler.MessageHandler _cb = null)
	{
		if (_gc != null) {
			_recver.AddCBDic (MessageType.res_MailInfoUpdate.ToString (), _cb);
			_gc.MailUpdateInfo (mailid, updatestatetype);
		}
	}

	/// <summary>
	/// Same as MailUpdateInfo, but with no mail id. The reply is keyed under res_MailInfoAllUpdate,
	/// separate from the single-mail key.
	/// </summary>
	public void MailAllUpdateInfo(landario.MailStateType updatestatetype, RecvHandler.MessageHandler _cb = null)
	{
		if (_gc != null) {
			_recver.AddCBDic (MessageType.res_MailInfoAllUpdate.ToString (), _cb);
			_gc.MailAllUpdateInfo (updatestatetype);
		}
	}

	#endregion // 우편관련

	// 퀘스트 보상수령
	public void QuestReward(UInt32 questid, RecvHandler.MessageHandler _cb = null) {

		if (_gc != null) {
			// The callback is keyed under res_QuestReward. The quest id is a UInt32, while the
			// daily variants below take UInt64 uids.
			_recver.AddCBDic (MessageType.res_QuestReward.ToString (), _cb);
			_gc.QuestReward (questid);
		}
	}

	// 일일퀘스트 보상수령
	public void QuestDailyReward(UInt64 quid, RecvHandler.MessageHandler _cb = null) {

		if (_gc != null) {
			// The callback is keyed under res_QuestDailyReward, and the quest uid is forwarded.
			_recver.AddCBDic (MessageType.res_QuestDailyReward.ToString (), _cb);
			_gc.QuestDailyReward(quid);
		}
	}

	// 일일미션 보상수령
	public void MissionDailyReward(UInt64 muid, RecvHandler.MessageHandler _cb = null) {

		if (_gc != null) {
			// The callback is keyed under res_MissionDailyReward, with the mission uid forwarded.
			_recver.AddCBDic (MessageType.res_MissionDailyReward.ToString (), _cb);
			_gc.MissionDailyReward (muid);
		}
	}

	// 일일미션 미션교체
	public void MissionDailyRefresh(UInt64 muid, bool isFreeRefresh, RecvHandler.MessageHandler _cb = null) {

		if (_gc != null) {
			// The mission uid and the free-refresh flag go out together, and the reply is keyed
			// under res_MissionDailyRefresh.
			_recver.AddCBDic (MessageType.res_MissionDailyRefresh.ToString (), _cb);
			_gc.MissionDailyRefresh(muid, isFreeRefresh);
		}
	}

	#region 길드

	// 길드생성
	public void GuildCreate(string strname, UInt32 nemblem, UInt32 nbackground, landario.GuildAcceptCaseType eacceptcase, UInt32 nchecklv, RecvHandler.MessageHandler _cb = null) {

		if (_gc != null) {
			// All five creation settings are passed through in order, and the reply is keyed under
			// res_GuildCreate.
			_recver.AddCBDic (MessageType.res_GuildCreate.ToString (), _cb);
			_gc.GuildCreate(strname, nemblem, nbackground, eacceptcase, nchecklv);
		}
	}

	// 길드해체
	public void GuildDelete(UInt64 nguildid, RecvHandler.MessageHandler _cb = null) {

		if (_gc != null) {
			// The callback is keyed under res_GuildDelete, and the guild id is forwarded.
			_recver.AddCBDic (MessageType.res_GuildDelete.ToString (), _cb);
			_gc.GuildDelete (nguildid);
		}
	}

	// 길드가입
	public void GuildAddMember(UInt64 nguildid, RecvHandler.MessageHandler _cb = null) {

		if (_gc != null) {
			// The callback is keyed under res_GuildAddMember.
			_recver.AddCBDic (MessageType.res_GuildAddMember.ToString (), _cb);
			_gc.GuildAddMember (nguildid);
		}
	}

	// 길드 추방 명령
	public void GuildMemberOrderOut(UInt64 nguildid, UInt64 nmembercuid, RecvHandler.MessageHandler _cb = null) {

		if (_gc != null) {
			// Both the guild id and the member's character uid are sent, and the reply is keyed
			// under res_GuildMemberOrderOut.
			_recver.AddCBDic (MessageType.res_GuildMemberOrderOut.ToString (), _cb);
			_gc.GuildMemberOrderOut(nguildid, nmembercuid);
		}
	}

	// 길드 탈퇴
	public void GuildLeave(UInt64 nguildid, RecvHandler.MessageHandler _cb = null) {

		if (_gc != null) {
			// The callback is keyed under res_GuildLeave.
			_recver.AddCBDic (MessageType.res_GuildLeave.ToString (), _cb);
			_gc.GuildLeave (nguildid);
		}
	}

	// 길드 랭킹정보 요청
	public void GuildRanking(UInt32 nlastseedcount, RecvHandler.MessageHandler _cb = null) {

		if (_gc != null) {
			// nlastseedcount is forwarded unchanged for the ranking request. The reply key is
			// res_GuildRanking.
			_recver.AddCBDic (MessageType.res_GuildRanking.ToString (), _cb);
			_gc.GuildRanking (nlastseedcount);
		}
	}

	// 길드 목록 요청
	public void GuildRecommendation(UInt32 nlastseedcount, RecvHandler.MessageHandler _cb = null) {

		if (_gc != null) {
			// Takes the same nlastseedcount argument as GuildRanking, but keys its reply under
			// res_GuildRecommendation.
			_recver.AddCBDic (MessageType.res_GuildRecommendation.ToString (), _cb);
			_gc.GuildRecommendation (nlastseedcount);
		}
	}

	// 길드 멤버정보 요청
	public void GuildMemberInfo(UInt64 nguildid, RecvHandler.MessageHandler _cb = null) {

		if (_gc != null) {
			// The callback is keyed under res_GuildMemberInfo.
			_recver.AddCBDic (MessageType.res_GuildMemberInfo.ToString (), _cb);
			_gc.GuildMemberInfo (nguildid);
		}
	}

	// 길드 공지변경
	public void GuildNoticeUpdate(UInt64 nguildid, string strnotice, RecvHandler.MessageHandler _cb = null) {

		if (_gc != null) {
			// The reply key is res_GuildNotice, not the res_GuildNoticeBoard key used by the
			// notice board methods below.
			_recver.AddCBDic (MessageType.res_GuildNotice.ToString (), _cb);
			_gc.GuildNoticeUpdate (nguildid, strnotice);
		}
	}

	// 길드 멤버관리
	public void GuildMemberManagement(UInt64 nmemberid, landario.GuildPositionType epositiontype, RecvHandler.MessageHandler _cb = null) {

		if (_gc != null) {
			// The member id and the new position type are forwarded, and the reply is keyed under
			// res_GuildMemberManagement.
			_recver.AddCBDic (MessageType.res_GuildMemberManagement.ToString (), _cb);
			_gc.GuildMemberManagement(nmemberid, epositiontype);
		}
	}

	// 길드 출석체크
	public void GuildMemberAttendance(RecvHandler.MessageHandler _cb = null) {

		if (_gc != null) {
			// The callback is keyed under res_GuildMemberAttendance, and the request carries no
			// arguments.
			_recver.AddCBDic (MessageType.res_GuildMemberAttendance.ToString (), _cb);
			_gc.GuildMemberAttendance ();
		}
	}

	// 길드 보상수령
	public void GuildAttendanceReward(RecvHandler.MessageHandler _cb = null) {

		if (_gc != null) {
			// The callback is keyed under res_GuildAttendanceReward.
			_recver.AddCBDic (MessageType.res_GuildAttendanceReward.ToString (), _cb);
			_gc.GuildAttendanceReward ();
		}
	}

	// 길드 기부하기
	public void GuildDonation(UInt32 ngold, RecvHandler.MessageHandler _cb = null) {

		if (_gc != null) {
			// The gold amount is forwarded as a UInt32, and the reply is keyed under
			// res_GuildDonation.
			_recver.AddCBDic (MessageType.res_GuildDonation.ToString (), _cb);
			_gc.GuildDonation(ngold);
		}
	}

	// 길드 기부하기 - MAX 초기화 (시스템호출)
	public void GuildMaxDonationRefresh(RecvHandler.MessageHandler _cb = null) {

		if (_gc != null) {
			// The callback is keyed under res_GuildMaxDonationRefresh, and the request carries no
			// arguments.
			_recver.AddCBDic (MessageType.res_GuildMaxDonationRefresh.ToString (), _cb);
			_gc.GuildMaxDonationRefresh();
		}
	}

	// 길드 메인정보 요청
	public void GuildMainInfo(RecvHandler.MessageHandler _cb = null) {

		if (_gc != null) {
			// The callback is keyed under res_GuildMainInfo.
			_recver.AddCBDic (MessageType.res_GuildMainInfo.ToString (), _cb);
			_gc.GuildMainInfo ();
		}
	}

	// 길드 공지사항 추가
	public void GuildNoticeBoardAdd(string strnotice, RecvHandler.MessageHandler _cb = null) {

		if (_gc != null) {
			// Add, delete, update and select on the notice board all key their callbacks under
			// res_GuildNoticeBoard, so all four replies share one key.
			_recver.AddCBDic (MessageType.res_GuildNoticeBoard.ToString (), _cb);
			_gc.GuildNoticeBoardAdd (strnotice);
		}
	}

	// 길드 공지사항 삭제
	public void GuildNoticeBoardDelete(UInt64 nnoticeid, RecvHandler.MessageHandler _cb = null) {

		if (_gc != null) {
			// Same shared res_GuildNoticeBoard key as the add, update and select methods.
			_recver.AddCBDic (MessageType.res_GuildNoticeBoard.ToString (), _cb);
			_gc.GuildNoticeBoardDelete(nnoticeid);
		}
	}

	// 길드 공지사항 수정
	public void GuildNoticeBoardUpdate(UInt64 nnoticeid, string strnotice, RecvHandler.MessageHandler _cb = null) {

		if (_gc != null) {
			// The notice id and new text are forwarded under the shared notice-board reply key.
			_recver.AddCBDic (MessageType.res_GuildNoticeBoard.ToString (), _cb);
			_gc.GuildNoticeBoardUpdate (nnoticeid, strnotice);
		}
	}

	// 길드 공지사항 목록
	public void GuildNoticeBoardSelect(RecvHandler.MessageHandler _cb = null) {

		if (_gc != null) {
			// Requests the board list under the shared res_GuildNoticeBoard key.
			_recver.AddCBDic (MessageType.res_GuildNoticeBoard.ToString (), _cb);
			_gc.GuildNoticeBoardSelect ();
		}
	}

	// 길드 역사 선택
	public void GuildHistorySelect(RecvHandler.MessageHandler _cb = null) {

		if (_gc != null) {
			// The callback is keyed under res_GuildHistory.
			_recver.AddCBDic (MessageType.res_GuildHistory.ToString (), _cb);
			_gc.GuildHistorySelect();
		}
	}

	// 길드 버프 목록 요청
	public void GuildBuffList(RecvHandler.MessageHandler _cb = null) {

		if (_gc != null) {
			// The callback is keyed under res_GuildBuffList.
			_recver.AddCBDic (MessageType.res_GuildBuffList.ToString (), _cb);
			_gc.GuildBuffList();
		}
	}

	// 길드 버프 레벨업
	public void GuildBuffLvUp(UInt32 buffid, RecvHandler.MessageHandler _cb = null) {

		if (_gc != null) {
			// The buff id is forwarded, and the reply is keyed under res_GuildBuffLvUp.
			_recver.AddCBDic (MessageType.res_GuildBuffLvUp.ToString (), _cb);
			_gc.GuildBuffLvUp(buffid);
		}
	}

	// 길드 버프 구입
	public void GuildBuffBuy(UInt32 buffid, RecvHandler.MessageHandler _cb = null) {

		if (_gc != null) {
			// The buff id is forwarded, and the reply is keyed under res_GuildBuffBuy.
			_recver.AddCBDic (MessageType.res_GuildBuffBuy.ToString (), _cb);
			_gc.GuildBuffBuy(buffid);
		}
	}

	// 길드 메뉴얼 레벨업
	public void GuildLvUp(RecvHandler.MessageHandler _cb = null) {

        // Written as null != _gc, but it is the same guard the other methods use.
        if (null != _gc) {
            _recver.AddCBDic(MessageType.res_GuildLvUp.ToString(), _cb);
            _gc.GuildLvUp();
        }
	}

	// 길드 가입방식 변경
	public void GuildJoinCheckUpdate(UInt32 nchecklv, landario.GuildAcceptCaseType eacceptcase, RecvHandler.MessageHandler _cb = null) {

		if (_gc != null) {
			// The level threshold and acceptance type are forwarded, in the reverse order from
			// GuildCreate's parameter list.
			_recver.AddCBDic (MessageType.res_GuildJoinCheckUpdate.ToString (), _cb);
			_gc.GuildJoinCheckUpdate (nchecklv, eacceptcase);
		}
	}

	// 길드 대기 정보 불러오기
	public void GuildStandByJoin(RecvHandler.MessageHandler _cb = null) {

		if (_gc != null) {
			// The callback is keyed under res_GuildStandByJoin.
			_recver.AddCBDic (MessageType.res_GuildStandByJoin.ToString (), _cb);
			_gc.GuildStandByJoin ();
		}
	}

	#endregion // 길드

	#region 채팅
	// 채팅하기
	public void Chating(landario.ChatType etype, string strmessage, string strrecvernickname, RecvHandler.MessageHandler _cb = null) {

		if (_gc != null) {
			// The chat type, message text and recipient nickname are passed straight through. The
			// reply is keyed under res_Chating.
			_recver.AddCBDic (MessageType.res_Chating.ToString (), _cb);
			_gc.Chating (etype, strmessage, strrecvernickname);
		}
	}

	// 일반채팅, 파티채팅 방 퇴장
	public void ChatingRoomOut(string strrecvernickname, RecvHandler.MessageHandler _cb = null) {

		if (_gc != null) {
			// The callback is keyed under a noti_ type, noti_ChatingRoomOut, so it runs on that
			// notification.
			_recver.AddCBDic (MessageType.noti_ChatingRoomOut.ToString (), _cb);
			_gc.ChatingRoomOut (strrecvernickname);
		}
	}

	// 개인 채팅 정보 얻기 ( 채팅창 처음 눌렀을 때 --> 리당 2개 ( 길드 1 + 개인 1 )
	public void PersonChatInfo(RecvHandler.MessageHandler _cb = null) {

		if (_gc != null) {
			// The callback is keyed under res_PersonChatInfo, and the request carries no
			// arguments.
			_recver.AddCBDic (MessageType.res_PersonChatInfo.ToString (), _cb);
			_gc.PersonChatInfo();
		}
	}

	// 개인 채팅 닉네임으로 검색하기
	public void PersonChatSearch(string strnickname, RecvHandler.MessageHandler _cb = null) {

		if (_gc != null) {
			// The nickname string is forwarded unchanged as the search term.
			_recver.AddCBDic (MessageType.res_PersonChatSearch.ToString (), _cb);
			_gc.PersonChatSearch (strnickname);
		}
	}

	// 개인 채팅 최근 목록
	public void PersonChatList(RecvHandler.MessageHandler _cb = null) {

		if (_gc != null) {
			// The callback is keyed under res_PersonChatList.
			_recver.AddCBDic (MessageType.res_PersonChatList.ToString (), _cb);
			_gc.PersonChatList ();
		}
	}
	#endregion // 채팅

	// 길드검색
	public void GuildSearchByName(string strname, RecvHandler.MessageHandler _cb = null) {

		if (_gc != null) {
			// The guild name string is forwarded unchanged, and the reply is keyed under
			// res_GuildSearchByName.
			_recver.AddCBDic (MessageType.res_GuildSearchByName.ToString (), _cb);
			_gc.GuildSearchByName (strname);
		}
	}

	// 길드던전 - 멤버 정보 얻기,
	public void GuildDungeonMemberInfo(UInt64 nmemberid, RecvHandler.MessageHandler _cb = null) {

		if (_gc != null) {
			// The callback is keyed under res_GuildDungeonMemberInfo, and the member id is
			// forwarded.
			_recver.AddCBDic (MessageType.res_GuildDungeonMemberInfo.ToString (), _cb);
			_gc.GuildDungeonMemberInfo (nmemberid);
		}
	}

	// 길드 던전 - 단계별 스토리 던전 클리어 ( 로컬테스트 || 인게임 신청 시 -내부적으로 GuildDungeonMemberInfo 을 같이 요청 )
	public void GuildDungeonSimpleClear(UInt32 ndungeonid, RecvHandler.MessageHandler _cb = null) {

		if (_gc != null) {
			// Only the res_GuildDungeonSimpleClear callback is stored here. A reply of any other
			// type is not matched by this method's key.
			_recver.AddCBDic (MessageType.res_GuildDungeonSimpleClear.ToString (), _cb);
			_gc.GuildDungeonSimpleClear (ndungeonid);
		}
	}

	// 단계별 보상 수령 
	public void StepClearStoryDungeon(UInt16 step, RecvHandler.MessageHandler _cb = null) {

		if (_gc != null) {
			// The step number is a UInt16. The reply is keyed under res_StepClearStoryDungeon.
			_recver.AddCBDic (MessageType.res_StepClearStoryDungeon.ToString (), _cb);
			_gc.StepClearStoryDungeon(step);
		}
	}

	// 소탕
	public void SweepStoryDungeon(UInt32 chapterid, RecvHandler.MessageHandler _cb = null) {

		if (_gc != null) {
			// The chapter id is forwarded, and the reply is keyed under res_SweepStoryDungeon.
			_recver.AddCBDic (MessageType.res_SweepStoryDungeon.ToString (), _cb);
			_gc.SweepStoryDungeon (chapterid);
		}
	}

	// 길드 퀘스트 정보 불러오기
	public void GuildQuestInfo(RecvHandler.MessageHandler _cb = null) {

		if (_gc != null) {
			// The callback is keyed under res_GuildQuestInfo.
			_recver.AddCBDic (MessageType.res_GuildQuestInfo.ToString (), _cb);
			_gc.GuildQuestInfo ();
		}
	}

	// 길드 퀘스트 보상 수령
	public void GuildQuestReward(UInt32 nquestid, RecvHandler.MessageHandler _cb = null) {

		if (_gc != null) {
			// The quest id is forwarded, and the reply is keyed under res_GuildQuestReward.
			_recver.AddCBDic (MessageType.res_GuildQuestReward.ToString (), _cb);
			_gc.GuildQuestReward (nquestid);
		}
	}

	// 길드 아이콘 변경
	public void GuildIconChange(UInt32 nemblem, UInt32 nbackground, RecvHandler.MessageHandler _cb = null) {

		if (_gc != null) {
			// The emblem and background values are forwarded in the same order as in GuildCreate.
			_recver.AddCBDic (MessageType.res_GuildIconChange.ToString (), _cb);
			_gc.GuildIconChange (nemblem, nbackground);
		}
	}

	// 길드 대기중인 가입요청 취소
	public void GuildStandByJoinCancle(UInt64 nguildid, RecvHandler.MessageHandler _cb = null) {

		if (_gc != null) {
			// The guild id of the pending request is forwarded, and the reply is keyed under
			// res_GuildStandByJoinCancle.
			_recver.AddCBDic (MessageType.res_GuildStandByJoinCancle.ToString (), _cb);
			_gc.GuildStandByJoinCancle (nguildid);
		}
	}

	// 길드 레이드 - 기본정보
	public void GetGuildRaidInfo(RecvHandler.MessageHandler _cb = null) {

		if (_gc != null) {
			// The callback is keyed under res_GuildRaidInfo.
			_recver.AddCBDic (MessageType.res_GuildRaidInfo.ToString (), _cb);
			_gc.GetGuildRaidInfo ();
		}
	}

	// 길드 레이드 - 랭킹정보
	public void GetGuildRaidRankingInfo(RecvHandler.MessageHandler _cb = null) {

		if (_gc != null) {
			// The callback is keyed under res_GuildRaidRankingInfo.
			_recver.AddCBDic (MessageType.res_GuildRaidRankingInfo.ToString (), _cb);
			_gc.GetGuildRaidRankingInfo ();
		}
	}

    // 월드보스 - 채널 정보 불러오기 
    public void GetWorldBossChannel(RecvHandler.MessageHandler _cb = null)
    {
        if (_gc != null)
        {
            // The callback is keyed under res_WorldBossChannel, and the request carries no
            // arguments.
            _recver.AddCBDic(MessageType.res_WorldBossChannel.ToString(), _cb);
            _gc.GetWorldBossChannel();
        }
    }

    // 월드보스 - 기본정보 등록
    public void GetWorldBossInfo(UInt32 ContentsId, RecvHandler.MessageHandler _cb = null)
    {
        if (_gc != null)
        {
            // The contents id is forwarded, and the reply is keyed under res_WorldBossInfo.
            _recver.AddCBDic(MessageType.res_WorldBossInfo.ToString(), _cb);
            _gc.GetWorldBossInfo( ContentsId );
        }
    }

	// Gm 명령어로 캐릭터 위치 이동
	public void TeleportCharacter(Vector3 position, float angle, RecvHandler.MessageHandler _cb = null) {

		if (_gc != null) {
			// The reply is keyed under noti_TeleportCharacter. The GameClient converts the
			// position and angle.
			_recver.AddCBDic (MessageType.noti_TeleportCharacter.ToString (), _cb);
			_gc.TeleportCharacter(position, angle);
		}
	}

	// Gm 명령어로 beta 서버 테이블 데이터 다시 불러오기
	public void ReloadTable() {
		if (_gc != null)
		{
			// Stores null as the callback under res_ReloadTable. This method has no callback
			// parameter, so callers have nothing to receive.
			_recver.AddCBDic(MessageType.res_ReloadTable.ToString(), null);
			_gc.ReloadTable();
		}
	}

    // 캐쉬결제에 대한 완료 핸들러 ( 구글 결제 처리후 )
    public void CashPayment(UInt32 ncash, RecvHandler.MessageHandler _cb = null)
    {
        if (_gc != null)
        {
            // The cash amount is forwarded as a UInt32, and the reply is keyed under
            // res_CashPayment.
            _recver.AddCBDic(MessageType.res_CashPayment.ToString(), _cb);
            _gc.CashPayment(ncash);
        }
    }

    // vip 레벨에 해당이 되는 대한 매일 지급하는 우편.
    public void VipDailyReward(RecvHandler.MessageHandler _cb = null)
    {
        if (_gc != null)
        {
            _gc.VipDailyReward();
        }
    }

    // 엘라의 축복 구입
    public void EllaBlessBuy(UInt32 nblessid, RecvHandler.MessageHandler _cb = null) {

		if (_gc != null) {
			// The callback is keyed under res_EllaBlessBuy.
			_recver.AddCBDic (MessageType.res_EllaBlessBuy.ToString (), _cb);
			_gc.EllaBlessBuy(nblessid);
		}
	}

	// 엘라의 축복 아이템 사용
	public void UseEllaBlessItem(UInt32 nitemid, UInt32 ncount, RecvHandler.MessageHandler _cb = null) {

		if (_gc != null) {
			// The item id and count are forwarded, and the reply is keyed under
			// res_UseEllaBlessItem.
			_recver.AddCBDic (MessageType.res_UseEllaBlessItem.ToString (), _cb);
			_gc.UseEllaBlessItem (nitemid, ncount);
		}
	}

	// 창고 아이템 넣기
	public void InStroageItem(landario.ItemType etype, UInt32 nitemid, UInt64 niuid, UInt32 ncount, RecvHandler.MessageHandler _cb = null) {

		if (_gc != null) {
			// Type, item id, item uid and count are forwarded in the order given. Putting items in
			// and taking them out use separate reply keys.
			_recver.AddCBDic (MessageType.res_InStroageItem.ToString (), _cb);
			_gc.InStroageItem (etype, nitemid, niuid, ncount);
		}
	}

	// 창고 아이템 빼기
	public void OutStroageItem(landario.ItemType etype, UInt32 nitemid, UInt64 niuid, UInt32 ncount, RecvHandler.MessageHandler _cb = null) {

		if (_gc != null) {
			// Same argument order as InStroageItem, keyed under res_OutStroageItem.
			_recver.AddCBDic (MessageType.res_OutStroageItem.ToString (), _cb);
			_gc.OutStroageItem (etype, nitemid, niuid, ncount);
		}
	}

	// 룬 재감정
	public void RuneChange(List<UInt64> listMaterial, RecvHandler.MessageHandler _cb = null) {

		if (_gc != null) {
			// The material uid list is forwarded, and the reply is keyed under res_RuneChange,
			// separate from ComposeRune's key.
			_recver.AddCBDic (MessageType.res_RuneChange.ToString (), _cb);
			_gc.RuneChange (listMaterial);
		}
	}
    
    // 코스튬 장착
    public void CostumeEquip (uint nItemId, RecvHandler.MessageHandler _cb = null) {

        if (_gc != null) {
            // Equip and unequip both key their callbacks under noti_Costume, so they share one
            // notification key.
            _recver.AddCBDic(MessageType.noti_Costume.ToString(), _cb);
            _gc.CostumeEquip( nItemId );
        }
    }

    // 코스튬 해제
    public void CostumeUnEquip (uint nItemId, RecvHandler.MessageHandler _cb = null) {

        if (_gc != null) {
            // Same noti_Costume key as CostumeEquip.
            _recver.AddCBDic(MessageType.noti_Costume.ToString(), _cb);
            _gc.CostumeUnEquip( nItemId );
        }
    }

    // 튜토리얼 단계 완료 
    public void TutorialComplete( uint nTutorialId, RecvHandler.MessageHandler _cb = null)
    {
        if (_gc != null)
        {
            // The callback is keyed under res_TutorialComplete, and the tutorial id is forwarded.
            _recver.AddCBDic(MessageType.res_TutorialComplete.ToString(), _cb);
            _gc.TutorialComplete(nTutorialId);
        }
    }

    // TEST : guild levelup
    public void GuildTest(uint nLv, RecvHandler.MessageHandler _cb = null)
    {
        if (_gc != null)
        {
            _recver.AddCBDic(MessageType.res_TutorialComplete.ToString(), _cb);

            _gc.GuildTest(nLv);
        }
    }

    // 이벤트 릴레이 - 접속정보 요청
    public void EventRelayInfo(RecvHandler.MessageHandler _cb = null)
    {
        if (_gc != null)
        {
            // The callback is keyed under res_EventRelayInfo.
            _recver.AddCBDic(MessageType.res_EventRelayInfo.ToString(), _cb);
            _gc.EventRelayInfo();
        }
    }

    // 이벤트 릴레이 - 보상 하나 수령
    public void EventRelayReward(RecvHandler.MessageHandler _cb = null)
    {
        if (_gc != null)
        {
            // Claims a single reward under res_EventRelayReward. The all-rewards variant below has
            // its own key.
            _recver.AddCBDic(MessageType.res_EventRelayReward.ToString(), _cb);
            _gc.EventRelayReward();
        }
    }

    // 이벤트 릴레이 - 모두 수령
    public void EventRelayAllReward(RecvHandler.MessageHandler _cb = null)
    {
        if (_gc != null)
        {
            // The callback is keyed under res_EventRelayAllReward.
            _recver.AddCBDic(MessageType.res_EventRelayAllReward.ToString(), _cb);
            _gc.EventRelayAllReward();
        }
    }

    // 차단 리스트 추가
    public void BlockListAdd( string strBlockNickName , RecvHandler.MessageHandler _cb = null )
    {
        if (_gc != null)
        {
            // The nickname is forwarded unchanged, and the reply is keyed under res_BlockListAdd.
            _recver.AddCBDic(MessageType.res_BlockListAdd.ToString(), _cb);
            _gc.BlockListAdd( strBlockNickName );
        }
    }

    // 차단 리스트에서 제거
    public void BlockListDelete( string strBlockNickName , RecvHandler.MessageHandler _cb = null )
    {
        if (_gc != null)
        {
            // The callback is keyed under res_BlockListDelete.
            _recver.AddCBDic(MessageType.res_BlockListDelete.ToString(), _cb);
            _gc.BlockListDelete( strBlockNickName );
        }
    }
    // 첫 펫 업데이트
    public void FirstPetUpdate(uint nPetId, RecvHandler.MessageHandler _cb = null)
    {
        if (_gc != null)
        {
            // Keyed on the notice the server sends back for this request.
            _recver.AddCBDic(MessageType.noti_FirstPetUpdate.ToString(), _cb);
            _gc.FirstPetUpdate(nPetId);
        }
    }

    // 1:1 채팅 읽음 상태 갱신 요청
    public void PersonChatReadInfoUpdate(ulong nSenderCuid, RecvHandler.MessageHandler _cb = null)
    {
        if (_gc != null)
        {
            // The sender's character uid is forwarded, and the reply is keyed under
            // res_PersonChatReadInfoUpdate.
            _recver.AddCBDic(MessageType.res_PersonChatReadInfoUpdate.ToString(), _cb);
            _gc.PersonChatReadInfoUpdate(nSenderCuid);
        }
    }

    // 던전 입장권 구매
    public void EnterDungeonFreeTicketBuy(landario.TicketType eType, uint nBuyCount, RecvHandler.MessageHandler _cb = null)
    {
        if (_gc != null)
        {
            // The ticket type and purchase count go out together, and the reply is keyed under
            // res_EnterDungeonFreeTicketBuy.
            _recver.AddCBDic(MessageType.res_EnterDungeonFreeTicketBuy.ToString(), _cb);
            _gc.EnterDungeonFreeTicketBuy(eType, nBuyCount);
        }
    }

    // 엘리트 스테이지 개방
    public void OpenEliteStageByRuby(uint stageid, RecvHandler.MessageHandler _cb = null)
    {
        if (_gc != null)
        {
            // The callback is keyed under res_OpenEliteStageByRuby.
            _recver.AddCBDic(MessageType.res_OpenEliteStageByRuby.ToString(), _cb);
            _gc.OpenEliteStageByRuby(stageid);
        }
    }

    // 스테이지 몬스터 랜덤 킬카운트
    public void StageMonsterKillCount(uint stageid, RecvHandler.MessageHandler _cb = null)
    {
        if (_gc != null)
        {
            // The stage id is forwarded, and the reply is keyed under res_StageMonsterKillCount.
            _recver.AddCBDic(MessageType.res_StageMonsterKillCount.ToString(), _cb);
            _gc.StageMonsterKillCount(stageid);
        }
    }

    // 만들기
    public void UseMakeDesign(uint nDesignId, uint nCount, RecvHandler.MessageHandler _cb = null)
    {
        if (_gc != null)
        {
            // The design id and count are forwarded, and the reply is keyed under
            // res_UseMakeDesign.
            _recver.AddCBDic(MessageType.res_UseMakeDesign.ToString(), _cb);
            _gc.UseMakeDesign(nDesignId, nCount);
        }
    }

	// 연금 만들기
    public void AlchemyMakeItem(uint nAlchemyMakeId, uint nCount, RecvHandler.MessageHandler _cb = null)
    {
        if (_gc != null)
        {
            // The callback is keyed under res_AlchemyMakeItem.
            _recver.AddCBDic(MessageType.res_AlchemyMakeItem.ToString(), _cb);
            _gc.AlchemyMakeItem(nAlchemyMakeId, nCount);
        }
    }

	// 합성 만들기
    public void ComposeMakeItem(uint nComposeMakeId, UInt64 nIuid, RecvHandler.MessageHandler _cb = null)
    {
        if (_gc != null)
        {
            // A single item uid is forwarded with the compose id. The reply key is
            // res_ComposeMakeItem.
            _recver.AddCBDic(MessageType.res_ComposeMakeItem.ToString(), _cb);
            _gc.ComposeMakeItem(nComposeMakeId, nIuid);
        }
    }

    // 퀵슬롯 확장
    public void QuickSlotAdd(uint nSlotNum, RecvHandler.MessageHandler _cb = null)
    {
        if (_gc != null)
        {
            // The callback is keyed under res_QuickSlotAdd.
            _recver.AddCBDic(MessageType.res_QuickSlotAdd.ToString(), _cb);
            _gc.QuickSlotAdd(nSlotNum);
        }
    }

    // 퀵슬롯 등록
    public void QuickSlotItemUpdate(uint nSlotNum, uint nItemId, RecvHandler.MessageHandler _cb = null)
    {
        if (_gc != null)
        {
            // The slot number and item id are forwarded, and the reply is keyed under
            // res_QuickSlotItemUpdate.
            _recver.AddCBDic(MessageType.res_QuickSlotItemUpdate.ToString(), _cb);
            _gc.QuickSlotItemUpdate(nSlotNum, nItemId);
        }
    }

	// 퀵슬롯 - 포션 사용
    public void TutorialUsePotion(uint suid, uint itemid, uint subdata, ushort count = 1, RecvHandler.MessageHandler _cb = null)
    {
        if (_gc != null)
        {
            // 튜토리얼 변신포션 효과음
            if (itemid == 1501003) Immortal<SoundHelper>.instance.PlaySound("pc_transform", "UI", 1f);
            // Plays the same sound for the same item id as UsePotion, but the request and its
            // reply key, res_TutorialUsePotion, are separate from res_UsePotion.
            _recver.AddCBDic(MessageType.res_TutorialUsePotion.ToString(), _cb);
            _gc.TutorialUsePotion(suid, itemid, subdata, count);
        }
    }

    // 콜로세움 보상수령
    public void RewardColosseum(RecvHandler.MessageHandler _cb = null) {
		if (_gc != null)
		{
			// The callback is keyed under res_RewardColosseum.
			_recver.AddCBDic(MessageType.res_RewardColosseum.ToString(), _cb); 
			_gc.RewardColosseum();
		}
	}
    
    // 랭킹정보 ( GUI 높은 랭킹 순서로 170명 )
    public void Ranking(landario.RankingType type, uint subdata, RecvHandler.MessageHandler _cb = null)
    {
        if (_gc != null)
        {
            // The ranking type and subdata are forwarded, and the reply is keyed under
            // res_Ranking.
            _recver.AddCBDic(MessageType.res_Ranking.ToString(), _cb);
            _gc.Ranking( type, subdata );
        }
    }

    // 푸시 설정
    public void SetPushState(Boolean agree_normal_push, Boolean agree_night_push, RecvHandler.MessageHandler _cb = null) {

        if (_gc != null) {
            // Both push flags are sent in one request, and the reply is keyed under
            // res_SetPushState.
            _recver.AddCBDic(MessageType.res_SetPushState.ToString(), _cb);
            _gc.SetPushState(agree_normal_push, agree_night_push);
        }
    }

    // WorldChating 카운터 추가 
    public void WorldChatingCountBuy(RecvHandler.MessageHandler _cb = null)
    {
        if (_gc != null)
        {
            // The callback is keyed under res_WorldChatingCountBuy.
            _recver.AddCBDic(MessageType.res_WorldChatingCountBuy.ToString(), _cb);
            _gc.WorldChatingCountBuy();
        }
    }

	#region 교환소

	/// <summary>
	/// All seven listing fields are forwarded in the order they are received. The reply is keyed
	/// under res_ExchangeItemRegister.
	/// </summary>
	public void ExchangeItemRegister(landario.ExchangeType eType, landario.CostType eCostType, uint nCostVlaue, ulong nItemIuid, uint nItemId, landario.ItemType eItemType, uint nCount, RecvHandler.MessageHandler _cb = null)
    {
        if (_gc != null)
        {
			_recver.AddCBDic(MessageType.res_ExchangeItemRegister.ToString(), _cb);
            _gc.ExchangeItemRegister(eType, eCostType, nCostVlaue, nItemIuid, nItemId, eItemType, nCount);
        }
    }

    /// <summary>
    /// The search filters are forwarded in parameter order, and the enchant value is a byte. The
    /// reply key is res_ExchangeItemSelect.
    /// </summary>
    public void ExchangeItemSelect(landario.ItemType eItemType, uint nItemGourp, uint nItemClass, landario.CostType eCostType, uint nItemId, byte nEnchant, RecvHandler.MessageHandler _cb = null)
    {
        if (_gc != null)
        {
			_recver.AddCBDic(MessageType.res_ExchangeItemSelect.ToString(), _cb);
            _gc.ExchangeItemSelect(eItemType, nItemGourp, nItemClass, eCostType, nItemId, nEnchant);
        }
    }

    /// <summary>
    /// The listing index and count are forwarded, and the reply is keyed under res_ExchangeItemBuy.
    /// </summary>
    public void ExchangeItemBuy(UInt64 nExchangeIdx, uint nCount, RecvHandler.MessageHandler _cb = null)
    {
        if (_gc != null)
        {
            _recver.AddCBDic(MessageType.res_ExchangeItemBuy.ToString(), _cb);
            _gc.ExchangeItemBuy(nExchangeIdx, nCount);
        }
    }

    //장비 잠금
    public void EquipLock(ulong nIuid, bool isLock,RecvHandler.MessageHandler _cb = null)
    {
        if (_gc != null)
        {
            // The item uid and lock flag are forwarded, and the reply is keyed under
            // res_EquipLock.
            _recver.AddCBDic(MessageType.res_EquipLock.ToString(), _cb);
            _gc.EquipLock(nIuid, isLock);
        }
    }
    //닉네임 변경
    public void NickNameChange(string strChangeNick, RecvHandler.MessageHandler _cb = null)
    {
        if (_gc != null)
        {
            // The callback is keyed under res_NickNameChange. NickNameChangeUseItem further below
            // uses a separate key.
            _recver.AddCBDic(MessageType.res_NickNameChange.ToString(), _cb);
            _gc.NickNameChange(strChangeNick);
        }
    }
    //튜토리얼 스킵
    public void SkipTutorial(uint nTutorialId, RecvHandler.MessageHandler _cb = null)
    {
        if (_gc != null)
        {
            // The callback is keyed under res_SkipTutorial, separate from res_TutorialComplete.
            _recver.AddCBDic(MessageType.res_SkipTutorial.ToString(), _cb);
            _gc.SkipTutorial(nTutorialId);
        }
    }

    /// <summary>
    /// The page number is forwarded, and the reply is keyed under res_ExchangeMyItemList.
    /// </summary>
    public void ExchangeMyItemList(uint nPageNum, RecvHandler.MessageHandler _cb = null)
    {
        if (_gc != null)
        {
            _recver.AddCBDic(MessageType.res_ExchangeMyItemList.ToString(), _cb);
            _gc.ExchangeMyItemList(nPageNum);
        }
    }
    /// <summary>
    /// The listing index is forwarded, and the reply is keyed under res_ExchangeMyItemRecovery.
    /// </summary>
    public void ExchangeMyItemRecovery(ulong nExchangeIdx, RecvHandler.MessageHandler _cb = null)
    {
        if (_gc != null)
        {
            _recver.AddCBDic(MessageType.res_ExchangeMyItemRecovery.ToString(), _cb);
            _gc.ExchangeMyItemRecovery(nExchangeIdx);
        }
    }

    /// <summary>
    /// The page number and history type are forwarded, and the reply is keyed under
    /// res_ExchangeMyHistory.
    /// </summary>
    public void ExchangeMyHistory(uint nPageNum, landario.ExchangeHistoryType eType, RecvHandler.MessageHandler _cb = null)
    {
        if (_gc != null)
        {
            _recver.AddCBDic(MessageType.res_ExchangeMyHistory.ToString(), _cb);
            _gc.ExchangeMyHistory(nPageNum, eType);
        }
    }

    /// <summary>
    /// The callback is keyed under res_ExchangeMaxCountUp.
    /// </summary>
    public void ExchangeMaxCountUp(RecvHandler.MessageHandler _cb = null)
    {
        if (_gc != null)
        {
            _recver.AddCBDic(MessageType.res_ExchangeMaxCountUp.ToString(), _cb);
            _gc.ExchangeMaxCountUp();
        }
    }
    #endregion

    #region 파티
    /// <summary>
    /// The callback is keyed under res_PartyCreate, and the request carries no arguments.
    /// </summary>
    public void PartyCreate(RecvHandler.MessageHandler _cb = null)
    {
        if (_gc != null)
        {
            _recver.AddCBDic(MessageType.res_PartyCreate.ToString(), _cb);
            _gc.PartyCreate();
        }
    }

    /// <summary>
    /// The callback is keyed under res_PartyStageChoice.
    /// </summary>
    public void PartyStageChoice(uint nStageId, RecvHandler.MessageHandler _cb = null)
    {
        if (_gc != null)
        {
            _recver.AddCBDic(MessageType.res_PartyStageChoice.ToString(), _cb);
            _gc.PartyStageChoice(nStageId);
        }
    }
    /// <summary>
    /// The callback is keyed under res_PartyAutoJoinOption.
    /// </summary>
    public void PartyAutoJoinOption(bool isAutoJoin, RecvHandler.MessageHandler _cb = null)
    {
        if (_gc != null)
        {
            _recver.AddCBDic(MessageType.res_PartyAutoJoinOption.ToString(), _cb);
            _gc.PartyAutoJoinOption(isAutoJoin);
        }
    }
    /// <summary>
    /// The stage id and page number are forwarded, and the reply is keyed under res_PartySearch.
    /// </summary>
    public void PartySearch(uint nStageId, uint nPageNum, RecvHandler.MessageHandler _cb = null)
    {
        if (_gc != null)
        {
            _recver.AddCBDic(MessageType.res_PartySearch.ToString(), _cb);
            _gc.PartySearch(nStageId, nPageNum);
        }
    }
    /// <summary>
    /// The callback is keyed under res_PartyJoin.
    /// </summary>
    public void PartyJoin(UInt64 nPartyId, RecvHandler.MessageHandler _cb = null)
    {
        if (_gc != null)
        {
            _recver.AddCBDic(MessageType.res_PartyJoin.ToString(), _cb);
            _gc.PartyJoin(nPartyId);
        }
    }
    /// <summary>
    /// Reject and accept use separate reply keys, and each forwards the applicant's character uid.
    /// </summary>
    public void PartyJoinAckUserReject(UInt64 nCuid, RecvHandler.MessageHandler _cb = null)
    {
        if (_gc != null)
        {
            _recver.AddCBDic(MessageType.res_PartyJoinAckUserReject.ToString(), _cb);
            _gc.PartyJoinAckUserReject(nCuid);
        }
    }
    /// <summary>
    /// The callback is keyed under res_PartyJoinAckUserAccept.
    /// </summary>
    public void PartyJoinAckUserAccept(UInt64 nCuid, RecvHandler.MessageHandler _cb = null)
    {
        if (_gc != null)
        {
            _recver.AddCBDic(MessageType.res_PartyJoinAckUserAccept.ToString(), _cb);
            _gc.PartyJoinAckUserAccept(nCuid);
        }
    } 
    /// <summary>
    /// The callback is keyed under res_PartyOut.
    /// </summary>
    public void PartyOut(RecvHandler.MessageHandler _cb = null)
    {
        if (_gc != null)
        {
            _recver.AddCBDic(MessageType.res_PartyOut.ToString(), _cb);
            _gc.PartyOut();
        }
    }
    /// <summary>
    /// The callback is keyed under res_PartyMemberOrderOut.
    /// </summary>
    public void PartyMemberOrderOut(UInt64 nMemberCuid, RecvHandler.MessageHandler _cb = null)
    {
        if (_gc != null)
        {
            _recver.AddCBDic(MessageType.res_PartyMemberOrderOut.ToString(), _cb);
            _gc.PartyMemberOrderOut(nMemberCuid);
        }
    }
    /// <summary>
    /// The new leader's character uid is forwarded, and the reply is keyed under
    /// res_PartyManagerChange.
    /// </summary>
    public void PartyManagerChange(UInt64 nCuid, RecvHandler.MessageHandler _cb = null)
    {
        if (_gc != null)
        {
            _recver.AddCBDic(MessageType.res_PartyManagerChange.ToString(), _cb);
            _gc.PartyManagerChange(nCuid);
        }
    }
    /// <summary>
    /// The callback is keyed under res_PartyMemberTeleport.
    /// </summary>
    public void PartyMemberTeleport(UInt64 nMemberCuid, RecvHandler.MessageHandler _cb = null)
    {
        if (_gc != null)
        {
            _recver.AddCBDic(MessageType.res_PartyMemberTeleport.ToString(), _cb);
            _gc.PartyMemberTeleport(nMemberCuid);
        }
    }
    /// <summary>
    /// The invited character's uid is forwarded, and the reply is keyed under res_PartyInvitation.
    /// </summary>
    public void PartyInvitation(UInt64 nInvitationCuid, RecvHandler.MessageHandler _cb = null)
    {
        if (_gc != null)
        {
            _recver.AddCBDic(MessageType.res_PartyInvitation.ToString(), _cb);
            _gc.PartyInvitation(nInvitationCuid);
        }
    }
    /// <summary>
    /// The party id and the yes/no answer are forwarded, and the reply is keyed under
    /// res_PartyInvitationApply.
    /// </summary>
    public void PartyInvitationApply(UInt64 nPartyId, bool isApply, RecvHandler.MessageHandler _cb = null)
    {
        if (_gc != null)
        {
            _recver.AddCBDic(MessageType.res_PartyInvitationApply.ToString(), _cb);
            _gc.PartyInvitationApply( nPartyId, isApply );
        }
    }
    /// <summary>
    /// The nickname is forwarded, and the reply is keyed under res_ChatingGetPartyId.
    /// </summary>
    public void ChatingGetPartyId(string strNick, RecvHandler.MessageHandler _cb = null)
    {
        if (_gc != null)
        {
            _recver.AddCBDic(MessageType.res_ChatingGetPartyId.ToString(), _cb);
            _gc.ChatingGetPartyId(strNick);
        }
    }
    #endregion
    #region 대전
    /// <summary>
    /// The callback is keyed under res_PvPHistory.
    /// </summary>
    public void PvPHistory(RecvHandler.MessageHandler _cb = null)
    {
        if (_gc != null)
        {
            _recver.AddCBDic(MessageType.res_PvPHistory.ToString(), _cb);
            _gc.PvPHistory();
        }
    }
    #endregion

	// 교환소
	public void EventCombinationReward(UInt32 nRecipeId, uint nCount, RecvHandler.MessageHandler _cb = null)
	{
		// The recipe id and count are forwarded, and the reply is keyed under
		// res_EventCombinationReward.
		if (_gc != null)
		{
			_recver.AddCBDic(MessageType.res_EventCombinationReward.ToString(), _cb);
			_gc.EventCombinationReward(nRecipeId, nCount);
		}
	}
		
	/// <summary>
	/// The callback is keyed under res_PartyInvitationOption.
	/// </summary>
	public void PartyInvitationOption(bool isApply, RecvHandler.MessageHandler _cb = null)
	{
		if (_gc != null)
		{
			_recver.AddCBDic(MessageType.res_PartyInvitationOption.ToString(), _cb);
			_gc.PartyInvitationOption(isApply);
		}
	}

	#region 원스토어

	/// <summary>
	/// The store id is forwarded, and the reply is keyed under res_OneStoreCashPaymentTID.
	/// </summary>
	public void OneStoreCashPaymentTID(uint nStoreId, RecvHandler.MessageHandler _cb = null)
	{
		if (_gc != null)
		{
			_recver.AddCBDic(MessageType.res_OneStoreCashPaymentTID.ToString(), _cb);
			_gc.OneStoreCashPaymentTID(nStoreId);
		}
	}

	/// <summary>
	/// The transaction id, app id, signature data and payment id are forwarded in order, and the
	/// reply is keyed under res_OneStoreCashPaymentVerify.
	/// </summary>
	public void OneStoreCashPaymentVerify(string strTxId, string strAppId, string strSignData, ulong paymentId, RecvHandler.MessageHandler _cb = null)
	{
		if (_gc != null)
		{
			_recver.AddCBDic(MessageType.res_OneStoreCashPaymentVerify.ToString(), _cb);
			_gc.OneStoreCashPaymentVerify(strTxId, strAppId, strSignData, paymentId);
		}
	}
	#endregion

    #region iap
	/// <summary>
	/// The same nStoreType value is also passed to IAPVerify, along with the store id here. The
	/// reply is keyed under res_IAPIssueTID.
	/// </summary>
	public void IAPIssueTID(uint nStoreId, uint nStoreType, RecvHandler.MessageHandler _cb = null)
	{
		if (_gc != null)
		{
			_recver.AddCBDic(MessageType.res_IAPIssueTID.ToString(), _cb);
 			_gc.IAPIssueTID(nStoreId, nStoreType);
		}
	}

	/// <summary>
	/// Takes the same fields as OneStoreCashPaymentVerify plus nStoreType. The reply is keyed under
	/// res_IAPVerify.
	/// </summary>
	public void IAPVerify(string strTxId, string strAppId, string strSignData, ulong paymentId, uint nStoreType, RecvHandler.MessageHandler _cb = null)
	{
		if (_gc != null)
		{
			_recver.AddCBDic(MessageType.res_IAPVerify.ToString(), _cb);
			_gc.IAPVerify(strTxId, strAppId, strSignData, paymentId, nStoreType);
		}
	}
    #endregion
	/// <summary>
	/// The coupon string is forwarded unchanged, and the reply is keyed under res_UseCoupon.
	/// </summary>
	public void UseCoupon (string strCoupon, RecvHandler.MessageHandler _cb = null)
	{
		if (_gc != null)
		{
			_recver.AddCBDic(MessageType.res_UseCoupon.ToString(), _cb);	
			_gc.UseCoupon(strCoupon);
		}
	}

    /// <summary>
    /// The client type and push key are forwarded, and the reply is keyed under res_SetPushKey.
    /// </summary>
    public void SetPushKey (darkload_auth_info.ClientType eClientType, string strPushKey, RecvHandler.MessageHandler _cb = null)
	{
		if( _gc != null )
		{
			_recver.AddCBDic(MessageType.res_SetPushKey.ToString(), _cb);
			_gc.SetPushKey(eClientType, strPushKey);
		}
	}

    /// <summary>
    /// No callback is stored, so any reply is handled only by handlers that RegisterRecvHandler set
    /// up.
    /// </summary>
    public void Ping()
    {
        if (_gc != null)
        {
            _gc.Ping();
        }
    }

    //닉네임 아이템 변경
    public void NickNameChangeUseItem(string strNewNick, RecvHandler.MessageHandler _cb = null)
    {
        // The callback is keyed under res_NickNameChangeUseItem.
        if (_gc != null)
        {
            _recver.AddCBDic(MessageType.res_NickNameChangeUseItem.ToString(), _cb);
            _gc.NickNameChangeUseItem(strNewNick);
        }
    }
    //길드이름 아이템 변경
    public void GuildNameChangeUseItem(string strNewName, RecvHandler.MessageHandler _cb = null)
    {
        if (_gc != null)
        {
            // The callback is keyed under res_GuildNameChangeUseItem.
            _recver.AddCBDic(MessageType.res_GuildNameChangeUseItem.ToString(), _cb);
            _gc.GuildNameChangeUseItem(strNewName);
        }
    }

	public void RemoveBuff(uint BuffIdx, RecvHandler.MessageHandler _cb = null)
	{
		if (_gc != null)
			_gc.RemoveBuff(BuffIdx);
	}
   
    /// <summary>
    /// The callback is keyed under res_UpgradeClass.
    /// </summary>
    public void UpgradeClass(uint UpgradeClassId, RecvHandler.MessageHandler _cb = null)
    {
        if (_gc != null)
        {
            _recver.AddCBDic(MessageType.res_UpgradeClass.ToString(), _cb);
            _gc.UpgradeClass(UpgradeClassId);
        }
    }

    /// <summary>
    /// The item id and scroll type are forwarded, and the reply is keyed under res_UseQuestScroll.
    /// </summary>
    public void UseQuestScroll(uint ItemId, landario.QuestScrollType eQuestScrollType, RecvHandler.MessageHandler _cb = null)
    {
        if (_gc != null)
        {
            _recver.AddCBDic(MessageType.res_UseQuestScroll.ToString(), _cb);
            _gc.UseQuestScroll( ItemId, eQuestScrollType );
        }
    }
    /// <summary>
    /// The callback is keyed under res_CancelQuestScroll.
    /// </summary>
    public void CancelQuestScroll(uint QuestId, RecvHandler.MessageHandler _cb = null)
    {
        if (_gc != null)
        {
            _recver.AddCBDic(MessageType.res_CancelQuestScroll.ToString(), _cb);
            _gc.CancelQuestScroll( QuestId );
        }
    }

    /// <summary>
    /// The callback is keyed under res_ScrollQuestReward.
    /// </summary>
    public void ScrollQuestReward(uint QuestId, RecvHandler.MessageHandler _cb = null)
    {
        if (_gc != null)
        {
            _recver.AddCBDic(MessageType.res_ScrollQuestReward.ToString(), _cb);
            _gc.ScrollQuestReward(QuestId);
        }
    }

    // 싱글던전 쿨타임 충전
    public void ChargeSingleStageTime(RecvHandler.MessageHandler _cb = null)
    {
        // The callback is keyed under res_ChargeSingleStageTime.
        if (_gc != null)
        {
            _recver.AddCBDic(MessageType.res_ChargeSingleStageTime.ToString(), _cb);
            _gc.ChargeSingleStageTime();
        }
    }
    

    // 길드마스터 임명(길드 리더 변경)
    public void TakeGuildMaster(RecvHandler.MessageHandler _cb = null)
    {
        // The callback is keyed under res_TakeGuildMaster, and the request carries no arguments.
        if (_gc != null)
        {
            _recver.AddCBDic(MessageType.res_TakeGuildMaster.ToString(), _cb);
            _gc.TakeGuildMaster();
        }
    }

    /// <summary>
    /// Has no callback parameter. Only the item id is forwarded.
    /// </summary>
    public void OtherItemCountRefresh(uint nItemId)
    {
        if (_gc != null)
        {
            _gc.OtherItemCountRefresh(nItemId);
        }
    }

    /// <summary>
    /// The callback is keyed under res_UsePetItem.
    /// </summary>
    public void UsePetItem( uint ItemId , RecvHandler.MessageHandler _cb = null)
    {
        if (_gc != null)
        {
            _recver.AddCBDic(MessageType.res_UsePetItem.ToString(), _cb);
            _gc.UsePetItem( ItemId );
        }
    }

    /// <summary>
    /// The callback is keyed under res_AuctionInfo.
    /// </summary>
    public void GetAuctionInfo(RecvHandler.MessageHandler _cb = null)
    {
        if (_gc != null)
        {
            _recver.AddCBDic(MessageType.res_AuctionInfo.ToString(), _cb);
            _gc.GetAuctionInfo();
        }
    }

    /// <summary>
    /// The auction id, bidder character uid and bid value are forwarded in order. The reply is
    /// keyed under res_AuctionTender.
    /// </summary>
    public void AuctionTender(uint AuctionId, ulong AuctionCuid, uint TenderValue, RecvHandler.MessageHandler _cb = null)
    {
        if (_gc != null)
        {
            _recver.AddCBDic(MessageType.res_AuctionTender.ToString(), _cb);
            _gc.AuctionTender(AuctionId , AuctionCuid , TenderValue);
        }
    }

    // 각성 시도
    public void CharacterAwake(UInt64 EquipIuid, UInt32 Slot, RecvHandler.MessageHandler _cb = null)
    {
        if (_gc != null)
        {
            // Built here and sent through the GameClient's session under req_CharacterAwake. The
            // callback is stored after the send, keyed under res_CharacterAwake.
            quarotor.ReqCharacterAwake info = new quarotor.ReqCharacterAwake();

            info.EquipIuid = (uint)EquipIuid;
            info.Slot = Slot;

            FunMessage fun_message = FunapiMessage.CreateFunMessage(info, MessageType.req_CharacterAwake);
            _gc._funSession.SendMessage(MessageType.req_CharacterAwake, fun_message);
            _recver.AddCBDic(MessageType.res_CharacterAwake.ToString(), _cb);
        }
    }
    // 각성 확정
    public void CharacterAwakeSelectOption(UInt32 SelectIdx, UInt32 EquipGroup, UInt32 Slot, RecvHandler.MessageHandler _cb = null)
    {
        if (_gc != null)
        {
            // The selected option index, equipment group and slot are copied into the message. It
            // is then sent under req_CharacterAwakeSelectOption, and the callback is keyed under
            // res_CharacterAwakeSelectOption.
            quarotor.ReqCharacterAwakeSelectOption info = new quarotor.ReqCharacterAwakeSelectOption();

            info.SelectOptionIdx = SelectIdx;
            info.EquipGroup = EquipGroup;
            info.Slot = Slot;

            FunMessage fun_message = FunapiMessage.CreateFunMessage(info, MessageType.req_CharacterAwakeSelectOption);
            _gc._funSession.SendMessage(MessageType.req_CharacterAwakeSelectOption, fun_message);
            _recver.AddCBDic(MessageType.res_CharacterAwakeSelectOption.ToString(), _cb);
        }
    }

    /// <summary>
    /// Precondition: _gc must be non-null, because this method uses it without the usual check. It
    /// sends a request with no fields set and stores no callback.
    /// </summary>
    public void AddChampionBot()
    {
            quarotor.ReqAddChampionBot info = new quarotor.ReqAddChampionBot();
            FunMessage fun_message = FunapiMessage.CreateFunMessage(info, MessageType.req_AddChampionBot);
            _gc._funSession.SendMessage(MessageType.req_AddChampionBot, fun_message);
    }

    // 테스트 서버 타겟 // 시드 얻기
    public void GetSeed(RecvHandler.MessageHandler _cb = null)
    {
        // Requests seed for the account.
        if (_gc != null)
        {
            // The callback is keyed under res_GetSeed before the GameClient sends the request.
            _recver.AddCBDic(MessageType.res_GetSeed.ToString(), _cb);
            _gc.GetSeed();
        }
    }

    //위치 찾기(복수 혼돈 시)
    public void FindUserLocation(string strTargetNick, RecvHandler.MessageHandler _cb = null)
    {
        if (_gc != null)
        {
            // The target nickname is forwarded, and the reply is keyed under res_FindUserLocation.
            _recver.AddCBDic(MessageType.res_FindUserLocation.ToString(), _cb);
            _gc.FindUserLocation(strTargetNick);
        }
    }

    //지목텔 하기(복수 혼돈 시)
    public void RevengeTeleport(UInt32 nIdx, string strTargetNick, landario.CostType eCostType, RecvHandler.MessageHandler _cb = null)
    {
        if (_gc != null)
        {
            // The index, target nickname and cost type are forwarded in order, and the reply is
            // keyed under res_RevengeTeleport.
            _recver.AddCBDic(MessageType.res_RevengeTeleport.ToString(), _cb);
            _gc.RevengeTeleport(nIdx, strTargetNick, eCostType);
        }
    }
}
