using System.Collections;
using Assets.Scripts.Interfaces;
using UnityEngine;

/// <summary>
/// Fade visual information by changing alpha value of the effected
/// object: sprites or mesh. Doesnt affect any physics nor actions!!!
/// </summary>
public class FadeEffect : AlphaEffect
{
    /// <summary>
    /// Name of invoke method in child
    /// </summary>
    private const string effectName = "DoFadeEffect";

    /// <summary>
    /// Moving object, whick supports IMoveable interface (as carriege)
    /// </summary>
    private IMoveable carriege;

    public FadeEffect(EffectInfo info)
        : base(info)
    {}

    /// <summary>
    /// Name of invoke method inside child
    /// </summary>
    protected override string InvokeName
    {
        get { return effectName; }
    }

    public override void Play(EffectInfo info)
    {
        // stop effect if no transparency
        if (info.UpperValue != info.LowerValue)
        {
            base.Play(info);
        }
    }

    /// <summary>
    /// Set start point for effect.
    /// </summary>
    public void ResetEffects()
    {
        if (Info != null && Init() != 0)
        {
            SetAlpha(Info.UpperValue);
        }
    }

    /// <summary>
    /// Main fade effect.
    /// </summary>
    /// <returns>Value to be maintained during animation</returns>
    private IEnumerator DoFadeEffect(EffectInfo info)
    {
        // --------------------------------------------------

        #region INIT VARIABLES

        float startAlpha = info.UpperValue;
        float endAlpha = info.LowerValue;

        float speed = info.Speed;

        int direction;

        if (startAlpha > endAlpha)
        {
            direction = -1; // fade out
        }
        else
        {
            direction = 1; // fade in
        }
            
        #endregion

        // --------------------------------------------------
        
        #region FIND IMOVIABLE OBJECT
        
        Transform applyTo;

        if (info.ApplyTo == null)
        {
            applyTo = transform;
        }
        else
        {
            applyTo = info.ApplyTo;
        }

        // find moveable object and set immovable status, for possiblity
        // to move until all effects will be done
        foreach (MonoBehaviour mb in applyTo.gameObject.GetComponents<MonoBehaviour>())
        {
            if (mb is IMoveable)
            {
                carriege = (IMoveable)mb;
                carriege.IsMoving = true;
            }
        }
            
        #endregion 

        // --------------------------------------------------
        
        #region FADE IN
        
        // init 
        int count = Init();

        // Check if there is something to FADE effect
        if (count != 0)
        {
            // first stage
            SetAlpha(startAlpha);

            while (Mathf.Abs(endAlpha - iterator.a) > speed * Time.deltaTime)
            {
                float newVal = iterator.a + direction * speed * Time.deltaTime;
                SetAlpha(newVal);
                yield return null;
            }
            EndEffect();
            
            // allow to delete effect and mark object as moveable again
            if (carriege != null)
            {
                carriege.IsMoving = false;
                carriege.OnFinishMove();
            }

            carriege = null;
        }
        
        #endregion
    }

    public override void EndEffect()
    {
        SetAlpha(Info.LowerValue);
    }

    public override void Stop()
    {
        base.Stop();

        if (carriege != null)
        {
            carriege.IsMoving = false;
        }

        carriege = null;
    }
}
