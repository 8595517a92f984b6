using UnityEngine;

/// <summary>
/// Markers of the player's choice in a game scene: a ring under the targeted unit, a marker where
/// the player walks to, and the same destination on the minimap.
/// </summary>
public class InGameInputMgr : MonoBehaviour
{
    public GameObject TargetEffect;
    public GameObject MoveEffect;
    public GameObject MinimapMoveEffect;

    Transform target;

    /// <summary>
    /// Marks target (none: hides the ring) and the walk destination (none: hides the marker).
    /// </summary>
    public void SetTargettingEffect(GameObject _target, Vector3? movePos = null)
    {
        target = _target != null ? _target.transform : null;
        Show(TargetEffect, target != null, target != null ? target.position : Vector3.zero);
        Show(MoveEffect, movePos.HasValue, movePos.GetValueOrDefault());
        if (!movePos.HasValue)
        {
            Show(MinimapMoveEffect, false, Vector3.zero);
        }
    }

    public void SetTargettingEffect_Minimap(Vector3 movePos)
    {
        Show(MinimapMoveEffect, true, movePos);
    }

    static void Show(GameObject marker, bool on, Vector3 pos)
    {
        if (marker == null)
        {
            return;
        }
        marker.SetActive(on);
        if (on)
        {
            marker.transform.position = pos;
        }
    }

    void LateUpdate()
    {
        if (TargetEffect != null && TargetEffect.activeSelf)
        {
            if (target == null || !target.gameObject.activeInHierarchy)
            {
                TargetEffect.SetActive(false);
            }
            else
            {
                TargetEffect.transform.position = target.position;
            }
        }
    }
}
