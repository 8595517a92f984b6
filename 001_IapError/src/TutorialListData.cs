/// <summary>
/// The tutorial being shown: its id and the step reached. TRIGGER_TYPE names game events that
/// report a tutorial step.
/// </summary>
public class TutorialListData
{
    public enum TRIGGER_TYPE
    {
        SUCCESS_EQUIP_UPRADE = 1,
    }

    public uint TutorialId;
    public uint Step;
    public System.Action EndCallback;

    public TutorialListData(uint tutorialId, System.Action endCallback)
    {
        TutorialId = tutorialId;
        EndCallback = endCallback;
    }

    /// <summary>
    /// Drops the end callback: a tutorial whose panel was deleted never reports its end.
    /// </summary>
    public void Destroy()
    {
        EndCallback = null;
    }
}
