/*
 * Defines a 24-move level on one 9 by 9 board. Three FrozenBear entries, each a GamePosition
 * paired with a HiddenObjectSize, form the FindBearsCondition used as the win condition. That same
 * condition object is reused as the part condition, and the board receives brick and candy tables
 * before it is added to LevelParts.
 */
using System.Collections.Generic;
using UnityEngine;

public class Level87 : FindBearsLevelSettings
{
	public Level87()
	{		
		var bearsList = new List<FrozenBear>() 
		{ 
			new FrozenBear(new GamePosition(2, 5), HiddenObjectSize.S2x4),
			new FrozenBear(new GamePosition(5, 4), HiddenObjectSize.S1x2),
			new FrozenBear(new GamePosition(6, 5), HiddenObjectSize.S2x4)
		};
		
		MaxMoves = 24;

		// Assigned before the LevelPart initializer because PartVCondition reads VictoryCondition
		// there. Moving this line below the initializer would give the part whatever value
		// VictoryCondition held before.
		VictoryCondition = new FindBearsCondition(bearsList);		
		DefineStarsScore(400, 14000, 15500);		
		
		LevelPart lp = new LevelPart()
		{
			Width = 9, 
			Height = 9,
			InitialPos = Vector3.zero,					
			
			BrickMatrix = new BT[,]
			{
				{BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2},
				{BT.Fro2, BT.Fro2, BT.CuFr2, BT.Fro2, BT.Cu2Fr, BT.Fro2, BT.CuFr2, BT.Fro2, BT.Fro2},
				{BT.Fro2, BT.CuFr2, BT.Fro2, BT.CuFr2, BT.Cu2Fr, BT.CuFr2, BT.Fro2, BT.CuFr2, BT.Fro2},
				{BT.Fro2, BT.Fro2, BT.CuFr2, BT.Fro2, BT.Cu2Fr, BT.Fro2, BT.CuFr2, BT.Fro2, BT.Fro2},
				{BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Cu2Fr, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2},
				{BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Cu2Fr, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2},
				{BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Cu2Fr, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2},
				{BT.Cu2Fr2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Cu2Fr, BT.Fro2, BT.Fro2, BT.Fro2, BT.Cu2Fr2},
				{BT.Fro2, BT.Cu2Fr2, BT.Fro2, BT.Fro2, BT.Cu2Fr, BT.Fro2, BT.Fro2, BT.Cu2Fr2, BT.Fro2},
			},
			
									
			PartVCondition = VictoryCondition,
			
			CandyMatrix = new CandyInfo[,]
			{
				{Def, Def, Def, Def, Def, Def, Def, Def, Def},
				{Def, Def, Def, Def, Def, Def, Def, Def, Def},
				{Def, Def, WRe, Def, Def, Def, WYe, Def, Def},
				{Def, Def, Def, Def, Def, Def, Def, Def, Def},
				{Def, Def, Def, Def, Def, Def, Def, Def, Def},
				{Def, Def, Def, Def, Def, Def, Def, Def, Def},
				{Def, Def, Def, Def, Def, Def, Def, Def, Def},
				{Def, Def, Def, Def, Def, Def, Def, Def, Def},
				{CBl, Def, Def, Def, Def, Def, Def, Def, CGr},			
			}									
		};
				
		LevelParts.Add(lp);
	}		
}
