/// <summary>
/// jelly bears that reached their target cells (used for a view region of a jelly-bears level)
/// </summary>
public class BearTargetCondition : PullBearsCondition
{
    public BearTargetCondition(int bearNumber) : base(bearNumber)
    {
    }
}
