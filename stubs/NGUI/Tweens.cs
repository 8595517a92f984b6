// Replacement for the NGUI widget library: tweens that run over the frames and call onFinished at the end.
using System.Collections.Generic;
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
    public enum Style { Once, Loop, PingPong }

    public static UITweener current;

    public Style style = Style.Once;
    public float delay = 0f;
    public float duration = 1f;
    public List<EventDelegate> onFinished = new List<EventDelegate>();

    float mFactor, mDelayLeft;
    bool mForward = true, mStarted;

    public float tweenFactor { get => mFactor; set => Sample(mFactor = Mathf.Clamp01(value), false); }

    public void SetOnFinished(EventDelegate.Callback del) { EventDelegate.Set(onFinished, del); }

    public void PlayForward() { Play(true); }
    public void PlayReverse() { Play(false); }
    public void Play(bool forward)
    {
        mForward = forward;
        enabled = true;
    }

    public void ResetToBeginning()
    {
        mStarted = false;
        mFactor = mForward ? 0f : 1f;
        Sample(mFactor, false);
    }

    void Update()
    {
        if (!mStarted) { mStarted = true; mDelayLeft = delay; }
        if (mDelayLeft > 0f) { mDelayLeft -= Time.deltaTime; return; }

        // The factor grows linearly with scaled Time.deltaTime; NGUI shapes the factor through the
        // tween's animation curve and can ignore the time scale.
        mFactor += (duration > 0f ? Time.deltaTime / duration : 1f) * (mForward ? 1f : -1f);
        if (style == Style.Loop && (mFactor > 1f || mFactor < 0f)) mFactor -= Mathf.Floor(mFactor);
        else if (style == Style.PingPong && mFactor > 1f) { mFactor = 2f - mFactor; mForward = false; }
        else if (style == Style.PingPong && mFactor < 0f) { mFactor = -mFactor; mForward = true; }

        bool finished = style == Style.Once && (mForward ? mFactor >= 1f : mFactor <= 0f);
        mFactor = Mathf.Clamp01(mFactor);
        Sample(mFactor, finished);
        if (!finished) return;

        enabled = false;
        UITweener before = current;
        current = this;
        EventDelegate.Execute(onFinished);
        current = before;
    }

    public void Sample(float factor, bool isFinished) { OnUpdate(factor, isFinished); }
    protected abstract void OnUpdate(float factor, bool isFinished);

    public static T Begin<T>(GameObject go, float duration) where T : UITweener
    {
        T comp = go.GetComponent<T>();
        if (comp == null) comp = go.AddComponent<T>();
        comp.mStarted = false;
        comp.mForward = true;
        comp.mFactor = 0f;
        comp.duration = duration;
        comp.style = Style.Once;
        comp.enabled = true;
        return comp;
    }

    // A zero duration applies the end value at once.
    protected static T End<T>(T comp, float duration) where T : UITweener
    {
        if (duration <= 0f) { comp.Sample(1f, true); comp.enabled = false; }
        return comp;
    }
}

public class TweenPosition : UITweener
{
    public Vector3 from, to;

    public Vector3 value { get => transform.localPosition; set => transform.localPosition = value; }

    protected override void OnUpdate(float factor, bool isFinished) { value = Vector3.Lerp(from, to, factor); }

    public static TweenPosition Begin(GameObject go, float duration, Vector3 pos)
    {
        TweenPosition comp = Begin<TweenPosition>(go, duration);
        comp.from = comp.value;
        comp.to = pos;
        return End(comp, duration);
    }
}

public class TweenScale : UITweener
{
    public Vector3 from = Vector3.one, to = Vector3.one;

    public Vector3 value { get => transform.localScale; set => transform.localScale = value; }

    protected override void OnUpdate(float factor, bool isFinished) { value = Vector3.Lerp(from, to, factor); }

    public static TweenScale Begin(GameObject go, float duration, Vector3 scale)
    {
        TweenScale comp = Begin<TweenScale>(go, duration);
        comp.from = comp.value;
        comp.to = scale;
        return End(comp, duration);
    }
}

// Fades the widget or panel on the same object.
public class TweenAlpha : UITweener
{
    public float from = 1f, to = 1f;
    float mAlpha = 1f;

    public float value
    {
        // With no UIRect on the object, the value lives only in mAlpha and nothing on screen
        // changes; NGUI's TweenAlpha can also fade a sprite renderer or a material.
        get { UIRect r = GetComponent<UIRect>(); return r != null ? r.alpha : mAlpha; }
        set { mAlpha = value; UIRect r = GetComponent<UIRect>(); if (r != null) r.alpha = value; }
    }

    protected override void OnUpdate(float factor, bool isFinished) { value = Mathf.Lerp(from, to, factor); }

    public static TweenAlpha Begin(GameObject go, float duration, float alpha)
    {
        TweenAlpha comp = Begin<TweenAlpha>(go, duration);
        comp.from = comp.value;
        comp.to = alpha;
        return End(comp, duration);
    }
}
