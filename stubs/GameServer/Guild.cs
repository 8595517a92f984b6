// Stand-in for the game's servers: the replies about guilds.
using System.Collections.Generic;
using Fun;

public partial class Game
{
    /// <summary>The replies to a request about guilds, or null where the generic reply serves.</summary>
    IEnumerable<(MessageType, object)> GuildReply(Account account, MessageType type, object req)
    {
        switch (type)
        {
            default:
                return null;
        }
    }
}
