/// <summary>
/// all the chocolate is gone: the progress is the chocolate left (TurnEvents.ChocolateLeft), the target 0
/// </summary>
public class CollectChocolateCondition : GameCondition
{
    public CollectChocolateCondition()
    {
        this.LevelType = LevelType.Chocolate;
    }

    public override int GetProgress()
    {
        return TurnEvents.ChocolateLeft;
    }

    public override int GetProgressTarget()
    {
        return 0;
    }

    public override bool CheckCondition()
    {
        return GetProgress() <= GetProgressTarget();
    }
}
