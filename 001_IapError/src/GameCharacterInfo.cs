/// <summary>
/// A unit's battle values, read from and written to its NetData.UnitData (HP and MP of infoHpMp,
/// range and delay of the stats of its status type). radius is the unit's body size.
/// </summary>
public class GameCharacterInfo
{
    Unit owner;
    public float radius = 1f;

    public void Init(Unit _owner)
    {
        owner = _owner;
        // a player's unit whose data holds no HP (made on the client, as the character tool's) starts full at its class's HP
        if (owner.UnitType == eUnitType.None && HpMp.nMaxHp == 0)
            HpMp.nMaxHp = HpMp.nCurrentHp = (uint)owner._UnitInfo.hpValueMax;
    }

    landario.HpMpInfo HpMp { get { return owner.MainUnitData.infoHpMp; } }
    NetData.CharStatInfo Stat { get { return owner.MainUnitData._CharStatInfo[owner.StatusType]; } }

    public uint Hp { get { return HpMp.nCurrentHp; } set { HpMp.nCurrentHp = value; } }
    public uint Mp { get { return HpMp.nCurrentMp; } set { HpMp.nCurrentMp = value; } }
    public uint MaxHP { get { return HpMp.nMaxHp; } }
    public uint MaxMP { get { return HpMp.nMaxMp; } }
    public float AtkRange { get { return Stat.AtkRange; } }
    public float AttackDelay { get { return Stat.AttackDelay; } }
}
