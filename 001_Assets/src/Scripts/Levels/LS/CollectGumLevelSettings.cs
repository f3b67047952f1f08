/// <summary>
/// remember that if you want it to spawn something special that is not yet here,
/// you should specify it
///
/// also you can make full match-5 by specifying JellyBear or Megara (see static vars)
///
/// matrices start from top-left corner!
/// </summary>
public class CollectGumLevelSettings : LevelSettings
{
    protected CollectGumLevelSettings()
    {
        this.Type = LevelType.Gum;
        this.SpawnSet = this.SpawnSet6Colors;
        this.SodaSpawnSet = null;
    }

    public override string GoalText()
    {
        return LocalizationManager.Instance.GetStringByKey(LocalizationKeys.CollectBubblegum);
    }

    public override string TaskIcon
    {
        get { return "gum_bottom"; }
    }
}
