/// <summary>
/// Scene state of the guild raid (GO_GUILD_RAID).
/// </summary>
public class GuildRaidState : GameModeState
{
    public override void OnEnter(System.Action callback)
    {
        SceneName = "GuildRaid";
        GameInfoName = "GuildRaidGameinfo";
        base.OnEnter(callback);
    }
}
