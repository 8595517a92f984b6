/// <summary>
/// Scene state of a single-player stage (GO_GAME); callers set the stage first.
/// </summary>
public class SingleGameState : GameModeState
{
    public static uint SelectStageIdx;
    public static string StageName = string.Empty;

    public override void OnEnter(System.Action callback)
    {
        StageName = Immortal<LowDataMgr>.instance.GetLocale(Immortal<LowDataMgr>.instance.GetStageData(SelectStageIdx).stageName).title;
        SceneName = "SingleStage";
        GameInfoName = "SingleGameinfo";
        base.OnEnter(callback);
    }
}
