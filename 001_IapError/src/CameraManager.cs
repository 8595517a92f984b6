using UnityEngine;

/// <summary>
/// The game scene's camera. Setup (from SceneStateBase.CameraSetting) takes the scene's main
/// camera or makes one, with its RtsCamera rig. CameraMode picks the view distance.
/// </summary>
public class CameraManager : Immortal<CameraManager>
{
    static readonly string[] ModeNames = { "Near", "Middle", "Far" };
    static readonly Vector3[] ModeOffsets = { new Vector3(0f, 8f, -7f), new Vector3(0f, 12f, -10f), new Vector3(0f, 16f, -13f) };

    public Camera MainCamera;
    public RtsCamera RtsCamera;
    public int CameraMode = 1;

    public Camera mainCamera
    {
        get { return MainCamera; }
    }

    /// <summary>
    /// The scene's camera is taken as soon as the manager is first used, too: a scene entered
    /// through no scene state (the character tool's) has its rig all the same.
    /// </summary>
    protected override void Init()
    {
        Setup();
    }

    public void Setup()
    {
        MainCamera = Camera.main;
        if (MainCamera == null)
        {
            GameObject go = new GameObject("Main Camera");
            go.tag = "MainCamera";
            MainCamera = go.AddComponent<Camera>();
        }

        RtsCamera = MainCamera.GetComponent<RtsCamera>();
        if (RtsCamera == null)
        {
            RtsCamera = MainCamera.gameObject.AddComponent<RtsCamera>();
        }
        SetCameraMode();
    }

    /// <summary>
    /// Applies CameraMode, wrapping past the last mode.
    /// </summary>
    public void SetCameraMode()
    {
        CameraMode = ((CameraMode % ModeNames.Length) + ModeNames.Length) % ModeNames.Length;
        if (RtsCamera != null)
        {
            RtsCamera.Offset = ModeOffsets[CameraMode];
        }
    }

    public string GetCameraModeName()
    {
        return ModeNames[CameraMode % ModeNames.Length];
    }

    /// <summary>
    /// Jolts the camera along dir by power.
    /// </summary>
    public void Shake(Vector3 dir, float power)
    {
        if (MainCamera != null)
        {
            MainCamera.transform.position += dir * power * 0.1f;
        }
    }
}
