/*
 * Builds a single 8-by-8 level won by PullBearsCondition(2), with 26 moves. Its one LevelPart
 * lists six BearTargetCells along second coordinate 7 and places two Bea entries in the last
 * CandyMatrix row. It then sets InitialSodaPositions from the part's own Width and adds four
 * Bottles spawners before the part is registered.
 */
using System.Collections.Generic;
using UnityEngine;

public class Level179 : PullBearsLevelSettings
{
    public Level179()
    {
        MaxMoves = 26; 
        DefineStarsScore(300, 4500, 5500);
        // part1 below gets its own PullBearsCondition(2) rather than this object. A change to the
        // count here must be repeated at PartVCondition to keep both in step.
        VictoryCondition = new PullBearsCondition(2);

        #region Level Parts
        LevelPart part1 = new LevelPart()
        {
            Width = 8,
            Height = 8,
            InitialPos = Vector3.zero,
            BearTargetCells= new List<GamePosition> {
                new GamePosition(2, 7),  
                new GamePosition(3, 7), 
                new GamePosition(4, 7),  
                new GamePosition(5, 7), 
                new GamePosition(6, 7),  
                new GamePosition(7, 7)
            },
            BrickMatrix = new[,]
            {
                { BT.Hb, BT.Hb, BT.Reg, BT.Cag,BT.Cag, BT.Reg, BT.Hb, BT.Hb },
                { BT.Hon2,BT.Hon2,BT.Reg,BT.Reg, BT.Reg, BT.Reg, BT.Hon2,BT.Hon2 },
                { BT.Hon2,BT.Hon2,BT.Reg,BT.Hon2, BT.Hon2, BT.Reg, BT.Hon2,BT.Hon2 },
                { BT.Reg,BT.Reg,BT.Reg,BT.Reg, BT.Reg, BT.Reg, BT.Reg,BT.Reg },
                { BT.Reg,BT.Reg,BT.Reg,BT.Reg, BT.Reg, BT.Reg, BT.Reg,BT.Reg },
                { BT.Reg,BT.Reg,BT.Reg,BT.Reg, BT.Reg, BT.Reg, BT.Reg,BT.Reg },
                { BT.Reg,BT.Reg,BT.Reg,BT.Reg, BT.Reg, BT.Reg, BT.Reg,BT.Reg },
                { BT.Reg,BT.Reg,BT.Reg,BT.Reg, BT.Reg, BT.Reg, BT.Reg,BT.Reg }
            },
            PartVCondition = new PullBearsCondition(2),
            CandyMatrix = new[,]
            {
                { Def,Def,Def,FGr, FOr,Def,Def,Def },
                { Def,Def,Def,Def, Def,Def,Def,Def },
                { Def,Def,Def,FBl, FRe,Def,Def,Def },
                { Def,Def,Def,Def, Def,Def,Def,Def },
                { Def,Def,Def,Def, Def,Def,Def,Def },
                { Def,Def,Def,Def, Def,Def,Def,Def },
                { Def,Def,Def,Def, Def,Def,Def,Def },
                { Def,Def,Bea,Def, Def,Bea,Def,Def }
            }
        };

        // Reads part1.Width, which the object initializer has already set to 8, so this line has
        // to stay after the initializer.
        part1.InitialSodaPositions = new InitialSodaPositions(part1.Width, 0, 1, -1, 1);
        
        // Spawners come in pairs on opposite edges: first coordinate 1 with Dir.R, and first
        // coordinate 8 (the Width) with Dir.L, at second coordinates 6 and 7. All four take the
        // same ten-entry array of plain and B-prefixed entries.
        part1.Spawners.Add(new Spawner(new GamePosition(1, 7), new[]{Red,Grn,Orn,Blu,Yel,BRe,BGr,BOr,BBl,BYe}, SpawnerType.Bottles, Dir.R, 1)); 
        part1.Spawners.Add(new Spawner(new GamePosition(8, 6), new[]{Red,Grn,Orn,Blu,Yel,BRe,BGr,BOr,BBl,BYe}, SpawnerType.Bottles, Dir.L, 1));
        part1.Spawners.Add(new Spawner(new GamePosition(1, 6), new[]{Red,Grn,Orn,Blu,Yel,BRe,BGr,BOr,BBl,BYe}, SpawnerType.Bottles, Dir.R, 1));
        part1.Spawners.Add(new Spawner(new GamePosition(8, 7), new[]{Red,Grn,Orn,Blu,Yel,BRe,BGr,BOr,BBl,BYe}, SpawnerType.Bottles, Dir.L, 1));
        
        #endregion
        
        LevelParts.Add(part1);
    }
}
