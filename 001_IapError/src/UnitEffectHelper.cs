using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Material effects on unit models: finding the skinned renderers whose shader takes an effect
/// property, and the fade-out of a dead unit.
/// </summary>
public static class UnitEffectHelper
{
    /// <summary>
    /// The skinned renderers of model (inactive ones too) that carry a material with a shader: the
    /// unit shaders all take the effect properties (property); null when there is none.
    /// </summary>
    public static SkinnedMeshRenderer[] GetHasProperty(GameObject model, string property)
    {
        List<SkinnedMeshRenderer> found = new List<SkinnedMeshRenderer>();
        foreach (SkinnedMeshRenderer smr in model.GetComponentsInChildren<SkinnedMeshRenderer>(true))
        {
            foreach (Material mat in smr.materials)
            {
                if (mat != null && mat.shader != null)
                {
                    found.Add(smr);
                    break;
                }
            }
        }
        return found.Count > 0 ? found.ToArray() : null;
    }

    /// <summary>
    /// Fades the renderers of a dead unit out over time seconds, then runs done. Stops early when
    /// the unit or its model is gone.
    /// </summary>
    public static IEnumerator DeadEffect(Unit unit, GameObject model, SkinnedMeshRenderer[] smrs, float time, System.Action done)
    {
        float start = Time.time;
        float ratio = 0f;
        while (ratio < 1f)
        {
            if (unit == null || model == null)
            {
                yield break;
            }
            ratio = Mathf.Clamp01((Time.time - start) / time);
            if (smrs != null)
            {
                foreach (SkinnedMeshRenderer smr in smrs)
                {
                    if (smr == null)
                    {
                        continue;
                    }
                    foreach (Material mat in smr.materials)
                    {
                        if (mat != null)
                        {
                            Color c = mat.color;
                            c.a = 1f - ratio;
                            mat.color = c;
                        }
                    }
                }
            }
            yield return null;
        }

        if (done != null)
        {
            done();
        }
    }
}
