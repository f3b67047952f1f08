using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// wrapped candy (from two crossing lines): the first hit explodes it around and leaves it waiting;
/// when the board is still it gets a second hit and explodes again (5x5 when made by two of them)
/// </summary>
public class SCandyDoubleMatch3 : LogicCandy
{
    private bool _exploded;

    public List<GameObject> EmmisionEffects = new List<GameObject>();
    public bool IsSuperDoubleMatch3 { get; set; }

    public SCandyDoubleMatch3() : base(ElementType.SuperDoubleMatch3)
    {
    }

    public override LogicElement CreateInstance()
    {
        return new SCandyDoubleMatch3();
    }

    public override bool IsSuperCandy
    {
        get { return true; }
    }

    public override bool CanBeMatched
    {
        get { return !_exploded; }
    }

    public override bool IsSwitchable
    {
        get { return !_exploded; }
    }

    public override bool ApplyHit(Hit hit)
    {
        if (!IsCandyHit(hit))
        {
            return false;
        }
        if (_exploded || hit.Type == HitType.SecondHit)
        {
            return true;
        }
        _exploded = true;
        HitsManager.GenerateExplosionHits(hit, GameField, IsSuperDoubleMatch3);
        GameField.WaitingCandiesQueue.Add(this);
        if (ParticleManager.Instance != null)
        {
            GameObject[] effects = ParticleManager.ShowEffect(PartHitName.Emission, Position, 0f, Candy.ToRGBcolor(Info.Color));
            if (effects != null)
            {
                foreach (var effect in effects)
                {
                    if (effect != null)
                    {
                        EmmisionEffects.Add(effect);
                    }
                }
            }
        }
        return false;
    }

    public override void OnRemoved(Hit hit)
    {
        GameField.WaitingCandiesQueue.Remove(this);
        HitsManager.GenerateExplosionHits(hit, GameField, IsSuperDoubleMatch3);
    }

    public override string GetName()
    {
        return (_exploded ? "dm3_lit_" : "dm3_") + ColorName;
    }
}
