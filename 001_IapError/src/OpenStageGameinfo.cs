using UnityEngine;

/// <summary>
/// Game info of a multi-player field stage; enemies of OpenStageGameState.SelectStageIdx. A move asked before
/// entering (UIMgr.TeleportCallBack, a quest's warp) runs once the game has started.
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

    protected override void GameStart()
    {
        base.GameStart();

        System.Action teleport = Immortal<UIMgr>.instance.TeleportCallBack;
        Immortal<UIMgr>.instance.TeleportCallBack = null;
        if (teleport != null)
            teleport();
    }
}
