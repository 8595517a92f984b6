/// <summary>
/// Scene state of a multi-player field stage (GO_OPENSTAGE); callers set the stage first.
/// </summary>
public class OpenStageGameState : GameModeState
{
    public static uint SelectStageIdx;
    public static string StageName = string.Empty;

    public override void OnEnter(System.Action callback)
    {
        StageName = Immortal<LowDataMgr>.instance.GetLocale(Immortal<LowDataMgr>.instance.GetStageData(SelectStageIdx).stageName).title;
        SceneName = "OpenStage";
        GameInfoName = "OpenStageGameinfo";
        base.OnEnter(callback);
    }
}
