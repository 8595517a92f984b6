/*
 * Shows a level-up banner. LateInit reads the new level from the first panel parameter, shows it,
 * then starts a coroutine that spawns the level-up effect, plays a sound and closes the panel
 * after 1.5 seconds. StopLvUpEffect runs first, so reopening the panel restarts the sequence
 * without an earlier coroutine or effect object left alive.
 */
using UnityEngine;
using System.Collections;

public class LevelUpPanel : UIBasePanel
{
    public UILabel label_Lv;
    public UILabel label_BottomDesc;
    public GameObject go_EffectParent;
    public GameObject go_BottomGroup;

    public TweenPosition twPos_Lv;
    public TweenAlpha twAlpha_Lv;

    uint nLevel = 0;
    Coroutine coroutine_LvUpEffect;
    GameObject go_LvUpEff;

    public override void Init()
    {
        base.Init();
        go_BottomGroup.SetActive(false);
    }

    public override void LateInit()
    {
        base.LateInit();

        // The parameter must be a boxed uint, since an unboxing cast needs the exact type; with no
        // parameters the previously shown level is kept.
        if (parameters.Length > 0)
            nLevel = (uint)parameters[0];

        label_Lv.text = nLevel.ToString();

        StopLvUpEffect();
        coroutine_LvUpEffect = StartCoroutine(StartLvUpEffect());
    }

    IEnumerator StartLvUpEffect()
    {
        // The render queue window sits just above this panel's starting queue, e.g. a start of
        // 3000 gives 3001 to 3020 for the effect.
        int nMinQue = GetComponent<UIPanel>().startingRenderQueue + 1;
        int nMaxQue = GetComponent<UIPanel>().startingRenderQueue + 20;
        Immortal<UIMgr>.instance.GetEffect("fx_level_up", go_EffectParent.transform,
            (go) =>
            {
                go_LvUpEff = go;

            }, 5f, nMaxQue, nMinQue, 5);

        Immortal<SoundHelper>.instance.PlaySound("ui_itemblessing_01", "UI", 1f);
        yield return new WaitForSeconds(1.5f);
        Close();
    }

    void StopLvUpEffect()
    {
        if (coroutine_LvUpEffect != null)
            StopCoroutine(coroutine_LvUpEffect);

        coroutine_LvUpEffect = null;

        if (go_LvUpEff != null)
            Destroy(go_LvUpEff);

        go_LvUpEff = null;
    }
}
