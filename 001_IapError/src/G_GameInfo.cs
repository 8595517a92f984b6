using System;
using UnityEngine;

/// <summary>
/// The running game scene's controller (set by GameInfoBase.Start) and spawn helpers.
/// </summary>
public static class G_GameInfo
{
    public static GameInfoBase _GameInfo;

    public static GameInfoBase GameInfo { get { return _GameInfo; } }

    /// <summary>
    /// Mode of the running game scene; NONE outside one.
    /// </summary>
    public static GAME_MODE GameMode
    {
        get { return _GameInfo != null ? _GameInfo.GameMode : GAME_MODE.NONE; }
    }

    /// <summary>
    /// Instantiates the effect prefab at path, at the position of posTarget (when given) and under
    /// parent (when given), scaled, and hands it to callback (null when nothing was made). With
    /// checkOption, nothing is made while effects are switched off in the options.
    /// </summary>
    public static Transform SpawnEffect(string path, float scale, Transform posTarget, Transform parent, Action<Transform> callback = null, bool checkOption = true)
    {
        Transform effect = null;
        UnityEngine.Object prefab = (checkOption && !GameDefine._GameOptionData.UseEffect) ? null : Resources.Load(path);
        if (prefab != null)
        {
            GameObject go = UnityEngine.Object.Instantiate(prefab) as GameObject;
            effect = go.transform;
            if (posTarget != null)
            {
                effect.position = posTarget.position;
            }
            if (parent != null)
            {
                effect.parent = parent;
            }
            effect.localScale = Vector3.one * scale;
        }

        if (callback != null)
        {
            callback(effect);
        }
        return effect;
    }

    /// <summary>
    /// Takes a projectile from the game's projectile pool and starts it from caster to target.
    /// </summary>
    public static ProjectTile SpawnProjectile(SkillTablesLowData.ProjectileInfo info, SkillTablesLowData.InfoInfo actionInfo, SkillTablesLowData.AbilityInfo ability, Unit caster, Unit target, bool normal = false)
    {
        GameObject prefab = Resources.Load("Effect/_Common/" + info.prefab) as GameObject;
        if (prefab == null)
        {
            return null;
        }
        GameObject go = UnityEngine.Object.Instantiate(prefab) as GameObject;
        go.transform.position = caster.cachedTransform.position;
        ProjectTile tile = go.GetComponent<ProjectTile>();
        if (tile == null)
        {
            tile = go.AddComponent<ProjectTile>();
        }
        tile.Init(info, actionInfo, ability, caster, target, normal);
        return tile;
    }
}
