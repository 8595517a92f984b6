using UnityEngine;

/// <summary>
/// Game info of the gold dungeon; enemies of GoldDungeonState.SelectStageIdx.
/// </summary>
public class GoldDungeonGameinfo : GameInfoBase
{
    public EnemySpawner _EnemySpawner;

    public override GAME_MODE GameMode
    {
        get { return GAME_MODE.GOLD_DUNGEON; }
    }

    protected override void InitSpawnEnemy()
    {
        base.InitSpawnEnemy();

        GameObject spawnInstance = (GameObject)Instantiate(Resources.Load("InGameData/EnemySpawner"));
        _EnemySpawner = spawnInstance.GetComponent<EnemySpawner>();
        _EnemySpawner.SpawnStart(GoldDungeonState.SelectStageIdx, 0);
    }
}
