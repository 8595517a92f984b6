using UnityEngine;

/// <summary>
/// Game info of a multi-player field stage; enemies of OpenStageGameState.SelectStageIdx.
/// </summary>
public class OpenStageGameinfo : GameInfoBase
{
    public EnemySpawner _EnemySpawner;

    public override GAME_MODE GameMode
    {
        get { return GAME_MODE.OPENSTAGE; }
    }

    protected override void InitSpawnEnemy()
    {
        base.InitSpawnEnemy();

        GameObject spawnInstance = (GameObject)Instantiate(Resources.Load("InGameData/EnemySpawner"));
        _EnemySpawner = spawnInstance.GetComponent<EnemySpawner>();
        _EnemySpawner.SpawnStart(OpenStageGameState.SelectStageIdx, 0);
    }
}
