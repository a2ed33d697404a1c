// Small working replacement for NGUI: a panel's alpha and the tweens that play forward or back to their end, on real time.
using System;
using UnityEngine;

public class UIPanel : MonoBehaviour
{
    public float alpha = 1;
}

public abstract class Tween : MonoBehaviour
{
    public float duration = 0.4f;
    float factor;
    int direction;

    public void PlayForward()
    {
        direction = 1;
    }

    public void PlayReverse()
    {
        direction = -1;
    }

    void Update()
    {
        // Progress moves linearly by Step/duration and is clamped to 0..1; there is no easing
        // curve or delay, unlike NGUI's UITweener.
        factor = Math.Clamp(factor + direction * Engine.Step / duration, 0, 1);
        Sample(factor);
    }

    protected abstract void Sample(float factor);
}

public class TweenAlpha : Tween
{
    public float from = 0;
    public float to = 1;

    protected override void Sample(float factor)
    {
        GetComponent<UIPanel>().alpha = from + (to - from) * factor;
    }
}

public class TweenScale : Tween
{
    public Vector3 from = new Vector3(0, 0, 0);
    public Vector3 to = new Vector3(1, 1, 1);

    protected override void Sample(float factor)
    {
        transform.localScale = Vector3.Lerp(from, to, factor);
    }
}

public class TweenPosition : Tween
{
    public Vector3 from;
    public Vector3 to;

    protected override void Sample(float factor)
    {
        transform.position = Vector3.Lerp(from, to, factor);
    }
}
