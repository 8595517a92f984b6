/// <summary>
/// One boss pattern: usable while the boss HP percent is within [HPMinValue, HPMaxValue], queued
/// again once ExeCuteValue seconds passed since SaveTimeValue.
/// </summary>
public class PatternData
{
    public float HPMinValue;
    public float HPMaxValue;
    public short ExecuteType;
    public float ExeCuteValue;
    public uint PatternIdx;
    public bool IsActive;
    public bool IsRepeat;
    public double SaveTimeValue;
    public System.Action<PatternData> OnExecute;

    public PatternData(float hpMin, float hpMax, short executeType, float executeValue, uint patternIdx, bool isActive, bool isRepeat, double saveTime, System.Action<PatternData> onExecute)
    {
        HPMinValue = hpMin;
        HPMaxValue = hpMax;
        ExecuteType = executeType;
        ExeCuteValue = executeValue;
        PatternIdx = patternIdx;
        IsActive = isActive;
        IsRepeat = isRepeat;
        SaveTimeValue = saveTime;
        OnExecute = onExecute;
    }
}
