/*
 * Sets up one PopTheBottlesLevelSettings level in the constructor. It uses five listed spawn
 * colours, a separate six-colour pool for soda spawning, 28 moves, a PopTheBottlesCondition of 8
 * and three ascending star scores. It builds one 9 by 9 part, then sets soda start positions and
 * adds one soda spawn restriction. The part is appended to LevelParts last.
 */
using UnityEngine;

public class Level146 : PopTheBottlesLevelSettings
{
    public Level146()
    {   
        // level initial settings
        SpawnSet = new CandyInfo[]
        {
            LevelSettings.Red,  LevelSettings.Grn, 
            LevelSettings.Orn,  LevelSettings.Blu, 
            LevelSettings.Yel,
		};

        // Soda spawning draws from the shared six-colour set, while ordinary spawning uses only
        // the five colours listed above, so the two pools differ.
        SodaSpawnSet = SpawnSet6Colors;
        MaxMoves = 28;
       
        // The 8 equals the number of B-prefixed candies in CandyMatrix: one on row four, four on
        // row five, one on row six and two on row nine.
        VictoryCondition = new PopTheBottlesCondition(8);
        DefineStarsScore(300, 1500, 2500);

        // Hon4 bricks ring the centre cell, which itself is Reg with Def. Further Hon4 cells sit
        // at both ends of row five and at three cells on the bottom row. Eight of the nine Hon4
        // cells hold a B-prefixed candy; the bottom-centre one holds Swr instead.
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
				{BT.Reg, BT.Reg, BT.Reg,  BT.Reg, BT.Hon4, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
				{BT.Hon4,BT.Reg, BT.Reg,  BT.Hon4,BT.Reg,  BT.Hon4,BT.Reg, BT.Reg, BT.Hon4},
				{BT.Reg, BT.Reg, BT.Reg,  BT.Reg, BT.Hon4, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
				{BT.Reg, BT.Reg, BT.Reg,  BT.Reg, BT.Reg,  BT.Reg, BT.Reg, BT.Reg, BT.Reg},
				{BT.Reg, BT.Reg, BT.Reg,  BT.Reg, BT.Reg,  BT.Reg, BT.Reg, BT.Reg, BT.Reg},
				{BT.Reg, BT.Hon4,BT.Reg,  BT.Reg, BT.Hon4, BT.Reg, BT.Reg, BT.Hon4,BT.Reg}
			},

            PartVCondition = VictoryCondition,

            CandyMatrix = new CandyInfo[,]
			{
				{LevelSettings.Def, LevelSettings.Def, LevelSettings.Def,  LevelSettings.Def, LevelSettings.Def,  LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def},
				{LevelSettings.Def, LevelSettings.Def, LevelSettings.Def,  LevelSettings.Def, LevelSettings.Def,  LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def},
				{LevelSettings.Def, LevelSettings.Def, LevelSettings.Def,  LevelSettings.Swr, LevelSettings.Swr,  LevelSettings.Swr, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def},
				{LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr,  LevelSettings.Def, LevelSettings.BYe,  LevelSettings.Def, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr},
				{LevelSettings.BBl, LevelSettings.Swr, LevelSettings.Swr,  LevelSettings.BRe,LevelSettings.Def,  LevelSettings.BBl,LevelSettings.Swr, LevelSettings.Swr, LevelSettings.BYe},
				{LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr,  LevelSettings.Def, LevelSettings.BOr,  LevelSettings.Def, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr},
				{LevelSettings.Def, LevelSettings.Def, LevelSettings.Def,  LevelSettings.Swr, LevelSettings.Swr,  LevelSettings.Swr, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def},
				{LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr,  LevelSettings.Swr, LevelSettings.Swr,  LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr},
				{LevelSettings.Swr, LevelSettings.BRe, LevelSettings.Swr,  LevelSettings.Def, LevelSettings.Swr,  LevelSettings.Def, LevelSettings.Swr, LevelSettings.BOr,LevelSettings.Swr}
			}
        };

        // This is set after the initializer because it reads part1.Width, 9 here. The second
        // argument is 0, where the other level of this type passes 1.
        part1.InitialSodaPositions = new InitialSodaPositions(part1.Width, 0, 1, -1, 1);
        // Adds one entry to the part's SodaSpawnRestrictions: a CandyInfo of
        // ElementType.JellyBottle with CandyColor.Random, paired with the value 2. No other level
        // in this set adds such an entry.
        part1.SodaSpawnRestrictions.Add( new CandyInfo(ElementType.JellyBottle, CandyColor.Random), 2);
        LevelParts.Add(part1);
    }

}
