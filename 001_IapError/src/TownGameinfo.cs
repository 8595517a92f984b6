/// <summary>
/// Game info of the town (prefab "InGameData/GameInfo/TownGameinfo"): a network scene with NPCs
/// and no enemies, so the enemy side is ready at once.
/// </summary>
public class TownGameinfo : GameInfoBase
{
    public override GAME_MODE GameMode
    {
        get { return GAME_MODE.TOWN; }
    }

    protected override void InitDatas()
    {
        base.InitDatas();
        GameInfoBase.NewtorkMode = true;
    }

    protected override void InitSpawnEnemy()
    {
        base.InitSpawnEnemy();
        EnemySpawner.Ready = true;
    }
}
