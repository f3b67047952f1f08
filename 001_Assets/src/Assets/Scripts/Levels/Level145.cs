/*
 * Sets up one CollectChocolateLevelSettings level in the constructor. It uses the shared
 * five-colour spawn set, 27 moves, three ascending star scores and a CollectChocolateCondition
 * built with no arguments. A single 9 by 9 part is built from brick and candy layouts and appended
 * to LevelParts, with no soda start positions attached.
 */
using UnityEngine;

public class Level145 : CollectChocolateLevelSettings
{
    public Level145()
    {   
        // level initial settings
        SpawnSet = SpawnSet5Colors;
        MaxMoves = 27;

        DefineStarsScore(100, 2500, 4000);
        // This must stay above the LevelPart initializer, because PartVCondition reads
        // VictoryCondition at that point. Moving it below would give the part whatever value
        // VictoryCondition held before.
        VictoryCondition = new CollectChocolateCondition();
        
        // The top six candy rows are all Def. In the bottom three rows, WCh2 bricks alternate with
        // Swr candies in a checker pattern: in rows seven and nine, Swr sits only on the Reg cells
        // between WCh2 cells, and row eight's WCh2 cells hold Def. A Bhb block is one column wide
        // in rows four to six and three columns wide in rows seven to nine. Cup cells form an
        // inverted T on each side.
        LevelPart part1 = new LevelPart
        {
            Width = 9,
            Height = 9,
            InitialPos = new Vector3(0, 0, 0),

            BrickMatrix = new BT[,]
			{
				{BT.Reg, BT.Reg, BT.Reg,  BT.Reg, BT.Reg,  BT.Reg, BT.Reg, BT.Reg, BT.Reg},
				{BT.Reg, BT.Reg, BT.Reg,  BT.Reg, BT.Reg,  BT.Reg, BT.Reg, BT.Reg, BT.Reg},
				{BT.Reg, BT.Reg, BT.Reg,  BT.Reg, BT.Reg,  BT.Reg, BT.Reg, BT.Reg, BT.Reg},
				{BT.Reg, BT.Cup, BT.Reg,  BT.Reg, BT.Bhb,  BT.Reg, BT.Reg, BT.Cup, BT.Reg},
				{BT.Reg, BT.Cup, BT.Reg,  BT.Reg, BT.Bhb,  BT.Reg, BT.Reg, BT.Cup, BT.Reg},
				{BT.Cup, BT.Cup, BT.Cup,  BT.Reg, BT.Bhb,  BT.Reg, BT.Cup, BT.Cup, BT.Cup},
				{BT.Reg, BT.WCh2,BT.Reg,  BT.Bhb, BT.Bhb, BT.Bhb, BT.Reg, BT.WCh2,BT.Reg},
				{BT.WCh2,BT.Reg, BT.WCh2, BT.Bhb, BT.Bhb, BT.Bhb, BT.WCh2,BT.Reg, BT.WCh2},
				{BT.Reg, BT.WCh2,BT.Reg,  BT.Bhb, BT.Bhb, BT.Bhb, BT.Reg, BT.WCh2,BT.Reg}
			},

            PartVCondition = VictoryCondition,

            CandyMatrix = new CandyInfo[,]
			{
				{LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def},
				{LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def},
				{LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def},
				{LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def},
				{LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def},
				{LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def},
				{LevelSettings.Swr, LevelSettings.Def, LevelSettings.Swr, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Swr, LevelSettings.Def, LevelSettings.Swr},
				{LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def},
				{LevelSettings.Swr, LevelSettings.Def, LevelSettings.Swr, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Swr, LevelSettings.Def, LevelSettings.Swr}
			}
        };

        // No InitialSodaPositions is assigned, so the part keeps whatever LevelPart starts with.
        LevelParts.Add(part1);
    }

}
