/*
 * Sets up a gum-collecting level on one 8 by 8 part with five spawn colours, 20 moves and star
 * thresholds 200, 1500 and 2500. The constructor never sets VictoryCondition, so PartVCondition
 * takes whatever the level already holds.
 */
using UnityEngine;

public class Level170 : CollectGumLevelSettings
{
	public Level170()
	{
		SpawnSet = SpawnSet5Colors;
		MaxMoves = 20;
		DefineStarsScore(200, 1500, 2500);

		var levelPart = new LevelPart()
		{
			Width = 8,
			Height = 8,
			InitialPos = Vector3.zero,			
			BrickMatrix = new BT[,]
			{
				{BT.Reg, BT.Reg, BT.Reg, BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg},
				{BT.Reg, BT.Reg, BT.Reg, BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg},
				{BT.Reg, BT.Reg, BT.Reg, BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg},
				{BT.Reg, BT.Cup, BT.Hon1, BT.Reg, BT.Reg, BT.Hon1, BT.Cup,   BT.Reg},
				{BT.Cup, BT.Cup4, BT.Cup, BT.Bhb, BT.Bhb, BT.Cup,   BT.Cup4, BT.Cup2},
				{BT.Cup, BT.GumB, BT.Cup3, BT.Bhb, BT.Bhb, BT.Cup3, BT.GumB, BT.Cup2},
				{BT.Bhb, BT.Cup2, BT.GumB, BT.Reg, BT.Reg, BT.GumB, BT.Cup2, BT.Bhb},
				{BT.Bhb, BT.Cup, BT.GumB, BT.Bhb, BT.Bhb, BT.GumB, BT.Cup,   BT.Bhb}
			},
			PartVCondition = VictoryCondition,
			CandyMatrix = new CandyInfo[,]
			{
				{Def, Def, Def, Def, Def, Def, Def, Def},
				{Def, Def, Def, Def, Def, Def, Def, Def},
				{Def, Def, Def, Def, Def, Def, Def, Def},
				{Def, Def, WBl, Def, Def, WGr, Def, Def},
				{Def, Def, Def, Def, Def, Def, Def, Def},
				{Def, Def, Def, Def, Def, Def, Def, Def},
				{Def, Def, Def, Def, Def, Def, Def, Def},
				{Def, Def, Def, Def, Def, Def, Def, Def}
			}
		};

		LevelParts.Add(levelPart);
	}
}
