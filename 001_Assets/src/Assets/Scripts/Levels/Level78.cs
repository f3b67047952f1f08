/// <summary>
/// Sets up a one-part 9-by-9 level with SpawnSet4Colors, 11 moves and a CollectHoneyBearsCondition
/// goal of 11. Unlike the levels that share one condition, the LevelPart gets its own
/// CollectHoneyBearsCondition of 18, a separate object from VictoryCondition, before it is appended
/// to LevelParts.
/// </summary>
public class Level78 : CollectHoneyBearsLS
{
    public Level78() : base()
    {
        SpawnSet = SpawnSet4Colors;
        MaxMoves = 11;
        // Here the star thresholds are set before VictoryCondition is assigned, the reverse of the
        // neighbouring levels.
        DefineStarsScore(2000, 6500, 7500);
        VictoryCondition = new CollectHoneyBearsCondition(11);
        // The brick matrix holds 11 BT.HBe2 cells: five in row 6, four in row 7 and two in row 8.
        // That equals the level goal of 11, not the part's 18. Every candy is Def except VGr and
        // VBl in row 2 and FYe and FOr in column 4.
        LevelPart lp1 = new LevelPart()
        {
            Width = 9, Height = 9, InitialPos = new UnityEngine.Vector3(0f, 0f, 0f),
            BrickMatrix = new BT[9, 9]
            {
            {BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg},
            {BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg},
            {BT.Reg,BT.Hon2,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Hon2,BT.Reg},
            {BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg},
            {BT.Cup3,BT.Cup3,BT.Cup3,BT.Cup3,BT.Hon2,BT.Cup3,BT.Cup3,BT.Cup3,BT.Reg},
            {BT.Hon1,BT.Hon1,BT.Hon1,BT.Hon1,BT.Hon2,BT.Hon1,BT.Hon1,BT.Hon1,BT.Hon1},
            {BT.Hon1,BT.HBe2,BT.HBe2,BT.Hon1,BT.HBe2,BT.Hon1,BT.HBe2,BT.HBe2,BT.Hon1},
            {BT.Hon1,BT.HBe2,BT.HBe2,BT.Hon1,BT.Hon2,BT.Hon1,BT.HBe2,BT.HBe2,BT.Hon1},
            {BT.Bhb,BT.Bhb,BT.Bhb,BT.HBe2,BT.Reg,BT.HBe2,BT.Bhb,BT.Bhb,BT.Bhb},
            },
            PartVCondition = new CollectHoneyBearsCondition(18),


            CandyMatrix = new CandyInfo[9, 9]
            {
                { Def, Def, Def, Def, Def, Def, Def, Def, Def },
                { Def, Def, Def, Def, Def, Def, Def, Def, Def },
                { Def, VGr, Def, Def, Def, Def, Def, VBl, Def },
                { Def, Def, Def, Def, Def, Def, Def, Def, Def },
                { Def, Def, Def, Def, Def, Def, Def, Def, Def },
                { Def, Def, Def, Def, FYe, Def, Def, Def, Def },
                { Def, Def, Def, Def, Def, Def, Def, Def, Def },
                { Def, Def, Def, Def, FOr, Def, Def, Def, Def },
                { Def, Def, Def, Def, Def, Def, Def, Def, Def }
            },

        };
        LevelParts.Add(lp1);

    }
}
