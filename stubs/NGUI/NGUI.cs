// Small replacement for the NGUI widgets and tweens that General and its zones use: UILabel,
// UISprite, and TweenAlpha, TweenPosition, TweenScale, which run towards their end (PlayForward)
// or start (PlayReverse) over their duration in real time, so a panel's state is its tweenFactor.
using UnityEngine;

public class UILabel : MonoBehaviour
{
    public string text = "";
}

public class UISprite : MonoBehaviour
{
    float fill = 1;

    /// <summary>Kept between 0 and 1, as NGUI does.</summary>
    public float fillAmount { get => fill; set => fill = System.Math.Clamp(value, 0f, 1f); }
}

public abstract class UITweener : MonoBehaviour
{
    public float duration = 1;
    /// <summary>0 at the tween's start, 1 at its end.</summary>
    public float tweenFactor;
    int direction;

    public void PlayForward() => direction = 1;
    public void PlayReverse() => direction = -1;

    void Update()
    {
        var step = duration > 0 ? Time.unscaledDeltaTime / duration : 1;
        tweenFactor = System.Math.Clamp(tweenFactor + direction * step, 0f, 1f);
    }
}

public class TweenAlpha : UITweener { }

public class TweenPosition : UITweener { }

public class TweenScale : UITweener { }
