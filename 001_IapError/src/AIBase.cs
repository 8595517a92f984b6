using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Base of a boss AI component (GoldDragon_AI). On Start it becomes CreateAI and fills its
/// patterns; every frame AIReady decides when the pattern coroutines start.
/// </summary>
public class AIBase : MonoBehaviour
{
    /// <summary>
    /// The running boss AI; null outside a boss fight (reset when a game starts).
    /// </summary>
    public static AIBase CreateAI = null;

    protected List<PatternData> PatternList = new List<PatternData>();
    protected Queue<PatternData> ActiveQueue = new Queue<PatternData>();
    protected float CurTime = 0f;
    protected float delayTime = 1f;
    protected bool IsAIStart = false;

    protected virtual void Start()
    {
        CreateAI = this;
        SetPatternData();
    }

    protected virtual void Update()
    {
        AIReady();
    }

    protected virtual void OnDestroy()
    {
        if (CreateAI == this)
        {
            CreateAI = null;
        }
    }

    protected virtual void SetPatternData()
    {
    }

    protected virtual void ActiveRandomPattern(PatternData pattern)
    {
    }

    protected virtual void AIReady()
    {
    }

    protected virtual IEnumerator _UsePatternUpdate()
    {
        yield break;
    }

    protected virtual IEnumerator _ActivePattern()
    {
        yield break;
    }

    protected void AddPattern(PatternData data)
    {
        PatternList.Add(data);
    }

    /// <summary>
    /// Spawns an effect from the "Effect" pool on parent and hands it to callback.
    /// </summary>
    protected void SpawnEffect(string name, Transform parent, object arg, System.Action<Transform> callback)
    {
        GameInfoBase.SpawnEffect(name, parent, 1f, callback, eUnitType.Boss);
    }
}
