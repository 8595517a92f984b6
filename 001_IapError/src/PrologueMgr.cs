using System;

/// <summary>
/// The prologue of a new character: its chapters (1 to 18, tutorial ids 80001000 + chapter; 0
/// before the first), the chapter's quest and the local combat (no server) while it runs.
/// </summary>
public class PrologueMgr : Immortal<PrologueMgr>
{
    /// <summary>
    /// Set by SelectUnitPanel when the first stage entry shows the prologue; cleared at its end.
    /// </summary>
    public static bool _PrologueActive = false;

    public uint QuestId;

    int chapter = 0;

    public static bool PrologueActive()
    {
        return _PrologueActive;
    }

    public int NowChapter()
    {
        return chapter;
    }

    /// <summary>
    /// Moves to the next chapter, then runs onDone.
    /// </summary>
    public void NextChapter(Action onDone)
    {
        chapter++;
        if (onDone != null)
        {
            onDone();
        }
    }

    public void Clear()
    {
        chapter = 0;
        QuestId = 0;
    }

    /// <summary>
    /// Local damage: the target loses damage HP (not below 0) and dies at 0.
    /// </summary>
    public void TakeDam(Unit caster, Unit target, int damage)
    {
        if (target == null || target.CharInfo == null)
        {
            return;
        }

        int hp = Math.Max(0, (int)target.CharInfo.Hp - damage);
        target.TakeDamage(caster, damage, hp, (int)target.CharInfo.Mp, 0, hp == 0, false);
    }
}
