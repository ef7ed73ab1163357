// A small working replacement of the NGUI UI library for running the game's scripts headless.
// This file: UITweener and the tweens the game uses (position, scale, rotation, alpha, camera
// field of view). An enabled tween runs in Update on the engine stand-in's clock: after `delay`
// seconds its factor moves by deltaTime / duration a frame (unscaledDeltaTime when
// ignoreTimeScale), forward towards 1 or in reverse towards 0, and each step is handed to
// OnUpdate(factor, isFinished). Style Once stops at the end, disables the tween and then runs
// onFinished; Loop starts again from the other end; PingPong turns around. Enabling the tween
// (PlayForward, PlayReverse, Play, Toggle) starts its delay again. There is no easing: the
// factor is applied linearly.
using System.Collections.Generic;
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
    public enum Style { Once, Loop, PingPong }

    public Style style = Style.Once;
    public float duration = 1f;
    public float delay;
    public bool ignoreTimeScale = true;
    public List<EventDelegate> onFinished = new List<EventDelegate>();

    private float factor;
    private float direction = 1f;
    private bool startTimeSet;
    private float startTime;

    /// <summary>Factor change per second: its sign is the direction of play.</summary>
    public float amountPerDelta { get { return direction * (duration > 0f ? 1f / duration : 1000f); } }

    public float tweenFactor { get { return factor; } set { factor = Mathf.Clamp01(value); } }

    protected virtual void OnEnable() { startTimeSet = false; }

    protected virtual void Update()
    {
        float now = ignoreTimeScale ? Time.unscaledTime : Time.time;
        if (!startTimeSet)
        {
            startTimeSet = true;
            startTime = now + delay;
        }
        if (now < startTime) return;

        factor += amountPerDelta * (ignoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime);
        if (style == Style.Loop && (factor > 1f || factor < 0f))
        {
            factor -= Mathf.Floor(factor);
        }
        else if (style == Style.PingPong && (factor > 1f || factor < 0f))
        {
            factor = factor > 1f ? 2f - factor : -factor;
            direction = -direction;
        }

        // A sum of n steps of 1/n may fall a rounding error short of the end.
        const float rounding = 1e-5f;
        if (style == Style.Once && (duration <= 0f || (direction > 0f ? factor >= 1f - rounding : factor <= rounding)))
        {
            factor = direction > 0f ? 1f : 0f;
            Sample(factor, true);
            enabled = false;
            EventDelegate.Execute(onFinished);
            return;
        }
        Sample(factor, false);
    }

    /// <summary>Applies the factor (0..1) to what the tween drives.</summary>
    public void Sample(float factor, bool isFinished) { OnUpdate(Mathf.Clamp01(factor), isFinished); }

    protected abstract void OnUpdate(float factor, bool isFinished);

    public virtual void SetStartToCurrentValue() { }

    public virtual void SetEndToCurrentValue() { }

    public void PlayForward() { Play(true); }

    public void PlayReverse() { Play(false); }

    public void Play(bool forward)
    {
        direction = forward ? 1f : -1f;
        enabled = true;
    }

    /// <summary>Plays on in the other direction.</summary>
    public void Toggle()
    {
        direction = -direction;
        enabled = true;
    }

    /// <summary>Back to the start of the current direction (0 forward, 1 in reverse), applied at once.</summary>
    public void ResetToBeginning()
    {
        startTimeSet = false;
        factor = direction < 0f ? 1f : 0f;
        Sample(factor, false);
    }

    public void SetOnFinished(EventDelegate.Callback del) { EventDelegate.Set(onFinished, del); }

    public void SetOnFinished(EventDelegate del) { EventDelegate.Set(onFinished, del); }

    public void AddOnFinished(EventDelegate.Callback del) { EventDelegate.Add(onFinished, del); }

    public void AddOnFinished(EventDelegate del) { EventDelegate.Add(onFinished, del); }

    /// <summary>The object's tween of type T (added if missing), reset to play once forward over duration.</summary>
    protected static T Begin<T>(GameObject go, float duration) where T : UITweener
    {
        var tween = go.GetComponent<T>();
        if (tween == null) tween = go.AddComponent<T>();
        tween.style = Style.Once;
        tween.duration = duration;
        tween.factor = 0f;
        tween.direction = 1f;
        tween.startTimeSet = false;
        tween.enabled = true;
        return tween;
    }
}

public class TweenPosition : UITweener
{
    public Vector3 from;
    public Vector3 to;
    public bool worldSpace;

    public Vector3 value
    {
        get { return worldSpace ? transform.position : transform.localPosition; }
        set { if (worldSpace) transform.position = value; else transform.localPosition = value; }
    }

    protected override void OnUpdate(float factor, bool isFinished) { value = Vector3.Lerp(from, to, factor); }
}

public class TweenScale : UITweener
{
    public Vector3 from = Vector3.one;
    public Vector3 to = Vector3.one;

    public Vector3 value { get { return transform.localScale; } set { transform.localScale = value; } }

    protected override void OnUpdate(float factor, bool isFinished) { value = Vector3.Lerp(from, to, factor); }
}

/// <summary>Turns between two sets of Euler angles.</summary>
public class TweenRotation : UITweener
{
    public Vector3 from;
    public Vector3 to;

    public Quaternion value { get { return transform.localRotation; } set { transform.localRotation = value; } }

    protected override void OnUpdate(float factor, bool isFinished) { value = Quaternion.Euler(Vector3.Lerp(from, to, factor)); }
}

/// <summary>Fades the widget or panel on its object (or the first one below it).</summary>
public class TweenAlpha : UITweener
{
    public float from = 1f;
    public float to = 1f;

    private UIRect rect
    {
        get
        {
            var found = GetComponent<UIRect>();
            return found != null ? found : GetComponentInChildren<UIRect>();
        }
    }

    public float value { get { return rect.alpha; } set { rect.alpha = value; } }

    protected override void OnUpdate(float factor, bool isFinished) { value = Mathf.Lerp(from, to, factor); }

    /// <summary>Fades the object from its current alpha to the given one over duration.</summary>
    public static TweenAlpha Begin(GameObject go, float duration, float alpha)
    {
        var tween = Begin<TweenAlpha>(go, duration);
        tween.from = tween.value;
        tween.to = alpha;
        if (duration <= 0f)
        {
            tween.Sample(1f, true);
            tween.enabled = false;
        }
        return tween;
    }
}

/// <summary>Zooms the camera on its object.</summary>
public class TweenFOV : UITweener
{
    public float from = 45f;
    public float to = 45f;

    public float value { get { return GetComponent<Camera>().fieldOfView; } set { GetComponent<Camera>().fieldOfView = value; } }

    protected override void OnUpdate(float factor, bool isFinished) { value = Mathf.Lerp(from, to, factor); }
}

/// <summary>Plays tweens when its object is clicked; the game only switches it on and off.</summary>
public class UIPlayTween : MonoBehaviour { }
