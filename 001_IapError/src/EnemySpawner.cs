using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Spawns the monsters the server announced (NetData.EnemySpawnInfoDic) and those it respawns or
/// summons later ("EnemySpawn" and "BossSpawn" events). Ready tells the game start that the
/// spawn is done; a scene without a spawner has nothing to wait for.
/// </summary>
public class EnemySpawner : MonoBehaviour
{
    public static bool Ready = true;
    /// <summary>
    /// Suid of the boss summoned in single mode; 0 while there is none.
    /// </summary>
    public static int SingleBossGsn = 0;

    public static void SetLayer(GameObject go, int layer)
    {
        go.layer = layer;
        foreach (Transform child in go.transform)
        {
            SetLayer(child.gameObject, layer);
        }
    }

    /// <summary>
    /// Spawns every visible monster of spawnGroup (0: all groups) and then follows respawns.
    /// The content id is the server's; the monsters come from its announcement.
    /// </summary>
    public void SpawnStart(uint contentsId, int spawnGroup)
    {
        Ready = false;
        SingleBossGsn = 0;
        foreach (KeyValuePair<uint, NetData.EnemySpawnData> pair in new List<KeyValuePair<uint, NetData.EnemySpawnData>>(Immortal<NetData>.instance.EnemySpawnInfoDic))
        {
            if (pair.Value.visible && (spawnGroup == 0 || pair.Value.GroupIdx == spawnGroup))
            {
                Spawn(pair.Key);
            }
        }
        Singleton<EventListner>.instance.RegisterListner("EnemySpawn", OnEnemySpawn);
        Singleton<EventListner>.instance.RegisterListner("BossSpawn", OnBossSpawn);
        Singleton<EventListner>.instance.RegisterListner("DestroyEnemy", OnDestroyEnemy);
        Ready = true;
    }

    void OnDestroy()
    {
        Singleton<EventListner>.instance.RemoveEvent("EnemySpawn", OnEnemySpawn);
        Singleton<EventListner>.instance.RemoveEvent("BossSpawn", OnBossSpawn);
        Singleton<EventListner>.instance.RemoveEvent("DestroyEnemy", OnDestroyEnemy);
    }

    void OnEnemySpawn(object suid)
    {
        Spawn(Convert.ToUInt32(suid));
    }

    /// <summary>
    /// In a mirror stage the summoned boss is the stage's elite: CharacterMgr and IdleState look for it among the
    /// EliteEnemy units while SingleBossGsn is set, until it dies.
    /// </summary>
    void OnBossSpawn(object suid)
    {
        if (G_GameInfo.GameMode == GAME_MODE.SINGLE)
        {
            SingleBossGsn = Convert.ToInt32(suid);
            Immortal<NetData>.instance.EnemySpawnInfoDic[Convert.ToUInt32(suid)].enemyType = eUnitType.EliteEnemy;
        }
        Spawn(Convert.ToUInt32(suid));
    }

    void OnDestroyEnemy(object suid)
    {
        if (Convert.ToInt32(suid) == SingleBossGsn)
        {
            SingleBossGsn = 0;
        }
    }

    /// <summary>
    /// Spawns the monster of suid unless a live one is already there.
    /// </summary>
    void Spawn(uint suid)
    {
        NetData.EnemySpawnData data;
        Unit existing = Immortal<CharacterMgr>.instance.GetUnit(suid);
        if (!Immortal<NetData>.instance.EnemySpawnInfoDic.TryGetValue(suid, out data) || (existing != null && existing.CurrentState != UnitState.Dying))
        {
            return;
        }

        NetData.EnemyData enemy = new NetData.EnemyData() { nSuid = (int)suid, nCid = (int)data.nCid, nCurrentHp = data.nCurrentHp };
        GameInfoBase.SpawnEnemy((byte)data.TeamId, data.enemyType, enemy, eStatusType.PVE, data.SpawnPos, Quaternion.identity, (unit) =>
        {
            unit.monsterGroup = data.MonsterGroup;
            unit.SpawnGroup = (uint)data.GroupIdx;
            unit.StartPos = data.SpawnPos;
            // the game start lets the first monsters act (GameInfoBase.GameStart); one that comes later acts at once
            if (GameInfoBase.GameActive)
            {
                unit.StaticState(false);
            }
        });
    }

    /// <summary>
    /// The monsters of a spawn group turn on the leader together once one of them is hit.
    /// </summary>
    public void SetAttackStart(int spawnGroup)
    {
        Unit leader = Immortal<CharacterMgr>.instance.Leader;
        foreach (Unit unit in Immortal<CharacterMgr>.instance.AllUnits.ToArray())
        {
            if (unit != null && unit.UnitType != eUnitType.None && unit.SpawnGroup == spawnGroup && unit.TargetUnit == null && unit.Usable)
            {
                unit.SetTarget(leader);
            }
        }
    }
}
