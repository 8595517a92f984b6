using UnityEngine;

/// <summary>
/// The game camera's rig: it keeps a fixed offset from the followed target.
/// </summary>
public class RtsCamera : MonoBehaviour
{
    public Vector3 Offset = new Vector3(0f, 12f, -10f);

    Transform target;
    bool smooth;

    /// <summary>
    /// Puts the camera at target at once.
    /// </summary>
    public void JumpTo(Transform to, bool snap = false)
    {
        if (to != null)
        {
            transform.position = to.position + Offset;
            transform.LookAt(to);
        }
    }

    public void Follow(Transform to, bool smoothMove = false)
    {
        target = to;
        smooth = smoothMove;
    }

    public void Follow(GameObject to, bool smoothMove = false)
    {
        Follow(to != null ? to.transform : null, smoothMove);
    }

    void LateUpdate()
    {
        if (target == null)
        {
            return;
        }

        Vector3 goal = target.position + Offset;
        transform.position = smooth ? Vector3.Lerp(transform.position, goal, Time.deltaTime * 5f) : goal;
    }
}
