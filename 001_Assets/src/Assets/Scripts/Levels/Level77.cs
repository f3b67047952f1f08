/// <summary>
/// Sets up a one-part 9-by-9 level whose goal is a CollectChocolateCondition with no arguments.
/// Besides its brick and candy matrices, this LevelPart also gets a DirectionMatrix. One condition
/// instance is shared by VictoryCondition and PartVCondition before the part is appended to
/// LevelParts.
/// </summary>
public class Level77 : CollectChocolateLevelSettings
{
    public Level77() : base()
    {
        SpawnSet = SpawnSet5Colors;

        MaxMoves = 29;
        // Unlike the counted honey-bear conditions nearby, this condition takes no count. The same
        // instance goes to PartVCondition below.
        VictoryCondition = new CollectChocolateCondition();
        DefineStarsScore(100, 4500, 6500);
        // In the DirectionMatrix, row 0 holds Dir.U only at its corners. Rows 1 to 3 hold Dir.L
        // left of column 4, Dir.D in it and Dir.R right of it, and rows 4 to 8 are all Dir.D. The
        // only non-Def candy, CBl, sits at row 6, column 4, the one BT.Reg cell inside the Bhb
        // block spanning columns 2 to 6 of rows 4 to 8.
        LevelPart lp1 = new LevelPart()
        {
            Width = 9, Height = 9, InitialPos = new UnityEngine.Vector3(0f, 0f, 0f),
            DirectionMatrix = new Dir[9, 9]
            {
                { Dir.U, Dir.D, Dir.D, Dir.D, Dir.D, Dir.D, Dir.D, Dir.D, Dir.U },
                { Dir.L, Dir.L, Dir.L, Dir.L, Dir.D, Dir.R, Dir.R, Dir.R, Dir.R },
                { Dir.L, Dir.L, Dir.L, Dir.L, Dir.D, Dir.R, Dir.R, Dir.R, Dir.R },
                { Dir.L, Dir.L, Dir.L, Dir.L, Dir.D, Dir.R, Dir.R, Dir.R, Dir.R },
                { Dir.D, Dir.D, Dir.D, Dir.D, Dir.D, Dir.D, Dir.D, Dir.D, Dir.D },
                { Dir.D, Dir.D, Dir.D, Dir.D, Dir.D, Dir.D, Dir.D, Dir.D, Dir.D },
                { Dir.D, Dir.D, Dir.D, Dir.D, Dir.D, Dir.D, Dir.D, Dir.D, Dir.D },
                { Dir.D, Dir.D, Dir.D, Dir.D, Dir.D, Dir.D, Dir.D, Dir.D, Dir.D },
                { Dir.D, Dir.D, Dir.D, Dir.D, Dir.D, Dir.D, Dir.D, Dir.D, Dir.D },
            },
            BrickMatrix = new BT[9, 9]
            {
            {BT.Bhb,BT.Bhb,BT.Bhb,BT.Reg,BT.Reg,BT.Reg,BT.Bhb,BT.Bhb,BT.Bhb},
            {BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg},
            {BT.Reg,BT.Reg,BT.Cho,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Cho,BT.Reg},
            {BT.Reg,BT.Reg,BT.Cho,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Cho,BT.Reg},
            {BT.Reg,BT.Reg,BT.Bhb,BT.Bhb,BT.Bhb,BT.Bhb,BT.Bhb,BT.Reg,BT.Reg},
            {BT.CCh,BT.Reg,BT.Bhb,BT.Bhb,BT.Bhb,BT.Bhb,BT.Bhb,BT.Reg,BT.CCh},
            {BT.CCh,BT.Reg,BT.Bhb,BT.Bhb,BT.Reg,BT.Bhb,BT.Bhb,BT.Reg,BT.CCh},
            {BT.Bhb,BT.Bhb,BT.Bhb,BT.Bhb,BT.Bhb,BT.Bhb,BT.Bhb,BT.Bhb,BT.Bhb},
            {BT.Bhb,BT.Bhb,BT.Bhb,BT.Bhb,BT.Bhb,BT.Bhb,BT.Bhb,BT.Bhb,BT.Bhb},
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
                { Def, Def, Def, Def, CBl, Def, Def, Def, Def },
                { Def, Def, Def, Def, Def, Def, Def, Def, Def },
                { Def, Def, Def, Def, Def, Def, Def, Def, Def }
            },
        };
        LevelParts.Add(lp1);

    }
}
