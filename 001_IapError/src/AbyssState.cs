/// <summary>
/// Scene state of the abyss (GO_ABYSS); the stage comes from the enter reply.
/// </summary>
public class AbyssState : GameModeState
{
    public static uint SelectStageIdx;

    public override void OnEnter(System.Action callback)
    {
        SceneName = "Abyss";
        GameInfoName = "AbyssGameinfo";
        base.OnEnter(callback);
    }
}
