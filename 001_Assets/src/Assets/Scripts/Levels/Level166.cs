/*
 * Configures a CollectGumLevelSettings level with 30 moves and one 8x8 LevelPart, whose brick and
 * candy grids each hold 8 rows of 8 entries.
 */
using UnityEngine;

public class Level166 : CollectGumLevelSettings
{
	public Level166()
	{
		MaxMoves = 30;
		DefineStarsScore (100, 2000, 3000);
		// SpawnSet and VictoryCondition are not assigned here. PartVCondition copies whatever
		// VictoryCondition the base constructor left, because that constructor runs before this
		// body. If that value were null, the part would get null too.
		LevelPart part = new LevelPart (){
			Width = 8,
			Height = 8,
			InitialPos = Vector3.zero,
			BrickMatrix = new BT[,]{{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg}, {BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg}, {BT.Reg, BT.GumT, BT.GumT, BT.Reg, BT.Reg, BT.GumT, BT.GumT, BT.Reg}, {BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg}, {BT.Reg, BT.Reg, BT.Reg, BT.GumB, BT.GumB, BT.Reg, BT.Reg, BT.Reg}, {BT.GumB, BT.GumB, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.GumB, BT.GumB}, {BT.Reg, BT.GumB, BT.GumB, BT.GumB, BT.GumB, BT.GumB, BT.GumB, BT.Reg}, {BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg}}, 
			PartVCondition = VictoryCondition,
			CandyMatrix = new CandyInfo[,]{{Swr, Swr, Swr, Def, Def, Swr, Swr, Swr}, {Def, Def, Def, Def, Def, Def, Def, Def}, {Def, Def, Def, Def, Def, Def, Def, Def}, {Def, Def, Def, Swr, Swr, Def, Def, Def}, {Def, Def, Def, Def, Def, Def, Def, Def}, {Def, Def, Swr, Def, Def, Swr, Def, Def}, {Def, Def, Def, Def, Def, Def, Def, Def}, {Def, Def, Def, Def, Def, Def, Def, Def}}
		};
		this.LevelParts.Add (part);
	}
}
