/// <summary>
/// Sets up a one-part 9-by-9 level with SpawnSet4Colors, 14 moves and a CollectHoneyBearsCondition
/// goal of 13. VictoryCondition and PartVCondition share that one condition instance, and the part
/// is then appended to LevelParts.
/// </summary>
public class Level79 : CollectHoneyBearsLS
{
    public Level79() : base()
    {
        SpawnSet = SpawnSet4Colors;
        MaxMoves = 14;
        VictoryCondition = new CollectHoneyBearsCondition(13);
        DefineStarsScore(1500, 6500, 8000);
        // The brick layout mirrors left to right about column 4, which is BT.Hon2 from row 0 to
        // row 7. It holds 13 BT.HBe2 cells, four each in rows 5 and 6 and five in row 8, equal to
        // the goal of 13. Every CandyMatrix entry is Def.
        LevelPart lp1 = new LevelPart()
        {
            Width = 9, Height = 9, InitialPos = new UnityEngine.Vector3(0f, 0f, 0f),
            BrickMatrix = new BT[9, 9]
            {
                {BT.Reg,BT.Bhb,BT.Bhb,BT.Reg,BT.Hon2,BT.Reg,BT.Bhb,BT.Bhb,BT.Reg},
                {BT.Reg,BT.Bhb,BT.Bhb,BT.Reg,BT.Hon2,BT.Reg,BT.Bhb,BT.Bhb,BT.Reg},
                {BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Hon2,BT.Reg,BT.Reg,BT.Reg,BT.Reg},
                {BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Hon2,BT.Reg,BT.Reg,BT.Reg,BT.Reg},
                {BT.Reg,BT.Hon1,BT.Hon1,BT.Hon1,BT.Hon2,BT.Hon1,BT.Hon1,BT.Hon1,BT.Reg},
                {BT.Reg,BT.Hon1,BT.HBe2,BT.HBe2,BT.Hon2,BT.HBe2,BT.HBe2,BT.Hon1,BT.Reg},
                {BT.Reg,BT.Hon1,BT.HBe2,BT.HBe2,BT.Hon2,BT.HBe2,BT.HBe2,BT.Hon1,BT.Reg},
                {BT.Reg,BT.Hon1,BT.Hon1,BT.Hon1,BT.Hon2,BT.Hon1,BT.Hon1,BT.Hon1,BT.Reg},
                {BT.HBe2,BT.Bhb,BT.Bhb,BT.HBe2,BT.HBe2,BT.HBe2,BT.Bhb,BT.Bhb,BT.HBe2},
            },
            PartVCondition = VictoryCondition,

            CandyMatrix = new CandyInfo[9, 9]
            {
                { Def, Def, Def, Def, Def, Def, Def, Def, Def },
                { Def, Def, Def, Def, Def, Def, Def, Def, Def },
                { Def, Def, Def, Def, Def, Def, Def, Def, Def },
                { Def, Def, Def, Def, Def, Def, Def, Def, Def },
                { Def, Def, Def, Def, Def, Def, Def, Def, Def },
                { Def, Def, Def, Def, Def, Def, Def, Def, Def },
                { Def, Def, Def, Def, Def, Def, Def, Def, Def },
                { Def, Def, Def, Def, Def, Def, Def, Def, Def },
                { Def, Def, Def, Def, Def, Def, Def, Def, Def }
            },

        };
        LevelParts.Add(lp1);

    }
}
