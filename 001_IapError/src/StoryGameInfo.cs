using UnityEngine;

/// <summary>
/// Game info of a story chapter. Step is the chapter step shown by the HUD; CompleteTypeValue2 counts toward its goal and restarts with each step.
/// The chapter is cleared when the goal of its last step is met, and lost when the server ends it (StoryDungeonEnd).
/// </summary>
public class StoryGameInfo : GameInfoBase
{
    public static ushort Step = 1;
    public static ushort CompleteTypeValue2 = 0;

    public EnemySpawner _EnemySpawner;

    public override GAME_MODE GameMode
    {
        get { return GAME_MODE.STORY; }
    }

    protected override void InitDatas()
    {
        base.InitDatas();
        Step = 1;
        CompleteTypeValue2 = 0;
        Singleton<EventListner>.instance.RegisterListner("OnKillMonsterCheck", OnKillMonsterCheck);
        Singleton<EventListner>.instance.RegisterListner("StoryDungeonEnd", OnDungeonEnd);
    }

    protected override void OnDestroy()
    {
        Singleton<EventListner>.instance.RemoveEvent("OnKillMonsterCheck", OnKillMonsterCheck);
        Singleton<EventListner>.instance.RemoveEvent("StoryDungeonEnd", OnDungeonEnd);
        base.OnDestroy();
    }

    /// <summary>
    /// A kill of a monster the step names (complateTypeValue1) counts toward its goal (complateTypeValue2).
    /// </summary>
    void OnKillMonsterCheck(object cid)
    {
        StoryLowData.StoryStepInfo step = Immortal<LowDataMgr>.instance.GetStoryStep(StoryGameState.SelectStoryChapter, Step);
        if (step == null || !step.complateTypeValue1.list.Contains(cid.ToString()))
            return;
        CompleteTypeValue2++;
        if (CompleteTypeValue2 < step.complateTypeValue2)
            return;
        if (Immortal<LowDataMgr>.instance.GetStoryStep(StoryGameState.SelectStoryChapter, (ushort)(Step + 1)) != null)
            UpdateStep();
        else
            Clear();
    }

    /// <summary>
    /// The chapter is cleared: it becomes the last cleared chapter (as the select reply's nLastClearId), which opens the chapters
    /// and the stages that wait for it; a chapter played again leaves a later one.
    /// </summary>
    void Clear()
    {
        if (StoryGameState.SelectStoryChapter > Immortal<NetData>.instance.nLastClearStoryChapterId)
            Immortal<NetData>.instance.nLastClearStoryChapterId = StoryGameState.SelectStoryChapter;
        OpenResult(true, null);
    }

    void OnDungeonEnd(object isWin)
    {
        OpenResult((bool)isWin, null);
    }

    /// <summary>
    /// The story dialog of the step was completed: the next step starts.
    /// </summary>
    public void UpdateStep()
    {
        Step++;
        CompleteTypeValue2 = 0;
    }

    protected override void InitSpawnEnemy()
    {
        base.InitSpawnEnemy();

        GameObject spawnInstance = (GameObject)Instantiate(Resources.Load("InGameData/EnemySpawner"));
        _EnemySpawner = spawnInstance.GetComponent<EnemySpawner>();
        _EnemySpawner.SpawnStart(StoryGameState.SelectStoryChapter, 0);
    }
}
