/*
 * Abstract base for bear-pulling levels: it sets the level type, the 6-color spawn set and no soda
 * spawn set, and supplies the goal text and icon key.
 */
using System;
using System.Collections.Generic;using System.Linq;public abstract class PullBearsLevelSettings : LevelSettings
{
    protected PullBearsLevelSettings() : base()
    {
        Type = LevelType.JellyBears ;
        SpawnSet = SpawnSet6Colors ;
        SodaSpawnSet = null;
    }

	public override string TaskIcon
	{
		get
		{
			return "pulled_bear";
		}
	}


	public override string GoalText()
	{
		return LocalizationManager.Instance.GetStringByKey(LocalizationKeys.PullBears) ;
	}
}
