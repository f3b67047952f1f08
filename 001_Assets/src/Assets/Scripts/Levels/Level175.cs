/*
 * Defines a single 9-by-9 board with only 18 moves and three score thresholds, fills one
 * LevelPart's brick and candy grids and adds it to LevelParts. It assigns no SpawnSet,
 * VictoryCondition or regions, so those stay as the base leaves them.
 */
using UnityEngine;

/// <summary>
/// The CollectGumLevelSettings constructor runs first and supplies the VictoryCondition read below,
/// because this class never assigns it.
/// </summary>
public class Level175 : CollectGumLevelSettings
{
	public Level175()
	{
		// The tightest move limit in this group of levels, 18, against the others' 20 to 56.
		MaxMoves = 18;
		// Thresholds of 100, 3000 and 4000, in rising order.
		DefineStarsScore(100, 3000, 4000);

		LevelPart levelPart;
		// PartVCondition receives the VictoryCondition reference the base left, since nothing here
		// reassigns it. Both grids are 9 rows by 9 entries to match Height and Width, and an edit
		// to one grid's shape must be matched in the other.
		levelPart = new LevelPart
		{
			Width = 9,
			Height = 9,
			InitialPos = Vector3.zero,
			BrickMatrix = new BT[,] {
            { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg }, 
            { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg }, 
            { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg }, 
            { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Bhb, BT.Reg, BT.Reg, BT.Reg, BT.Reg }, 
            { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Bhb, BT.Reg, BT.Reg, BT.Reg, BT.Reg }, 
            { BT.Reg, BT.Hon1, BT.Hon1, BT.Hon1, BT.Bhb, BT.Hon1, BT.Hon1, BT.Hon1, BT.Reg }, 
            { BT.Bhb, BT.Cup, BT.Hon1, BT.GumB, BT.GumT, BT.GumB, BT.Hon1, BT.Cup, BT.Bhb }, 
            { BT.Bhb, BT.Cup2, BT.Hon1, BT.GumB, BT.GumT, BT.GumB, BT.Hon1, BT.Cup2, BT.Bhb }, 
            { BT.Bhb, BT.Cup3, BT.Hon1, BT.GumB, BT.GumT, BT.GumB, BT.Hon1, BT.Cup3, BT.Bhb }
			},
			PartVCondition = VictoryCondition,
			CandyMatrix = new CandyInfo[,] {
            { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def }, 
            { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def }, 
            { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def }, 
            { LevelSettings.Def, LevelSettings.Def, LevelSettings.Swr, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Swr, LevelSettings.Def, LevelSettings.Def }, 
            { LevelSettings.Def, LevelSettings.Def, LevelSettings.Swr, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Swr, LevelSettings.Def, LevelSettings.Def }, 
            { LevelSettings.Def, LevelSettings.FBl, LevelSettings.Swr, LevelSettings.WGr, LevelSettings.Def, LevelSettings.WBl, LevelSettings.Swr, LevelSettings.FGr, LevelSettings.Def }, 
            { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def }, 
            { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def }, 
            { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def }
			}
		};
		// The part is added to LevelParts with no region entries attached by this constructor.
		LevelParts.Add(levelPart);
	}
}
