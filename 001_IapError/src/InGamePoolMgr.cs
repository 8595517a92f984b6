using UnityEngine;

/// <summary>
/// The in-game pool object (prefab "InGameData/InGamePoolMgr") that GameInfoBase creates for each game
/// scene: it makes sure the two pools GameInfoBase takes, Effect and Orgprojectile, exist.
/// </summary>
public class InGamePoolMgr : MonoBehaviour
{
	void Awake()
	{
		Immortal<GK_PoolManager>.instance.CreatePool("Effect");
		Immortal<GK_PoolManager>.instance.CreatePool("Orgprojectile");
	}
}
