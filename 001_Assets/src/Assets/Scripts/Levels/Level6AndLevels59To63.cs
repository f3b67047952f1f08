/*
 * Builds six level definitions, one class per level, each deriving from a settings base for
 * pulling bears, popping bottles or collecting chocolate. Every constructor fills inherited
 * settings (MaxMoves, the three DefineStarsScore values, and in some levels SpawnSet and
 * VictoryCondition). It then creates exactly one LevelPart with an object initializer, sets the
 * few LevelPart members that need the built object, and appends the part to LevelParts. Each grid
 * literal has Height rows of Width entries. The only state shared between steps is what the base
 * classes hold.
 */
using System.Collections.Generic;
using UnityEngine;

// B: Pull bears, H: PopBottles, J: CollectChoco
public class Level59 : PullBearsLevelSettings { //B14
	public Level59(){
		// A base constructor finishes before this body runs, so this assignment replaces any
		// SpawnSet the base set. The array has ten entries, with the five B-prefixed ones first.
		SpawnSet = new CandyInfo[]{LevelSettings.BBl,LevelSettings.BGr,LevelSettings.BOr,LevelSettings.BYe,LevelSettings.BRe,
			LevelSettings.Red,LevelSettings.Grn,LevelSettings.Orn,LevelSettings.Blu,LevelSettings.Yel};
		MaxMoves = 30;
		// The count 4 matches the four Bea entries in the starting candy grid (row index 6,
		// columns 1, 3, 4 and 6). The part below gets its own PullBearsCondition(1), which is a
		// separate object, so changing one count leaves the other unchanged.
		VictoryCondition = new PullBearsCondition(4);
		// The three values rise, 300 < 5000 < 7500, as they do in every level in this file.
		DefineStarsScore(300,5000,7500);

		// This part is 8 wide and 9 tall and lists one BearTargetCells entry per column, from
		// (1,9) to (8,9). The first coordinate counts from 1 up to Width and the second equals
		// Height. In row index 6, Cag bricks at columns 0 and 7 hold the BBl and BGr candies. The
		// four Bea candies between them stand in columns that also have Cup3 in row 2, Cup2 in row
		// 5 and Cup in row 7.
		var partA = new LevelPart{
			Width=8,Height=9,InitialPos=Vector3.zero,
			BearTargetCells=new List<GamePosition>{
				new GamePosition(1,9),new GamePosition(2,9),new GamePosition(3,9),new GamePosition(4,9),
				new GamePosition(5,9),new GamePosition(6,9),new GamePosition(7,9),new GamePosition(8,9)}, 
			BrickMatrix = new BT[,]{
				{BT.Reg,BT.Reg,BT.Reg,BT.Reg,  BT.Reg,BT.Reg,BT.Reg,BT.Reg,},
				{BT.Reg,BT.Reg,BT.Reg,BT.Reg, BT.Reg,BT.Reg,BT.Reg,BT.Reg,},
				
				{BT.Reg,BT.Cup3,BT.Reg,BT.Cup3, BT.Cup3,BT.Reg,BT.Cup3,BT.Reg},								
				{BT.Reg,BT.Reg,BT.Reg,BT.Reg, BT.Reg,BT.Reg,BT.Reg,BT.Reg},
				{BT.Reg,BT.Reg,BT.Reg,BT.Reg, BT.Reg,BT.Reg,BT.Reg,BT.Reg},

				{BT.Cup2,BT.Cup2,BT.Reg,BT.Cup2, BT.Cup2,BT.Reg,BT.Cup2,BT.Cup2,},
				{BT.Cag,BT.Reg,BT.Reg,BT.Reg, BT.Reg,BT.Reg,BT.Reg,BT.Cag},//5
				{BT.Reg,BT.Cup,BT.Reg,BT.Cup, BT.Cup,BT.Reg,BT.Cup,BT.Reg,},
				{BT.Bhb,BT.Reg,BT.Reg,BT.Reg, BT.Reg,BT.Reg,BT.Reg,BT.Bhb}},
						
			PartVCondition = new PullBearsCondition(1),

			CandyMatrix = new CandyInfo[,]{
				{LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def, LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,},
				{LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def, LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,},
				
				{LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def, LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,},
				{LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def, LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,},
				{LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def, LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,},

				{LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def, LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,},
				{LevelSettings.BBl,LevelSettings.Bea,LevelSettings.Def,LevelSettings.Bea, LevelSettings.Bea,LevelSettings.Def,LevelSettings.Bea,LevelSettings.BGr,}, //5
				{LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def, LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,},
				{LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def, LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,},
			},

		};

		// This is set after the initializer because it reads partA.Width, which an object
		// initializer cannot reference while it is still building the part; the value here is 8.
		// The second argument is 1 here, 0 in Level6 and 7 in Level62.
		partA.InitialSodaPositions = new InitialSodaPositions(partA.Width,1,1,-1,
			1);
		// Nothing in this file creates SpawnRestrictions, so this call relies on LevelPart already
		// holding an instance. The entry pairs a JellyBottle of CandyColor.Random with the value
		// 1.
		partA.SpawnRestrictions.Add(new CandyInfo(ElementType.JellyBottle,CandyColor.Random),1);
		// This line builds its own CandyInfo instead of reusing the one above, so the two
		// collections do not share a key object. The element type, color and value 1 are the same
		// for the soda spawns.
		partA.SodaSpawnRestrictions.Add(new CandyInfo(ElementType.JellyBottle,CandyColor.Random),1);

		LevelParts.Add(partA);
	}
}
//H6
public class Level6 : PopTheBottlesLevelSettings {
	public Level6(){
		// The set has six entries, none of them B-prefixed, although the starting candy grid below
		// places BDB, BRe and BGr entries.
		SpawnSet = new CandyInfo[]{LevelSettings.Red,LevelSettings.Grn,LevelSettings.Orn,LevelSettings.Blu,
			LevelSettings.Pur,LevelSettings.DBl};
		MaxMoves = 30;
		DefineStarsScore(300,3000,5000);
		// This must come before partA is built, because the initializer copies this reference into
		// PartVCondition. If it moved below the initializer, the part would hold whatever
		// VictoryCondition held before.
		VictoryCondition = new PopTheBottlesCondition(9);

		// Columns 2 and 6 are Cag in all nine brick rows, which splits the Reg cells into bands of
		// 2, 3 and 2 columns. The candy grid mirrors its entries about column 4 in every row
		// except rows 3 and 5. In those two rows, DBl sits on one side and Red on the other.
		var partA = new LevelPart{
			Width=9,Height=9,InitialPos=Vector3.zero,
			BrickMatrix = new BT[,]{
				{BT.Reg,BT.Reg,BT.Cag,BT.Reg, BT.Reg,BT.Reg,BT.Cag,BT.Reg,BT.Reg,},
				{BT.Reg,BT.Reg,BT.Cag,BT.Reg, BT.Reg,BT.Reg,BT.Cag,BT.Reg,BT.Reg,},
				{BT.Reg,BT.Reg,BT.Cag,BT.Reg, BT.Reg,BT.Reg,BT.Cag,BT.Reg,BT.Reg,},
				{BT.Reg,BT.Reg,BT.Cag,BT.Reg, BT.Reg,BT.Reg,BT.Cag,BT.Reg,BT.Reg,},
				{BT.Reg,BT.Reg,BT.Cag,BT.Reg, BT.Reg,BT.Reg,BT.Cag,BT.Reg,BT.Reg,},//5
				{BT.Reg,BT.Reg,BT.Cag,BT.Reg, BT.Reg,BT.Reg,BT.Cag,BT.Reg,BT.Reg,},
				{BT.Reg,BT.Reg,BT.Cag,BT.Reg, BT.Reg,BT.Reg,BT.Cag,BT.Reg,BT.Reg,},
				{BT.Reg,BT.Reg,BT.Cag,BT.Reg, BT.Reg,BT.Reg,BT.Cag,BT.Reg,BT.Reg,},
				{BT.Reg,BT.Reg,BT.Cag,BT.Reg, BT.Reg,BT.Reg,BT.Cag,BT.Reg,BT.Reg,},
			},
			
			PartVCondition = VictoryCondition,
			
			CandyMatrix = new CandyInfo[,]{
				{LevelSettings.Blu,LevelSettings.Def,LevelSettings.Orn,LevelSettings.BDB, LevelSettings.Grn,LevelSettings.BDB,LevelSettings.Orn,LevelSettings.Def,LevelSettings.Blu},
				{LevelSettings.BDB,LevelSettings.Def,LevelSettings.Def,LevelSettings.Orn, LevelSettings.Grn,LevelSettings.Orn,LevelSettings.Def,LevelSettings.Def,LevelSettings.BDB},
				{LevelSettings.Grn,LevelSettings.BRe,LevelSettings.Def,LevelSettings.Def, LevelSettings.Orn,LevelSettings.Def,LevelSettings.Def,LevelSettings.BRe,LevelSettings.Grn},
				{LevelSettings.Blu,LevelSettings.Orn,LevelSettings.DBl,LevelSettings.DBl, LevelSettings.Orn,LevelSettings.Red,LevelSettings.Red,LevelSettings.Orn,LevelSettings.Blu},
				{LevelSettings.Grn,LevelSettings.Blu,LevelSettings.Pur,LevelSettings.Pur, LevelSettings.BGr,LevelSettings.Pur,LevelSettings.Pur,LevelSettings.Blu,LevelSettings.Grn},//5
				{LevelSettings.Blu,LevelSettings.Orn,LevelSettings.Red,LevelSettings.Red, LevelSettings.BGr,LevelSettings.DBl,LevelSettings.DBl,LevelSettings.Orn,LevelSettings.Blu},
				{LevelSettings.Grn,LevelSettings.Orn,LevelSettings.Def,LevelSettings.Def, LevelSettings.Blu,LevelSettings.Def,LevelSettings.Def,LevelSettings.Orn,LevelSettings.Grn},
				{LevelSettings.Grn,LevelSettings.Def,LevelSettings.Def,LevelSettings.Grn, LevelSettings.Def,LevelSettings.Grn,LevelSettings.Def,LevelSettings.Def,LevelSettings.Grn},
				{LevelSettings.Blu,LevelSettings.BDB,LevelSettings.Blu,LevelSettings.Def, LevelSettings.Def,LevelSettings.Def,LevelSettings.Blu,LevelSettings.BDB,LevelSettings.Blu},
			},
			
		};

		// This is built the same way as in Level59, but with 0 as the second argument. Level6 adds
		// no spawn restrictions.
		partA.InitialSodaPositions = new InitialSodaPositions(partA.Width,0,1,-1,
			1);
		
		LevelParts.Add(partA);
	}
}
//J4
public class Level60 : CollectChocolateLevelSettings {
	public Level60(){
		// Neither SpawnSet nor VictoryCondition is assigned here, so both keep whatever the
		// CollectChocolateLevelSettings constructor left.
		MaxMoves = 43;
		DefineStarsScore(300,3000,5500);
		
		// The brick grid mirrors itself about column 4, which is Reg in every row. Rows 3 to 5
		// form a band of Cup4, Cup5, Cag and CCh cells on each side, and the Bhb cells sit in the
		// top and bottom rows. Every candy entry is Def, so all non-Def content of this part is in
		// the brick grid. PartVCondition copies the inherited VictoryCondition reference as it
		// stands at this point.
		var partA = new LevelPart{
			Width=9,Height=9,InitialPos=Vector3.zero,
			BrickMatrix = new BT[,]{
				{BT.Bhb,BT.Reg,BT.Reg,BT.Reg, BT.Bhb,BT.Reg,BT.Reg,BT.Reg,BT.Bhb,},
				{BT.Reg,BT.Reg,BT.Reg,BT.Reg, BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,},
				{BT.Reg,BT.Reg,BT.Reg,BT.Reg, BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,},
				
				{BT.Cup4,BT.Cag,BT.Cup5,BT.Cag, BT.Reg,BT.Cag,BT.Cup5,BT.Cag,BT.Cup4,},
				{BT.CCh,BT.Cup5,BT.CCh,BT.Cup5, BT.Reg,BT.Cup5,BT.CCh,BT.Cup5,BT.CCh,},
				{BT.Cup4,BT.Cag,BT.Cup5,BT.Cag, BT.Reg,BT.Cag,BT.Cup5,BT.Cag,BT.Cup4,},
				
				{BT.Reg,BT.Reg,BT.Reg,BT.Reg, BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,},
				{BT.Reg,BT.Reg,BT.Reg,BT.Reg, BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,},
				{BT.Bhb,BT.Bhb,BT.Reg,BT.Reg, BT.Reg,BT.Reg,BT.Reg,BT.Bhb,BT.Bhb},
			},
			
			PartVCondition = VictoryCondition,
			
			CandyMatrix = new CandyInfo[,]{
				{LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def, LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,},
				{LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def, LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,},
				{LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def, LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,},
				{LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def, LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,},//5
				{LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def, LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,},
				{LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def, LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,},
				{LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def, LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,},
				{LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def, LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,},
				{LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def, LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,},
			},
			
		};
		// The three chocolate levels set no InitialSodaPositions, while the bear and bottle levels
		// each do.
		LevelParts.Add(partA);
	}
}
//J5
public class Level61 : CollectChocolateLevelSettings {
	public Level61(){
		// Level60 and Level63 keep the inherited SpawnSet; this level replaces it with
		// SpawnSet6Colors.
		SpawnSet = SpawnSet6Colors;
		MaxMoves = 45;
		DefineStarsScore(100,2000,3000);
		
		// The brick grid mirrors itself about column 4, and columns 3 to 5 are Reg in every row.
		// Columns 2 and 6 hold Cag in rows 1, 2, 6, 7 and 8 and Cup in rows 3 and 5, which walls
		// off the outer columns. The four Meg candies start at rows 4 and 8, columns 0 and 8, and
		// each sits on a Reg brick.
		var partA = new LevelPart{
			Width=9,Height=9,InitialPos=Vector3.zero,
			BrickMatrix = new BT[,]{
				{BT.Bhb,BT.Bhb,BT.Bhb,BT.Reg, BT.Reg,BT.Reg,BT.Bhb,BT.Bhb,BT.Bhb,},
				{BT.Reg,BT.CCh,BT.Cag,BT.Reg, BT.Reg,BT.Reg,BT.Cag,BT.CCh,BT.Reg,},
				{BT.Cho,BT.Cho,BT.Cag,BT.Reg, BT.Reg,BT.Reg,BT.Cag,BT.Cho,BT.Cho,},
				
				{BT.Cag,BT.Cag,BT.Cup,BT.Reg, BT.Reg,BT.Reg,BT.Cup,BT.Cag,BT.Cag,},
				{BT.Reg,BT.Cag,BT.Reg,BT.Reg, BT.Reg,BT.Reg,BT.Reg,BT.Cag,BT.Reg,},
				{BT.Cag,BT.Cag,BT.Cup,BT.Reg, BT.Reg,BT.Reg,BT.Cup,BT.Cag,BT.Cag,},
				
				{BT.Cho,BT.Cho,BT.Cag,BT.Reg, BT.Reg,BT.Reg,BT.Cag,BT.Cho,BT.Cho,},
				{BT.CCh,BT.CCh,BT.Cag,BT.Reg, BT.Reg,BT.Reg,BT.Cag,BT.CCh,BT.CCh,},
				{BT.Reg,BT.CCh,BT.Cag,BT.Reg, BT.Reg,BT.Reg,BT.Cag,BT.CCh,BT.Reg,},
			},
			
			PartVCondition = VictoryCondition,
			
			CandyMatrix = new CandyInfo[,]{
				{LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def, LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,},
				{LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def, LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,},//5
				{LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def, LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,},
				{LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def, LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,},

				{LevelSettings.Meg,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def, LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Meg,},
				{LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def, LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,},
				{LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def, LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,},
				{LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def, LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,}, //5
				{LevelSettings.Meg,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def, LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Meg,},
			},
			
		};
		LevelParts.Add(partA);
	}
}
//B13
public class Level62 : PullBearsLevelSettings {
	public Level62(){
		SpawnSet = SpawnSet4Colors;
		// Fourteen moves is the lowest limit in this file, and it is paired with the highest score
		// values (1000, 11000, 15000).
		MaxMoves = 14;
		DefineStarsScore(1000,11000,15000);
		
		// The count 2 matches the two Bea entries in the bottom candy row, at columns 2 and 6. The
		// part gets its own PullBearsCondition(2) below, which is a separate object with the same
		// count.
		VictoryCondition = new PullBearsCondition(2);
		
		// BearTargetCells runs from (1,9) to (9,9), one entry per column of this 9-wide part,
		// following the same rule as Level59. BGr and BBl start on the two Cag bricks of row 2
		// (columns 2 and 6). The Bea candies in the bottom row sit between Cup2 bricks at columns
		// 1, 3, 5 and 7.
		var partA = new LevelPart{
			Width=9,Height=9,InitialPos=Vector3.zero,
			BearTargetCells=new List<GamePosition>{
				new GamePosition(1,9),new GamePosition(2,9),new GamePosition(3,9),new GamePosition(4,9),
				new GamePosition(5,9),new GamePosition(6,9),new GamePosition(7,9),new GamePosition(8,9),new GamePosition(9,9)}, 
			BrickMatrix = new BT[,]{
				{BT.Reg,BT.Reg,BT.Reg,BT.Reg, BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,},
				{BT.Reg,BT.Reg,BT.Reg,BT.Reg, BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,},
				
				{BT.Reg,BT.Cup4,BT.Cag,BT.Cup4, BT.Reg,BT.Cup4,BT.Cag,BT.Cup4,BT.Reg,},
				{BT.Cup4,BT.Reg,BT.Cup4,BT.Reg, BT.Cup4,BT.Reg,BT.Cup4,BT.Reg,BT.Cup4,},
				{BT.Reg,BT.Reg,BT.Reg,BT.Reg, BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,},
				{BT.Reg,BT.Reg,BT.Reg,BT.Reg, BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,},
				{BT.Reg,BT.Reg,BT.Reg,BT.Reg, BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,},
				
				{BT.Reg,BT.Cup3,BT.Cup3,BT.Cup3, BT.Reg,BT.Cup3,BT.Cup3,BT.Cup3,BT.Reg,},
				{BT.Reg,BT.Cup2,BT.Reg,BT.Cup2, BT.Reg,BT.Cup2,BT.Reg,BT.Cup2,BT.Reg},
			},
			
			PartVCondition = new PullBearsCondition(2),
			
			CandyMatrix = new CandyInfo[,]{
				{LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def, LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,},
				{LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def, LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,},
				
				{LevelSettings.Def,LevelSettings.Def,LevelSettings.BGr,LevelSettings.Def, LevelSettings.Def,LevelSettings.Def,LevelSettings.BBl,LevelSettings.Def,LevelSettings.Def,},
				{LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def, LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,},
				{LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def, LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,},
				{LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def, LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,},
				{LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def, LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,},
				
				{LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def, LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,},
				{LevelSettings.Def,LevelSettings.Def,LevelSettings.Bea,LevelSettings.Def, LevelSettings.Def,LevelSettings.Def,LevelSettings.Bea,LevelSettings.Def,LevelSettings.Def}
			},
		};
		
		// The second argument is 7 here, against 1 in Level59. Unlike Level59, this part adds no
		// spawn restrictions.
		partA.InitialSodaPositions = new InitialSodaPositions(partA.Width,7,1,-1,
			1);
		LevelParts.Add(partA);
	}
}
//J8
public class Level63 : CollectChocolateLevelSettings {
	/// <summary>
	/// The Cup3 bricks run diagonally from row 1, column 4 down to row 4, column 1. HBl, VGr and
	/// FBl each start one column left of the Cup3 in rows 1 to 3. The two CCh cells in column 7,
	/// rows 6 and 7, have Cup2 to their left, and the Cup2 rows 5 and 8 lie above and below them.
	/// </summary>
	public Level63(){
		// SpawnSet and VictoryCondition stay inherited, so PartVCondition below copies the base
		// value. This is the only level here that sets DirectionMatrix.
		MaxMoves = 20;
		DefineStarsScore(100,1500,3000);
		
		// In DirectionMatrix, row 0 is all L and column 0 is D in rows 1 to 8. The D block is 1
		// column wide in row 1, 2 in row 2 and 4 in rows 3 to 5, then narrows to 3, 2 and 1 in
		// rows 6 to 8. The rest of rows 0 to 4 is L and the rest of rows 5 to 8 is R, so the right
		// side changes between rows 4 and 5.
		var partA = new LevelPart{
			Width=9,Height=9,InitialPos=Vector3.zero,
			DirectionMatrix = new Dir[,]{
				{Dir.L,Dir.L,Dir.L,Dir.L,Dir.L,Dir.L,Dir.L,Dir.L,Dir.L},
				{Dir.D,Dir.L,Dir.L,Dir.L,Dir.L,Dir.L,Dir.L,Dir.L,Dir.L},
				{Dir.D,Dir.D,Dir.L,Dir.L,Dir.L,Dir.L,Dir.L,Dir.L,Dir.L},
				{Dir.D,Dir.D,Dir.D,Dir.D,Dir.L,Dir.L,Dir.L,Dir.L,Dir.L},
				{Dir.D,Dir.D,Dir.D,Dir.D,Dir.L,Dir.L,Dir.L,Dir.L,Dir.L},
				{Dir.D,Dir.D,Dir.D,Dir.D,Dir.R,Dir.R,Dir.R,Dir.R,Dir.R},
				{Dir.D,Dir.D,Dir.D,Dir.R,Dir.R,Dir.R,Dir.R,Dir.R,Dir.R},
				{Dir.D,Dir.D,Dir.R,Dir.R,Dir.R,Dir.R,Dir.R,Dir.R,Dir.R},
				{Dir.D,Dir.R,Dir.R,Dir.R,Dir.R,Dir.R,Dir.R,Dir.R,Dir.R},
			},
			BrickMatrix = new BT[,]{
				{BT.Reg,BT.Reg,BT.Reg,BT.Reg, BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,},
				{BT.Reg,BT.Reg,BT.Reg,BT.Reg, BT.Cup3,BT.Reg,BT.Reg,BT.Reg,BT.Reg,},
				{BT.Reg,BT.Reg,BT.Reg,BT.Cup3, BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,},
				{BT.Reg,BT.Reg,BT.Cup3,BT.Reg, BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,},
				{BT.Reg,BT.Cup3,BT.Reg,BT.Reg, BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,},
				{BT.Reg,BT.Reg,BT.Reg,BT.Reg, BT.Reg,BT.Reg,BT.Cup2,BT.Cup2,BT.Cup2,},
				{BT.Reg,BT.Reg,BT.Reg,BT.Reg, BT.Reg,BT.Reg,BT.Cup2,BT.CCh,BT.Reg,},
				{BT.Reg,BT.Reg,BT.Reg,BT.Reg, BT.Reg,BT.Reg,BT.Cup2,BT.CCh,BT.Reg,},
				{BT.Reg,BT.Reg,BT.Reg,BT.Reg, BT.Reg,BT.Reg,BT.Cup2,BT.Cup2,BT.Reg,},
			},
			PartVCondition = VictoryCondition,
			CandyMatrix = new CandyInfo[,]{
				{LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def, LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,},
				{LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.HBl, LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,},
				{LevelSettings.Def,LevelSettings.Def,LevelSettings.VGr,LevelSettings.Def, LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,},
				
				{LevelSettings.Def,LevelSettings.FBl,LevelSettings.Def,LevelSettings.Def, LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,},
				{LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def, LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,},
				{LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def, LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,},

				{LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def, LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,},
				{LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def, LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,},
				{LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def, LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,},
			},

		};
		// As in every level here, the part is added only after all its members are set, so this
		// constructor never puts a half-configured part into LevelParts.
		LevelParts.Add(partA);
	}
}
