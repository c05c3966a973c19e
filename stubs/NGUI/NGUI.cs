// Stand-in for the NGUI menu kit: panels, labels, sprites, sliders, the scroll view's spring,
// the position and scale tweens, and buttons. Nothing is drawn; the host prints what it shows.
using System;
using UnityEngine;

public class UIPanel : MonoBehaviour
{
    float mAlpha = 1f;
    public float alpha { get { return mAlpha; } set { mAlpha = Math.Clamp(value, 0f, 1f); } }
}

public class UILabel : MonoBehaviour
{
    public string text = "";
}

public class UISprite : MonoBehaviour { }

public class UIScrollView : MonoBehaviour { }

public class UISlider : MonoBehaviour
{
    float mValue;
    public float value { get { return mValue; } set { mValue = Math.Clamp(value, 0f, 1f); } }
}

/// <summary>While enabled, moves its object a part of the way to target each frame, and stops there.</summary>
public class SpringPanel : MonoBehaviour
{
    public static SpringPanel instance;
    public Vector3 target;
    public float strength = 10f;

    void Awake()
    {
        instance = this;
    }

    void Update()
    {
        transform.localPosition = Vector3.Lerp(transform.localPosition, target, strength * Time.deltaTime);
        Vector3 left = target - transform.localPosition;
        if (left.x * left.x + left.y * left.y + left.z * left.z < 1f)
        {
            transform.localPosition = target;
            enabled = false;
        }
    }
}

/// <summary>Moves tweenFactor toward 1 on Play and toward 0 on PlayReverse, over duration after delay.</summary>
public abstract class UITweener : MonoBehaviour
{
    public float delay;
    public float duration = 1f;
    public float tweenFactor;
    float direction = 1f;
    float waited;

    public void Play() { Play(1f); }
    public void PlayReverse() { Play(-1f); }

    void Play(float towards)
    {
        direction = towards;
        waited = 0;
        enabled = true;
    }

    protected void Update()
    {
        waited += Time.deltaTime;
        if (waited < delay) return;
        tweenFactor = Math.Clamp(tweenFactor + direction * Time.deltaTime / duration, 0f, 1f);
        Apply(tweenFactor);
        if (tweenFactor == (direction > 0 ? 1f : 0f)) enabled = false;
    }

    protected abstract void Apply(float factor);
}

public class TweenPosition : UITweener
{
    public Vector3 from, to;
    protected override void Apply(float factor) { transform.localPosition = Vector3.Lerp(from, to, factor); }
}

public class TweenScale : UITweener
{
    public Vector3 from, to = new Vector3(1, 1, 1);
    protected override void Apply(float factor) { transform.localScale = Vector3.Lerp(from, to, factor); }
}

/// <summary>A tap sends OnClick to the button's object: current is this button while onClick runs.</summary>
public class UIButton : MonoBehaviour
{
    public static UIButton current;
    public Action onClick;

    void OnClick()
    {
        current = this;
        onClick();
        current = null;
    }
}
