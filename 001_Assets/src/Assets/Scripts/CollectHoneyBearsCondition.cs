/// <summary>
/// honey bears collected (TurnEvents.HoneyBearsCollected, counted over the whole level)
/// </summary>
public class CollectHoneyBearsCondition : GameCondition
{
    private readonly int _bearsNumber;

    public CollectHoneyBearsCondition(int bearsNumber)
    {
        this.LevelType = LevelType.HoneyBears;
        this._bearsNumber = bearsNumber;
    }

    public override int GetProgress()
    {
        return TurnEvents.HoneyBearsCollected;
    }

    public override int GetProgressTarget()
    {
        return _bearsNumber;
    }
}
