// Client enums that no file of the tree defines, with the members their callers use.
// Values are given where callers compare them with table or server numbers (see the comments at the call sites).

// The tree names some of these enums in more than one way; each other name is an alias of one enum.
global using eEquipSlot = eEquipMountSlot;
global using eWornSlotType = eEquipMountSlot;
global using e_equip_slot = eEquipMountSlot;
global using MARKET_TYPE = eMaketType;
global using UNIT_TYPE = eUnitType;
global using UnitTypeFlag = eUnitType;
global using eUNIT_TYPE = eUnitType;

/// <summary>
/// Members take their positions, from NONE 0 to MAX 17, so SINGLE, which SingleGameinfo.GameMode
/// returns, is 2. _STATE and _ACTION list their members in a different order, so a value never
/// carries over between these enums by number: TOWN is 3 here but 4 in _STATE.
/// </summary>
public enum GAME_MODE { NONE, OPENSTAGE, SINGLE, TOWN, ABYSS, ARENA, COLOSSEUM, BLIZZARD_FIELD, PROLOGUE, GUILD_DUNGEON, STORY, GOLD_DUNGEON, INFINITE_DUNGEON, GUILD_RAID, WORLD_BOSS, MIRROR_DUNGEON, RAID, MAX }
// Money, Coin, Energy, FairyCoin, JJanTaewoong: the currencies StorePremiumContent.cs keeps its store open for after the goods-lack move, as StorePanel.cs does (gold, ruby, dia)
public enum eCostType { CASH = 0, GOLD = 1, RUBY = 2, DIA = 3, MITHRIL = 4, ACHIEVEMENT = 5, HONOR = 6, HOLYWATER = 7, KINGDOMSCOIN = 8, GUILDCOIN = 9, MILEAGE = 10, VIPPOINT = 11, DARKCOIN = 12, Dollar, Coin = RUBY, Energy = GOLD, FairyCoin = DIA, JJanTaewoong = RUBY, Money = GOLD, NormalGo = 19, OnlyTicket = 99 }
/// <summary>
/// Idle starts at 1, and the members without a value count on from Dying's 4, so Attack is 5,
/// MoveToSkill 8 and End 16. MoveToSkillState sends these numbers to the server as uint: Idle as 1,
/// Skill as 3. No member is 0, so a default UnitState has no name.
/// </summary>
public enum UnitState { Idle = 1, Move = 2, Skill = 3, Dying = 4, Attack, AttackReady, MoveToAttack, MoveToSkill, MoveToNPC, Stun, Push, Return, Wander, Event, SavePosition, End }
/// <summary>
/// Enemy to Boss are 1 to 3, then EliteEnemy 4, EventBox 5, Region_Boss 6 and MAX 7. NPC equals
/// Npc, and every name from Self to NORMAL equals None, so comparing with Player is the same test
/// as comparing with None. C# rejects duplicate case values, so a switch may list only one of these
/// equal names. UNIT_TYPE, UnitTypeFlag and eUNIT_TYPE are this same enum.
/// </summary>
public enum eUnitType { None = 0, Enemy = 1, Npc = 2, Boss = 3, EliteEnemy, EventBox, Region_Boss, MAX, NPC = Npc, Self = None, Main = None, Pc = None, BlueTeam = None, MainChar = None, Player = None, Human = None, PC = None, PLAYER = None, Character = None, UT_USER = None, NORMAL = None }
/// <summary>
/// MAX is 7, the number of tabs before it, All included.
/// </summary>
public enum eInvenTabType { All, Equip, NonEquip, Weapon, Armor, Accessories, Etc, MAX }
/// <summary>
/// None and NONE are both 0, and Necklace and AccessoryNeckLess are both 9. No member is 13:
/// Earring is 12 and Costume 14, so Max is 15. eEquipMountSlot numbers its slots differently from
/// 11 on (Belt 14, Costume 17), so a cast between the two keeps the matching slot only for values 0
/// to 10.
/// </summary>
public enum eEquipSlotType { None = 0, NONE = 0, Weapon_Main = 1, Weapon_Sub = 2, Helmet = 3, Armor = 4, Pants = 5, Glove = 6, Cloak = 7, Shoes = 8, Necklace = 9, AccessoryNeckLess = 9, Ring = 10, Belt = 11, Earring = 12, Costume = 14, Max }
/// <summary>
/// Four ring slots (10 to 13) and two earring slots (15, 16) make Costume 17 and MAX 18. Empty,
/// Start, NONE and eEquipSlot_Inventory all equal 0, so a slot value of 0 reads as any of them.
/// </summary>
public enum eEquipMountSlot { Empty = 0, Start = 0, Weapon = 1, SubWeapon = 2, Helmet = 3, Armor = 4, Pants = 5, Gloves = 6, Cloak = 7, Shoes = 8, Necklace = 9, Ring1 = 10, Ring2 = 11, Ring3 = 12, Ring4 = 13, Belt = 14, Earring1 = 15, Earring2 = 16, Costume = 17, MAX, NONE = Empty, eEquipSlot_Inventory = Empty }
public enum eGUILDICON_TYPE { BACKGROUND, ICON }
public enum eAnimName { Anim_none, Anim_battleidle, Anim_move, Anim_idle, Anim_attack1, Anim_attack2, Anim_attack3, Anim_attack4, Anim_skill1, Anim_skill2, Anim_skill3, Anim_skill4, Anim_skill5, Anim_skill6, Anim_skill7, Anim_damage, Anim_die, Anim_victory, Anim_intro, Anim_stun }
public enum eStatusType { PVE, PVP }
public enum PrevReturnType { Not, None, Hide, Close, HideAndLastDepth, HideEnvetReady }
/// <summary>
/// Each later class keeps the thousands digit of its first class: Paladin 1110 and SwordMaster 1120
/// divided by 1000 give 1, as Knight 1000 does. Ranger and BowMaster give 2, and Mage and Priest
/// give 3.
/// </summary>
public enum eUnitClassType { NONE = 0, Knight = 1000, Paladin = 1110, SwordMaster = 1120, Archer = 2000, Ranger = 2110, BowMaster = 2120, Magician = 3000, Mage = 3110, Priest = 3120, NEUTRAL = 9999, NORMAL = 99999 }
/// <summary>
/// The tickets run from 1 to 8 with no 0; NormalItemBox, declared without a value, follows as 9.
/// </summary>
public enum eTicket { Abyss_Ticket = 1, Colosseum_Ticket = 2, GoldDungeon_Ticket = 3, ChampionBridge_Ticket = 4, StoryDungeon_Ticket = 5, GuildDungeon_Ticket = 6, FantasyDungeon_Ticket = 7, BlizzardField_Ticket = 8, NormalItemBox }
// Item_Data groups of usable items: potions of group 1 (RecvHandler.Items.cs), designs 6 and alchemy 51..100 (ExChangeSearchPanel.cs)
public enum eETC_Usable { HealPotion = 1, SpeedPotion = 2, TransPotion = 3, GachaTicket = 4, EllaBless = 5, MakingDesign = 6, GuildNameChange = 11, NickNameChange = 12, QuestScroll = 13, Alchemy_Scroll = 14, PetItemScroll = 15, Alchemy_AttHitPotion = 51, Alchemy_AttPotion, Alchemy_DefPotion, Alchemy_HealPotion, Alchemy_MPTickPotion }
/// <summary>
/// Members take their positions from attack 0 to moveSpd 37, so NUM is 38, the number of abilities.
/// The PvP variants run from attackPvP 16 to maxMpUpPvP 24.
/// </summary>
public enum AbilityType { attack, defense, magicAttack, magicDefense, attackAdd, decDamage, hit, addStr, addDex, addCon, addWiz, addInt, hpRecover, maxHpUp, mpRecover, maxMpUp, attackPvP, defensePvP, magicAttackPvP, magicDefensePvP, attackAddPvP, decDamagePvP, hitPvP, maxHpUpPvP, maxMpUpPvP, addWeight, potionRecover, stunResist, holyAttack, holyDefense, grassDefense, poisonDefense, waterDefense, groundDefense, fireDefense, blessHolyAttack, blessHolyDefense, moveSpd, NUM }
public enum eGUILD_ALIGN { WEEKPOINT, POSITION, TOTALPOINT, LASTTIME, CONNECT, LEVEL, RAIDDAMAGE, MAX }
public enum eGUILD_MEMBERPOWER_CATEGORY { MEMBER_VOTE, BOARD_READ, BOARD_WRITE, MEMBER_JOINACCEPT, RECV_ACHIEVEREWARD, ATTEND, BUFF_BUY, BUFF_LEVELUP, DONATION, GUILD_EMBLEMCHANGE, GUILD_JOINCONDITIONCHANGE, GUILD_LEVELUP, GUILD_NOTICE_EDIT, GUILD_SHOP, MEMBER_POSITIONCHANGE, MEMBER_POSITIONCHANGE_VALUE }
public enum eQuestType { None, Scroll, Daily, Main, Mission, Repeat, Achievement, Tutorial }
/// <summary>
/// The stages step by 1000 from STAGE_1 7002000 to STAGE_8 7009000. TOWN_ISABEL 7001000 sits just
/// below that run and TOWN_UNDINE 7010000 just above it, so a range test from STAGE_1 to STAGE_8
/// leaves out both towns.
/// </summary>
public enum eSTAGEIDX { NONE = 0, STAGE_1 = 7002000, STAGE_2 = 7003000, STAGE_3 = 7004000, STAGE_4 = 7005000, STAGE_5 = 7006000, STAGE_6 = 7007000, STAGE_7 = 7008000, STAGE_8 = 7009000, TOWN_ISABEL = 7001000, TOWN_UNDINE = 7010000 }
/// <summary>
/// Several names share each number. Equip, EQUIP and EQUIPMENT are all 3, so DropItemObjectUI's
/// test against eItemType.Equip is true for any of them. Non_Usable and ETC_UnUsable are 4, and
/// Usable and ETC_Usable are 5.
/// </summary>
public enum eItemType { None = 0, Goods = 1, Ticket = 2, Equip = 3, EQUIP = 3, EQUIPMENT = 3, Non_Usable = 4, ETC_UnUsable = 4, Usable = 5, ETC_Usable = 5, Rune = 6, Event = 7 }
public enum eStoreMainType { Normal, Premium, Equipment, PrologueRside, RegularPurchase, Regular }
/// <summary>
/// GO_GAME is 0, and the order matches neither GAME_MODE nor _STATE: GO_TOWN is 5.
/// </summary>
public enum _ACTION { GO_GAME, GO_LOGIN, GO_OPENSTAGE, GO_ABYSS, GO_ARENA, GO_TOWN, GO_COLOSSEUM, GO_GOLD_DUNGEON, GO_GUILD_DUNGEON, GO_INFINITE_DUNGEON, GO_SELECTCHAR, GO_STORY, GO_WORLD_BOSS, GO_BLIZZARD_FIELD, GO_EMPTYSCENE, GO_GUILD_RAID, GO_MIRROR_DUNGEON, GO_PROLOGUE, GO_PVPGAME, GO_RAIDGAME }
/// <summary>
/// Chat_None to Chat_GmNotice carry 0 to 7, and the two broadcast types follow as 8 and 9.
/// eChatCheckMessage numbers differently, giving Guild 8 where this enum gives Chat_Guild 3.
/// </summary>
public enum eChatType { Chat_None = 0, Chat_World = 1, Chat_Region = 2, Chat_Guild = 3, Chat_Person = 4, Chat_Party = 5, Chat_System = 6, Chat_GmNotice = 7, Chat_BroadCast_GetItem, Chat_BroadCast_AreaBossGetItem }
public enum eGUILDINFO_TAB { INFO, BUFF, ACHIEVE, HISTORY }
public enum ePreStoreType { PACKAGE, RUBY, GOLD, PET_N_TICKET, GACHA }
/// <summary>
/// Pet and PET are both 1, and no member is 0.
/// </summary>
public enum eStoreBuffType { Pet = 1, PET = 1, TICKET = 2 }
public enum eNorStoreType { ETC, HONOR, EQUIP, ACHIEV, EVENT, SCROLLQUEST }
public enum eStoreBuffGroup { AutoPotionBuy, AutoPotionUse, AutoRevival, AutoBossSpawn }
public enum eEquipGroupType { Accessories, Armor, Weapon, Max }
public enum eGUILDEMBLEM_TAB { ICON, BACKGROUND, MAX }
public enum ChattingSendType { World, Normal, Guild, Party }
public enum eBuffType { HPPotionRecover_addPer, Attack, Attack_absolute, AttackAdd_absolute, AttackAdd_Per, AttackSpeed, AvoidRate, BuffType_Inven_weight_debuff, CriticalRate, DecDamage_absolute, DecDamage_Per, Def, Defffence_absolute, Hit_absolute, Hit_Per, HolyAttack_absolute, HolyDefense_absolute, HPPotion, MagicAtack, MagicAttack_absolute, ManaShield, MpRecover_absolute, Speed, Stun, StunResist_absolute, Transformation }
/// <summary>
/// EAST is 1, so the four directions are 1 to 4 and MAX is 5; a value of 0 has no name.
/// </summary>
public enum eGUILDDUNGEON_TYPE { EAST = 1, WEST, SOUTH, NORTH, MAX }
public enum eGUILDJOIN_TAB { RANK, RECOMMEND, APPLY }
public enum eETC_UnUsable { ETC = 1, EquipEnchantScroll = 2, SkillEnchantScroll = 3, Alchemy_Material = 4 }
/// <summary>
/// Each value is its own bit, so several can be joined with |: Normal | Guild is 9, and (mask &amp;
/// Guild) != 0 tests one of them. Max, 32, is the bit after System's 16. Without the Flags
/// attribute, ToString of a joined value such as 9 prints the number.
/// </summary>
public enum eChatCheckMessage { Normal = 1, World = 2, Party = 4, Guild = 8, System = 16, Max = 32 }
public enum eQuickMoveFirstValue { Inventory, Quest, Battle, Dungeon, EllaBless, Event, Exchange, Guild, Option, Pet, Portal, Production, Rank, Rune, Store, UpgradeClass }
public enum ChattingMainTab { Normal, Whisper }
public enum eTEXTID { TIME_MINITUE = 70201, EXCHANGE_HISTORY = 9000201, EXCHANGE_HISTORY_ALL_ITEM_COUNT = 83030, EXCHANGE_HISTORY_EMPTY = 9000202, EXCHANGE_HISTORY_GOODS = 83056, EXCHANGE_HISTORY_ITEM_NAME = 83007, EXCHANGE_HISTORY_TIME = 83058, EXCHANGE_INFO = 9000203, EXCHANGE_SEARCH = 9000204, EXHANGE_REGISTER = 9000205, LIMIT_LEVEL = 83008, TIME_HOUR = 70200, TIME_SECOND = 70202, END = 9000206 }
public enum eRECOMMENDPOPUP { BuyCount, Normal, PackagePopup, Banner }
public enum SkillType { Attack = 1, Projecttile = 2, Buff = 3, Heal = 4, Provoke = 6, AddMp = 7 }
public enum eGameTipType { Content, Image }
public enum eGameTipValue { None, Abyss, ChampionBridge, Coloseum, GoldDungeon, GuildDungeon, Infinite, Story }
public enum eCHANNEL_STATE { Full, Chaos, Free, Normal }
public enum eGUILDSHOP_MAIN_TAB { NORMAL, PREMIUM }
public enum eGUILDMEMBER_MANAGE_TAB { INFO, APPLY }
public enum eUnitNameType { NPC, Player, Npc, Enemy }
public enum eRuneStatusType { attack, attackAdd, defense, hit, magicAttack, magicDefense, maxHpUp, maxMpUp }
public enum _STATE { NONE, LOGIN, SELECTCHAR, PROLOGUE, TOWN, GAME, OPENSTAGE, STORY, ABYSS, ARENA, COLOSSEUM, INFINITE_DUNGEON, GOLD_DUNGEON, GUILD_DUNGEON, GUILD_RAID, MIRROR_DUNGEON, BLIZZARD_FIELD, WORLD_BOSS }
public enum eCharacterAwakeStatusType { ATTACK, CRI, DEFENSE, EXP, GIVEDMG, GOLD, HP, MAGIC, RECVDMG, RESIST }
/// <summary>
/// ST_SWORDMAN 1000, ST_ARCHER 2000 and ST_MAGICIAN 3000 equal Knight, Archer and Magician in
/// eUnitClassType.
/// </summary>
public enum eUnitSubType { ST_SWORDMAN = 1000, ST_ARCHER = 2000, ST_MAGICIAN = 3000 }
public enum eEventTutorial { INVEN_INGAME_USE_ITEM, INVEN_PAGE_ALL_PAGE, INVENTORY_TOUCH, MENU_BTN_TOUCH, PORTAL_BTN_TOUCH, PRODUCTION_BTN_TOUCH, QUICK_SLOT_TOUCH_SHORT, QUICK_SLOT_USE, SKILL_POINT_ADD }
public enum eStoreGroup { COSTUME = 1, ETRNLPET, GAMECOINPACK, MULTIGACHA, PACK, VIPPACK }
public enum eExchangeType { None, History_Buy, History_Sell, MyItemList, Search }
public enum NPCState { Idle, MoveEnd, Move }
public enum ePassiveGroup { Carve, Grace, Training, MAX }
/// <summary>
/// GUILD is 8, the bit eChatCheckMessage gives Guild, not eChatType's Chat_Guild 3.
/// </summary>
public enum eCHATTYPE { GUILD = 8 }
/// <summary>
/// Every value is a single bit (Weapon 8, Armor 32, Acessories 128, Etc 65536, Storage 131072), so
/// filters join with | and are tested with &amp;; Weapon | Armor is 40. No member is 0.
/// </summary>
public enum eInvenFilterType { Weapon = 8, Armor = 32, Acessories = 128, Etc = 65536, Storage = 131072 }
/// <summary>
/// BG_Emblem is its own bit, 4, not the combination BG | Emblem, which would be 3.
/// </summary>
public enum GuildEmblemFlag { BG = 1, Emblem = 2, BG_Emblem = 4 }
public enum PreItemGroupT { GACHA, GOLD, PACKAGE, PET_N_TICKET, RUBY }
public enum eStoreType { Accumulate, EquipGrow, Goods, Package, PrologueRemain }
/// <summary>
/// The values run from 1 to 4, with no member at 0.
/// </summary>
public enum ChampionBridgeHistoryType { Attack_Success = 1, Attack_Fail = 2, Defense_Success = 3, Defense_Fail = 4 }
public enum eGUILDINFO_HISTORY_TAB { ALL }
public enum eGachaType { Equip, Rune }
public enum NoraItemGroupT { AICHIEVE, EVENT, HONOR, SCROLLQUEST }
public enum TeamType { Team_Ours, Team_PVE, Team_PVP }
public enum eAccumulateStoreType { Month, MonthMore }
public enum eContestType { Abyss = 101, Arena = 102, Colosseum = 103, BFD = 104 }
public enum eEquipCategory { Relic }
public enum eEquipStoreType { ENCHANT, ACC, GEM }
/// <summary>
/// google is 0 and onestore 1. GOOGLE is google under another spelling, and MARKET_TYPE names this
/// enum.
/// </summary>
public enum eMaketType { google, onestore, GOOGLE = google }
public enum eTierType { GRADE, TIER }
public enum eExchangeRegisterType { Exchange_Bundle = 1, Exchange_Division = 2 }
public enum GrowItemGroupT { ACC, ENCHANT, GEM }
public enum UnitEvent { Idle, Move }
/// <summary>
/// Knight 1000 and Mage 3000 equal eUnitClassType.Knight and Magician, not Mage's 3110. Default is
/// declared first but is 2000, the Archer value, not 0.
/// </summary>
public enum eJobType { Default = 2000, Knight = 1000, Mage = 3000 }
public enum ePlatform { AOS }
public enum eRecommendPopupType { Banner, List, Normal }
public enum eResultcode { RC_IAP_ONESTORE_BILLING_ALREADY_PROCESSED_PURCHASE, RC_IAP_ONESTORE_BILLING_WRONG_TID }
public enum eRegularStoreType { Mileage, Vip }
public enum AccumulateItemGroupT { MonthMore, Month }
public enum ErrorCode { GUILD_RAID_NOT_FINISH_END_TIME, USE_ITEM_STORE_BUFF_1 }
public enum EventIndex { OnSelectDungeonTabMove }
public enum MONSTER_ANNOUNCE_TYPE { DIE, NORMAL }
public enum eInventoryFilter { Equip_isNotEqualSlotType }
public enum ePopupTestEventId { Normal, PackageNormal }
public enum eRevivalCode { REVIVAL_IMMEDIATELY, REVIVAL_REMAIN_TIME }
public enum eRuneOptionType { Mainstat, Substat }
public enum e_StatusType { e_StatusType_NULL }
public enum BOSS_GRADE { FIELD_BOSS }
public enum BlizzardFieldMessageType { MESSAGE_WIN_CLAN }
public enum EqquipItemGroupT { EQUIP }
public enum EtcItemGroupT { ETC }
public enum GAME_LAYER { GAME_UNIT_LAYER }
public enum IndexLocale { NOTICE_WIN_CLAN }
public enum PrologueItemGroupT { BASE }
public enum TEXTLOCALEDATA_TYPE { DefaultTitle }
public enum eApplyTarget { TARGETTING }
public enum eCONSUMEITEMGROUP { SELL }
public enum eContentType { STAGE }
public enum eCurrencyType { LEAF }
public enum eDailyCheckCategory { CHAIN }
public enum eEquipType { RING }
public enum eITEMCATEGORY { CONSUME }
public enum eIsUse { None }
public enum eItemFilterType { 전체 }
public enum eMonsterGrade { MGRADEBOSS }
public enum eOPEN_TUTORIAL_TYPE { ENTER_SKILL_UPGRADE }
public enum ePrologueStoreType { BASE }
public enum eRewardItemType { AVATAR }
public enum eSellType { GACHA }
public enum eShowCostType { RUNE = 7 }
public enum eStageType { MYSTERYMAN_STORE }
/// <summary>
/// With no members, every value of this enum is a cast number, and default(eProduction) is 0 with
/// no name.
/// </summary>
public enum eProduction { }
/// <summary>
/// OK is 70005. ID_Msg_CreateCharacter_Empty is 79901 and each later name counts up by one, to
/// ConfirmName 79910 and Help 79911. The enum is nested, so code names it
/// ToastMessageLowData.ToastMessageID.
/// </summary>
public class ToastMessageLowData { public enum ToastMessageID { OK = 70005, ID_Msg_CreateCharacter_Empty = 79901, ID_Msg_CreateCharacter_WrongCnt, ID_Msg_CreateCharacter_VacantStr, ID_Msg_CreateCharacter_SpecialStr, ID_Msg_CreateCharacter_BadNameForm, ID_Msg_CreateCharacter_ErrorFilter, ID_Msg_CreateCharacter_AskCreate, ID_Msg_CreateCharacter_ErrorExist, ID_Msg_CreateCharacter_ErrorOthers, ID_Msg_CreateCharacter_ConfirmName, ID_Msg_CreateCharacter_Help } }
