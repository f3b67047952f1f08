/// <summary>
/// striped candy (from a line of four): when it goes it blasts its row
/// </summary>
public class SCandyMatch4H : LogicCandy
{
    public SCandyMatch4H() : base(ElementType.SuperMatch4H)
    {
    }

    public override LogicElement CreateInstance()
    {
        return new SCandyMatch4H();
    }

    public override bool IsSuperCandy
    {
        get { return true; }
    }

    public override void OnRemoved(Hit hit)
    {
        HitsManager.GenerateHorizontalLineOfHits(new Hit(HitType.SingleCandyHitSpecial, hit.Match ?? Match.None, Position, Delay.None), GameField);
    }

    public override string GetName()
    {
        return "m4h_" + ColorName;
    }
}
