/// <summary>
/// Sets up a one-part 9-by-9 level whose goal is a FindBearsCondition built from two FrozenBear
/// entries. The constructor fills the inherited settings first, then builds the LevelPart and
/// appends it to LevelParts. VictoryCondition and the part's PartVCondition hold the same condition
/// object, so the level and its part share one instance.
/// </summary>
public class Level75 : FindBearsLevelSettings
{
    public Level75() : base()
    {
        SpawnSet = SpawnSet5Colors;


        // Both entries use HiddenObjectSize.S1x2 and share second coordinate 1, at first
        // coordinates 4 and 6; FindBearsCondition receives this list.
        var foundBears = new System.Collections.Generic.List<FrozenBear>()
        {
            new FrozenBear(new GamePosition(4,1),HiddenObjectSize.S1x2),
            new FrozenBear(new GamePosition(6,1),HiddenObjectSize.S1x2)
        };
        MaxMoves = 25;
        VictoryCondition = new FindBearsCondition(foundBears);
        DefineStarsScore(100, 6000, 7500);
        // Both matrices are 9-by-9, equal to Height and Width. Every brick is BT.Fro2 except a
        // Cup5, Cup4 and Cup3 block in rows 3 to 8 and scattered Cu5Fr2 and Cu2Fr2 cells. Every
        // candy is Def except six cells in columns 3 to 5 of rows 6 and 8.
        var lp1 = new LevelPart()
        {
            Width = 9, Height = 9, InitialPos = new UnityEngine.Vector3(0f, 0f, 0f),
            BrickMatrix = new BT[9, 9]
            {
            {BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2, BT.Fro2},
            {BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2, BT.Fro2},
            {BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Cu5Fr2,BT.Fro2,BT.Fro2,BT.Fro2, BT.Fro2},
            {BT.Fro2,BT.Fro2,BT.Fro2,BT.Cup5,BT.Cup5,BT.Cup5,BT.Fro2,BT.Fro2, BT.Fro2},
            {BT.Fro2,BT.Fro2,BT.Cup4,BT.Cup4,BT.Cup4,BT.Cup4,BT.Cup4,BT.Fro2, BT.Fro2},
            {BT.Fro2,BT.Fro2,BT.Cup3,BT.Cup3,BT.Cup3,BT.Cup3,BT.Cup3,BT.Fro2, BT.Fro2},
            {BT.Fro2,BT.Cu5Fr2,BT.Cup3,BT.Fro2,BT.Cu2Fr2,BT.Fro2,BT.Cup3,BT.Cu5Fr2, BT.Fro2},
            {BT.Fro2,BT.Fro2,BT.Cup3,BT.Cu2Fr2,BT.Cu2Fr2,BT.Cu2Fr2,BT.Cup3,BT.Fro2, BT.Fro2},
            {BT.Fro2,BT.Fro2,BT.Cup3,BT.Fro2,BT.Cu2Fr2,BT.Fro2,BT.Cup3,BT.Fro2, BT.Fro2},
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
                { Def, Def, Def, FBl, FYe, FGr, Def, Def, Def },
                { Def, Def, Def, Def, Def, Def, Def, Def, Def },
                { Def, Def, Def, FGr, FRe, FYe, Def, Def, Def }
            },

        };
        LevelParts.Add(lp1);

    }
}
