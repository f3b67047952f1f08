/// <summary>
/// jelly bears brought to their target cells (TurnEvents.BearsCollected, counted over the whole level)
/// </summary>
public class PullBearsCondition : GameCondition
{
    private readonly int _objNumber;

    public PullBearsCondition(int ObjNumber)
    {
        this.LevelType = LevelType.JellyBears;
        this._objNumber = ObjNumber;
    }

    public override int GetProgress()
    {
        return TurnEvents.BearsCollected;
    }

    public override int GetProgressTarget()
    {
        return _objNumber;
    }
}
