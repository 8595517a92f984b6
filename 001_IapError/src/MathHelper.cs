using UnityEngine;

/// <summary>
/// Distance, angle and projection helpers of the battle code. Distances are measured on the
/// ground plane.
/// </summary>
public static class MathHelper
{
    /// <summary>
    /// True when the gap (from one unit to the other) is within range plus both body radii.
    /// </summary>
    public static bool IsInRange(Vector3 gap, float range, float radius, float targetRadius)
    {
        gap.y = 0f;
        return gap.magnitude <= range + radius + targetRadius;
    }

    /// <summary>
    /// True when target lies inside the cone of angle degrees (in total) around forward at pos.
    /// </summary>
    public static bool InAngle(Vector3 forward, Vector3 pos, Vector3 target, float angle)
    {
        Vector3 dir = target - pos;
        forward.y = dir.y = 0f;
        if (dir.sqrMagnitude < 1e-6f)
        {
            return true;
        }
        return Vector3.Angle(forward, dir) <= angle * 0.5f;
    }

    /// <summary>
    /// Rotation of tr turned about Y toward target: delta 1 turns all the way, smaller values part
    /// of the way (smooth turning per frame).
    /// </summary>
    public static Quaternion GetYRotation(Vector3 target, Transform tr, float delta)
    {
        Vector3 dir = target - tr.position;
        dir.y = 0f;
        if (dir.sqrMagnitude < 1e-6f)
        {
            return tr.rotation;
        }
        return Quaternion.Slerp(tr.rotation, Quaternion.LookRotation(dir), delta);
    }

    /// <summary>
    /// Screen position of a world point through the main camera, in pixels from the screen's
    /// centre (the UI root's origin); far away when there is no camera or the point is behind it.
    /// </summary>
    public static Vector3 WorldToUIPosition(Vector3 world)
    {
        Camera cam = Camera.main;
        if (cam == null)
        {
            return Vector3.one * 99999f;
        }
        Vector3 local = Quaternion.Inverse(cam.transform.rotation) * (world - cam.transform.position);
        float half = Screen.height * 0.5f;
        if (cam.orthographic)
        {
            return new Vector3(local.x, local.y, 0f) * (half / cam.orthographicSize);
        }
        if (local.z <= 0f)
        {
            return Vector3.one * 99999f;
        }
        float scale = half / ((float)System.Math.Tan(cam.fieldOfView * 0.5f * Mathf.Deg2Rad) * local.z);
        return new Vector3(local.x * scale, local.y * scale, 0f);
    }
}
