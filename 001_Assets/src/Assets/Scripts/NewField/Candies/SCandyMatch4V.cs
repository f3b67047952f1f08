/// <summary>
/// striped candy (from a line of four): when it goes it blasts its column
/// </summary>
public class SCandyMatch4V : LogicCandy
{
    public SCandyMatch4V() : base(ElementType.SuperMatch4V)
    {
    }

    public override LogicElement CreateInstance()
    {
        return new SCandyMatch4V();
    }

    public override bool IsSuperCandy
    {
        get { return true; }
    }

    public override void OnRemoved(Hit hit)
    {
        HitsManager.GenerateVerticalLineOfHits(new Hit(HitType.SingleCandyHitSpecial, hit.Match ?? Match.None, Position, Delay.None), GameField);
    }

    public override string GetName()
    {
        return "m4v_" + ColorName;
    }
}
