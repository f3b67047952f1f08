/*
 * Five level definitions, 135 to 139, each a class whose constructor fills inherited settings: the
 * moves limit, three star-score thresholds, the win condition and, in three of them, the spawn
 * set. Each constructor then builds exactly one LevelPart placed at Vector3.zero. The part's board
 * is a brick matrix and a candy matrix with Height rows of Width entries. Extras such as soda
 * start positions or spawn restrictions are attached to the part before it is appended to
 * LevelParts. The levels share no state; inside a constructor, the only order that matters is that
 * a value is assigned before a later step reads it.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Pull-bears level on one tall board of 8 columns by 27 rows. It is the only level in the file
/// whose Height differs from its Width, and the only one that sets bear target cells or spawn
/// restrictions.
/// </summary>
public class Level135 : PullBearsLevelSettings
{
    public Level135()
    {
        // Eight spawn entries: the plain Red, Grn, Orn and Blu, each paired with a B-prefixed
        // counterpart (BRe, BGr, BOr, BBl). Levels 136 and 138 instead add Yel and Pur and use no
        // B entries.
        SpawnSet = new[] { LevelSettings.Red, LevelSettings.Grn, LevelSettings.Orn, LevelSettings.Blu,
                           LevelSettings.BRe, LevelSettings.BGr, LevelSettings.BOr, LevelSettings.BBl };

        // 42 moves, the largest limit among the five levels.
        MaxMoves = 42;

        // The thresholds rise in order, as they do in every level here; the step from 300 to 4000
        // is much wider than the step from 4000 to 5000.
        DefineStarsScore(300, 4000, 5000);

        // The part below gets its own new PullBearsCondition with the same ObjNumber rather than
        // this instance. The other four levels assign VictoryCondition itself to PartVCondition.
        VictoryCondition = new PullBearsCondition(ObjNumber: 1);

        // Both matrices are 27 rows of 8 entries, matching Height and Width. The eight bear target
        // cells all have 25 as the second coordinate, and their first coordinate runs from 1 to 8
        // across the eight columns. Every brick row is mirror-symmetric. Rows 2 and 4 are full
        // Hon1 bands, rows 3 and 5 have Hon1 only in the middle two columns, and Hon1/Hon2 scatter
        // through rows 9 to 20. The candy matrix is all Def except three rows. BGr and BYe sit at
        // the two ends of the sixth row from the end, and two Bea sit at indices 2 and 5 of the
        // last row.
        var part0 = new LevelPart
        {
            Width = 8,
            Height = 27,
            InitialPos = Vector3.zero,
            BearTargetCells = new List<GamePosition>
            {
                new GamePosition(1,25),new GamePosition(2,25),new GamePosition(3,25),new GamePosition(4,25),
                new GamePosition(5,25),new GamePosition(6,25),new GamePosition(7,25),new GamePosition(8,25)
            },

            BrickMatrix = new[,]
            {
                { BT.Reg, BT.Reg, BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg, BT.Reg},
                { BT.Reg, BT.Reg, BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg, BT.Reg},
                { BT.Hon1,BT.Hon1,BT.Hon1, BT.Hon1, BT.Hon1, BT.Hon1, BT.Hon1,BT.Hon1},
                { BT.Reg, BT.Reg, BT.Reg,  BT.Hon1, BT.Hon1, BT.Reg,  BT.Reg, BT.Reg},
                { BT.Hon1,BT.Hon1,BT.Hon1, BT.Hon1, BT.Hon1, BT.Hon1, BT.Hon1,BT.Hon1},
                { BT.Reg, BT.Reg, BT.Reg,  BT.Hon1, BT.Hon1, BT.Reg,  BT.Reg, BT.Reg},
                { BT.Reg, BT.Reg, BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg, BT.Reg},
                { BT.Reg, BT.Reg, BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg, BT.Reg},
                { BT.Reg, BT.Reg, BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg, BT.Reg},
                { BT.Reg, BT.Reg, BT.Hon2, BT.Reg,  BT.Reg,  BT.Hon2, BT.Reg, BT.Reg},
                { BT.Reg, BT.Hon1,BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Hon1,BT.Reg},
                { BT.Reg, BT.Reg, BT.Reg,  BT.Hon2, BT.Hon2, BT.Reg,  BT.Reg, BT.Reg},
                { BT.Reg, BT.Reg, BT.Hon1, BT.Reg,  BT.Reg,  BT.Hon1, BT.Reg, BT.Reg},
                { BT.Reg, BT.Hon1,BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Hon1,BT.Reg},
                { BT.Reg, BT.Reg, BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg, BT.Reg},
                { BT.Reg, BT.Reg, BT.Reg,  BT.Hon2, BT.Hon2, BT.Reg,  BT.Reg, BT.Reg},
                { BT.Reg, BT.Reg, BT.Hon2, BT.Reg,  BT.Reg,  BT.Hon2, BT.Reg, BT.Reg},
                { BT.Reg, BT.Hon1,BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Hon1,BT.Reg},
                { BT.Reg, BT.Hon1,BT.Hon1, BT.Hon2, BT.Hon2, BT.Hon1, BT.Hon1,BT.Reg},
                { BT.Reg, BT.Reg, BT.Hon1, BT.Reg,  BT.Reg,  BT.Hon1, BT.Reg, BT.Reg},
                { BT.Reg, BT.Reg, BT.Reg,  BT.Hon2, BT.Hon2, BT.Reg,  BT.Reg, BT.Reg},
                { BT.Reg, BT.Reg, BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg, BT.Reg},
                { BT.Reg, BT.Reg, BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg, BT.Reg},
                { BT.Reg, BT.Reg, BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg, BT.Reg},
                { BT.Reg, BT.Reg, BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg, BT.Reg},
                { BT.Reg, BT.Reg, BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg, BT.Reg},
                { BT.Reg, BT.Reg, BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg, BT.Reg},
            },

            PartVCondition = new PullBearsCondition(ObjNumber: 1),

            CandyMatrix = new[,]
            {
                { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
                { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
                { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
                { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
                { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
                { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
                { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
                { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
                { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
                { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
                { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
                { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
                { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
                { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
                { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
                { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
                { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
                { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
                { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
                { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
                { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
                { LevelSettings.BGr, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.BYe },
                { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
                { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
                { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
                { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
                { LevelSettings.Def, LevelSettings.Def, LevelSettings.Bea, LevelSettings.Def, LevelSettings.Def, LevelSettings.Bea, LevelSettings.Def, LevelSettings.Def },
            },
        };

        // This is set after the object initializer because it reads part0.Width, and C# does not
        // let a variable be read inside its own initializer. Levels 136 and 138 make the same call
        // with only the second argument changed, to 3 and 2.
        part0.InitialSodaPositions = new InitialSodaPositions(part0.Width, 1, 1, -1, 1);
        // Adds a JellyBottle of CandyColor.Random with the value 1 to the part's regular spawn
        // restrictions. Add is called on the existing collection, so LevelPart has to create that
        // collection before this line runs.
        part0.SpawnRestrictions.Add(new CandyInfo(ElementType.JellyBottle, CandyColor.Random), 1);
        // The identical pair goes into the soda spawn restrictions, so both restriction
        // collections carry the same entry.
        part0.SodaSpawnRestrictions.Add(new CandyInfo(ElementType.JellyBottle, CandyColor.Random), 1);

        // Appending last means the soda positions and both restriction entries, all set after the
        // initializer, are already on the part when it joins LevelParts.
        LevelParts.Add(part0);
    }
}
/// <summary>
/// Pop-the-bottles level on a 9 by 9 board whose win condition takes the number 4.
/// </summary>
public class Level136 : PopTheBottlesLevelSettings
{
    public Level136()
    {
        // Six plain entries, with no B-prefixed ones.
        SpawnSet = new[] { LevelSettings.Red, LevelSettings.Grn, LevelSettings.Orn, LevelSettings.Blu,
                           LevelSettings.Yel, LevelSettings.Pur,};

        // 30 moves.
        MaxMoves = 30;
        // This must be assigned before part0 is built, because the initializer copies this
        // reference into PartVCondition. Moving it below the initializer would leave the part
        // holding the previous value.
        VictoryCondition = new PopTheBottlesCondition(4);

        // Thresholds 500, 2000 and 3000.
        DefineStarsScore(500, 2000, 3000);

        // In the top three brick rows, columns 3 to 5 form a Hon4 block with a Reg at its centre
        // (row 1, column 4). On either side of that block, Hon1 and Reg alternate in rows 0 and 1,
        // and Hon2 fills the outer three columns of rows 2 and 5. In the candy matrix, rows 3 and
        // 4 are solid Swr. B2Or and B2Ye sit at the two ends of row 6, with Swr beside them and
        // beneath them in row 7. Seven single entries are spread over the top two rows: BYe, VRe
        // twice, FPu, COr, FGr and BRe.
        var part0 = new LevelPart
        {
            Width = 9,
            Height = 9,
            InitialPos = Vector3.zero,

            BrickMatrix = new[,]
            {
                { BT.Hon1,BT.Reg, BT.Hon1,BT.Hon4, BT.Hon4, BT.Hon4,BT.Hon1,BT.Reg, BT.Hon1 },
                { BT.Reg, BT.Hon1,BT.Reg, BT.Hon4, BT.Reg,  BT.Hon4,BT.Reg, BT.Hon1,BT.Reg },
                { BT.Hon2,BT.Hon2,BT.Hon2,BT.Hon4, BT.Hon4, BT.Hon4,BT.Hon2,BT.Hon2,BT.Hon2 },
                { BT.Reg, BT.Reg, BT.Reg, BT.Reg,  BT.Reg,  BT.Reg, BT.Reg, BT.Reg, BT.Reg },
                { BT.Reg, BT.Reg, BT.Reg, BT.Reg,  BT.Reg,  BT.Reg, BT.Reg, BT.Reg, BT.Reg },
                { BT.Hon2,BT.Hon2,BT.Hon2,BT.Reg,  BT.Reg,  BT.Reg, BT.Hon2,BT.Hon2,BT.Hon2 },
                { BT.Reg, BT.Reg, BT.Reg, BT.Reg,  BT.Reg,  BT.Reg, BT.Reg, BT.Reg, BT.Reg },
                { BT.Reg, BT.Reg, BT.Reg, BT.Reg,  BT.Reg,  BT.Reg, BT.Reg, BT.Reg, BT.Reg },
                { BT.Reg, BT.Reg, BT.Reg, BT.Reg,  BT.Reg,  BT.Reg, BT.Reg, BT.Reg, BT.Reg },
            },

            PartVCondition = VictoryCondition,

            CandyMatrix = new[,]
            {
                { LevelSettings.Def, LevelSettings.BYe, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.VRe, LevelSettings.Def },
                { LevelSettings.FPu, LevelSettings.Def, LevelSettings.VRe, LevelSettings.Def, LevelSettings.COr, LevelSettings.Def, LevelSettings.FGr, LevelSettings.Def, LevelSettings.BRe },
                { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
                { LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr },
                { LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr },
                { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
                { LevelSettings.B2Or, LevelSettings.Swr, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Swr, LevelSettings.B2Ye },
                { LevelSettings.Swr, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Swr },
                { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
            },
        };

        // Same call as in Level135 except for the second argument, 3. It reads part0.Width, so it
        // must come after the initializer.
        part0.InitialSodaPositions = new InitialSodaPositions(part0.Width, 3, 1, -1, 1);

        // The part is appended only once its soda positions are set.
        LevelParts.Add(part0);
    }
}
/// <summary>
/// Find-bears level. It sets neither SpawnSet nor soda positions, so those keep whatever values the
/// base class gives them.
/// </summary>
public class Level137 : FindBearsLevelSettings
{
    public Level137()
    {
        // Four FrozenBear entries, each with a position and a size of S2x4 or S4x2. The list is
        // built first because FindBearsCondition on the next assignment takes it as its argument.
        var bears = new List<FrozenBear>
        {
            new FrozenBear(new GamePosition(1, 3), HiddenObjectSize.S2x4),
            new FrozenBear(new GamePosition(3, 7), HiddenObjectSize.S4x2),
            new FrozenBear(new GamePosition(7, 4), HiddenObjectSize.S2x4),
            new FrozenBear(new GamePosition(5, 2), HiddenObjectSize.S4x2),
        };

        // 28 moves.
        MaxMoves = 28;
        // This is assigned before part0 because PartVCondition in the initializer reads it.
        VictoryCondition = new FindBearsCondition(bears);

        // Thresholds 1000, 5500 and 7500, the highest set among the five levels.
        DefineStarsScore(1000, 5500, 7500);

        // Row 0 is all Reg. Row 1 alternates Fro and Fro2 in columns 2 to 6. Rows 2 to 7 are
        // filled with Fro, Fro2, Ho1Fr2 and Ho3Fr2, and the last row has Bhb in columns 2 to 6
        // with Reg at both ends. The brick layout mirrors left to right. The candy layout mirrors
        // in shape only: paired entries differ in suffix, such as FYe and FOr at the ends of row
        // 2, VPu and VRe in row 3 at columns 1 and 7, and FGr and FBl at the ends of row 5.
        var part0 = new LevelPart
        {
            Width = 9,
            Height = 9,
            InitialPos = Vector3.zero,

            BrickMatrix = new[,]
            {
                {  BT.Reg, BT.Reg, BT.Reg, BT.Reg,  BT.Reg,  BT.Reg, BT.Reg, BT.Reg, BT.Reg},
                {  BT.Reg, BT.Reg, BT.Fro, BT.Fro2, BT.Fro,  BT.Fro2, BT.Fro,BT.Reg, BT.Reg},
                { BT.Fro2,BT.Ho1Fr2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Ho1Fr2,BT.Fro2},
                { BT.Fro2,BT.Fro2,BT.Ho3Fr2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Ho3Fr2,BT.Fro2,BT.Fro2},
                { BT.Fro,BT.Fro2,BT.Fro2,BT.Ho1Fr2,BT.Ho3Fr2,BT.Ho1Fr2,BT.Fro2,BT.Fro2,BT.Fro},
                { BT.Fro,BT.Ho1Fr2,BT.Fro,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro,BT.Ho1Fr2,BT.Fro },
                { BT.Fro,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro },
                { BT.Fro,BT.Fro2,BT.Fro2,BT.Fro, BT.Fro2, BT.Fro, BT.Fro2,BT.Fro2,BT.Fro },
                {  BT.Reg, BT.Reg, BT.Bhb, BT.Bhb,BT.Bhb, BT.Bhb, BT.Bhb, BT.Reg, BT.Reg },
            },

            PartVCondition = VictoryCondition,

            CandyMatrix = new[,]
            {
                { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
                { LevelSettings.Swr, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Swr },
                { LevelSettings.FYe, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.FOr },
                { LevelSettings.Def, LevelSettings.VPu, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.VRe, LevelSettings.Def },
                { LevelSettings.Def, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Def },
                { LevelSettings.FGr, LevelSettings.Def, LevelSettings.Swr, LevelSettings.Def, LevelSettings.Swr, LevelSettings.Def, LevelSettings.Swr, LevelSettings.Def, LevelSettings.FBl },
                { LevelSettings.Swr, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Swr, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Swr },
                { LevelSettings.Swr, LevelSettings.Def, LevelSettings.Def, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Def, LevelSettings.Def, LevelSettings.Swr },
                { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
            },
        };

        // No soda positions or restrictions are attached, so the part is appended exactly as the
        // initializer built it.
        LevelParts.Add(part0);
    }
}
/// <summary>
/// Pop-the-bottles level with the same condition argument, 4, as Level136, but a tighter move limit
/// and a different board.
/// </summary>
public class Level138 : PopTheBottlesLevelSettings
{
    public Level138()
    {
        // The same six entries as Level136.
        SpawnSet = new[] { LevelSettings.Red, LevelSettings.Grn, LevelSettings.Orn, LevelSettings.Blu,
                           LevelSettings.Yel, LevelSettings.Pur};

        // 18 moves, the fewest of the five levels.
        MaxMoves = 18;
        // As in Level136, this must precede part0 because the initializer copies this reference
        // into PartVCondition.
        VictoryCondition = new PopTheBottlesCondition(4);

        // Thresholds 100, 1000 and 2000, the lowest set here.
        DefineStarsScore(100, 1000, 2000);

        // Brick layout: Cup sits on the odd columns of row 1 and Cup2 on the even columns of row
        // 2, with Cag at row 2 columns 1 and 7. Cup3 fills column 4 in rows 3 to 5, and row 6
        // mixes Cup2 and Cup. In the candy matrix, B2Re and B2Bl sit in row 0 at columns 1 and 7,
        // the same columns as the Cag bricks. BGr and BBl sit in row 5 at columns 2 and 6, each
        // surrounded by eight Swr covering rows 4 to 6.
        var part0 = new LevelPart
        {
            Width = 9,
            Height = 9,
            InitialPos = Vector3.zero,

            BrickMatrix = new[,]
            {
                { BT.Reg,  BT.Reg,  BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
                { BT.Reg,  BT.Cup,  BT.Reg, BT.Cup, BT.Reg, BT.Cup, BT.Reg, BT.Cup, BT.Reg},
                { BT.Cup2, BT.Cag,  BT.Cup2,BT.Reg, BT.Cup2,BT.Reg, BT.Cup2,BT.Cag, BT.Cup2},
                { BT.Reg,  BT.Reg,  BT.Reg, BT.Reg, BT.Cup3,BT.Reg, BT.Reg, BT.Reg, BT.Reg},
                { BT.Reg,  BT.Reg,  BT.Reg, BT.Reg, BT.Cup3,BT.Reg, BT.Reg, BT.Reg, BT.Reg},
                { BT.Reg,  BT.Reg,  BT.Reg, BT.Reg, BT.Cup3,BT.Reg, BT.Reg, BT.Reg, BT.Reg},
                { BT.Reg,  BT.Cup2, BT.Cup, BT.Cup, BT.Reg, BT.Cup, BT.Cup, BT.Cup2,BT.Reg},
                { BT.Reg,  BT.Reg,  BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
                { BT.Reg,  BT.Reg,  BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
            },

            PartVCondition = VictoryCondition,

            CandyMatrix = new[,]
            {
                { LevelSettings.Swr, LevelSettings.B2Re, LevelSettings.Swr, LevelSettings.Def, LevelSettings.Swr, LevelSettings.Def, LevelSettings.Swr, LevelSettings.B2Bl, LevelSettings.Swr },
                { LevelSettings.Swr, LevelSettings.Def, LevelSettings.Swr, LevelSettings.Def, LevelSettings.Swr, LevelSettings.Def, LevelSettings.Swr, LevelSettings.Def, LevelSettings.Swr },
                { LevelSettings.Def, LevelSettings.Swr, LevelSettings.Def, LevelSettings.Swr, LevelSettings.Def, LevelSettings.Swr, LevelSettings.Def, LevelSettings.Swr, LevelSettings.Def },
                { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
                { LevelSettings.Def, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Def, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Def },
                { LevelSettings.Def, LevelSettings.Swr, LevelSettings.BGr, LevelSettings.Swr, LevelSettings.Def, LevelSettings.Swr, LevelSettings.BBl, LevelSettings.Swr, LevelSettings.Def },
                { LevelSettings.Def, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Def, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Def },
                { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
                { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
            },
        };

        // Same call as the other soda levels, with 2 as the second argument.
        part0.InitialSodaPositions = new InitialSodaPositions(part0.Width, 2, 1, -1, 1);

        // The part is appended after its soda positions are set.
        LevelParts.Add(part0);
    }
}
/// <summary>
/// Collect-chocolate level. Like Level137, it sets no SpawnSet and no soda positions.
/// </summary>
public class Level139 : CollectChocolateLevelSettings
{
    public Level139()
    {
        // 38 moves.
        MaxMoves = 38;

        // Thresholds 200, 2000 and 3000.
        DefineStarsScore(200, 2000, 3000);

        // The only win condition here built without arguments; the other levels pass a number or
        // the bear list. It is set before part0 because PartVCondition reads it.
        VictoryCondition = new CollectChocolateCondition();

        // The top six brick rows are all Reg. The bottom three rows mix Cup, Cup2, Cup3, WCh1 and
        // WCh2: WCh1 is at row 7 columns 1 and 7, and WCh2 is at row 7 columns 3 and 5 and at row
        // 8 column 4. Bhb takes the two bottom corners. In the candy matrix, Swr fills rows 2 and
        // 5, column 4 from row 0 to row 5, and row 0 columns 2 and 6. The bottom three candy rows
        // are all Def.
        var part0 = new LevelPart
        {
            Width = 9,
            Height = 9,
            InitialPos = Vector3.zero,

            BrickMatrix = new[,]
            {
                { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
                { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
                { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
                { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
                { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
                { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
                { BT.Reg, BT.Cup, BT.Reg, BT.Cup3,BT.Reg, BT.Cup3, BT.Reg,BT.Cup, BT.Reg},
                { BT.Cup2,BT.WCh1,BT.Cup, BT.WCh2,BT.Cup, BT.WCh2, BT.Cup,BT.WCh1, BT.Cup2},
                { BT.Bhb, BT.Cup, BT.Cup, BT.Cup, BT.WCh2,BT.Cup, BT.Cup, BT.Cup, BT.Bhb},
            },

            PartVCondition = VictoryCondition,

            CandyMatrix = new[,]
            {
                { LevelSettings.Def, LevelSettings.Def, LevelSettings.Swr, LevelSettings.Def, LevelSettings.Swr, LevelSettings.Def, LevelSettings.Swr, LevelSettings.Def, LevelSettings.Def },
                { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Swr, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
                { LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr },
                { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Swr, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
                { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Swr, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
                { LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr },
                { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
                { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
                { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
            },
        };

        // The part is appended straight after its initializer, as nothing else is attached.
        LevelParts.Add(part0);
    }
}
