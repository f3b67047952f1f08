/*
 * Configures a pull-bears level in its constructor as one 8 by 28 LevelPart. It sets the 5-colour
 * spawn set, 32 moves, star scores and a level-wide PullBearsCondition of 2. It then gives the
 * part six bear target cells, brick and candy matrices written row by row, and initial soda
 * positions. Unlike the level's condition, the part's PartVCondition is a separate
 * PullBearsCondition built with 1, so the two objects and their counts are not shared.
 */
using UnityEngine;
using System.Collections.Generic;

public class Level119 : PullBearsLevelSettings
{

	public Level119() : base()
	{
		//Spawn Set
		SpawnSet = SpawnSet5Colors;

        //moves
        MaxMoves = 32;

		//Score Settings
		DefineStarsScore(300, 3500, 5000);
		//Victory Condition
		VictoryCondition = new PullBearsCondition(2);
		
		//Part
		LevelPart levelPart = new LevelPart();
		// The brick and candy arrays both hold 28 rows of 8 entries, matching these values.
		levelPart.Width = 8;
		levelPart.Height = 28;
		levelPart.InitialPos = Vector3.zero;

		// The six target cells run along y = 27, the part's last row index for Height 28, at x = 2
		// through 7. The candy matrix's last row holds the two Bea entries, at its second and
		// seventh columns.
		levelPart.BearTargetCells = new List<GamePosition>{new GamePosition(2, 27), new GamePosition(3, 27), new GamePosition(4, 27), new GamePosition(5, 27), new GamePosition(6, 27), new GamePosition(7, 27)};
		
		// Columns 0 and 7 are Bhb in the first three rows and the last two rows. Every other row
		// starts and ends with Reg or Hon entries.
		levelPart.BrickMatrix = new BT [,] {
		    {BT.Bhb,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Bhb},
		    {BT.Bhb,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Bhb},
		    {BT.Bhb,BT.Hon1,BT.Hon1,BT.Reg,BT.Reg,BT.Hon1,BT.Hon1,BT.Bhb},
		    {BT.Hon1,BT.Reg,BT.Reg,BT.Hon1,BT.Hon1,BT.Reg,BT.Reg,BT.Hon1},
		    {BT.Reg,BT.Hon1,BT.Reg,BT.Hon1,BT.Hon1,BT.Reg,BT.Hon1,BT.Reg},
		    {BT.Reg,BT.Reg,BT.Hon1,BT.Reg,BT.Reg,BT.Hon1,BT.Reg,BT.Reg},
		    {BT.Reg,BT.Reg,BT.Reg,BT.Hon1,BT.Hon1,BT.Reg,BT.Reg,BT.Reg},
		    {BT.Reg,BT.Reg,BT.Reg,BT.Hon1,BT.Hon1,BT.Reg,BT.Reg,BT.Reg},
		    {BT.Reg,BT.Reg,BT.Hon2,BT.Reg,BT.Reg,BT.Hon2,BT.Reg,BT.Reg},
		    {BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg},
		    {BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg},
		    {BT.Hon1,BT.Reg,BT.Hon1,BT.Reg,BT.Hon1,BT.Reg,BT.Hon1,BT.Reg},
		    {BT.Reg,BT.Hon1,BT.Reg,BT.Hon1,BT.Reg,BT.Hon1,BT.Reg,BT.Hon1},
		    {BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg},
		    {BT.Reg,BT.Reg,BT.Hon2,BT.Reg,BT.Reg,BT.Hon2,BT.Reg,BT.Reg},
		    {BT.Reg,BT.Hon1,BT.Reg,BT.Hon1,BT.Hon1,BT.Reg,BT.Hon1,BT.Reg},
		    {BT.Hon1,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Hon1},
		    {BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg},
		    {BT.Reg,BT.Reg,BT.Reg,BT.Hon3,BT.Hon3,BT.Reg,BT.Reg,BT.Reg},
		    {BT.Hon3,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Hon3},
		    {BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg},
		    {BT.Reg,BT.Reg,BT.Hon2,BT.Reg,BT.Reg,BT.Hon2,BT.Reg,BT.Reg},
		    {BT.Reg,BT.Hon2,BT.Reg,BT.Hon2,BT.Hon2,BT.Reg,BT.Hon2,BT.Reg},
		    {BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg},
		    {BT.Reg,BT.Reg,BT.Reg,BT.Hon1,BT.Hon1,BT.Reg,BT.Reg,BT.Reg},
		    {BT.Reg,BT.Reg,BT.Hon1,BT.Reg,BT.Reg,BT.Hon1,BT.Reg,BT.Reg},
		    {BT.Bhb,BT.Hon1,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Hon1,BT.Bhb},
		    {BT.Bhb,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Bhb}
		    	};
		
		//Candy Matrix
	    levelPart.CandyMatrix = new CandyInfo [,] {
	        {Def, Def, Def, Def, Def, Def, Def, Def},
	        {Def, Def, Def, Def, Def, Def, Def, Def},
	        {Def, BBl, Def, FBl, FGr, Def ,BRe, Def},
	        {Def, Def, Def, BOr, BGr, Def, Def, Def},
	        {Def, Meg,Def, Def, Def, Def, FOr, Def},
	        {Def, Def, BYe, Def, Def, BRe, Def, Def},
	        {Def, Def, Def, BGr, BOr, Def, Def, Def},
	        {Def, Def, Def, Meg, HOr, Def, Def, Def},
	        {Def, Def, BBl, Def, Def, BYe, Def, Def},
	        {Def, Def, Def, Def, Def, Def, Def, Def},
	        {Def, Def, Def, Def, Def, Def, Def, Def},
	        {BGr, FGr, WGr, Def, Def, WBl, FOr, BGr},
	        {Def, BOr, Def, Def, Def, Def, BRe, Def},
	        {Def, Def, Def, Def, Def, Def, Def, Def},
	        {Def, Def, Def, Def, Def, Def, Def, Def},
	        {Def, BOr, Def, BRe, BGr, Def, Def, BYe},
	        {Def, Def, Def, Def, Def, Def, Def, Def},
	        {Def, Def, Def, Def, Def, Def, Def, Def},
	        {Def, Def, Def, BGr, BYe, Def, Def, Def},
	        {Def, Def, Def, Def, Def, Def, Def, Def},
	        {Def, Def, Def, Def, Def, Def, Def, Def},
	        {Def, Def, BGr, Def, Def, BBl, Def, Def},
			{Def, FYe, Def, Meg, FOr, Def, FGr, Def},
			{Def, Def, Def, Def, Def, Def, Def, Def},
		    {Def, Def, Def, BYe, BOr,Def,Def,Def},
		    {Def, Def, Def, Def, Def, Def, Def, Def},
		    {Def, BYe, Def, Def, Def, Def, BRe, Def},
		    {Def, Bea ,Def, Def, Def, Def, Bea, Def}
		    	};
		// InitialSodaPositions reads levelPart.Width, so this line must stay after Width is
		// assigned. With Width = 8, the first argument is 8.
		levelPart.InitialSodaPositions = new InitialSodaPositions(levelPart.Width, 2, 1, -1, 1);
		
		//PART V. Victory Condition For the Part
		levelPart.PartVCondition = new PullBearsCondition(1);


        //Done.
        LevelParts.Add(levelPart);
	}

}
