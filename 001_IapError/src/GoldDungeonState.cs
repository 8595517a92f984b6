/// <summary>
/// Scene state of the gold dungeon (GO_GOLD_DUNGEON).
/// </summary>
public class GoldDungeonState : GameModeState
{
    public static uint SelectStageIdx;

    public override void OnEnter(System.Action callback)
    {
        SceneName = "GoldDungeon";
        GameInfoName = "GoldDungeonGameinfo";
        base.OnEnter(callback);
    }
}
