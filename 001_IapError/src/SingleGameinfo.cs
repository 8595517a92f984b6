/*
 * After the base enemy setup, instantiates the EnemySpawner prefab from Resources and starts it on
 * the selected stage; GameMode always reports SINGLE.
 */
using UnityEngine;

/// <summary>
/// Game info of a single-player stage; enemies of SingleGameState.SelectStageIdx.
/// </summary>
public class SingleGameinfo : GameInfoBase
{
    public EnemySpawner _EnemySpawner;

    public override GAME_MODE GameMode
    {
        get { return GAME_MODE.SINGLE; }
    }

    protected override void InitSpawnEnemy()
    {
        base.InitSpawnEnemy();

        GameObject spawnInstance = (GameObject)Instantiate(Resources.Load("InGameData/EnemySpawner"));
        _EnemySpawner = spawnInstance.GetComponent<EnemySpawner>();
        _EnemySpawner.SpawnStart(SingleGameState.SelectStageIdx, 0);
    }
}
