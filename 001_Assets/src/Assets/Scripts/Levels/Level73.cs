/*
 * Configures a 30-move find-bears level, 9 wide and 8 high, that leaves SpawnSet as the base class
 * provides it. Four bears feed a FindBearsCondition assigned to VictoryCondition before the
 * LevelPart reads it. The brick grid has a BT.Fro2 border and an inner BT.Fro2 ring around a 2 by
 * 3 BT.CFr2 block. Between the two runs a BT.Reg loop with BT.Cag at its corners, and one non-Def
 * candy starts on each Cag cell.
 */
using UnityEngine;
using System.Collections.Generic;

public class Level73 : FindBearsLevelSettings {

	public Level73(){

		// Two S2x4 bears at (4,3) and (6,3), and two S1x2 bears at (1,2) and (9,5).
		List<FrozenBear> frozenReg = new List<FrozenBear>() {
			new FrozenBear(new GamePosition (4, 3), HiddenObjectSize.S2x4),
			new FrozenBear(new GamePosition (6, 3), HiddenObjectSize.S2x4),
			new FrozenBear(new GamePosition (1, 2), HiddenObjectSize.S1x2),
			new FrozenBear(new GamePosition (9, 5), HiddenObjectSize.S1x2),
			
		};

		MaxMoves = 30;
		// Set here, ahead of the PartVCondition assignment that reads it.
		VictoryCondition = new FindBearsCondition(frozenReg);
		DefineStarsScore(200, 9000, 11000);
        
        LevelPart part0 = new LevelPart();

        part0.Width = 9;
        // Eight, matching the row count of both matrices.
        part0.Height = 8;
        part0.InitialPos = Vector3.zero;
        // Rows 3 and 4, columns 3 to 5 hold the BT.CFr2 block; the Cag cells are at (1,1), (1,7),
        // (6,1) and (6,7) as row, column.
        part0.BrickMatrix = new BT[,]{
            {BT.Fro2, 		BT.Fro2, 	BT.Fro2, 	BT.Fro2, 	BT.Fro2, 	BT.Fro2, 	BT.Fro2, 	BT.Fro2, 	BT.Fro2},

			{BT.Fro2, 		BT.Cag, 	BT.Reg, 	BT.Reg, 	BT.Reg, 	BT.Reg, 	BT.Reg, 	BT.Cag, 	BT.Fro2},
			{BT.Fro2, 		BT.Reg, 	BT.Fro2, 	BT.Fro2, 	BT.Fro2, 	BT.Fro2, 	BT.Fro2, 	BT.Reg, 	BT.Fro2},

			{BT.Fro2, 		BT.Reg, 	BT.Fro2, 	BT.CFr2, 	BT.CFr2,	BT.CFr2, 	BT.Fro2, 	BT.Reg, 	BT.Fro2},
			{BT.Fro2, 		BT.Reg, 	BT.Fro2, 	BT.CFr2, 	BT.CFr2, 	BT.CFr2, 	BT.Fro2, 	BT.Reg, 	BT.Fro2},
			
			{BT.Fro2, 		BT.Reg, 	BT.Fro2, 	BT.Fro2, 	BT.Fro2, 	BT.Fro2, 	BT.Fro2, 	BT.Reg, 	BT.Fro2},

			{BT.Fro2, 		BT.Cag, 	BT.Reg, 	BT.Reg, 	BT.Reg, 	BT.Reg, 	BT.Reg, 	BT.Cag, 	BT.Fro2},
			{BT.Fro2, 		BT.Fro2, 	BT.Fro2, 	BT.Fro2, 	BT.Fro2, 	BT.Fro2, 	BT.Fro2, 	BT.Fro2, 	BT.Fro2},
        };
        part0.PartVCondition = VictoryCondition;
            // HBl, VGr, VRe and HYe sit on the four Cag cells; all other entries are Def.
            part0.CandyMatrix = new CandyInfo[,]{
                {Def,Def,Def,Def,Def,Def,Def,Def,Def},
				{Def,HBl,Def,Def,Def,Def,Def,VGr,Def},
				{Def,Def,Def,Def,Def,Def,Def,Def,Def},
				{Def,Def,Def,Def,Def,Def,Def,Def,Def},
				{Def,Def,Def,Def,Def,Def,Def,Def,Def},
				{Def,Def,Def,Def,Def,Def,Def,Def,Def},
				{Def,VRe,Def,Def,Def,Def,Def,HYe,Def},
				{Def,Def,Def,Def,Def,Def,Def,Def,Def},
            };
        LevelParts.Add(part0);

	}
}
