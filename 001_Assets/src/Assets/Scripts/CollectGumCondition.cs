/// <summary>
/// all the gum is gone: the progress is the gum left (TurnEvents.GumLeft), the target 0
/// </summary>
public class CollectGumCondition : GameCondition
{
    public CollectGumCondition()
    {
        this.LevelType = LevelType.Gum;
    }

    public override int GetProgress()
    {
        return TurnEvents.GumLeft;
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
