/*
 * Defines one level in a constructor that fills the inherited settings: 18 moves, a
 * CollectHoneyBearsCondition of 10 as the win condition, three ascending score thresholds and a
 * single LevelPart 8 wide and 24 tall. The part gets two grids of the same shape, BrickMatrix and
 * CandyMatrix, each 24 rows of 8 entries so they agree with Height and Width. It then gets three
 * LevelRegion entries and is appended to LevelParts. VictoryCondition has to be assigned before
 * the part is built, because both PartVCondition and the last region read it.
 */
using UnityEngine;

public class Level126 : CollectHoneyBearsLS
{
	public Level126()
	{
		MaxMoves = 18;
		// Assigned first because PartVCondition and the third region below read VictoryCondition.
		// Moving this later would hand them whatever VictoryCondition held before.
		VictoryCondition = new CollectHoneyBearsCondition (10);
		
		DefineStarsScore (100, 5000, 7500);
		
		// All layout for this level goes into this one part; nothing else is added to LevelParts
		// in this constructor.
		LevelPart part0 = new LevelPart();
		// Width is the number of entries in each row literal below (8) and Height the number of
		// rows (24), so resizing the board means editing both numbers and both grids together.
		part0.Width = 8;
		part0.Height = 24;
		part0.InitialPos = Vector3.zero;		
		
		// C# fills a rectangular array from nested initializers as [row, column], so the first
		// inner brace is row 0. Columns 0 and 7 hold Bhb on rows 0-7. Rows 16-21 leave only
		// columns 2-5 without Bhb, and rows 22-23 only columns 3-5.
		part0.BrickMatrix = new BT[,] {
			{BT.Bhb, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Bhb },
			{BT.Bhb, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Bhb },
			{BT.Bhb, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Bhb },
			{BT.Bhb, BT.Hon2, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Hon2, BT.Bhb },	
			{BT.Bhb, BT.Reg, BT.Hon2, BT.Reg, BT.Reg, BT.Hon2, BT.Reg, BT.Bhb },
			{BT.Bhb, BT.Hon2, BT.Reg, BT.Hon6, BT.Hon6, BT.Reg, BT.Hon2, BT.Bhb },
			{BT.Bhb, BT.Hon2, BT.Hon6, BT.HBe2, BT.HBe2, BT.Hon6, BT.Hon2, BT.Bhb },
			{BT.Bhb, BT.Reg, BT.Hon6, BT.HBe2, BT.HBe2, BT.Hon6, BT.Reg, BT.Bhb },
			{BT.Reg, BT.Reg, BT.Reg, BT.Bhb, BT.Bhb, BT.Bhb, BT.Bhb, BT.Bhb },
			{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Bhb, BT.Bhb, BT.Bhb, BT.Bhb },
			{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Bhb, BT.Bhb, BT.Bhb },
			{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Hon1, BT.Reg, BT.Bhb, BT.Bhb },
			{BT.Reg, BT.Reg, BT.Reg, BT.Hon1, BT.Reg, BT.Hon1, BT.Reg, BT.Bhb },
			{BT.Hon2, BT.Hon2, BT.Hon2, BT.Reg, BT.Hon1, BT.Hon1, BT.Hon1, BT.Hon1 },
			{BT.Hon1, BT.Hon1, BT.Hon2, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
			{BT.HBe2, BT.Hon1, BT.Hon2, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
			{BT.Bhb, BT.Bhb, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Bhb, BT.Bhb },
			{BT.Bhb, BT.Bhb, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Bhb, BT.Bhb },
			{BT.Bhb, BT.Bhb, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Bhb, BT.Bhb },
			{BT.Bhb, BT.Bhb, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Bhb, BT.Bhb },
			{BT.Bhb, BT.Bhb, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Bhb, BT.Bhb },
			{BT.Bhb, BT.Bhb, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Bhb, BT.Bhb },
			{BT.Bhb, BT.Bhb, BT.Bhb, BT.Reg, BT.HBe2, BT.HBe1, BT.Bhb, BT.Bhb },
			{BT.Bhb, BT.Bhb, BT.Bhb, BT.HBe1, BT.HBe1, BT.HBe1, BT.Bhb, BT.Bhb }
		};
		// Reuses the value in VictoryCondition, so the part and the level share the target of 10
		// instead of the part having a separate count.
		part0.PartVCondition = VictoryCondition;
		
		// Must match BrickMatrix cell for cell, 24 rows of 8. Def fills most cells, and the other
		// entries sit only on rows 4-5, 8-12 and 16-21.
		part0.CandyMatrix = new CandyInfo[,] {
			{ LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
			{ LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
			{ LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
			{ LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
			{ LevelSettings.Def, LevelSettings.WPu, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.WYe, LevelSettings.Def },
			{ LevelSettings.Def, LevelSettings.Def, LevelSettings.WGr, LevelSettings.Def, LevelSettings.Def, LevelSettings.FRe, LevelSettings.Def, LevelSettings.Def },
			{ LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
			{ LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
			{ LevelSettings.Def, LevelSettings.Def, LevelSettings.Swr, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
			{ LevelSettings.Def, LevelSettings.Def, LevelSettings.Swr, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
			{ LevelSettings.Def, LevelSettings.Def, LevelSettings.Swr, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
			{ LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.FGr, LevelSettings.Def, LevelSettings.Def },
			{ LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Meg, LevelSettings.Def, LevelSettings.FBl, LevelSettings.Def },
			{ LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
			{ LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
			{ LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
			{ LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
			{ LevelSettings.Def, LevelSettings.Def, LevelSettings.FBl, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.FGr, LevelSettings.Def, LevelSettings.Def },
			{ LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
			{ LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
			{ LevelSettings.Def, LevelSettings.Def, LevelSettings.Swr, LevelSettings.Def, LevelSettings.Def, LevelSettings.Swr, LevelSettings.Def, LevelSettings.Def },
			{ LevelSettings.Def, LevelSettings.Def, LevelSettings.FRe, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.FYe, LevelSettings.Def, LevelSettings.Def },
			{ LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
			{ LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def }
		};

		// Regions are added from GamePosition (1, 17), then (1, 9), then (1, 1). The required
		// counts are 4, then 5, then the level's own condition of 10, and the third argument is 9
		// for all three.
		part0.LevelRegions.Add (new LevelRegion (new GamePosition (1, 17), new CollectHoneyBearsCondition (4), 9));
		part0.LevelRegions.Add (new LevelRegion (new GamePosition (1, 9), new CollectHoneyBearsCondition (5), 9));
		// Passes VictoryCondition itself, tying the last region to the level's win condition.
		part0.LevelRegions.Add (new LevelRegion (new GamePosition (1, 1), VictoryCondition, 9));
		
		// Until this call the part built above is not part of the level.
		LevelParts.Add(part0);
	}
}
