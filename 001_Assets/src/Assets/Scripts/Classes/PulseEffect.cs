/*
 * Pulses the target's scale once: Effect.Play stops any running pulse and starts DoPulseEffect,
 * which raises and then lowers the x and y scale each frame and ends at LowerValue through
 * EndEffect.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// one pulse of the target's scale: from LowerValue up to UpperValue and back, at Speed scale units a second
/// </summary>
public class PulseEffect : Effect
{
    private const string effectName = "DoPulseEffect";

    private Transform _target;

    protected override string InvokeName
    {
        get { return effectName; }
    }

    private IEnumerator DoPulseEffect(EffectInfo info)
    {
        _target = info.ApplyTo ?? transform;
        var scale = info.LowerValue;
        while (scale < info.UpperValue)
        {
            SetScale(scale);
            yield return null;
            // Growth does not depend on the frame rate: Speed 2 from 1 to 1.2 takes about 0.1 s
            // each way.
            scale += info.Speed * Time.deltaTime;
        }

        while (scale > info.LowerValue)
        {
            SetScale(scale);
            yield return null;
            scale -= info.Speed * Time.deltaTime;
        }

        EndEffect();
    }

    private void SetScale(float scale)
    {
        if (_target != null)
        {
            _target.localScale = new Vector3(scale, scale, 1f);
        }
    }

    public override void Stop()
    {
        base.Stop();
        // Stopping partway snaps the scale back to LowerValue.
        EndEffect();
    }

    public override void EndEffect()
    {
        if (Info != null)
        {
            SetScale(Info.LowerValue);
        }
    }
}
