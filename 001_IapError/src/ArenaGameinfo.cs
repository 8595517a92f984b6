using UnityEngine;

/// <summary>
/// Game info of the arena (champion bridge).
/// </summary>
public class ArenaGameinfo : GameInfoBase
{
    public EnemySpawner _EnemySpawner;

    public override GAME_MODE GameMode
    {
        get { return GAME_MODE.ARENA; }
    }

    protected override void InitSpawnEnemy()
    {
        base.InitSpawnEnemy();

        GameObject spawnInstance = (GameObject)Instantiate(Resources.Load("InGameData/EnemySpawner"));
        _EnemySpawner = spawnInstance.GetComponent<EnemySpawner>();
        _EnemySpawner.SpawnStart(Immortal<NetData>.instance.nStageId, 0);
    }
}
