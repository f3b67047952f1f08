using UnityEngine;

/// <summary>
/// parameters of one run of an effect: speed (units a second), the upper and lower value it moves between,
/// and the object it acts on (null: the effect's own object)
/// </summary>
public class EffectInfo
{
    public float Speed;

    public float UpperValue;

    public float LowerValue;

    public Transform ApplyTo;

    /// <summary>
    /// the fifth argument of the callers (true for the fade before the start form is destroyed, false for the
    /// blink and the pulse); no effect reads it
    /// </summary>
    public bool Flag;

    public EffectInfo(float speed, float upperValue, float lowerValue, Transform applyTo, bool flag)
    {
        Speed = speed;
        UpperValue = upperValue;
        LowerValue = lowerValue;
        ApplyTo = applyTo;
        Flag = flag;
    }
}
