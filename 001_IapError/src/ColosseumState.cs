/// <summary>
/// Scene state of the real-time colosseum (GO_COLOSSEUM).
/// </summary>
public class ColosseumState : GameModeState
{
    public static uint SelectId;

    public override void OnEnter(System.Action callback)
    {
        SceneName = "Colosseum";
        GameInfoName = "ColosseumGameinfo";
        base.OnEnter(callback);
    }
}
