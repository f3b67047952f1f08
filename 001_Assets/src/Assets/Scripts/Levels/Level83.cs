/*
 * Defines a one-part find-bears level on a 9 by 9 grid. Its victory condition is built from a list
 * of two frozen-bear positions and is shared by the part, and no spawners are added.
 */
using UnityEngine;
using System.Collections.Generic;

public class Level83 : FindBearsLevelSettings
{
	public Level83() : base()
	{        
		SpawnSet = SpawnSet7Colors;
        // Two entries, at (3,3) and (6,3), both of size S2x4. The list has to exist before the
        // condition that takes it is built.
        List<FrozenBear> freezeBears = new List<FrozenBear> { new FrozenBear(new GamePosition(3, 3), HiddenObjectSize.S2x4), new FrozenBear(new GamePosition(6, 3), HiddenObjectSize.S2x4) };
		
		MaxMoves = 23;

        VictoryCondition = new FindBearsCondition(freezeBears);		
        
        // Ascending thresholds: 200, 3000, 5000.
        DefineStarsScore(200, 3000, 5000);
        LevelPart levelPart = new LevelPart();       
        levelPart.Width = 9;
        levelPart.Height = 9;

        levelPart.InitialPos = Vector3.zero;
        // Nine rows of nine. Column 5 holds only Hb and CFr2 entries. In rows 3 to 8 the Fro2 runs
        // alternate from row to row between columns 2-4 and columns 6-8.
        levelPart.BrickMatrix = new BT[,] {
            { BT.Fro, BT.Fro, BT.Fro, BT.Fro, BT.Hb, BT.Fro, BT.Fro, BT.Fro, BT.Fro },
            { BT.Fro, BT.Fro, BT.Fro, BT.Fro, BT.Hb, BT.Fro, BT.Fro, BT.Fro, BT.Fro },
            { BT.Fro, BT.Fro2, BT.Fro2, BT.Fro2, BT.CFr2, BT.Fro, BT.Fro, BT.Fro, BT.Fro },
            { BT.Fro, BT.Fro, BT.Fro, BT.Fro, BT.Hb, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro },
            { BT.Fro, BT.Fro2, BT.Fro2, BT.Fro2, BT.CFr2, BT.Fro, BT.Fro, BT.Fro, BT.Fro },
            { BT.Fro, BT.Fro, BT.Fro, BT.Fro, BT.Hb, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro },
            { BT.Fro, BT.Fro2, BT.Fro2, BT.Fro2, BT.CFr2, BT.Fro, BT.Fro, BT.Fro, BT.Fro },
            { BT.Fro, BT.Fro, BT.Fro, BT.Fro, BT.Hb, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro },
            { BT.Fro, BT.Fro, BT.Fro, BT.Fro, BT.Hb, BT.Fro, BT.Fro, BT.Fro, BT.Fro }
        };
        // This is the same object as VictoryCondition, so both refer to the one frozen-bear list.
        levelPart.PartVCondition = VictoryCondition;
                                                                                                 
        // Only three entries are not Def, and all three sit in column 5.
        levelPart.CandyMatrix = new CandyInfo[,] {
            { Def, Def, Def, Def, Def, Def, Def, Def, Def },
            { Def, Def, Def, Def, Def, Def, Def, Def, Def },
            { Def, Def, Def, Def, Meg, Def, Def, Def, Def },
            { Def, Def, Def, Def, Def, Def, Def, Def, Def },
            { Def, Def, Def, Def, HBl, Def, Def, Def, Def },
            { Def, Def, Def, Def, Def, Def, Def, Def, Def },
            { Def, Def, Def, Def, VGr, Def, Def, Def, Def },
            { Def, Def, Def, Def, Def, Def, Def, Def, Def },
            { Def, Def, Def, Def, Def, Def, Def, Def, Def }
            
        };

        LevelParts.Add(levelPart);
      
	}
	

}
