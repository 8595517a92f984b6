/// <summary>
/// Scene state of the guild dungeon (GO_GUILD_DUNGEON).
/// </summary>
public class GuildDungeonState : GameModeState
{
    public static uint SelectStageIdx;

    public override void OnEnter(System.Action callback)
    {
        SceneName = "GuildDungeon";
        GameInfoName = "GuildDungeonGameInfo";
        base.OnEnter(callback);
    }
}
