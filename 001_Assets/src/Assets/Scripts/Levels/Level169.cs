/*
 * Configures a CollectGumLevelSettings level with 33 moves, the SpawnSet5Colors spawn set and one
 * 9x9 LevelPart added to LevelParts. Each brick row mirrors left to right, and the second-to-last
 * row has three GumT cells between two GumB cells at its ends.
 */
using UnityEngine;

public class Level169 : CollectGumLevelSettings
{
	public Level169()
	{
		SpawnSet = SpawnSet5Colors;
		MaxMoves = 33;
		DefineStarsScore (100, 3500, 4500);
		// The candy grid puts items in mirrored cells, but the fifth-row pairs differ: WGr and VRe
		// on the left, VOr and WBl on the right. PartVCondition reuses the VictoryCondition the
		// base class set.
		LevelPart part = new LevelPart (){
			Width = 9,
			Height = 9,
			InitialPos = Vector3.zero,
			BrickMatrix = new BT[,]{{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg}, {BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg}, {BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg}, {BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg}, {BT.Cag, BT.Cag, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Cag, BT.Cag}, {BT.Cup3, BT.Reg, BT.Cup2, BT.Reg, BT.Reg, BT.Reg, BT.Cup2, BT.Reg, BT.Cup3}, {BT.Cup4, BT.Cup4, BT.Reg, BT.Cup2, BT.Cup2, BT.Cup2, BT.Reg, BT.Cup4, BT.Cup4}, {BT.GumB, BT.Cup4, BT.Cup2, BT.GumT, BT.GumT, BT.GumT, BT.Cup2, BT.Cup4, BT.GumB}, {BT.Cup3, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Cup3}}, 
			PartVCondition = VictoryCondition,
			CandyMatrix = new CandyInfo[,]{{Def, Def, Def, Def, Def, Def, Def, Def, Def}, {Swr, Def, Def, Def, Swr, Def, Def, Def, Swr}, {Swr, Def, Def, Def, Swr, Def, Def, Def, Swr}, {Def, Swr, Def, Def, Def, Def, Def, Swr, Def}, {WGr, VRe, Def, Swr, Swr, Swr, Def, VOr, WBl}, {Def, Def, Def, Swr, Swr, Swr, Def, Def, Def}, {Swr, Def, Meg, Def, Def, Def, Meg, Def, Swr}, {Swr, Def, Def, Swr, Swr, Swr, Def, Def, Swr}, {Def, Def, Swr, Swr, Swr, Swr, Swr, Def, Def}}
		};
		this.LevelParts.Add (part);
	}
}
