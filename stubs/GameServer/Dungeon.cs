// Stand-in for the game's servers: the replies about dungeons, PvP, world boss, fields and combat.
using System.Collections.Generic;
using Fun;

public partial class Game
{
    /// <summary>The replies to a request about dungeons, PvP, world boss, fields and combat, or null where the generic reply serves.</summary>
    IEnumerable<(MessageType, object)> DungeonReply(Account account, MessageType type, object req)
    {
        switch (type)
        {
            default:
                return null;
        }
    }
}
