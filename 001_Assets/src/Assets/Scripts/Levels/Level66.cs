/*
 * Builds a 9-by-9 FindBearsLevelSettings level. Four FrozenBear entries are listed first and
 * handed to FindBearsCondition, which the part's PartVCondition also takes. The board is layered
 * brick types over a candy matrix that is Def everywhere except its last row.
 */
using UnityEngine;

public class Level66 : FindBearsLevelSettings
{
	public Level66()
	{
		SpawnSet = SpawnSet5Colors;		
		
    	// The four bears are all sized S2x4 at y 2, with x values 1, 4, 6 and 8. The list has to
    	// exist before FindBearsCondition is created from it below.
    	var bears = new System.Collections.Generic.List<FrozenBear>
    	{
    		new FrozenBear(new GamePosition(1, 2), HiddenObjectSize.S2x4),
    		new FrozenBear(new GamePosition(4, 2), HiddenObjectSize.S2x4),
    		new FrozenBear(new GamePosition(6, 2), HiddenObjectSize.S2x4),
    		new FrozenBear(new GamePosition(8, 2), HiddenObjectSize.S2x4)
    	};

		MaxMoves = 45;
        VictoryCondition = new FindBearsCondition(bears);
		// The three thresholds are passed in ascending order: 6, then 10000, then 20000.
		DefineStarsScore(6, 10000, 20000);
		
		LevelPart levelPart;
		// VictoryCondition is already set at this point, so PartVCondition receives the bear-based
		// condition. Both matrices are 9 rows of 9 entries.
		levelPart = new LevelPart
		{
			Width = 9,
			Height = 9,
			InitialPos = Vector3.zero,						
		BrickMatrix = new[,] {
		{BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Cu5Fr, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2,},
		{BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Cu5Fr, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2,},
		{BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Cu5Fr, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2,},
		{BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Cu5Fr, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2,},
		{BT.Cu3Fr2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Cu5Fr, BT.Fro2, BT.Fro2, BT.Fro2, BT.Cu3Fr2,},
		{BT.Cu5Fr, BT.Cu5Fr, BT.Cu5Fr, BT.Cu5Fr, BT.Cu5Fr, BT.Cu5Fr, BT.Cu5Fr, BT.Cu5Fr, BT.Cu5Fr,},
		{BT.Cu2Fr2, BT.Cu2Fr2, BT.Cu2Fr2, BT.Cu2Fr2, BT.Cu2Fr2, BT.Cu2Fr2, BT.Cu2Fr2, BT.Cu2Fr2, BT.Cu2Fr2,},
		{BT.CuFr2, BT.CuFr2, BT.CuFr2, BT.CuFr2, BT.CuFr2, BT.CuFr2, BT.CuFr2, BT.CuFr2, BT.CuFr2,},
		{BT.Cu3Fr2, BT.Fro2, BT.Cu3Fr, BT.Fro2, BT.Cu3Fr, BT.Fro2, BT.Cu3Fr, BT.Fro2, BT.Cu3Fr2,}},
			PartVCondition = VictoryCondition,
		
		CandyMatrix = new[,] { 
		{Def, Def, Def, Def, Def, Def, Def, Def, Def},
		{Def, Def, Def, Def, Def, Def, Def, Def, Def},
		{Def, Def, Def, Def, Def, Def, Def, Def, Def},
		{Def, Def, Def, Def, Def, Def, Def, Def, Def},
		{Def, Def, Def, Def, Def, Def, Def, Def, Def},
		{Def, Def, Def, Def, Def, Def, Def, Def, Def},
		{Def, Def, Def, Def, Def, Def, Def, Def, Def},
		{Def, Def, Def, Def, Def, Def, Def, Def, Def},
		{Def, VBl, Def, HYe, Def, HRe, Def, VGr, Def},},
			
		};
		
		// No InitialSodaPositions or spawners are attached to this part before it is added.
		LevelParts.Add(levelPart);
	}
}
