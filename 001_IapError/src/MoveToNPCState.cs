/*
 * Walks the unit to an NPC and goes Idle once the path ends, the NPC is within npcDist, or no NPC
 * is set. The main unit measures to the NPC's transform, others to NpcPosition. On exit, a main
 * unit within 1 of the NPC runs the NPC's quick-move list. Its callback hides the HUD unless
 * npcIndex is 103, then clears _NpcControl.
 */
using UnityEngine;

public class MoveToNPCState : UnitStateBase
{
    /// <summary>
    /// Arrival distance to the NPC; OnExit uses the same value as a literal 1f.
    /// </summary>
    const float npcDist = 1f;

    public MoveToNPCState()
    {

    }

    public override void OnEnter(System.Action callback)
    {
        base.OnEnter(callback);

        parent.PlayAnim(eAnimName.Anim_move, false, 0.1f, true, false);

        parent.CurCombo = 0;
    }

    public override void OnExit(System.Action callback)
    {
        base.OnExit(callback);

        if(parent.IsMain && parent._NpcControl != null)
        {
            // Out of range, nothing runs and _NpcControl stays set.
            if (Vector3.Distance(parent.cachedTransform.position, parent._NpcControl.cachedTransform.position) < 1f)
            {
                Immortal<UIMgr>.instance.QuickMove(parent._NpcControl._npcData.quickMove.list,()=>
                {
                    GameObject Hud = UIMgr.GetUI("InGameHudPanel");
                    if (Hud != null && parent._NpcControl._npcData.npcIndex != 103)
                    {
                        Hud.GetComponent<InGameHudPanel>().Hide();
                    }
                    {
                        // _NpcControl is cleared only inside the quick-move callback, after the
                        // HUD check that reads it.
                        parent._NpcControl = null;
                    }
                } );
            }
        }
    }

    public override void CachedUpdate()
    {
        // 이동 패스를 따라 계속 이동함.
        if (parent.MoveToPath(1,false) == false || 
            (parent._NpcControl != null && (parent.IsMain && Vector3.Distance(parent.cachedTransform.position, parent._NpcControl.cachedTransform.position) < npcDist)) 
            || (parent._NpcControl != null &&( ! parent.IsMain && Vector3.Distance(parent.cachedTransform.position, parent.NpcPosition) < npcDist)) 
            ||(parent._NpcControl ==null))
        {
            parent.ChangeState(UnitState.Idle); // 이동이 끝났으니 대기상태로 변경
        }
        else
        {
            // Keeps the move animation playing while the unit is still on its way.
            if (parent.Animator.CurrentAnim != eAnimName.Anim_move ||
                parent.Animator != null && parent.Animator.Animation != null && !parent.Animator.IsPlaying(eAnimName.Anim_move))
            {
                parent.PlayAnim(eAnimName.Anim_move, false, 0.1f, true, false);
            }
        }

        base.CachedUpdate();
    }
}
