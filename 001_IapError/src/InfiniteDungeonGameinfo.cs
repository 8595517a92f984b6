using UnityEngine;

/// <summary>
/// Game info of the infinite dungeon; IsWin is cleared by the end reply on a loss, and the floor's playTime sets the limit.
/// </summary>
public class InfiniteDungeonGameinfo : GameInfoBase
{
    public static bool IsWin = true;

    public EnemySpawner _EnemySpawner;

    public override GAME_MODE GameMode
    {
        get { return GAME_MODE.INFINITE_DUNGEON; }
    }

    protected override void InitDatas()
    {
        base.InitDatas();
        IsWin = true;
        // the floor's play time (Contents_InfinityData), shown by the HUD and the result
        LimitTime = System.DateTime.Now.AddSeconds(Immortal<LowDataMgr>.instance.GetInfinityData(InfiniteDungeonState.SelectStageIdx).playTime);
        Singleton<EventListner>.instance.RegisterListner("InfiniteDungeonEnd", OnDungeonEnd);
    }

    protected override void OnDestroy()
    {
        Singleton<EventListner>.instance.RemoveEvent("InfiniteDungeonEnd", OnDungeonEnd);
        base.OnDestroy();
    }

    void OnDungeonEnd(object items)
    {
        OpenResult(IsWin, items as System.Collections.Generic.List<landario.IntergrationItemInfo>);
    }

    protected override void InitSpawnEnemy()
    {
        base.InitSpawnEnemy();

        GameObject spawnInstance = (GameObject)Instantiate(Resources.Load("InGameData/EnemySpawner"));
        _EnemySpawner = spawnInstance.GetComponent<EnemySpawner>();
        _EnemySpawner.SpawnStart(InfiniteDungeonState.SelectStageIdx, 0);
    }
}
