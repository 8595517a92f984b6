using System;
using UnityEngine;

/// <summary>
/// One player of a game scene (the main player or another one), kept by NetData per team.
/// SpawnUnit makes its unit (Leader) from the game unit data of its suid; LeaderLoadCall runs
/// once the leader is ready, and for the main unit the "LoadedMainUnit" event is raised then.
/// </summary>
public class PlayerController : MonoBehaviour
{
    public string ControllerName;
    public byte TeamID;
    public int nSuid;
    public Unit Leader;
    public Action LeaderLoadCall;

    public void Init(string name, byte teamid, int suid)
    {
        ControllerName = name;
        TeamID = teamid;
        nSuid = suid;
    }

    /// <summary>
    /// Spawns the leader at its start position (the team start when none is set). Does nothing
    /// without game unit data for the suid or while a leader exists.
    /// </summary>
    public void SpawnUnit(eStatusType StatusType = eStatusType.PVE)
    {
        NetData.UnitData data = Immortal<NetData>.instance.GetGameUnitData(nSuid);
        if (data == null || Leader != null)
        {
            return;
        }

        Vector3 pos = data.StartPos != Vector3.zero ? data.StartPos : GameInfoBase.DefaultStartPos;
        GameInfoBase.SpawnUnit(TeamID, data, StatusType, pos, Quaternion.identity, (unit) =>
        {
            Leader = unit;
            Action loaded = LeaderLoadCall;
            if (nSuid == Immortal<NetData>.instance.MainUnit.nSuid)
            {
                // the HUD's skill bar and job icon take the main unit once it is loaded
                loaded += () => Singleton<EventListner>.instance.TriggerEvent("LoadedMainUnit");
            }
            if (loaded == null)
            {
                return;
            }
            if (unit.InitDone)
            {
                loaded();
            }
            else
            {
                unit.ModelLoadComplete += loaded;
            }
        });
    }

    /// <summary>
    /// Removes the leader from the scene.
    /// </summary>
    public void DeleteUnit()
    {
        if (Leader == null)
        {
            return;
        }
        Immortal<CharacterMgr>.instance.DeleteUnitData(Leader);
        Destroy(Leader.gameObject);
        Leader = null;
    }
}
