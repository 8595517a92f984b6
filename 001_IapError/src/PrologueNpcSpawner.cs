using UnityEngine;

/// <summary>
/// An NPC point of the prologue scene: Spawn makes the NPC of NpcId here, on the player's side.
/// </summary>
public class PrologueNpcSpawner : MonoBehaviour
{
    public int NpcId;

    public void Spawn()
    {
        GameInfoBase.SpawnNpc((byte)TeamType.Team_Ours, NpcId, PrologueGameinfo.GetNpcSuid(), transform.position, transform.rotation, (unit) => { });
    }
}
