using UnityEngine;

/// <summary>
/// ice under a candy (1 or 2 layers): a layer cracks when the candy on it is matched or hit by a special candy.
/// frozen bears hide under it.
/// </summary>
public class FrozenBrick : LogicBrick
{
    public FrozenBrick() : base(ElementType.FrozenBrick)
    {
        MaxEvolutionValue = 2;
        Flags = RegularFlags | (int) (BrickFlag.ReactsToCandyHit | BrickFlag.ReactsToSpecialHit);
    }

    public override LogicElement CreateInstance()
    {
        return new FrozenBrick();
    }

    protected override string GetIconName()
    {
        return "frozen_" + EvolutionValue;
    }

    protected override void PlayHitSound()
    {
        Sound.PlayIceBreak();
    }

    public override Color ToRGBcolor()
    {
        return new Color(0.75f, 0.9f, 1f);
    }
}
