/// <summary>
/// Scene state of the infinite dungeon (GO_INFINITE_DUNGEON).
/// </summary>
public class InfiniteDungeonState : GameModeState
{
    public static uint SelectStageIdx;

    public override void OnEnter(System.Action callback)
    {
        SceneName = "InfiniteDungeon";
        GameInfoName = "InfiniteDungeonGameinfo";
        base.OnEnter(callback);
    }
}
