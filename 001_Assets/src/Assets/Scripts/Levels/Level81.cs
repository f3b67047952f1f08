/*
 * Sets up a three-region honey-bear collection level on one tall 9 by 18 part. The constructor
 * first fixes the spawn set, move count, victory condition and score thresholds. It then fills
 * brick and candy matrices of 18 rows by 9 columns and divides the part into three LevelRegions,
 * each with its own condition, before adding the part to LevelParts.
 */
using UnityEngine;

public class Level81 : CollectHoneyBearsLS
{		 
	public Level81() : base()
	{		        
        // The spawn set is chosen explicitly here, unlike Level80, which leaves the inherited
        // SpawnSet as it is.
        SpawnSet = SpawnSet5Colors;       
		MaxMoves = 22;
        VictoryCondition = new CollectHoneyBearsCondition(7);						
		// Ascending thresholds: 1000, 7000, 9000.
		DefineStarsScore( 1000, 7000, 9000);

        LevelPart levelPart = new LevelPart();              
        levelPart.Width = 9;
        levelPart.Height = 18;
        levelPart.InitialPos = Vector3.zero;

        // Eighteen rows of nine entries, matching Height 18 and Width 9. Every row is mirrored
        // left to right around the middle column.
        levelPart.BrickMatrix = new BT[,] {
            { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Bhb, BT.Reg, BT.Reg, BT.Reg, BT.Reg }, 
            { BT.Reg, BT.Reg, BT.Hon2, BT.Hon2,BT.Bhb, BT.Hon2, BT.Hon2, BT.Reg, BT.Reg },
            { BT.Reg, BT.Reg, BT.Hon2, BT.HBe2, BT.Hb, BT.HBe2, BT.Hon2, BT.Reg, BT.Reg }, 
            { BT.Reg, BT.Reg, BT.Hon2, BT.Hon2, BT.Hb, BT.Hon2, BT.Hon2, BT.Reg, BT.Reg },
            { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg }, 
            { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
            { BT.Hb, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Hb },
            { BT.Hb, BT.Hon2, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Hon2, BT.Hb },
            { BT.HBe2, BT.Hon2, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Hon2, BT.HBe2 },
            { BT.HBe2, BT.Hon2, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Hon2, BT.HBe2 },
            { BT.Hb, BT.Hon2, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Hon2, BT.Hb },
            { BT.Hb, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Hb },
            { BT.Hb, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Hb },
            { BT.Hb, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Hb },
            { BT.Reg, BT.Reg, BT.Reg, BT.Hon2, BT.Hon2, BT.Hon2, BT.Reg, BT.Reg, BT.Reg },
            { BT.Reg, BT.Reg, BT.Reg, BT.Hon2, BT.HBe3, BT.Hon2, BT.Reg, BT.Reg, BT.Reg },
            { BT.Reg, BT.Reg, BT.Reg, BT.Hon2, BT.Hon2, BT.Hon2, BT.Reg, BT.Reg, BT.Reg },
            { BT.Reg, BT.Reg, BT.Reg, BT.Bhb, BT.Bhb, BT.Bhb, BT.Reg, BT.Reg, BT.Reg }
        };

        // The part shares the level's condition object itself, not a new condition with the same
        // count.
        levelPart.PartVCondition = VictoryCondition;
        // Same 18 by 9 shape as the brick matrix. Only four entries differ from Def: HGr, VRe, HYe
        // and VGr.
        levelPart.CandyMatrix = new CandyInfo[,] {
            { Def, Def, Def, Def, Def, Def, Def, Def,Def },
            { Def, Def, Def, Def, Def, Def, Def, Def,Def },
            { Def, Def, Def, Def, Def, Def, Def, Def,Def },
            { Def, Def, Def, Def, Def, Def, Def, Def,Def },
            { Def, Def, Def, HGr, Def, VRe, Def, Def,Def },
            { Def, Def, Def, Def, Def, Def, Def, Def,Def },
            { Def, HYe, Def, Def, Def, Def, Def, Def,Def },
            { Def, Def, Def, Def, Def, Def, Def, Def,Def },
            { Def, Def, Def, Def, Def, Def, Def, Def,Def },
            { Def, Def, Def, Def, Def, Def, Def, Def,Def },
            { Def, Def, Def, Def, Def, Def, Def, Def,Def },
            { Def, Def, Def, Def, Def, Def, Def, VGr,Def },            
            { Def, Def, Def, Def, Def, Def, Def, Def, Def },
            { Def, Def, Def, Def, Def, Def, Def, Def, Def },
            { Def, Def, Def, Def, Def, Def, Def, Def, Def },          
            { Def, Def, Def, Def, Def, Def, Def, Def, Def },
            { Def, Def, Def, Def, Def, Def, Def, Def, Def },
            { Def, Def, Def, Def, Def, Def, Def, Def, Def }            
          
        };

        // Regions are added from y = 12 down to y = 1. Their counts climb 2, 6, then 7 through
        // VictoryCondition, so the last region's goal is the level's own goal object. Each region
        // passes 7 as its final argument.
        levelPart.LevelRegions.Add(new LevelRegion(new GamePosition(1, 12), new CollectHoneyBearsCondition(2), 7));
        levelPart.LevelRegions.Add(new LevelRegion(new GamePosition(1, 6), new CollectHoneyBearsCondition(6), 7));
        levelPart.LevelRegions.Add(new LevelRegion(new GamePosition(1, 1), VictoryCondition, 7));

        LevelParts.Add(levelPart);
     
	}
	
}
