using UnityEngine;

/// <summary>
/// Game info of the guild raid; the boss HP shown is scaled by BOSSHP_RATE.
/// </summary>
public class GuildRaidGameinfo : GameInfoBase
{
    public static int BOSSHP_RATE = 1;

    public EnemySpawner _EnemySpawner;

    public override GAME_MODE GameMode
    {
        get { return GAME_MODE.GUILD_RAID; }
    }

    protected override void InitSpawnEnemy()
    {
        base.InitSpawnEnemy();

        GameObject spawnInstance = (GameObject)Instantiate(Resources.Load("InGameData/EnemySpawner"));
        _EnemySpawner = spawnInstance.GetComponent<EnemySpawner>();
        _EnemySpawner.SpawnStart(Immortal<NetData>.instance.nStageId, 0);
    }
}
