/// <summary>
/// Brown chocolate uses one sprite at every layer count; each hit marks a chocolate hit for the
/// turn before taking a layer.
/// </summary>
public class BrownChocolateBrick : ChocolateBrick
{
    public BrownChocolateBrick() : base(ElementType.BrownChocolateBrick)
    {
        Icon1Name = "chocolate";
        Icon2Name = "chocolate";
    }

    public override LogicElement CreateInstance()
    {
        return new BrownChocolateBrick();
    }

    public override void ApplyHit(Hit hit)
    {
        OnChocolateHit();
        base.ApplyHit(hit);
    }
}
