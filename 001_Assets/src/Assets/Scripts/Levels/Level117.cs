/*
 * Configures a find-bears level entirely in its constructor. It sets the 5-colour spawn set, lists
 * five FrozenBear entries and wraps them in a FindBearsCondition, then sets 35 moves and three
 * star scores. It builds one 9 by 9 LevelPart from a brick matrix and a candy matrix written row
 * by row. The same condition object is then stored as the level's VictoryCondition and as the
 * part's PartVCondition. The part is added to LevelParts only after all of this is set.
 */
using UnityEngine;
using System.Collections.Generic;

public class Level117 : FindBearsLevelSettings
{

	/// <summary>
	/// The FrozenBear positions are written as differences. For example, 8 - 6, 26 - 24 gives (2,
	/// 2) and 8 - 4, 26 - 21 gives (4, 5), so the five entries sit at (2, 2), (4, 2), (6, 2), (8,
	/// 2) and (4, 5). Editing either term moves the bear.
	/// </summary>
	public Level117() : base()
	{
		//Spawn Set
		SpawnSet = SpawnSet5Colors;

        //HiddenObjects
        List<FrozenBear> frozenBears = new List<FrozenBear>
        {   new FrozenBear(new GamePosition(8 - 6, 26 - 24), HiddenObjectSize.S2x4),
            new FrozenBear(new GamePosition(8 - 4, 26 - 24), HiddenObjectSize.S1x2),
            new FrozenBear(new GamePosition(8 - 2, 26 - 24), HiddenObjectSize.S1x2),
            new FrozenBear(new GamePosition(8, 26 - 24), HiddenObjectSize.S2x4),
            new FrozenBear(new GamePosition(8 - 4, 26 - 21), HiddenObjectSize.S4x2)
        };

        //moves
        MaxMoves = 35;
		//Victory Condition
		VictoryCondition = new FindBearsCondition(frozenBears);

        //Score Settings
        DefineStarsScore(100, 4000, 6000);
		
		//Part
		LevelPart levelPart = new LevelPart();
		// Both matrices below have 9 rows of 9 entries, matching these values. Reshaping either
		// array means changing Width and Height with it, and the other array too.
		levelPart.Width = 9;
		levelPart.Height = 9;
		levelPart.InitialPos = Vector3.zero;
		
		//1st - 4th Matrix
		levelPart.BrickMatrix = new BT [,] {
			{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
			{BT.Ho1Fr2, BT.Reg, BT.Ho1Fr2, BT.Reg, BT.Reg, BT.Reg, BT.Ho1Fr2, BT.Reg, BT.Ho1Fr2},
			{BT.Reg, BT.Ho1Fr2, BT.Fro2, BT.Ho1Fr2, BT.Ho1Fr2, BT.Ho1Fr2, BT.Fro2, BT.Ho1Fr2, BT.Reg},
			{BT.Cu5Fr2, BT.Reg, BT.Cu5Fr2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Cu5Fr2, BT.Reg, BT.Cu5Fr2},
			{BT.Fro2, BT.Fro2, BT.Cu5Fr2, BT.Cu4Fr2, BT.Fro2, BT.Cu4Fr2, BT.Cu5Fr2, BT.Fro2, BT.Fro2},
			{BT.Fro2, BT.Cu5Fr2, BT.Cu4Fr2, BT.Reg, BT.Cu4Fr2, BT.Reg, BT.Cu4Fr2, BT.Cu5Fr2, BT.Fro2},
		    {BT.Cu5Fr2, BT.Fro2, BT.Ho2Fr2, BT.Fro2, BT.Ho1Fr2, BT.Fro2, BT.Ho2Fr2, BT.Fro2, BT.Cu5Fr2},
			{BT.Fro2, BT.Cu4Fr2, BT.Fro2, BT.Cu4Fr2, BT.Cu5Fr2, BT.Cu4Fr2, BT.Fro2, BT.Cu4Fr2, BT.Fro2},
			{BT.Reg, BT.Cu4Fr2, BT.Fro2, BT.Reg, BT.Bhb, BT.Reg, BT.Fro2, BT.Cu4Fr2, BT.Reg}
		};

		//Candy Matrix
		levelPart.CandyMatrix = new CandyInfo [,] {
			{Def, Def, Def, Def, Def, Def, Def, Def, Def},
			{Def, Def, Def, Def, Def, Def, Def, Def, Def},
			{Def, Def, Def, Def, Def, Def, Def, Def, Def},
			{Def, Def, Def, Def, Def, Def, Def, Def, Def},
			{Def, Def, Def, Def, Def, Def, Def, Def, Def},
		    {Def, Def, Def,FBl, Def, FGr, Def, Def, Def},
			{Def, WOr, Def, Def, Def, Def, Def, WYe, Def},
			{Def, Def, WYe, Def, Def, Def, WYe, Def, Def},
			{Def, Def, Def, FYe, Def, FRe, Def, Def, Def}
		};
		
		//PART V. Victory Condition For the Part
		levelPart.PartVCondition = VictoryCondition;

        //Done.
        LevelParts.Add(levelPart);
	}

}
