/*
 * Defines a single 9-by-9 board with a 44-move limit and three score thresholds, fills one
 * LevelPart's brick and candy grids and adds it to LevelParts. Unlike the CollectHoneyBearsLS
 * levels, it assigns no SpawnSet, VictoryCondition or regions.
 */
using UnityEngine;

/// <summary>
/// Because this constructor never assigns VictoryCondition or SpawnSet, both keep the values left
/// by the CollectGumLevelSettings constructor chain, which runs first.
/// </summary>
public class Level174 : CollectGumLevelSettings
{
	public Level174()
	{
		MaxMoves = 44;
		// Thresholds of 100, 2500 and 3500, in rising order.
		DefineStarsScore(100, 2500, 3500);

		LevelPart levelPart;
		// PartVCondition takes whatever VictoryCondition reference the base constructor left,
		// since nothing here reassigns it first. Both grids hold 9 rows of 9 entries to match
		// Height and Width, and a change to one grid's shape must be made in the other too.
		levelPart = new LevelPart
		{
			Width = 9,
			Height = 9,
			InitialPos = Vector3.zero,
			BrickMatrix = new BT[,] {
            { BT.Reg, BT.Reg, BT.Reg, BT.Hb, BT.Hb, BT.Hb, BT.Reg, BT.Reg, BT.Reg }, 
            { BT.Reg, BT.Reg, BT.Reg, BT.Hb, BT.Hb, BT.Hb, BT.Reg, BT.Reg, BT.Reg }, 
            { BT.Reg, BT.Reg, BT.Cup2, BT.Cup, BT.Cup, BT.Cup, BT.Cup2, BT.Reg, BT.Reg }, 
            { BT.Reg, BT.Cup2, BT.GumB, BT.Cup2, BT.GumT, BT.Cup2, BT.GumB, BT.Cup2, BT.Reg }, 
            { BT.Cup2, BT.GumB, BT.Cup, BT.GumT, BT.Cup2, BT.Cup2, BT.Cup, BT.GumB, BT.Cup2 }, 
            { BT.GumB, BT.Cup, BT.Cup, BT.Cup2, BT.GumT, BT.Cup2, BT.Cup, BT.Cup, BT.GumB }, 
            { BT.Cup2, BT.Hon1, BT.Cup2, BT.GumB, BT.Cup2, BT.Cup2, BT.Cup2, BT.Hon1, BT.Cup2 }, 
            { BT.Cup2, BT.GumB, BT.Cup, BT.Bhb, BT.Bhb, BT.Bhb, BT.Cup, BT.GumB, BT.Cup2 }, 
            { BT.GumB, BT.Cup2, BT.Cup2, BT.Bhb, BT.Bhb, BT.Bhb, BT.Cup2, BT.Cup2, BT.GumB }
			},
			PartVCondition = VictoryCondition,
			CandyMatrix = new CandyInfo[,] {
            { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def }, 
            { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Grn, LevelSettings.Def }, 
            { LevelSettings.Blu, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Grn }, 
            { LevelSettings.FBl, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.VGr }, 
            { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def }, 
            { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def }, 
            { LevelSettings.Def, LevelSettings.WBl, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.WYe, LevelSettings.Def }, 
            { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def }, 
            { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def }
			}
		};
		// The part goes into LevelParts with no LevelRegions or ViewLevelRegions entries added by
		// this constructor.
		LevelParts.Add(levelPart);
	}
}
