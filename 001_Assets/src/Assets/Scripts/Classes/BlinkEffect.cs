using System.Collections;
using UnityEngine;

/// <summary>
/// Efect which make sprite with two colors: set1 = from startAlpha to endAlpha
/// and set2 = from endAlpha to startAlpha.
/// </summary>
public class BlinkEffect : AlphaEffect
{
    /// <summary>
    /// Name of invoke method in child
    /// </summary>
    private const string effectName = "DoBlinkEffect";

    public BlinkEffect(EffectInfo info)
        : base(info)
    {}

    /// <summary>
    /// Name of invoke method inside child
    /// </summary>
    protected override string InvokeName
    {
        get { return effectName; }
    }

    /// <summary>
    /// Main blink effect
    /// </summary>
    /// <returns>Value to be maintained during animation</returns>
    private IEnumerator DoBlinkEffect(EffectInfo info)
    {
        float upperAlpha = info.UpperValue;
        float lowerAlpha = info.LowerValue;
        float speed = info.Speed;

        // find all additional sprites and meshes
        int count = Init();

        if (count != 0)
        {
            // first stage
            SetAlpha(upperAlpha);

            while (true)
            {
                // second stage
                while (iterator.a > lowerAlpha)
                {
                    SetAlpha(iterator.a - speed * Time.deltaTime);
                    yield return null;
                }

                //// third stage
                SetAlpha(lowerAlpha);
                yield return null;

                //// fourth stage
                while (iterator.a < upperAlpha)
                {
                    SetAlpha(iterator.a + speed * Time.deltaTime);
                    yield return null;
                }

                SetAlpha(upperAlpha);
                yield return null;
            }
        }
        else
        {
            Debug.Log("Nothing to fade in " + info.ApplyTo.gameObject.name);
        }
    }

    public override void EndEffect()
    {
        if (Info != null)
        {
            SetAlpha(Info.UpperValue);
        }
    }
}
