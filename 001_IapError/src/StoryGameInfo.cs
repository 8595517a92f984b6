using UnityEngine;

/// <summary>
/// Game info of a story chapter. Step is the chapter step shown by the HUD; CompleteTypeValue2 counts toward its goal and restarts with each step.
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
