using UnityEngine;

/// <summary>
/// a visual effect added to an object with AddComponent: Play starts the coroutine method named InvokeName
/// (which takes the EffectInfo), Stop ends it, EndEffect puts the look at its final state
/// </summary>
public abstract class Effect : MonoBehaviour
{
    protected Effect()
    {
    }

    protected Effect(EffectInfo info)
    {
        Info = info;
    }

    public EffectInfo Info { get; protected set; }

    protected abstract string InvokeName { get; }

    public virtual void Play(EffectInfo info)
    {
        Stop();
        Info = info;
        StartCoroutine(InvokeName, info);
    }

    public virtual void Stop()
    {
        StopCoroutine(InvokeName);
    }

    public abstract void EndEffect();
}
