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

    protected override void InitDatas()
    {
        base.InitDatas();
        // the gate's time limit (Contents_GuildDungeonData), shown by the HUD
        LimitTime = System.DateTime.Now.AddSeconds(Immortal<LowDataMgr>.instance.GetGuildDungeonData(GuildDungeonState.SelectStageIdx).timeLimit);
        Singleton<EventListner>.instance.RegisterListner("GuildDungeonEnd", OnDungeonEnd);
    }

    protected override void OnDestroy()
    {
        Singleton<EventListner>.instance.RemoveEvent("GuildDungeonEnd", OnDungeonEnd);
        base.OnDestroy();
    }

    /// <summary>
    /// The end reply: the result panel, with the rewards of a win.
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
        _EnemySpawner.SpawnStart(GuildDungeonState.SelectStageIdx, 0);
    }
}
