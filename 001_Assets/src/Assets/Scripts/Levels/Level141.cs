/*
 * Sets up a FindBearsLevelSettings level on a 9-by-9 part with 38 moves and the five-color spawn
 * set. The FrozenBear list is built first because FindBearsCondition takes it in its constructor.
 * That one condition object serves both as VictoryCondition and as the part's PartVCondition.
 */
using UnityEngine;
using System.Collections.Generic;


public class Level141 : FindBearsLevelSettings
{
	public Level141()
	{
		SpawnSet = SpawnSet5Colors;
		
		// Four entries, each a GamePosition paired with a HiddenObjectSize. The list object itself
		// is passed to the condition, so the order written here is the order it receives.
		List<FrozenBear> bearsToFind = new List<FrozenBear> {
			new FrozenBear(new GamePosition(3, 1), HiddenObjectSize.S2x1),
			new FrozenBear(new GamePosition(6, 2), HiddenObjectSize.S1x2),
			new FrozenBear(new GamePosition(3, 4), HiddenObjectSize.S3x6),
			new FrozenBear(new GamePosition(7, 6), HiddenObjectSize.S2x4)
		};
		
		MaxMoves = 38;
		VictoryCondition = new FindBearsCondition(bearsToFind);
		DefineStarsScore(1000, 10000, 15000);
		
		// Every brick cell in this part is Fro2, Ho2Fr2, Ho3Fr2 or Ho4Fr2, and no Reg cell
		// appears. The few Swr candies sit only in rows 3, 5 and 6 (zero-based).
		LevelParts.Add(new LevelPart {
			Width = 9,
			Height = 9,
			InitialPos = Vector3.zero,
			
			BrickMatrix = new BT[,]	{
				{BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2},
				{BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2},
				{BT.Fro2, BT.Ho4Fr2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Ho4Fr2, BT.Fro2},
				{BT.Ho2Fr2, BT.Fro2, BT.Ho4Fr2, BT.Ho4Fr2, BT.Ho4Fr2, BT.Ho4Fr2, BT.Ho4Fr2, BT.Fro2, BT.Ho2Fr2},
				{BT.Ho2Fr2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Ho2Fr2},
				{BT.Ho2Fr2, BT.Fro2, BT.Ho3Fr2, BT.Ho3Fr2, BT.Ho3Fr2, BT.Ho3Fr2, BT.Ho3Fr2, BT.Fro2, BT.Ho2Fr2},
				{BT.Fro2, BT.Ho3Fr2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Ho3Fr2, BT.Fro2},
				{BT.Fro2, BT.Fro2, BT.Ho2Fr2, BT.Ho2Fr2, BT.Fro2, BT.Ho2Fr2, BT.Ho2Fr2, BT.Fro2, BT.Fro2},
				{BT.Fro2, BT.Fro2, BT.Ho2Fr2, BT.Ho2Fr2, BT.Fro2, BT.Ho2Fr2, BT.Ho2Fr2, BT.Fro2, BT.Fro2}
			},
			
			PartVCondition = VictoryCondition,
			
			CandyMatrix  = new CandyInfo[,]	{
				{Def, Def, Def, Def, Def, Def, Def, Def, Def},
				{Def, Def, Def, Def, Def, Def, Def, Def, Def},
				{Def, Def, Def, Def, Def, Def, Def, Def, Def},
				{Def, Swr, Def, Def, Def, Def, Def, Swr, Def},
				{Def, Def, Def, Def, Def, Def, Def, Def, Def},
				{Def, Swr, Def, Def, Def, Def, Def, Swr, Def},
				{Def, Def, Swr, Def, Swr, Def, Swr, Def, Def},
				{Def, Def, Def, Def, Def, Def, Def, Def, Def},
				{Def, Def, Def, Def, Def, Def, Def, Def, Def}
			}
		});
	}
}
