/// <summary>
/// remember that if you want it to spawn something special that is not yet here,
/// you should specify it
///
/// also you can make full match-5 by specifying JellyBear or Megara (see static vars)
///
/// matrices start from top-left corner!
/// </summary>
public class CollectChocolateLevelSettings : LevelSettings
{
    public CollectChocolateLevelSettings()
    {
        this.Type = LevelType.Chocolate;
        this.VictoryCondition = new CollectChocolateCondition();
        this.SpawnSet = this.SpawnSet6Colors;
    }
     
    public override string GoalText()
    {
        return LocalizationManager.Instance.GetStringByKey(LocalizationKeys.CollectChocolate);
    }

    public override string TaskIcon
    {
        get { return "chocolate"; }
    }
}
