/*
 * Sets up a 30-move find-bears level on a 9 by 9 board with the inherited SpawnSet5Colors preset.
 * Three S1x2 bears make up the FindBearsCondition stored in VictoryCondition, which the single
 * LevelPart then takes. The top five rows are plain BT.Reg and the bottom four are BT.Hb, crossed
 * by three vertical runs of BT.CFr2 whose cells each start with a non-Def candy.
 */
using UnityEngine;
using System.Collections.Generic;

public class Level74 : FindBearsLevelSettings {

	public Level74(){

		SpawnSet = SpawnSet5Colors;

		// Bears at (2,2), (5,1) and (8,2), all S1x2.
		List<FrozenBear> frozenReg = new List<FrozenBear>() {
			new FrozenBear(new GamePosition (2, 2), HiddenObjectSize.S1x2),
			new FrozenBear(new GamePosition (5, 1), HiddenObjectSize.S1x2),
			new FrozenBear(new GamePosition (8, 2), HiddenObjectSize.S1x2),
			
		};

		MaxMoves = 30;
		// Assigned before part0.PartVCondition reads it below.
		VictoryCondition = new FindBearsCondition(frozenReg);
		// Ascending thresholds 100 < 7000 < 10000.
		DefineStarsScore(100, 7000, 10000);
        
        LevelPart part0 = new LevelPart();

        part0.Width = 9;
        part0.Height = 9;
        part0.InitialPos = Vector3.zero;
        // BT.CFr2 fills columns 1, 4 and 7 of rows 6 to 8; row 5 is all BT.Hb.
        part0.BrickMatrix = new BT[,]{
            {BT.Reg, 	BT.Reg, 	BT.Reg, 	BT.Reg, 	BT.Reg, 	BT.Reg, 	BT.Reg, 	BT.Reg, 	BT.Reg},
			{BT.Reg, 	BT.Reg, 	BT.Reg, 	BT.Reg, 	BT.Reg, 	BT.Reg, 	BT.Reg, 	BT.Reg, 	BT.Reg},
			{BT.Reg, 	BT.Reg, 	BT.Reg, 	BT.Reg, 	BT.Reg, 	BT.Reg, 	BT.Reg, 	BT.Reg, 	BT.Reg},
			{BT.Reg, 	BT.Reg, 	BT.Reg, 	BT.Reg, 	BT.Reg, 	BT.Reg, 	BT.Reg, 	BT.Reg, 	BT.Reg},
			{BT.Reg, 	BT.Reg, 	BT.Reg, 	BT.Reg, 	BT.Reg, 	BT.Reg, 	BT.Reg, 	BT.Reg, 	BT.Reg},
			
			{BT.Hb, 	BT.Hb, 		BT.Hb, 		BT.Hb, 		BT.Hb, 		BT.Hb, 		BT.Hb, 		BT.Hb, 		BT.Hb},
			{BT.Hb, 	BT.CFr2, 		BT.Hb, 		BT.Hb, 		BT.CFr2, 		BT.Hb, 		BT.Hb, 		BT.CFr2, 		BT.Hb},
			{BT.Hb, 	BT.CFr2, 		BT.Hb, 		BT.Hb, 		BT.CFr2, 		BT.Hb, 		BT.Hb, 		BT.CFr2, 		BT.Hb},
			{BT.Hb, 	BT.CFr2, 		BT.Hb, 		BT.Hb, 		BT.CFr2, 		BT.Hb, 		BT.Hb, 		BT.CFr2, 		BT.Hb},

        };
        part0.PartVCondition = VictoryCondition;
            // The nine non-Def entries in rows 6 to 8 line up with the nine CFr2 cells: FBl, FGr,
            // FYe and FRe, plus a single WGr in the centre.
            part0.CandyMatrix = new CandyInfo[,]{
                {Def,Def,Def,Def,Def,Def,Def,Def,Def},
                {Def,Def,Def,Def,Def,Def,Def,Def,Def},
                {Def,Def,Def,Def,Def,Def,Def,Def,Def},
                {Def,Def,Def,Def,Def,Def,Def,Def,Def},
                {Def,Def,Def,Def,Def,Def,Def,Def,Def},
                {Def,Def,Def,Def,Def,Def,Def,Def,Def},
				{Def,FBl,Def,Def,FBl,Def,Def,FRe,Def},
				{Def,FGr,Def,Def,WGr,Def,Def,FRe,Def},
				{Def,FYe,Def,Def,FBl,Def,Def,FYe,Def},
            };
        // This is the only part the constructor adds.
        LevelParts.Add(part0);

	}
}
