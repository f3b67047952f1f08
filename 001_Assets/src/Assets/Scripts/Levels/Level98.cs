/*
 * Configures level 98: the constructor sets the move limit, three score thresholds and a
 * chocolate-collection victory condition. It then builds a single 9 by 9 level part from brick and
 * candy matrices, attaches two spawners and registers the part in LevelParts.
 */
using UnityEngine;

//Level 98 One by one
public class Level98 : CollectChocolateLevelSettings
{
    public Level98() : base()
    {
        // Assigned before the spawners are created at the bottom, since each Spawner is handed
        // SpawnSet when it is constructed.
        SpawnSet = SpawnSet5Colors;
        MaxMoves = 12;
        DefineStarsScore(500, 2500, 4500);
		// The same condition object is reused as the part's PartVCondition below, so it must be
		// set before the part initializer reads it.
		VictoryCondition = new CollectChocolateCondition();
        {
            LevelPart firstPat = new LevelPart
            {
                Width = 9, Height = 9, InitialPos = Vector3.zero,
                BrickMatrix = new[,]
                {
                    { BT.Reg, BT.Reg, BT.Bhb, BT.Reg, BT.Bhb, BT.Reg, BT.Bhb, BT.Reg, BT.Reg },
                    { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
                    { BT.Cho, BT.Hon2, BT.Reg , BT.Hon2, BT.Reg, BT.Hon2, BT.Reg, BT.Hon2, BT.Cho },
                    { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
                    { BT.Hon2, BT.Reg, BT.Hon2, BT.Reg, BT.Hon2, BT.Reg, BT.Hon2, BT.Reg, BT.Hon2 },
                    { BT.Reg, BT.Hon2, BT.Reg, BT.Hon2, BT.Reg, BT.Hon2, BT.Reg, BT.Hon2, BT.Reg },
                    { BT.Hon2, BT.CCh, BT.Hon2, BT.CCh, BT.Hon2, BT.CCh, BT.Hon2, BT.CCh, BT.Hon2 },
                    { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
                    { BT.Bhb, BT.Cho, BT.Reg, BT.Reg, BT.Hon2, BT.Reg, BT.Reg, BT.Cho, BT.Bhb },

                },
				PartVCondition = VictoryCondition ,
                CandyMatrix = new[,]
				{
        			{Def , Def,  Def , Def, Def , Def, Def, Def,  Def},
        			{Def , Def,  Def , Def, Def , Def, Def, Def,  Def},
					{Def , Def,  Def , Def, Def , Def, Def, Def,  Def},
					{Def , Def,  Def , Def, Def , Def, Def, Def,  Def},
					{Def , Def,  Def , Def, Def , Def, Def, Def,  Def},
					{Def , Def,  HYe , Def, Def , Def, HRe, Def,  Def},
					{Def , Def,  Def , Def, Def , Def, HYe, Def,  Def},
					{Def , Def,  Def , Def, Def , VBl, Def, Def,  Def},
					{Def , Def,  VGr , Def, Def , Def, WGr, Def,  Def},
                }
            };
            // Both spawners sit at second coordinate 8; their first coordinates 1 and 9 are the
            // two ends of the 1-to-9 range that Width 9 spans.
            firstPat.Spawners.Add(new Spawner(new GamePosition(1, 8), SpawnSet, SpawnerType.None, Dir.None));
            firstPat.Spawners.Add(new Spawner(new GamePosition(9, 8), SpawnSet, SpawnerType.None, Dir.None));
            LevelParts.Add(firstPat);
        }
    }
}
