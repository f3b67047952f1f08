/*
 * Configures a CollectGumLevelSettings level with 18 moves, the inherited SpawnSet5Colors spawn
 * set and one 9x9 LevelPart. Every brick row reads the same left to right as right to left, and
 * the grid has a single GumT cell, in the middle of the bottom row.
 */
using UnityEngine;

public class Level167 : CollectGumLevelSettings
{
	public Level167()
	{
		SpawnSet = SpawnSet5Colors;
		MaxMoves = 18;
		DefineStarsScore (100, 3500, 4500);
		// PartVCondition takes the VictoryCondition reference as the base class set it, because
		// this constructor assigns none. Both grids have 9 rows of 9 entries, matching Width and
		// Height.
		LevelPart part = new LevelPart (){
			Width = 9,
			Height = 9,
			InitialPos = Vector3.zero,
			BrickMatrix = new BT[,]{{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg}, {BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg}, {BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg}, {BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg}, {BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg}, {BT.Cup2, BT.Cup2, BT.Cup2, BT.Cup2, BT.Reg, BT.Cup2, BT.Cup2, BT.Cup2, BT.Cup2}, {BT.Cup3, BT.GumB, BT.GumB, BT.Cup3, BT.Cup3, BT.Cup3, BT.GumB, BT.GumB, BT.Cup3}, {BT.Reg, BT.GumB, BT.GumB, BT.Cup4, BT.Cup4, BT.Cup4, BT.GumB, BT.GumB, BT.Reg}, {BT.Bhb, BT.Reg, BT.Reg, BT.Cup4, BT.GumT, BT.Cup4, BT.Reg, BT.Reg, BT.Bhb}}, 
			PartVCondition = VictoryCondition,
			CandyMatrix = new CandyInfo[,]{{Def, Def, Def, Swr, Swr, Swr, Def, Def, Def}, {Def, Def, Def, Swr, Swr, Swr, Def, Def, Def}, {Def, Def, Def, Def, Def, Def, Def, Def, Def}, {Def, Def, Def, Def, Def, Def, Def, Def, Def}, {Def, Swr, Swr, Def, Def, Def, Swr, Swr, Def}, {Def, Def, Def, Def, Def, Def, Def, Def, Def}, {Def, Def, Def, Def, Def, Def, Def, Def, Def}, {Def, Def, Def, Def, Def, Def, Def, Def, Def}, {Def, Def, Def, Def, Def, Def, Def, Def, Def}}
		};
		this.LevelParts.Add (part);
	}
}
