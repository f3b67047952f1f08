/*
 * Builds a single-part 9-by-9 level. It is won by a FindBearsCondition over seven FrozenBear
 * entries, with a 25-move limit and three ascending values passed to DefineStarsScore. The
 * constructor fills inherited FindBearsLevelSettings members in a fixed order: first the bear
 * list, then MaxMoves and VictoryCondition, then one LevelPart that reuses that condition. The
 * part gets eight spawners and is added to LevelParts last.
 */
using System.Collections.Generic;
using UnityEngine;

public class Level178 : FindBearsLevelSettings
{
    public Level178()
    {
        // Seven bears: two S2x4, three S2x1 and two S1x2. Their positions use the same
        // GamePosition coordinate form as the spawners below.
        List<FrozenBear> frozenBears = new List<FrozenBear>()
        {
            new FrozenBear(new GamePosition(2, 3), HiddenObjectSize.S2x4),
            new FrozenBear(new GamePosition(3, 4), HiddenObjectSize.S2x1),
            new FrozenBear(new GamePosition(5, 2), HiddenObjectSize.S1x2),
            new FrozenBear(new GamePosition(6, 1), HiddenObjectSize.S2x4),
            new FrozenBear(new GamePosition(8, 7), HiddenObjectSize.S2x1),
            new FrozenBear(new GamePosition(6, 8), HiddenObjectSize.S2x1),
            new FrozenBear(new GamePosition(8, 8), HiddenObjectSize.S1x2)
        };
        MaxMoves = 25; 
        // Must be assigned before part1 is built, because the part's PartVCondition reads this
        // property in its initializer. If this line moved below the initializer, the part would
        // pick up whatever value the base class held.
        VictoryCondition = new FindBearsCondition(frozenBears);
        DefineStarsScore(100, 9000, 10000);
        
        #region Level Parts
        // The brick and candy matrices each hold nine rows of nine entries, matching Width and
        // Height. Counting rows from zero, CuFr entries sit in rows 3, 4, 6 and 7, and Swr entries
        // in rows 3 to 7.
        LevelPart part1 = new LevelPart()
        {
            Width = 9,
            Height = 9,
            InitialPos = Vector3.zero,
            BrickMatrix = new[,]
            {
                { BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2, BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2 },
                { BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2, BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2 },
                { BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2, BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2 },
                { BT.Fro2,BT.CuFr,BT.Fro2,BT.CuFr, BT.Fro2,BT.CuFr,BT.Fro2,BT.CuFr,BT.Fro2 },
                { BT.Fro2,BT.Fro2,BT.CuFr,BT.Fro2, BT.CuFr,BT.Fro2,BT.CuFr,BT.Fro2,BT.Fro2 },
                { BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2, BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2 },
                { BT.CuFr,BT.CuFr,BT.Fro2,BT.CuFr, BT.Fro2,BT.CuFr,BT.Fro2,BT.CuFr,BT.Fro2 },
                { BT.Fro2,BT.Fro2,BT.CuFr,BT.Fro2, BT.CuFr,BT.Fro2,BT.CuFr,BT.Fro2,BT.CuFr },
                { BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2, BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2 },

            },
            PartVCondition = VictoryCondition, 
            CandyMatrix = new[,]
            {
                { Def,Def,Def,Def,Def,Def,Def,Def,Def, },
                { Def,Def,Def,Def,Def,Def,Def,Def,Def, },
                { Def,Def,Def,Def,Def,Def,Def,Def,Def, },
                { Def,Swr,Def,Def,Def,Swr,Def,Def,Def, },
                { Def,Swr,Def,Swr,Def,Swr,Def,Swr,Def, },
                { Def,Def,Def,Swr,Def,Def,Def,Swr,Def, },
                { Def,Def,Swr,Def,Swr,Def,Swr,Def,Def, },
                { Def,Swr,Def,Swr,Def,Swr,Def,Swr,Def, },
                { Def,Def,Def,Def,Def,Def,Def,Def,Def, }
            }
        };
        // These four spawners share first coordinate 1 at odd second coordinates 1, 3, 5 and 7.
        // The four below sit at first coordinate 9 with even 2, 4, 6 and 8, so the two groups
        // never share a second coordinate. All eight use SpawnSet6Colors, SpawnerType.None,
        // Dir.None and final argument 1.
        part1.Spawners.Add(new Spawner(new GamePosition(1, 1), SpawnSet6Colors, SpawnerType.None, Dir.None, 1));
        part1.Spawners.Add(new Spawner(new GamePosition(1, 3), SpawnSet6Colors, SpawnerType.None, Dir.None, 1));
        part1.Spawners.Add(new Spawner(new GamePosition(1, 5), SpawnSet6Colors, SpawnerType.None, Dir.None, 1));
        part1.Spawners.Add(new Spawner(new GamePosition(1, 7), SpawnSet6Colors, SpawnerType.None, Dir.None, 1));
        
        part1.Spawners.Add(new Spawner(new GamePosition(9, 2), SpawnSet6Colors, SpawnerType.None, Dir.None, 1));
        part1.Spawners.Add(new Spawner(new GamePosition(9, 4), SpawnSet6Colors, SpawnerType.None, Dir.None, 1));
        part1.Spawners.Add(new Spawner(new GamePosition(9, 6), SpawnSet6Colors, SpawnerType.None, Dir.None, 1));
        part1.Spawners.Add(new Spawner(new GamePosition(9, 8), SpawnSet6Colors, SpawnerType.None, Dir.None, 1));
        #endregion
        
        // The part is registered only after all its spawners have been added.
        LevelParts.Add(part1);
    }
}
