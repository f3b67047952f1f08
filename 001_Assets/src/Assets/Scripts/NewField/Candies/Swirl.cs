/// <summary>
/// swirl: a blocker candy that does not match; any hit on it or beside a match takes it, and it stops line blasts
/// </summary>
public class Swirl : LogicCandy
{
    public Swirl() : base(ElementType.Swirl)
    {
    }

    public override LogicElement CreateInstance()
    {
        return new Swirl();
    }

    public override bool CanBeMatched
    {
        get { return false; }
    }

    public override bool ProtectsBrick
    {
        get { return true; }
    }

    public override bool ApplyHit(Hit hit)
    {
        TurnEvents.WasSwirlHit = true;
        return true;
    }

    public override string GetName()
    {
        return "swirl";
    }
}
