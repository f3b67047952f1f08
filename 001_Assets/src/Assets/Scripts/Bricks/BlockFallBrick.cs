/// <summary>
/// a cell whose candy stays: candies do not fall out of it or across it, and none appears in it
/// </summary>
public class BlockFallBrick : LogicBrick
{
    public BlockFallBrick() : base(ElementType.BlockFallBrick)
    {
        Flags = (RegularFlags & ~(int) BrickFlag.CanCandyFall)
                | (int) (BrickFlag.StopCandyFalling | BrickFlag.BlocksSpawn);
    }

    public override LogicElement CreateInstance()
    {
        return new BlockFallBrick();
    }

    protected override string GetIconName()
    {
        return Even ? "br_blockfall1" : "br_blockfall2";
    }
}
