/// <summary>
/// One buff on a unit: its table row and the server's data (remaining time in milliseconds).
/// </summary>
public class Buff
{
    public SkillTablesLowData.BuffInfo BuffTable;
    public NetData.BuffData BuffData;
    public uint CasterSuid;

    public Buff(landario.BuffInfo info, uint casterSuid)
    {
        BuffData = new NetData.BuffData();
        BuffData.SetData(info);
        BuffTable = Immortal<LowDataMgr>.instance.GetBuffInfo(info.nBuffId);
        CasterSuid = casterSuid;
    }

    /// <summary>
    /// Share of the buff's time still left, 0 to 1 (the cool-time fill of its icon).
    /// </summary>
    public float GetBuffLifeTimePencent()
    {
        if (BuffData.TotalLifeTime == 0)
        {
            return 0f;
        }
        return (float)BuffData.curLifeTime / BuffData.TotalLifeTime;
    }
}
