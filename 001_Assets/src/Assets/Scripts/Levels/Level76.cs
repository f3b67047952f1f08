/// <summary>
/// Sets up a one-part level seven cells wide and 21 tall whose goal is a CollectHoneyBearsCondition
/// of 4. After the LevelPart is built, four LevelRegions are added with rising counts, then two
/// ViewLevelRegions, and only then is the part appended to LevelParts. The last entry in each
/// region list reuses the VictoryCondition instance, so the final region and the level goal are one
/// object.
/// </summary>
public class Level76 : CollectHoneyBearsLS
{
    public Level76() : base()
    {
        SpawnSet = SpawnSet5Colors;

        MaxMoves = 15;
        VictoryCondition = new CollectHoneyBearsCondition(4);
        DefineStarsScore(3000, 11500, 14500);

        // The matrices are sized [21, 7], so the first index runs over Height and the second over
        // Width. The bricks repeat a ring of Hon or Cup cells around one HBe cell four times: HBe4
        // at row 3, HBe3 at row 9, HBe2 at row 15 and HBe1 at row 19. That makes four HBe cells in
        // all, equal to the goal count of 4.
        LevelPart lp1 = new LevelPart()
        {
            Width = 7,
            Height = 21,
            InitialPos = new UnityEngine.Vector3(0f, 0f, 0f),
            BrickMatrix = new BT[21, 7]
            {
            {BT.Hb,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Hb},
            {BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg},
            {BT.Reg,BT.Reg,BT.Hon4,BT.Hon4,BT.Hon4,BT.Reg,BT.Reg},
            {BT.Reg,BT.Hon3,BT.Hon3,BT.HBe4,BT.Hon3,BT.Hon3,BT.Reg},
            {BT.Reg,BT.Reg,BT.Hon4,BT.Hon4,BT.Hon4,BT.Reg,BT.Reg},
            {BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg},
            {BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg},
            {BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg},
            {BT.Reg,BT.Reg,BT.Hon3,BT.Hon3,BT.Hon3,BT.Reg,BT.Reg},
            {BT.Reg,BT.Hon2,BT.Reg,BT.HBe3,BT.Reg,BT.Hon2,BT.Reg},
            {BT.Reg,BT.Reg,BT.Hon3,BT.Hon3,BT.Hon3,BT.Reg,BT.Reg},
            {BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg},
            {BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg},
            {BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg},
            {BT.Reg,BT.Reg,BT.Hon2,BT.Hon2,BT.Hon2,BT.Reg,BT.Reg},
            {BT.Reg,BT.Hon1,BT.Reg,BT.HBe2,BT.Reg,BT.Hon1,BT.Reg},
            {BT.Reg,BT.Reg,BT.Hon2,BT.Hon2,BT.Hon2,BT.Reg,BT.Reg},
            {BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg},
            {BT.Reg,BT.Reg,BT.Cup,BT.Cup,BT.Cup,BT.Reg,BT.Reg},
            {BT.Reg,BT.Reg,BT.Cup,BT.HBe1,BT.Cup,BT.Reg,BT.Reg},
            {BT.Reg,BT.Reg,BT.Reg,BT.Cup,BT.Reg,BT.Reg,BT.Reg},
            },
            PartVCondition = VictoryCondition,

            CandyMatrix = new CandyInfo[21, 7]
            {
                { Def, Def, Def, Def, Def, Def, Def },
                { Def, Def, Def, Def, Def, Def, Def },
                { Def, Def, VBl, Def, Def, Def, Def },
                { Def, Def, Def, Def, HGr, Def, Def },
                { Def, Def, Def, Def, Def, Def, Def },
                { Def, Def, Def, Def, Def, Def, Def },
                { Def, Def, Def, Def, Def, Def, Def },
                { Def, Def, Def, Def, Def, Def, Def },
                { Def, Def, Def, Def, VRe, Def, Def },
                { Def, Def, Def, Def, Def, Def, Def },
                { Def, Def, Def, HYe, Def, Def, Def },
                { Def, Def, Def, Def, Def, Def, Def },
                { Def, Def, Def, Def, Def, Def, Def },
                { Def, Def, Def, Def, Def, Def, Def },
                { Def, Def, Def, Def, Def, Def, Def },
                { Def, Def, Def, Def, Def, Def, Def },
                { Def, Def, Def, Def, Def, Def, Def },
                { Def, Def, Def, Def, Def, Def, Def },
                { Def, Def, Def, Def, Def, Def, Def },
                { Def, Def, Def, Def, Def, Def, Def },
                { Def, Def, Def, Def, Def, Def, Def },
            },

        };
        // The regions step down the second coordinate by 4 (13, 9, 5, 1) while the count rises by
        // one (1, 2, 3, then VictoryCondition's 4). Every region has first coordinate 1 and third
        // argument 9.
        lp1.LevelRegions.Add(new LevelRegion(new GamePosition(1, 13), new CollectHoneyBearsCondition(1), 9));
        lp1.LevelRegions.Add(new LevelRegion(new GamePosition(1, 9), new CollectHoneyBearsCondition(2), 9));
        lp1.LevelRegions.Add(new LevelRegion(new GamePosition(1, 5), new CollectHoneyBearsCondition(3), 9));
        lp1.LevelRegions.Add(new LevelRegion(new GamePosition(1, 1), VictoryCondition, 9));

        // The view list has two entries. The entry at (1, 13) is built with a count of 11, a
        // separate object from the count-1 region at that spot. The entry at (1, 1) again reuses
        // VictoryCondition.
        lp1.ViewLevelRegions.Add(new LevelRegion(new GamePosition(1, 13), new CollectHoneyBearsCondition(11), 9));
        lp1.ViewLevelRegions.Add(new LevelRegion(new GamePosition(1, 1), VictoryCondition, 9));

        LevelParts.Add(lp1);

    }
}
