using UnityEngine;

/// <summary>
/// Game info of the blizzard field, a PvP mode of two teams whose players each steer their own character (the others' come from
/// the server): auto play is on while it lasts, the server starts the field once every player has loaded it, and the field's HUD
/// shows its time, scores and winner.
/// </summary>
public class BlizzardFieldGameinfo : GameInfoBase
{
    public EnemySpawner _EnemySpawner;

    public override GAME_MODE GameMode
    {
        get { return GAME_MODE.BLIZZARD_FIELD; }
    }

    bool autoBefore;

    const float ReturnDelay = 10f;

    protected override void InitDatas()
    {
        base.InitDatas();
        Singleton<EventListner>.instance.RegisterListner("BlizzardFieldEnd", OnFieldEnd);
    }

    void OnFieldEnd(object result)
    {
        GameActive = false;
        Invoke("ReturnToTown", ReturnDelay);
    }

    void ReturnToTown()
    {
        UIMgr.GetUI("InGameHudPanel").GetComponent<InGameHudPanel>().GoTown();
    }

    protected override void Start()
    {
        base.Start();
        GameInfoBase.NewtorkMode = true;
        GameInfoBase.PvpMode = true;
    }

    protected override void GameStart()
    {
        base.GameStart();
        autoBefore = Immortal<NetData>.instance.AutoGameMode;
        Immortal<NetData>.instance.AutoGameMode = true;
        BlizzardFieldHudPanel.Show();
        Immortal<MClient>.instance.LoadingComplete();
    }

    protected override void OnDestroy()
    {
        Singleton<EventListner>.instance.RemoveEvent("BlizzardFieldEnd", OnFieldEnd);
        BlizzardFieldHudPanel.Close();
        Immortal<NetData>.instance.AutoGameMode = autoBefore;
        base.OnDestroy();
    }

    protected override void InitSpawnEnemy()
    {
        base.InitSpawnEnemy();

        GameObject spawnInstance = (GameObject)Instantiate(Resources.Load("InGameData/EnemySpawner"));
        _EnemySpawner = spawnInstance.GetComponent<EnemySpawner>();
        _EnemySpawner.SpawnStart(BlizzardFieldGameState.SelectStageIdx, 0);
    }
}
