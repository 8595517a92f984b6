/// <summary>
/// Team ids of the two sides of a team battle (Unit.TeamID): the own side is 0.
/// </summary>
public static class Team
{
    public static class TYPE
    {
        public const byte BLUE = 0;
        public const byte RED = 1;
    }
}

/// <summary>
/// Unit type of player characters (the main player's kind), as Unit.Init gives them.
/// </summary>
public static class MainUnit
{
    public const eUnitType MAIN_MINE = eUnitType.None;
}

public static class RoleData
{
    public static class ROLE_TYPE
    {
        /// <summary>
        /// Unit type of a player character.
        /// </summary>
        public const eUnitType CHARACTER = eUnitType.None;
    }
}

public static class Value
{
    public static class ItemEquipType
    {
        /// <summary>
        /// Mount slot of equipment that is not worn.
        /// </summary>
        public const eEquipMountSlot SLOT_NONE = eEquipMountSlot.Empty;
    }
}

public static class NetDefineGuild
{
    /// <summary>
    /// Guild ranks, numbered as landario.GuildPositionType: the raid ranking counts every full
    /// member (general member and up), not those waiting to join.
    /// </summary>
    public enum GUILD_POSITION
    {
        GUILD_POSITION_RAIDLEADER = (int)landario.GuildPositionType.GeneralMember,
    }
}

public static class BattlePublicData
{
    /// <summary>
    /// Item type of a reward; equipment has the item type of equipment.
    /// </summary>
    public enum eBattleDropType
    {
        BattleDrop_Equipment = (int)eItemType.Equip,
    }
}
