/// <summary>
/// a regular cell where no new candy appears
/// </summary>
public class NoSpawnBrick : LogicBrick
{
    public NoSpawnBrick() : base(ElementType.NoSpawnBrick)
    {
        Flags = RegularFlags | (int) BrickFlag.BlocksSpawn;
    }

    public override LogicElement CreateInstance()
    {
        return new NoSpawnBrick();
    }

    protected override string GetIconName()
    {
        return Even ? "br_regular1" : "br_regular2";
    }
}
