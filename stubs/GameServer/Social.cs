// Stand-in for the game's servers: the replies about chat, whispers, blocks, friends, party and character jobs.
using System.Collections.Generic;
using Fun;

public partial class Game
{
    /// <summary>The replies to a request about chat, whispers, blocks, friends, party and character jobs, or null where the generic reply serves.</summary>
    IEnumerable<(MessageType, object)> SocialReply(Account account, MessageType type, object req)
    {
        switch (type)
        {
            default:
                return null;
        }
    }
}
