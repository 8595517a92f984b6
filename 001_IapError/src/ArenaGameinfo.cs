using UnityEngine;

/// <summary>
/// Game info of the arena (champion bridge), a PvP mode: both sides fight on their own (the HUD has no auto button here), so auto play is on while the arena lasts.
/// </summary>
public class ArenaGameinfo : GameInfoBase
{
    public EnemySpawner _EnemySpawner;

    public override GAME_MODE GameMode
    {
        get { return GAME_MODE.ARENA; }
    }

    bool autoBefore;

    protected override void Start()
    {
        base.Start();
        GameInfoBase.PvpMode = true;
    }

    protected override void GameStart()
    {
        base.GameStart();
        autoBefore = Immortal<NetData>.instance.AutoGameMode;
        Immortal<NetData>.instance.AutoGameMode = true;
    }

    protected override void OnDestroy()
    {
        Immortal<NetData>.instance.AutoGameMode = autoBefore;
        base.OnDestroy();
    }

    protected override void InitSpawnEnemy()
    {
        base.InitSpawnEnemy();

        GameObject spawnInstance = (GameObject)Instantiate(Resources.Load("InGameData/EnemySpawner"));
        _EnemySpawner = spawnInstance.GetComponent<EnemySpawner>();
        _EnemySpawner.SpawnStart(Immortal<NetData>.instance.nStageId, 0);
    }
}
