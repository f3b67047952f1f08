/*
 * Configures a single-part pop-the-bottles level: the constructor sets an explicit spawn set, the
 * move limit, star thresholds and a PopTheBottlesCondition, then builds one 9 by 9 part and, after
 * the initializer, adds its soda layout, a spawn restriction and two bottle spawners. The
 * rightmost three columns of the brick layout are mostly Bhb, and the spawners sit at positions
 * (8, 6) and (9, 6).
 */
using UnityEngine;

public class Level163 : PopTheBottlesLevelSettings
{
    public Level163()
    {
        // The five entries are listed directly here instead of coming from a predefined set such
        // as SpawnSet5Colors.
        SpawnSet = new[] { Red, Grn, Orn, Blu, Yel };
        MaxMoves = 30;
        VictoryCondition = new PopTheBottlesCondition(7);
        DefineStarsScore(100, 2500, 3500);

        //==========================================================================================================================================

        LevelPart lp = new LevelPart
        {
            Width = 9,
            Height = 9,
            InitialPos = Vector3.zero,
            BrickMatrix = new BT[,]
            {
                { BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Bhb,  BT.Bhb, BT.Bhb },
                { BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Bhb,  BT.Bhb, BT.Bhb },
                { BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Bhb,  BT.Bhb, BT.Bhb },
                { BT.Hon1, BT.Hon1, BT.Reg,  BT.Hon2, BT.Hon1, BT.Hon1, BT.Bhb,  BT.Hon1, BT.Hon1, },
                { BT.Reg,  BT.Hon2, BT.Hon2, BT.Hon2, BT.Hon2, BT.Reg,  BT.Bhb,  BT.Reg,  BT.Reg, },
                { BT.Hon1, BT.Hon1, BT.Hon2, BT.Hon2, BT.Hon1, BT.Hon1, BT.Bhb,  BT.Reg,  BT.Reg, },
                { BT.Hon1, BT.Reg,  BT.Hon1, BT.Hon1, BT.Reg,  BT.Hon1, BT.Bhb,  BT.Bhb,  BT.Bhb},
                { BT.Reg,  BT.Hon1, BT.Reg,  BT.Reg,  BT.Hon1, BT.Reg,  BT.Bhb,  BT.Bhb,  BT.Bhb},
                { BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Bhb,  BT.Bhb, BT.Bhb },
            },
            PartVCondition = VictoryCondition,
            CandyMatrix = new CandyInfo[,]
            {
                {Def, Def, Def, Def, Def, Def, Def, Def, Def},
                {Def, Def, Def, Def, Def, Def, Def, Def, Def},
                {Def, Def, Def, Def, Def, Def, Def, Def, Def},
                {Def, Def, Def, Def, Def, Def, Def, Swr, Swr},
                {WRe, Def, Def, Def, Def, WGr, Def, Swr, Swr},
                {Def, Def, FBl, FGr, Def, Def, Def, Emp, Emp},
                {Def, Def, Def, Def, Def, Def, Def, Def, Def},
                {Def, Swr, Swr, Def, Swr, Swr, Def, Def, Def},
                {Def, Def, Swr, Swr, Swr, Def, Def, Def, Def},
            },
        };

        {
            // Built from lp.Width in the same way as Level160's soda layout, but with 2 rather
            // than 3 as the second argument.
            lp.InitialSodaPositions = new InitialSodaPositions(lp.Width, 2, 1, -1, 1);
            lp.SodaSpawnRestrictions.Add(new CandyInfo(ElementType.JellyBottle, CandyColor.Random), 1);

            // Both spawners share the same five-entry list and Dir.D and differ only in the first
            // coordinate, 8 and 9, so together they cover two adjacent positions.
            lp.Spawners.Add(new Spawner(new GamePosition(8, 6), new[] { BRe, BGr, BOr, BBl, BYe }, SpawnerType.Bottles, Dir.D));
            lp.Spawners.Add(new Spawner(new GamePosition(9, 6), new[] { BRe, BGr, BOr, BBl, BYe }, SpawnerType.Bottles, Dir.D));
        }

        LevelParts.Add(lp);
    }
}
