using UnityEngine;

/// <summary>
/// The top-down camera that the minimap panel shows. Setup makes it for the loaded scene; it
/// follows the leader unless TargetMode holds it on a point.
/// </summary>
public class MinimapCamera : Immortal<MinimapCamera>
{
    public Camera _Camera;
    public GameObject _CameraObj;
    public bool TargetMode = false;
    public bool isLive = false;

    Vector3 center = Vector3.zero;

    public void Setup()
    {
        if (_CameraObj == null)
        {
            _CameraObj = new GameObject("MinimapCamera");
            _CameraObj.transform.parent = transform;
            _Camera = _CameraObj.AddComponent<Camera>();
            _Camera.orthographic = true;
        }
        _CameraObj.transform.rotation = Quaternion.Euler(90f, 0f, 0f);
        isLive = true;
    }

    /// <summary>
    /// The view shows size units around its center; height is the camera's height above it.
    /// </summary>
    public void setMinimapLimitSize(int size, int height)
    {
        if (_Camera != null)
        {
            _Camera.orthographicSize = size;
        }
        center.y = height;
    }

    public void setMinimapCamCenter(Vector3 pos)
    {
        center = pos;
        if (_CameraObj != null)
        {
            _CameraObj.transform.position = pos;
        }
    }

    void LateUpdate()
    {
        if (_CameraObj == null || TargetMode || Immortal<CharacterMgr>.instance.Leader == null)
        {
            return;
        }

        Vector3 pos = Immortal<CharacterMgr>.instance.Leader.cachedTransform.position;
        pos.y = center.y;
        _CameraObj.transform.position = pos;
    }
}
