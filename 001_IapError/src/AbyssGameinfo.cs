using UnityEngine;

/// <summary>
/// Game info of the abyss; enemies of AbyssState.SelectStageIdx. The matched players fight on their own (the HUD has no auto
/// button here), so auto play is on while it lasts; the server starts the stage once every player has loaded it; the cleared stage's auction (AbyssAuctionStart) opens the auction panel and
/// its result (AbyssEnd) the result panel.
/// </summary>
public class AbyssGameinfo : GameInfoBase
{
    public EnemySpawner _EnemySpawner;

    public override GAME_MODE GameMode
    {
        get { return GAME_MODE.ABYSS; }
    }

    bool autoBefore;

    protected override void InitDatas()
    {
        base.InitDatas();
        Singleton<EventListner>.instance.RegisterListner("AbyssAuctionStart", OnAuctionStart);
        Singleton<EventListner>.instance.RegisterListner("AbyssEnd", OnAbyssEnd);
    }

    protected override void GameStart()
    {
        base.GameStart();
        autoBefore = Immortal<NetData>.instance.AutoGameMode;
        Immortal<NetData>.instance.AutoGameMode = true;
        Immortal<MClient>.instance.LoadingComplete();
    }

    protected override void OnDestroy()
    {
        Singleton<EventListner>.instance.RemoveEvent("AbyssAuctionStart", OnAuctionStart);
        Singleton<EventListner>.instance.RemoveEvent("AbyssEnd", OnAbyssEnd);
        Immortal<NetData>.instance.AutoGameMode = autoBefore;
        base.OnDestroy();
    }

    void OnAuctionStart(object auction)
    {
        UIMgr.Open("AuctionPanel", auction);
    }

    void OnAbyssEnd(object result)
    {
        GameObject auction = UIMgr.GetUI("AuctionPanel");
        if (auction != null && auction.activeSelf)
            auction.GetComponent<AuctionPanel>().Close();
        UIMgr.Open("AuctionResultPanel", result);
    }

    protected override void InitSpawnEnemy()
    {
        base.InitSpawnEnemy();

        GameObject spawnInstance = (GameObject)Instantiate(Resources.Load("InGameData/EnemySpawner"));
        _EnemySpawner = spawnInstance.GetComponent<EnemySpawner>();
        _EnemySpawner.SpawnStart(AbyssState.SelectStageIdx, 0);
    }
}
