using ProtoBuf;

namespace darkload_common_info {
    /// <summary>
    /// Every member's Value is its protobuf wire number, so it is shared by client and server;
    /// renumbering or reusing a value makes the other side decode a different error, while adding a
    /// new value is safe.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"NetError")]
    public enum NetError {
        /// <summary>
        /// Zero is the success code, and it is also what protobuf-net reads when a message omits
        /// the enum field, so a missing error field decodes as no error.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"Error_None", Value = 0)]
        Error_None = 0,

        // ServerError
        [global::ProtoBuf.ProtoEnum(Name = @"GameServerError", Value = 999)]
        GameServerError = 999,
        /// <summary>
        /// Members are not kept in numeric order: DBError holds 1000 and the player-action codes
        /// begin at 1001, so the next new action code must come after the highest used one, not
        /// after 1000.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"DBError", Value = 1000)]
        DBError = 1000,
        /// <summary>
        /// RedisError sits at 2000, outside the 1001-and-up run; that run must stop below 2000 or
        /// it will collide with this value.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"RedisError", Value = 2000)]
        RedisError = 2000,

        // 인증 키 불일치
        [global::ProtoBuf.ProtoEnum(Name = @"NotMatchingAuthKey", Value = 1001)]
        NotMatchingAuthKey = 1001,

        // 닉네임 중복
        [global::ProtoBuf.ProtoEnum(Name = @"DuplicateNickName", Value = 1002)]
        DuplicateNickName = 1002,

        // 캐릭터 최대 생성 개수
        [global::ProtoBuf.ProtoEnum(Name = @"MaxCharacterCount", Value = 1003)]
        MaxCharacterCount = 1003,

        // 잘못된 값
        [global::ProtoBuf.ProtoEnum(Name = @"WrongData", Value = 1004)]
        WrongData = 1004,

        // 돈이 부족하다
        [global::ProtoBuf.ProtoEnum(Name = @"NotEnoughMoney", Value = 1005)]
        NotEnoughMoney = 1005,

        // 캐릭터 직업에 맞지 않는 장비
        [global::ProtoBuf.ProtoEnum(Name = @"CantEquipClass", Value = 1006)]
        CantEquipClass = 1006,

        // 장비 장착 실패
        [global::ProtoBuf.ProtoEnum(Name = @"EquipItem", Value = 1007)]
        EquipItem = 1007,

        // 개수가 부족하다.
        [global::ProtoBuf.ProtoEnum(Name = @"NotEnoughItemCount", Value = 1008)]
        NotEnoughItemCount = 1008,

        // 강화할 수 없는 아이템
        [global::ProtoBuf.ProtoEnum(Name = @"CantEnchantItem", Value = 1009)]
        CantEnchantItem = 1009,

        // 최대치에 도달해서 강화 불가능
        [global::ProtoBuf.ProtoEnum(Name = @"AlreadyMaxEnchant", Value = 1010)]
        AlreadyMaxEnchant = 1010,

        // 강화 재료가 부족함
        [global::ProtoBuf.ProtoEnum(Name = @"NotEnoughEnchantCount", Value = 1011)]
        NotEnoughEnchantCount = 1011,

        // 이미 최대 단계 승급
        [global::ProtoBuf.ProtoEnum(Name = @"AlreadyMaxUpgrade", Value = 1012)]
        AlreadyMaxUpgrade = 1012,

        // 이미 최대 스킬 레벨
        [global::ProtoBuf.ProtoEnum(Name = @"AlreadyMaxSkillLv", Value = 1013)]
        AlreadyMaxSkillLv = 1013,

        // 이미 축복 받음
        [global::ProtoBuf.ProtoEnum(Name = @"AlreadyBless", Value = 1014)]
        AlreadyBless = 1014,

        // 이미 최대치로 소환함
        [global::ProtoBuf.ProtoEnum(Name = @"AlreadySummonElite", Value = 1015)]
        AlreadySummonElite = 1015,

        // 입장 횟수를 넘김
        [global::ProtoBuf.ProtoEnum(Name = @"AlreadyMaximumEnterDungeon", Value = 1016)]
        AlreadyMaximumEnterDungeon = 1016,

        // 던전 티켓 부족
        [global::ProtoBuf.ProtoEnum(Name = @"NotEnoughTicket", Value = 1017)]
        NotEnoughTicket = 1017,

        // 던전 입장에 필요한 조건이 부족함.
        [global::ProtoBuf.ProtoEnum(Name = @"NotEnoughDungeonRequire", Value = 1018)]
        NotEnoughDungeonRequire = 1018,

        // 무한의 탑 보상 받기에 부족함.
        [global::ProtoBuf.ProtoEnum(Name = @"NotEnoughInfinityReward", Value = 1019)]
        NotEnoughInfinityReward = 1019,

        // 무한의 탑 보상 받기 불가능함.
        [global::ProtoBuf.ProtoEnum(Name = @"CantRewardInfinity", Value = 1020)]
        CantRewardInfinity = 1020,

        // 이미 방이 가득 찼음
        [global::ProtoBuf.ProtoEnum(Name = @"AlreadyFullRoom", Value = 1021)]
        AlreadyFullRoom = 1021,

        // 이미 경매가 종료됨
        [global::ProtoBuf.ProtoEnum(Name = @"AlreadyEndAuction", Value = 1022)]
        AlreadyEndAuction = 1022,

        // 입찰가가 시작 가격보다 낮음
        [global::ProtoBuf.ProtoEnum(Name = @"NotEnoughStartBiddingPrice", Value = 1023)]
        NotEnoughStartBiddingPrice = 1023,

        // 경매 목록이 비었음.
        [global::ProtoBuf.ProtoEnum(Name = @"EmptyAuction", Value = 1024)]
        EmptyAuction = 1024,

        // 이미 광산에 들어감.
        [global::ProtoBuf.ProtoEnum(Name = @"AlreadyFightMine", Value = 1025)]
        AlreadyFightMine = 1025,

        // 이미 다른 유저와 싸우는 중
        [global::ProtoBuf.ProtoEnum(Name = @"AlreadyFightTarget", Value = 1026)]
        AlreadyFightTarget = 1026,

        // Mp 부족
        [global::ProtoBuf.ProtoEnum(Name = @"NotEnoughMp", Value = 1027)]
        NotEnoughMp = 1027,

        // 스킬 쿨타임 중
        [global::ProtoBuf.ProtoEnum(Name = @"NotYetSkillCoolTime", Value = 1028)]
        NotYetSkillCoolTime = 1028,

        // 조건이 맞지 않음
        [global::ProtoBuf.ProtoEnum(Name = @"UpsetCondition", Value = 1029)]
        UpsetCondition = 1029,

        // 이미 채널 유저 과부하
        [global::ProtoBuf.ProtoEnum(Name = @"AlreadyFullChannel", Value = 1030)]
        AlreadyFullChannel = 1030,

        // 룬조합 확률에 실패
        [global::ProtoBuf.ProtoEnum(Name = @"RuneComposeRateFail", Value = 1031)]
        RuneComposeRateFail = 1031,

        // 조합할 룬의 티어가 존재하지 않음.
        [global::ProtoBuf.ProtoEnum(Name = @"RuneComposeTierFail", Value = 1032)]
        RuneComposeTierFail = 1032,

        // 조합에 필요한 룬 개수를 충족하지 못함.
        [global::ProtoBuf.ProtoEnum(Name = @"RuneComposeNeedCountFail", Value = 1033)]
        RuneComposeNeedCountFail = 1033,

        // 룬 슬롯 레벨업 실패
        [global::ProtoBuf.ProtoEnum(Name = @"RuneSlotLvUpFail", Value = 1034)]
        RuneSlotLvUpFail = 1034,

        // 룬 프리미엄 슬롯 오픈 실패
        [global::ProtoBuf.ProtoEnum(Name = @"RunePremiumSlotOpenFail", Value = 1035)]
        RunePremiumSlotOpenFail = 1035,

        // 룬을 장착하기에 슬롯 레벨이 낮음.
        [global::ProtoBuf.ProtoEnum(Name = @"RuneEquipSlotLvLow", Value = 1036)]
        RuneEquipSlotLvLow = 1036,

        // 프리미엄 룬 슬롯이 오픈되지 않음
        [global::ProtoBuf.ProtoEnum(Name = @"RunePremiumSlotNotOpen", Value = 1037)]
        RunePremiumSlotNotOpen = 1037,

        // 퀘스트 진행도가 부족함
        [global::ProtoBuf.ProtoEnum(Name = @"NotEnoughQuestCurrentCount", Value = 1038)]
        NotEnoughQuestCurrentCount = 1038,

        // 이미 퀘스트 보상을 받음
        [global::ProtoBuf.ProtoEnum(Name = @"AlreadyRewardQuest", Value = 1039)]
        AlreadyRewardQuest = 1039,

        // 랜덤 퀘스트 새로고침 횟수를 넘김
        [global::ProtoBuf.ProtoEnum(Name = @"NotEnoughRefreshCount", Value = 1040)]
        NotEnoughRefreshCount = 1040,

        // 길드 이름이 중복됨
        [global::ProtoBuf.ProtoEnum(Name = @"DuplicateGuildName", Value = 1041)]
        DuplicateGuildName = 1041,

        // 이미 길드에 가입되어 있음
        [global::ProtoBuf.ProtoEnum(Name = @"AlreadyGuildJoin", Value = 1042)]
        AlreadyGuildJoin = 1042,

        // 길드원이 남아있어 돌아갈 수 없음
        [global::ProtoBuf.ProtoEnum(Name = @"RemainingGuildMember", Value = 1043)]
        RemainingGuildMember = 1043,

        // 캐릭 레벨 체크 실패, 길드 생성에 필요한 레벨을 충족하지 못함.
        [global::ProtoBuf.ProtoEnum(Name = @"GuildCreateLevelCheckFail", Value = 1044)]
        GuildCreateLevelCheckFail = 1044,

        // 길드 가입 시도 시, 길드의 최대인원을 넘긴 경우
        [global::ProtoBuf.ProtoEnum(Name = @"GuildJoinMaxMemberFail", Value = 1045)]
        GuildJoinMaxMemberFail = 1045,

        // 길드 직책 관련 에러
        [global::ProtoBuf.ProtoEnum(Name = @"GuildPositionFail", Value = 1046)]
        GuildPositionFail = 1046,

        // 길드 게시판 권한 에러
        [global::ProtoBuf.ProtoEnum(Name = @"GuildBoardAuthFail", Value = 1047)]
        GuildBoardAuthFail = 1047,

        // 길드 버프 레벨업 실패
        [global::ProtoBuf.ProtoEnum(Name = @"GuildBuffLvUpFail", Value = 1048)]
        GuildBuffLvUpFail = 1048,

        // 길드 버프 구매 실패
        [global::ProtoBuf.ProtoEnum(Name = @"GuildBuffBuyFail", Value = 1049)]
        GuildBuffBuyFail = 1049,

        // 상점의 아이템 갯수 초과
        [global::ProtoBuf.ProtoEnum(Name = @"StoreItemLimitCountOver", Value = 1050)]
        StoreItemLimitCountOver = 1050,

        // 길드 전용 상점 아이템 구매 시, 레벨 체크 실패
        [global::ProtoBuf.ProtoEnum(Name = @"StoreItemLevelCheckFail", Value = 1051)]
        StoreItemLevelCheckFail = 1051,

        // 길드 레벨업 조건 체크 실패
        [global::ProtoBuf.ProtoEnum(Name = @"GuildLvUpFail", Value = 1052)]
        GuildLvUpFail = 1052,

        // 길드원이 아닌데 갱신하려는 경우
        [global::ProtoBuf.ProtoEnum(Name = @"GuildNotJoinUser", Value = 1053)]
        GuildNotJoinUser = 1053,

        // 확성기 횟수 부족
        [global::ProtoBuf.ProtoEnum(Name = @"NotEnoughWorldChatingCount", Value = 1054)]
        NotEnoughWorldChatingCount = 1054,

        // 확성기 새로고침 실패
        [global::ProtoBuf.ProtoEnum(Name = @"WorldChatingRefreshFail", Value = 1055)]
        WorldChatingRefreshFail = 1055,

        // 길드 기부 새로 고침 최대 횟수에 도달함.
        [global::ProtoBuf.ProtoEnum(Name = @"GuildAlreadyMaxDonationRefresh", Value = 1056)]
        GuildAlreadyMaxDonationRefresh = 1056,

        // 길드 게시판 추가 쿨타임 상태
        [global::ProtoBuf.ProtoEnum(Name = @"GuildNoticeBoardAddCoolTimeFail", Value = 1057)]
        GuildNoticeBoardAddCoolTimeFail = 1057,

        // 길드 던전 클리어 체크 실패
        [global::ProtoBuf.ProtoEnum(Name = @"GuildDungeonSimpleClearFail", Value = 1058)]
        GuildDungeonSimpleClearFail = 1058,

        // 시간 체크 실패
        [global::ProtoBuf.ProtoEnum(Name = @"NotEnoughTime", Value = 1059)]
        NotEnoughTime = 1059,

        // 장비가 없는 상황
        [global::ProtoBuf.ProtoEnum(Name = @"NotGetEquipItem", Value = 1060)]
        NotGetEquipItem = 1060,

        // 길드 가입 시 레벨 체크 실패
        [global::ProtoBuf.ProtoEnum(Name = @"GuildJoinNeedLevelFail", Value = 1061)]
        GuildJoinNeedLevelFail = 1061,

        // 길드 아이콘 레벨 체크 실패
        [global::ProtoBuf.ProtoEnum(Name = @"GuildIconLvCheckFail", Value = 1062)]
        GuildIconLvCheckFail = 1062,

        // 최대 레벨이라 강화 실패
        [global::ProtoBuf.ProtoEnum(Name = @"StoreBuffCheckMaxLevelFail", Value = 1063)]
        StoreBuffCheckMaxLevelFail = 1063,

        // 이미 최대치라 축복 실패
        [global::ProtoBuf.ProtoEnum(Name = @"EllaBlessMaxFail", Value = 1064)]
        EllaBlessMaxFail = 1064,

        // 해당 강화를 받을수 있는 레벨이 아님.
        [global::ProtoBuf.ProtoEnum(Name = @"StoreBuffCheckUserVipLevelFail", Value = 1065)]
        StoreBuffCheckUserVipLevelFail = 1065,

        // 티켓 없이 구매하려 함.
        [global::ProtoBuf.ProtoEnum(Name = @"CantBuyNotHaveTicket", Value = 1066)]
        CantBuyNotHaveTicket = 1066,

        // 이미 코스튬을 가지고 있음.
        [global::ProtoBuf.ProtoEnum(Name = @"AlreadyHaveCostume", Value = 1067)]
        AlreadyHaveCostume = 1067,
        // 코스튬 없음.
        [global::ProtoBuf.ProtoEnum(Name = @"NotHaveCostume", Value = 1068)]
        NotHaveCostume = 1068,
        // 코스튬을 장착하지 않음.
        [global::ProtoBuf.ProtoEnum(Name = @"NotEquipCostume", Value = 1069)]
        NotEquipCostume = 1069,

        // 챔피언 브릿지 보상 받기에 부족함.
        [global::ProtoBuf.ProtoEnum(Name = @"NotEnoughChampionBridgeReward", Value = 1070)]
        NotEnoughChampionBridgeReward = 1070,

        // 죽은 상태에서 잘못된 행동
        [global::ProtoBuf.ProtoEnum(Name = @"DieStateWrongAction", Value = 1071)]
        DieStateWrongAction = 1071,

        // 채팅 레벨 오픈 실패
        [global::ProtoBuf.ProtoEnum(Name = @"ChatOpenLevelFail", Value = 1072)]
        ChatOpenLevelFail = 1072,

        // 캐릭 삭제 시 마스터이면 실패 처리
        [global::ProtoBuf.ProtoEnum(Name = @"CharDeleteGuildMaster", Value = 1073)]
        CharDeleteGuildMaster = 1073,

        // 차단처리 유저
        [global::ProtoBuf.ProtoEnum(Name = @"BlockListUser", Value = 1074)]
        BlockListUser = 1074,
        
        // 레벨 체크 실패
        [global::ProtoBuf.ProtoEnum(Name = @"LevelCheckFail", Value = 1075)]
        LevelCheckFail = 1075,

        // 이미 루비로 오픈함
        [global::ProtoBuf.ProtoEnum(Name = @"AlreadyOpenEliteStageByRuby", Value = 1076)]
        AlreadyOpenEliteStageByRuby = 1076,
        
        // 이미 영웅 스테이지 재료 다 채움.
        [global::ProtoBuf.ProtoEnum(Name = @"FillOpenEliteStage", Value = 1077)]
        FillOpenEliteStage = 1077,
        
        // 영웅 스테이지 재료 못채움.
        [global::ProtoBuf.ProtoEnum(Name = @"NotFillOpenEliteStage", Value = 1078)]
        NotFillOpenEliteStage = 1078,

        // 이미 장비 디자인을 해금해 둠.
        [global::ProtoBuf.ProtoEnum(Name = @"AlreadyHaveDesignId", Value = 1079)]
        AlreadyHaveDesignId = 1079,
        
        // 장착하려는 appaerance id의 해금 처리가 안되어 있음.
        [global::ProtoBuf.ProtoEnum(Name = @"NoHaveDesignId", Value = 1080)]
        NoHaveDesignId = 1080,

        // 제작 확률 실패
        [global::ProtoBuf.ProtoEnum(Name = @"ItemMakingRateFail", Value = 1081)]
        ItemMakingRateFail = 1081,

        // 아이템 전시 교환 시 아이템 없음
        [global::ProtoBuf.ProtoEnum(Name = @"NotEnoughItemCountTarget", Value = 1082)]
        NotEnoughItemCountTarget = 1082,

        // 콜로세움 보상 없음.
        [global::ProtoBuf.ProtoEnum(Name = @"ColosseumNotExistReward", Value = 1083)]
        ColosseumNotExistReward = 1083,

        // 콜로세움 정산 에러
        [global::ProtoBuf.ProtoEnum(Name = @"ColosseumInfoClearingError", Value = 1084)]
        ColosseumInfoClearingError = 1084,

        // 다른 길드가 있음
        [global::ProtoBuf.ProtoEnum(Name = @"ExistOtherGuildError", Value = 1085)]
        ExistOtherGuildError = 1085,

        // 룬 오픈 체크 실패
        [global::ProtoBuf.ProtoEnum(Name = @"RuneOpenCheckFail", Value = 1086)]
        RuneOpenCheckFail = 1086,
        
        // 아이템 쿨타임 적용 상태입니다.
        [global::ProtoBuf.ProtoEnum(Name = @"NotYetItemCoolTime", Value = 1087)]
        NotYetItemCoolTime = 1087,

        // 아이템 잠금 상태입니다.
        [global::ProtoBuf.ProtoEnum(Name = @"ItemIsLock", Value = 1088)]
        ItemIsLock = 1088,

        // 아이템 전시 교환 횟수 초과
        [global::ProtoBuf.ProtoEnum(Name = @"ExchangeMaxCountOver", Value = 1089)]
        ExchangeMaxCountOver = 1089,

        // 파티에 속해 있지 않습니다.
        [global::ProtoBuf.ProtoEnum(Name = @"PartyNotExist", Value = 1090)]
        PartyNotExist = 1090,

        // 존재 하지 않는 페이지입니다.
        [global::ProtoBuf.ProtoEnum(Name = @"PartyOverPage", Value = 1091)]
        PartyOverPage = 1091,

        // 파티가 가득 찼습니다.
        [global::ProtoBuf.ProtoEnum(Name = @"PartyFullMember", Value = 1092)]
        PartyFullMember = 1092,

        // 파티 가입 응답하지 않은 유저입니다.
        [global::ProtoBuf.ProtoEnum(Name = @"NotPartyJoinAckUser", Value = 1093)]
        NotPartyJoinAckUser = 1093,

        // 접속 중이지 않습니다.
        [global::ProtoBuf.ProtoEnum(Name = @"NoneConnectUser", Value = 1094)]
        NoneConnectUser = 1094,

        // 파티 멤버가 아닙니다.
        [global::ProtoBuf.ProtoEnum(Name = @"NotPartyMember", Value = 1095)]
        NotPartyMember = 1095,

        // 잘못된 스테이지 타입 입니다.
        [global::ProtoBuf.ProtoEnum(Name = @"WrongStageType", Value = 1096)]
        WrongStageType = 1096,

        // 이미 파티 멤버인 유저입니다.
        [global::ProtoBuf.ProtoEnum(Name = @"AlreadyPartyUser", Value = 1097)]
        AlreadyPartyUser = 1097,

        // 파티의 매니저가 아닙니다.
        [global::ProtoBuf.ProtoEnum(Name = @"NonePartyManager", Value = 1098)]
        NonePartyManager = 1098,
        
        // 쿠폰을 사용할 수 없습니다.
        [global::ProtoBuf.ProtoEnum(Name = @"CantUseCoupon", Value = 1099)]
        CantUseCoupon = 1099,
        
        // 초대를 허가하지 않은 유저입니다.
        [global::ProtoBuf.ProtoEnum(Name = @"PartyInvitationOptionFalseUser", Value = 1100)]
        PartyInvitationOptionFalseUser = 1100,
        
        // 이미 사용한 쿠폰입니다.
        [global::ProtoBuf.ProtoEnum(Name = @"AlreadyUseCoupon", Value = 1101)]
        AlreadyUseCoupon = 1101,

        /// <summary>
        /// This member has no description in the file; only its name and wire value are given here.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"EditAdminTool", Value = 1102)]
        EditAdminTool = 1102,

        // 이미 구매 또는 반환한 전시 아이템입니다.
        [global::ProtoBuf.ProtoEnum(Name = @"ExchangeItemAlreadyBuyOrReturn", Value = 1103)]
        ExchangeItemAlreadyBuyOrReturn = 1103,

        // 보상받을 수 있는 최대치 초과
        [global::ProtoBuf.ProtoEnum(Name = @"RewardMaxOver", Value = 1104)]
        RewardMaxOver = 1104,

        // 다른 그룹에서 사용한 쿠폰입니다.
        [global::ProtoBuf.ProtoEnum(Name = @"AlreadyUseCouponGroup", Value = 1105)]
        AlreadyUseCouponGroup = 1105,

        // 연결 대기 중
        [global::ProtoBuf.ProtoEnum(Name = @"WaitingConnect", Value = 1106)]
        WaitingConnect = 1106,

        // 릴레이 단계 에러
        [global::ProtoBuf.ProtoEnum(Name = @"RelayStepError", Value = 1107)]
        RelayStepError = 1107,

        // 아이템 전시 교환 시 전시 등록한 IP와 동일
        [global::ProtoBuf.ProtoEnum(Name = @"ExchangeItemSameIp", Value = 1108)]
        ExchangeItemSameIp = 1108,

        // 길드 멤버가 아님
        [global::ProtoBuf.ProtoEnum(Name = @"NotGuildMember", Value = 1109)]
        NotGuildMember = 1109,
        
        // 들어갈 수 없음
        [global::ProtoBuf.ProtoEnum(Name = @"CantEnter", Value = 1110)]
        CantEnter = 1110,
        
        // 컨텐츠 진행 불가능
        [global::ProtoBuf.ProtoEnum(Name = @"CantPlayContent", Value = 1111)]
        CantPlayContent = 1111,
        
        // 랭킹이 변경되어 갱신 필요
        [global::ProtoBuf.ProtoEnum(Name = @"ChangeRankingNeedRefresh", Value = 1112)]
        ChangeRankingNeedRefresh = 1112,
        
        // 싱글 스테이지 이미 충전 가득 참
        [global::ProtoBuf.ProtoEnum(Name = @"AlreadyFullChargeSingleStage", Value = 1113)]
        AlreadyFullChargeSingleStage = 1113,
        
        // 오늘 퀘스트 스크롤 최대 발급됨
        [global::ProtoBuf.ProtoEnum(Name = @"ToDayMaxIssuedQuestScroll", Value = 1114)]
        ToDayMaxIssuedQuestScroll = 1114,
        
        // 이미 지급받은 타입
        [global::ProtoBuf.ProtoEnum(Name = @"AlreadyIssuedScrollQuestType", Value = 1115)]
        AlreadyIssuedScrollQuestType = 1115,
        
        // 최대 발급 받는 인원을 초과함
        [global::ProtoBuf.ProtoEnum(Name = @"ExceededMaxNumberOfIssued", Value = 1116)]
        ExceededMaxNumberOfIssued = 1116,

        // 길드원들이 전부 차서 직위 관련 일을 수행할 수 없음.
        [global::ProtoBuf.ProtoEnum(Name = @"AlreadyOverMemberOrderOut", Value = 1117)]
        AlreadyOverMemberOrderOut = 1117,

        // 길드마스터는 직위 변경이 불가능함
        [global::ProtoBuf.ProtoEnum(Name = @"CantChangeGuildMasterPosition", Value = 1118)]
        CantChangeGuildMasterPosition = 1118,

        // 길드마스터 변경 불가능
        [global::ProtoBuf.ProtoEnum(Name = @"CantChangeGuildMaster", Value = 1119)]
        CantChangeGuildMaster = 1119,

        // 자신의 영수증이 아님
        [global::ProtoBuf.ProtoEnum(Name = @"ItsNotYourReceipt", Value = 1120)]
        ItsNotYourReceipt = 1120,

        // 영수증이 없음
        [global::ProtoBuf.ProtoEnum(Name = @"NotFoundReceipt", Value = 1121)]
        NotFoundReceipt = 1121,

        // 최대 복수 횟수를 초과함
        [global::ProtoBuf.ProtoEnum(Name = @"ExceededNumberOfRevenge", Value = 1122)]
        ExceededNumberOfRevenge = 1122,

        // PvP 스테이지가 아님
        [global::ProtoBuf.ProtoEnum(Name = @"IsNotPvPStage", Value = 1123)]
        IsNotPvPStage = 1123,

        // 이미 길드전 중임
        [global::ProtoBuf.ProtoEnum(Name = @"AlreadyGuildWar", Value = 1124)]
        AlreadyGuildWar = 1124,

        // 길드전 유효시간이 지나감
        [global::ProtoBuf.ProtoEnum(Name = @"GuildWarTimeLimit", Value = 1125)]
        GuildWarTimeLimit = 1125,

        // 길드원이 적은 관계로 길드전 할 수 없음
        [global::ProtoBuf.ProtoEnum(Name = @"NotEnoughGuildWarMember", Value = 1126)]
        NotEnoughGuildWarMember = 1126,

        // 상대길드원이 적은 관계로 길드전 할 수 없음
        [global::ProtoBuf.ProtoEnum(Name = @"NotEnoughGuildWarTargetMember", Value = 1127)]
        NotEnoughGuildWarTargetMember = 1127,

        [global::ProtoBuf.ProtoEnum(Name = @"ERROR_EXCHANGE_ALREADY_CANCELED", Value = 1128)]
        ERROR_EXCHANGE_ALREADY_CANCELED = 1128,

        [global::ProtoBuf.ProtoEnum(Name = @"CHAMPION_BRIDGE_NOT_WIN_TARGET", Value = 2001)]
        CHAMPION_BRIDGE_NOT_WIN_TARGET = 2001,

        [global::ProtoBuf.ProtoEnum(Name = @"CHAMPION_BRIDGE_NOT_EXIST_TARGET", Value = 2002)]
        CHAMPION_BRIDGE_NOT_EXIST_TARGET = 2002,

        [global::ProtoBuf.ProtoEnum(Name = @"CHAMPION_BRIDGE_TARGET_MY_RANK_INVERT", Value = 2003)]
        CHAMPION_BRIDGE_TARGET_MY_RANK_INVERT = 2003,

        [global::ProtoBuf.ProtoEnum(Name = @"EVENT_REWARD_TIME_NO", Value = 2004)]
        EVENT_REWARD_TIME_NO = 2004,

        [global::ProtoBuf.ProtoEnum(Name = @"PARTY_APPLY_NOT_FOUND_USER", Value = 2005)]
        PARTY_APPLY_NOT_FOUND_USER = 2005,

        [global::ProtoBuf.ProtoEnum(Name = @"Web_Error_prior_party_no_room", Value = 2006)]
        Web_Error_prior_party_no_room = 2006,

        [global::ProtoBuf.ProtoEnum(Name = @"PK_RESULT_FAIL_PARTY_RECRUITING", Value = 2007)]
        PK_RESULT_FAIL_PARTY_RECRUITING = 2007,

        [global::ProtoBuf.ProtoEnum(Name = @"GUILD_RAID_NOT_FINISH_END_TIME", Value = 2008)]
        GUILD_RAID_NOT_FINISH_END_TIME = 2008,

        [global::ProtoBuf.ProtoEnum(Name = @"USE_ITEM_STORE_BUFF_1", Value = 2009)]
        USE_ITEM_STORE_BUFF_1 = 2009,

        [global::ProtoBuf.ProtoEnum(Name = @"NOT_EXIST", Value = 2010)]
        NOT_EXIST = 2010,

        // Codes that only the client's error texts name (UIHelper.GetNetErrorMessage); 3001-3022 are unused by the server.
        [global::ProtoBuf.ProtoEnum(Name = @"ERR_SESSION", Value = 3001)]
        ERR_SESSION = 3001,
        [global::ProtoBuf.ProtoEnum(Name = @"ERR_RECV_PACKET_HEADER", Value = 3002)]
        ERR_RECV_PACKET_HEADER = 3002,
        [global::ProtoBuf.ProtoEnum(Name = @"ERR_INAPPROPRIATE_FORMAT_PROTOCOL", Value = 3003)]
        ERR_INAPPROPRIATE_FORMAT_PROTOCOL = 3003,
        [global::ProtoBuf.ProtoEnum(Name = @"ERR_EXCEEDED_MAX_LIMITE", Value = 3004)]
        ERR_EXCEEDED_MAX_LIMITE = 3004,
        [global::ProtoBuf.ProtoEnum(Name = @"ERR_CLIENT_VERSION", Value = 3005)]
        ERR_CLIENT_VERSION = 3005,
        [global::ProtoBuf.ProtoEnum(Name = @"ERR_INVALID_PACKET", Value = 3006)]
        ERR_INVALID_PACKET = 3006,
        [global::ProtoBuf.ProtoEnum(Name = @"ERR_CONNECT_FAILED", Value = 3007)]
        ERR_CONNECT_FAILED = 3007,
        [global::ProtoBuf.ProtoEnum(Name = @"ERR_CLIENT_DISCONNECTED", Value = 3008)]
        ERR_CLIENT_DISCONNECTED = 3008,
        [global::ProtoBuf.ProtoEnum(Name = @"ERR_RECV_PACKET", Value = 3009)]
        ERR_RECV_PACKET = 3009,
        [global::ProtoBuf.ProtoEnum(Name = @"ERR_NOT_RECEIVE_RESPONSE", Value = 3010)]
        ERR_NOT_RECEIVE_RESPONSE = 3010,
        [global::ProtoBuf.ProtoEnum(Name = @"ERR_USER_IP_FAILD", Value = 3011)]
        ERR_USER_IP_FAILD = 3011,
        [global::ProtoBuf.ProtoEnum(Name = @"ERROR_INVALID_INVENTORY_INDEX", Value = 3012)]
        ERROR_INVALID_INVENTORY_INDEX = 3012,
        [global::ProtoBuf.ProtoEnum(Name = @"ERROR_PARTY_DUPLICATE_INVITE", Value = 3013)]
        ERROR_PARTY_DUPLICATE_INVITE = 3013,
        [global::ProtoBuf.ProtoEnum(Name = @"ERROR_NOT_QUEST_DAILY", Value = 3014)]
        ERROR_NOT_QUEST_DAILY = 3014,
        [global::ProtoBuf.ProtoEnum(Name = @"ERROR_QUEST_NOT_STEP_REWARD", Value = 3015)]
        ERROR_QUEST_NOT_STEP_REWARD = 3015,
        [global::ProtoBuf.ProtoEnum(Name = @"ERROR_QUEST_NOT_ENOUGH_CHANGETICKET", Value = 3016)]
        ERROR_QUEST_NOT_ENOUGH_CHANGETICKET = 3016,
        [global::ProtoBuf.ProtoEnum(Name = @"ERROR_QUEST_CANT_PLAY", Value = 3017)]
        ERROR_QUEST_CANT_PLAY = 3017,
        [global::ProtoBuf.ProtoEnum(Name = @"ERROR_COUNT_UNIT_ISGROWTH", Value = 3018)]
        ERROR_COUNT_UNIT_ISGROWTH = 3018,
        [global::ProtoBuf.ProtoEnum(Name = @"ERROR_GUILDCHAT_FAIL_POSITION", Value = 3019)]
        ERROR_GUILDCHAT_FAIL_POSITION = 3019,
        [global::ProtoBuf.ProtoEnum(Name = @"ERROR_GUILDNOTICE_FAIL_POSITION", Value = 3020)]
        ERROR_GUILDNOTICE_FAIL_POSITION = 3020,
        [global::ProtoBuf.ProtoEnum(Name = @"ERROR_GUILDEXPEL_FAIL_POSITION", Value = 3021)]
        ERROR_GUILDEXPEL_FAIL_POSITION = 3021,
        [global::ProtoBuf.ProtoEnum(Name = @"ERROR_GUILDDIS_FAIL_POSITION", Value = 3022)]
        ERROR_GUILDDIS_FAIL_POSITION = 3022,

        /// <summary>
        /// 9999 stands apart from the numbered action codes, so they can grow upward without
        /// reaching it.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"CantPlayTheGame", Value = 9999)]
        CantPlayTheGame = 9999
    }
}
