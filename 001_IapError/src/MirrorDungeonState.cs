/// <summary>
/// Scene state of the mirror (illusion) dungeon (GO_MIRROR_DUNGEON).
/// </summary>
public class MirrorDungeonState : GameModeState
{
    public static uint SelectStageIdx;

    public override void OnEnter(System.Action callback)
    {
        SceneName = "MirrorDungeon";
        GameInfoName = "MirrorDungeonGameinfo";
        base.OnEnter(callback);
    }
}
