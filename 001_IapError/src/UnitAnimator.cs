using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Plays a unit model's legacy animation clips by eAnimName. Each name maps to a clip of the
/// model ("attack_01", "battleidle_01", ...); the effect of an animation is named after the model
/// file and that clip.
/// </summary>
public class UnitAnimator
{
    public static Dictionary<eAnimName, string> DefaultAniNameDic;

    static UnitAnimator()
    {
        InitDefaultAniNameDic();
    }

    public static void InitDefaultAniNameDic()
    {
        DefaultAniNameDic = new Dictionary<eAnimName, string>()
        {
            { eAnimName.Anim_idle, "idle_01" },
            { eAnimName.Anim_battleidle, "battleidle_01" },
            { eAnimName.Anim_move, "run_01" },
            { eAnimName.Anim_attack1, "attack_01" },
            { eAnimName.Anim_attack2, "attack_02" },
            { eAnimName.Anim_attack3, "attack_03" },
            { eAnimName.Anim_attack4, "attack_04" },
            { eAnimName.Anim_skill1, "skill_01" },
            { eAnimName.Anim_skill2, "skill_02" },
            { eAnimName.Anim_skill3, "skill_03" },
            { eAnimName.Anim_skill4, "skill_04" },
            { eAnimName.Anim_skill6, "skill_06" },
            { eAnimName.Anim_skill7, "skill_07" },
            { eAnimName.Anim_damage, "damage_01" },
            { eAnimName.Anim_stun, "stun_01" },
            { eAnimName.Anim_die, "die_01" },
            { eAnimName.Anim_victory, "victory_01" },
            { eAnimName.Anim_intro, "intro_01" },
        };
    }

    Unit owner;
    public Animation Animation;
    public eAnimName CurrentAnim;
    public AnimationState CurrentAnimState = new AnimationState();
    /// <summary>A part of a skill that its script plays by name: the script applies its hits itself or through AniEvent.callBack.</summary>
    public bool PlayingPart;

    public bool IsReady { get { return Animation != null; } }

    public void Init(GameObject _owner, Animation _animation)
    {
        owner = _owner.GetComponent<Unit>();
        Animation = _animation;
        ClearAnimState();
    }

    public void ClearAnimState()
    {
        CurrentAnim = eAnimName.Anim_none;
        CurrentAnimState = new AnimationState();
    }

    static string ClipName(eAnimName anim)
    {
        string name;
        return DefaultAniNameDic.TryGetValue(anim, out name) ? name : string.Empty;
    }

    /// <summary>
    /// Plays the default clip of anim. The same animation is not restarted while it plays unless
    /// canPlaySameAnim; queued waits for the current clip to end; rewind starts from the beginning.
    /// </summary>
    public bool PlayAnim(eAnimName anim, bool crossFade = false, float crossTime = 0.1f, bool canPlaySameAnim = false, bool queued = false, bool rewind = false)
    {
        return PlayAnim(ClipName(anim), anim, crossFade, crossTime, canPlaySameAnim, queued, rewind);
    }

    /// <summary>
    /// Plays the named clip and records it as anim (skills with several clips per animation).
    /// </summary>
    public bool PlayAnim(string clipName, eAnimName anim, bool crossFade, float crossTime, bool canPlaySameAnim = false, bool queued = false, bool rewind = false)
    {
        if (!canPlaySameAnim && CurrentAnim == anim && IsPlaying(anim))
        {
            return false;
        }

        CurrentAnim = anim;
        PlayingPart = clipName != ClipName(anim);
        if (Animation == null)
        {
            return false;
        }
        AddHitEvents(anim, Animation[clipName]);

        bool played = queued ? Animation.CrossFadeQueued(clipName, crossTime) != null : Animation.Play(clipName);
        CurrentAnimState = Animation[clipName] ?? new AnimationState();
        if (rewind)
        {
            CurrentAnimState.time = 0f;
        }
        return played;
    }

    /// <summary>
    /// The model's clips (art, not in the tree) carry the hit events of attacks and skills: an
    /// attack or skill clip gets, on its first play, one "OnAniEvent" a hit index of the unit's skills.
    /// </summary>
    void AddHitEvents(eAnimName anim, AnimationState state)
    {
        if (anim < eAnimName.Anim_attack1 || anim > eAnimName.Anim_skill7 || state == null || state.clip.events.Length > 0 || owner == null || owner._SkillController == null)
        {
            return;
        }
        foreach (uint idx in owner._SkillController.Skills.Where(s => s.SkillAbilityInfo != null).SelectMany(s => s.SkillAbilityInfo).Select(a => a.notiIdx).Distinct())
        {
            state.clip.AddEvent(new AnimationEvent { functionName = "OnAniEvent", intParameter = (int)idx });
        }
    }

    public bool IsPlaying(eAnimName anim)
    {
        return Animation != null && Animation.IsPlaying(ClipName(anim));
    }

    /// <summary>
    /// Length in seconds of the clip of anim; 0 when the model has no such clip.
    /// </summary>
    public float GetAnimLength(eAnimName anim)
    {
        AnimationState state = Animation != null ? Animation[ClipName(anim)] : null;
        return state != null ? state.length : 0f;
    }

    /// <summary>
    /// Effect prefab played with anim: "&lt;model file&gt;_&lt;clip&gt;".
    /// </summary>
    public string GetAnimEffectName(eAnimName anim)
    {
        string model = (owner != null && owner._ResourceInfo != null) ? owner._ResourceInfo.modelFile : string.Empty;
        return string.Format("{0}_{1}", model, ClipName(anim));
    }
}
