using UnityEngine;

/// <summary>
/// a cage over the layer below: a caged candy cannot move and is kept when the cage is hit (by matching it or
/// by a special candy). a cage over a cell without candy (chocolate) breaks from matches beside it.
/// </summary>
public class CageBrick : LogicBrick
{
    public CageBrick() : base(ElementType.CageBrick)
    {
        MaxEvolutionValue = 1;
        Flags = (int) (BrickFlag.CanContainCandy | BrickFlag.CanCandyMatch | BrickFlag.ReactsToCandyHit
                       | BrickFlag.ReactsToSpecialHit | BrickFlag.CanReceiveHitsWithoutCandy);
    }

    public override LogicElement CreateInstance()
    {
        return new CageBrick();
    }

    public override float Z
    {
        get { return -11f; }
    }

    protected override string GetIconName()
    {
        return "cage";
    }

    public override void OnFollowerSet(LogicBrick follower)
    {
        if (!follower.CanContainCandy())
        {
            SetFlag(BrickFlag.CanContainCandy, false);
            SetFlag(BrickFlag.CanCandyMatch, false);
            SetFlag(BrickFlag.ReactsToTouchNeighbour);
            SetFlag(BrickFlag.StopCandyFalling);
        }
    }

    protected override void PlayHitSound()
    {
        Sound.PlayCageBreak();
    }

    public override Color ToRGBcolor()
    {
        return new Color(0.6f, 0.6f, 0.65f);
    }
}
