// Stand-in for the game's servers: the replies about items, equipment, enhancement and crafting.
using System.Collections.Generic;
using Fun;

public partial class Game
{
    /// <summary>The replies to a request about items, equipment, enhancement and crafting, or null where the generic reply serves.</summary>
    IEnumerable<(MessageType, object)> ItemReply(Account account, MessageType type, object req)
    {
        switch (type)
        {
            default:
                return null;
        }
    }
}
