// Stand-in for the game's servers: the replies about mail, exchange, auction, quests, events, attendance and settings.
using System.Collections.Generic;
using Fun;

public partial class Game
{
    /// <summary>The replies to a request about mail, exchange, auction, quests, events, attendance and settings, or null where the generic reply serves.</summary>
    IEnumerable<(MessageType, object)> ContentReply(Account account, MessageType type, object req)
    {
        switch (type)
        {
            default:
                return null;
        }
    }
}
