/// <summary>
/// Plain matchable candy that keeps every LogicCandy default; each copy is a new RegularCandy.
/// </summary>
public class RegularCandy : LogicCandy
{
    public RegularCandy() : base(ElementType.Regular)
    {
    }

    public override LogicElement CreateInstance()
    {
        return new RegularCandy();
    }
}
