using UnityEngine;

/// <summary>
/// gum over the candy of a gum-bottom cell: the candy cannot move and is kept while the gum takes a hit
/// </summary>
public class GumTop : LogicBrick
{
    public GumTop() : base(ElementType.GumTop)
    {
        MaxEvolutionValue = 1;
        Flags = (int) (BrickFlag.CanContainCandy | BrickFlag.CanCandyMatch | BrickFlag.ReactsToTouchNeighbour
                       | BrickFlag.ReactsToCandyHit | BrickFlag.ReactsToSpecialHit
                       | BrickFlag.CanReceiveHitsWithoutCandy);
    }

    public override LogicElement CreateInstance()
    {
        return new GumTop();
    }

    public override float Z
    {
        get { return -11f; }
    }

    protected override string GetIconName()
    {
        return "gum_top";
    }

    public override void ApplyHit(Hit hit)
    {
        TurnEvents.WasChocoGumHit = true;
        base.ApplyHit(hit);
    }

    public override Color ToRGBcolor()
    {
        return new Color(1f, 0.45f, 0.75f);
    }
}
