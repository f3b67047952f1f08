/*
 * Configures a tall collect-type level on a single part six cells wide and twenty high, described
 * by brick and candy grids. The part is then given four condition regions for play and two for the
 * view before it is added to LevelParts. The part's PartVCondition and the last region in each
 * region list all receive the value held in VictoryCondition, so the final region and the level's
 * goal use the same condition. Every other region gets its own newly created condition with a
 * smaller count.
 */
using UnityEngine;

public class Level111 : CollectHoneyBearsLS {
  public Level111()
  {
    this.MaxMoves = 43;
    this.SpawnSet = LevelSettings.SpawnSet5Colors;
    // The brick grid holds ten HBe4 cells, two each in five rows, the same number as the 10 passed
    // here.
    this.VictoryCondition = new CollectHoneyBearsCondition(10);
    this.DefineStarsScore(2000, 9000, 11000);


    // Each grid has twenty rows of six entries, matching Height and Width, which makes this part
    // far taller than the 9 by 9 parts in the neighbouring levels.
    LevelPart pt0 = new LevelPart{
      Width = 6,
      Height = 20,
      InitialPos = Vector3.zero,
      BrickMatrix = new BT[,] {
        {BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg},
        {BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg},
        {BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg},
        {BT.Hon3,BT.Hon3,BT.Hon3,BT.Hon3,BT.Hon3,BT.Hon3},
        {BT.Reg,BT.HBe4,BT.Hon4,BT.Hon4,BT.HBe4,BT.Reg},
        {BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg},
        {BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg},
        {BT.Reg,BT.Hon3,BT.HBe4,BT.HBe4,BT.Hon3,BT.Reg},
        {BT.Reg,BT.Reg,BT.Hon3,BT.Hon3,BT.Reg,BT.Reg},
        {BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg},
        {BT.Hon4,BT.Reg,BT.HBe4,BT.HBe4,BT.Reg,BT.Hon4},
        {BT.Hon4,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Hon4},
        {BT.HBe4,BT.Hon3,BT.Reg,BT.Reg,BT.Hon3,BT.HBe4},
        {BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg},
        {BT.Reg,BT.Hon4,BT.Hon4,BT.Hon4,BT.Hon4,BT.Reg},
        {BT.Hon3,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Hon3},
        {BT.Reg,BT.Hon3,BT.Hon3,BT.Hon3,BT.Hon3,BT.Reg},
        {BT.Reg,BT.HBe4,BT.Reg,BT.Reg,BT.HBe4,BT.Reg},
        {BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg},
        {BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg},
      },
      PartVCondition = VictoryCondition,
      CandyMatrix = new CandyInfo[,] {
        {LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
        {LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
        {LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
        {LevelSettings.FRe,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.FBl},
        {LevelSettings.Def,LevelSettings.Def,LevelSettings.Meg,LevelSettings.HRe,LevelSettings.Def,LevelSettings.Def},
        {LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
        {LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
        {LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
        {LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
        {LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
        {LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
        {LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
        {LevelSettings.Def,LevelSettings.FRe,LevelSettings.Def,LevelSettings.Def,LevelSettings.VBl,LevelSettings.Def},
        {LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
        {LevelSettings.Def,LevelSettings.VOr,LevelSettings.Def,LevelSettings.Def,LevelSettings.FBl,LevelSettings.Def},
        {LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
        {LevelSettings.Def,LevelSettings.Def,LevelSettings.HRe,LevelSettings.VBl,LevelSettings.Def,LevelSettings.Def},
        {LevelSettings.Def,LevelSettings.FBl,LevelSettings.Def,LevelSettings.Def,LevelSettings.FRe,LevelSettings.Def},
        {LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
        {LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def}
      },
    };

    // Regions are added in this order, with the second coordinate falling from 12 to 9, 6 and then
    // 1 while the required counts rise from 3 to 5, 7 and then the full goal; the third argument
    // is 9 for the first two regions and 3 for the last two.
    pt0.LevelRegions.Add(new LevelRegion( new GamePosition(1,12),new CollectHoneyBearsCondition(3),9 ));
    pt0.LevelRegions.Add(new LevelRegion( new GamePosition(1,9),new CollectHoneyBearsCondition(5),9 ));
    pt0.LevelRegions.Add(new LevelRegion( new GamePosition(1,6),new CollectHoneyBearsCondition(7),3 ));
    pt0.LevelRegions.Add(new LevelRegion( new GamePosition(1,1), VictoryCondition, 3 )); //critical region

    // This list is separate from LevelRegions and holds two entries: one at (1,7) with its own
    // count of 4, and one that repeats the final play region at (1,1).
    pt0.ViewLevelRegions.Add(new LevelRegion( new GamePosition(1,7),new CollectHoneyBearsCondition(4),9 ));
    pt0.ViewLevelRegions.Add(new LevelRegion( new GamePosition(1,1), VictoryCondition, 3 ));

    // Called last, after both region lists on pt0 have been filled.
    LevelParts.Add(pt0);
  }
}
