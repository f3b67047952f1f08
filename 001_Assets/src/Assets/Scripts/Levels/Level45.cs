/*
 * Sets up a level with two S3x6 FrozenBear entries on one 9 by 9 part. The inherited settings are
 * filled first, and the bear list becomes the level's FindBearsCondition. That same condition
 * object is handed to the part as PartVCondition before the part joins LevelParts. No
 * DirectionMatrix is assigned, so the part keeps whatever LevelPart provides by default.
 */
using System.Collections.Generic;

public class Level45 : FindBearsLevelSettings
{
    public Level45()
    {
        SpawnSet = SpawnSet5Colors;
        DefineStarsScore(300, 500, 700);
        // Both bears share second coordinate 1 and differ only in the first, 2 versus 6.
        List<FrozenBear> fb = new List<FrozenBear>
            {
                new FrozenBear(new GamePosition(2, 1)       , HiddenObjectSize.S3x6),
                new FrozenBear(new GamePosition(6, 1)       , HiddenObjectSize.S3x6)
            };
        MaxMoves = 22;
        // This is set before part0 is built so that PartVCondition below picks up this same
        // object.
        VictoryCondition = new FindBearsCondition(fb);

        // Rows 3 to 8 of the brick matrix form two blocks of non-Reg bricks, in columns 1–3 and
        // 5–7. A Cup2 column at index 4 splits them, Reg columns 0 and 8 frame them, and row 2
        // places Cup above each block.
        LevelPart part0 = new LevelPart
            {
                Width = 9,
                Height = 9,
                InitialPos = new UnityEngine.Vector3(0.0f, 0.0f, 0.0f),
                BrickMatrix =
                    new BT[,] 
						{ 
							{BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg}, 
							{BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg}, 
							{BT.Reg,BT.Cup,BT.Cup,BT.Cup,BT.Reg,BT.Cup,BT.Cup,BT.Cup,BT.Reg}, 
							{BT.Reg,BT.Fro2,BT.Fro2,BT.Fro2,BT.Cup2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Reg}, 
							{BT.Reg,BT.Fro2,BT.Fro2,BT.Fro2,BT.Cup2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Reg}, 
							{BT.Reg,BT.Fro2,BT.Fro2,BT.Fro2,BT.Cup2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Reg}, 
							{BT.Reg,BT.Fro2,BT.Fro2,BT.Fro2,BT.Cup2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Reg}, 
							{BT.Reg,BT.Cu3Fr2,BT.Cu3Fr2,BT.Cu3Fr2,BT.Cup2,BT.Cu3Fr2,BT.Cu3Fr2,BT.Cu3Fr2,BT.Reg}, 
							{BT.Reg,BT.Cu2Fr2,BT.Cu2Fr2,BT.Cu2Fr2,BT.Cup2,BT.Cu2Fr2,BT.Cu2Fr2,BT.Cu2Fr2,BT.Reg}
						},
                PartVCondition = VictoryCondition,
                CandyMatrix = new CandyInfo[,]
						{
							{Def,Def,Def,Def,Def,Def,Def,Def,Def}, 
							{Def,Def,Def,Def,Def,Def,Def,Def,Def},
							{Def,Def,Def,Def,Def,Def,Def,Def,Def}, 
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
