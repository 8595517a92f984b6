using UnityEngine;

/// <summary>
/// Game info of the real-time colosseum: a networked PvP room (hits are settled by the server, which counts the kills).
/// </summary>
public class ColosseumGameinfo : GameInfoBase
{
    public EnemySpawner _EnemySpawner;

    public override GAME_MODE GameMode
    {
        get { return GAME_MODE.COLOSSEUM; }
    }

    protected override void Start()
    {
        base.Start();
        GameInfoBase.NewtorkMode = true;
        GameInfoBase.PvpMode = true;
    }

    protected override void InitSpawnEnemy()
    {
        base.InitSpawnEnemy();

        GameObject spawnInstance = (GameObject)Instantiate(Resources.Load("InGameData/EnemySpawner"));
        _EnemySpawner = spawnInstance.GetComponent<EnemySpawner>();
        _EnemySpawner.SpawnStart(ColosseumState.SelectId, 0);
    }
}
