using System;
using UnityEngine;

/// <summary>
/// A spawn point of the prologue scene. Spawn makes a monster of the given table id here, frozen
/// until the prologue releases it, and hands it to call.
/// </summary>
public class PrologueEnemySpawner : MonoBehaviour
{
    public void Spawn(int unitId, Action<Unit> call)
    {
        NetData.EnemyData enemy = new NetData.EnemyData() { nSuid = PrologueGameinfo.GetNpcSuid(), nCid = unitId };
        GameInfoBase.SpawnEnemy((byte)TeamType.Team_PVE, eUnitType.Enemy, enemy, eStatusType.PVE, transform.position, transform.rotation, (unit) =>
        {
            unit.StaticState(true, 0.1f);
            if (call != null)
            {
                call(unit);
            }
        });
    }
}
