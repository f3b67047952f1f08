using UnityEngine;

/// <summary>
/// honey of 1..6 layers holding a candy: the candy cannot move and is kept while the honey takes the hits
/// (matches beside it, matching the candy, special candies)
/// </summary>
public class HoneyBrick : LogicBrick
{
    public HoneyBrick() : base(ElementType.HoneyBrick)
    {
        Flags = (int) (BrickFlag.CanContainCandy | BrickFlag.CanCandyMatch | BrickFlag.ReactsToTouchNeighbour
                       | BrickFlag.ReactsToCandyHit | BrickFlag.ReactsToSpecialHit
                       | BrickFlag.CanReceiveHitsWithoutCandy);
    }

    public override LogicElement CreateInstance()
    {
        return new HoneyBrick();
    }

    public override float Z
    {
        get { return -11f; }
    }

    protected override string GetIconName()
    {
        return "honey_" + EvolutionValue;
    }

    public override void DestroyElement()
    {
        if (Sound != null)
        {
            Sound.PlayHoneyDestroy();
        }
        base.DestroyElement();
    }

    public override Color ToRGBcolor()
    {
        return new Color(1f, 0.75f, 0.2f);
    }
}
