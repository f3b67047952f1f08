/*
 * Builds a 25-move find-bears level on a board 9 wide and 8 high. Four frozen bears go into a
 * FindBearsCondition that becomes VictoryCondition, and the single LevelPart takes that condition
 * after it is set. The brick grid is a mirrored block of BT.Cu2Fr2 to BT.Cu5Fr2 cells ringed by
 * BT.Reg, and all candies are Def.
 */
using UnityEngine;
using System.Collections.Generic;

public class Level72 : FindBearsLevelSettings {

	public Level72(){

		SpawnSet = SpawnSet4Colors;

		// Two S1x2 bears at (2,5) and (8,5), and two S2x4 bears at (3,3) and (6,3).
		List<FrozenBear> frozenReg = new List<FrozenBear>() {
			new FrozenBear(new GamePosition (2, 5), HiddenObjectSize.S1x2),
			
			new FrozenBear(new GamePosition (3, 3), HiddenObjectSize.S2x4),
			new FrozenBear(new GamePosition (6, 3), HiddenObjectSize.S2x4),
			
			new FrozenBear(new GamePosition (8, 5), HiddenObjectSize.S1x2),
			
		};

		MaxMoves = 25;
		// Must run before part0.PartVCondition is assigned so the part receives this condition.
		VictoryCondition = new FindBearsCondition(frozenReg);
		// Ascending thresholds 3000 < 50000 < 60000.
		DefineStarsScore(3000, 50000, 60000);
        
        LevelPart part0 = new LevelPart();

        part0.Width = 9;
        // Eight, matching the eight rows of both matrices below; Width 9 matches each row's
        // length.
        part0.Height = 8;
        part0.InitialPos = Vector3.zero;
        // Mirror image left to right around column 4. Rows 0 and 7 and columns 0 and 8 are all
        // BT.Reg.
        part0.BrickMatrix = new BT[,]{
            {BT.Reg, 	BT.Reg, 	BT.Reg, 	BT.Reg, 	BT.Reg, 	BT.Reg, 	BT.Reg, 	BT.Reg, 	BT.Reg},
			
            {BT.Reg, 	BT.Cu5Fr2, 	BT.Reg, 	BT.Reg, 	BT.Reg, 	BT.Reg, 	BT.Reg, 	BT.Cu5Fr2, 	BT.Reg},
			{BT.Reg, 	BT.Cu4Fr2, 	BT.Cu5Fr2, 	BT.Cu2Fr2, 	BT.Cu2Fr2, 	BT.Cu2Fr2, 	BT.Cu5Fr2, 	BT.Cu4Fr2, 	BT.Reg},
						
			{BT.Reg, 	BT.Cu3Fr2, 	BT.Cu4Fr2, 	BT.Cu5Fr2, 	BT.Reg, 	BT.Cu5Fr2, 	BT.Cu4Fr2, 	BT.Cu3Fr2, 	BT.Reg},
			{BT.Reg, 	BT.Cu3Fr2, 	BT.Cu3Fr2, 	BT.Cu4Fr2, 	BT.Cu5Fr2, 	BT.Cu4Fr2, 	BT.Cu3Fr2, 	BT.Cu3Fr2, 	BT.Reg},
			{BT.Reg, 	BT.Cu3Fr2, 	BT.Cu4Fr2, 	BT.Cu2Fr2, 	BT.Cu2Fr2, 	BT.Cu2Fr2, 	BT.Cu4Fr2, 	BT.Cu3Fr2, 	BT.Reg},
			
			{BT.Reg, 	BT.Cu4Fr2, 	BT.Reg, 	BT.Reg, 	BT.Reg, 	BT.Reg, 	BT.Reg, 	BT.Cu4Fr2, 	BT.Reg},
			{BT.Reg, 	BT.Reg, 	BT.Reg, 	BT.Reg, 	BT.Reg, 	BT.Reg, 	BT.Reg, 	BT.Reg, 	BT.Reg}
        };
        part0.PartVCondition = VictoryCondition;
            // Eight rows of Def, the same shape as BrickMatrix.
            part0.CandyMatrix = new CandyInfo[,]{
                {Def,Def,Def,Def,Def,Def,Def,Def,Def},
                {Def,Def,Def,Def,Def,Def,Def,Def,Def},
                {Def,Def,Def,Def,Def,Def,Def,Def,Def},
                {Def,Def,Def,Def,Def,Def,Def,Def,Def},
                {Def,Def,Def,Def,Def,Def,Def,Def,Def},
                {Def,Def,Def,Def,Def,Def,Def,Def,Def},
                {Def,Def,Def,Def,Def,Def,Def,Def,Def},
                {Def,Def,Def,Def,Def,Def,Def,Def,Def},
            };
        LevelParts.Add(part0);

	}
}
