/// <summary>
/// Scene state of the prologue (GO_PROLOGUE, first entry of a new character).
/// </summary>
public class PrologueState : GameModeState
{
    public override void OnEnter(System.Action callback)
    {
        SceneName = "Prologue";
        GameInfoName = "PrologueGameinfo";
        base.OnEnter(callback);
    }
}
