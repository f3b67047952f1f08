/// <summary>
/// no cell: nothing stands here, candies fall through it (BricksField.GetNextAvailablePosition skips it)
/// </summary>
public class HoleBrick : LogicBrick
{
    public HoleBrick(ElementType type) : base(type)
    {
        Flags = 0;
    }

    public override LogicElement CreateInstance()
    {
        return new HoleBrick(ElementType.HoleBrick);
    }

    protected override string GetIconName()
    {
        return "";
    }
}
