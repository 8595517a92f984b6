using ProtoBuf;

namespace Fun {
    /// <summary>
    /// Numeric ids for every protocol message. The values travel on the wire, so changing or
    /// reusing one breaks any client or server built against the old table. Client requests sit at
    /// 1001 and 2001 upward, their responses at 1501 and 2501 upward, and server pushes at 3001
    /// upward. A new pair should keep that split rather than take the next free number.
    /// </summary>
    public enum MessageType {
        // 멀티캐스트
        multicast = 8,

        // System Messages
        cs_ping = 9, // 서버에 핑을 보낸다. 클라 -> 서버
        /// <summary>
        /// Ids 10 to 12 start with an underscore, unlike the other system messages. The name is
        /// part of the contract for any code that looks a member up by name, so keep the underscore
        /// when renaming.
        /// </summary>
        _sc_redirect = 10, // 로그인 서버에 접속한 유저에게 게임 서버 접속 정보가 내려옵니다.
        _cs_redirect_connect = 11, // 게임 서버에 접속하면 받는 최초의 메시지입니다.
        /// <summary>
        /// The trailing comment repeats the one on _sc_redirect. Check how the id is used before
        /// relying on that text.
        /// </summary>
        _sc_dedicated_server = 12, // 로그인 서버에 접속한 유저에게 게임 서버 접속 정보가 내려옵니다.

        /// <summary>
        /// The value 15 leaves 13 and 14 unassigned. Adding an id in that gap could collide with
        /// ids used in the same range outside this table.
        /// </summary>
        pbuf_maintenance = 15, // 로그인 서버에 접속한 유저에게 점검 정보가 내려옵니다.

        // client -> server 요청 메시지
        req_Authentication = 1001,              // 인증 요청           (로그인 서버)
        /// <summary>
        /// Login-server requests use the 1001 block, which is separate from the 2001 block used by
        /// the game server. Keep new login-server requests here so the server role can be read from
        /// the range.
        /// </summary>
        req_ServerListRefresh = 1002,           // 현재 서버 리스트 요청(로그인 서버)

        //server -> client 응답 메시지
        res_Authentication = 1501,              // 인증 응답           (로그인 서버)
        /// <summary>
        /// Responses on the login server sit exactly 500 above their request here (1002 to 1502).
        /// Game-server responses do not keep a fixed offset, so never work out a response id from a
        /// request id.
        /// </summary>
        res_ServerListRefresh = 1502,           // 현재 서버 리스트 응답(로그인 서버)

        /// <summary>
        /// Game-server requests start here. The value 2001 is not the matching request for
        /// res_Login, which is 2501.
        /// </summary>
        req_Login = 2001,                       // 로그인              (게임 서버)
        req_CharList = 2002,                    // 캐릭터 리스트       (게임 서버)
        req_CreateChar = 2003,                  // 캐릭터 생성         (게임 서버)
        req_DeleteChar = 2004,                  // 캐릭터 삭제         (게임 서버)
        req_SelectChar = 2005,                  // 캐릭터 선택         (게임 서버)
        /// <summary>
        /// After this entry the responses drift. For example, req_UseSkill is 2007 but there is no
        /// res_UseSkill, and req_Equip (2008) pairs with res_Equip (2507). Always look up the
        /// response by name.
        /// </summary>
        req_EnterStage = 2006,                  // 스테이지 입장       (게임 서버)
        req_UseSkill = 2007,                    // 스킬 사용           (게임 서버)
        req_Equip = 2008,                       // 아이템 장착         (게임 서버)
        req_UnEquip = 2009,                     // 아이템 탈착         (게임 서버)
        req_BuyStoreItem = 2010,                // 상점 아이템 구매    (게임 서버)
        req_ExtractionItem = 2011,              // 템 추출             (게임 서버)
        req_SellItem = 2012,                    // 템 판매             (게임 서버)
        req_EnchantItem = 2013,                 // 인첸트 강화         (게임 서버)
        req_UsePotion = 2014,                   // 포션 사용           (게임 서버)
        req_UpgradeItem = 2015,                 // 아이템 강화         (게임 서버)
        req_UpgradeSkillLv = 2016,              // 스킬 강화           (게임 서버)
        req_BlessItem = 2017,                   // 아이템 축복         (게임 서버)
        req_SummonSingleElite = 2018,           // 싱글 엘리트 소환    (게임 서버)
        req_EnterDungeon = 2019,                // 던전 입장           (게임 서버)
        req_StartDungeon = 2020,                // 인피니티 던전 시작  (게임 서버)
        req_RewardInfinityDungeon = 2021,       // 인피니티 던전 보상  (게임 서버)
        /// <summary>
        /// There is no matching res_ChangeCharState. The change is reported through
        /// noti_ChangeCharState (3011) instead.
        /// </summary>
        req_ChangeCharState = 2022,             // 캐릭터 상태변경     (게임 서버)
        req_EnterRoom = 2023,                   // 지하실 입장         (게임 서버)
        req_LoadingComplete = 2024,             // 로딩 완료           (게임 서버)
        req_LeaveRoom = 2025,                   // 지하실 퇴장         (게임 서버)
        req_Revival = 2026,                     // 지하실 부활         (게임 서버)
        req_MatchAbyss = 2027,                  // 어비스 매칭 요청    (게임 서버)
        req_MatchCancelAbyss = 2028,            // 어비스 매칭 취소    (게임 서버)
        req_AuctionAbyss = 2029,                // 어비스 입찰         (게임 서버)
        req_ChampionBridgeTargetList = 2030,    // 브릿지 타겟 리스트 (게임 서버)
        req_ChampionBridge = 2031,              // 어비스 브릿지       (게임 서버)
        req_ChampionBridgeHistory = 2032,       // 어비스 브릿지 히스토리(게임 서버)
        req_RewardChampionBridge = 2033,        // 어비스 브릿지 보상(게임 서버)
        req_ChannelInfo = 2034,                 // 채널 정보           (게임 서버)
        req_RuneEquip = 2035,                   // 룬 장착             (게임 서버)
        req_UnRuneEquip = 2036,                 // 룬 장착 해제        (게임 서버)
        req_RuneCompose = 2037,                 // 룬 합성             (게임 서버)
        /// <summary>
        /// There is no request that pairs with res_RuneSlotLvUp or res_RuneDelete, and the
        /// numbering of responses shifts at that point.
        /// </summary>
        req_RunePremiumSlotOpen = 2038,         // 룬 프리미엄 슬롯 개방(게임서버)
        req_MailInfo = 2039,                    // 우편함 정보 요청    (게임서버)
        req_MailInfoUpdate = 2040,              // 우편함 정보 업데이트(게임 서버)
        req_UpgradeSkillPassiveLv = 2041,       // 스킬 패시브 강화      (게임 서버)
        req_QuestReward = 2042,                 // 퀘스트 보상         (게임 서버)
        req_QuestDailyReward = 2043,            // 일일 퀘스트 보상
        req_MissionDailyReward = 2044,          // 미션 보상
        req_MissionDailyRefresh = 2045,          // 미션 리롤
        req_GuildCreate = 2046,                     // 길드 생성
        req_GuildAddMember = 2047,                  // 길드 가입
        req_GuildDelete = 2048,                     // 길드 삭제
        req_GuildMemberOrderOut = 2049,             // 길드 강퇴
        req_GuildLeave = 2050,                      // 길드 탈퇴
        req_GuildRanking = 2051,                    // 길드 랭킹
        req_GuildRecommendation = 2052,             // 추천 길드
        req_GuildMemberInfo = 2053,                 // 길드원 정보
        req_GuildNotice = 2054,                     // 길드 공지
        req_GuildMemberManagement = 2055,           // 길드 직위 관리
        req_GuildMemberAttendance = 2056,           // 길드 출석
        req_GuildAttendanceReward = 2057,           // 길드 출석 보상 수령
        req_GuildDonation = 2058,                   // 길드 기부
        req_GuildMaxDonationRefresh = 2059,        // 길드 최대 기부 리롤
        req_GuildMainInfo = 2060,                   // 길드 메인 정보
        req_GuildNoticeBoardAdd = 2061,             // 길드 공지 쓰기
        req_GuildNoticeBoardDelete = 2062,          // 길드 공지 삭제
        req_GuildNoticeBoardUpdate = 2063,          // 길드 공지 수정
        req_GuildNoticeBoardSelect = 2064,          // 길드 페이징 리스트
        req_GuildHistory = 2065,                    // 길드 히스토리
        req_GuildBuffList = 2066,                   // 버프 리스트
        req_GuildBuffLvUp = 2067,                   // 길드 버프 강화
        req_GuildBuffBuy = 2068,                    // 길드 버프 구매
        req_GuildLvUp = 2069,                       // 길드 레벨업
        req_GuildJoinCheckUpdate = 2070,            // 길드 가입 조건 변경
        req_GuildStandByJoin = 2071,                // 길드 가입 신청하기
        /// <summary>
        /// Chat has no immediate response in this block. res_Chating sits much later, at 2644, and
        /// noti_Chating at 3042 pushes messages to other players.
        /// </summary>
        req_Chating = 2072,                         // 채팅 전송
        req_ChatingRoomOut = 2073,                  // 채팅방 나가기
        req_PersonChatInfo = 2074,                  // 1:1 대화방 정보
        req_GuildSearchByName = 2075,               // 이름으로 길드 정보 검색
        req_GuildDungeonMemberInfo = 2076,          // 길드 던전 입장모드 조회
        req_GuildDungeonSimpleClear = 2077,         // 길드 던전 입장 (기록용 - 보상 없음)
        req_StepClearStoryDungeon = 2078,           // 스토리 던전 입장 (인피니티용 - 인벤 체크)
        req_GuildQuestInfo = 2079,                  // 길드 퀘스트 정보
        req_GuildQuestReward = 2080,                // 길드 퀘스트 보상 획득
        req_SweepStoryDungeon = 2081,               // 스토리 던전 소탕 진행
        req_TeleportCharacter = 2082,               // 캐릭터 이동
        req_PersonChatSearch = 2083,                // 1:1 대화방 검색
        req_PersonChatList = 2084,                  // 1:1 대화방 리스트
        req_GuildIconChange = 2085,                 // 길드 아이콘 변경
        /// <summary>
        /// The spelling "Cancle" is part of the member name and appears again in the response and
        /// the push. All three must be renamed together or not at all.
        /// </summary>
        req_GuildStandByJoinCancle = 2086,          // 길드 중복 가입 신청 취소 (CS)
        req_MailInfoAllUpdate = 2087,               // 우편함 전체 정보 업데이트(게임 서버)
        req_CashPayment = 2088,                     // 캐쉬 결재
        req_VipDailyReward = 2089,                  // VIP 일일 보상
        /// <summary>
        /// This entry is kept for its id even though the feature is out of use. Removing it frees
        /// 2090, and reusing that number would make an old client's message be read as a new one.
        /// </summary>
        req_EllaBlessBuy = 2090,                    // 엘라의 축복 구매 (사용x, 상점 시스템으로 대체)
        /// <summary>
        /// "Stroage" is spelled the same way in both the request and the response, so any rename
        /// has to change both.
        /// </summary>
        req_InStroageItem = 2091,                   // 창고 입고
        req_OutStroageItem = 2092,                  // 창고 출고
        req_RuneChange = 2093,                      // 룬 재설정
        req_CostumeEquip = 2094,                    // 코스튬 착용
        req_CostumeUnEquip = 2095,                  // 코스튬 탈착
        req_TutorialComplete = 2096,                // 튜토리얼 완료
        /// <summary>
        /// This is a tooling or cheat request that is still inside the normal request range.
        /// Nothing in this table separates it from player requests, so any access control has to
        /// live where the message is handled.
        /// </summary>
        req_GuildTest = 2097,                       // 길드 자동 생성 (CheatTool)
        req_EventRelayInfo = 2098,                  // 이벤트 계속 접속 보상 정보
        req_EventRelayReward = 2099,                // 이벤트 계속 접속 보상 획득
        req_EventRelayAllReward = 2100,             // 이벤트 계속 접속 보상 모두 받기
        req_BlockListAdd = 2101,                    // 차단 리스트 추가 CS
        req_BlockListDelete = 2102,                    // 차단 리스트 삭제 CS
        req_FirstPetUpdate = 2103,                  // 펫 장착
        req_PersonChatReadInfoUpdate = 2104,        // 1:1 대화방 읽음 정보 업데이트
        req_EnterDungeonFreeTicketBuy = 2105,       // 던전 무료입장 티켓 구매
        req_OpenEliteStageByRuby = 2106,            // 루비로 엘리트 던전 오픈
        req_StageMonsterKillCount = 2107,           // 해당 스테이지에서 죽인 몬스터의 수를 체크
        req_UseMakeDesign = 2108,                   // 제작 아이템
        req_AlchemyMakeItem = 2109,                 // 연금술로 아이템 생성
        req_ComposeMakeItem = 2110,                 // 대장장이 이펙트로 아이템 생성
        req_QuickSlotAdd = 2111,                    // 퀵 슬롯 아이템 등록
        req_QuickSlotItemUpdate = 2112,             // 퀵 슬롯 아이템 변경
        req_TutorialUsePotion = 2113,               // 튜토리얼 기본 포션 사용
        req_RewardColosseum = 2114,                 // 콜로세움 보상 획득
        req_Ranking = 2115,                         // 랭킹
        req_ChampionBridgeStart = 2116,             // 챔피언의 다리 시작
        req_UseEllaBlessItem = 2117,                // 엘라의 축복 사용
        req_SetPushState = 2118,                    // 푸시 활성화 변경
        req_WorldChatingCountBuy = 2119,            // 세계 채팅 횟수 구매
        req_ExchangeItemRegister = 2120,            // 거래 - 등록
        req_ExchangeItemSelect = 2121,              // 거래 - 정보 조회
        req_ExchangeItemBuy = 2122,                 // 거래 - 구매
        req_EquipLock = 2123,                       // 장비 잠금
        req_RuneLock = 2124,                        // 룬 잠금
        req_NickNameChange = 2125,                  // 닉네임 변경
        req_SkipTutorial = 2126,                    // 튜토리얼 스킵
		/// <summary>
		/// This line and the next three are indented with tabs. Their values still continue the
		/// sequence without a break.
		/// </summary>
		req_ExchangeMyItemList = 2127,              // 거래 - 내 거래 현황 조회
		req_ExchangeMyItemRecovery = 2128,          // 거래 - 취소 혹은 팔리지 않았을 경우 회수
		req_ExchangeMyHistory = 2129,               // 거래 - 거래 내역 조회
		req_ExchangeMaxCountUp = 2130,              // 거래 - 거래 제한 수 늘리기
        /// <summary>
        /// Party requests are numbered in a different order from party responses. For example,
        /// req_PartyStageChoice is 2132 while res_PartyStageChoice is 2633, which comes after
        /// res_ChatingGetPartyId.
        /// </summary>
        req_PartyCreate = 2131,                     // 파티 - 만들기
        req_PartyStageChoice = 2132,                // 파티 - 스테이지 선택
        req_PartyAutoJoinOption = 2133,             // 파티 - 자동 참가 옵션
        req_PartySearch = 2134,                     // 파티 - 검색
        req_PartyJoin = 2135,                       // 파티 - 참가
        req_PartyJoinAckUserReject = 2136,          // 파티 - 참가 요청 거절
        req_PartyJoinAckUserAccept = 2137,          // 파티 - 참가 요청 수락
        req_PartyOut = 2138,                        // 파티 - 탈퇴
        req_PartyMemberOrderOut = 2139,             // 파티 - 추방
        req_PartyManagerChange = 2140,              // 파티 - 파티장 변경
        req_PartyMemberTeleport = 2141,             // 파티 - 파티원 텔레포트
        req_PartyInvitation = 2142,                 // 파티 - 초대
        req_PartyInvitationApply = 2143,            // 파티 - 초대 수락
        req_ChatingGetPartyId = 2144,               // 채팅 - 나의 파티아이디 얻기
        req_PvPHistory = 2145,                      // 아레나 히스토리
        req_UseCoupon = 2146,                       // 쿠폰 사용
        req_EventCombinationReward = 2147,          // 이벤트 카드 수집 보상 지급
        req_PartyInvitationOption = 2148,           // 파티 - 초대 수락 방식 옵션
        req_OneStoreCashPaymentTID = 2149,          // 원스토어 캐쉬 결재 트랜젝션 아이디 발급
        req_OneStoreCashPaymentVerify = 2150,       // 원스토어 캐쉬 결재 트랜젝션 아이디 검증
        req_SetPushKey = 2151,                      // 푸시키 교체
        req_NickNameChangeUseItem = 2152,           // 닉네임 변경권 사용
        req_GuildNameChangeUseItem = 2153,          // 길드명 변경권 사용
        /// <summary>
        /// There is no res_RemoveBuff. The result arrives as the push noti_RemoveBuff (3006).
        /// </summary>
        req_RemoveBuff = 2154,                      // 버프 제거
        req_UpgradeClass = 2155,                    // 클래스 승급
        req_UseQuestScroll = 2156,                  // 퀘스트 스크롤 사용
        req_ChargeSingleStageTime = 2157,           // 싱글 스테이지 시간 충전
        req_CancelQuestScroll = 2158,               // 퀘스트 스크롤 취소
        req_ScrollQuestReward = 2159,               // 퀘스트 스크롤 취소 내역 보상
        req_GuildRaidInfo = 2160,                   // 길드 레이드 정보(내정보, 길드원정보) - 일회성
        req_GuildRaidRankingInfo = 2161,            // 길드 레이드 랭킹 정보
        req_WorldBossChannel = 2162,                // 월드보스 채널
        req_WorldBossInfo = 2163,                   // 월드보스 정보
        req_TakeGuildMaster = 2164,                 // 길드장 위임 받기
        req_IAPIssueTID = 2165,                     // 인앱 결재 트랜젝션 아이디 발급
        req_IAPVerify = 2166,                       // 인앱 결재 검증
        req_OtherItemCountRefresh = 2167,           // 기타 아이템 수량 갱신
        req_UsePetItem = 2168,                      // 펫 아이템 사용
        req_GetSeed = 2169,                         // 시드 얻기
        req_AuctionInfo = 2170,                     // 경매 정보
        req_AuctionTender = 2171,                   // 경매 입찰
        req_FindUserLocation = 2172,                // 유저 위치 찾기
        req_RevengeTeleport = 2173,                 // 복수 텔레포트
        req_GetEnterRoomData = 2174,                // 입장 방 데이터 얻기
        req_MatchBlizzardField = 2175,              // 블리자드필드 매칭 요청
        req_MatchCancelBlizzardField = 2176,        // 블리자드필드 매칭 취소
        req_CharacterAwake = 2177,                  // 캐릭터 각성
        req_CharacterAwakeSelectOption = 2178,      // 캐릭터 각성 옵션 선택
        req_SavePosition = 2179,                    // 위치 저장
        /// <summary>
        /// Guild war requests jump to a separate block at 2401, leaving 2180 to 2400 free. New
        /// ordinary requests should take 2180 onward so they stay below this block.
        /// </summary>
        req_GuildWarRecorde = 2401,                 // 길드전 기록 (CS)
        req_GuildWarProclaim = 2402,                // 길드전 선언 (CS)
        req_GuildWarInfo = 2403,                    // 길드전 정보 (길드원) (CS)
        req_GuildWarGuildInfo = 2404,               // 길드전 정보 (선언 길드) (CS)
        /// <summary>
        /// The ids 2497 to 2499 are set just below the response range for upkeep and tooling. They
        /// pair with 2997 to 2999 in the responses, which are also placed just below the push
        /// range.
        /// </summary>
        req_AddChampionBot = 2497,                  // 챔피언의다리 봇채우기 / 게임 서버
        /// <summary>
        /// This request is separate from cs_ping (9). It goes to the login server and is answered
        /// by res_Pong (2998).
        /// </summary>
        req_Ping = 2498,                            // 핑 / 로그인 서버
        /// <summary>
        /// The table reload has a request and response inside the normal ranges. Nothing here
        /// limits who may send it.
        /// </summary>
        req_ReloadTable = 2499,                     // reload

        // server -> client 응답 메시지
        res_Login = 2501,                       // 로그인              (게임 서버)
        res_CharList = 2502,                    // 캐릭터 리스트       (게임 서버)
        res_CreateChar = 2503,                  // 캐릭터 생성         (게임 서버)
        res_DeleteChar = 2504,                  // 캐릭터 삭제         (게임 서버)
        res_SelectChar = 2505,                  // 캐릭터 선택         (게임 서버)
        res_EnterStage = 2506,                  // 스테이지 입장       (게임 서버)
        res_Equip = 2507,                       // 아이템 장착         (게임 서버)
        res_UnEquip = 2508,                     // 아이템 탈착         (게임 서버)
        res_BuyStoreItem = 2509,                // 상점 아이템 구매    (게임 서버)
        res_ExtractionItem = 2510,              // 템 추출             (게임 서버)
        res_SellItem = 2511,                    // 템 판매             (게임 서버)
        res_EnchantItem = 2512,                 // 인첸트 강화         (게임 서버)
        res_UsePotion = 2513,                   // 포션 사용           (게임 서버)
        res_UpgradeItem = 2514,                 // 아이템 강화         (게임 서버)
        res_UpgradeSkillLv = 2515,              // 스킬 강화           (게임 서버)
        res_BlessItem = 2516,                   // 아이템 축복         (게임 서버)
        res_SummonSingleElite = 2517,           // 싱글 엘리트 소환    (게임 서버)
        res_EnterDungeon = 2518,                // 던전 입장           (게임 서버)
        res_StartDungeon = 2519,                // 인피니티 던전 시작  (게임 서버)
        res_RewardInfinityDungeon = 2520,       // 인피니티 던전 보상  (게임 서버)
        res_EnterRoom = 2521,                   // 지하실 입장         (게임 서버)
        res_LoadingComplete = 2522,             // 로딩 완료           (게임 서버)
        res_LeaveRoom = 2523,                   // 지하실 퇴장         (게임 서버)
        res_Revival = 2524,                     // 지하실 부활         (게임 서버)
        res_MatchAbyss = 2525,                  // 어비스 매칭 요청    (게임 서버)
        res_MatchCancelAbyss = 2526,            // 어비스 매칭 취소    (게임 서버)
        res_AuctionAbyss = 2527,                // 어비스 입찰         (게임 서버)
        res_ChampionBridgeTargetList = 2528,    // 브릿지 타겟 리스트 (게임 서버)
        res_ChampionBridge = 2529,              // 어비스 브릿지       (게임 서버)
        res_ChampionBridgeHistory = 2530,       // 어비스 브릿지 히스토리   (게임 서버)
        res_RewardChampionBridge = 2531,        // 어비스 브릿지 보상       (게임 서버)
        res_ChannelInfo = 2532,                 // 채널 정보           (게임 서버)
        res_RuneEquip = 2533,                   // 룬 장착             (게임 서버)
        res_UnRuneEquip = 2534,                 // 룬 장착 해제        (게임 서버)
        res_RuneCompose = 2535,                 // 룬 합성             (게임 서버)
        /// <summary>
        /// This response has no request with the same name. Its place in the sequence pushes every
        /// later rune and mail response one number off from the request offset.
        /// </summary>
        res_RuneSlotLvUp = 2536,                // 룬 슬롯 레벨업      (게임 서버)
        res_RunePremiumSlotOpen = 2537,         // 룬 프리미엄 슬롯 개방 (게임서버)
        res_RuneDelete = 2538,                  // 룬 완전 파괴 (게임 서버)
        res_MailInfo = 2539,                    // 우편함 정보 요청    (게임서버)
        res_MailInfoUpdate = 2540,              // 우편함 정보 업데이트(게임 서버)
        res_UpgradeSkillPassiveLv = 2541,       // 스킬 패시브 강화      (게임 서버)
        res_QuestReward = 2542,                 // 퀘스트 보상         (게임 서버)
        res_QuestDailyReward = 2543,                 // 일일 퀘스트 보상
        res_MissionDailyReward = 2544,          // 미션 보상
        res_MissionDailyRefresh = 2545,          // 미션 리롤
        res_GuildCreate = 2546,                     // 길드 생성
        res_GuildAddMember = 2547,                  // 길드 가입
        res_GuildDelete = 2548,                     // 길드 삭제
        res_GuildMemberOrderOut = 2549,             // 길드 강퇴
        res_GuildLeave = 2550,                      // 길드 탈퇴
        res_GuildRanking = 2551,                    // 길드 랭킹
        res_GuildRecommendation = 2552,             // 추천 길드
        res_GuildMemberInfo = 2553,                 // 길드원 정보
        res_GuildNotice = 2554,                     // 길드 공지
        res_GuildMemberManagement = 2555,           // 길드 직위 관리
        res_GuildMemberAttendance = 2556,           // 길드 출석
        res_GuildAttendanceReward = 2557,           // 길드 출석 보상 수령
        res_GuildDonation = 2558,                   // 길드 기부
        res_GuildMaxDonationRefresh = 2559,         // 길드 최대 기부 리롤
        res_GuildMainInfo = 2560,                   // 길드 메인 정보
        /// <summary>
        /// A single response covers the four requests 2061 to 2064 for adding, deleting, updating
        /// and listing notice-board posts.
        /// </summary>
        res_GuildNoticeBoard = 2561,                // 길드 공지 게시판
        res_GuildHistory = 2562,                    // 길드 히스토리
        res_GuildBuffList = 2563,                   // 버프 리스트
        res_GuildBuffLvUp = 2564,                   // 길드 버프 강화
        res_GuildBuffBuy = 2565,                    // 길드 버프 구매
        /// <summary>
        /// This is a response with no request. The server sends it without being asked, even though
        /// it sits in the response range.
        /// </summary>
        res_StoreBuyCount = 2566,                   // 상점 구매 횟수
        res_GuildLvUp = 2567,                       // 길드 레벨업
        res_GuildJoinCheckUpdate = 2568,            // 길드 가입 조건 변경
        res_GuildStandByJoin = 2569,                // 길드 가입 신청하기
        res_PersonChatInfo = 2570,                  // 1:1 대화방 정보
        res_GuildSearchByName = 2571,               // 이름으로 길드 정보 검색
        res_GuildDungeonMemberInfo = 2572,          // 길드 던전 입장모드 조회
        res_GuildDungeonSimpleClear = 2573,         // 길드 던전 입장 (기록용 - 보상 없음)
        res_StepClearStoryDungeon = 2574,           // 스토리 던전 입장 (인피니티용 - 인벤 체크)
        res_GuildQuestInfo = 2575,                  // 길드 퀘스트 정보
        res_GuildQuestReward = 2576,                // 길드 퀘스트 보상 획득
        res_SweepStoryDungeon = 2577,               // 스토리 던전 소탕 진행
        res_PersonChatSearch = 2578,                // 1:1 대화방 검색
        res_PersonChatList = 2579,                  // 1:1 대화방 리스트
        res_GuildIconChange = 2580,                 // 길드 아이콘 변경
        res_GuildStandByJoinCancle = 2581,          // 길드 중복 가입 신청 취소 (CS)
        res_MailInfoAllUpdate = 2582,               // 우편함 전체 정보 업데이트(게임 서버)
        res_CashPayment = 2583,                     // 캐쉬 결재
        res_EllaBlessBuy = 2584,                    // 엘라의 축복 구매 (사용x, 상점 시스템으로 대체)
        res_InStroageItem = 2585,                   // 창고 입고
        res_OutStroageItem = 2586,                  // 창고 출고
        res_RuneChange = 2587,                      // 룬 재설정
        res_TutorialComplete = 2588,                // 튜토리얼 완료
        res_EventRelayInfo = 2589,                  // 이벤트 계속 접속 보상 정보
        res_EventRelayReward = 2590,                // 이벤트 계속 접속 보상 획득
        res_EventRelayAllReward = 2591,             // 이벤트 계속 접속 보상 모두 받기
        res_BlockListAdd = 2592,                    // 차단 리스트 추가
        res_BlockListDelete = 2593,                 // 차단 리스트 삭제
        res_PersonChatReadInfoUpdate = 2594,        // 1:1 대화방 읽음 정보 업데이트
        res_EnterDungeonFreeTicketBuy = 2595,       // 던전 무료입장 티켓 구매
        res_OpenEliteStageByRuby = 2596,            // 루비로 엘리트 던전 오픈
        res_StageMonsterKillCount = 2597,           // 해당 스테이지에서 죽인 몬스터의 수를 체크
        /// <summary>
        /// The comment differs from the one on req_UseMakeDesign, but the member names show the two
        /// belong together.
        /// </summary>
        res_UseMakeDesign = 2598,                   // 제작 디자인
        res_AlchemyMakeItem = 2599,                 // 연금술로 아이템 생성
        res_ComposeMakeItem = 2600,                 // 대장장이 이펙트로 아이템 생성
        res_QuickSlotAdd = 2601,                    // 퀵 슬롯 아이템 등록
        res_QuickSlotItemUpdate = 2602,             // 퀵 슬롯 아이템 변경
        res_TutorialUsePotion = 2603,               // 튜토리얼 기본 포션 사용
        res_RewardColosseum = 2604,                 // 콜로세움 보상 획득
        res_Ranking = 2605,                         // 랭킹
        res_ChampionBridgeStart = 2606,             // 챔피언의 다리 시작
        res_UseEllaBlessItem = 2607,                // 엘라의 축복 사용
        res_SetPushState = 2608,                    // 푸시 활성화 변경
        res_WorldChatingCountBuy = 2609,            // 세계 채팅 횟수 구매
        res_ExchangeItemRegister = 2610,            // 거래 - 등록
        res_ExchangeItemSelect = 2611,              // 거래 - 정보 조회
        res_ExchangeItemBuy = 2612,                 // 거래 - 구매
        res_EquipLock = 2613,                       // 장비 잠금
        res_RuneLock = 2614,                        // 룬 잠금
        res_NickNameChange = 2615,                  // 닉네임 변경
        res_SkipTutorial = 2616,                    // 튜토리얼 스킵
		res_ExchangeMyItemList = 2617,              // 거래 - 내 거래 현황 조회
		res_ExchangeMyItemRecovery = 2618,          // 거래 - 취소 혹은 팔리지 않았을 경우 회수
		res_ExchangeMyHistory = 2619,               // 거래 - 거래 내역 조회
		res_ExchangeMaxCountUp = 2620,              // 거래 - 거래 제한 수 늘리기
        res_PartyCreate = 2621,                     // 파티 - 만들기
        res_PartySearch = 2622,                     // 파티 - 검색
        res_PartyJoin = 2623,                       // 파티 - 참가
        res_PartyJoinAckUserReject = 2624,          // 파티 - 참가 요청 거절
        res_PartyJoinAckUserAccept = 2625,          // 파티 - 참가 요청 수락
        res_PartyOut = 2626,                        // 파티 - 탈퇴
        res_PartyMemberOrderOut = 2627,             // 파티 - 추방
        res_PartyManagerChange = 2628,              // 파티 - 파티장 변경
        res_PartyMemberTeleport = 2629,             // 파티 - 파티원 텔레포트
        res_PartyInvitation = 2630,                 // 파티 - 초대
        res_PartyInvitationApply = 2631,            // 파티 - 초대 수락
        res_ChatingGetPartyId = 2632,               // 채팅 - 나의 파티아이디 얻기
        res_PartyStageChoice = 2633,                // 파티 - 스테이지 선택
        res_PartyAutoJoinOption = 2634,             // 파티 - 자동 참가 옵션
        res_PvPHistory = 2635,                      // 아레나 히스토리
        res_UseCoupon = 2636,                       // 쿠폰 사용
        res_EventCombinationReward = 2637,          // 이벤트 카드 수집 보상 지급
        res_PartyInvitationOption = 2638,           // 파티 - 초대 수락 방식 옵션
        res_OneStoreCashPaymentTID = 2639,          // 원스토어 캐쉬 결재 트랜젝션 아이디 발급
        res_OneStoreCashPaymentVerify = 2640,       // 원스토어 캐쉬 결재 트랜젝션 아이디 검증
        res_SetPushKey = 2641,                      // 푸시키 교체
        res_NickNameChangeUseItem = 2642,           // 닉네임 변경권 사용
        res_GuildNameChangeUseItem = 2643,          // 길드명 변경권 사용
        /// <summary>
        /// The chat response sits here, long after req_Chating, which is 2072.
        /// </summary>
        res_Chating = 2644,                         // 채팅
        res_UpgradeClass = 2645,                    // 클래스 승급
        res_UseQuestScroll = 2646,                  // 퀘스트 스크롤 사용
        res_ChargeSingleStageTime = 2647,           // 싱글 스테이지 시간 충전
        res_CancelQuestScroll = 2648,               // 퀘스트 스크롤 취소
        res_ScrollQuestReward = 2649,               // 퀘스트 스크롤 취소 내역 보상
        res_GuildRaidInfo = 2650,                   // 길드 레이드 정보(내정보, 길드원정보) - 일회성
        res_GuildRaidRankingInfo = 2651,            // 길드 레이드 랭킹 정보
        res_WorldBossChannel = 2652,                // 월드보스 채널
        res_WorldBossInfo = 2653,                   // 월드보스 정보
        res_TakeGuildMaster = 2654,                 // 길드장 위임 받기
        res_IAPIssueTID = 2655,                     // 인앱 결재 트랜젝션 아이디 발급
        res_IAPVerify = 2656,                       // 인앱 결재 검증
        res_OtherItemCountRefresh = 2657,           // 기타 아이템 수량 갱신
        res_UsePetItem = 2658,                      // 펫 아이템 사용
        res_GetSeed = 2659,                         // 시드 얻기
        res_AuctionInfo = 2660,                     // 경매 정보
        res_AuctionTender = 2661,                   // 경매 입찰
        res_FindUserLocation = 2662,                // 유저 위치 찾기
        res_RevengeTeleport = 2663,                 // 복수 텔레포트
        res_GetEnterRoomData = 2664,                // 입장 방 데이터 얻기
        res_MatchBlizzardField = 2665,              // 블리자드필드 매칭 요청
        res_MatchCancelBlizzardField = 2666,        // 블리자드필드 매칭 취소
        res_CharacterAwake = 2667,                  // 캐릭터 각성
        res_CharacterAwakeSelectOption = 2668,      // 캐릭터 각성 옵션 선택
        res_SavePosition = 2669,                    // 위치 저장
        /// <summary>
        /// Guild war responses start at 2901. That is 500 above their requests at 2401 to 2404, so
        /// this small block does keep the offset.
        /// </summary>
        res_GuildWarRecorde = 2901,                 // 길드전 기록 (SC)
        res_GuildWarProclaim = 2902,                // 길드전 선언 (SC)
        res_GuildWarInfo = 2903,                    // 길드전 정보 (길드원) (SC)
        res_GuildWarGuildInfo = 2904,               // 길드전 정보 (선언 길드) (SC)
        res_AddChampionBot = 2997,                  // 챔피언의다리 봇채우기 / 게임 서버
        /// <summary>
        /// This is the reply to req_Ping (2498), not to cs_ping (9).
        /// </summary>
        res_Pong = 2998,                            // 퐁 / 로그인 서버
        res_ReloadTable = 2999,                     // reload

        //server push 메시지 ( noti : 알림 )
        noti_UseSkill = 3001,                   // 스킬 사용 알림
        noti_RewardSingle = 3002,               // 싱글 게임 보상
        noti_RespawnSingle = 3003,              // 싱글 게임 리스폰
        noti_TickRecovery = 3004,               // 틱 회복 ( HP, MP, EP )
        noti_AddBuff = 3005,                    // 버프 적용
        noti_RemoveBuff = 3006,                 // 버프 제거
        noti_ResultDungeon = 3007,              // 던전 결과
        noti_RespawnDungeon = 3008,             // 던전 리스폰
        noti_EnterRoomChar = 3009,              // 지하실 입장
        noti_LeaveRoomChar = 3010,              // 지하실 퇴장
        noti_ChangeCharState = 3011,            // 지하실 캐릭터 상태변경
        noti_Revival = 3012,                    // 지하실 부활
        noti_MatchAbyssUserCnt = 3013,          // 어비스 대전상대 수 증가
        noti_MatchAbyssComplete = 3014,         // 어비스 대전상대 찾기 완료
        noti_LoadingCompleteAllUser = 3015,     // 로딩 완료 알림
        noti_StartAbyssCount = 3016,            // 어비스 카운트 시작
        noti_StartAbyss = 3017,                 // 어비스 시작
        noti_StartAuctionAbyss = 3018,          // 어비스 죽음 입찰 시작
        noti_ResultAuctionAbyss = 3019,         // 어비스 죽음 입찰 결과
        noti_DieCharacter = 3020,               // 캐릭터 죽음
        noti_ChangeScoreAbyss = 3021,           // 어비스 스코어 변경
        noti_MonsterSpawnAbyss = 3022,          // 어비스 몬스터 소환 알림
        noti_StartAbyssBoss = 3023,             // 어비스 보스 시작
        /// <summary>
        /// The ids 3024 to 3026 are skipped and left unassigned. Filling them later should be done
        /// knowing they were never used in this table.
        /// </summary>
        noti_ResultChampionBridge = 3027,       // 챔피언 브릿지 결과
        noti_ChangeChampionBridgeGrade = 3028,  // 챔피언 브릿지 등급변경
        noti_EnterStageChar = 3029,             // 캐릭터 입장
        noti_LeaveStageChar = 3030,             // 캐릭터 퇴장
        noti_RewardMulti = 3031,                // 멀티 게임 보상
        noti_RespawnMulti = 3032,               // 멀티 게임 리스폰
        noti_MailTakeItemBox = 3033,            // 우편 - 얻어가기
        noti_NewQuest = 3034,                   // 퀘스트 - 새로운 퀘스트 등장
        noti_NewQuestDaily = 3035,              // 일일 퀘스트 - 새로운 퀘스트 등장
        noti_NewMissionDaily = 3036,            // 일일 미션 - 새로운 미션 등장
        noti_UpdateQuest = 3037,                // 퀘스트 - 카운트 완료 업데이트
        noti_UpdateQuestDaily = 3038,           // 일일 퀘스트 - 카운트 완료 업데이트
        noti_UpdateMissionDaily = 3039,         // 일일 미션 - 카운트 완료 업데이트
        noti_MailAdd = 3040,                    // 우편 - 우편 추가
        noti_DailyInfo = 3041,                  // 일일 정보
        noti_Chating = 3042,                    // 채팅 알림
        noti_ChatingCount = 3043,               // 다국어 채팅 카운트
        noti_ChatingRoomOut = 3044,             // 채팅방 나가기
        noti_TeleportCharacter = 3045,          // 캐릭터 이동
        noti_GuildMyInfo = 3046,                // 길드 정보
        noti_GuildLvUp = 3047,                  // 길드 레벨업
        noti_GuildJoinCondition = 3048,         // 길드 가입 조건
        noti_GuildNoticeUpdate = 3049,          // 길드 공지 업데이트
        noti_GuildBuffLvUp = 3050,              // 길드 버프 강화
        noti_GuildQuestUpdate = 3051,           // 길드 퀘스트 업데이트
        noti_GuildPositionUpdate = 3052,        // 길드 직위 업데이트
        noti_GuildMemberUpdate = 3053,          // 길드원 정보
        noti_GuildGoldUpdate = 3054,            // 길드 골드 업데이트
        noti_GuildMemberWeekScoreUpdate = 3055,     // 길드원 개인 주간 업데이트 정보
        noti_GuildMemberConnectUpdate = 3056,   // 길드원 접속 상태 알림
        noti_TicketUpdate = 3057,               // 최대 입장 티켓수 변경
        /// <summary>
        /// The comment marks this as CS, meaning client to server, even though the noti_ prefix and
        /// the 3001 range are otherwise used for server pushes.
        /// </summary>
        noti_KickoutRoom = 3058,                // 강제 추방 CS
        noti_GuildStandByJoinCancle = 3059,     // 길드 중복 가입 신청 취소 SC
        noti_MailTakeAllItemBox = 3060,         // 우편 - 전부 얻기
        noti_OtherEllaBlessLoad = 3061,         // 다른 유저의 엘라의 축복 버프 경험치 획득량 상승 정보 요청
        noti_AddMileage = 3062,                 // 마일리지 추가
        noti_NormalAttendance = 3063,           // 일반 출석부 이벤트
        noti_ChainAttendance = 3064,            // 연계 출석부 이벤트
        noti_Costume = 3065,                    // 코스튬 정보 (착용)
        noti_WeightPenalty = 3066,              // 무게에 따른 패널티
        noti_FirstPetUpdate = 3067,             // 펫 정보
        noti_BroadcastingItem = 3068,           // 방송 이벤트(장비관련)
        noti_ChangeWeaponEnchantCount = 3069,   // 변경된 무기 인첸트 횟수
        noti_ColosseumEnd = 3070,               // 콜로세움 끝
        noti_ColosseumDead = 3071,              // 콜로세움 죽었을 때
        noti_ColosseumKill = 3072,              // 콜로세움 킬 했을 때
        noti_QuickSlotAutoOpen = 3073,          // 퀵슬롯 자동 처리
        noti_GuildOtherStandByJoinDelete = 3074,// 다른 길드 신청삭제(길드 변경)
        noti_MonsterSpawnColosseum = 3075,      // 콜로세움 몬스터 스폰
        noti_MonsterColosseumNextSpawnTime = 3076,//콜로세움 몬스터 다음 스폰시간
        noti_MonsterKillColosseum = 3077,       // 콜로세움 몬스터 죽임
        noti_DailyDungeonInfoRefresh = 3078,    // 일일 던전 정보 리프레쉬
        noti_BroadcastingRegionBoss = 3079,     // 방송 이벤트(지역보스 관련)
        noti_BroadcastingRegionBossReward = 3080,// 방송 이벤트(지역보스 보상 관련)
        noti_DuplicateLogin = 3081,             // 중복 로그인
        noti_Notice = 3082,                     // 서버 공지 알림
        noti_UseItemGroupDate = 3083,           // 아이템 묶음 날짜별 데이터
        noti_ExchangeItemSold = 3084,           // 거래 - 아이템이 팔렸을 때(거래를 올린게 나였다면)
        noti_BlockListChangeState = 3085,       // 차단 상태가 변경되었을때
        noti_SenderNickChange = 3086,           // 보낸 쪽지 닉네임 변경
        noti_RecverNickChange = 3087,           // 받은 쪽지 닉네임 변경
        noti_StandByJoinGuildMemberNickChange = 3088,   // 길드 가입신청 닉네임 변경
        noti_PartyStageChoice = 3089,           // 파티 스테이지 선택 알림
        noti_PartyAutoJoinOption = 3090,        // 파티 자동참가 옵션 알림
        noti_PartyJoinAck = 3091,               // 파티 - 가입 신청함을 알림
        noti_PartyJoinMember = 3092,            // 파티 - 가입했음을 알림
        noti_PartyJoin = 3093,                  // 파티 - 내가 가입됨을 알림
        noti_PartyJoinReject = 3094,            // 파티 - 가입 거부됨을 알림
        noti_PartyOrderOut = 3095,              // 파티 - 강퇴됨
        noti_PartyMemberOut = 3096,             // 파티 - 탈퇴를 알림
        noti_PartyManagerChange = 3097,         // 파티 - 파티장 변경을 알림
        noti_PartyInvitation = 3098,            // 파티 - 초대받음을 알림
        noti_SkillCastingPosition = 3099,       // 스킬의 위치 시전각도 공유
        noti_PartyMemberChangeArea = 3100,      // 파티 - 파티원 이동 정보 갱신
        noti_PvPTendencyChange = 3101,          // pvp 성향 변경
        noti_PvPTendencyLevelChange = 3102,     // pvp 성향 레벨 변경(무서운 투사 / 하찮은 양꼬치)
        noti_ExitServer = 3103,                 // 원격 로그아웃
        noti_BroadcastingBox = 3104,            // 방송이벤트(상자 합성 관련)
        noti_BoxRemainTime = 3105,              // 박스 남은 시간
        noti_PartyInvitationApply = 3106,       // 파티 - 내가 초대를 승낙받음을 알림
        noti_PartyMemberInfoChange = 3107,      // 파티 - 파티원 정보 변경
        noti_MonthlyGoodsUpdate = 3108,         // 월간 결제 회원 상태 갱신
        /// <summary>
        /// The comment says this message goes both ways: the client starts it and the server
        /// replies with the same id.
        /// </summary>
        noti_WaitingCountRefresh = 3109,        // 현재 서버의 대기 인원 체크(CS->SC init)
        noti_AlreadyDie = 3110,                 // 이미 누가 먼저 죽였음
        noti_GrowthInfoUpdate = 3111,           // 달성 이벤트 정보 갱신
        noti_GrowthEnd = 3112,                  // 달성 이벤트 종료 알림
        noti_MonthlyGoodsEnd = 3113,            // 월간 회원 종료 알림
        noti_GuildIconChange = 3114,            // 길드 아이콘 변경
        noti_ColosseumInfoClear = 3115,         // 파티 - 콜로세움 정보 클리어
        noti_InitWeeklyPackage = 3116,          // 주간 패키지 켜졌을 때 아이템 지급하기
        noti_InitMonthlyPackage = 3117,         // 월간 패키지 켜졌을 때 아이템 지급하기
        noti_GuildNameChange = 3118,            // 길드 명 변경
        noti_InitDailyPackage = 3119,           // 일일 패키지 켜졌을 때 우편 지급하기
        noti_AutoRevival = 3120,                // 어비스 세션 변경 (자동 부활 발생할 수 있음)
        noti_UpdateStoreBuffUseCount = 3121,    // 상점 버프 업데이트
        noti_UpgradeClass = 3122,               // 클래스 승급
        noti_SingleStageInfoChange = 3123,      // 싱글 스테이지 정보 변경
        noti_RespawnRoom = 3124,                // 라운드 안에서 사망 했어도 라운드 끝나면 부활 시키도록 대응
        noti_UpdateQuestScroll = 3125,          // 퀘스트 스크롤 업데이트
        noti_QuestScrollIssuedCntRefresh = 3126,// 취소 남은 수 체크
        noti_UseCustomSkill = 3127,             // 액티브 스킬 커스텀 업데이트
        noti_WorldBossData = 3128,              // 월드보스 데이터
        noti_PvpReward = 3129,                  // 펌킨나이트 / 아레나 결과 보상
        noti_ChangeMoney = 3130,                // 화폐 변경 알림 ( 버프보상, 펌킨나이트, 아레나, 매일 지급되는컨텐츠 )
        noti_MatchBlizzardFieldUserCnt = 3131,  // 블리자드필드 매칭 완료 전 대전 상대 수
        noti_MatchBlizzardFieldComplete = 3132, // 블리자드필드 매칭 완료됨
        noti_StartBlizzardField = 3133,         // 블리자드필드 시작됨
        noti_GuildWarProclaimToAll = 3134,      // 길드전 선언(선언관련 모든 사람에게 보냄)
        noti_EndBlizzardField = 3135,           // 블리자드필드 종료됨
        noti_ChangeScoreBlizzardField = 3136,   // 블리자드필드 스코어 변경
        noti_MessageBlizzardField = 3137,       // 블리자드필드 메세지 표시
        /// <summary>
        /// Guild war pushes move to a separate block at 3501. They sit above the rest of the pushes
        /// so new ordinary pushes can keep following 3137.
        /// </summary>
        noti_GuildWarProclaimToAttackGuild = 3501,// 길드전 선언(선공 길드 전원에게 보냄)
        noti_GuildWarProclaimToDefenceGuild = 3502,// 길드전 선언(후공 길드 전원에게 보냄)
        noti_GuildWarKill = 3503,               // 길드전 킬 했을때
        noti_GuildWarDie = 3504,                // 길드전 죽었을 때

        /// <summary>
        /// This is the shared error reply for any request the server cannot handle. The value 99999
        /// is kept well outside every other block so it can never clash with a real message id.
        /// </summary>
        res_Error = 99999                           // 잘못된 요청   ( 처리 불가 )
    }

    /// <summary>
    /// This is a separate id space for multicast payloads, carried under MessageType.multicast (8).
    /// Its value of 10 overlaps _sc_redirect only numerically, so the two tables must not be mixed.
    /// </summary>
    public enum MulticastMessageType {
        chat = 10, // 일반 채팅
    }
}
