using UnityEngine;

/// <summary>
/// Game info of the blizzard field.
/// </summary>
public class BlizzardFieldGameinfo : GameInfoBase
{
    public EnemySpawner _EnemySpawner;

    public override GAME_MODE GameMode
    {
        get { return GAME_MODE.BLIZZARD_FIELD; }
    }

    protected override void InitSpawnEnemy()
    {
        base.InitSpawnEnemy();

        GameObject spawnInstance = (GameObject)Instantiate(Resources.Load("InGameData/EnemySpawner"));
        _EnemySpawner = spawnInstance.GetComponent<EnemySpawner>();
        _EnemySpawner.SpawnStart(BlizzardFieldGameState.SelectStageIdx, 0);
    }
}
