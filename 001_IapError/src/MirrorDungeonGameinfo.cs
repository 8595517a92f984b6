using UnityEngine;

/// <summary>
/// Game info of the mirror (illusion) dungeon.
/// </summary>
public class MirrorDungeonGameinfo : GameInfoBase
{
    public EnemySpawner _EnemySpawner;

    public override GAME_MODE GameMode
    {
        get { return GAME_MODE.MIRROR_DUNGEON; }
    }

    protected override void InitDatas()
    {
        base.InitDatas();
        Singleton<EventListner>.instance.RegisterListner("MirrorDungeonEnd", OnDungeonEnd);
    }

    protected override void OnDestroy()
    {
        Singleton<EventListner>.instance.RemoveEvent("MirrorDungeonEnd", OnDungeonEnd);
        base.OnDestroy();
    }

    /// <summary>
    /// The end reply: the result panel with the gold of the clear.
    /// </summary>
    void OnDungeonEnd(object isWin, object items)
    {
        OpenResult((bool)isWin, items as System.Collections.Generic.List<landario.IntergrationItemInfo>);
    }

    protected override void InitSpawnEnemy()
    {
        base.InitSpawnEnemy();

        GameObject spawnInstance = (GameObject)Instantiate(Resources.Load("InGameData/EnemySpawner"));
        _EnemySpawner = spawnInstance.GetComponent<EnemySpawner>();
        _EnemySpawner.SpawnStart(MirrorDungeonState.SelectStageIdx, 0);
    }
}
