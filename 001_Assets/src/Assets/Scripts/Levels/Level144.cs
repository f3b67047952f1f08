/*
 * Sets up one PopTheBottlesLevelSettings level entirely in the constructor. It assigns inherited
 * members first: four spawn colours, a 14-move limit, a PopTheBottlesCondition of 6 and three
 * ascending star scores. It then builds a single 9 by 9 LevelPart from a brick layout and a candy
 * layout, attaches soda start positions and appends it to LevelParts.
 */
using UnityEngine;

public class Level144 : PopTheBottlesLevelSettings
{
    public Level144()
    {
        // initial level settings
        SpawnSet = new CandyInfo[]
        {
           LevelSettings.Grn, LevelSettings.Orn, 
           LevelSettings.Blu, LevelSettings.Yel, 
		};  

        MaxMoves = 14;
        // The 6 equals the number of B-prefixed entries in CandyMatrix below: BRe, BOr, BPu, BGr,
        // B2Re and B2Or. Editing one side without the other breaks that match.
        VictoryCondition = new PopTheBottlesCondition(6);       

        // The three scores rise in order: 100, then 1000, then 2500.
        DefineStarsScore(100, 1000, 2500);

        // Both matrices have nine rows of nine, matching Height and Width. Every brick row reads
        // the same from either end, so the brick layout is mirrored about the middle column; the
        // B-prefixed candy colours are not. PartVCondition is given the same VictoryCondition
        // object assigned above rather than a new one.
        LevelPart part1 = new LevelPart
        {
            Width = 9,
            Height = 9,
            InitialPos = new Vector3(0, 0, 0),

            BrickMatrix = new BT[,]
			{
				{BT.Reg,    BT.Reg,     BT.Reg,    BT.Reg,    BT.Cup2,   BT.Reg,    BT.Reg,     BT.Reg,    BT.Reg},
				{BT.Reg,    BT.Reg,     BT.Hon2,   BT.Cup2,   BT.Reg,    BT.Cup2,   BT.Hon2,    BT.Reg,    BT.Reg},
				{BT.Reg,    BT.Hon2,    BT.Hon2,   BT.Cup2,   BT.Cup,    BT.Cup2,   BT.Hon2,    BT.Hon2,   BT.Reg},
				{BT.Reg,    BT.Reg,     BT.Reg,    BT.Cup2,   BT.Reg,    BT.Cup2,   BT.Reg,     BT.Reg,    BT.Reg},
				{BT.Reg,    BT.Hon2,    BT.Reg,    BT.Hon4,   BT.Reg,    BT.Hon4,   BT.Reg,     BT.Hon2,   BT.Reg},
				{BT.Hon2,   BT.Hon2,    BT.Hon6,   BT.Hon6,   BT.Hon6,   BT.Hon6,   BT.Hon6,    BT.Hon2,   BT.Hon2},
				{BT.Reg,    BT.Hon2,    BT.Hon4,   BT.Reg,    BT.Hon4,   BT.Reg,    BT.Hon4,    BT.Hon2,   BT.Reg},
				{BT.Reg,    BT.Hon2,    BT.Reg,    BT.Reg,    BT.Reg,    BT.Reg,    BT.Reg,     BT.Hon2,   BT.Reg},
				{BT.Reg,    BT.Reg,     BT.Reg,    BT.Reg,    BT.Reg,    BT.Reg,    BT.Reg,     BT.Reg,    BT.Reg}
			},

            PartVCondition = VictoryCondition,

            CandyMatrix = new CandyInfo[,]
			{
				{LevelSettings.Def, LevelSettings.Def,  LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Def, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Def, LevelSettings.Def},
				{LevelSettings.Def, LevelSettings.Def,  LevelSettings.Swr, LevelSettings.Def, LevelSettings.BRe, LevelSettings.Def, LevelSettings.Swr, LevelSettings.Def, LevelSettings.Def},
				{LevelSettings.Def, LevelSettings.Swr,  LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Swr, LevelSettings.Def},
				{LevelSettings.Swr, LevelSettings.BOr,  LevelSettings.Swr, LevelSettings.Def, LevelSettings.BPu, LevelSettings.Def, LevelSettings.Swr, LevelSettings.BGr, LevelSettings.Swr},
				{LevelSettings.Swr, LevelSettings.Swr,  LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr},
				{LevelSettings.Def, LevelSettings.Swr,  LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Def},
				{LevelSettings.Swr, LevelSettings.Def,  LevelSettings.Def, LevelSettings.B2Re,LevelSettings.Def, LevelSettings.B2Or,LevelSettings.Def, LevelSettings.Def, LevelSettings.Swr},
				{LevelSettings.Swr, LevelSettings.Swr,  LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr},
				{LevelSettings.Def, LevelSettings.Def,  LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def}
			}
        };

        // This runs after the initializer because it reads part1.Width, and a variable cannot be
        // referenced inside its own object initializer. Its remaining four arguments are literals.
        part1.InitialSodaPositions = new InitialSodaPositions(part1.Width, 1, 1, -1, 1);

        // This single part is the level's only entry in LevelParts.
        LevelParts.Add(part1);
        
    }

}
