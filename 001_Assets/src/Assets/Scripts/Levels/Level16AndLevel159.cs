/*
 * Two levels are set up entirely in their constructors. Each constructor fills inherited settings
 * (move limit, victory condition, star score thresholds) and then appends LevelPart grids to
 * LevelParts. In every part the BrickMatrix and CandyMatrix have the same shape, Height rows of
 * Width entries, so resizing a grid means changing both matrices and the Width and Height values
 * together. Level159 uses one tall 9 by 27 part, split into three LevelRegion bands whose
 * honey-bear targets rise. Level16 chains four pull-bears parts that each ask for one bear, which
 * adds up to the level total of four.
 */
using System.Collections.Generic;
using UnityEngine;
using static LevelParts;
using LS = LevelSettings;

public class Level159 : CollectHoneyBearsLS {
    public Level159() {
        MaxMoves = 38;
        // This one CollectHoneyBearsCondition instance is also assigned to the part's
        // PartVCondition and passed to the last region, so all three point to the same object with
        // a target of 18.
        VictoryCondition = new CollectHoneyBearsCondition(18);

        // The three values go in ascending order, and Level16 passes its own three thresholds in
        // the same ascending pattern.
        DefineStarsScore(1500, 6000, 7000);

        // Both matrices have 27 rows of 9 entries, matching Height and Width, and row i of one
        // lines up with row i of the other. For example, the fifth brick row has H2 at columns 3,
        // 5 and 7, and the fifth candy row has LS.FRn, LS.Meg and LS.FRn at exactly those columns.
        LevelPart sect1 = new LevelPart() {
            Width = 9,
            Height = 27,
            InitialPos = Vector3.zero,
            BrickMatrix = new BT[,] {
                { R, R, R, R, R, R, R, R, R },
                { R, R, R, R, R, R, R, R, R },
                { R, R, R, R, R, R, R, R, R },
                { R, R, R, R, R, R, R, R, R },
                { R, R, H2, R, H2, R, H2, R, R },
                { R, H3, H3, H3, H3, H3, H3, H3, R },
                { R, R, HB2, H1, H1, H1, HB2, R, R },
                { R, R, H1, HB2, HB2, HB2, H1, R, R },
                { R, R, R, H3, H3, H3, H3, H3, H3 },
                { B, B, B, R, R, R, R, R, R },
                { B, B, B, R, R, R, R, R, R },
                { B, B, B, R, R, R, R, R, R },
                { B, B, B, H2, H3, H3, H3, H3, H2 },
                { B, B, B, R, R, HB2, HB2, R, R },
                { B, B, B, R, R, R, R, R, R },
                { B, B, B, H2, R, R, R, R, H2 },
                { B, B, B, HB2, H2, R, R, H1, HB2 },
                { B, B, B, HB2, HB2, H1, H1, HB2, HB2 },
                { B, B, R, R, R, R, R, R, B },
                { B, B, R, R, R, R, R, R, B },
                { B, B, R, R, R, R, R, R, B },
                { B, B, R, R, R, R, R, R, B },
                { B, B, R, R, R, R, R, R, B },
                { B, B, H2, H2, H2, R, R, B, B },
                { B, HB2, H1, H2, H1, R, R, B, B },
                { B, HB2, H1, H1, HB2, B, B, B, B },
                { B, HB2, H1, H1, HB2, B, B, B, B },
            },
            PartVCondition = VictoryCondition,
            CandyMatrix = new CandyInfo[,] {
            { LS.Def, LS.Def, LS.Def, LS.Def, LS.Def, LS.Def, LS.Def, LS.Def, LS.Def },
            { LS.Def, LS.Def, LS.Def, LS.Def, LS.Def, LS.Def, LS.Def, LS.Def, LS.Def },
            { LS.Def, LS.Def, LS.Def, LS.Def, LS.Def, LS.Def, LS.Def, LS.Def, LS.Def },
            { LS.Def, LS.Def, LS.Def, LS.Def, LS.Def, LS.Def, LS.Def, LS.Def, LS.Def },
            { LS.Def, LS.Def, LS.FRn, LS.Def, LS.Meg, LS.Def, LS.FRn, LS.Def, LS.Def },
            { LS.Def, LS.FRn, LS.FRn, LS.FRn, LS.FRn, LS.FRn, LS.FRn, LS.FRn, LS.Def },
            { LS.Def, LS.Def, LS.Def, LS.Def, LS.Def, LS.Def, LS.Def, LS.Def, LS.Def },
            { LS.Def, LS.Def, LS.Def, LS.Def, LS.Def, LS.Def, LS.Def, LS.Def, LS.Def },
            { LS.Def, LS.Def, LS.Def, LS.Def, LS.Def, LS.Def, LS.Def, LS.Def, LS.Def },
            { LS.Def, LS.Def, LS.Def, LS.Def, LS.Def, LS.Def, LS.Def, LS.Def, LS.Def },
            { LS.Def, LS.Def, LS.Def, LS.Def, LS.Def, LS.Def, LS.Def, LS.Def, LS.Def },
            { LS.Def, LS.Def, LS.Def, LS.Def, LS.Def, LS.Def, LS.Def, LS.Def, LS.Def },
            { LS.Def, LS.Def, LS.Def, LS.FRn, LS.FRn, LS.FRn, LS.FRn, LS.FRn, LS.FRn },
            { LS.Def, LS.Def, LS.Def, LS.Def, LS.Def, LS.Def, LS.Def, LS.Def, LS.Def },
            { LS.Def, LS.Def, LS.Def, LS.Swr, LS.Def, LS.Def, LS.Swr, LS.Swr, LS.Swr },
            { LS.Def, LS.Def, LS.Def, LS.FRn, LS.Swr, LS.Swr, LS.Swr, LS.Swr, LS.FRn },
            { LS.Def, LS.Def, LS.Def, LS.Def, LS.Def, LS.Def, LS.Def, LS.FRn, LS.Def },
            { LS.Def, LS.Def, LS.Def, LS.Def, LS.Def, LS.FRn, LS.FRn, LS.Def, LS.Def },
            { LS.Def, LS.Def, LS.Def, LS.Def, LS.Def, LS.Def, LS.Def, LS.Def, LS.Def },
            { LS.Def, LS.Def, LS.Def, LS.Def, LS.Def, LS.Def, LS.Def, LS.Def, LS.Def },
            { LS.Def, LS.Def, LS.Def, LS.Def, LS.Def, LS.Def, LS.Def, LS.Def, LS.Def },
            { LS.Def, LS.Swr, LS.Swr, LS.Swr, LS.Swr, LS.Swr, LS.Swr, LS.Swr, LS.Def },
            { LS.Def, LS.Def, LS.Def, LS.Def, LS.Def, LS.Def, LS.Def, LS.Swr, LS.Def },
            { LS.Def, LS.Def, LS.VYe, LS.Meg, LS.HRe, LS.Def, LS.Def, LS.Swr, LS.Def },
            { LS.Def, LS.Def, LS.FRn, LS.FRn, LS.FRn, LS.Def, LS.Def, LS.Swr, LS.Def },
            { LS.Def, LS.Def, LS.FRn, LS.FRn, LS.Def, LS.Def, LS.Def, LS.Def, LS.Def },
            { LS.Def, LS.Def, LS.FRn, LS.FRn, LS.Def, LS.Def, LS.Def, LS.Def, LS.Def }
            }
        };
        // The region start positions have second coordinates 19, 10 and 1, which step down by 9,
        // and each region passes 9 as its last argument. Three bands of 9 add up to the part's
        // Height of 27.
        sect1.LevelRegions.Add(new LevelRegion(new GamePosition(1, 19), new CollectHoneyBearsCondition(5), 9));
        // The targets climb 5, 13 and then 18 as the start coordinate falls from 19 to 10 to 1.
        sect1.LevelRegions.Add(new LevelRegion(new GamePosition(1, 10), new CollectHoneyBearsCondition(13), 9));
        // The band starting at 1 reuses the level's own VictoryCondition instead of a new
        // condition, so its target is the same 18 the level needs.
        sect1.LevelRegions.Add(new LevelRegion(new GamePosition(1, 1), VictoryCondition, 9));

        // sect1 is the only part added, so the whole 27-row grid is this level's board.
        this.LevelParts.Add(sect1);
    }
}

public class Level16 : PullBearsLevelSettings {
    public Level16() {
        // Level16 selects SpawnSet4Colors, a setting Level159 does not assign.
        SpawnSet = SpawnSet4Colors;
        DefineStarsScore(3000, 3500, 4000);
        MaxMoves = 12;
        // The level asks for 4 bears, and each of the four parts below sets PartVCondition to
        // PullBearsCondition(1), so 4 × 1 matches this total. Adding or dropping a part changes
        // that sum.
        VictoryCondition = new PullBearsCondition(4);
        // This 9 by 7 part starts at Vector3.zero. Its fifth column has NS at both ends with R
        // bricks between, and its candies are LS.Emp all the way down to LS.Bea in the bottom row.
        // BearTargetCells names column 5, which is that same column counted from 1.
        LevelPart sect1 = new LevelPart() {
            Width = 9,
            Height = 7,
            InitialPos = Vector3.zero,
            BearTargetCells = new List<GamePosition> { new GamePosition(5, 7) },
            BrickMatrix = new BT[,] {
                { B,   B,   B,   B,   NS,  B,   B,   B,   B   },
                { NS,  NS,  NS,  B,   R,   B,   NS,  NS,  NS  },
                { B,   B,   B,   B,   R,   B,   B,   B,   B   },
                { B,   B,   B,   B,   R,   B,   B,   B,   B   },
                { B,   R,   B,   B,   R,   B,   B,   R,   B   },
                { AG,  R,   R,   B,   R,   B,   R,   R,   AG  },
                { R,   AG,  B,   B,   NS,  B,   B,   AG,  R   }
            },
            PartVCondition = new PullBearsCondition(1),
            CandyMatrix = new CandyInfo[,] {
                { LS.Def, LS.Def, LS.Def, LS.Def, LS.Emp, LS.Def, LS.Def, LS.Def, LS.Def },
                { LS.BPu, LS.BBl, LS.BPu, LS.Def, LS.Emp, LS.Def, LS.BPu, LS.BBl, LS.BPu },
                { LS.Def, LS.Def, LS.Def, LS.Def, LS.Emp, LS.Def, LS.Def, LS.Def, LS.Def },
                { LS.Def, LS.Def, LS.Def, LS.Def, LS.Emp, LS.Def, LS.Def, LS.Def, LS.Def },
                { LS.Def, LS.FPu, LS.Def, LS.Def, LS.Emp, LS.Def, LS.Def, LS.FPu, LS.Def },
                { LS.Red, LS.Blu, LS.Red, LS.Def, LS.Emp, LS.Def, LS.Red, LS.Blu, LS.Red },
                { LS.Red, LS.Red, LS.Def, LS.Def, LS.Bea, LS.Def, LS.Def, LS.Red, LS.Red }
            }
        };
        // This is set after the initializer because it reads sect1.Width, and an object
        // initializer cannot refer to the variable it is assigning. Every later part repeats the
        // same pattern.
        sect1.InitialSodaPositions = new InitialSodaPositions(sect1.Width, 1, 5, 5, 0);

        // Like sect3 and sect4, this part starts at TopPos instead of Vector3.zero. Its LS.Bea is
        // in the bottom-right cell, and the target (9, 9) names that ninth column. Above the bear,
        // that column runs NS, seven R bricks, NS, all holding LS.Emp candies.
        LevelPart sect2 = new LevelPart() {
            Width = 9,
            Height = 9,
            InitialPos = TopPos,
            BearTargetCells = new List<GamePosition> { new GamePosition(9, 9) },
            BrickMatrix = new BT[,] {
                { B,   B,   B,   B,   B,   B,   B,   B,   NS  },
                { B,   NS,  B,   NS,  NS,  B,   NS,  B,   R   },
                { B,   B,   NS,  B,   B,   NS,  B,   B,   R   },
                { B,   NS,  B,   B,   B,   B,   NS,  B,   R   },
                { B,   B,   B,   NS,  NS,  B,   B,   B,   R   },
                { B,   NS,  B,   B,   B,   B,   NS,  B,   R   },
                { B,   B,   NS,  B,   B,   NS,  B,   B,   R   },
                { B,   NS,  B,   NS,  NS,  B,   NS,  B,   R   },
                { B,   B,   B,   B,   B,   B,   B,   B,   NS  }
            },
            PartVCondition = new PullBearsCondition(1),
            CandyMatrix = new CandyInfo[,] {
                { LS.Def, LS.Def, LS.Def, LS.Def, LS.Def, LS.Def, LS.Def, LS.Def, LS.Emp },
                { LS.Def, LS.BDB, LS.Def, LS.Pur, LS.Pur, LS.Def, LS.BDB, LS.Def, LS.Emp },
                { LS.Def, LS.Def, LS.BDB, LS.Def, LS.Def, LS.BDB, LS.Def, LS.Def, LS.Emp },
                { LS.Def, LS.Pur, LS.Def, LS.Def, LS.Def, LS.Def, LS.Pur, LS.Def, LS.Emp },
                { LS.Def, LS.Def, LS.Def, LS.Meg, LS.FPu, LS.Def, LS.Def, LS.Def, LS.Emp },
                { LS.Def, LS.Pur, LS.Def, LS.Def, LS.Def, LS.Def, LS.Pur, LS.Def, LS.Emp },
                { LS.Def, LS.Def, LS.BDB, LS.Def, LS.Def, LS.BDB, LS.Def, LS.Def, LS.Emp },
                { LS.Def, LS.BDB, LS.Def, LS.Pur, LS.Pur, LS.Def, LS.BDB, LS.Def, LS.Emp },
                { LS.Def, LS.Def, LS.Def, LS.Def, LS.Def, LS.Def, LS.Def, LS.Def, LS.Bea }
            }
        };
        // In sect1, sect2 and sect3 the two middle arguments equal the target's first coordinate
        // (5, 9 and 5). Here they are 9 and 9, paired with a last argument of 1 where sect1 passes
        // 0.
        sect2.InitialSodaPositions = new InitialSodaPositions(sect2.Width, 1, 9, 9, 1);

        // Both matrices mirror left to right around the fifth column, and the target (5, 5) shares
        // that column with LS.Bea. Unlike sect1 and sect2, the top two cells of the bear's column
        // hold LS.HOr and LS.FYe over NS bricks rather than LS.Emp, and LS.Emp only begins at the
        // fifth row.
        LevelPart sect3 = new LevelPart() {
            Width = 9,
            Height = 9,
            InitialPos = TopPos,
            BearTargetCells = new List<GamePosition> { new GamePosition(5, 5) },
            BrickMatrix = new BT[,] {
                { AG,  B,   AG,  B,   NS,  B,   AG,  B,   AG  },
                { R,   B,   R,   B,   NS,  B,   R,   B,   R   },
                { R,   B,   R,   B,   B,   B,   R,   B,   R   },
                { R,   B,   R,   B,   B,   B,   R,   B,   R   },
                { B,   B,   B,   B,   R,   B,   B,   B,   B   },
                { B,   CU,  B,   B,   R,   B,   B,   CU,  B   },
                { CU,  CU2, CU,  B,   R,   B,   CU,  CU2, CU  },
                { B,   CU,  B,   B,   R,   B,   B,   CU,  B   },
                { B,   B,   B,   B,   R,   B,   B,   B,   B   },
            },
            PartVCondition = new PullBearsCondition(1),
            CandyMatrix = new CandyInfo[,] {
                { LS.BYe, LS.Def, LS.BOr, LS.Def, LS.HOr, LS.Def, LS.BOr, LS.Def, LS.BYe },
                { LS.Emp, LS.Def, LS.Emp, LS.Def, LS.FYe, LS.Def, LS.Emp, LS.Def, LS.Emp },
                { LS.Yel, LS.Def, LS.Orn, LS.Def, LS.Def, LS.Def, LS.Orn, LS.Def, LS.Yel },
                { LS.Yel, LS.Def, LS.Orn, LS.Def, LS.Def, LS.Def, LS.Orn, LS.Def, LS.Yel },
                { LS.Def, LS.Def, LS.Def, LS.Def, LS.Emp, LS.Def, LS.Def, LS.Def, LS.Def },
                { LS.Def, LS.Def, LS.Def, LS.Def, LS.Emp, LS.Def, LS.Def, LS.Def, LS.Def },
                { LS.Def, LS.Def, LS.Def, LS.Def, LS.Emp, LS.Def, LS.Def, LS.Def, LS.Def },
                { LS.Def, LS.Def, LS.Def, LS.Def, LS.Emp, LS.Def, LS.Def, LS.Def, LS.Def },
                { LS.Def, LS.Def, LS.Def, LS.Def, LS.Bea, LS.Def, LS.Def, LS.Def, LS.Def }
            }
        };
        sect3.InitialSodaPositions = new InitialSodaPositions(sect3.Width, 1, 5, 5, 1);

        // LS.Bea sits in the top-right cell here, not in the bottom row as in the other three
        // parts. The target (9, 2) still shares the bear's ninth column.
        LevelPart sect4 = new LevelPart() {
            Width = 9,
            Height = 9,
            InitialPos = TopPos,
            BearTargetCells = new List<GamePosition> { new GamePosition(9, 2) },
            BrickMatrix = new BT[,] {
                { AG,  B,   B,   B,   B,   B,   B,   B,   NS  },
                { B,   NS,  B,   B,   CU,  CU,  B,   B,   AG  },
                { NS,  B,   B,   B,   CU,  CU,  B,   B,   R   },
                { B,   NS,  B,   B,   B,   B,   B,   B,   R   },
                { NS,  B,   B,   B,   R,   R,   B,   B,   R   },
                { B,   NS,  B,   B,   B,   B,   B,   B,   AG  },
                { NS,  B,   B,   B,   CU,  CU,  B,   B,   AG  },
                { B,   NS,  B,   B,   CU,  CU,  B,   B,   R   },
                { R,   R,   R,   B,   B,   B,   B,   B,   R   }
            },
            PartVCondition = new PullBearsCondition(1),
            CandyMatrix = new CandyInfo[,] {
                { LS.Grn, LS.Def, LS.Def, LS.Def, LS.Def, LS.Def, LS.Def, LS.Def, LS.Bea },
                { LS.Def, LS.Emp, LS.Def, LS.Def, LS.Def, LS.Def, LS.Def, LS.Def, LS.Grn },
                { LS.Emp, LS.Def, LS.Def, LS.Def, LS.Def, LS.Def, LS.Def, LS.Def, LS.Emp },
                { LS.Def, LS.Emp, LS.Def, LS.Def, LS.Def, LS.Def, LS.Def, LS.Def, LS.Emp },
                { LS.Emp, LS.Def, LS.Def, LS.Def, LS.CYe, LS.Grn, LS.Def, LS.Def, LS.Emp },
                { LS.Def, LS.Emp, LS.Def, LS.Def, LS.Def, LS.Def, LS.Def, LS.Def, LS.Grn },
                { LS.Emp, LS.Def, LS.Def, LS.Def, LS.Def, LS.Def, LS.Def, LS.Def, LS.Grn },
                { LS.Def, LS.Emp, LS.Def, LS.Def, LS.Def, LS.Def, LS.Def, LS.Def, LS.Emp },
                { LS.FGr, LS.Emp, LS.FGr, LS.Def, LS.Def, LS.Def, LS.Def, LS.Def, LS.Emp }
            }
        };
        // Unlike the other three parts, the second argument is 0, and the middle pair, 8 and 8,
        // does not repeat the target's first coordinate of 9.
        sect4.InitialSodaPositions = new InitialSodaPositions(sect4.Width, 0, 8, 8, 1);

        // Parts are appended in the order sect1 to sect4. Only sect1 uses Vector3.zero as its
        // InitialPos; the other three use TopPos.
        this.LevelParts.Add(sect1);
        this.LevelParts.Add(sect2);
        this.LevelParts.Add(sect3);
        this.LevelParts.Add(sect4);
    }
}
