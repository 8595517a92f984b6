using UnityEngine;

/// <summary>
/// Game info of the gold dungeon; enemies of GoldDungeonState.SelectStageIdx.
/// </summary>
public class GoldDungeonGameinfo : GameInfoBase
{
    public EnemySpawner _EnemySpawner;

    public override GAME_MODE GameMode
    {
        get { return GAME_MODE.GOLD_DUNGEON; }
    }

    protected override void InitDatas()
    {
        base.InitDatas();
        Singleton<EventListner>.instance.RegisterListner("GoldDungeonEnd", OnDungeonEnd);
    }

    protected override void OnDestroy()
    {
        Singleton<EventListner>.instance.RemoveEvent("GoldDungeonEnd", OnDungeonEnd);
        base.OnDestroy();
    }

    /// <summary>
    /// The gold dungeon always ends in the result panel, with the gold won.
    /// </summary>
    void OnDungeonEnd(object gold)
    {
        OpenResult(true, new System.Collections.Generic.List<landario.IntergrationItemInfo> { new landario.IntergrationItemInfo { nItemId = 1601004u, nCount = (int)gold } });
    }

    protected override void InitSpawnEnemy()
    {
        base.InitSpawnEnemy();

        GameObject spawnInstance = (GameObject)Instantiate(Resources.Load("InGameData/EnemySpawner"));
        _EnemySpawner = spawnInstance.GetComponent<EnemySpawner>();
        _EnemySpawner.SpawnStart(GoldDungeonState.SelectStageIdx, 0);
    }
}
