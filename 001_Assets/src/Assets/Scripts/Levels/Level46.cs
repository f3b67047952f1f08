/*
 * Defines a level with two S2x4 FrozenBear entries on one 9 by 9 part with a 42-move limit.
 * SpawnSet is never assigned here, so the value left by the FindBearsLevelSettings base stays in
 * effect. VictoryCondition is set before the part initializer, so PartVCondition receives the same
 * FindBearsCondition object.
 */
using System.Collections.Generic;

public class Level46 : FindBearsLevelSettings
{
    public Level46()
    {
        // The two bears share second coordinate 3 and sit at first coordinates 3 and 6.
        List<FrozenBear> fb = new List<FrozenBear>
            {
                new FrozenBear(new GamePosition(3, 3)       , HiddenObjectSize.S2x4),               
                new FrozenBear(new GamePosition(6, 3)       , HiddenObjectSize.S2x4)                
            };
        MaxMoves = 42;
        DefineStarsScore(12, 2000, 3000);
        VictoryCondition = new FindBearsCondition(fb);

        // Non-Reg bricks cover only the centre block, rows 2 to 6 and columns 2 to 6. Column 4 is
        // Cu2Fr2 throughout, rows 2 and 6 are Fro2 on either side of it, and rows 3 to 5 are
        // Cu3Fr2 on either side.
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
							{BT.Reg,BT.Reg,BT.Fro2,BT.Fro2,BT.Cu2Fr2,BT.Fro2,BT.Fro2,BT.Reg,BT.Reg}, 
							{BT.Reg,BT.Reg,BT.Cu3Fr2,BT.Cu3Fr2,BT.Cu2Fr2,BT.Cu3Fr2,BT.Cu3Fr2,BT.Reg,BT.Reg}, 
							{BT.Reg,BT.Reg,BT.Cu3Fr2,BT.Cu3Fr2,BT.Cu2Fr2,BT.Cu3Fr2,BT.Cu3Fr2,BT.Reg,BT.Reg}, 
							{BT.Reg,BT.Reg,BT.Cu3Fr2,BT.Cu3Fr2,BT.Cu2Fr2,BT.Cu3Fr2,BT.Cu3Fr2,BT.Reg,BT.Reg},
							{BT.Reg,BT.Reg,BT.Fro2,BT.Fro2,BT.Cu2Fr2,BT.Fro2,BT.Fro2,BT.Reg,BT.Reg}, 
							{BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg}, 
							{BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg}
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
