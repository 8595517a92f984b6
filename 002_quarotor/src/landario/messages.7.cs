/*
 * Declares the integer-valued enumerations that protobuf-net messages in the landario namespace
 * use for payment and purchase results, characters, chat, classes, currencies, dungeons,
 * equipment, exchange and guild management. Each type carries a ProtoContract name, and each
 * member a ProtoEnum name and value, so the numbers define compatibility with any peer, not the C#
 * names or declaration order. The types hold no state and no methods. Some reuse the same numbers:
 * 100 and 200 appear in both payment and purchase results, and 1, 4 and 5 in both dungeon and
 * daily ticket types.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace landario
{

    /// <summary>
    /// Payment_State_Tid at 0 is default(T), so a payment state field that is never assigned reads
    /// as this first state. The three verify states follow at 1 to 3, and the two final states jump
    /// to 100 and 200, leaving 4 to 99 unused. Protobuf encodes enum values as varints, so values 0
    /// to 100 take one byte on the wire and 200 takes two.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"CashPaymentStateType")]
    public enum CashPaymentStateType
    {
            
        [global::ProtoBuf.ProtoEnum(Name = @"Payment_State_Tid", Value = 0)]
        Payment_State_Tid = 0,
            
        [global::ProtoBuf.ProtoEnum(Name = @"Payment_State_Verify_Before", Value = 1)]
        Payment_State_Verify_Before = 1,
            
        [global::ProtoBuf.ProtoEnum(Name = @"Payment_State_Verify_After", Value = 2)]
        Payment_State_Verify_After = 2,
            
        [global::ProtoBuf.ProtoEnum(Name = @"Payment_State_Verify", Value = 3)]
        Payment_State_Verify = 3,
            
        [global::ProtoBuf.ProtoEnum(Name = @"Payment_State_Complete", Value = 100)]
        Payment_State_Complete = 100,
            
        [global::ProtoBuf.ProtoEnum(Name = @"Payment_State_Refund", Value = 200)]
        Payment_State_Refund = 200
    }
    
    /// <summary>
    /// No member is 0, yet default(T) of any C# enum is 0, so a fresh or unset field of this type
    /// holds an unnamed value: Enum.IsDefined returns false for it and ToString gives "0". The
    /// numbers pair up so that odd values are successes and even values failures, attack first (1
    /// and 2) and then defense (3 and 4).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"ChampionBridgeResultType")]
    public enum ChampionBridgeResultType
    {
            
        [global::ProtoBuf.ProtoEnum(Name = @"Attack_Success", Value = 1)]
        Attack_Success = 1,
            
        [global::ProtoBuf.ProtoEnum(Name = @"Attack_Fail", Value = 2)]
        Attack_Fail = 2,
            
        [global::ProtoBuf.ProtoEnum(Name = @"Defense_Success", Value = 3)]
        Defense_Success = 3,
            
        [global::ProtoBuf.ProtoEnum(Name = @"Defense_Fail", Value = 4)]
        Defense_Fail = 4
    }
    
    /// <summary>
    /// The values run 1 to 5 without gaps and none is 0. An unset CharState therefore holds 0, not
    /// CharState_Idle, and comparing it with CharState_Idle is false.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"CharState")]
    public enum CharState
    {
            
        [global::ProtoBuf.ProtoEnum(Name = @"CharState_Idle", Value = 1)]
        CharState_Idle = 1,
            
        [global::ProtoBuf.ProtoEnum(Name = @"CharState_Move", Value = 2)]
        CharState_Move = 2,
            
        [global::ProtoBuf.ProtoEnum(Name = @"CharState_Skill", Value = 3)]
        CharState_Skill = 3,
            
        [global::ProtoBuf.ProtoEnum(Name = @"CharState_Die", Value = 4)]
        CharState_Die = 4,
            
        [global::ProtoBuf.ProtoEnum(Name = @"CharState_Invincible", Value = 5)]
        CharState_Invincible = 5
    }
    
    /// <summary>
    /// Char_None at 0 is the default, so an unset character type reads as none rather than as
    /// Monster. The values are contiguous from 0 to 6, and the next free number is 7.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"CharacterType")]
    public enum CharacterType
    {
            
        [global::ProtoBuf.ProtoEnum(Name = @"Char_None", Value = 0)]
        Char_None = 0,
            
        [global::ProtoBuf.ProtoEnum(Name = @"Monster", Value = 1)]
        Monster = 1,
            
        [global::ProtoBuf.ProtoEnum(Name = @"Player", Value = 2)]
        Player = 2,
            
        [global::ProtoBuf.ProtoEnum(Name = @"Bot", Value = 3)]
        Bot = 3,
            
        [global::ProtoBuf.ProtoEnum(Name = @"USER_LEADER", Value = 4)]
        USER_LEADER = 4,
            
        [global::ProtoBuf.ProtoEnum(Name = @"SLAVE", Value = 5)]
        SLAVE = 5,
            
        [global::ProtoBuf.ProtoEnum(Name = @"PET", Value = 6)]
        PET = 6
    }
    
    /// <summary>
    /// Chat_None at 0 is the default, and the seven real channels follow contiguously from 1 to 7.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"ChatType")]
    public enum ChatType
    {
            
        [global::ProtoBuf.ProtoEnum(Name = @"Chat_None", Value = 0)]
        Chat_None = 0,
            
        [global::ProtoBuf.ProtoEnum(Name = @"Chat_World", Value = 1)]
        Chat_World = 1,
            
        [global::ProtoBuf.ProtoEnum(Name = @"Chat_Region", Value = 2)]
        Chat_Region = 2,
            
        [global::ProtoBuf.ProtoEnum(Name = @"Chat_Guild", Value = 3)]
        Chat_Guild = 3,
            
        [global::ProtoBuf.ProtoEnum(Name = @"Chat_Person", Value = 4)]
        Chat_Person = 4,
            
        [global::ProtoBuf.ProtoEnum(Name = @"Chat_Party", Value = 5)]
        Chat_Party = 5,
            
        [global::ProtoBuf.ProtoEnum(Name = @"Chat_System", Value = 6)]
        Chat_System = 6,
            
        [global::ProtoBuf.ProtoEnum(Name = @"Chat_GmNotice", Value = 7)]
        Chat_GmNotice = 7
    }
    
    /// <summary>
    /// Class_Total at 0 is the default. The other values form groups by thousands: each x000 value
    /// is followed by x110 and x120 values with the same leading digit. For example, Priest 3120
    /// divided by 1000 gives 3, the same as Magician 3000. Every value from 1000 to 3120 needs two
    /// varint bytes on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"ClassType")]
    public enum ClassType
    {
            
        [global::ProtoBuf.ProtoEnum(Name = @"Class_Total", Value = 0)]
        Class_Total = 0,
            
        [global::ProtoBuf.ProtoEnum(Name = @"Knight", Value = 1000)]
        Knight = 1000,
            
        [global::ProtoBuf.ProtoEnum(Name = @"Paladin", Value = 1110)]
        Paladin = 1110,
            
        [global::ProtoBuf.ProtoEnum(Name = @"SwordMaster", Value = 1120)]
        SwordMaster = 1120,
            
        [global::ProtoBuf.ProtoEnum(Name = @"Archer", Value = 2000)]
        Archer = 2000,
            
        [global::ProtoBuf.ProtoEnum(Name = @"Ranger", Value = 2110)]
        Ranger = 2110,
            
        [global::ProtoBuf.ProtoEnum(Name = @"BowMaster", Value = 2120)]
        BowMaster = 2120,
            
        [global::ProtoBuf.ProtoEnum(Name = @"Magician", Value = 3000)]
        Magician = 3000,
            
        [global::ProtoBuf.ProtoEnum(Name = @"Mage", Value = 3110)]
        Mage = 3110,
            
        [global::ProtoBuf.ProtoEnum(Name = @"Priest", Value = 3120)]
        Priest = 3120
    }
    
    /// <summary>
    /// This type has two members, 1 and 2, and no 0, so an unset field holds an unnamed value.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"ColosseumMonsterType")]
    public enum ColosseumMonsterType
    {
            
        [global::ProtoBuf.ProtoEnum(Name = @"ColosseumMonsterType_Crystal", Value = 1)]
        ColosseumMonsterType_Crystal = 1,
            
        [global::ProtoBuf.ProtoEnum(Name = @"ColosseumMonsterType_Normal", Value = 2)]
        ColosseumMonsterType_Normal = 2
    }
    
    /// <summary>
    /// Like the monster type above it, this has only 1 and 2, so the default 0 matches neither
    /// member.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"ColosseumRankType")]
    public enum ColosseumRankType
    {
            
        [global::ProtoBuf.ProtoEnum(Name = @"ColosseumRankType_Rank", Value = 1)]
        ColosseumRankType_Rank = 1,
            
        [global::ProtoBuf.ProtoEnum(Name = @"ColosseumRankType_Total", Value = 2)]
        ColosseumRankType_Total = 2
    }
    
    /// <summary>
    /// The three tiers ascend from Challenger at 1 through Elite to Master at 3, so numeric
    /// comparison follows that order. No member is 0, so an unset field matches no tier.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"ColosseumType")]
    public enum ColosseumType
    {
            
        [global::ProtoBuf.ProtoEnum(Name = @"ColosseumType_Challenger", Value = 1)]
        ColosseumType_Challenger = 1,
            
        [global::ProtoBuf.ProtoEnum(Name = @"ColosseumType_Elite", Value = 2)]
        ColosseumType_Elite = 2,
            
        [global::ProtoBuf.ProtoEnum(Name = @"ColosseumType_Master", Value = 3)]
        ColosseumType_Master = 3
    }
    
    [global::ProtoBuf.ProtoContract(Name = @"CostType")]
    public enum CostType
    {
            
        /// <summary>
        /// Cash is 0 and therefore the default(T) of this enum, so an unassigned cost type reads as
        /// Cash. The currencies run 0 to 12 without gaps, COST_FREE is 13, and OnlyTicket sits apart at 99, leaving
        /// 14 to 98 free.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"Cash", Value = 0)]
        Cash = 0,
            
        [global::ProtoBuf.ProtoEnum(Name = @"Gold", Value = 1)]
        Gold = 1,
            
        [global::ProtoBuf.ProtoEnum(Name = @"Ruby", Value = 2)]
        Ruby = 2,
            
        [global::ProtoBuf.ProtoEnum(Name = @"Dia", Value = 3)]
        Dia = 3,
            
        [global::ProtoBuf.ProtoEnum(Name = @"Mithril", Value = 4)]
        Mithril = 4,
            
        [global::ProtoBuf.ProtoEnum(Name = @"Achievement", Value = 5)]
        Achievement = 5,
            
        [global::ProtoBuf.ProtoEnum(Name = @"Honor", Value = 6)]
        Honor = 6,
            
        [global::ProtoBuf.ProtoEnum(Name = @"Holywater", Value = 7)]
        Holywater = 7,
            
        [global::ProtoBuf.ProtoEnum(Name = @"KingdomsCoin", Value = 8)]
        KingdomsCoin = 8,
            
        [global::ProtoBuf.ProtoEnum(Name = @"GuildMoney", Value = 9)]
        GuildMoney = 9,
            
        [global::ProtoBuf.ProtoEnum(Name = @"Mileage", Value = 10)]
        Mileage = 10,
            
        [global::ProtoBuf.ProtoEnum(Name = @"VipToken", Value = 11)]
        VipToken = 11,
            
        [global::ProtoBuf.ProtoEnum(Name = @"Darkcoin", Value = 12)]
        Darkcoin = 12,
            
        [global::ProtoBuf.ProtoEnum(Name = @"COST_FREE", Value = 13)]
        COST_FREE = 13,
            
        /// <summary>
        /// OnlyTicket stands apart from the contiguous run. C# enum casts are unchecked, so casting
        /// an int such as 50 to CostType gives an unnamed value instead of an exception, and a
        /// range check on 0 to 13 alone would exclude this member.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"OnlyTicket", Value = 99)]
        OnlyTicket = 99
    }
    
    /// <summary>
    /// The values 1, 4 and 5 are the same numbers as DungeonType's DT_GoldDungeon, DT_Story and
    /// DT_Guild, with the DTT_ prefix in place of DT_. There is no 2 or 3. If DT_Infinity (2) or
    /// DT_ChampionBridge (3) were cast to this type, the result would be an unnamed value, not
    /// DTT_None.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"DailyTicketType")]
    public enum DailyTicketType
    {
            
        [global::ProtoBuf.ProtoEnum(Name = @"DTT_None", Value = 0)]
        DTT_None = 0,
            
        [global::ProtoBuf.ProtoEnum(Name = @"DTT_GoldDungeon", Value = 1)]
        DTT_GoldDungeon = 1,
            
        [global::ProtoBuf.ProtoEnum(Name = @"DTT_Story", Value = 4)]
        DTT_Story = 4,
            
        [global::ProtoBuf.ProtoEnum(Name = @"DTT_Guild", Value = 5)]
        DTT_Guild = 5
    }
    
    /// <summary>
    /// The five outcomes run 1 to 5 with no 0, so a damage type that is never assigned is 0 and
    /// matches none of them.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"DamageType")]
    public enum DamageType
    {
            
        [global::ProtoBuf.ProtoEnum(Name = @"Hit", Value = 1)]
        Hit = 1,
            
        [global::ProtoBuf.ProtoEnum(Name = @"Miss", Value = 2)]
        Miss = 2,
            
        [global::ProtoBuf.ProtoEnum(Name = @"Critical", Value = 3)]
        Critical = 3,
            
        [global::ProtoBuf.ProtoEnum(Name = @"Buff", Value = 4)]
        Buff = 4,
            
        [global::ProtoBuf.ProtoEnum(Name = @"Heal", Value = 5)]
        Heal = 5
    }
    
    /// <summary>
    /// The two members are 1 and 2, and an unset reason is the unnamed 0.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"DungeonResultReason")]
    public enum DungeonResultReason
    {
            
        [global::ProtoBuf.ProtoEnum(Name = @"Result_TimeOver", Value = 1)]
        Result_TimeOver = 1,
            
        [global::ProtoBuf.ProtoEnum(Name = @"Result_WinorLose", Value = 2)]
        Result_WinorLose = 2
    }
    
    /// <summary>
    /// DT_None at 0 is the default. The values are contiguous from 1 to 9, and NORMAL takes 9 after
    /// DT_WorldBoss, so a new member would take 10. DailyTicketType reuses 1, 4 and 5 from this
    /// list.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"DungeonType")]
    public enum DungeonType
    {
            
        [global::ProtoBuf.ProtoEnum(Name = @"DT_None", Value = 0)]
        DT_None = 0,
            
        [global::ProtoBuf.ProtoEnum(Name = @"DT_GoldDungeon", Value = 1)]
        DT_GoldDungeon = 1,
            
        [global::ProtoBuf.ProtoEnum(Name = @"DT_Infinity", Value = 2)]
        DT_Infinity = 2,
            
        [global::ProtoBuf.ProtoEnum(Name = @"DT_ChampionBridge", Value = 3)]
        DT_ChampionBridge = 3,
            
        [global::ProtoBuf.ProtoEnum(Name = @"DT_Story", Value = 4)]
        DT_Story = 4,
            
        [global::ProtoBuf.ProtoEnum(Name = @"DT_Guild", Value = 5)]
        DT_Guild = 5,
            
        [global::ProtoBuf.ProtoEnum(Name = @"DT_Illusion", Value = 6)]
        DT_Illusion = 6,
            
        [global::ProtoBuf.ProtoEnum(Name = @"DT_GuildRaid", Value = 7)]
        DT_GuildRaid = 7,
            
        [global::ProtoBuf.ProtoEnum(Name = @"DT_WorldBoss", Value = 8)]
        DT_WorldBoss = 8,
            
        [global::ProtoBuf.ProtoEnum(Name = @"NORMAL", Value = 9)]
        NORMAL = 9
    }
    
    /// <summary>
    /// The group has two members, 1 and 2, and no 0, so default(T) is not a named group.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"EllaBlessGroup")]
    public enum EllaBlessGroup
    {
            
        [global::ProtoBuf.ProtoEnum(Name = @"EllaBlessGroup_Percent", Value = 1)]
        EllaBlessGroup_Percent = 1,
            
        [global::ProtoBuf.ProtoEnum(Name = @"EllaBlessGroup_Time", Value = 2)]
        EllaBlessGroup_Time = 2
    }
    
    /// <summary>
    /// The three bless kinds are 1 to 3 with no 0. An unset value matches neither gold, item drop
    /// nor exp.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"EllaBlessType")]
    public enum EllaBlessType
    {
            
        [global::ProtoBuf.ProtoEnum(Name = @"EllaBlessType_Gold", Value = 1)]
        EllaBlessType_Gold = 1,
            
        [global::ProtoBuf.ProtoEnum(Name = @"EllaBlessType_Item_Drop", Value = 2)]
        EllaBlessType_Item_Drop = 2,
            
        [global::ProtoBuf.ProtoEnum(Name = @"EllaBlessType_Exp", Value = 3)]
        EllaBlessType_Exp = 3
    }
    
    /// <summary>
    /// Each slot number is the EquipType number times ten plus one. For example, Weapon 1 becomes
    /// 11, Cloak matches Cape 7 as 71, and Belt 11 becomes 111. Multi-slot kinds fill consecutive
    /// numbers after that base: Ring 10 gives 101 to 104, and Earring 12 gives 121 and 122. No slot
    /// sits in the 140s for Costume 14. The largest value, 122, is below 128, so every slot takes
    /// one varint byte.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"EquipSlot")]
    public enum EquipSlot
    {
            
        [global::ProtoBuf.ProtoEnum(Name = @"ESlot_Empty", Value = 0)]
        ESlot_Empty = 0,
            
        [global::ProtoBuf.ProtoEnum(Name = @"ESlot_Weapon", Value = 11)]
        ESlot_Weapon = 11,
            
        [global::ProtoBuf.ProtoEnum(Name = @"ESlot_SubWeapon", Value = 21)]
        ESlot_SubWeapon = 21,
            
        [global::ProtoBuf.ProtoEnum(Name = @"ESlot_Helmet", Value = 31)]
        ESlot_Helmet = 31,
            
        [global::ProtoBuf.ProtoEnum(Name = @"ESlot_Armor", Value = 41)]
        ESlot_Armor = 41,
            
        [global::ProtoBuf.ProtoEnum(Name = @"ESlot_Pants", Value = 51)]
        ESlot_Pants = 51,
            
        [global::ProtoBuf.ProtoEnum(Name = @"ESlot_Gloves", Value = 61)]
        ESlot_Gloves = 61,
            
        [global::ProtoBuf.ProtoEnum(Name = @"ESlot_Cloak", Value = 71)]
        ESlot_Cloak = 71,
            
        [global::ProtoBuf.ProtoEnum(Name = @"ESlot_Shoes", Value = 81)]
        ESlot_Shoes = 81,
            
        [global::ProtoBuf.ProtoEnum(Name = @"ESlot_Necklace", Value = 91)]
        ESlot_Necklace = 91,
            
        [global::ProtoBuf.ProtoEnum(Name = @"ESlot_Ring1", Value = 101)]
        ESlot_Ring1 = 101,
            
        [global::ProtoBuf.ProtoEnum(Name = @"ESlot_Ring2", Value = 102)]
        ESlot_Ring2 = 102,
            
        [global::ProtoBuf.ProtoEnum(Name = @"ESlot_Ring3", Value = 103)]
        ESlot_Ring3 = 103,
            
        [global::ProtoBuf.ProtoEnum(Name = @"ESlot_Ring4", Value = 104)]
        ESlot_Ring4 = 104,
            
        [global::ProtoBuf.ProtoEnum(Name = @"ESlot_Belt", Value = 111)]
        ESlot_Belt = 111,
            
        [global::ProtoBuf.ProtoEnum(Name = @"ESlot_Earring1", Value = 121)]
        ESlot_Earring1 = 121,
            
        [global::ProtoBuf.ProtoEnum(Name = @"ESlot_Earring2", Value = 122)]
        ESlot_Earring2 = 122
    }
    
    /// <summary>
    /// EquipNone at 0 is the default. The kinds run contiguously from 1 to 12, 13 is skipped, and
    /// Costume takes 14. The names Cape and ESlot_Cloak differ, but their numbers, 7 and 71, follow
    /// the same pattern as the other slots.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"EquipType")]
    public enum EquipType
    {
            
        [global::ProtoBuf.ProtoEnum(Name = @"EquipNone", Value = 0)]
        EquipNone = 0,
            
        [global::ProtoBuf.ProtoEnum(Name = @"Weapon", Value = 1)]
        Weapon = 1,
            
        [global::ProtoBuf.ProtoEnum(Name = @"SubWeapon", Value = 2)]
        SubWeapon = 2,
            
        [global::ProtoBuf.ProtoEnum(Name = @"Helmet", Value = 3)]
        Helmet = 3,
            
        [global::ProtoBuf.ProtoEnum(Name = @"Armor", Value = 4)]
        Armor = 4,
            
        [global::ProtoBuf.ProtoEnum(Name = @"Pants", Value = 5)]
        Pants = 5,
            
        [global::ProtoBuf.ProtoEnum(Name = @"Gloves", Value = 6)]
        Gloves = 6,
            
        [global::ProtoBuf.ProtoEnum(Name = @"Cape", Value = 7)]
        Cape = 7,
            
        [global::ProtoBuf.ProtoEnum(Name = @"Shoes", Value = 8)]
        Shoes = 8,
            
        [global::ProtoBuf.ProtoEnum(Name = @"Necklace", Value = 9)]
        Necklace = 9,
            
        [global::ProtoBuf.ProtoEnum(Name = @"Ring", Value = 10)]
        Ring = 10,
            
        [global::ProtoBuf.ProtoEnum(Name = @"Belt", Value = 11)]
        Belt = 11,
            
        [global::ProtoBuf.ProtoEnum(Name = @"Earring", Value = 12)]
        Earring = 12,
            
        [global::ProtoBuf.ProtoEnum(Name = @"Costume", Value = 14)]
        Costume = 14
    }
    
    /// <summary>
    /// EH_Register at 0 is the default, so an exchange history entry whose type is never set reads
    /// as a registration.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"ExchangeHistoryType")]
    public enum ExchangeHistoryType
    {
            
        [global::ProtoBuf.ProtoEnum(Name = @"EH_Register", Value = 0)]
        EH_Register = 0,
            
        [global::ProtoBuf.ProtoEnum(Name = @"EH_Buy", Value = 1)]
        EH_Buy = 1,
            
        [global::ProtoBuf.ProtoEnum(Name = @"EH_Sold", Value = 2)]
        EH_Sold = 2,
            
        [global::ProtoBuf.ProtoEnum(Name = @"EH_Recovery", Value = 3)]
        EH_Recovery = 3
    }
    
    /// <summary>
    /// Bundle and division are 1 and 2. Because neither is 0, the default value is distinguishable
    /// from both.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"ExchangeType")]
    public enum ExchangeType
    {
            
        [global::ProtoBuf.ProtoEnum(Name = @"Exchange_Bundle", Value = 1)]
        Exchange_Bundle = 1,
            
        [global::ProtoBuf.ProtoEnum(Name = @"Exchange_Division", Value = 2)]
        Exchange_Division = 2
    }
    
    /// <summary>
    /// This type has a single member at 1. default(T) is 0, which is not Growth_Level, so an unset
    /// field is not a level growth.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GrowthType")]
    public enum GrowthType
    {
            
        [global::ProtoBuf.ProtoEnum(Name = @"Growth_Level", Value = 1)]
        Growth_Level = 1
    }
    
    /// <summary>
    /// None is 2, not 0, while Automatic holds 0. An accept case that is never assigned therefore
    /// reads as Automatic, not None, and code that tests for None will not catch an unset field.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GuildAcceptCaseType")]
    public enum GuildAcceptCaseType
    {
            
        [global::ProtoBuf.ProtoEnum(Name = @"Automatic", Value = 0)]
        Automatic = 0,
            
        [global::ProtoBuf.ProtoEnum(Name = @"Manual", Value = 1)]
        Manual = 1,

        [global::ProtoBuf.ProtoEnum(Name = @"None", Value = 2)]
        None = 2
    }
    
    /// <summary>
    /// BreakeUp holds 0 and is the default, so an unset activity state reads as BreakeUp, not
    /// Activity.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GuildActivityType")]
    public enum GuildActivityType
    {
            
        [global::ProtoBuf.ProtoEnum(Name = @"BreakeUp", Value = 0)]
        BreakeUp = 0,
            
        [global::ProtoBuf.ProtoEnum(Name = @"Activity", Value = 1)]
        Activity = 1,
            
        [global::ProtoBuf.ProtoEnum(Name = @"Suspension", Value = 2)]
        Suspension = 2
    }
    
    /// <summary>
    /// The four doors are 1 to 4 with no 0, so an unset door matches no direction.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GuildDungeonDoorType")]
    public enum GuildDungeonDoorType
    {
            
        [global::ProtoBuf.ProtoEnum(Name = @"DoorType_East", Value = 1)]
        DoorType_East = 1,
            
        [global::ProtoBuf.ProtoEnum(Name = @"DoorType_West", Value = 2)]
        DoorType_West = 2,
            
        [global::ProtoBuf.ProtoEnum(Name = @"DoorType_South", Value = 3)]
        DoorType_South = 3,
            
        [global::ProtoBuf.ProtoEnum(Name = @"DoorType_North", Value = 4)]
        DoorType_North = 4
    }
    
    /// <summary>
    /// The history ids run 1 to 12 without gaps and none is 0. A new id appended after
    /// GHistory_Take_Master would take 13.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GuildHistoryId")]
    public enum GuildHistoryId
    {
            
        [global::ProtoBuf.ProtoEnum(Name = @"GHistory_GuildLvUp", Value = 1)]
        GHistory_GuildLvUp = 1,
            
        [global::ProtoBuf.ProtoEnum(Name = @"GHistory_Join", Value = 2)]
        GHistory_Join = 2,
            
        [global::ProtoBuf.ProtoEnum(Name = @"GHistory_Out", Value = 3)]
        GHistory_Out = 3,
            
        [global::ProtoBuf.ProtoEnum(Name = @"GHistory_Position_Change", Value = 4)]
        GHistory_Position_Change = 4,
            
        [global::ProtoBuf.ProtoEnum(Name = @"GHistory_BuffLv", Value = 5)]
        GHistory_BuffLv = 5,
            
        [global::ProtoBuf.ProtoEnum(Name = @"GHistory_Donation", Value = 6)]
        GHistory_Donation = 6,
            
        [global::ProtoBuf.ProtoEnum(Name = @"GHistory_Achievement", Value = 7)]
        GHistory_Achievement = 7,
            
        [global::ProtoBuf.ProtoEnum(Name = @"GHistory_Create", Value = 8)]
        GHistory_Create = 8,
            
        [global::ProtoBuf.ProtoEnum(Name = @"GHistory_GoldenBell", Value = 9)]
        GHistory_GoldenBell = 9,
            
        [global::ProtoBuf.ProtoEnum(Name = @"GHistory_MemberNickChange", Value = 10)]
        GHistory_MemberNickChange = 10,
            
        [global::ProtoBuf.ProtoEnum(Name = @"GHistory_OrderOut", Value = 11)]
        GHistory_OrderOut = 11,
            
        [global::ProtoBuf.ProtoEnum(Name = @"GHistory_Take_Master", Value = 12)]
        GHistory_Take_Master = 12
    }
    
    /// <summary>
    /// The three categories, 1 to 3, are a separate, coarser set from GuildHistoryId. This file
    /// does not map one onto the other.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GuildHistoryType")]
    public enum GuildHistoryType
    {
            
        [global::ProtoBuf.ProtoEnum(Name = @"GHistoryType_Grow", Value = 1)]
        GHistoryType_Grow = 1,
            
        [global::ProtoBuf.ProtoEnum(Name = @"GHistoryType_Donation", Value = 2)]
        GHistoryType_Donation = 2,
            
        [global::ProtoBuf.ProtoEnum(Name = @"GHistoryType_Active", Value = 3)]
        GHistoryType_Active = 3
    }
    
    /// <summary>
    /// The values are contiguous from 1 to 6. GuildManagement_Create uses a different prefix from
    /// the other members but continues the same numbering.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GuildManagementType")]
    public enum GuildManagementType
    {
            
        [global::ProtoBuf.ProtoEnum(Name = @"ManagementType_Join", Value = 1)]
        ManagementType_Join = 1,
            
        [global::ProtoBuf.ProtoEnum(Name = @"ManagementType_Reject", Value = 2)]
        ManagementType_Reject = 2,
            
        [global::ProtoBuf.ProtoEnum(Name = @"ManagementType_OderOut", Value = 3)]
        ManagementType_OderOut = 3,
            
        [global::ProtoBuf.ProtoEnum(Name = @"ManagementType_Delete", Value = 4)]
        ManagementType_Delete = 4,
            
        [global::ProtoBuf.ProtoEnum(Name = @"ManagementType_Leave", Value = 5)]
        ManagementType_Leave = 5,
            
        [global::ProtoBuf.ProtoEnum(Name = @"GuildManagement_Create", Value = 6)]
        GuildManagement_Create = 6
    }
    
    /// <summary>
    /// The two members, In and Out, are 1 and 2, and default(T) 0 matches neither.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GuildMemberUpdateType")]
    public enum GuildMemberUpdateType
    {
            
        [global::ProtoBuf.ProtoEnum(Name = @"MemberUpdateType_In", Value = 1)]
        MemberUpdateType_In = 1,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MemberUpdateType_Out", Value = 2)]
        MemberUpdateType_Out = 2
    }
    
    /// <summary>
    /// Select, Add, Update and Delete take 1 to 4 in that order, and there is no 0.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GuildNoticeBoardType")]
    public enum GuildNoticeBoardType
    {
            
        [global::ProtoBuf.ProtoEnum(Name = @"GuildBoardType_Select", Value = 1)]
        GuildBoardType_Select = 1,
            
        [global::ProtoBuf.ProtoEnum(Name = @"GuildBoardType_Add", Value = 2)]
        GuildBoardType_Add = 2,
            
        [global::ProtoBuf.ProtoEnum(Name = @"GuildBoardType_Update", Value = 3)]
        GuildBoardType_Update = 3,
            
        [global::ProtoBuf.ProtoEnum(Name = @"GuildBoardType_Delete", Value = 4)]
        GuildBoardType_Delete = 4
    }
    
    /// <summary>
    /// The seventeen check kinds are numbered 1 to 17 without gaps. Member names such as
    /// CheckType_Joing and CheckType_Achivement are the names written on the schema, so renaming
    /// them in C# would change the ProtoEnum name unless the attribute is kept.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GuildPositionCheckType")]
    public enum GuildPositionCheckType
    {
            
        [global::ProtoBuf.ProtoEnum(Name = @"CheckType_Attendance", Value = 1)]
        CheckType_Attendance = 1,
            
        [global::ProtoBuf.ProtoEnum(Name = @"CheckType_Donation", Value = 2)]
        CheckType_Donation = 2,
            
        [global::ProtoBuf.ProtoEnum(Name = @"CheckType_BuffBuy", Value = 3)]
        CheckType_BuffBuy = 3,
            
        [global::ProtoBuf.ProtoEnum(Name = @"CheckType_BuffLevelup", Value = 4)]
        CheckType_BuffLevelup = 4,
            
        [global::ProtoBuf.ProtoEnum(Name = @"CheckType_Achivement", Value = 5)]
        CheckType_Achivement = 5,
            
        [global::ProtoBuf.ProtoEnum(Name = @"CheckType_Shop", Value = 6)]
        CheckType_Shop = 6,
            
        [global::ProtoBuf.ProtoEnum(Name = @"CheckType_Notice", Value = 7)]
        CheckType_Notice = 7,
            
        [global::ProtoBuf.ProtoEnum(Name = @"CheckType_BoardReading", Value = 8)]
        CheckType_BoardReading = 8,
            
        [global::ProtoBuf.ProtoEnum(Name = @"CheckType_BoardWriting", Value = 9)]
        CheckType_BoardWriting = 9,
            
        [global::ProtoBuf.ProtoEnum(Name = @"CheckType_Joing", Value = 10)]
        CheckType_Joing = 10,
            
        [global::ProtoBuf.ProtoEnum(Name = @"CheckType_PositionChange", Value = 11)]
        CheckType_PositionChange = 11,
            
        [global::ProtoBuf.ProtoEnum(Name = @"CheckType_PositionchangeValue", Value = 12)]
        CheckType_PositionchangeValue = 12,
            
        [global::ProtoBuf.ProtoEnum(Name = @"CheckType_OrderOut", Value = 13)]
        CheckType_OrderOut = 13,
            
        [global::ProtoBuf.ProtoEnum(Name = @"CheckType_LvUp", Value = 14)]
        CheckType_LvUp = 14,
            
        [global::ProtoBuf.ProtoEnum(Name = @"CheckType_CheckJoinUpdate", Value = 15)]
        CheckType_CheckJoinUpdate = 15,
            
        [global::ProtoBuf.ProtoEnum(Name = @"CheckType_IconChange", Value = 16)]
        CheckType_IconChange = 16,
            
        [global::ProtoBuf.ProtoEnum(Name = @"CheckType_GuildWarProclaim", Value = 17)]
        CheckType_GuildWarProclaim = 17
    }
    
    /// <summary>
    /// The positions ascend from NotMember at 0 through StandByJoin, GeneralMember, EliteMember and
    /// SecondMaster to Master at 5. Numeric comparison follows that rank order, and an unset
    /// position reads as NotMember.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GuildPositionType")]
    public enum GuildPositionType
    {
            
        [global::ProtoBuf.ProtoEnum(Name = @"NotMember", Value = 0)]
        NotMember = 0,
            
        [global::ProtoBuf.ProtoEnum(Name = @"StandByJoin", Value = 1)]
        StandByJoin = 1,
            
        [global::ProtoBuf.ProtoEnum(Name = @"GeneralMember", Value = 2)]
        GeneralMember = 2,
            
        [global::ProtoBuf.ProtoEnum(Name = @"EliteMember", Value = 3)]
        EliteMember = 3,
            
        [global::ProtoBuf.ProtoEnum(Name = @"SecondMaster", Value = 4)]
        SecondMaster = 4,
            
        [global::ProtoBuf.ProtoEnum(Name = @"Master", Value = 5)]
        Master = 5
    }
    
    /// <summary>
    /// IAPDetail_Success is 0 and thus default(T), so a result that is never assigned reads as
    /// success. The members are not declared in numeric order, but Enum.GetValues returns them
    /// sorted by value: 0, 1, 2, 3, 100, 112, 113, 200, 9113. The 100 and 200 values equal
    /// Payment_State_Complete and Payment_State_Refund in CashPaymentStateType.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"IAPDetail")]
    public enum IAPDetail
    {
            
        [global::ProtoBuf.ProtoEnum(Name = @"IAPDetail_Success", Value = 0)]
        IAPDetail_Success = 0,
            
        [global::ProtoBuf.ProtoEnum(Name = @"IAPDetail_Purchased", Value = 1)]
        IAPDetail_Purchased = 1,
            
        [global::ProtoBuf.ProtoEnum(Name = @"IAPDetail_Cancelled", Value = 2)]
        IAPDetail_Cancelled = 2,
            
        [global::ProtoBuf.ProtoEnum(Name = @"IAPDetail_CuidNotMatch", Value = 3)]
        IAPDetail_CuidNotMatch = 3,
            
        /// <summary>
        /// These two are declared before IAPDetail_Already_Give but carry larger numbers, 112 and
        /// 113. Declaration order has no effect on the wire value.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"IAPDetail_GameServer_NotExist_StoreId", Value = 112)]
        IAPDetail_GameServer_NotExist_StoreId = 112,
            
        [global::ProtoBuf.ProtoEnum(Name = @"IAPDetail_GameServer_Store_Fail", Value = 113)]
        IAPDetail_GameServer_Store_Fail = 113,
            
        [global::ProtoBuf.ProtoEnum(Name = @"IAPDetail_Already_Give", Value = 100)]
        IAPDetail_Already_Give = 100,
            
        [global::ProtoBuf.ProtoEnum(Name = @"IAPDetail_Already_Refund", Value = 200)]
        IAPDetail_Already_Refund = 200,
            
        /// <summary>
        /// 9113 is the largest value in this file. It is still below 16384, so it fits in two
        /// varint bytes.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"IAPDetail_IAP_Txid_Fail", Value = 9113)]
        IAPDetail_IAP_Txid_Fail = 9113
    }
    
    /// <summary>
    /// The two store kinds are 1 and 2 with no 0, so an unset store type is neither.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"IAPStoreType")]
    public enum IAPStoreType
    {
            
        [global::ProtoBuf.ProtoEnum(Name = @"IAPStoreType_OneStore", Value = 1)]
        IAPStoreType_OneStore = 1,
            
        [global::ProtoBuf.ProtoEnum(Name = @"IAPStoreType_Google", Value = 2)]
        IAPStoreType_Google = 2
    }
    
    /// <summary>
    /// Infinity_Mode_Normal at 0 is the default, and the other modes follow contiguously from 1 to
    /// 4.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"InfinityDungeonModeType")]
    public enum InfinityDungeonModeType
    {
            
        [global::ProtoBuf.ProtoEnum(Name = @"Infinity_Mode_Normal", Value = 0)]
        Infinity_Mode_Normal = 0,
            
        [global::ProtoBuf.ProtoEnum(Name = @"Infinity_Mode_Boss", Value = 1)]
        Infinity_Mode_Boss = 1,
            
        [global::ProtoBuf.ProtoEnum(Name = @"Infinity_Mode_Pick", Value = 2)]
        Infinity_Mode_Pick = 2,
            
        [global::ProtoBuf.ProtoEnum(Name = @"Infinity_Mode_Order", Value = 3)]
        Infinity_Mode_Order = 3,
            
        [global::ProtoBuf.ProtoEnum(Name = @"Infinity_Mode_AvoidBomb", Value = 4)]
        Infinity_Mode_AvoidBomb = 4
    }
    
    /// <summary>
    /// This type has a single member at 1, so the default 0 is an unnamed value rather than Ella.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"ItemETCType")]
    public enum ItemETCType
    {
            
        [global::ProtoBuf.ProtoEnum(Name = @"Ella", Value = 1)]
        Ella = 1
    }
    
}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
