/// <summary>
/// Scene state of a story chapter (GO_STORY).
/// </summary>
public class StoryGameState : GameModeState
{
    public static uint SelectStoryChapter;

    public override void OnEnter(System.Action callback)
    {
        SceneName = "Story";
        GameInfoName = "StoryGameInfo";
        base.OnEnter(callback);
    }
}
