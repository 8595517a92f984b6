// Stand-in for the game's servers: the replies about the store, purchases and VIP.
using System.Collections.Generic;
using Fun;

public partial class Game
{
    /// <summary>The replies to a request about the store, purchases and VIP, or null where the generic reply serves.</summary>
    IEnumerable<(MessageType, object)> StoreReply(Account account, MessageType type, object req)
    {
        switch (type)
        {
            default:
                return null;
        }
    }
}
