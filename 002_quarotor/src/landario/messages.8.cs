/*
 * Declares the integer code sets for items, mail, monsters, payments, parties, pets, PvP, quests,
 * rankings, rooms, runes, server exits and skills, each marked for .NET serialization and as a
 * protobuf-net contract. There are no methods and no shared state; other code reads and writes
 * these values inside messages. In protobuf binary encoding an enum travels as its integer, so the
 * Value numbers, not member names or declaration order, must match between the two ends of a
 * message. Each member's ProtoEnum Name and Value repeat its C# name and number, so a renamed or
 * renumbered member needs both places kept in step.
 */
namespace landario
{
  /// <summary>
  /// Item categories, numbered 0 to 8 plus 99, with Item_None at 0 so that a default or unset
  /// ItemType reads as no category rather than as a real one.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ItemType")]
  public enum ItemType
  {
    
    [global::ProtoBuf.ProtoEnum(Name=@"Item_None", Value=0)]
    Item_None = 0,
    [global::ProtoBuf.ProtoEnum(Name=@"Cost", Value=1)]
    Cost = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"Ticket", Value=2)]
    Ticket = 2,
    [global::ProtoBuf.ProtoEnum(Name=@"Equip", Value=3)]
    Equip = 3,
    [global::ProtoBuf.ProtoEnum(Name=@"Normal", Value=4)]
    Normal = 4,
    [global::ProtoBuf.ProtoEnum(Name=@"Use", Value=5)]
    Use = 5,
    [global::ProtoBuf.ProtoEnum(Name=@"Rune", Value=6)]
    Rune = 6,
    [global::ProtoBuf.ProtoEnum(Name=@"Event", Value=7)]
    Event = 7,			
    /// <summary>
    /// ETC is declared before Pet but carries 99 against Pet's 8. Lookups go by value, so order
    /// here changes nothing, but code that walks the numbers 0 to 8 never reaches ETC.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"ETC", Value=99)]
    ETC = 99,
    [global::ProtoBuf.ProtoEnum(Name=@"Pet", Value=8)]
    Pet = 8
  }
  
  /// <summary>
  /// Holds one member, valued 1, so a default KickoutType is 0 and matches no name; code that
  /// switches on it needs a default branch for that case.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"KickoutType")]
  public enum KickoutType
  {
    
    [global::ProtoBuf.ProtoEnum(Name=@"Kick_RunOutofTime", Value=1)]
    Kick_RunOutofTime = 1
  }
  
  /// <summary>
  /// Who sent a piece of mail, with 0 for SenderType_GM, so an unset sender field reads as
  /// SenderType_GM rather than as an empty value.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MailSenderType")]
  public enum MailSenderType
  {
    
    [global::ProtoBuf.ProtoEnum(Name=@"SenderType_GM", Value=0)]
    SenderType_GM = 0,
    [global::ProtoBuf.ProtoEnum(Name=@"SenderType_System", Value=1)]
    SenderType_System = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"SenderType_GuildMaster", Value=2)]
    SenderType_GuildMaster = 2,
    /// <summary>
    /// SenderType_Max is 3, but USER follows it with 4. A bound such as value &lt; SenderType_Max
    /// leaves out both SenderType_Max and USER, and value &lt;= SenderType_Max still leaves out
    /// USER.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"SenderType_Max", Value=3)]
    SenderType_Max = 3,
    [global::ProtoBuf.ProtoEnum(Name=@"USER", Value=4)]
    USER = 4
  }
  
  /// <summary>
  /// The state of a mail entry, contiguous from Exist at 0 to Delete at 4, so a zeroed or default
  /// value reads as Exist.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MailStateType")]
  public enum MailStateType
  {
    
    [global::ProtoBuf.ProtoEnum(Name=@"Exist", Value=0)]
    Exist = 0,
    [global::ProtoBuf.ProtoEnum(Name=@"Take", Value=1)]
    Take = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"Expire", Value=2)]
    Expire = 2,
    [global::ProtoBuf.ProtoEnum(Name=@"Collect", Value=3)]
    Collect = 3,
    [global::ProtoBuf.ProtoEnum(Name=@"Delete", Value=4)]
    Delete = 4
  }
  
  /// <summary>
  /// Mail tab selector, contiguous from 0 to 3; the first two names follow one naming style and the
  /// last two another, but only the numbers matter when the value is encoded.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MailTabType")]
  public enum MailTabType
  {
    
    [global::ProtoBuf.ProtoEnum(Name=@"TabType_Message", Value=0)]
    TabType_Message = 0,
    [global::ProtoBuf.ProtoEnum(Name=@"TabType_ItemBox", Value=1)]
    TabType_ItemBox = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"MAIL_TAB_CUSTOM", Value=2)]
    MAIL_TAB_CUSTOM = 2,
    [global::ProtoBuf.ProtoEnum(Name=@"MAILTAB_BLIND", Value=3)]
    MAILTAB_BLIND = 3
  }
  
  /// <summary>
  /// Monster grades from 0 to 4, with MGT_Normal as the default. The numbers sit in the same order
  /// as the kill goals QuestGoalType_KillMonster to QuestGoalType_KillMonsterRegionBoss (131 to
  /// 134), but nothing here ties the two sets together, so no offset between them should be
  /// assumed.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MonsterGradeType")]
  public enum MonsterGradeType
  {
    
    [global::ProtoBuf.ProtoEnum(Name=@"MGT_Normal", Value=0)]
    MGT_Normal = 0,
    [global::ProtoBuf.ProtoEnum(Name=@"MGT_Elite", Value=1)]
    MGT_Elite = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"MGT_Normal_Boss", Value=2)]
    MGT_Normal_Boss = 2,
    [global::ProtoBuf.ProtoEnum(Name=@"MGT_Region_Boss", Value=3)]
    MGT_Region_Boss = 3,
    [global::ProtoBuf.ProtoEnum(Name=@"MGT_Box", Value=4)]
    MGT_Box = 4
  }
  
  /// <summary>
  /// Subtypes starting at 1, so a default NormalItemType of 0 matches none of the four names.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NormalItemType")]
  public enum NormalItemType
  {
    
    [global::ProtoBuf.ProtoEnum(Name=@"NIT_Junk", Value=1)]
    NIT_Junk = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"NIT_Enchant_Scroll", Value=2)]
    NIT_Enchant_Scroll = 2,
    [global::ProtoBuf.ProtoEnum(Name=@"NIT_Skill_Scroll", Value=3)]
    NIT_Skill_Scroll = 3,
    [global::ProtoBuf.ProtoEnum(Name=@"NIT_Make_Material", Value=4)]
    NIT_Make_Material = 4
  }
  
  /// <summary>
  /// Result detail codes for a payment check, where 0 is success and every other value is a
  /// distinct failure. The numbers form bands with gaps: 100 and 200, then 111 to 113, then 1000,
  /// 9100, 9113 and 9999. Any integer outside this list, for example 114, still casts to the type
  /// but is not a defined member, so Enum.IsDefined returns false and a switch falls to its default
  /// branch.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"OneStorePaymentFailDetail")]
  public enum OneStorePaymentFailDetail
  {
    
    [global::ProtoBuf.ProtoEnum(Name=@"OSPFD_Success", Value=0)]
    OSPFD_Success = 0,
    [global::ProtoBuf.ProtoEnum(Name=@"OSPFD_Already_Give", Value=100)]
    OSPFD_Already_Give = 100,
    [global::ProtoBuf.ProtoEnum(Name=@"OSPFD_Already_Refund", Value=200)]
    OSPFD_Already_Refund = 200,
    /// <summary>
    /// These three codes, 111 to 113, are declared between 200 and 1000 in the list. Their place in
    /// the source has no effect, because each member's number is fixed explicitly.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"OSPFD_GameServer_Txid_Fail", Value=111)]
    OSPFD_GameServer_Txid_Fail = 111,
    [global::ProtoBuf.ProtoEnum(Name=@"OSPFD_GameServer_NotExist_StoreId", Value=112)]
    OSPFD_GameServer_NotExist_StoreId = 112,
    [global::ProtoBuf.ProtoEnum(Name=@"OSPFD_GameServer_Store_Fail", Value=113)]
    OSPFD_GameServer_Store_Fail = 113,
    [global::ProtoBuf.ProtoEnum(Name=@"OSPFD_Parameter", Value=1000)]
    OSPFD_Parameter = 1000,
    [global::ProtoBuf.ProtoEnum(Name=@"OSPFD_Record_Fail", Value=9100)]
    OSPFD_Record_Fail = 9100,
    [global::ProtoBuf.ProtoEnum(Name=@"OSPFD_OneStore_Txid_Fail", Value=9113)]
    OSPFD_OneStore_Txid_Fail = 9113,
    [global::ProtoBuf.ProtoEnum(Name=@"OSPFD_System_Error", Value=9999)]
    OSPFD_System_Error = 9999
  }
  
  /// <summary>
  /// A party member's role, with PCT_None at 0 so that a default value means no role at all.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PartyClassType")]
  public enum PartyClassType
  {
    
    [global::ProtoBuf.ProtoEnum(Name=@"PCT_None", Value=0)]
    PCT_None = 0,
    [global::ProtoBuf.ProtoEnum(Name=@"PCT_Manager", Value=1)]
    PCT_Manager = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"PCT_Member", Value=2)]
    PCT_Member = 2
  }
  
  /// <summary>
  /// Pet kinds from 1 to 5 with no zero member, so a default PetType of 0 matches none of them.
  /// ItemType.Pet (8) is a separate number in a separate enum, and the two are not interchangeable
  /// by cast.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PetType")]
  public enum PetType
  {
    
    [global::ProtoBuf.ProtoEnum(Name=@"PetType_AutoPotion", Value=1)]
    PetType_AutoPotion = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"PetType_AutoBuy", Value=2)]
    PetType_AutoBuy = 2,
    [global::ProtoBuf.ProtoEnum(Name=@"PetType_AutoEliteBoss", Value=3)]
    PetType_AutoEliteBoss = 3,
    [global::ProtoBuf.ProtoEnum(Name=@"PetType_Weight", Value=4)]
    PetType_Weight = 4,
    [global::ProtoBuf.ProtoEnum(Name=@"PetType_AutoRevival", Value=5)]
    PetType_AutoRevival = 5
  }
    
  /// <summary>
  /// Only two outcomes, 1 and 2. A default of 0 is neither, so code that treats any non-kill value
  /// as a death would misread a field that was never set.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PvPActionType")]
  public enum PvPActionType
  {
    
    [global::ProtoBuf.ProtoEnum(Name=@"PvP_Kill", Value=1)]
    PvP_Kill = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"PvP_Die", Value=2)]
    PvP_Die = 2
  }
  
  /// <summary>
  /// Reward result codes from 1 to 7. The first four use the PRT_ prefix and the last three use
  /// upper-case streak names, but they form one unbroken range, so a check such as 1 &lt;= value
  /// &lt;= 7 covers every member.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PvpRewardType")]
  public enum PvpRewardType
  {
    
    [global::ProtoBuf.ProtoEnum(Name=@"PRT_Reward", Value=1)]
    PRT_Reward = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"PRT_Same_Player_Kill", Value=2)]
    PRT_Same_Player_Kill = 2,
    [global::ProtoBuf.ProtoEnum(Name=@"PRT_Over_Daily_Honor", Value=3)]
    PRT_Over_Daily_Honor = 3,
    [global::ProtoBuf.ProtoEnum(Name=@"PRT_Same_Account", Value=4)]
    PRT_Same_Account = 4,
    [global::ProtoBuf.ProtoEnum(Name=@"WIN_STREAK_REWARD", Value=5)]
    WIN_STREAK_REWARD = 5,
    [global::ProtoBuf.ProtoEnum(Name=@"WIN_STREAK_LAST_REWARD", Value=6)]
    WIN_STREAK_LAST_REWARD = 6,
    [global::ProtoBuf.ProtoEnum(Name=@"LOSE_STREAK_LAST_REWARD", Value=7)]
    LOSE_STREAK_LAST_REWARD = 7
  }
  
  /// <summary>
  /// Three quest categories, 0 to 2, with QuestCategory_Free as the default.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"QuestCategory")]
  public enum QuestCategory
  {
    
    [global::ProtoBuf.ProtoEnum(Name=@"QuestCategory_Free", Value=0)]
    QuestCategory_Free = 0,
    [global::ProtoBuf.ProtoEnum(Name=@"QuestCategory_Charged", Value=1)]
    QuestCategory_Charged = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"QuestCategory_Darkcoin", Value=2)]
    QuestCategory_Darkcoin = 2
  }
  
  /// <summary>
  /// Goal codes grouped by number band. Single digits hold basics, the tens hold level and class,
  /// 31 to 39 hold equipment work, 51 and 61 to 67 hold guild and repeat-clear goals, 111 to 191
  /// hold item, rune, monster, money and crafting goals, 201 to 210 hold dungeon modes, and 301 to
  /// 302 hold player kills. Because of the gaps, stepping a value by one, for example from 3 to 4,
  /// lands on an undefined code.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"QuestGoalType")]
  public enum QuestGoalType
  {
    
    [global::ProtoBuf.ProtoEnum(Name=@"QuestGoalType_None", Value=0)]
    QuestGoalType_None = 0,
    [global::ProtoBuf.ProtoEnum(Name=@"QuestGoalType_Tutorial", Value=1)]
    QuestGoalType_Tutorial = 1,
    /// <summary>
    /// Value 2 is skipped, so goals go straight from QuestGoalType_Tutorial at 1 to
    /// QuestGoalType_NPC at 3.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"QuestGoalType_NPC", Value=3)]
    QuestGoalType_NPC = 3,
    [global::ProtoBuf.ProtoEnum(Name=@"QuestGoalType_Level", Value=11)]
    QuestGoalType_Level = 11,
    [global::ProtoBuf.ProtoEnum(Name=@"QuestGoalType_ChangedClass", Value=21)]
    QuestGoalType_ChangedClass = 21,
    [global::ProtoBuf.ProtoEnum(Name=@"QuestGoalType_EnchantWeapon", Value=31)]
    QuestGoalType_EnchantWeapon = 31,
    [global::ProtoBuf.ProtoEnum(Name=@"QuestGoalType_EnchantArmor", Value=32)]
    QuestGoalType_EnchantArmor = 32,
    [global::ProtoBuf.ProtoEnum(Name=@"QuestGoalType_EnchantAccessory", Value=33)]
    QuestGoalType_EnchantAccessory = 33,
    [global::ProtoBuf.ProtoEnum(Name=@"QuestGoalType_UpgradeWeapon", Value=34)]
    QuestGoalType_UpgradeWeapon = 34,
    [global::ProtoBuf.ProtoEnum(Name=@"QuestGoalType_UpgradeArmor", Value=35)]
    QuestGoalType_UpgradeArmor = 35,
    [global::ProtoBuf.ProtoEnum(Name=@"QuestGoalType_UpgradeAccessory", Value=36)]
    QuestGoalType_UpgradeAccessory = 36,
    [global::ProtoBuf.ProtoEnum(Name=@"QuestGoalType_BlessWeapon", Value=37)]
    QuestGoalType_BlessWeapon = 37,
    [global::ProtoBuf.ProtoEnum(Name=@"QuestGoalType_BlessArmor", Value=38)]
    QuestGoalType_BlessArmor = 38,
    [global::ProtoBuf.ProtoEnum(Name=@"QuestGoalType_BlessAccessory", Value=39)]
    QuestGoalType_BlessAccessory = 39,
    [global::ProtoBuf.ProtoEnum(Name=@"QuestGoalType_GuildAttend", Value=51)]
    QuestGoalType_GuildAttend = 51,
    [global::ProtoBuf.ProtoEnum(Name=@"QuestGoalType_DailyMissionRefresh", Value=61)]
    QuestGoalType_DailyMissionRefresh = 61,
    [global::ProtoBuf.ProtoEnum(Name=@"QuestGoalType_DailyQuestClear", Value=62)]
    QuestGoalType_DailyQuestClear = 62,
    [global::ProtoBuf.ProtoEnum(Name=@"QuestGoalType_WeeklyAllQuestClear", Value=63)]
    QuestGoalType_WeeklyAllQuestClear = 63,
    [global::ProtoBuf.ProtoEnum(Name=@"QuestGoalType_MonthlyAllQuestClear", Value=64)]
    QuestGoalType_MonthlyAllQuestClear = 64,
    [global::ProtoBuf.ProtoEnum(Name=@"QuestGoalType_EventClear", Value=65)]
    QuestGoalType_EventClear = 65,
    [global::ProtoBuf.ProtoEnum(Name=@"QuestGoalType_DailyGuildQuestClear", Value=66)]
    QuestGoalType_DailyGuildQuestClear = 66,
    [global::ProtoBuf.ProtoEnum(Name=@"QuestGoalType_DailyMissionClear", Value=67)]
    QuestGoalType_DailyMissionClear = 67,
    [global::ProtoBuf.ProtoEnum(Name=@"QuestGoalType_GetEquipItem", Value=111)]
    QuestGoalType_GetEquipItem = 111,
    [global::ProtoBuf.ProtoEnum(Name=@"QuestGoalType_SetEquipItem", Value=112)]
    QuestGoalType_SetEquipItem = 112,
    [global::ProtoBuf.ProtoEnum(Name=@"QuestGoalType_ExtrationItem", Value=113)]
    QuestGoalType_ExtrationItem = 113,
    [global::ProtoBuf.ProtoEnum(Name=@"QuestGoalType_GetRune", Value=121)]
    QuestGoalType_GetRune = 121,
    [global::ProtoBuf.ProtoEnum(Name=@"QuestGoalType_SetRune", Value=122)]
    QuestGoalType_SetRune = 122,
    [global::ProtoBuf.ProtoEnum(Name=@"QuestGoalType_ComposeRune", Value=123)]
    QuestGoalType_ComposeRune = 123,
    [global::ProtoBuf.ProtoEnum(Name=@"QuestGoalType_ComposeSuccessRune", Value=124)]
    QuestGoalType_ComposeSuccessRune = 124,
    /// <summary>
    /// The five monster-kill goals run from 131 to 135. 131 to 134 follow the MonsterGradeType
    /// order from Normal to Region_Boss, and 135 is an extra region-based goal with no grade
    /// counterpart.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"QuestGoalType_KillMonster", Value=131)]
    QuestGoalType_KillMonster = 131,
    [global::ProtoBuf.ProtoEnum(Name=@"QuestGoalType_KillMonsterElite", Value=132)]
    QuestGoalType_KillMonsterElite = 132,
    [global::ProtoBuf.ProtoEnum(Name=@"QuestGoalType_KillMonsterNormalBoss", Value=133)]
    QuestGoalType_KillMonsterNormalBoss = 133,
    [global::ProtoBuf.ProtoEnum(Name=@"QuestGoalType_KillMonsterRegionBoss", Value=134)]
    QuestGoalType_KillMonsterRegionBoss = 134,
    [global::ProtoBuf.ProtoEnum(Name=@"QuestGoalType_KillMonsterRegion", Value=135)]
    QuestGoalType_KillMonsterRegion = 135,
    [global::ProtoBuf.ProtoEnum(Name=@"QuestGoalType_GetMoney", Value=171)]
    QuestGoalType_GetMoney = 171,
    [global::ProtoBuf.ProtoEnum(Name=@"QuestGoalType_UseMoney", Value=172)]
    QuestGoalType_UseMoney = 172,
    [global::ProtoBuf.ProtoEnum(Name=@"QuestGoalType_GetItem", Value=181)]
    QuestGoalType_GetItem = 181,
    [global::ProtoBuf.ProtoEnum(Name=@"QuestGoalType_UseItem", Value=182)]
    QuestGoalType_UseItem = 182,
    [global::ProtoBuf.ProtoEnum(Name=@"QuestGoalType_Alchemy", Value=190)]
    QuestGoalType_Alchemy = 190,
    [global::ProtoBuf.ProtoEnum(Name=@"QuestGoalType_ItemMake", Value=191)]
    QuestGoalType_ItemMake = 191,
    [global::ProtoBuf.ProtoEnum(Name=@"QuestGoalType_Abyss", Value=201)]
    QuestGoalType_Abyss = 201,
    [global::ProtoBuf.ProtoEnum(Name=@"QuestGoalType_ChampionBridge", Value=202)]
    QuestGoalType_ChampionBridge = 202,
    [global::ProtoBuf.ProtoEnum(Name=@"QuestGoalType_Colosseum", Value=203)]
    QuestGoalType_Colosseum = 203,
    [global::ProtoBuf.ProtoEnum(Name=@"QuestGoalType_InfinityTop", Value=204)]
    QuestGoalType_InfinityTop = 204,
    [global::ProtoBuf.ProtoEnum(Name=@"QuestGoalType_GoldDungeon", Value=205)]
    QuestGoalType_GoldDungeon = 205,
    [global::ProtoBuf.ProtoEnum(Name=@"QuestGoalType_Illusion", Value=206)]
    QuestGoalType_Illusion = 206,
    [global::ProtoBuf.ProtoEnum(Name=@"QuestGoalType_IllusionWin", Value=207)]
    QuestGoalType_IllusionWin = 207,
    [global::ProtoBuf.ProtoEnum(Name=@"QuestGoalType_StoryDungeon", Value=210)]
    QuestGoalType_StoryDungeon = 210,
    [global::ProtoBuf.ProtoEnum(Name=@"QuestGoalType_KillPlayerStage", Value=301)]
    QuestGoalType_KillPlayerStage = 301,
    [global::ProtoBuf.ProtoEnum(Name=@"QuestGoalType_KillPlayerAbyss", Value=302)]
    QuestGoalType_KillPlayerAbyss = 302
  }
  
  /// <summary>
  /// What triggers issuing a quest, from 0 to 2, so a default condition reads as
  /// QuestIssuedCondition_Create_Char.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"QuestIssuedCondition")]
  public enum QuestIssuedCondition
  {
    
    [global::ProtoBuf.ProtoEnum(Name=@"QuestIssuedCondition_Create_Char", Value=0)]
    QuestIssuedCondition_Create_Char = 0,
    [global::ProtoBuf.ProtoEnum(Name=@"QuestIssuedCondition_Level", Value=1)]
    QuestIssuedCondition_Level = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"QuestIssuedCondition_Quest", Value=2)]
    QuestIssuedCondition_Quest = 2
  }
  
  /// <summary>
  /// Scroll quest kinds from 0 to 5, with QuestScrollType_KillMonsterRegion as the default. These
  /// numbers are separate from QuestGoalType, where the matching goals are 135, 181 and 190.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"QuestScrollType")]
  public enum QuestScrollType
  {
    
    [global::ProtoBuf.ProtoEnum(Name=@"QuestScrollType_KillMonsterRegion", Value=0)]
    QuestScrollType_KillMonsterRegion = 0,
    [global::ProtoBuf.ProtoEnum(Name=@"QuestScrollType_GetItem", Value=1)]
    QuestScrollType_GetItem = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"QuestScrollType_Alchemy", Value=2)]
    QuestScrollType_Alchemy = 2,
    [global::ProtoBuf.ProtoEnum(Name=@"A_FREE_QUTEST", Value=3)]
    A_FREE_QUTEST = 3,
    [global::ProtoBuf.ProtoEnum(Name=@"B_3DAY_QUEST", Value=4)]
    B_3DAY_QUEST = 4,
    [global::ProtoBuf.ProtoEnum(Name=@"C_BILLING", Value=5)]
    C_BILLING = 5
  }
  
  /// <summary>
  /// Quest kinds from 1 to 10 with no zero member, so a default QuestType of 0 matches none of them
  /// and needs explicit handling wherever it is switched on.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"QuestType")]
  public enum QuestType
  {
    
    [global::ProtoBuf.ProtoEnum(Name=@"QuestType_Forced", Value=1)]
    QuestType_Forced = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"QuestType_Story", Value=2)]
    QuestType_Story = 2,
    [global::ProtoBuf.ProtoEnum(Name=@"QuestType_Main", Value=3)]
    QuestType_Main = 3,
    [global::ProtoBuf.ProtoEnum(Name=@"QuestType_Daily_Rand", Value=4)]
    QuestType_Daily_Rand = 4,
    [global::ProtoBuf.ProtoEnum(Name=@"QuestType_Achivement", Value=5)]
    QuestType_Achivement = 5,
    [global::ProtoBuf.ProtoEnum(Name=@"QuestType_Normal", Value=6)]
    QuestType_Normal = 6,
    [global::ProtoBuf.ProtoEnum(Name=@"QuestType_Daily_Fix", Value=7)]
    QuestType_Daily_Fix = 7,
    [global::ProtoBuf.ProtoEnum(Name=@"QuestType_Tutorial", Value=8)]
    QuestType_Tutorial = 8,
    [global::ProtoBuf.ProtoEnum(Name=@"QuestType_Event", Value=9)]
    QuestType_Event = 9,
    [global::ProtoBuf.ProtoEnum(Name=@"QuestType_Scroll", Value=10)]
    QuestType_Scroll = 10
  }
  
  /// <summary>
  /// Ranking boards from 1 to 3; a default of 0 names no board.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RankingType")]
  public enum RankingType
  {
    
    [global::ProtoBuf.ProtoEnum(Name=@"Rank_Exp", Value=1)]
    Rank_Exp = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"Rank_Champion_Bridge", Value=2)]
    Rank_Champion_Bridge = 2,
    [global::ProtoBuf.ProtoEnum(Name=@"Rank_Colosseum", Value=3)]
    Rank_Colosseum = 3
  }
  
  /// <summary>
  /// Two revival modes, 1 and 2; a default of 0 names neither mode.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RevivalType")]
  public enum RevivalType
  {
    
    [global::ProtoBuf.ProtoEnum(Name=@"Revival_Free", Value=1)]
    Revival_Free = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"Revival_Cost", Value=2)]
    Revival_Cost = 2
  }
  
  /// <summary>
  /// Room kinds from 0 to 5, with RT_None at 0 so that an unset room type means no special room.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RoomType")]
  public enum RoomType
  {
    
    [global::ProtoBuf.ProtoEnum(Name=@"RT_None", Value=0)]
    RT_None = 0,
    [global::ProtoBuf.ProtoEnum(Name=@"RT_Colosseum", Value=1)]
    RT_Colosseum = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"RT_Abyss", Value=2)]
    RT_Abyss = 2,
    [global::ProtoBuf.ProtoEnum(Name=@"RT_GuildRaid", Value=3)]
    RT_GuildRaid = 3,
    [global::ProtoBuf.ProtoEnum(Name=@"RT_WorldRaid", Value=4)]
    RT_WorldRaid = 4,
    [global::ProtoBuf.ProtoEnum(Name=@"RT_BlizzardField", Value=5)]
    RT_BlizzardField = 5
  }
  
  /// <summary>
  /// The two members hold 3 and 5 as plain constants rather than as ordered steps, so code compares
  /// these numbers or reads them as values instead of iterating over them.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RuneNumInfo")]
  public enum RuneNumInfo
  {
    
    [global::ProtoBuf.ProtoEnum(Name=@"Rune_Lv1_Up_Tier", Value=3)]
    Rune_Lv1_Up_Tier = 3,
    [global::ProtoBuf.ProtoEnum(Name=@"Rune_Lv2_Up_Tier", Value=5)]
    Rune_Lv2_Up_Tier = 5
  }
  
  /// <summary>
  /// Premium slot indices from 1 to 4; a default of 0 matches no slot, so zero can serve as no
  /// premium slot only where callers check for it.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RunePremiumSlotNum")]
  public enum RunePremiumSlotNum
  {
    
    [global::ProtoBuf.ProtoEnum(Name=@"Rune_PremiumSlot_1", Value=1)]
    Rune_PremiumSlot_1 = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"Rune_PremiumSlot_2", Value=2)]
    Rune_PremiumSlot_2 = 2,
    [global::ProtoBuf.ProtoEnum(Name=@"Rune_PremiumSlot_3", Value=3)]
    Rune_PremiumSlot_3 = 3,
    [global::ProtoBuf.ProtoEnum(Name=@"Rune_PremiumSlot_4", Value=4)]
    Rune_PremiumSlot_4 = 4
  }
  
  /// <summary>
  /// Slot levels spaced by tens, 0, 10, 20 and 30, plus 100 for the premium slot. Adding 1 to
  /// RSlot_Lv1 gives 11, which is undefined, so moving to the next level takes the next named
  /// member, not an increment.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RuneSlot")]
  public enum RuneSlot
  {
    
    [global::ProtoBuf.ProtoEnum(Name=@"RSlot_Empty", Value=0)]
    RSlot_Empty = 0,
    [global::ProtoBuf.ProtoEnum(Name=@"RSlot_Lv1", Value=10)]
    RSlot_Lv1 = 10,
    [global::ProtoBuf.ProtoEnum(Name=@"RSlot_Lv2", Value=20)]
    RSlot_Lv2 = 20,
    [global::ProtoBuf.ProtoEnum(Name=@"RSlot_Lv3", Value=30)]
    RSlot_Lv3 = 30,
    [global::ProtoBuf.ProtoEnum(Name=@"RSlot_Lv_Premium", Value=100)]
    RSlot_Lv_Premium = 100
  }
  
  /// <summary>
  /// Counts paired with the slot levels above: 0, 1 and 5. The names echo RuneSlot, but the numbers
  /// differ (RSlot_Lv1 is 10, RSlot_Lv1_Count is 1), so a value of one enum must not be cast to the
  /// other.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RuneSlotCount")]
  public enum RuneSlotCount
  {
    
    [global::ProtoBuf.ProtoEnum(Name=@"RSlot_Empty_Count", Value=0)]
    RSlot_Empty_Count = 0,
    [global::ProtoBuf.ProtoEnum(Name=@"RSlot_Lv1_Count", Value=1)]
    RSlot_Lv1_Count = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"RSlot_Lv2_Count", Value=5)]
    RSlot_Lv2_Count = 5
  }
  
  /// <summary>
  /// Slot groups from 0 to 4. RuneSlotType_Max is the largest value here, so value &lt;
  /// RuneSlotType_Max covers exactly None, Bag, PvP and PvE.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RuneSlotType")]
  public enum RuneSlotType
  {
    
    [global::ProtoBuf.ProtoEnum(Name=@"RuneSlotType_None", Value=0)]
    RuneSlotType_None = 0,
    [global::ProtoBuf.ProtoEnum(Name=@"RuneSlotType_Bag", Value=1)]
    RuneSlotType_Bag = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"RuneSlotType_PvP", Value=2)]
    RuneSlotType_PvP = 2,
    [global::ProtoBuf.ProtoEnum(Name=@"RuneSlotType_PvE", Value=3)]
    RuneSlotType_PvE = 3,
    [global::ProtoBuf.ProtoEnum(Name=@"RuneSlotType_Max", Value=4)]
    RuneSlotType_Max = 4
  }
    
  /// <summary>
  /// There is no zero member.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ServerExitType")]
  public enum ServerExitType
  {
    
    /// <summary>
    /// Codes start at 1 and run to 3, where the third switches to an upper-case naming style but
    /// keeps the same numbering.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"Exit_Block", Value=1)]
    Exit_Block = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"Exit_ServerCheck", Value=2)]
    Exit_ServerCheck = 2,
    [global::ProtoBuf.ProtoEnum(Name=@"GAMESERVER_ERROR", Value=3)]
    GAMESERVER_ERROR = 3
  }
  
  /// <summary>
  /// Passive skill codes in two blocks of eleven. Each block opens with a round header (1000 or
  /// 1100), followed by ten stats in the same order at offsets 1 to 10. For example, Normal_Hit is
  /// 1008 and Pvp_Hit is 1108, so the two entries for a stat always differ by exactly 100.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SkillPassiveType")]
  public enum SkillPassiveType
  {
    
    [global::ProtoBuf.ProtoEnum(Name=@"SkillPassiveType_Normal", Value=1000)]
    SkillPassiveType_Normal = 1000,
    [global::ProtoBuf.ProtoEnum(Name=@"Normal_Atk", Value=1001)]
    Normal_Atk = 1001,
    [global::ProtoBuf.ProtoEnum(Name=@"Normal_Def", Value=1002)]
    Normal_Def = 1002,
    [global::ProtoBuf.ProtoEnum(Name=@"Normal_CriticalRate", Value=1003)]
    Normal_CriticalRate = 1003,
    [global::ProtoBuf.ProtoEnum(Name=@"Normal_Avoid", Value=1004)]
    Normal_Avoid = 1004,
    [global::ProtoBuf.ProtoEnum(Name=@"Normal_AtkSpeed", Value=1005)]
    Normal_AtkSpeed = 1005,
    [global::ProtoBuf.ProtoEnum(Name=@"Normal_MagicAtk", Value=1006)]
    Normal_MagicAtk = 1006,
    [global::ProtoBuf.ProtoEnum(Name=@"Normal_MagicDef", Value=1007)]
    Normal_MagicDef = 1007,
    [global::ProtoBuf.ProtoEnum(Name=@"Normal_Hit", Value=1008)]
    Normal_Hit = 1008,
    [global::ProtoBuf.ProtoEnum(Name=@"Normal_Hp", Value=1009)]
    Normal_Hp = 1009,
    [global::ProtoBuf.ProtoEnum(Name=@"Normal_Mp", Value=1010)]
    Normal_Mp = 1010,
    /// <summary>
    /// This header starts the PvP block at 1100. Values from 1011 to 1099 are unused, so a check
    /// such as value &gt;= 1100 separates the two blocks.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"SkillPassiveType_Pvp", Value=1100)]
    SkillPassiveType_Pvp = 1100,
    [global::ProtoBuf.ProtoEnum(Name=@"Pvp_Atk", Value=1101)]
    Pvp_Atk = 1101,
    [global::ProtoBuf.ProtoEnum(Name=@"Pvp_Def", Value=1102)]
    Pvp_Def = 1102,
    [global::ProtoBuf.ProtoEnum(Name=@"Pvp_CriticalRate", Value=1103)]
    Pvp_CriticalRate = 1103,
    [global::ProtoBuf.ProtoEnum(Name=@"Pvp_Avoid", Value=1104)]
    Pvp_Avoid = 1104,
    [global::ProtoBuf.ProtoEnum(Name=@"Pvp_AtkSpeed", Value=1105)]
    Pvp_AtkSpeed = 1105,
    [global::ProtoBuf.ProtoEnum(Name=@"Pvp_MagicAtk", Value=1106)]
    Pvp_MagicAtk = 1106,
    [global::ProtoBuf.ProtoEnum(Name=@"Pvp_MagicDef", Value=1107)]
    Pvp_MagicDef = 1107,
    [global::ProtoBuf.ProtoEnum(Name=@"Pvp_Hit", Value=1108)]
    Pvp_Hit = 1108,
    [global::ProtoBuf.ProtoEnum(Name=@"Pvp_Hp", Value=1109)]
    Pvp_Hp = 1109,
    [global::ProtoBuf.ProtoEnum(Name=@"Pvp_Mp", Value=1110)]
    Pvp_Mp = 1110
  }
  
  /// <summary>
  /// How a skill pattern is triggered, from 1 to 4. There is no zero member, so a default
  /// SkillPatternExecuteType matches none of the four triggers.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SkillPatternExecuteType")]
  public enum SkillPatternExecuteType
  {
    
    [global::ProtoBuf.ProtoEnum(Name=@"SkillPattern_Now", Value=1)]
    SkillPattern_Now = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"SkillPattern_HitCount", Value=2)]
    SkillPattern_HitCount = 2,
    [global::ProtoBuf.ProtoEnum(Name=@"SkillPattern_Time", Value=3)]
    SkillPattern_Time = 3,
    [global::ProtoBuf.ProtoEnum(Name=@"SkillPattern_NotDamageCount", Value=4)]
    SkillPattern_NotDamageCount = 4
  }
}
