/*
 * Defines a single 9-by-9 board with a 20-move limit and three score thresholds, fills one
 * LevelPart's brick and candy grids and adds it to LevelParts. It sets no SpawnSet,
 * VictoryCondition or regions, so those keep the base class's values.
 */
using UnityEngine;

/// <summary>
/// The CollectGumLevelSettings constructor runs before this one and supplies the VictoryCondition
/// read by PartVCondition below.
/// </summary>
public class Level177 : CollectGumLevelSettings
{
	public Level177()
	{
		// A move limit of 20, replacing whatever the base set.
		MaxMoves = 20;
		// The same thresholds as Level174, 100, 2500 and 3500, in rising order.
		DefineStarsScore(100, 2500, 3500);

		LevelPart levelPart;
		// PartVCondition takes the VictoryCondition reference the base left, since this
		// constructor never reassigns it. Both grids are 9 rows of 9 entries to match Height and
		// Width, and a change to one grid's shape must be made in the other as well.
		levelPart = new LevelPart
		{
			Width = 9,
			Height = 9,
			InitialPos = Vector3.zero,
			BrickMatrix = new BT[,] {
            { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg }, 
            { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Cup2, BT.Reg, BT.Reg, BT.Reg, BT.Reg }, 
            { BT.Reg, BT.Reg, BT.Reg, BT.Cup2, BT.GumB, BT.Cup2, BT.Reg, BT.Reg, BT.Reg }, 
            { BT.Reg, BT.Reg, BT.Reg, BT.Cup3, BT.Reg, BT.Cup3, BT.Reg, BT.Reg, BT.Reg }, 
            { BT.Reg, BT.Reg, BT.Cup2, BT.Reg, BT.Reg, BT.Reg, BT.Cup2, BT.Reg, BT.Reg }, 
            { BT.Reg, BT.Cup3, BT.Cup3, BT.Cup3, BT.Cup3, BT.Cup3, BT.Cup3, BT.Cup3, BT.Reg }, 
            { BT.Hon1, BT.Cup2, BT.GumB, BT.Hon2, BT.GumB, BT.Hon2, BT.GumB, BT.Cup2, BT.Hon1 }, 
            { BT.Cup2, BT.GumB, BT.Cup2, BT.GumB, BT.Reg, BT.GumB, BT.Cup2, BT.GumB, BT.Cup2 }, 
            { BT.Reg, BT.Cup, BT.Cup2, BT.GumB, BT.Reg, BT.GumB, BT.Cup2, BT.Cup, BT.Reg }
			},
			PartVCondition = VictoryCondition,
			CandyMatrix = new CandyInfo[,] {
            { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def }, 
            { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def }, 
            { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def }, 
            { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def }, 
            { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def }, 
            { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def }, 
            { LevelSettings.WOr, LevelSettings.Def, LevelSettings.Def, LevelSettings.WGr, LevelSettings.Def, LevelSettings.WYe, LevelSettings.Def, LevelSettings.Def, LevelSettings.WBl }, 
            { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def }, 
            { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def }
			}
		};
		// The part is added to LevelParts with no LevelRegions or ViewLevelRegions entries added
		// here.
		LevelParts.Add(levelPart);
	}
}
