using UnityEngine;

/// <summary>
/// Game info of the mirror (illusion) dungeon.
/// </summary>
public class MirrorDungeonGameinfo : GameInfoBase
{
    public EnemySpawner _EnemySpawner;

    public override GAME_MODE GameMode
    {
        get { return GAME_MODE.MIRROR_DUNGEON; }
    }

    protected override void InitSpawnEnemy()
    {
        base.InitSpawnEnemy();

        GameObject spawnInstance = (GameObject)Instantiate(Resources.Load("InGameData/EnemySpawner"));
        _EnemySpawner = spawnInstance.GetComponent<EnemySpawner>();
        _EnemySpawner.SpawnStart(MirrorDungeonState.SelectStageIdx, 0);
    }
}
