/*
 * Defines the protobuf-net enum contracts for skill, stage, stat, store-buff, ticket, item-use and
 * VIP-buff categories, so these values travel as integers in serialized messages. Each
 * ProtoContract attribute fixes an enum's schema name. Each ProtoEnum attribute pins a member's
 * schema name and wire number, and here every wire number equals the member's C# constant. The
 * file holds no methods or shared state; these types only set which values message fields of these
 * types can carry.
 */
using ProtoBuf;
namespace landario 
{
    /// <summary>
    /// SkillType_None takes zero, so an unset field of this type, which defaults to zero in C#,
    /// reads as no skill rather than as a real skill kind.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"SkillType")]
    public enum SkillType
    {
            
        /// <summary>
        /// The Value in the attribute must stay equal to the C# constant; changing only one of them
        /// makes the wire number and the in-code value disagree for messages exchanged with other
        /// peers.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"SkillType_None", Value=0)]
        SkillType_None = 0,
            
        [global::ProtoBuf.ProtoEnum(Name=@"ST_Cast", Value=1)]
        ST_Cast = 1,
            
        [global::ProtoBuf.ProtoEnum(Name=@"ST_Projectile", Value=2)]
        ST_Projectile = 2,
            
        [global::ProtoBuf.ProtoEnum(Name=@"ST_Buff", Value=3)]
        ST_Buff = 3,
            
        [global::ProtoBuf.ProtoEnum(Name=@"ST_Heal", Value=4)]
        ST_Heal = 4,
            
        [global::ProtoBuf.ProtoEnum(Name=@"ST_FromSky", Value=5)]
        ST_FromSky = 5,
            
        [global::ProtoBuf.ProtoEnum(Name=@"ST_Provoke", Value=6)]
        ST_Provoke = 6,
            
        [global::ProtoBuf.ProtoEnum(Name=@"ST_AddMP", Value=7)]
        ST_AddMP = 7
    }
  
    /// <summary>
    /// StageType follows the same zero-as-none pattern as SkillType, so StageType_None is what a
    /// newly constructed value holds.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"StageType")]
    public enum StageType
    {
            
        [global::ProtoBuf.ProtoEnum(Name=@"StageType_None", Value=0)]
        StageType_None = 0,
            
        [global::ProtoBuf.ProtoEnum(Name=@"StageType_Single", Value=1)]
        StageType_Single = 1,
            
        [global::ProtoBuf.ProtoEnum(Name=@"StageType_Multi", Value=2)]
        StageType_Multi = 2,
            
        [global::ProtoBuf.ProtoEnum(Name=@"StageType_Town", Value=3)]
        StageType_Town = 3
    }
  
    /// <summary>
    /// Here the schema names drop the prefix from Str through Mp, and only the zero member keeps
    /// Stat_. Renaming a ProtoEnum Name changes the schema name, but binary protobuf data carries
    /// only the number, so existing encoded messages still decode.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"StatType")]
    public enum StatType
    {
            
        [global::ProtoBuf.ProtoEnum(Name=@"Stat_None", Value=0)]
        Stat_None = 0,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Str", Value=1)]
        Str = 1,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Dex", Value=2)]
        Dex = 2,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Con", Value=3)]
        Con = 3,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Wiz", Value=4)]
        Wiz = 4,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Int", Value=5)]
        Int = 5,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Hp", Value=6)]
        Hp = 6,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Mp", Value=7)]
        Mp = 7
    }
  
    /// <summary>
    /// Numbering starts at 1 with no zero member, so default(StoreBuffType) is 0, which matches no
    /// named member. Code reading an unset field of this type should not assume the value names a
    /// buff.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"StoreBuffType")]
    public enum StoreBuffType
    {
            
        [global::ProtoBuf.ProtoEnum(Name=@"StoreBuffType_Pet", Value=1)]
        StoreBuffType_Pet = 1,
            
        [global::ProtoBuf.ProtoEnum(Name=@"StoreBuffType_Monthly", Value=2)]
        StoreBuffType_Monthly = 2,
            
        [global::ProtoBuf.ProtoEnum(Name=@"StoreBuffType_VIP", Value=3)]
        StoreBuffType_VIP = 3
    }
  
    /// <summary>
    /// Like StoreBuffType, this enum starts at 1 with no zero member; the eight ticket kinds take
    /// numbers 1 through 8 with no gaps.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"TicketType")]
    public enum TicketType
    {
            
        [global::ProtoBuf.ProtoEnum(Name=@"Abyss_Ticket", Value=1)]
        Abyss_Ticket = 1,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Colosseum_Ticket", Value=2)]
        Colosseum_Ticket = 2,
            
        [global::ProtoBuf.ProtoEnum(Name=@"GoldDungeon_Ticket", Value=3)]
        GoldDungeon_Ticket = 3,
            
        [global::ProtoBuf.ProtoEnum(Name=@"ChampionBridge_Ticket", Value=4)]
        ChampionBridge_Ticket = 4,
            
        [global::ProtoBuf.ProtoEnum(Name=@"StoryDungeon_Ticket", Value=5)]
        StoryDungeon_Ticket = 5,
            
        [global::ProtoBuf.ProtoEnum(Name=@"GuildDungeon_Ticket", Value=6)]
        GuildDungeon_Ticket = 6,
            
        [global::ProtoBuf.ProtoEnum(Name=@"IllusionDungeon_Ticket", Value=7)]
        IllusionDungeon_Ticket = 7,
            
        [global::ProtoBuf.ProtoEnum(Name=@"BlizzardField_Ticket", Value=8)]
        BlizzardField_Ticket = 8
    }
  
    /// <summary>
    /// Numbers here are grouped rather than contiguous: 1 to 11 with 4 left unused, the alchemy
    /// potions at 51 to 55, and the alchemy scroll at 101. A new member needs a number not already
    /// taken, because reusing one would make two names share one wire number.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"UseItemType")]
    public enum UseItemType
    {
            
        [global::ProtoBuf.ProtoEnum(Name=@"UIT_Potion_Hp", Value=1)]
        UIT_Potion_Hp = 1,
            
        [global::ProtoBuf.ProtoEnum(Name=@"UIT_Potion_Speed", Value=2)]
        UIT_Potion_Speed = 2,
            
        [global::ProtoBuf.ProtoEnum(Name=@"UIT_Potion_Transform", Value=3)]
        UIT_Potion_Transform = 3,
            
        [global::ProtoBuf.ProtoEnum(Name=@"UIT_Item_EllaBless", Value=5)]
        UIT_Item_EllaBless = 5,
            
        [global::ProtoBuf.ProtoEnum(Name=@"UIT_Make_Design", Value=6)]
        UIT_Make_Design = 6,
            
        [global::ProtoBuf.ProtoEnum(Name=@"UIT_Nickname_Change", Value=7)]
        UIT_Nickname_Change = 7,
            
        [global::ProtoBuf.ProtoEnum(Name=@"UIT_Guildname_Change", Value=8)]
        UIT_Guildname_Change = 8,
            
        [global::ProtoBuf.ProtoEnum(Name=@"UIT_Quest_Scroll", Value=9)]
        UIT_Quest_Scroll = 9,
            
        [global::ProtoBuf.ProtoEnum(Name=@"UIT_Darkcoin_Quest_Scroll", Value=10)]
        UIT_Darkcoin_Quest_Scroll = 10,
            
        [global::ProtoBuf.ProtoEnum(Name=@"UIT_Pet_Item", Value=11)]
        UIT_Pet_Item = 11,
            
        /// <summary>
        /// The alchemy potion range begins at 51, well apart from the plain item range that ends at
        /// 11.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"UIT_Alchemy_Potion_Hp", Value=51)]
        UIT_Alchemy_Potion_Hp = 51,
            
        [global::ProtoBuf.ProtoEnum(Name=@"UIT_Alchemy_Potion_Defence", Value=52)]
        UIT_Alchemy_Potion_Defence = 52,
            
        [global::ProtoBuf.ProtoEnum(Name=@"UIT_Alchemy_Potion_Atk", Value=53)]
        UIT_Alchemy_Potion_Atk = 53,
            
        [global::ProtoBuf.ProtoEnum(Name=@"UIT_Alchemy_Potion_Speed", Value=54)]
        UIT_Alchemy_Potion_Speed = 54,
            
        [global::ProtoBuf.ProtoEnum(Name=@"UIT_Alchemy_Potion_Mp", Value=55)]
        UIT_Alchemy_Potion_Mp = 55,
            
        /// <summary>
        /// The alchemy scroll stands alone at 101, outside both the plain range and the alchemy
        /// potion range.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"UIT_Alchemy_Scroll", Value=101)]
        UIT_Alchemy_Scroll = 101
    }
  
    /// <summary>
    /// Like the other buff and ticket enums, VipBuffType starts at 1, so a zero value names no VIP
    /// buff group.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"VipBuffType")]
    public enum VipBuffType
    {
            
        [global::ProtoBuf.ProtoEnum(Name=@"VIP_Buff_Group_Item_Drop", Value=1)]
        VIP_Buff_Group_Item_Drop = 1,
            
        [global::ProtoBuf.ProtoEnum(Name=@"VIP_Buff_Group_Gold", Value=2)]
        VIP_Buff_Group_Gold = 2,
            
        [global::ProtoBuf.ProtoEnum(Name=@"VIP_Buff_Group_Exp", Value=3)]
        VIP_Buff_Group_Exp = 3,
            
        [global::ProtoBuf.ProtoEnum(Name=@"VIP_Buff_Group_Mithril", Value=4)]
        VIP_Buff_Group_Mithril = 4,
            
        [global::ProtoBuf.ProtoEnum(Name=@"VIP_Buff_Group_Enchant", Value=5)]
        VIP_Buff_Group_Enchant = 5
    }
}
