using UnityEngine;

/// <summary>
/// chocolate: a blocker without candy, broken by matches beside it and by special candies; it spreads
/// (ChocolateManager) in turns when no chocolate was hit. each chocolate cell gone counts for the goal.
/// </summary>
public abstract class ChocolateBrick : LogicBrick
{
    protected string Icon1Name;
    protected string Icon2Name;

    protected ChocolateBrick(ElementType type) : base(type)
    {
        MaxEvolutionValue = 1;
        Flags = (int) (BrickFlag.StopCandyFalling | BrickFlag.ReactsToTouchNeighbour | BrickFlag.ReactsToSpecialHit);
    }

    protected override string GetIconName()
    {
        return EvolutionValue >= 2 ? Icon2Name : Icon1Name;
    }

    protected void OnChocolateHit()
    {
        TurnEvents.WasChocoGumHit = true;
    }

    protected override void PlayHitSound()
    {
        Sound.PlayChocolateBreak();
    }

    public override void DestroyElement()
    {
        TurnEvents.ChocolateLeft--;
        UpdateProgress();
        base.DestroyElement();
    }

    public override Color ToRGBcolor()
    {
        return new Color(0.48f, 0.27f, 0.13f);
    }
}
