/*
 * Builds one 9 by 9 level with 40 moves, ascending score thresholds 100, 4500 and 5500, and a
 * CollectChocolateCondition constructed with no arguments as the win condition. Its single
 * LevelPart shares that condition as PartVCondition, gets a brick grid and a candy grid of
 * matching shape, and is added to LevelParts.
 */
using UnityEngine;

public class Level129 : CollectChocolateLevelSettings
{
	public Level129()
	{
		MaxMoves = 40;
		DefineStarsScore(100, 4500, 5500);		
		VictoryCondition = new CollectChocolateCondition();
		
		LevelPart part0 = new LevelPart();
		part0.Width = 9;
		part0.Height = 9;		
		part0.InitialPos = Vector3.zero;
		// The layout mirrors itself about column 4. Column 4 holds Cup variants from row 1 to row
		// 7, row 4 holds them from column 1 to column 7, and WCh1 blocks sit on both sides. The
		// trailing comma after the last entry of row 8 is allowed by C# and adds no element, so
		// that row still has 9.
		part0.BrickMatrix = new BT[,] {			
			{BT.Bhb, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Bhb},
			{BT.Bhb, BT.Reg, BT.Reg, BT.Reg, BT.Cup2, BT.Reg, BT.Reg, BT.Reg, BT.Bhb},
			{BT.Reg, BT.Reg, BT.WCh1, BT.WCh1, BT.Cup4, BT.WCh1, BT.WCh1, BT.Reg, BT.Reg},
			{BT.Reg, BT.Reg, BT.WCh1, BT.WCh1, BT.Cup3, BT.WCh1, BT.WCh1, BT.Reg, BT.Reg},
			{BT.Reg, BT.Cup2, BT.Cup3, BT.Cup2, BT.Cup, BT.Cup2, BT.Cup3, BT.Cup2, BT.Reg},
			{BT.Reg, BT.Reg, BT.Reg, BT.WCh1, BT.Cup2, BT.WCh1, BT.Reg, BT.Reg, BT.Reg},
			{BT.Reg, BT.Reg, BT.Reg, BT.WCh1, BT.Cup3, BT.WCh1, BT.Reg, BT.Reg, BT.Reg},
			{BT.Reg, BT.Cag, BT.Reg, BT.Reg, BT.Cup2, BT.Reg, BT.Reg, BT.Cag, BT.Reg},
			{BT.Bhb, BT.Bhb, BT.Cag, BT.Reg, BT.Cag, BT.Reg, BT.Cag, BT.Bhb, BT.Bhb, }
		};		
		part0.PartVCondition = VictoryCondition;		
		// Only rows 7 and 8 carry non-Def entries, and each sits on a Cag cell of BrickMatrix. In
		// row 7 these are FOr and VYe on columns 1 and 7. In row 8 they are FBl, Meg and HGr on
		// columns 2, 4 and 6.
		part0.CandyMatrix = new CandyInfo[,] {
			{ LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
			{ LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
			{ LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
			{ LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
			{ LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
			{ LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
			{ LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
			{ LevelSettings.Def, LevelSettings.FOr, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.VYe, LevelSettings.Def },
			{ LevelSettings.Def, LevelSettings.Def, LevelSettings.FBl, LevelSettings.Def, LevelSettings.Meg, LevelSettings.Def, LevelSettings.HGr, LevelSettings.Def, LevelSettings.Def }
		};
			
		LevelParts.Add(part0);
	}
}
