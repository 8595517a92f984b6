/// <summary>
/// Scene state of the arena, the champion bridge (GO_ARENA).
/// </summary>
public class ArenaState : GameModeState
{
    public override void OnEnter(System.Action callback)
    {
        SceneName = "Arena";
        GameInfoName = "ArenaGameinfo";
        base.OnEnter(callback);
    }
}
