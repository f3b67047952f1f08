/*
 * Defines a bear-pulling level on a tall board of 9 columns by 26 rows. The goal is set through
 * PullBearsCondition(6), and the part has a row of nine BearTargetCells and a ten-entry
 * SodaSpawnSet. After the part is built, initial soda positions and one soda spawn restriction are
 * attached to it, and only then is it added to LevelParts.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Derives from PullBearsLevelSettings rather than FindBearsLevelSettings, so the level uses a
/// PullBearsCondition count instead of a FrozenBear list.
/// </summary>
public class Level28 : PullBearsLevelSettings
{
    public Level28()
    {
        SpawnSet = SpawnSet5Colors;
        // Ten entries in two groups of five, the B-prefixed names first and then Red, Grn, Orn,
        // Blu and Yel; no name repeats.
        SodaSpawnSet = new[]
        {
            BBl, BRe, BGr, BOr, BYe,
            Red, Grn, Orn, Blu, Yel,
        };
        MaxMoves = 45;

        // The CandyMatrix below holds six Bea entries, the same count passed here.
        VictoryCondition = new PullBearsCondition(6);
        DefineStarsScore(12, 9000, 12000);

        // BearTargetCells lists one cell for each column value 1 through 9, all on row value 22,
        // covering all nine columns of Width 9. Both matrices have 26 rows of 9, matching Width
        // and Height. A few candy rows end with a trailing comma, which C# allows and which adds
        // no cell. PartVCondition gets a new PullBearsCondition(6), a separate object from
        // VictoryCondition though built with the same count. The brick layout ends in three rows
        // holding Bhb.
        LevelPart firstPart = new LevelPart
        {
            Width = 9,
            Height = 26,
            InitialPos = Vector3.zero,
            BearTargetCells = new List<GamePosition>
            {
                new GamePosition(1, 22),
                new GamePosition(2, 22),
                new GamePosition(3, 22),
                new GamePosition(4, 22),
                new GamePosition(5, 22),
                new GamePosition(6, 22),
                new GamePosition(7, 22),
                new GamePosition(8, 22),
                new GamePosition(9, 22),
            },
            BrickMatrix = new[,]
            {
                { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
                { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
                { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
                { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
                { BT.Reg, BT.Reg, BT.CFr, BT.Reg, BT.Reg, BT.Reg, BT.CFr, BT.Reg, BT.Reg },
                { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
                { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
                { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
                { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
                { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
                { BT.Cup2, BT.Reg, BT.Reg, BT.Cup2, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Cup2 },
                { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
                { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
                { BT.Reg, BT.Cup2, BT.Reg, BT.Cup3, BT.Reg, BT.Cup3, BT.Reg, BT.Cup2, BT.Reg },
                { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
                { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
                { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
                { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
                { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
                { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
                { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
                { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
                { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
                { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Bhb, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
                { BT.Bhb, BT.Reg, BT.Bhb, BT.Reg, BT.Bhb, BT.Reg, BT.Bhb, BT.Reg, BT.Bhb },
                { BT.Bhb, BT.Reg, BT.Bhb, BT.Reg, BT.Bhb, BT.Reg, BT.Bhb, BT.Reg, BT.Bhb },
            },

            PartVCondition = new PullBearsCondition(6),
            CandyMatrix = new[,]
            {
                { Def, Def, Def, Def, Def, Def, Def, Def, Def },
                { Def, Def, Def, Def, Def, Def, Def, Def, Def },
                { Def, Def, Def, Def, Def, Def, Def, Def, Def },
                { Def, Def, Def, Def, Def, Def, Def, Def, Def },
                { Def, Def, Def, Def, Def, Def, Def, Def, Def },
                { Def, Def, Bea, Def, Def, Def, Def, Def, Def },
                { Def, Def, Def, Def, Meg, HYe, Bea, Def, Def },
                { Def, Def, Def, Grn, Yel, BYe, Red, Def, Def },
                { HYe, Def, Def, Def, Def, Def, Def, Def, WYe, },
                { Def, Def, Def, Def, Def, Def, Def, Def, Def },
                { Def, Def, Def, Def, Def, Bea, Def, Def, Def },
                { Def, Def, Def, BGr, Def, Def, Def, Def, Def },
                { Def, Def, Def, Def, Def, BGr, Def, Def, Def },
                { Def, Def, Def, Def, Meg, HYe, Def, Def, Def },
                { Bea, BYe, Def, Def, Yel, BYe, Def, Def, Bea },
                { Def, Def, BGr, Bea, BBl, BGr, Def, BOr, Def },
                { WOr, Def, Def, Def, Def, Def, Def, Def, HBl },
                { Def, Def, Def, Def, Def, Def, Def, Def, Def },
                { Def, Def, Def, Def, Def, Def, Def, Def, Def},
                { Def, Def, Def, Def, BBl, BRe, Def, Def, Def},
                { Def, Def, Def, Def, Def, Def, Def, Def, Def },
                { Def, BYe, BGr, BOr, BGr, BRe, BOr, BYe, Def, },
                { Def, Def, Def, Def, Def, Def, Def, Def, Def },
                { Def, Def, Def, Def, Def, Def, Def, Def, Def },
                { Def, Def, Def, Def, Def, Def, Def, Def, Def },
                { Def, Def, Def, Def, Def, Def, Def, Def, Def },
            }
        };

        // Placed after the initializer because it reads firstPart.Width, which an object
        // initializer cannot refer to while it is still building that object; the value passed is
        // 9.
        firstPart.InitialSodaPositions = new InitialSodaPositions(firstPart.Width, 3, 1, -1, 1);
        // Adds to the SodaSpawnRestrictions collection the part already holds, since the
        // initializer never assigns it. The entry pairs a CandyInfo of ElementType.JellyBottle and
        // CandyColor.Random with the value 5.
        firstPart.SodaSpawnRestrictions.Add(new CandyInfo(ElementType.JellyBottle, CandyColor.Random), 5);
        // Added last, so the part already carries its soda positions and restriction when
        // LevelParts receives it.
        LevelParts.Add(firstPart);
    }
}
