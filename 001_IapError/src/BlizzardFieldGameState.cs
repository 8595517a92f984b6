/// <summary>
/// Scene state of the blizzard field (GO_BLIZZARD_FIELD); the stage comes from the enter reply.
/// </summary>
public class BlizzardFieldGameState : GameModeState
{
    public static uint SelectStageIdx;

    public override void OnEnter(System.Action callback)
    {
        SceneName = "BlizzardField";
        GameInfoName = "BlizzardFieldGameinfo";
        base.OnEnter(callback);
    }
}
