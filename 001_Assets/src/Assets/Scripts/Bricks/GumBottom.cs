using UnityEngine;

/// <summary>
/// gum under a candy: it goes when the candy on it is matched or hit by a special candy, which counts for the
/// goal. it spreads (GumManager) in turns when no gum was hit.
/// </summary>
public class GumBottom : LogicBrick
{
    public GumBottom() : base(ElementType.GumBottom)
    {
        MaxEvolutionValue = 1;
        Flags = RegularFlags | (int) (BrickFlag.ReactsToCandyHit | BrickFlag.ReactsToSpecialHit);
    }

    public override LogicElement CreateInstance()
    {
        return new GumBottom();
    }

    protected override string GetIconName()
    {
        return "gum_bottom";
    }

    public override void ApplyHit(Hit hit)
    {
        TurnEvents.WasChocoGumHit = true;
        base.ApplyHit(hit);
    }

    public override void DestroyElement()
    {
        TurnEvents.GumLeft--;
        UpdateProgress();
        base.DestroyElement();
    }

    public override Color ToRGBcolor()
    {
        return new Color(1f, 0.45f, 0.75f);
    }
}
