/// <summary>
/// Sets up a one-part 9-by-9 level with 25 moves whose goal is a FindBearsCondition over six
/// FrozenBear entries. The spawn set is an inline six-entry array instead of a shared set.
/// VictoryCondition and PartVCondition hold the same condition object, and the part is appended to
/// LevelParts last.
/// </summary>
public class Level8 : FindBearsLevelSettings
{
    public Level8() : base()
    {
        // The six candies are listed inline here, where the other levels in this group assign
        // SpawnSet5Colors or SpawnSet4Colors.
        SpawnSet = new CandyInfo[] { Red, Grn, DBl, Blu, Yel, Pur };


        // All six entries use HiddenObjectSize.S1x2. Four sit at second coordinate 1 with first
        // coordinates 2, 4, 6 and 8, and two sit at second coordinate 8 with first coordinates 4
        // and 6.
        var foundBears = new System.Collections.Generic.List<FrozenBear>()
        {
            new FrozenBear(new GamePosition(2,1),HiddenObjectSize.S1x2),
            new FrozenBear(new GamePosition(4,1),HiddenObjectSize.S1x2),
            new FrozenBear(new GamePosition(6,1),HiddenObjectSize.S1x2),
            new FrozenBear(new GamePosition(8,1),HiddenObjectSize.S1x2),
            new FrozenBear(new GamePosition(4,8),HiddenObjectSize.S1x2),
            new FrozenBear(new GamePosition(6,8),HiddenObjectSize.S1x2),
        };
        MaxMoves = 25;
        VictoryCondition = new FindBearsCondition(foundBears);
        DefineStarsScore(500, 2500, 4000);
        // Columns 1, 3, 5 and 7 are BT.Fro in every row, except BT.CFr at rows 0 and 8 of columns
        // 3 and 5. Columns 0 and 8 hold BT.Hb in rows 3 to 5. Every other brick is BT.Reg and
        // every candy is Def.
        LevelPart lp1 = new LevelPart()
        {
            Width = 9, Height = 9, InitialPos = new UnityEngine.Vector3(0f, 0f, 0f),
            BrickMatrix = new BT[9, 9]
            {
            {BT.Reg,BT.Fro,BT.Reg,BT.CFr,BT.Reg,BT.CFr,BT.Reg,BT.Fro,BT.Reg},
            {BT.Reg,BT.Fro,BT.Reg,BT.Fro,BT.Reg,BT.Fro,BT.Reg,BT.Fro,BT.Reg},
            {BT.Reg,BT.Fro,BT.Reg,BT.Fro,BT.Reg,BT.Fro,BT.Reg,BT.Fro,BT.Reg},
            {BT.Hb,BT.Fro,BT.Reg,BT.Fro,BT.Reg,BT.Fro,BT.Reg,BT.Fro,BT.Hb},
            {BT.Hb,BT.Fro,BT.Reg,BT.Fro,BT.Reg,BT.Fro,BT.Reg,BT.Fro,BT.Hb},
            {BT.Hb,BT.Fro,BT.Reg,BT.Fro,BT.Reg,BT.Fro,BT.Reg,BT.Fro,BT.Hb},
            {BT.Reg,BT.Fro,BT.Reg,BT.Fro,BT.Reg,BT.Fro,BT.Reg,BT.Fro,BT.Reg},
            {BT.Reg,BT.Fro,BT.Reg,BT.Fro,BT.Reg,BT.Fro,BT.Reg,BT.Fro,BT.Reg},
            {BT.Reg,BT.Fro,BT.Reg,BT.CFr,BT.Reg,BT.CFr,BT.Reg,BT.Fro,BT.Reg},
            },
            PartVCondition = VictoryCondition,

            CandyMatrix = new CandyInfo[9, 9]
            {
                { Def, Def, Def, Def, Def, Def, Def, Def, Def},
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
