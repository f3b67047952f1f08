/*
 * Configures a FindBearsLevelSettings level. It lists four FrozenBear entries, wraps them in a
 * FindBearsCondition used as the victory condition, then builds one 9-wide, 8-tall LevelPart that
 * reuses that condition and adds it to LevelParts.
 */
using System.Collections.Generic;
using UnityEngine;

public class Level168 : FindBearsLevelSettings
{
	public Level168()
	{
		// Each entry pairs a GamePosition with a HiddenObjectSize. This list is passed only to the
		// FindBearsCondition below.
		List<FrozenBear> frozenBeares = new List<FrozenBear>
		{
			new FrozenBear(new GamePosition(2, 2), HiddenObjectSize.S3x6),
			new FrozenBear(new GamePosition(8, 2), HiddenObjectSize.S1x2),
			new FrozenBear(new GamePosition(3, 5), HiddenObjectSize.S2x1),
			new FrozenBear(new GamePosition(6, 4), HiddenObjectSize.S2x1)
		};

		MaxMoves = 44;
		VictoryCondition = new FindBearsCondition (frozenBeares); 
		DefineStarsScore (600, 8000, 10000);

		// VictoryCondition must be assigned before this initializer runs, because PartVCondition
		// copies the reference at this point. Building the part first would capture the value the
		// base class left instead. Both grids have 8 rows of 9 entries.
		LevelPart part = new LevelPart (){
			Width = 9,
			Height = 8,
			InitialPos = Vector3.zero,
			BrickMatrix = new BT[,]{{BT.Fro2, BT.Reg, BT.Reg, BT.Reg, BT.Fro2, BT.Reg, BT.Reg, BT.Reg, BT.Fro2}, {BT.Fro2, BT.Fro2, BT.Fro2, BT.CuFr2, BT.CuFr2, BT.CuFr2, BT.Fro2, BT.Fro2, BT.Fro2}, {BT.Fro2, BT.Fro2, BT.CuFr2, BT.Fro2, BT.CuFr2, BT.Fro2, BT.CuFr2, BT.Fro2, BT.Fro2}, {BT.Fro2, BT.CuFr2, BT.CuFr2, BT.CuFr2, BT.CuFr2, BT.CuFr2, BT.CuFr2, BT.CuFr2, BT.Fro2}, {BT.CuFr2, BT.Cu3Fr2, BT.CFr2, BT.CuFr2, BT.CuFr2, BT.CuFr2, BT.CFr2, BT.Cu3Fr2, BT.CuFr2}, {BT.Cu2Fr2, BT.Cu3Fr2, BT.Cu3Fr2, BT.Cu2Fr2, BT.Fro2, BT.Cu2Fr2, BT.Cu3Fr2, BT.Cu3Fr2, BT.Cu2Fr2}, {BT.Bhb, BT.Cu3Fr2, BT.Cu3Fr2, BT.Fro2, BT.Bhb, BT.Fro2, BT.Cu3Fr2, BT.Cu3Fr2, BT.Bhb}, {BT.Bhb, BT.Fro2, BT.Fro2, BT.Fro2, BT.Bhb, BT.Fro2, BT.Fro2, BT.Fro2, BT.Bhb}}, 
			PartVCondition = VictoryCondition, 
			CandyMatrix = new CandyInfo[,]{{Def, Def, Def, Def, Def, Def, Def, Def, Def}, {Def, Def, Def, Def, Def, Def, Def, Def, Def}, {Def, Def, Def, FOr, Def, FBl, Def, Def, Def}, {Def, Def, VRe, Def, Meg, Def, VBl, Def, Def}, {Def, Def, Meg, Def, Def, Def, Meg, Def, Def}, {Def, Def, FRe, FBl, Def, Def, FOr, FYe, Def}, {Def, VGr, HGr, Def, Def, Def, HOr, VRe, Def}, {Def, Def, Def, Def, Def, Def, Def, Def, Def}}
		};
		this.LevelParts.Add (part);
	}
}
