/// <summary>
/// Builds a CollectChocolateLevelSettings level on one 9 by 9 part with a 28-move limit. The
/// constructor never assigns VictoryCondition or SpawnSet. PartVCondition therefore receives
/// whatever the base constructor left in VictoryCondition, and the spawn set stays as the base set
/// it.
/// </summary>
public class Level47 : CollectChocolateLevelSettings
{
    public Level47()
    {
        MaxMoves = 28;
        DefineStarsScore(100, 2500, 4000);
        // Row 7 alternates Cag and CCh, giving four CCh cells at columns 1, 3, 5 and 7, each boxed
        // in by Cag above, below and beside it. The candy matrix seeds only three non-Def cells:
        // Meg at row 0 column 4, WBl at row 2 column 0 and WOr at row 2 column 8.
        LevelPart part0 = new LevelPart
        {
            Width = 9,
            Height = 9,
            InitialPos = new UnityEngine.Vector3(0.0f, 0.0f, 0.0f),
            BrickMatrix =
                new BT[,] 
						{ 
							{BT.Reg,BT.Reg,BT.Reg,BT.Cag,BT.Reg,BT.Cag,BT.Reg,BT.Reg,BT.Reg}, 
							{BT.Cag,BT.Cag,BT.Reg,BT.Cag,BT.Cag,BT.Cag,BT.Reg,BT.Cag,BT.Cag}, 
							{BT.Reg,BT.Cag,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Cag,BT.Reg}, 
							{BT.Cag,BT.Cag,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Cag,BT.Cag}, 
							{BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg}, 
							{BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg}, 
							{BT.Cag,BT.Cag,BT.Cag,BT.Cag,BT.Cag,BT.Cag,BT.Cag,BT.Cag,BT.Cag}, 
							{BT.Cag,BT.CCh,BT.Cag,BT.CCh,BT.Cag,BT.CCh,BT.Cag,BT.CCh,BT.Cag}, 
							{BT.Reg,BT.Cag,BT.Reg,BT.Cag,BT.Reg,BT.Cag,BT.Reg,BT.Cag,BT.Reg}
						},
            PartVCondition = VictoryCondition,
            CandyMatrix = new CandyInfo[,]
						{
							{Def,Def,Def,Def,Meg,Def,Def,Def,Def}, 
							{Def,Def,Def,Def,Def,Def,Def,Def,Def},
							{WBl,Def,Def,Def,Def,Def,Def,Def,WOr}, 
							{Def,Def,Def,Def,Def,Def,Def,Def,Def},  
							{Def,Def,Def,Def,Def,Def,Def,Def,Def},  
							{Def,Def,Def,Def,Def,Def,Def,Def,Def},  
							{Def,Def,Def,Def,Def,Def,Def,Def,Def},  
							{Def,Def,Def,Def,Def,Def,Def,Def,Def},  
							{Def,Def,Def,Def,Def,Def,Def,Def,Def}
						}
        };
        LevelParts.Add(part0);

    }
}
