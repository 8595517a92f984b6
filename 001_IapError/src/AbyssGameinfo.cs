using UnityEngine;

/// <summary>
/// Game info of the abyss; enemies of AbyssState.SelectStageIdx.
/// </summary>
public class AbyssGameinfo : GameInfoBase
{
    public EnemySpawner _EnemySpawner;

    public override GAME_MODE GameMode
    {
        get { return GAME_MODE.ABYSS; }
    }

    protected override void InitSpawnEnemy()
    {
        base.InitSpawnEnemy();

        GameObject spawnInstance = (GameObject)Instantiate(Resources.Load("InGameData/EnemySpawner"));
        _EnemySpawner = spawnInstance.GetComponent<EnemySpawner>();
        _EnemySpawner.SpawnStart(AbyssState.SelectStageIdx, 0);
    }
}
