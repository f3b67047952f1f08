/*
 * Builds a one-part chocolate-collection level on a 9 by 9 grid. The constructor sets the spawn
 * set, moves, score thresholds and victory condition, then fills matching brick and candy
 * matrices. It places six spawners and adds the part to LevelParts.
 */
using UnityEngine;


public class Level82 : CollectChocolateLevelSettings
{
	public Level82() : base()
	{		      
        SpawnSet = SpawnSet5Colors;            
		MaxMoves = 30;

        // Ascending thresholds: 100, 2500, 3500.
        DefineStarsScore(100, 2500, 3500);
		// CollectChocolateCondition takes no count here, unlike the counted conditions the other
		// levels construct.
		VictoryCondition = new CollectChocolateCondition();

        LevelPart levelPart = new LevelPart();       
        levelPart.Width = 9;
        levelPart.Height = 9;
        levelPart.InitialPos = Vector3.zero;
        levelPart.BrickMatrix = new BT[,] {
            { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
            { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
            { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
            { BT.Bhb, BT.Cho, BT.Bhb, BT.Bhb, BT.Cho, BT.Bhb, BT.Bhb, BT.Cho, BT.Bhb },
            { BT.Bhb, BT.Reg, BT.Bhb, BT.Bhb, BT.Reg, BT.Bhb, BT.Bhb, BT.Reg, BT.Bhb },
            { BT.Reg, BT.Reg, BT.Bhb, BT.Reg, BT.Reg, BT.Reg, BT.Bhb, BT.Reg, BT.Reg },
            { BT.Reg, BT.Reg, BT.Bhb, BT.Reg, BT.Reg, BT.Reg, BT.Bhb, BT.Reg, BT.Reg },
            { BT.Reg, BT.Cup, BT.CCh, BT.Reg, BT.Reg, BT.Reg, BT.CCh, BT.Cup, BT.Reg },
            { BT.Reg, BT.Cup, BT.Reg, BT.Cup, BT.Reg, BT.Cup, BT.Reg, BT.Cup, BT.Reg }
        };
        // The part condition is a PullBearsCondition of 1, a different type from the level's
        // VictoryCondition.
        levelPart.PartVCondition = new PullBearsCondition(1);
                                                                                                 
        // Nine rows of nine, matching the brick matrix. Only four entries are not Def: VYe, HGr,
        // FBl and FGr.
        levelPart.CandyMatrix = new CandyInfo[,] {
            { Def, Def, Def, Def, Def, Def, Def, Def, Def },
            { Def, Def, Def, Def, Def, Def, Def, Def, Def },
            { Def, Def, Def, Def, Def, Def, Def, Def, Def },
            { Def, Def, Def, Def, Def, Def, Def, Def, Def },
            { Def, VYe, Def, Def, Def, Def, Def, HGr, Def },
            { Def, Def, Def, Def, Def, Def, Def, Def, Def },
            { Def, Def, Def, Def, Def, Def, Def, Def, Def },
            { Def, Def, Def, Def, Def, Def, Def, Def, Def },
            { Def, Def, FBl, Def, Def, Def, FGr, Def, Def }

        };    
        // Spawners sit at y = 4 in columns 1-3 and 7-9, leaving columns 4-6 without one. They pass
        // SpawnSet5Colors directly, which is the same set assigned to SpawnSet above.
        levelPart.Spawners.Add(new Spawner(new GamePosition(1, 4), SpawnSet5Colors, SpawnerType.None, Dir.None));
        levelPart.Spawners.Add(new Spawner(new GamePosition(2, 4), SpawnSet5Colors, SpawnerType.None, Dir.None));
        levelPart.Spawners.Add(new Spawner(new GamePosition(3, 4), SpawnSet5Colors, SpawnerType.None, Dir.None));

        levelPart.Spawners.Add(new Spawner(new GamePosition(7, 4), SpawnSet5Colors, SpawnerType.None, Dir.None));
        levelPart.Spawners.Add(new Spawner(new GamePosition(8, 4), SpawnSet5Colors, SpawnerType.None, Dir.None));
        levelPart.Spawners.Add(new Spawner(new GamePosition(9, 4), SpawnSet5Colors, SpawnerType.None, Dir.None));

        LevelParts.Add(levelPart);        
	}
	

}
