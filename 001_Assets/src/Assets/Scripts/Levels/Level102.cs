/// <summary>
/// Sets up a 27-row, 9-column board whose goal is a CollectHoneyBearsCondition. The constructor
/// sets the move limit, the goal and three score thresholds, then fills one LevelPart with a brick
/// matrix and a candy matrix. It attaches two region lists to that part and adds the part to
/// LevelParts. One VictoryCondition value is shared by the part's PartVCondition, the last entry of
/// LevelRegions and the last entry of ViewLevelRegions.
/// </summary>
public class Level102 : CollectHoneyBearsLS
{
	public Level102()
	{
		MaxMoves = 40;
		// This must run before the LevelPart initializer below, because that initializer copies
		// VictoryCondition into PartVCondition; if it were set later, the part would get whatever
		// value the property held before. The target of 9 equals the number of BT.HBe2 cells in
		// the brick matrix, three in each nine-row band (rows 0–8, 9–17 and 18–26, counting the
		// first inner brace as row 0).
		VictoryCondition = new CollectHoneyBearsCondition(9);
		// The three score thresholds ascend: 700 < 8500 < 11000.
		DefineStarsScore(700, 8500, 11000);

		// Each inner brace is one row of nine entries, so both matrices have a first dimension of
		// 27 and a second of 9, matching Height and Width. A row of a different length would not
		// compile as a rectangular array initializer. In row 8, the candy entries VBl, Meg and VRe
		// sit at columns 1, 4 and 7, the same cells that hold that row's HBe2 bricks.
		LevelPart mainLevelPart = new LevelPart
		{
      Width = 9, Height = 27, InitialPos = new UnityEngine.Vector3(0,0,0),
      BrickMatrix = new BT[,]
            {
           	{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
        		{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
        		{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
        		{BT.Hon1,BT.Hon1,BT.Reg, BT.Hon1,BT.Hon1,BT.Reg, BT.Hon1,BT.Hon1,BT.Reg},
        		{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
        		{BT.Reg, BT.Hon1,BT.Hon1,BT.Reg, BT.Hon1,BT.Hon1,BT.Reg, BT.Hon1,BT.Hon1},
        		{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
        		{BT.Reg, BT.Hon2,BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Hon2,BT.Reg},
        		{BT.Hon2,BT.HBe2,BT.Hon2,BT.Reg, BT.HBe2,BT.Reg, BT.Hon2,BT.HBe2,BT.Hon2},
        		{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
        		{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
        		{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
        		{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.HBe2, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
        		{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
        		{BT.Reg, BT.Bhb, BT.Bhb, BT.Bhb, BT.Reg, BT.Bhb, BT.Bhb, BT.Bhb, BT.Reg},
        		{BT.Reg, BT.Bhb, BT.HBe2, BT.Bhb, BT.Reg, BT.Bhb, BT.HBe2, BT.Bhb, BT.Reg},
        		{BT.Reg, BT.Bhb, BT.Bhb, BT.Bhb, BT.Reg, BT.Bhb, BT.Bhb, BT.Bhb, BT.Reg},
        		{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
        		{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
        		{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
        		{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
        		{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
        		{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
        		{BT.HBe2,BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.HBe2},
        		{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
        		{BT.Reg, BT.Reg, BT.Reg, BT.Bhb, BT.Bhb, BT.Bhb, BT.Reg, BT.Reg, BT.Reg},
        		{BT.Reg, BT.Reg, BT.Reg, BT.Bhb, BT.HBe2,BT.Bhb, BT.Reg, BT.Reg, BT.Reg}
            },
       PartVCondition = VictoryCondition,
       CandyMatrix = new CandyInfo[,]
            {
           	{Def, Def, Def, Def, Def, Def, Def, Def, Def},
        		{Def, Def, Def, Def, Def, Def, Def, Def, Def},
        		{Def, Def, Def, Def, Def, Def, Def, Def, Def},
        		{FPu, Def, Def, Def, Meg, Def, Def, FGr, Def},
        		{Def, Def, Def, Def, Def, Def, Def, Def, Def},
        		{Def, Def, Def, Def, Def, Def, Def, Def, Def},
        		{Def, Def, Def, Def, Def, Def, Def, Def, Def},
        		{Def, Def, Def, Def, Def, Def, Def, Def, Def},
        		{Def, VBl, Def, Def, Meg, Def, Def, VRe, Def},
        		{Def, Def, Def, Def, Def, Def, Def, Def, Def},
        		{Def, Def, Def, Def, Def, Def, Def, Def, Def},
        		{Def, Def, Def, Def, Def, Def, Def, Def, Def},
        		{Def, Def, Def, Def, Def, Def, Def, Def, Def},
        		{Def, Def, Def, Def, Def, Def, Def, Def, Def},
        		{Def, Def, Def, Def, Def, Def, Def, Def, Def},
        		{Def, Def, VYe, Def, Def, Def, HYe, Def, Def},
        		{Def, Def, Def, Def, Def, Def, Def, Def, Def},
        		{Def, HBl, Def, Def, Def, Def, Def, VGr, Def},
        		{Def, Def, Def, Def, Def, Def, Def, Def, Def},
        		{Def, Def, Def, Def, Def, Def, Def, Def, Def},
        		{Def, Def, Def, Def, Def, Def, Def, Def, Def},
        		{Def, Def, Def, Def, Def, Def, Def, Def, Def},
        		{Def, Def, Def, Def, Def, Def, Def, Def, Def},
        		{Def, Def, Def, Def, Def, Def, Def, Def, Def},
        		{Def, Def, Def, Def, Def, Def, Def, Def, Def},
        		{Def, Def, Def, Def, Def, Def, Def, Def, Def},
        		{Def, Def, Def, Def, Def, Def, Def, Def, Def}
            }
		};
    // The three regions start at y = 19, 10 and 1, with goals of 3, 6 and then 9, rising by three
    // each time. All three pass 9 as the last argument.
    mainLevelPart.LevelRegions.Add(new LevelRegion(new GamePosition(1, 19), new CollectHoneyBearsCondition(3), 9));
		mainLevelPart.LevelRegions.Add(new LevelRegion(new GamePosition(1, 10), new CollectHoneyBearsCondition(6), 9));
		// This region passes the level's own VictoryCondition rather than a new
		// CollectHoneyBearsCondition(9).
		mainLevelPart.LevelRegions.Add(new LevelRegion(new GamePosition(1, 1), VictoryCondition, 9));
    // ViewLevelRegions is a separate list from LevelRegions and gets only two entries, starting at
    // y = 23 and y = 1. The first gets a fresh CollectHoneyBearsCondition(3) instead of sharing
    // the one built for the region at y = 19.
    mainLevelPart.ViewLevelRegions.Add(new LevelRegion(new GamePosition(1, 23), new CollectHoneyBearsCondition(3), 9));
    mainLevelPart.ViewLevelRegions.Add(new LevelRegion(new GamePosition(1, 1), VictoryCondition, 9));
		// The part is registered only after both of its region lists are filled.
		LevelParts.Add(mainLevelPart);
	}
}
