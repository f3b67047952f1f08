/// <summary>
/// remember that if you want it to spawn something special that is not yet here,
/// you should specify it
///
/// also you can make full match-5 by specifying JellyBear or Megara (see static vars)
///
/// matrices start from top-left corner!
/// </summary>
public class CollectHoneyBearsLS : LevelSettings
{
    public new CandyInfo[] SpawnSet5Colors = LevelSettings.SpawnSet5Colors;
    public CollectHoneyBearsLS()
    {
        this.Type = LevelType.HoneyBears;
        this.SpawnSet = this.SpawnSet6Colors;
    }

    public override string GoalText()
    {
        return LocalizationManager.Instance.GetStringByKey(LocalizationKeys.CollectHoneyBears);
    }

    public override string TaskIcon {
        get { return "honey_bear"; }
    }
}
