/// <summary>
/// no cell, and candies do not fall across it
/// </summary>
public class BlockHoleBrick : LogicBrick
{
    public BlockHoleBrick() : base(ElementType.BlockHoleBrick)
    {
        Flags = (int) BrickFlag.StopCandyFalling;
    }

    public override LogicElement CreateInstance()
    {
        return new BlockHoleBrick();
    }

    protected override string GetIconName()
    {
        return "";
    }
}
