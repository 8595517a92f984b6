using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The buffs on a unit. The server attaches and detaches them (a buff with no time left, such as
/// a lasting debuff, stays until detached); BuffUpdate counts their time down every frame.
/// </summary>
public class BuffController
{
    public Unit Owner;
    public List<Buff> Buffs = new List<Buff>();

    public void Init(Unit _owner)
    {
        Owner = _owner;
        Buffs.Clear();
    }

    /// <summary>
    /// Adds the buff, replacing one with the same id.
    /// </summary>
    public void AttachBuff(landario.BuffInfo info, uint casterSuid = 0)
    {
        DetachBuff(info.nBuffId);
        Buffs.Add(new Buff(info, casterSuid));
    }

    public void DetachBuff(uint buffId)
    {
        Buffs.RemoveAll(b => b.BuffData.BuffId == buffId);
    }

    public void AllDetachBuff()
    {
        Buffs.Clear();
    }

    public bool GetBuffActive(uint buffId)
    {
        return GetBuffData(buffId) != null;
    }

    /// <summary>
    /// Data of the buff with that id; null when the unit does not have it.
    /// </summary>
    public NetData.BuffData GetBuffData(uint buffId)
    {
        Buff buff = Buffs.Find(b => b.BuffData.BuffId == buffId);
        return buff != null ? buff.BuffData : null;
    }

    public void BuffUpdate()
    {
        uint passed = (uint)(Time.deltaTime * 1000f);
        for (int i = 0; i < Buffs.Count; ++i)
        {
            NetData.BuffData data = Buffs[i].BuffData;
            data.curLifeTime = data.curLifeTime > passed ? data.curLifeTime - passed : 0;
        }
    }
}
