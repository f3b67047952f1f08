/*
 * Configures a bottles-type level: the constructor chooses the 12-entry set as the default spawn
 * set and clears the soda spawn set. The overrides supply the localized goal text and the icon
 * key.
 */
using System;
using System.Collections.Generic;using System.Linq;public class PopTheBottlesLevelSettings : LevelSettings
{	public CandyInfo[] SpawnSet7Colors =
        new[]
            {
                Red, Grn, Orn, Blu, Yel, Pur, DBl, BRe, BGr, BOr, BPu, BBl, BYe, BDB
            };    public CandyInfo[] SpawnSet6Colors =
        new[]
            {
                Red, Grn, Orn, Blu, Yel, Pur, BRe, BGr, BOr, BBl, BYe, BPu
            };
    /// <summary>
    /// Each numbered set holds twice as many entries as its number: here five plain entries
    /// followed by five B-prefixed ones.
    /// </summary>
    public CandyInfo[] SpawnSet5Colors =
        new[]
            {
                Red, Grn, Orn, Blu, Yel, BRe, BGr, BOr, BBl, BYe
            };
    public CandyInfo[] SpawnSet4Colors =
        new[]
            {
                Grn, Orn, Blu, Yel, BGr, BOr, BBl, BYe
            };
    public CandyInfo[] SpawnSet3Colors =
        new[]
            {
                Grn, Orn, Blu, BGr, BOr, BBl
            };
    public PopTheBottlesLevelSettings()
    {
        Type = LevelType.Bottles ;
        // Later code can switch SpawnSet to another numbered set to change the palette.
        SpawnSet = SpawnSet6Colors ;
        SodaSpawnSet = null;
    }

	public override string GoalText()
	{
		return LocalizationManager.Instance.GetStringByKey(LocalizationKeys.PopTheBottles) ;
	}	public override string TaskIcon
	{
		get
		{
			return "bottles";
		}
	}}
