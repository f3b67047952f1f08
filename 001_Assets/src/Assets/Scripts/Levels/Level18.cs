/*
 * Builds a tall 9-by-20 level won by PullBearsCondition(1) within 45 moves. It replaces the
 * inherited SpawnSet with ten entries and defines one LevelPart. The part has six BearTargetCells
 * on second coordinate 18 and two Bea entries in the bottom CandyMatrix row. Soda positions and
 * two restriction tables are set before the part is added to LevelParts.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class Level18 : PullBearsLevelSettings
{
    public Level18()
    {
        // Ten entries: five plain colors and their five B-prefixed counterparts, Red/BRe, Grn/BGr,
        // Orn/BOr, Blu/BBl and Pur/BPu.
        SpawnSet = new CandyInfo[] { Red, Grn, Orn, Blu, Pur, BRe, BGr, BOr, BBl, BPu, };
        DefineStarsScore(300, 2500, 4000);

        MaxMoves = 45; 
        // As in Level179, the part below builds its own PullBearsCondition(1), so both counts must
        // be edited together.
        VictoryCondition = new PullBearsCondition(1);

        #region Level Parts
        // Both matrices hold twenty rows of nine entries, matching Height 20 and Width 9. The
        // blank lines inside them only group rows visually and do not change the arrays.
        LevelPart part1 = new LevelPart()
        {
            Width = 9,
            Height = 20,
            InitialPos = Vector3.zero,
            BearTargetCells= new List<GamePosition> {
                    new GamePosition(2, 18),  
                    new GamePosition(3, 18), 
                    new GamePosition(4, 18),  
                    new GamePosition(8, 18), 
                    new GamePosition(6, 18),  
                    new GamePosition(7, 18)
                },
            BrickMatrix = new[,]
            {
                { BT.Hb,BT.Reg,BT.Reg,BT.Reg,BT.Hb, BT.Reg,BT.Reg,BT.Reg,BT.Hb},
                { BT.Hb,BT.Reg,BT.Reg,BT.Reg,BT.Hb, BT.Reg,BT.Reg,BT.Reg,BT.Hb},
                { BT.Hb,BT.Reg,BT.Reg,BT.Reg,BT.Hb, BT.Reg,BT.Reg,BT.Reg,BT.Hb},
                { BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg, BT.Reg,BT.Reg,BT.Reg,BT.Reg},

                { BT.Cup2,BT.Reg,BT.Cup2,BT.Cup2,BT.Reg, BT.Cup2,BT.Cup2,BT.Reg,BT.Cup2},
                { BT.Reg,BT.Cup2,BT.Reg,BT.Reg,BT.Cup2, BT.Reg,BT.Reg,BT.Cup2,BT.Reg},

                { BT.Cag,BT.Reg,BT.Reg,BT.Reg,BT.Reg, BT.Reg,BT.Reg,BT.Reg,BT.Cag},
                { BT.Cag,BT.Reg,BT.Reg,BT.Reg,BT.Reg, BT.Reg,BT.Reg,BT.Reg,BT.Cag},
                { BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg, BT.Reg,BT.Reg,BT.Reg,BT.Reg},
                { BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg, BT.Reg,BT.Reg,BT.Reg,BT.Reg},

                { BT.Cup2,BT.Reg,BT.Reg,BT.Reg,BT.Reg, BT.Reg,BT.Reg,BT.Reg,BT.Cup2},
                { BT.Cup2,BT.Cup2,BT.Reg,BT.Reg,BT.Reg, BT.Reg,BT.Reg,BT.Cup2,BT.Cup2},

                { BT.Reg,BT.Cup2,BT.Reg,BT.Reg,BT.Reg, BT.Reg,BT.Reg,BT.Cup2,BT.Reg},
                { BT.Cup2,BT.Cup2,BT.Reg,BT.Reg,BT.Reg, BT.Reg,BT.Reg,BT.Cup2,BT.Cup2},
                { BT.Cup2,BT.Reg,BT.Reg,BT.Reg,BT.Reg, BT.Reg,BT.Reg,BT.Reg,BT.Cup2},

                { BT.Hb,BT.Reg,BT.Reg,BT.Reg,BT.Hb, BT.Reg,BT.Reg,BT.Reg,BT.Hb},
                { BT.Hb,BT.Hb,BT.Reg,BT.Hb,BT.Hb,  BT.Hb,BT.Reg,BT.Hb,BT.Hb},
                { BT.Hb,BT.Hb,BT.Reg,BT.Hb,BT.Hb,  BT.Hb,BT.Reg,BT.Hb,BT.Hb},
                { BT.Hb,BT.Reg,BT.Reg,BT.Reg,BT.Hb, BT.Reg,BT.Reg,BT.Reg,BT.Hb},

                { BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg, BT.Reg,BT.Reg,BT.Reg,BT.Reg },
            },
            PartVCondition = new PullBearsCondition(1),
            CandyMatrix = new[,]
            { 
                { Def,Def,Def,Def,Def, Def,Def,Def,Def },
                { Def,Def,Def,Def,Def, Def,Def,Def,Def },
                { Def,Def,Def,Def,Def, Def,Def,Def,Def },
                { Def,Def,Def,Def,Def, Def,Def,Def,Def },
                { Def,Def,Def,Def,Def, Def,Def,Def,Def },
                
                { BOr,Def,Def,Def,Def, Def,Def,Def,BOr },
                { BGr,Def,Def,Def,Def, Def,Def,Def,BGr },
                { BOr,Def,Def,Def,Def, Def,Def,Def,BOr },

                { Def,Def,Def,Def,Def, Def,Def,Def,Def },
                { Def,Def,Def,Def,Def, Def,Def,Def,Def },
                { Def,Def,Def,Def,Def, Def,Def,Def,Def },
                { Def,Def,Def,Def,BBl, Def,Def,Def,Def },
                
                { BRe,Def,Def,Def,BOr, Def,Def,Def,BRe },
                { Def,BGr,Def,Def,BRe, Def,Def,BGr,Def },
                { Def,BOr,Def,Def,BBl, Def,Def,BOr,Def },
                { Def,BOr,Def,Def,Def, Def,Def,BOr,Def },

                { Def,Def,Def,Def,Def, Def,Def,Def,Def},
                { Def,Def,Def,Def,Def, Def,Def,Def,Def},
                { Def,Def,Def,Def,Def, Def,Def,Def,Def},

                { Def,Def,Bea,Def,Def, Def,Bea,Def,Def},
            },
        };
        // Same call as in Level179 except the second argument is 2 instead of 0. part1.Width is 9
        // here and must already be set by the initializer.
        part1.InitialSodaPositions = new InitialSodaPositions(part1.Width, 2, 1, -1, 1);
        // Both restriction tables use the same key, a CandyInfo of JellyBottle with
        // CandyColor.Random. It gets value 1 in SpawnRestrictions and 2 in SodaSpawnRestrictions.
        part1.SpawnRestrictions.Add(new CandyInfo(ElementType.JellyBottle, CandyColor.Random), 1);
        part1.SodaSpawnRestrictions.Add(new CandyInfo(ElementType.JellyBottle, CandyColor.Random), 2);
        #endregion

        // The part is registered only after its soda positions and restrictions are set.
        LevelParts.Add(part1);
    }
}
