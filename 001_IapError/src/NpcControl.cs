using UnityEngine;

/// <summary>
/// A town NPC made from the "Units/NpcControl" prefab: its table row, a minimap dot, its model's
/// animation, and a walk along a straight path for NPCRoaming (Idle, Move, MoveEnd).
/// </summary>
public class NpcControl : MonoBehaviour
{
    public NpcLowData.InfoInfo _npcData;
    public NPCState CurrentState = NPCState.Idle;
    public Transform cachedTransform;
    public MeshRenderer MinimapDot;
    public GameObject Shadow;
    public float MoveSpeed = 2f;

    Animation anim;
    Vector3 destination;

    void Awake()
    {
        cachedTransform = transform;
    }

    public void InitData()
    {
        cachedTransform = transform;
        CurrentState = NPCState.Idle;
        destination = cachedTransform.position;
    }

    /// <summary>
    /// Shows tex as the NPC's minimap dot; no texture hides the dot.
    /// </summary>
    public void SetMinimapDot(Texture2D tex)
    {
        if (MinimapDot == null)
        {
            return;
        }
        MinimapDot.gameObject.SetActive(tex != null);
        if (tex != null)
        {
            MinimapDot.material.SetTexture("_MainTex", tex);
        }
    }

    public void SetAnimation(Animation _anim)
    {
        anim = _anim;
    }

    public void PlayAnimation(string clip)
    {
        if (anim != null)
        {
            anim.Play(clip);
        }
    }

    /// <summary>
    /// The blob shadow is shown when real-time shadows are off (low performance), as for units.
    /// </summary>
    public void SetUnitShadow(bool highPerformance)
    {
        if (Shadow != null)
        {
            Shadow.SetActive(!highPerformance || !GameDefine._GameOptionData.UseShadow);
        }
    }

    public void ChangeState(NPCState state)
    {
        CurrentState = state;
        PlayAnimation(state == NPCState.Move ? "run_01" : "idle_01");
    }

    /// <summary>
    /// Starts walking to dest.
    /// </summary>
    public void MovePosition(Vector3 dest)
    {
        Vector3? onNav = UIHelper.GetNearNavMesh(dest);
        destination = onNav.HasValue ? onNav.Value : dest;
        ChangeState(NPCState.Move);
    }

    /// <summary>
    /// Moves one frame toward the destination, facing it; false once there.
    /// </summary>
    public bool MoveToPath(float speedRatio)
    {
        Vector3 dir = destination - cachedTransform.position;
        dir.y = 0f;
        float step = MoveSpeed * speedRatio * Time.deltaTime;
        if (dir.magnitude <= step)
        {
            cachedTransform.position = destination;
            return false;
        }
        cachedTransform.rotation = Quaternion.LookRotation(dir);
        cachedTransform.position += dir.normalized * step;
        return true;
    }
}
