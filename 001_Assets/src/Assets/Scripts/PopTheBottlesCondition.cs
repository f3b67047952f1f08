/// <summary>
/// bottles popped (TurnEvents.BottlesCollected)
/// </summary>
public class PopTheBottlesCondition : GameCondition
{
    /// <summary>
    /// Goal count from the constructor, returned unchanged by GetProgressTarget.
    /// </summary>
    private readonly int _bottlesNumber;

    public PopTheBottlesCondition(int bottlesNumber)
    {
        this.LevelType = LevelType.Bottles;
        this._bottlesNumber = bottlesNumber;
    }

    public override int GetProgress()
    {
        // Reads the shared static counter, so progress is whatever TurnEvents holds, not a
        // per-instance count.
        return TurnEvents.BottlesCollected;
    }

    public override int GetProgressTarget()
    {
        return _bottlesNumber;
    }
}
