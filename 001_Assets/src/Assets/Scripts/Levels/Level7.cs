/*
 * Builds a find-bears level in the constructor. It picks a four-entry spawn set and lists fifteen
 * frozen bears with their positions and sizes. It wraps that list in a FindBearsCondition stored
 * as VictoryCondition, then builds one 9 by 9 LevelPart that uses that condition. The order
 * matters: VictoryCondition is assigned before part0.PartVCondition reads it, so the part gets the
 * bear condition rather than any earlier value.
 */
using UnityEngine;
using System.Collections.Generic;

public class Level7 : FindBearsLevelSettings {

	public Level7(){
		// Four explicit values rather than an inherited preset such as the SpawnSet4Colors used by
		// Level71 and Level72.
		SpawnSet = new CandyInfo[]{Pur, Blu, DBl, Red};
        // Fifteen bears, each a GamePosition plus a HiddenObjectSize; the sizes mix S1x2, S2x1,
        // S2x4 and a single S3x6 at (4, 1).
        List<FrozenBear> frozenReg = new List<FrozenBear>(){
            new FrozenBear(new GamePosition(3, 9), HiddenObjectSize.S2x1),
            new FrozenBear(new GamePosition(4, 7), HiddenObjectSize.S1x2),
            new FrozenBear(new GamePosition(6, 9), HiddenObjectSize.S2x1),
            new FrozenBear(new GamePosition(7, 7), HiddenObjectSize.S1x2),
            new FrozenBear(new GamePosition(8, 6), HiddenObjectSize.S2x4),
            new FrozenBear(new GamePosition(1, 5), HiddenObjectSize.S2x1),
            new FrozenBear(new GamePosition(3, 7), HiddenObjectSize.S1x2),
            new FrozenBear(new GamePosition(7, 5), HiddenObjectSize.S1x2),
            new FrozenBear(new GamePosition(7, 3), HiddenObjectSize.S1x2),
            new FrozenBear(new GamePosition(8, 5), HiddenObjectSize.S2x1),
            new FrozenBear(new GamePosition(8, 1), HiddenObjectSize.S2x4),
            new FrozenBear(new GamePosition(1, 6), HiddenObjectSize.S2x4),
            new FrozenBear(new GamePosition(4, 1), HiddenObjectSize.S3x6),
            new FrozenBear(new GamePosition(3, 3), HiddenObjectSize.S1x2),
            new FrozenBear(new GamePosition(7, 1), HiddenObjectSize.S1x2)
        };
        MaxMoves = 22;
        // Ascending thresholds 400 < 20000 < 40000.
        DefineStarsScore(400, 20000, 40000);
        // The bear list goes straight into FindBearsCondition. This line has to stay above the
        // PartVCondition assignment further down, or the part would read the previous
        // VictoryCondition.
        VictoryCondition = new FindBearsCondition(frozenReg);
        LevelPart part0 = new LevelPart();
       
        part0.Width = 9;
        part0.Height = 9;
        part0.InitialPos = Vector3.zero;
        // Every cell is BT.Fro2 or BT.Cu2Fr2, mirrored left to right. The Cu2Fr2 cells start at
        // the top corners, widen to fill all of row 5, then narrow to three cells (columns 3 to 5)
        // in row 8.
        part0.BrickMatrix = new BT[,]{
			{BT.Fro2, BT.Fro2, BT.Cu2Fr2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Cu2Fr2, BT.Fro2, BT.Fro2},
			{BT.Fro2, BT.Cu2Fr2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Cu2Fr2, BT.Fro2},
			{BT.Cu2Fr2, BT.Cu2Fr2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Cu2Fr2, BT.Cu2Fr2},
			
			{BT.Cu2Fr2, BT.Cu2Fr2, BT.Cu2Fr2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Cu2Fr2, BT.Cu2Fr2, BT.Cu2Fr2},
			{BT.Cu2Fr2, BT.Cu2Fr2, BT.Cu2Fr2, BT.Cu2Fr2, BT.Fro2, BT.Cu2Fr2, BT.Cu2Fr2, BT.Cu2Fr2, BT.Cu2Fr2},
			{BT.Cu2Fr2, BT.Cu2Fr2, BT.Cu2Fr2, BT.Cu2Fr2, BT.Cu2Fr2, BT.Cu2Fr2, BT.Cu2Fr2, BT.Cu2Fr2, BT.Cu2Fr2},
			
			{BT.Fro2, BT.Cu2Fr2, BT.Cu2Fr2, BT.Cu2Fr2, BT.Cu2Fr2, BT.Cu2Fr2, BT.Cu2Fr2, BT.Cu2Fr2, BT.Fro2},
			{BT.Fro2, BT.Fro2, BT.Cu2Fr2, BT.Cu2Fr2, BT.Cu2Fr2, BT.Cu2Fr2, BT.Cu2Fr2, BT.Fro2, BT.Fro2},
			{BT.Fro2, BT.Fro2, BT.Fro2, BT.Cu2Fr2, BT.Cu2Fr2, BT.Cu2Fr2, BT.Fro2, BT.Fro2, BT.Fro2},
			
        };
        // Reads the FindBearsCondition assigned above.
        part0.PartVCondition = VictoryCondition;
            // All Def, in the same 9 by 9 shape as BrickMatrix.
            part0.CandyMatrix = new CandyInfo[,]{
                {Def,Def,Def,Def,Def,Def,Def,Def,Def},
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
