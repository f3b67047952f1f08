/// <summary>
/// Ties a victory condition to a region given by its bottom-left cell and a height in rows.
/// </summary>
public class LevelRegion
{
    public GamePosition BottomLeftPosition;
    public GameCondition RegionVCondition;
    public int Height;

    public LevelRegion(GamePosition bottomLeftPos, GameCondition condition, int height)
    {
        this.BottomLeftPosition = bottomLeftPos;
        this.RegionVCondition = condition;
        this.Height = height;
    }
}
