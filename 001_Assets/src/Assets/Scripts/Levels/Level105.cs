/// <summary>
/// Configures an 18-row, 9-column board with a CollectHoneyBearsCondition goal. The constructor
/// sets 38 moves, a target of 24 and three score thresholds, and fills one LevelPart with brick and
/// candy matrices. It then adds three regions to that part before registering it. VictoryCondition
/// is assigned before the LevelPart initializer because PartVCondition copies it, and the same
/// value is reused for the last region. No ViewLevelRegions are added.
/// </summary>
public class Level105 : CollectHoneyBearsLS
{
	public Level105()
	{
		MaxMoves = 38;
		// The target of 24 equals the count of BT.HBe2 cells in the brick matrix: 11 in rows 0–8
		// and 13 in rows 9–17, counting the first inner brace as row 0. For example, row 16 alone
		// holds five, at columns 2 through 6.
		VictoryCondition = new CollectHoneyBearsCondition(24);
		// The three score thresholds ascend: 1500 < 4000 < 5500.
		DefineStarsScore(1500, 4000, 5500);

		// Both matrices have 18 rows of nine entries, matching Height and Width; a shorter or
		// longer row would not compile. CandyMatrix places Meg at column 4 in rows 3, 6 and 9,
		// alongside other non-Def entries such as WGr, FYe and CBl.
		LevelPart mainLevelPart = new LevelPart
		{
	       Width = 9, Height = 18, InitialPos = new UnityEngine.Vector3(0,0,0),
	       BrickMatrix = new BT[,]
       {
      	{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
      	{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
      	{BT.Reg, BT.Hon1,BT.Hon2,BT.Hon2,BT.Reg, BT.Hon2,BT.Hon2,BT.Hon1,BT.Reg},
      	{BT.Reg, BT.Hon2,BT.HBe2,BT.Hon2,BT.Hon2,BT.Hon2,BT.HBe2,BT.Hon2,BT.Reg},
      	{BT.Reg, BT.Hon2,BT.HBe2,BT.Hon2,BT.Reg, BT.Hon2,BT.HBe2,BT.Hon2,BT.Reg},
      	{BT.Reg, BT.Hon2,BT.Reg, BT.HBe2,BT.HBe2,BT.HBe2,BT.Reg, BT.Hon2,BT.Reg},
      	{BT.Hon1,BT.Reg, BT.Hon1,BT.Reg, BT.Hon1,BT.Reg, BT.Hon1,BT.Reg, BT.Hon1},
      	{BT.HBe2,BT.Hon2,BT.Reg, BT.Hon2,BT.Reg, BT.Hon2,BT.Reg, BT.Hon2,BT.HBe2},
      	{BT.Reg, BT.Reg, BT.HBe2,BT.Reg, BT.Reg, BT.Reg, BT.HBe2,BT.Reg, BT.Reg},
      	{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.HBe2,BT.Reg, BT.Reg, BT.Reg, BT.Reg},
      	{BT.Hon2,BT.Hon1,BT.Hon2,BT.Reg, BT.Hon2,BT.Reg, BT.Hon2,BT.Hon1,BT.Hon2},
      	{BT.HBe2,BT.HBe2,BT.Reg, BT.Hon1,BT.Reg, BT.Hon1,BT.Reg, BT.HBe2,BT.HBe2},
      	{BT.Reg, BT.Hon1,BT.Reg, BT.Hon1,BT.Hon1,BT.Hon1,BT.Reg, BT.Hon1,BT.Reg},
      	{BT.Reg, BT.Reg, BT.Reg, BT.Hon1,BT.HBe2,BT.Hon1,BT.Reg, BT.Reg, BT.Reg},
      	{BT.Hon2,BT.Reg, BT.Reg, BT.Hon1,BT.HBe2,BT.Hon1,BT.Reg, BT.Reg, BT.Hon2},
      	{BT.Reg, BT.Reg, BT.Hon2,BT.Hon1,BT.HBe2,BT.Hon1,BT.Hon2,BT.Reg, BT.Reg},
      	{BT.Reg, BT.Hon2,BT.HBe2,BT.HBe2,BT.HBe2,BT.HBe2,BT.HBe2,BT.Hon2,BT.Reg},
      	{BT.Reg, BT.Hon2,BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Hon2,BT.Reg}
       },
       PartVCondition = VictoryCondition,
       CandyMatrix = new CandyInfo[,]
       {
      	{Def, Def, Def, Def, Def, Def, Def, Def, Def},
      	{Def, Def, Def, Def, Def, Def, Def, Def, Def},
      	{Def, Def, Def, Def, Def, Def, Def, Def, Def},
      	{Def, WGr, Def, Def, Meg, Def, Def, WYe, Def},
      	{Def, Def, Def, FYe, Def, FRe, Def, Def, Def},
      	{Def, CBl, Def, Def, Def, Def, Def, FBl, Def},
      	{Def, Def, Def, Def, Meg, Def, Def, Def, Def},
      	{Def, Def, Def, Def, Def, Def, Def, Def, Def},
      	{Def, Def, Def, Def, Def, Def, Def, Def, Def},
      	{Def, Def, Def, Def, Meg, Def, Def, Def, Def},
      	{Def, Def, FYe, Def, Def, Def, FGr, Def, Def},
      	{Def, Def, Def, Def, Def, Def, Def, Def, Def},
      	{Def, Def, Def, Def, Def, Def, Def, Def, Def},
      	{Def, Def, Def, Def, Def, Def, Def, Def, Def},
      	{Def, Def, Def, Def, Def, Def, Def, Def, Def},
      	{Def, Def, Def, FGr, Def, Def, FBl, Def, Def},
      	{Def, Def, Def, Def, Def, Def, Def, Def, Def},
      	{Def, Def, Def, Def, Def, Def, Def, Def, Def}
       }
		};
		// The region goals are 11 at y = 10 and 12 at y = 4, followed by VictoryCondition's 24 at
		// y = 1.
		mainLevelPart.LevelRegions.Add(new LevelRegion(new GamePosition(1, 10), new CollectHoneyBearsCondition(11), 9));
    		mainLevelPart.LevelRegions.Add(new LevelRegion(new GamePosition(1, 4), new CollectHoneyBearsCondition(12), 9));
    		// This region passes 5 as its last argument where the other two pass 9. It also reuses
    		// VictoryCondition instead of building a new condition.
    		mainLevelPart.LevelRegions.Add(new LevelRegion(new GamePosition(1, 1), VictoryCondition, 5));
		// The part is registered only after all three regions have been added to it.
		LevelParts.Add(mainLevelPart);
	}
}
