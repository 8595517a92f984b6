/// <summary>
/// The boss of the running raid (CharacterMgr.Boss), for the boss AI.
/// </summary>
public static class RaidBoss
{
    public static int nSuid
    {
        get { Unit boss = Immortal<CharacterMgr>.instance.Boss; return boss != null ? boss.nSuid : 0; }
    }

    /// <summary>
    /// Freezes (true) or releases the boss, as Unit.StaticState.
    /// </summary>
    public static void StaticState(bool doStatic)
    {
        Unit boss = Immortal<CharacterMgr>.instance.Boss;
        if (boss != null)
        {
            boss.StaticState(doStatic);
        }
    }
}
