using UnityEngine;

/// <summary>
/// Game info of the guild dungeon; units start spawn groups through _EnemySpawner.
/// </summary>
public class GuildDungeonGameInfo : GameInfoBase
{
    public EnemySpawner _EnemySpawner;

    public override GAME_MODE GameMode
    {
        get { return GAME_MODE.GUILD_DUNGEON; }
    }

    protected override void InitSpawnEnemy()
    {
        base.InitSpawnEnemy();

        GameObject spawnInstance = (GameObject)Instantiate(Resources.Load("InGameData/EnemySpawner"));
        _EnemySpawner = spawnInstance.GetComponent<EnemySpawner>();
        _EnemySpawner.SpawnStart(GuildDungeonState.SelectStageIdx, 0);
    }
}
