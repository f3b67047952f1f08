/*
 * Builds an 8 by 8 bottle-popping level. The constructor sets its own four-entry SpawnSet, 14
 * moves, a PopTheBottlesCondition for 8 and three score values, then fills a LevelPart. After the
 * initializer it adds soda positions, a spawn restriction and two bottle spawners before
 * registering the part. Those steps need the part to exist, and InitialSodaPositions reads
 * item.Width, so they must follow the initializer.
 */
using System;
using UnityEngine;

public class Level152 : PopTheBottlesLevelSettings
{
    public Level152()
    {
        // A literal array of Grn, Orn, Blu and DBl replaces the inherited set, rather than using
        // one of the base class's prepared sets.
        base.SpawnSet = new CandyInfo[] { LevelSettings.Grn, LevelSettings.Orn, LevelSettings.Blu, LevelSettings.DBl };
        this.MaxMoves = 14;
        // The condition is created before the part initializer so PartVCondition picks up this
        // object.
        this.VictoryCondition = new PopTheBottlesCondition(8);
        // The hex values are 100, 2000 and 3000.
        base.DefineStarsScore(100, 0x7d0, 0xbb8);
        // The brick grid uses only Reg and Hon1 to Hon3 cells. The candy grid mixes Def and Swr,
        // with literal rows 3 and 4 Swr in every entry.
        LevelPart item = new LevelPart
        {
            Width = 8,
            Height = 8,
            InitialPos = Vector3.zero,
            BrickMatrix = new BT[,] { 
                { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
                { BT.Hon1, BT.Hon1, BT.Hon3, BT.Reg, BT.Reg, BT.Hon3, BT.Hon1, BT.Hon1 },
                { BT.Hon1, BT.Hon1, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Hon1, BT.Hon1 },
                { BT.Hon2, BT.Hon3, BT.Hon3, BT.Hon3, BT.Hon3, BT.Hon3, BT.Hon3, BT.Hon2 },
                { BT.Hon1, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Hon1 },
                { BT.Hon1, BT.Reg, BT.Hon1, BT.Hon1, BT.Hon1, BT.Hon1, BT.Reg, BT.Hon1 },
                { BT.Reg, BT.Reg, BT.Hon1, BT.Hon1, BT.Hon1, BT.Hon1, BT.Reg, BT.Reg },
                { BT.Reg, BT.Reg, BT.Hon2, BT.Hon3, BT.Hon3, BT.Hon2, BT.Reg, BT.Reg }
            },
            PartVCondition = this.VictoryCondition,
            CandyMatrix = new CandyInfo[,] { 
                { LevelSettings.Swr, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Swr },
                { LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Def, LevelSettings.Def, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr },
                { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
                { LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr },
                { LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr },
                { LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Swr, LevelSettings.Swr },
                { LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Swr, LevelSettings.Swr },
                { LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Swr, LevelSettings.Swr }
            }
        };
        // Passes item.Width, which is 8 here, followed by 2, 1, -1 and 1. Reading the width from
        // the part keeps this call in step if Width is changed above.
        item.InitialSodaPositions = new InitialSodaPositions(item.Width, 2, 1, -1, 1);
        // Adds an entry keyed by a JellyBottle CandyInfo of CandyColor.Random, with the value 2.
        item.SpawnRestrictions.Add(new CandyInfo(ElementType.JellyBottle, CandyColor.Random), 2);
        // The two spawners, at (4, 1) and (5, 1), differ only in position. Both draw from
        // SpawnSet3Colors rather than the four-entry SpawnSet assigned above, face Dir.U, and pass
        // 1, -1 and null for their remaining arguments.
        item.Spawners.Add(new Spawner(new GamePosition(4, 1), base.SpawnSet3Colors, SpawnerType.Bottles, Dir.U, 1, -1, null));
        item.Spawners.Add(new Spawner(new GamePosition(5, 1), base.SpawnSet3Colors, SpawnerType.Bottles, Dir.U, 1, -1, null));
        // All post-initializer setup is done before this call, so the part is complete when it
        // joins LevelParts.
        this.LevelParts.Add(item);
    }
}
