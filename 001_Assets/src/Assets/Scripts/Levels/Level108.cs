/*
 * Defines a honey-bear collection level with 24 moves on one 9 by 9 part. The candy matrix is all
 * Def, so the brick matrix carries the whole layout. The victory condition is created first, and
 * that same instance becomes the part's PartVCondition.
 */
using UnityEngine;

public class Level108 : CollectHoneyBearsLS
{
    public Level108()
    {
        MaxMoves = 24;
        SpawnSet = SpawnSet4Colors;

        // The 10 matches the HBe entries in the brick matrix: two per row in five rows (HBe4 in
        // one row, HBe5 in two, HBe6 in two).
        VictoryCondition = new CollectHoneyBearsCondition(10);
        // Thresholds 100, 19000 and 24000 rise in order.
        DefineStarsScore(100, 19000, 24000);


        // The brick matrix mirrors itself around the middle column, row by row. It must be set
        // after VictoryCondition for PartVCondition to pick up that instance.
        var lp = new LevelPart
        {
            Width = 9,
            Height = 9,
            InitialPos = Vector3.zero,
            BrickMatrix = new BT[,]
            {
                {BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
                {BT.Hon3, BT.HBe4, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.HBe4, BT.Hon3},
                {BT.Hon3, BT.Hon4, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Hon4, BT.Hon3},
                {BT.Hon3, BT.HBe5, BT.Hon3, BT.Hon3, BT.Hon3, BT.Hon3, BT.Hon3, BT.HBe5, BT.Hon3},
                {BT.Reg, BT.Hon5, BT.Reg, BT.Reg, BT.Hon4, BT.Reg, BT.Reg, BT.Hon5, BT.Reg},
                {BT.Reg, BT.HBe5, BT.Hon5, BT.Hon5, BT.Hon4, BT.Hon5, BT.Hon5, BT.HBe5, BT.Reg},
                {BT.Hon3, BT.HBe6, BT.Hon3, BT.Reg, BT.Reg, BT.Reg, BT.Hon3, BT.HBe6, BT.Hon3},
                {BT.Hon3, BT.Hon6, BT.Hon3, BT.Reg, BT.Reg, BT.Reg, BT.Hon3, BT.Hon6, BT.Hon3},
                {BT.Reg, BT.HBe6, BT.Hon3, BT.Reg, BT.Reg, BT.Reg, BT.Hon3, BT.HBe6, BT.Reg}
            },
            PartVCondition = VictoryCondition,

            CandyMatrix = new[,]
            {
                {Def,Def,Def,Def,Def,Def,Def,Def,Def},
                {Def,Def,Def,Def,Def,Def,Def,Def,Def},
                {Def,Def,Def,Def,Def,Def,Def,Def,Def},
                {Def,Def,Def,Def,Def,Def,Def,Def,Def},
                {Def,Def,Def,Def,Def,Def,Def,Def,Def},
                {Def,Def,Def,Def,Def,Def,Def,Def,Def},
                {Def,Def,Def,Def,Def,Def,Def,Def,Def},
                {Def,Def,Def,Def,Def,Def,Def,Def,Def},
                {Def,Def,Def,Def,Def,Def,Def,Def,Def}
            }
        };

        // The level's single part.
        LevelParts.Add(lp);
    }
}
